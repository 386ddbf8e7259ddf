/*
 * Covers behaviour of the main form as a whole. It checks the tree filters of the menu and saving
 * on close, and what a fresh start in another AppDomain then shows. It also checks the blinking
 * donation icon, resetting the template, and the help shown on hover. Films are added straight
 * into the database by AddFilm and deleted in finally blocks, with the filter set back to All,
 * because every test class in the collection shares one window and database. Handlers are reached
 * through the Ui helpers or reflection rather than real input.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    [Collection("Program")]
    public class MainWindowTests
    {
        readonly ProgramFixture Program;
        public MainWindowTests(ProgramFixture Program) { this.Program = Program; }

        /// <summary>
        /// A film of the test's own, outside the watched folders, flags set by Change.
        /// </summary>
        Video AddFilm(string Title, bool FileExists, Action<Video> Change)
        {
            // The file goes under Root\Own, away from the scanned films, e.g. "Filter One" becomes
            // Own\Filter.One.mkv; FileExists decides whether an empty file is written there.
            string File = Path.Combine(ProgramFixture.Root, "Own", Title.Replace(' ', '.') + ".mkv");
            Directory.CreateDirectory(Path.GetDirectoryName(File));
            if (FileExists) System.IO.File.WriteAllText(File, "");
            Video Film = new Video(Title, File, VideoBasic.LeType.Film) { PathDune = "storage_name://Media/Own/" + Path.GetFileName(File) };
            BaseDeDonnees.AddVideo(Film);
            // The film is read back by path after AddVideo, and Change edits the instance
            // FindVideo returns before UpdateVideo stores it.
            Film = BaseDeDonnees.FindVideo(File);
            Change(Film);
            BaseDeDonnees.UpdateVideo(Film);
            return Film;
        }

        static string[] FilmsOfTheTree(FrmMain Main)
        {
            // Reads the texts of the children of the first child of the first root node, the level
            // these tests find film titles on.
            return Ui.Field<TreeView>(Main, "treeViewInfo").Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(N => N.Text).ToArray();
        }

        [Fact]
        public void EachFilterOfTheMenuShowsTheFilmsOfItsRule()
        {
            FrmMain Main = Program.Scanned;
            Video One = AddFilm("Filter One", true, V => { V._3D = 1; V.Extra.NoExport = true; V.Extra.NonVu = false; });
            Video Two = AddFilm("Filter Two", false, V => { V.Adult = true; V.Extra.Unchecked = false; V.Extra.LastExport = DateTime.Now.AddMinutes(1); });
            try
            {
                // Each case clicks a filter and compares the "Filter " films it shows, joined by
                // "|". Scanned films do not affect the expected string, e.g. the Adult row expects
                // only Filter Two, the one given Adult = true.
                foreach (var Case in new[] {
                    new { Menu = "All_ToolStripMenuItem", Shown = "Filter One|Filter Two" },
                    new { Menu = "NotVisible_ToolStripMenuItem", Shown = "Filter Two" },
                    new { Menu = "New_ToolStripMenuItem", Shown = "Filter One" },
                    new { Menu = "NewArrivalToolStripMenuItem", Shown = "Filter One" },
                    new { Menu = "NotSeen_ToolStripMenuItem", Shown = "Filter Two" },
                    new { Menu = "Is3D_ToolStripMenuItem", Shown = "Filter One" },
                    new { Menu = "Adult_ToolStripMenuItem", Shown = "Filter Two" },
                    new { Menu = "NoExport_ToolStripMenuItem", Shown = "Filter One" } })
                {
                    Ui.Click(Main, Case.Menu);
                    Assert.Equal(Case.Shown, string.Join("|", FilmsOfTheTree(Main).Where(T => T.StartsWith("Filter "))));
                    // The clicked filter's menu item must be the checked one.
                    Assert.True(Ui.Field<ToolStripMenuItem>(Main, Case.Menu).Checked);
                }
                // The last filter is kept for the next start.
                Assert.Equal(((int)FilterTree.TheFilter.No_Export).ToString(), Init.OthersOptions.GetAttributeValue("RememberFiltersValue"));
                // Under No_Export, a scanned film without that flag is absent from the tree.
                Assert.DoesNotContain("Station 2077", FilmsOfTheTree(Main));
            }
            finally
            {
                // Runs even after a failed assertion; All is clicked last so the next test sees an
                // unfiltered tree.
                BaseDeDonnees.DeleteVideo(One);
                BaseDeDonnees.DeleteVideo(Two);
                Ui.Click(Main, "All_ToolStripMenuItem");
            }
        }

        [Fact]
        public void CloseSavesTheDatabaseAndTheNextStartShowsItWithTheRememberedFilterAndTheNewVersion()
        {
            FrmMain Main = Program.Scanned;
            string Served = Path.Combine(Program.WebData, "MyDuneVideo_Install", "InfoLastVersion.txt");
            // The served file's text is kept and written back in finally, so the fixture's server
            // data ends unchanged.
            string Was = File.ReadAllText(Served);
            Video Film = AddFilm("Closing Time", true, V => V.Extra.NoExport = true);
            try
            {
                Ui.Click(Main, "NoExport_ToolStripMenuItem");
                // The fields are split by "|". The check below expects the notes Faster$$Smaller$
                // to be shown as "Faster", "Smaller" and an empty line.
                File.WriteAllText(Served, "Version 9.9.9.9|Faster$$Smaller$|{server}/MyDuneVideo_Install/ReadMe.txt");
                // The close handler is raised directly; it writes the database that the new start
                // reads.
                Ui.Raise(Main, "FrmMain_FormClosed", new FormClosedEventArgs(CloseReason.UserClosing));

                // NewStart.Run starts the program on the same Data folder in another AppDomain;
                // its results come back through GetData slots such as Tree, NoExportChecked and
                // Seen.
                AppDomain Start = NewStart.Run(Path.Combine(ProgramFixture.Root, "Data"), NewStart.MainWindow);
                string[] Tree = (string[])Start.GetData("Tree");
                Assert.Contains("Closing Time", Tree);
                Assert.DoesNotContain("Station 2077", Tree);
                // The remembered No_Export filter is applied at start: its menu item is checked
                // and the scanned film without the flag is hidden.
                Assert.True((bool)Start.GetData("NoExportChecked"));
                Assert.Contains((string[])Start.GetData("Seen"), S => S.Contains("Version 9.9.9.9") && S.Contains("Faster\r\nSmaller\r\n\r\n"));

                // Filters not remembered: the next start shows all.
                Init.OthersOptions.SetAttributeValue("RememberFilters", "-1");
                // UpdateNode writes the option so the next start sees -1; finally sets it back to
                // 0.
                Init.OthersOptions.UpdateNode();
                Start = NewStart.Run(Path.Combine(ProgramFixture.Root, "Data"), NewStart.MainWindow);
                Assert.Contains("Closing Time", (string[])Start.GetData("Tree"));
                Assert.Contains("Station 2077", (string[])Start.GetData("Tree"));
            }
            finally
            {
                Init.OthersOptions.SetAttributeValue("RememberFilters", "0");
                Init.OthersOptions.UpdateNode();
                File.WriteAllText(Served, Was);
                BaseDeDonnees.DeleteVideo(Film);
                Ui.Click(Main, "All_ToolStripMenuItem");
            }
        }

        [Fact]
        public void TheDonationIconBlinks()
        {
            // Uses Program.Main rather than Scanned, since these checks need no scanned library.
            FrmMain Main = Program.Main;
            ToolStripMenuItem Donation = Ui.Field<ToolStripMenuItem>(Main, "donationToolStripMenuItem");
            Image[] Both = { Ui.Field<Image>(Main, "ImageDonationOut"), Ui.Field<Image>(Main, "ImageDonationIn") };
            // The tick handler is invoked directly instead of waiting for the timer. Two ticks
            // must give two different images, both taken from the out and in pair, and the timer
            // stays enabled.
            MethodInfo Tick = typeof(FrmMain).GetMethod("timerDonation_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            Tick.Invoke(Main, new object[] { null, EventArgs.Empty });
            Image First = Donation.Image;
            Tick.Invoke(Main, new object[] { null, EventArgs.Empty });
            Assert.NotSame(First, Donation.Image);
            Assert.Contains(First, Both);
            Assert.Contains(Donation.Image, Both);
            Assert.True(Ui.Field<Timer>(Main, "timerDonation").Enabled);
        }

        [Fact]
        public void ResetTheTemplateWritesTheBuiltInValues()
        {
            FrmMain Main = Program.Main;
            // cols 9 and a new author are saved first, so only the reset can bring back 5 and the
            // built-in author read by Charge_Template.
            Templates.LesMenu.FilmsAll.area.cols = 9;
            Templates.InfosTemplate.Author = "Someone";
            Templates.Sauve_Template();
            Ui.Click(Main, "buttonTestTemplate1");
            // Zeroed so that a 5 can only come from the reloaded template.
            Templates.LesMenu.FilmsAll.area.cols = 0;
            Templates.Charge_Template();
            Assert.Equal(5, Templates.LesMenu.FilmsAll.area.cols);
            Assert.Equal("Alex Martin", Templates.InfosTemplate.Author);
        }

        [Fact]
        public void HoveringAControlShowsItsHelpInTheStatusBar()
        {
            FrmMain Main = Program.Main;
            ToolStripStatusLabel Status = Ui.Field<ToolStripStatusLabel>(Main, "toolStripStatusLabel_Help_Info");
            const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            // Each _MouseEnter handler declared on FrmMain is paired by name with a field: the
            // handler's name minus the suffix must name a field of the form.
            foreach (MethodInfo Handler in typeof(FrmMain).GetMethods(Any | BindingFlags.DeclaredOnly).Where(M => M.Name.EndsWith("_MouseEnter")))
            {
                string Name = Handler.Name.Replace("_MouseEnter", "");
                object Control = Ui.Field<object>(Main, Name);
                // As the mouse does: through the control's own event.
                Control.GetType().GetMethod("OnMouseEnter", Any).Invoke(Control, new object[] { EventArgs.Empty });
                ToolStripItem Item = Control as ToolStripItem;
                // Tool strip items must show their Tag, translated by Dico.Trad, as the tooltip;
                // other controls must show it in the status label, except treeViewInfo and
                // labelNameConseil.
                if (Item != null)
                    Assert.Equal(Dico.Trad((string)Item.Tag), Item.ToolTipText);
                else if (Name != "treeViewInfo" && Name != "labelNameConseil")
                    Assert.Equal(Dico.Trad((string)((Control)Control).Tag), Status.Text);
                // Controls with no _MouseLeave handler skip the check that leaving clears the
                // status text.
                if (typeof(FrmMain).GetMethod(Name + "_MouseLeave", Any) == null) continue;
                Control.GetType().GetMethod("OnMouseLeave", Any).Invoke(Control, new object[] { EventArgs.Empty });
                Assert.Equal("", Status.Text);
            }
        }
    }
}
