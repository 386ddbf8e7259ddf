using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    [Collection("Program")]
    public class SubtitleTests
    {
        readonly ProgramFixture Program;
        public SubtitleTests(ProgramFixture Program) { this.Program = Program; }

        string Served(string Name)
        {
            // The server's copy is decoded as windows-1256, so the film's assertion compares
            // characters, not bytes, with the downloaded file read as UTF-8.
            return File.ReadAllText(Path.Combine(Program.WebData, "subtitles", Name), Encoding.GetEncoding("windows-1256"));
        }

        [Fact]
        public void FindsTheSubtitlesOfAFilmAndOfAnEpisodeInTheInterfaceLanguage()
        {
            FrmMain Main = Program.Scanned;
            // The search follows the interface language, so FR makes it ask for the .fre files the
            // assertions read.
            Dico.Language = "FR";
            string Film = Path.Combine(Program.Films, "Le.Cafe.des.Brumes.1998.srt"), Episode = Path.Combine(Program.Series, "Fog.Harbour.S01E01.srt");
            try
            {
                Pick.Node(Main, "The Café of Mists");
                Ui.Click(Main, "buttonFindSubtitle");
                Assert.Equal(Served("cafe_des_brumes.fre.srt"), File.ReadAllText(Film, Encoding.UTF8));
                // The written file must begin with the three-byte UTF-8 byte order mark.
                Assert.Equal(Encoding.UTF8.GetPreamble(), File.ReadAllBytes(Film).Take(3));
                // After the download the search button is disabled, and the film's record lists a
                // subtitle whose format is .SRT UTF8.
                Assert.False(Ui.Field<Button>(Main, "buttonFindSubtitle").Enabled);
                Assert.Contains(BaseDeDonnees.FindVideo(Path.Combine(Program.Films, "Le.Cafe.des.Brumes.1998.mkv")).InfosVideo.SubTitles, S => S.Format == ".SRT UTF8");

                // A film that has its .srt is not searched again (the automatic search of a scan).
                File.WriteAllText(Film, "kept");
                Assert.False(OpenSubtitle.DownloadSubTitleFilms(Ui.Field<Video>(Main, "VideoLastSelected"), true));
                Assert.Equal("kept", File.ReadAllText(Film));

                // A subtitle served in UTF-8 keeps its accents.
                string Text = Served("fog_harbour.s01e01.fre.srt");
                // The served episode file is rewritten as UTF-8 without a byte order mark, so the
                // check below shows that accented text served that way arrives unchanged.
                File.WriteAllText(Path.Combine(Program.WebData, "subtitles", "fog_harbour.s01e01.fre.srt"), Text, new UTF8Encoding(false));
                Pick.Node(Main, "E01 : The Drowned Bell");
                Ui.Click(Main, "buttonFindSubTitleSeries");
                Assert.Equal(Text, File.ReadAllText(Episode, Encoding.UTF8));
                File.WriteAllText(Episode, "kept");
                // The episode is checked the same way as the film, using the episode and file the
                // main window last selected.
                Assert.False(OpenSubtitle.DownloadSubTitleSeries_Episode(Ui.Field<EpisodeXML>(Main, "Episode_LastSelected"), Ui.Field<FileSerieTV>(Main, "File_LastSelected"), true));
                Assert.Equal("kept", File.ReadAllText(Episode));
            }
            finally
            {
                Dico.Language = "EN";
                // Removing both .srt files leaves the shared videos without subtitles, so a later
                // search finds none and runs again.
                File.Delete(Film);
                File.Delete(Episode);
            }
        }

        [Fact]
        public void AnSrtBesideTheFilmIsListedOnceWhateverTheUpdates()
        {
            FrmMain Main = Program.Scanned;
            Video Film = BaseDeDonnees.FindVideo(Path.Combine(Program.Films, "Station.2077.2016.mp4"));
            string Srt = Path.ChangeExtension(Film.FullPath, ".srt");
            File.WriteAllText(Srt, "1\r\n00:00:00,000 --> 00:00:01,000\r\nHello\r\n");
            try
            {
                InfoStreams Streams = new InfoStreams(Film.FullPath);
                // The record is updated twice with the same streams; an .srt counted once per
                // update would show two entries.
                Gestion.UpdateFicheFilms(Film, null, Streams);
                Gestion.UpdateFicheFilms(Film, null, Streams);
                Assert.Single(BaseDeDonnees.FindVideo(Film.FullPath).InfosVideo.SubTitles, S => S.Format.ToLower().Contains("srt"));
            }
            finally
            {
                File.Delete(Srt);
                // Updating once more after the delete rebuilds the shared record from the video's
                // streams without the side file.
                Gestion.UpdateFicheFilms(Film, null, new InfoStreams(Film.FullPath));
            }
        }
    }
}
