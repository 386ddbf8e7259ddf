/*
 * Drives the copy window FrmCopyUnSeenVideos, opened by the main window's buttonTest, and checks
 * the files it copies into a folder under the run's root. Pick.WhenShown is armed with a predicate
 * and an action before each click; the action presets the destination, arms a second WhenShown
 * that presses OK in the folder browser, selects videos, copies and closes the window. The last
 * test shows the progress window of Scanne.FenetreInfo and checks that its Cancel button sets
 * CancelRequette.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    [Collection("Program")]
    public class TravelCopyTests
    {
        readonly ProgramFixture Program;
        public TravelCopyTests(ProgramFixture Program) { this.Program = Program; }

        [Fact]
        public void CopiesTheUnseenFilmsSortedBySizeWithTheirSynopsis()
        {
            FrmMain Main = Program.Scanned;
            string Dest = Path.Combine(ProgramFixture.Root, "Travel");
            Directory.CreateDirectory(Dest);
            long[] Sizes = null;
            Pick.WhenShown(Loaded, Copy =>
            {
                Ui.Field<FolderBrowserDialog>(Copy, "folderBrowserDialog1").SelectedPath = Dest;
                // Recognises the folder browser by its Make New Folder button and presses OK,
                // accepting the SelectedPath preset to Dest.
                Pick.WhenShown(F => Buttons(F).Any(B => B.Text == "Make New Folder"), Browser => Buttons(Browser).First(B => B.Text == "OK").PerformClick());
                Ui.Click(Copy, "buttonDestination");
                Ui.Field<RadioButton>(Copy, "radioButtonTypeFilms").Checked = true;
                Ui.Field<RadioButton>(Copy, "radioButtonSize").Checked = true;
                CheckedListBox List = Ui.Field<CheckedListBox>(Copy, "checkedListBoxFilm");
                // Reads each item's size property by reflection, in list order after sorting by
                // size.
                Sizes = List.Items.Cast<object>().Select(I => (long)I.GetType().GetProperty("size").GetValue(I)).ToArray();
                List.SelectedIndex = 0;
                Ui.Click(Copy, "buttonSelectFilmFromSelected");
                Ui.Click(Copy, "buttonCopyToDestination");
                Copy.Close();
            });
            Ui.Click(Main, "buttonTest");

            // The films the database holds under their own full path.
            string[] Films = Directory.GetFiles(Program.Films).Where(F => BaseDeDonnees.FindVideo(F).FullPath == F).ToArray();
            // The list must hold exactly these films, in ascending size.
            Assert.Equal(Films.Select(F => new FileInfo(F).Length).OrderBy(L => L), Sizes);
            // Each film gives two files, the video and a .txt of its synopsis; three films make
            // six.
            Assert.Equal(Films.Length * 2, Directory.GetFiles(Dest).Length);
            foreach (string F in Films)
            {
                string Copied = Path.Combine(Dest, Path.GetFileName(F));
                Assert.Equal(File.ReadAllBytes(F), File.ReadAllBytes(Copied));
                Assert.Equal(BaseDeDonnees.FindVideo(F).Overview, File.ReadAllText(Path.ChangeExtension(Copied, ".txt")));
            }
            Assert.True(Main.Enabled);
            Directory.Delete(Dest, true);
        }

        [Fact]
        public void CopiesTheUnseenEpisodesWhenAllAreSelected()
        {
            FrmMain Main = Program.Scanned;
            string Dest = Path.Combine(ProgramFixture.Root, "TravelSeries");
            Directory.CreateDirectory(Dest);
            Pick.WhenShown(Loaded, Copy =>
            {
                Ui.Field<FolderBrowserDialog>(Copy, "folderBrowserDialog1").SelectedPath = Dest;
                Pick.WhenShown(F => Buttons(F).Any(B => B.Text == "Make New Folder"), Browser => Buttons(Browser).First(B => B.Text == "OK").PerformClick());
                Ui.Click(Copy, "buttonDestination");
                Ui.Click(Copy, "buttonMultiSelect");
                Ui.Click(Copy, "buttonCopyToDestination");
                Copy.Close();
            });
            Ui.Click(Main, "buttonTest");

            string[] Episodes = Directory.GetFiles(Program.Series).Where(F =>
            {
                FileSerieTV Episode = BaseDeDonnees.FileSerieTV_Find(F);
                // Only episodes the database marks as not seen are expected in the destination.
                return Episode != null && BaseDeDonnees.Episode_Find(Episode.ShowId, Episode.SeasonNumber, Episode.EpisodeNumber).Extra.NotSeen;
            }).ToArray();
            // Ensures the loop below checks at least one episode.
            Assert.NotEmpty(Episodes);
            foreach (string F in Episodes)
                Assert.Equal(File.ReadAllBytes(F), File.ReadAllBytes(Path.Combine(Dest, Path.GetFileName(F))));
            Directory.Delete(Dest, true);
        }

        /// <summary>
        /// The copy window once its list is filled: its Load pumps messages under the wait cursor
        /// while it reads the database, and the window already counts as shown then.
        /// </summary>
        static bool Loaded(Form F)
        {
            // The default cursor marks the end of Load's wait cursor, so the list is filled.
            return F is FrmCopyUnSeenVideos && F.Cursor == Cursors.Default;
        }

        static System.Collections.Generic.IEnumerable<Button> Buttons(Control Parent)
        {
            // Direct buttons first, then, recursively, those of every child control.
            return Parent.Controls.OfType<Button>().Concat(Parent.Controls.Cast<Control>().SelectMany(Buttons));
        }

        [Fact]
        public void TheProgressWindowReportsItsCancel()
        {
            FrmMain Main = Program.Main;
            AffInfo Info = Scanne.FenetreInfo;
            Info.labelInfo1Text = "Copying 1 / 3";
            Info.Show();
            FrmInfo Window = null;
            // Reads the window from the FrmThread field and waits until its handle exists and its
            // label has taken the text set on Info.
            Pick.Wait(() => (Window = Ui.Field<FrmInfo>(Info, "FrmThread")) != null && Window.IsHandleCreated && Window.labelInfo1.Text == "Copying 1 / 3");
            Assert.False(Info.CancelRequette);
            // BeginInvoke runs the click on the thread that owns the window's handle.
            Window.BeginInvoke((Action)(() => Window.buttonCancel.PerformClick()));
            Pick.Wait(() => Info.CancelRequette);
            Assert.True(Info.CancelRequette);
            Info.Close();
            // Closing Info must also dispose its window.
            Pick.Wait(() => Window.IsDisposed);
            Assert.True(Window.IsDisposed);
        }
    }
}
