/*
 * Validates a scanned film or picks an episode, then clicks the label that suggests a file name
 * with the confirmation answered Yes. It checks that the video and its .srt subtitle are renamed
 * on disk and that the database follows. Each finally resets Dialogs.Answer, deletes the
 * subtitles, moves the file back and points the record at the old path again, since the whole
 * collection shares one library.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    [Collection("Program")]
    public class RenameTests
    {
        readonly ProgramFixture Program;
        public RenameTests(ProgramFixture Program) { this.Program = Program; }

        [Fact]
        public void RenamesAValidatedFilmToItsSuggestedNameWithItsSrt()
        {
            FrmMain Main = Program.Scanned;
            string Old = Path.Combine(Program.Films, "Station.2077.2016.mp4"), New = Path.Combine(Program.Films, "Station 2077 2016.mp4");
            // A subtitle with known content "1" sits beside the video, so its move can be checked
            // by reading it back.
            File.WriteAllText(Path.ChangeExtension(Old, ".srt"), "1");
            TabControl Tabs = Ui.Field<TabControl>(Main, "tabControlFilms");
            // The stream tab is made current before the film is picked and validated.
            Tabs.SelectedTab = Ui.Field<TabPage>(Main, "tabPageStream");
            Pick.Node(Main, "Station 2077");
            // After validation the label shows the suggested file name, and its Tag holds the full
            // target path.
            Ui.Raise(Main, "validatedToolStripMenuItem_Click");
            Label Suggested = Ui.Field<Label>(Main, "labelNameConseil");
            string Tag = (string)Suggested.Tag;
            try
            {
                Assert.Equal("Station 2077 2016.mp4", Suggested.Text);
                // The new path is the one a scan finds, so a rescan doesn't add the film again.
                Assert.Equal(New, Tag);
                Dialogs.Answer = DialogResult.Yes;
                Ui.Raise(Main, "labelNameConseil_Click");
                Assert.True(File.Exists(New) && !File.Exists(Old));
                Assert.Equal("1", File.ReadAllText(Path.ChangeExtension(New, ".srt")));
                Assert.Equal("Station 2077 2016.mp4", BaseDeDonnees.FindVideo(Tag).RealFileName);
                // The old path still finds a video, but one whose FullPath is empty.
                Assert.Equal("", BaseDeDonnees.FindVideo(Old).FullPath);
            }
            finally
            {
                Dialogs.Answer = DialogResult.No;
                File.Delete(Path.ChangeExtension(New, ".srt"));
                File.Delete(Path.ChangeExtension(Old, ".srt"));
                // The move back runs only if the rename happened; UpdateVideo gets the old path
                // along with the new and old file names.
                if (File.Exists(New))
                {
                    File.Move(New, Old);
                    BaseDeDonnees.UpdateVideo(BaseDeDonnees.FindVideo(Tag), Old, "Station 2077 2016.mp4", "Station.2077.2016.mp4");
                }
                Pick.Node(Main, "Station 2077");
                Ui.Raise(Main, "validatedToolStripMenuItem_Click");
                Tabs.SelectedIndex = 0;
            }
        }

        [Fact]
        public void RenamesAnEpisodeToItsSuggestedNameWithItsSrt()
        {
            FrmMain Main = Program.Scanned;
            string Old = Path.Combine(Program.Series, "Fog.Harbour.S01E02.mkv"), New = Path.Combine(Program.Series, "Fog Harbour S01E02 - Low Tide.mkv");
            File.WriteAllText(Path.ChangeExtension(Old, ".srt"), "2");
            Pick.Node(Main, "E02 : Low Tide");
            // File_LastSelected holds the picked episode's record; its real name and Dune path are
            // saved for the restore in finally.
            FileSerieTV Episode = Ui.Field<FileSerieTV>(Main, "File_LastSelected");
            string Real = Episode.RealFileName, Dune = Episode.PathDune;
            try
            {
                Assert.Equal(Path.GetFileName(New), Ui.Field<Label>(Main, "labelPathStreamEpisodeConseil").Text);
                Dialogs.Answer = DialogResult.Yes;
                Ui.Raise(Main, "labelPathStreamEpisodeConseil_Click");
                Assert.True(File.Exists(New) && !File.Exists(Old));
                Assert.Equal("2", File.ReadAllText(Path.ChangeExtension(New, ".srt")));
                // Some episode file record now holds the new path.
                Assert.Contains(BaseDeDonnees.FileSerieTV_Find_All(), F => F.FullPath == New);
            }
            finally
            {
                Dialogs.Answer = DialogResult.No;
                File.Delete(Path.ChangeExtension(New, ".srt"));
                File.Delete(Path.ChangeExtension(Old, ".srt"));
                if (File.Exists(New))
                {
                    File.Move(New, Old);
                    // The path, real name and Dune path are set back on the same record, which
                    // FileSerieTV_Update then stores.
                    Episode.FullPath = Old;
                    Episode.RealFileName = Real;
                    Episode.PathDune = Dune;
                    BaseDeDonnees.FileSerieTV_Update(Episode);
                }
            }
        }
    }
}
