using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    [Collection("Program")]
    public class TrailerTests
    {
        readonly ProgramFixture Program;
        public TrailerTests(ProgramFixture Program) { this.Program = Program; }

        [Fact]
        public void ClearsEditsDownloadsAndPlaysTheTrailer()
        {
            FrmMain Main = Program.Scanned;
            Pick.Node(Main, "The Lantern Keepers");
            Video Film = Ui.Field<Video>(Main, "VideoLastSelected");
            // Cache is the trailer's path in the trailers cache folder, named after the film's Id;
            // clearing must remove it, and the download must write it again.
            string Id = Film.Trailer, Cache = Init.FolderCacheFilmsTrailers + "\\" + Film.Id + "_Trailers_Youtube.mp4";
            string Export = Init.ExportOptions.GetAttributeValue("ExportTrailers");
            Init.ExportOptions.SetAttributeValue("ExportTrailers", "True");
            try
            {
                Ui.Raise(Main, "toolStripMenuYoutubeClear_Click");
                Assert.True(string.IsNullOrEmpty(BaseDeDonnees.FindVideo(Film.FullPath).Trailer));
                Assert.False(File.Exists(Cache));

                // The link window refuses a link that is not YouTube's, then takes a short link.
                bool Refused = false;
                // The window first gets an ftp link, and its OK must leave it visible while
                // Dialogs records the invalid-link message; then a youtu.be short link with the
                // same Id is given.
                Pick.WhenShown(F => F is FrmLinkYoutube, F =>
                {
                    Ui.Field<TextBox>(F, "textBoxLink").Text = "ftp://example.org/" + Id;
                    Ui.Click(F, "buttonOk");
                    Refused = F.Visible && Dialogs.Seen.Contains("This Youtube link is not valid");
                    Ui.Field<TextBox>(F, "textBoxLink").Text = "https://youtu.be/" + Id;
                    Ui.Click(F, "buttonOk");
                });
                Ui.Raise(Main, "toolStripMenuYoutubeEdit_Click");
                Assert.True(Refused);
                Assert.Equal(Id, BaseDeDonnees.FindVideo(Film.FullPath).Trailer);

                // FindLast takes the newest entry with this film's title, which the edit started.
                DownloadTrailer.TrailerDownload Down = DownloadTrailer.LesDown.FindLast(D => D.VideoTitle == Film.Title);
                Pick.Wait(() => Down.IsFinish);
                Assert.Equal(100, Down.downloader.Progress);
                // The cached file must match the server's youtube file for this Id byte for byte.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Program.WebData, "youtube", Id + ".mp4")), File.ReadAllBytes(Cache));

                // Calling the timer's handler directly applies the finished download to the
                // window: the trailer link turns green and the export menu shows the with-trailers
                // icon.
                Ui.Raise(Main, "timerDownloadYoutube_Tick");
                Assert.Equal(Color.Green, Ui.Field<LinkLabel>(Main, "linkLabelTrailer").LinkColor);
                Assert.Same(Ui.Field<Image>(Main, "Icon_ExportWithTrailers"), Ui.Field<ToolStripMenuItem>(Main, "exportToolStripMenuItem").Image);

                Ui.Raise(Main, "Player_pictureBox_Play_Trailer_Click");
                // The player's duration label must read the served trailer's length, 00:00:03.
                Assert.Equal("00:00:03", Ui.Field<Label>(Main, "Player_lblDuration").Text);
                Ui.Raise(Main, "Player_pictureBox_Stop_Click");
            }
            finally
            {
                Init.ExportOptions.SetAttributeValue("ExportTrailers", Export);
            }
        }
    }
}
