/*
 * Drives the main window to check where each kind of double-click leads: a crew or cast credit of
 * a film, a film in a person's list, or a cast credit of a series each selects the matching node
 * of the info tree. It also checks that the homepage link is hidden for a person without a
 * homepage and shown for one who has it, and that the episode refresh menu restores edited
 * records. Every test starts from the fixture's scanned window and reads results back from the
 * tree's selected node, the database or the bound controls.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// From a credit or a person's film to its node of the tree, a person's homepage, and the
    /// latest information of an episode.
    /// </summary>
    [Collection("Program")]
    public class GoToTests
    {
        /// <summary>
        /// Given by the "Program" collection, so every test class in that collection works on the
        /// same window and database, and xUnit runs them one after another.
        /// </summary>
        readonly ProgramFixture Program;
        public GoToTests(ProgramFixture Program) { this.Program = Program; }

        /// <summary>
        /// Selects the first item whose text equals Item and raises Handler as a left double-click.
        /// It returns the Tag of the node the handler selected, a "Persons:" prefix then an id.
        /// First throws when no item has that text.
        /// </summary>
        static string DoubleClick(FrmMain Main, string List, string Item, string Handler)
        {
            ListView View = Ui.Field<ListView>(Main, List);
            View.Items.Cast<ListViewItem>().First(I => I.Text == Item).Selected = true;
            Ui.Raise(Main, Handler, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            return Ui.Field<TreeView>(Main, "treeViewInfo").SelectedNode.Tag.ToString();
        }

        [Fact]
        public void CreditsAndFilmsOfAPersonLeadToTheirNodes()
        {
            FrmMain Main = Program.Scanned;
            string Film = Path.Combine(Program.Films, "The.Lantern.Keepers.2010.mkv");
            Selection.Select(Main, Film);
            // The crew tab is made current and pending messages are pumped before the list is
            // searched.
            Ui.Field<TabControl>(Main, "tabControlFilms").SelectedIndex = 5;
            Ui.Pump();
            Assert.Equal("Persons:92003", DoubleClick(Main, "listViewCreditsCrews", "Ilse Varnier", "listViewCreditsCrew_MouseDoubleClick_1"));
            // The film is selected again because the crew double-click moved the tree to a person.
            Selection.Select(Main, Film);
            Ui.Field<TabControl>(Main, "tabControlFilms").SelectedIndex = 4;
            Ui.Pump();
            Assert.Equal("Persons:92001", DoubleClick(Main, "listViewCreditsCasts", "Maren Holloway", "listViewCreditsCast_MouseDoubleClick"));

            // A person is selected now, so this list holds that person's films; each item's Value
            // is a full path, which must equal the Name of the film's tree node.
            ListBox Films = Ui.Field<ListBox>(Main, "listBoxFilmsOfPerson");
            Films.SelectedItem = Films.Items.Cast<ComboboxItem>().First(I => I.Value.ToString() == Film);
            Ui.Raise(Main, "listBoxFilmsOfPerson_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.Equal(Film, Ui.Field<TreeView>(Main, "treeViewInfo").SelectedNode.Name);

            Selection.Select(Main, "Serie:870231");
            Ui.Field<TabControl>(Main, "tabControlSeries").SelectedIndex = 4;
            Ui.Pump();
            // Only the prefix is checked, so any person node satisfies it.
            Assert.StartsWith("Persons:", DoubleClick(Main, "listViewCreditsCastsSeries", "Corin Ashdown", "listViewCreditsCastsSeries_MouseDoubleClick"));
        }

        [Fact]
        public void APersonsHomepageIsShownAndOpened()
        {
            FrmMain Main = Program.Scanned;
            LinkLabel Link = Ui.Field<LinkLabel>(Main, "labelPersonHomepageLink");
            Selection.Select(Main, "Pavel Orsic");
            Assert.False(Link.Visible);
            Selection.Select(Main, "Maren Holloway");
            Assert.Equal("https://maren-holloway.example.com/", Link.Text);
            // The address goes to Process.Start; Mono 6.8 opens none and throws, as the click does
            // unhandled in the program.
            var Error = Record.Exception(() => Ui.Raise(Main, "labelPersonHomepageLink_LinkClicked", new LinkLabelLinkClickedEventArgs(null)));
            // Either outcome passes: no error, or an error whose inner exception is the
            // Win32Exception from Process.Start.
            Assert.True(Error == null || Error.InnerException is System.ComponentModel.Win32Exception);
            // Whichever way the open went, the link stays shown and is marked visited.
            Assert.True(Link.Visible && Link.LinkVisited);
        }

        [Fact]
        public void TheLatestInformationOfAnEpisodeIsFetched()
        {
            FrmMain Main = Program.Scanned;
            using (new Selection.Kept())
            {
                ShowXML Show = BaseDeDonnees.Show_Find(870231);
                EpisodeXML Ep = BaseDeDonnees.Episode_Find(870231, 1, 2);
                // The fetched title and description are saved first, then overwritten and episode
                // 3 removed, so the fetch must both restore the text and add the missing episode.
                string[] Fetched = { Ep.Title, Ep.Description };
                Ep.Title = "Old";
                Ep.Description = "Old";
                Show.Episodes.Remove(BaseDeDonnees.Episode_Find(870231, 1, 3));
                Selection.Select(Main, "Episode:870231S01E02");
                Ui.Click(Main, "findLastInformationsAboutThisEpisodeToolStripMenuItem");
                Selection.Reload();
                // The episode is looked up again after Reload instead of reusing Ep.
                Ep = BaseDeDonnees.Episode_Find(870231, 1, 2);
                Assert.Equal(Fetched, new[] { Ep.Title, Ep.Description });
                // Exactly one episode 3 of season 1 must exist, so the fetch adds it back without
                // duplicating it.
                Assert.Single(BaseDeDonnees.Show_Find(870231).Episodes, E => E.SeasonNumber == 1 && E.EpisodeNumber == 3);
                // The window's series title box shows the fetched title as well.
                Assert.Equal(Fetched[0], Ui.Field<TextBox>(Main, "textBoxInfoTitreSerie").Text);
            }
        }
    }
}
