/*
 * Drives the main window as a user would to set and clear flags on one film and on two episodes of
 * a show, and then deletes them. Each step changes flags in one of three ways: a menu click, a
 * Ctrl+Alt key chord sent to the tree's key-up handler, or the info panel's 3D and adult controls.
 * Selection.Reload follows, which saves the database and reads it back from its files, so the
 * assertions check stored values rather than objects still in memory. Dialogs.Answer is Yes only
 * around the clicks that ask for confirmation and goes back to No afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// Flags set from the tree's menus, keys and the info panel, on videos of the test's own,
    /// kept in the database after it is saved and read back.
    /// </summary>
    [Collection("Program")]
    public class FlagTests
    {
        /// <summary>
        /// Fixture shared by every class in the "Program" collection, so its window, database and
        /// tree outlast each test.
        /// </summary>
        readonly ProgramFixture Program;
        public FlagTests(ProgramFixture Program) { this.Program = Program; }

        /// <summary>
        /// Key values combine as flags (Keys.V | Keys.Control | Keys.Alt) and reach the tree's
        /// key-up handler in one KeyEventArgs.
        /// </summary>
        static void Key(FrmMain Main, Keys Keys)
        {
            Ui.Raise(Main, "treeViewInfo_KeyUp", new KeyEventArgs(Keys));
        }

        [Fact]
        public void FilmFlagsAreKeptAndTheFilmIsDeleted()
        {
            FrmMain Main = Program.Scanned;
            string Film = Path.Combine(Program.Films, "The.Lantern.Keepers.2021.mkv");
            // The test's own film file; the scan below adds it to the database and the tree before
            // it can be selected.
            Media.Video(Film, 1, "eng");
            Ui.Click(Main, "scanneToolStripMenuItem");
            Selection.Select(Main, Film);
            // One menu click per flag, all applied to the film selected just above.
            Ui.Click(Main, "validatedToolStripMenuItem");
            Ui.Click(Main, "nonVuToolStripMenuItem");
            Ui.Click(Main, "dontExportToolStripMenuItem");
            // The control's value is set first and its MouseUp handler raised after, so the
            // handler reads the value already set.
            Ui.Field<CheckBox>(Main, "checkBox3D").Checked = true;
            Ui.Field<RadioButton>(Main, "radioButton3D_TopandBottom").Checked = true;
            Ui.Raise(Main, "checkBox3D_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Ui.Field<CheckBox>(Main, "checkBoxAdult").Checked = true;
            Ui.Raise(Main, "checkBoxAdult_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Selection.Reload();
            Video V = BaseDeDonnees.FindVideo(Film);
            // Expected after reload: Unchecked false, NonVu false, NoExport true, _3D stored as 2
            // for top and bottom, Adult true. Object arrays let one Assert compare bools and an
            // int together.
            Assert.Equal(new object[] { false, false, true, 2, true }, new object[] { V.Extra.Unchecked, V.Extra.NonVu, V.Extra.NoExport, V._3D, V.Adult });

            // Taken before the key chords, so LastNonVu >= Start shows the date was stamped by
            // this step.
            DateTime Start = DateTime.Now;
            Key(Main, Keys.V | Keys.Control | Keys.Alt);
            Key(Main, Keys.S | Keys.Control | Keys.Alt);
            Key(Main, Keys.E | Keys.Control | Keys.Alt);
            // Side by side changes _3D from 2 to 1, as checked below.
            Ui.Field<RadioButton>(Main, "radioButton3D_SBS").Checked = true;
            Ui.Raise(Main, "radioButton3D_SBS_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Yes only for the manual-info prompt; reset to No so later prompts get No.
            Dialogs.Answer = DialogResult.Yes;
            Ui.Click(Main, "buttonInfoManual");
            Dialogs.Answer = DialogResult.No;
            Selection.Reload();
            V = BaseDeDonnees.FindVideo(Film);
            Assert.Equal(new object[] { true, false, true, true, 1 }, new object[] { V.Extra.Unchecked, V.Extra.NonVu, V.Extra.NoExport, V.Extra.LastNonVu >= Start, V._3D });
            // The manual info entry must exist, and its id must equal the video's Id.
            Assert.True(V.Extra._ManualInfos > 0 && V.Id == V.Extra._ManualInfos);

            // The Delete key removes the record but leaves the file, as the rescan below finds it
            // again; a lookup that finds nothing gives num 0.
            Key(Main, Keys.Delete);
            Selection.Reload();
            Assert.Equal(0, BaseDeDonnees.FindVideo(Film).num);

            // The rescan brings the film back, so the menu delete can be tried on it.
            Ui.Click(Main, "scanneToolStripMenuItem");
            Selection.Select(Main, Film);
            Dialogs.Answer = DialogResult.Yes;
            Ui.Click(Main, "deleteToolStripMenuItem");
            Dialogs.Answer = DialogResult.No;
            Selection.Reload();
            Assert.Equal(0, BaseDeDonnees.FindVideo(Film).num);
            // Answered Yes, the menu delete also removes the file from disk.
            Assert.False(File.Exists(Film));
        }

        [Fact]
        public void EpisodeAndSeasonFlagsAreKeptAndTheyAreDeleted()
        {
            FrmMain Main = Program.Scanned;
            // Two episodes of season 2, selected later by the node names Episode:870231S02E01 and
            // E02.
            string[] Files = { Path.Combine(Program.Series, "Fog.Harbour.S02E01.mkv"), Path.Combine(Program.Series, "Fog.Harbour.S02E02.mkv") };
            foreach (string F in Files) Media.Video(F, 1, "eng");
            Ui.Click(Main, "scanneToolStripMenuItem");
            // Looks the episode up on each call, so after a Reload it reads the reloaded data and
            // not an earlier object.
            Func<int, Extra_of_Show> Flags = e => BaseDeDonnees.Episode_Find(870231, 2, e).Extra;
            // Starting values: each later step is checked against these or their negation, since
            // the menus and chords toggle.
            bool NotSeen = Flags(1).NotSeen, Unchecked = Flags(1).Unchecked;
            Selection.Select(Main, "Episode:870231S02E01");
            Ui.Click(Main, "toolStripMenuItemEpisodeNotSeen");
            Ui.Click(Main, "toolStripMenuItemEpisodeValidated");
            Selection.Reload();
            Assert.Equal(new[] { !NotSeen, !Unchecked }, new[] { Flags(1).NotSeen, Flags(1).Unchecked });
            // The Validated menu item shows checked exactly when the episode is not Unchecked.
            Assert.Equal(!Flags(1).Unchecked, Ui.Field<ToolStripMenuItem>(Main, "toolStripMenuItemEpisodeValidated").Checked);

            // The same two flags toggled by key chords go back to their starting values.
            Key(Main, Keys.V | Keys.Control | Keys.Alt);
            Key(Main, Keys.S | Keys.Control | Keys.Alt);
            Selection.Reload();
            Assert.Equal(new[] { NotSeen, Unchecked }, new[] { Flags(1).NotSeen, Flags(1).Unchecked });
            Assert.Equal(!Flags(1).Unchecked, Ui.Field<ToolStripMenuItem>(Main, "toolStripMenuItemEpisodeValidated").Checked);

            Selection.Select(Main, "Season:870231S02");
            ToolStripMenuItem Validate = Ui.Field<ToolStripMenuItem>(Main, "toolStripMenuSeasonValidate"), Seen = Ui.Field<ToolStripMenuItem>(Main, "toolStripMenuSeasonNotSeen");
            // CheckState Checked means every episode of the season carries the flag. A click then
            // sets both episodes alike: for example, with All true, both Unchecked become true.
            bool All = Validate.CheckState == CheckState.Checked, AllNotSeen = Seen.CheckState == CheckState.Checked;
            Ui.Click(Main, "toolStripMenuSeasonValidate");
            Ui.Click(Main, "toolStripMenuSeasonNotSeen");
            Selection.Reload();
            Assert.Equal(new[] { All, All, !AllNotSeen, !AllNotSeen }, new[] { Flags(1).Unchecked, Flags(2).Unchecked, Flags(1).NotSeen, Flags(2).NotSeen });

            // A season holding an episode with no flags yet (as the show's converters leave it).
            Selection.Select(Main, "Season:870455S02");
            // Cleared after selecting the season, so the click must handle an episode whose Extra
            // is null and leave it with one.
            BaseDeDonnees.Show_Find(870455).Episodes.First(E => E.SeasonNumber == 2 && E.EpisodeNumber == 2).Extra = null;
            // An Unchecked menu state means the click marks every episode as not seen, so both
            // should read true; otherwise both read false.
            bool SeasonNotSeen = Seen.CheckState == CheckState.Unchecked;
            Ui.Click(Main, "toolStripMenuSeasonNotSeen");
            // No Reload here: the in-memory episodes are checked, including the one whose Extra
            // was null.
            Assert.Equal(new[] { SeasonNotSeen, SeasonNotSeen }, new[] { BaseDeDonnees.Episode_Find(870455, 2, 1).Extra.NotSeen, BaseDeDonnees.Episode_Find(870455, 2, 2).Extra.NotSeen });

            Selection.Select(Main, "Episode:870231S02E02");
            // The Delete key leaves one node under the season and removes the file record of
            // episode 2.
            Key(Main, Keys.Delete);
            Assert.Single(Selection.Find(Main, "Season:870231S02").Nodes);
            Assert.Null(BaseDeDonnees.FileSerieTV_Find(Files[1]));
            // The rescan brings episode 2 back, so the menu delete can be tried on it too.
            Ui.Click(Main, "scanneToolStripMenuItem");
            Selection.Select(Main, "Episode:870231S02E02");
            Dialogs.Answer = DialogResult.Yes;
            Ui.Click(Main, "toolStripMenuItemEpisodeDelete");
            Assert.Single(Selection.Find(Main, "Season:870231S02").Nodes);
            Selection.Select(Main, "Season:870231S02");
            // The season delete runs with Dialogs.Answer still Yes from the episode delete.
            Ui.Click(Main, "toolStripMenuSeasonDelete");
            Dialogs.Answer = DialogResult.No;
            Selection.Reload();
            foreach (string F in Files)
            {
                Assert.Null(BaseDeDonnees.FileSerieTV_Find(F));
                // File.Delete does nothing for a file already gone, so the disk is cleared
                // whichever deletes removed it.
                File.Delete(F);
            }
        }
    }
}
