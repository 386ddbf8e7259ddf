/*
 * Drives the scanned main window of the shared ProgramFixture the way a user would. Boxes are
 * filled and buttons clicked through the Ui helpers, and items are picked with Selection.Select.
 * Results are checked on the window or in BaseDeDonnees after Selection.Reload. It covers typed
 * edits, translation from a box's context menu, and genre toggling including the new-genre dialog.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// Edits of the selected item (titles, overviews, biography, genres), checked in the
    /// database after it is saved and read back, as after a restart.
    /// </summary>
    [Collection("Program")]
    public class EditTests
    {
        readonly ProgramFixture Program;
        public EditTests(ProgramFixture Program) { this.Program = Program; }

        /// <summary>
        /// Sets text boxes from name and text pairs, then clicks the button: "textBoxInfoTitre",
        /// "Brumes" puts Brumes in that box. An odd count of strings throws
        /// IndexOutOfRangeException at the last pair.
        /// </summary>
        static void Type(FrmMain Main, string Button, params string[] BoxText)
        {
            for (int i = 0; i < BoxText.Length; i += 2) Ui.Field<TextBox>(Main, BoxText[i]).Text = BoxText[i + 1];
            Ui.Click(Main, Button);
        }

        [Fact]
        public void EditedTitlesOverviewsAndBiographyAreKept()
        {
            FrmMain Main = Program.Scanned;
            string Film = Path.Combine(Program.Films, "Le.Cafe.des.Brumes.1998.mkv");
            using (new Selection.Kept())
            {
                Selection.Select(Main, Film);
                Type(Main, "buttonApplyModifications", "textBoxInfoTitre", "Brumes", "textBoxInfoTitreOriginal", "Les Brumes", "textBoxInfoOverview", "Un café.");
                // The film's tree node shows the new title at once, before any reload.
                Assert.Equal("Brumes", Ui.Field<TreeView>(Main, "treeViewInfo").SelectedNode.Text);
                Selection.Select(Main, "Serie:870231");
                Type(Main, "buttonApplyModifSeries", "textBoxInfoTitreSerie", "Fog", "textBoxInfoOverviewSerie", "A harbour.");
                Selection.Select(Main, "Episode:870231S01E02");
                Type(Main, "buttonApplyModifSeries", "textBoxInfoTitreSerie", "Two", "textBoxInfoOverviewSerie", "Second.");
                // The first child of the Persons node, whoever that is, gets the biography; its
                // node name is kept to find the person after the reload.
                string Person = Selection.Find(Main, "Persons").Nodes[0].Name;
                Selection.Select(Main, Person);
                Type(Main, "buttonApplyChangePerson", "textBoxInfoPerson", "A life.");

                // Every value below is read back after the reload, so each edit must have been
                // saved, not only shown.
                Selection.Reload();
                Video V = BaseDeDonnees.FindVideo(Film);
                ShowXML Show = BaseDeDonnees.Show_Find(870231);
                EpisodeXML Ep = BaseDeDonnees.Episode_Find(870231, 1, 2);
                Assert.Equal(new[] { "Brumes", "Les Brumes", "Un café.", "Fog", "A harbour.", "Two", "Second.", "A life." },
                    new[] { V.Title, V.OriginalTitle, V.Overview, Show.Name, Show.Description, Ep.Title, Ep.Description, BaseDeDonnees.Person_Find(Person).Overview });
            }
        }

        /// <summary>
        /// A right-click on the box: the button's messages, as the window system sends them; then the
        /// first item of the menu that opens.
        /// </summary>
        static string Translate(FrmMain Main, string Box, string Text)
        {
            TextBox Target = Ui.Field<TextBox>(Main, Box);
            Target.Text = Text;
            ContextMenuStrip Menu = Ui.Field<ContextMenuStrip>(Main, "contextMenuStripOverview");
            BindingFlags Inner = BindingFlags.Instance | BindingFlags.NonPublic;
            MethodInfo WndProc = typeof(TextBox).GetMethod("WndProc", Inner);
            // Mono's text box menu of its own, where it opens in place of the strip, holds a modal loop
            // that this timer ends.
            var Guard = new System.Threading.Timer(delegate
            {
                // The timer fires once, after one second, on a pool thread; BeginInvoke moves the
                // work to the box's UI thread, where a menu can be hidden.
                Target.BeginInvoke((System.Action)delegate
                {
                    object Own = typeof(Control).GetField("context_menu", Inner).GetValue(Target);
                    if (Own != null) Own.GetType().GetMethod("Hide", Inner).Invoke(Own, null);
                });
            }, null, 1000, System.Threading.Timeout.Infinite);
            // With the interface language French the menu translates into French; the finally
            // restores English even when an assertion fails.
            Dico.Language = "FR";
            try
            {
                foreach (int Msg in new[] { 0x204, 0x205 }) // WM_RBUTTONDOWN, WM_RBUTTONUP
                {
                    // wParam 2 marks the right button as down, and lParam packs y in the high word
                    // and x in the low: 10 << 16 | 10 is 655370, the point (10, 10).
                    Message M = Message.Create(Target.Handle, Msg, (System.IntPtr)2, (System.IntPtr)(10 << 16 | 10));
                    WndProc.Invoke(Target, new object[] { M });
                }
                Ui.Pump();
                Assert.True(Menu.Visible);
                // The same strip serves the three boxes this test uses, so SourceControl must be
                // the box that was clicked.
                Assert.Same(Target, Menu.SourceControl);
                Menu.Items[0].PerformClick();
                Menu.Close();
            }
            finally { Dico.Language = "EN"; Guard.Dispose(); }
            return Target.Text;
        }

        [Fact]
        public void AnOverviewIsTranslatedIntoTheInterfaceLanguage()
        {
            FrmMain Main = Program.Scanned;
            Selection.Select(Main, Path.Combine(Program.Films, "Station.2077.2016.mp4"));
            Assert.Equal("le nouveau film", Translate(Main, "textBoxInfoOverview", "the new film"));
            Selection.Select(Main, "Maren Holloway");
            Assert.Equal("an actor de le film", Translate(Main, "textBoxInfoPerson", "an actor of the film"));
            Selection.Select(Main, "Serie:870231");
            Assert.Equal("le nouveau film", Translate(Main, "textBoxInfoOverviewSerie", "the new film"));
        }

        /// <summary>
        /// Clicks a genres menu item by its Name key, calling ToolStrip's protected OnItemClicked
        /// so the strip's ItemClicked handlers run as for a real click.
        /// </summary>
        static void Genre(FrmMain Main, string Item)
        {
            ContextMenuStrip Menu = Ui.Field<ContextMenuStrip>(Main, "contextMenuGenres");
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Menu, new object[] { new ToolStripItemClickedEventArgs(Menu.Items[Item]) });
            Ui.Pump();
        }

        [Fact]
        public void GenresAreSetUnsetAndAdded()
        {
            FrmMain Main = Program.Scanned;
            string Film = Path.Combine(Program.Films, "Le.Cafe.des.Brumes.1998.mkv");
            using (new Selection.Kept())
            {
                Selection.Select(Main, Film);
                // Items are named by genre id; by the final list, clicking 12 takes it off the
                // film and clicking 11 adds it after 16, which the film keeps.
                Genre(Main, "12");
                Genre(Main, "11");
                // Starts true so the assertion below also fails if the dialog never shows.
                bool OneLetter = true;
                Selection.WhenShown(F => F is FrmNewGenres, F =>
                {
                    TextBox Box = Ui.Field<TextBox>(F, "textBoxNewGenre");
                    Box.Text = "X";
                    // A one-letter name must leave Ok disabled.
                    OneLetter = Ui.Field<Button>(F, "buttonOk").Enabled;
                    Box.Text = "Film noir";
                    Ui.Field<Button>(F, "buttonOk").PerformClick();
                });
                Genre(Main, ">New Genre<");
                Assert.False(OneLetter);
                Assert.True(Main.Enabled);
                Assert.Equal("Romance, Drama, Film noir", Ui.Field<TextBox>(Main, "textBoxInfoGenres").Text);
                Selection.Reload();
                // Ids are stored in the order set: 16, then 11, then the new personal genre, whose
                // id is looked up by its name.
                Assert.Equal(new[] { 16, 11, BaseDeDonnees.Find_GenrePerso("Film noir").Id }, BaseDeDonnees.FindVideo(Film).GenresId);
            }
        }
    }
}
