using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// Edits of the selected item (titles, overviews, genres, flags), checked in the database
    /// after it is saved and read back, as after a restart.
    /// </summary>
    [Collection("Program")]
    public class EditTests
    {
        readonly ProgramFixture Program;
        public EditTests(ProgramFixture Program) { this.Program = Program; }

        internal static TreeNode Select(FrmMain Main, string Name)
        {
            TreeView Tree = Ui.Field<TreeView>(Main, "treeViewInfo");
            Tree.SelectedNode = null;
            Tree.SelectedNode = Tree.Nodes.Find(Name, true)[0];
            Ui.Pump();
            return Tree.SelectedNode;
        }

        /// <summary>
        /// Saves the database and reads it again from its files, as a restart does.
        /// </summary>
        internal static void Reload()
        {
            BaseDeDonnees.Sauve_DB();
            foreach (FieldInfo F in typeof(BaseDeDonnees).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(F => F.FieldType == typeof(System.Data.DataSet)))
                F.SetValue(null, new System.Data.DataSet(((System.Data.DataSet)F.GetValue(null)).DataSetName));
            BaseDeDonnees.Charge_DB();
        }

        internal static TreeNode Find(FrmMain Main, string NameStart)
        {
            return Nodes(Ui.Field<TreeView>(Main, "treeViewInfo").Nodes).First(N => N.Name.StartsWith(NameStart));
        }

        static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection List)
        {
            return List.Cast<TreeNode>().SelectMany(N => new[] { N }.Concat(Nodes(N.Nodes)));
        }

        static void Type(FrmMain Main, string Button, params string[] BoxText)
        {
            for (int i = 0; i < BoxText.Length; i += 2) Ui.Field<TextBox>(Main, BoxText[i]).Text = BoxText[i + 1];
            Ui.Click(Main, Button);
        }

        /// <summary>
        /// Runs Act on the first shown form that Which picks, on that form's thread, as a user
        /// fills and closes a dialog that blocks the test's call.
        /// </summary>
        internal static void WhenShown(Func<Form, bool> Which, Action<Form> Act)
        {
            int Done = 0;
            System.Threading.Timer T = null;
            T = new System.Threading.Timer(delegate
            {
                Form F = null;
                try { F = Application.OpenForms.Cast<Form>().FirstOrDefault(f => Which(f) && f.IsHandleCreated && f.Visible); } catch (InvalidOperationException) { }
                if (F == null || System.Threading.Interlocked.Exchange(ref Done, 1) == 1) return;
                T.Dispose();
                F.BeginInvoke(Act, F);
            }, null, 200, 200);
        }

        [Fact]
        public void EditedTitlesOverviewsAndBiographyAreKept()
        {
            FrmMain Main = Program.Scanned;
            string Film = System.IO.Path.Combine(Program.Films, "Le.Cafe.des.Brumes.1998.mkv");
            Video V = BaseDeDonnees.FindVideo(Film);
            string[] Old = { V.Title, V.OriginalTitle, V.Overview };
            Select(Main, Film);
            Type(Main, "buttonApplyModifications", "textBoxInfoTitre", "Brumes", "textBoxInfoTitreOriginal", "Les Brumes", "textBoxInfoOverview", "Un café.");
            Assert.Equal("Brumes", Ui.Field<TreeView>(Main, "treeViewInfo").SelectedNode.Text);

            Select(Main, "Serie:870231");
            ShowXML Show = BaseDeDonnees.Show_Find(870231);
            string[] OldShow = { Show.Name, Show.Description };
            Type(Main, "buttonApplyModifSeries", "textBoxInfoTitreSerie", "Fog", "textBoxInfoOverviewSerie", "A harbour.");

            Main.Controls.Find("treeViewInfo", true)[0].Focus();
            Ui.Field<TreeView>(Main, "treeViewInfo").SelectedNode = Find(Main, "Episode:870231S01E02");
            Ui.Pump();
            EpisodeXML Ep = BaseDeDonnees.Episode_Find(870231, 1, 2);
            string[] OldEp = { Ep.Title, Ep.Description };
            Type(Main, "buttonApplyModifSeries", "textBoxInfoTitreSerie", "Two", "textBoxInfoOverviewSerie", "Second.");

            TreeNode Person = Find(Main, "Persons").Nodes[0];
            Ui.Field<TreeView>(Main, "treeViewInfo").SelectedNode = Person;
            Ui.Pump();
            string OldBio = BaseDeDonnees.Person_Find(Person.Name).Overview;
            Type(Main, "buttonApplyChangePerson", "textBoxInfoPerson", "A life.");

            Reload();
            V = BaseDeDonnees.FindVideo(Film);
            Show = BaseDeDonnees.Show_Find(870231);
            Ep = BaseDeDonnees.Episode_Find(870231, 1, 2);
            Assert.Equal(new[] { "Brumes", "Les Brumes", "Un café.", "Fog", "A harbour.", "Two", "Second.", "A life." },
                new[] { V.Title, V.OriginalTitle, V.Overview, Show.Name, Show.Description, Ep.Title, Ep.Description, BaseDeDonnees.Person_Find(Person.Name).Overview });

            Select(Main, Film);
            Type(Main, "buttonApplyModifications", "textBoxInfoTitre", Old[0], "textBoxInfoTitreOriginal", Old[1], "textBoxInfoOverview", Old[2]);
            Select(Main, "Serie:870231");
            Type(Main, "buttonApplyModifSeries", "textBoxInfoTitreSerie", OldShow[0], "textBoxInfoOverviewSerie", OldShow[1]);
            Ui.Field<TreeView>(Main, "treeViewInfo").SelectedNode = Find(Main, "Episode:870231S01E02");
            Ui.Pump();
            Type(Main, "buttonApplyModifSeries", "textBoxInfoTitreSerie", OldEp[0], "textBoxInfoOverviewSerie", OldEp[1]);
            Select(Main, Person.Name);
            Type(Main, "buttonApplyChangePerson", "textBoxInfoPerson", OldBio);
        }

        [Fact]
        public void AnOverviewIsTranslatedIntoTheInterfaceLanguage()
        {
            FrmMain Main = Program.Scanned;
            Select(Main, System.IO.Path.Combine(Program.Films, "Station.2077.2016.mp4"));
            Dico.Language = "FR";
            try
            {
                TextBox Overview = Ui.Field<TextBox>(Main, "textBoxInfoOverview"), Bio = Ui.Field<TextBox>(Main, "textBoxInfoPerson");
                Overview.Text = "the new film";
                Ui.Click(Main, "translateInToolStripMenuItem");
                Assert.Equal("le nouveau film", Overview.Text);
                Ui.Field<TreeView>(Main, "treeViewInfo").SelectedNode = Find(Main, "Persons").Nodes[0];
                Ui.Pump();
                Bio.Text = "an actor of the film";
                Ui.Click(Main, "translateInToolStripMenuItem");
                Assert.Equal("an actor de le film", Bio.Text);
            }
            finally { Dico.Language = "EN"; }
        }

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
            string Film = System.IO.Path.Combine(Program.Films, "Le.Cafe.des.Brumes.1998.mkv");
            Select(Main, Film);
            Video V = BaseDeDonnees.FindVideo(Film);
            var Old = V.GenresId.ToList();
            Genre(Main, "12");
            Genre(Main, "11");
            bool OneLetter = true;
            WhenShown(F => F is FrmNewGenres, F =>
            {
                TextBox Box = Ui.Field<TextBox>(F, "textBoxNewGenre");
                Box.Text = "X";
                OneLetter = Ui.Field<Button>(F, "buttonOk").Enabled;
                Box.Text = "Film noir";
                Ui.Field<Button>(F, "buttonOk").PerformClick();
            });
            Genre(Main, ">New Genre<");
            Assert.False(OneLetter);
            Assert.True(Main.Enabled);
            Assert.Equal("Romance, Drama, Film noir", Ui.Field<TextBox>(Main, "textBoxInfoGenres").Text);
            Reload();
            V = BaseDeDonnees.FindVideo(Film);
            Assert.Equal(new[] { 16, 11, BaseDeDonnees.Find_GenrePerso("Film noir").Id }, V.GenresId);
            V.GenresId = Old;
            BaseDeDonnees.UpdateVideo(V);
        }
    }
}