/*
 * Tests that build media on the fly and scan it: a Matroska clip with a stereo flag, a DVD folder,
 * a Blu-ray folder with a playlist written from hex, and an ISO image. Further tests cancel a
 * scan, read stream details, warp an image, match names to catalogue entries, download an image on
 * a first run, fill the panels of selected nodes, redraw screens, and choose another film or show
 * through the find dialogs. ScanAlso adds two watched folders as slots 3 and 4 of the folder
 * options and runs the Analysis scan, then waits for the progress window's thread, as Select also
 * does before choosing a node. ClickAnswering drives a modal dialog from a Forms timer that ticks
 * inside the dialog's message loop. Tests that add films to the shared database remove them in
 * finally blocks, through Forget, DeleteVideo or Selection.Kept.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DiscUtils.Iso9660;
using Xunit;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// Scan (disc folders, images, 3D), the selected item's panels, and finding another film or show.
    /// </summary>
    [Collection("Program")]
    public class ScanShowFindTests
    {
        /// <summary>
        /// Shared across the "Program" collection; its window, database and tree outlast each test,
        /// so tests remove what they add.
        /// </summary>
        readonly ProgramFixture Program;
        public ScanShowFindTests(ProgramFixture Program) { this.Program = Program; }

        // MPLS playlist: one play item 00000.m2ts of 4 s, an AVC 1080p stream and an AC-3 stereo French one.
        const string Mpls = "4d504c53303230300000003a000000960000000000000000000000000000000000000000000000000000000e000100000000000000000000000000000058000000010000005030303030304d325453000100000000000002bf20000000000000000000000000002e000001010000000000000000000009011011000000000000051b6200000009011100000000000000058131667265000000020000";

        /// <summary>
        /// Builds Root/G2/Parts..., creating any missing level. Directory.CreateDirectory does
        /// nothing for a folder that exists, so the same path, such as Dir("NoSeries"), can be
        /// asked for twice.
        /// </summary>
        static string Dir(params string[] Parts)
        {
            string D = Path.Combine(new[] { ProgramFixture.Root, "G2" }.Concat(Parts).ToArray());
            Directory.CreateDirectory(D);
            return D;
        }

        /// <summary>
        /// Writes a one-second clip: a 640x240 test pattern at 25 fps and a sine tone on two audio
        /// channels, with -y overwriting any earlier file. Args supplies codecs and stream
        /// metadata, and the path is quoted for its spaces.
        /// </summary>
        static void Ffmpeg(string File, string Args)
        {
            Media.Run("ffmpeg", "-loglevel error -y -f lavfi -i testsrc=size=640x240:rate=25:duration=1 -f lavfi -i sine=duration=1 -ac 2 " + Args + " \"" + File + "\"");
        }

        /// <summary>
        /// Scans once more through the Analysis menu with two more watched folders (films, series).
        /// </summary>
        /// <summary>
        /// Deletes the test's own films, and their nodes with them, so the shared tree stays as it was.
        /// </summary>
        void Forget(params Video[] Videos)
        {
            // Records go first; then the private ChargeTreeviewVideo, called through reflection,
            // rebuilds the film tree without them.
            foreach (Video V in Videos) BaseDeDonnees.DeleteVideo(V);
            typeof(FrmMain).GetMethod("ChargeTreeviewVideo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Program.Main, null);
        }

        void ScanAlso(string Films, string Series)
        {
            FrmMain Main = Program.Scanned;
            Init.DossiersOptions.Value = "4";
            int k = 3;
            foreach (string P in new[] { Films, Series })
            {
                Init.DossiersOptions.SetAttributeValue("Path" + k, P);
                Init.DossiersOptions.SetAttributeValue("Type" + k, (k - 3).ToString());
                Init.DossiersOptions.SetAttributeValue("Dune" + k, "storage_name://Media/" + Path.GetFileName(P));
                Init.DossiersOptions.SetAttributeValue("Checked" + k++, "True");
            }
            // The finally puts the value back to "2" even when the scan throws.
            try { Ui.Click(Main, "scanneToolStripMenuItem"); }
            finally { Init.DossiersOptions.Value = "2"; }
            // Lets the progress window's thread end before the caller selects nodes.
            NoInfoWindow();
        }

        /// <summary>
        /// Clicks the button of Main, answering the modal dialog T it opens as a user would; a failure
        /// inside the dialog closes it and is raised after the click.
        /// </summary>
        static void ClickAnswering<T>(FrmMain Main, string Button, Action<T> User) where T : Form
        {
            // Written inside the tick and read after the click returns, both on the UI thread.
            Exception Failed = null;
            // A Forms timer ticks on the UI thread, and the modal dialog's message loop keeps
            // dispatching its ticks while the click waits on the dialog.
            var Timer = new Timer { Interval = 100 };
            Timer.Tick += delegate
            {
                T D = Application.OpenForms.OfType<T>().FirstOrDefault(F => F.Visible);
                if (D == null) return;
                // Stopped before User runs, so a tick during the user's actions cannot start a
                // second round.
                Timer.Stop();
                // Closing the dialog ends its modal loop, so the click returns and the failure is
                // rethrown.
                try { User(D); } catch (Exception E) { Failed = E; D.Close(); }
            };
            Timer.Start();
            Ui.Click(Main, Button);
            if (Failed != null) throw Failed;
        }

        /// <summary>
        /// Waits for the progress window's own thread to end: under Mono, a tree scrolled while it
        /// still pumps X events can wait forever, and a next Show would reuse it (and its Cancel).
        /// </summary>
        static void NoInfoWindow()
        {
            // Gives up after 200 pumps even if the thread is still alive.
            for (int i = 0; i < 200 && Ui.Field<System.Threading.Thread>(Scanne.FenetreInfo, "t").IsAlive; i++) Ui.Pump();
        }

        static void Select(FrmMain Main, string Name)
        {
            NoInfoWindow();
            TreeView Tree = Ui.Field<TreeView>(Main, "treeViewInfo");
            // Exact key matches from Nodes.Find at any depth come first, then every node in
            // preorder whose name starts with Name, and First takes the earliest. An exact name
            // therefore wins over a longer one sharing its start; no match makes First throw.
            Tree.SelectedNode = Tree.Nodes.Find(Name, true).Concat(Tree.Nodes.Cast<TreeNode>().SelectMany(Nodes).Where(N => N.Name.StartsWith(Name))).First();
            // Lets the selection's handlers run before the test reads the controls.
            Ui.Pump();
        }

        static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNode N)
        {
            // Preorder: the node itself, then each child's subtree in turn.
            return new[] { N }.Concat(N.Nodes.Cast<TreeNode>().SelectMany(Nodes));
        }

        [Fact]
        public void ScanReadsDvdBluRayIsoFoldersAnd3DMkv()
        {
            // Films is the watched folder; the DVD and Blu-ray folders sit inside it, each named
            // for its film.
            string Films = Dir("Discs"), Dvd = Dir("Discs", "The Lantern Keepers 2021", "VIDEO_TS"), Bd = Dir("Discs", "Le Cafe des Brumes 1998", "BDMV");
            Ffmpeg(Path.Combine(Films, "Station.2077.2016.mkv"), "-c:v libx264 -c:a aac -metadata:s:v:0 stereo_mode=left_right");
            // DVD-compliant MPEG-2 at 720x480; the ISO below carries the same VOB.
            Ffmpeg(Path.Combine(Dvd, "VTS_01_1.VOB"), "-target ntsc-dvd -s 720x480 -r 30000/1001");
            // Zero-filled; the DVD's film record is keyed on VTS_01_0.IFO, as the lookup below
            // shows.
            File.WriteAllBytes(Path.Combine(Dvd, "VIDEO_TS.IFO"), new byte[2048]);
            File.WriteAllBytes(Path.Combine(Dvd, "VTS_01_0.IFO"), new byte[2048]);
            // DiscUtils builds an ISO 9660 image holding only the VOB under VIDEO_TS; its file
            // name gives 2010, where the DVD folder gives 2021.
            var Iso = new CDBuilder();
            Iso.AddFile("VIDEO_TS\\VTS_01_1.VOB", Path.Combine(Dvd, "VTS_01_1.VOB"));
            Iso.Build(Path.Combine(Films, "The.Lantern.Keepers.2010.iso"));
            Directory.CreateDirectory(Path.Combine(Bd, "STREAM"));
            Directory.CreateDirectory(Path.Combine(Bd, "PLAYLIST"));
            // Only zeros, so the 1920 width and the two channels asserted later come from the
            // playlist.
            File.WriteAllBytes(Path.Combine(Bd, "STREAM", "00000.m2ts"), new byte[192]);
            File.WriteAllBytes(Path.Combine(Bd, "index.bdmv"), new byte[64]);
            // Turns the hex text into Length / 2 bytes, byte i parsed in base 16 from the
            // characters at 2i and 2i+1; a pair such as "1f" becomes 31.
            File.WriteAllBytes(Path.Combine(Bd, "PLAYLIST", "00000.mpls"), Enumerable.Range(0, Mpls.Length / 2).Select(i => Convert.ToByte(Mpls.Substring(2 * i, 2), 16)).ToArray());
            // One second back, giving the LastEdit check a margin of a second.
            DateTime Start = DateTime.Now.AddSeconds(-1);

            // An empty series folder fills slot 4, so only films are added.
            ScanAlso(Films, Dir("NoSeries"));

            Video Mkv = BaseDeDonnees.FindVideo(Path.Combine(Films, "Station.2077.2016.mkv"));
            // Keys are spelled as the scan stores them, separators included: the DVD under its
            // VTS_01_0.IFO, the Blu-ray with a forward slash before BDMV and a backslash after.
            Video DvdFilm = BaseDeDonnees.FindVideo(Dvd + "\\VTS_01_0.IFO");
            Video BdFilm = BaseDeDonnees.FindVideo(Path.GetDirectoryName(Bd) + "/BDMV\\index.bdmv");
            Video IsoFilm = BaseDeDonnees.FindVideo(Path.Combine(Films, "The.Lantern.Keepers.2010.iso"));
            // The finally runs Forget even when an assertion fails, so these four films do not
            // stay in the shared tree.
            try
            {
                // The Matroska StereoMode (1, side by side) makes it 3D.
                Assert.Equal(91002, Mkv.Id);
                // _3D is an int, so the enum is cast for the comparison.
                Assert.Equal((int)Video._type3D.SBS, Mkv._3D);
                Assert.True(Mkv.LastEdit >= Start);
                // A DVD folder is one film, named from its folder, kept as its title's .IFO, played from its root.
                Assert.Equal(91005, DvdFilm.Id);
                Assert.Equal(Extra._typeVideo.DVD, DvdFilm.Extra.typeVideo);
                Assert.Equal("storage_name://Media/Discs/The Lantern Keepers 2021/", DvdFilm.PathDune);
                // A Blu-ray folder: the streams of its longest playlist.
                Assert.Equal(91003, BdFilm.Id);
                Assert.Equal(Extra._typeVideo.Blu_Ray, BdFilm.Extra.typeVideo);
                Assert.Equal(1920, BdFilm.InfosVideo.Videos[0].Width);
                Assert.Equal(2, BdFilm.InfosVideo.Audios[0].Channels);
                // An .iso: the streams of the main video inside it.
                Assert.Equal(91001, IsoFilm.Id);
                Assert.Equal(Extra._typeVideo.DVD, IsoFilm.Extra.typeVideo);
                Assert.Equal(720, IsoFilm.InfosVideo.Videos[0].Width);
            }
            finally
            {
                Forget(Mkv, DvdFilm, BdFilm, IsoFilm);
            }
        }

        [Fact]
        public void CancelInTheProgressWindowStopsTheScan()
        {
            string Films = Dir("Cancel");
            string[] Files = new[] { "A", "B", "C", "D", "E", "F" }.Select(D => Path.Combine(Films, D, "Station.2077.2016.mkv")).ToArray();
            foreach (string F in Files) Media.Video(F, 1, "eng");
            // Read for the fixture alone; the value is discarded.
            _ = Program.Scanned;
            // A cancelled scan must leave this stored date unchanged.
            string LastScan = Init.ExportDateConfig.GetAttributeValue("LastScan");
            // A 1 ms interval catches the progress window as soon as it is visible.
            var Timer = new Timer { Interval = 1 };
            Timer.Tick += delegate
            {
                FrmInfo Info = Application.OpenForms.OfType<FrmInfo>().FirstOrDefault(F => F.Visible);
                if (Info == null) return;
                Timer.Stop();
                // BeginInvoke posts the click to the window's own thread rather than running it on
                // this one.
                Info.BeginInvoke((Action)(() => Info.buttonCancel.PerformClick()));
            };
            Timer.Start();

            ScanAlso(Films, Dir("NoSeries"));

            // A file not in the database comes back with an empty FullPath, so the filter keeps
            // only the films the scan added.
            Func<Video[]> Added = () => Files.Select(BaseDeDonnees.FindVideo).Where(V => V.FullPath != "").ToArray();
            // At least one of the six files was left out by the cancel.
            Assert.True(Added().Length < Files.Length);
            Assert.Equal(LastScan, Init.ExportDateConfig.GetAttributeValue("LastScan"));
            // The next scan is not cancelled by the last one.
            ScanAlso(Films, Dir("NoSeries"));
            Assert.Equal(Files.Length, Added().Length);
            // Removes only the films found, all six by this point.
            Forget(Added());
        }

        [Fact]
        public void InfoStreamsReadsRealMkvAndMp4()
        {
            string D = Dir("Streams"), Mkv = Path.Combine(D, "a.mkv"), Mp4 = Path.Combine(D, "b.mp4"), Sbs = Path.Combine(D, "c.mkv");
            // Durations, sizes and languages asserted below: a 3 s Matroska with French, a 2 s MP4
            // at 640x360 with English, then an ffmpeg clip flagged top and bottom.
            Media.Video(Mkv, 3, "fre");
            Media.Video(Mp4, 2, "eng", "640x360");
            Ffmpeg(Sbs, "-c:v libx264 -c:a aac -metadata:s:v:0 stereo_mode=top_bottom");

            InfoStreams A = new InfoStreams(Mkv), B = new InfoStreams(Mp4), C = new InfoStreams(Sbs);
            // Language codes come back as names: "fre" as French and "eng" as English.
            Assert.Equal(new object[] { 3, 320, 240, 2, "French" }, new object[] { A.GeneralInfo.DurationS, A.Videos[0].Width, A.Videos[0].Height, A.Audios[0].Channels, A.Audios[0].Language });
            Assert.Equal(new object[] { 2, 640, 360, 2, "English" }, new object[] { B.GeneralInfo.DurationS, B.Videos[0].Width, B.Videos[0].Height, B.Audios[0].Channels, B.Audios[0].Language });
            // The stream's StereoMode is cast to the Matroska enum; ffmpeg's top_bottom reads as
            // top and bottom, left first.
            Assert.Equal(MKVInfo.MKVInfo.StereoMode.top__bottom__left_is_first, (MKVInfo.MKVInfo.StereoMode)C.Videos[0].StereoMode);
        }

        [Fact]
        public void PhotoWarpsAnImageOntoFourCorners()
        {
            var Red = new Bitmap(100, 50);
            // An opaque red source, so any transparent pixel afterwards lies outside the warped
            // shape.
            using (Graphics G = Graphics.FromImage(Red)) G.Clear(Color.Red);
            var P = new ObsaVik.Photo(Red);
            // The top edge is pulled in by 30 px on each side: a trapezoid in the same 100 x 50 box.
            P.SetPerspective(new PointF(30, 0), new PointF(-30, 0), new PointF(0, 0), new PointF(0, 0));

            var B = (Bitmap)P.Image;
            // The box keeps its 100 x 50 size. Near the top, where the edge runs only from x = 30
            // to 70, pixel (5, 2) is transparent, while the centre and the unmoved bottom-left
            // corner stay red.
            Assert.Equal(new Size(100, 50), B.Size);
            Assert.Equal(0, B.GetPixel(5, 2).A);
            Assert.Equal(Color.Red.ToArgb(), B.GetPixel(50, 25).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), B.GetPixel(5, 47).ToArgb());
        }

        [Fact]
        public void FileNamesFindCatalogueFilmsAndSeries()
        {
            _ = Program.Main;
            string D = Dir("Names");
            string A = Path.Combine(D, "The.Lantern.Keepers.2010.mkv"), B = Path.Combine(D, "The.Lantern.Keepers.2021.mkv");
            try
            {
                // The same cleaned title yields two ids: the year in the name picks the 2010 film
                // or the 2021 remake.
                Assert.Equal(91001, TMDb.ChercheUnFilm(Scanne.RemoveStringForFind("The.Lantern.Keepers.2010"), A, "x").Id);
                Assert.Equal(91005, TMDb.ChercheUnFilm(Scanne.RemoveStringForFind("The.Lantern.Keepers.2021"), B, "x").Id);
            }
            finally
            {
                // Deletes whatever records the two paths have, even after a failed assertion.
                BaseDeDonnees.DeleteVideo(BaseDeDonnees.FindVideo(A));
                BaseDeDonnees.DeleteVideo(BaseDeDonnees.FindVideo(B));
            }
            // An upper-case query still finds the show.
            Assert.Equal(870231, TheTvDB.Search("FOG HARBOUR").Id);
            // The retry searches the title with every year taken out.
            Assert.Equal("Station 2077", TMDb.FindTitreWithoutDate("Station 2077 1999 2016"));
        }

        [Fact]
        public void FirstRunDownloadsTheRealImage()
        {
            _ = Program.Main;
            // A first run: no image base URL stored in the settings nor loaded yet.
            typeof(TMDb).GetField("baseUrl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Init.OptionsTMDb.Value = "";
            string Cached = Path.Combine(Init.FolderCachePeopleSD, "pr92008.jpg");
            // Deleted first, so the comparison reads a file this call wrote; File.Delete does not
            // throw when the file is missing.
            File.Delete(Cached);

            TMDb.DownloadImagePerson_SD("/pr92008.jpg", TMDb.TypeImageTMDb.Profile);

            // Byte for byte equal to the w185 profile image in the test's data folder.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StubData", "tmdb", "images", "w185", "pr92008.jpg")), File.ReadAllBytes(Cached));
        }

        [Fact]
        public void SelectingFilmPersonShowSeasonEpisodeShowsThem()
        {
            FrmMain Main = Program.Scanned;
            // The finally returns to the info tab, so later tests find the window as usual.
            var Tabs = Ui.Field<TabControl>(Main, "tabControlFilms");
            try
            {
                Select(Main, Path.Combine(Program.Films, "The.Lantern.Keepers.2010.mkv"));
                Assert.Equal("The Lantern Keepers", Ui.Field<TextBox>(Main, "textBoxInfoTitre").Text);
                Assert.NotNull(Ui.Field<PictureBox>(Main, "pictureBoxPreview").Image);
                // Each tab change is followed by a pump, so its panel is filled before it is read.
                Tabs.SelectedTab = Tabs.TabPages["tabPageStream"];
                Ui.Pump();
                Assert.Contains("320 x 240", Ui.Field<TextBox>(Main, "textBoxStreamInfoVideo").Text);
                Tabs.SelectedTab = Tabs.TabPages["tabPageActors"];
                Ui.Pump();
                Assert.Contains("Maren Holloway", Ui.Field<ListView>(Main, "listViewCreditsCasts").Items.Cast<ListViewItem>().Select(I => I.Text));
            }
            finally { Tabs.SelectedTab = Tabs.TabPages["tabPageInfos"]; }

            // The person node is found by name; the show, season and episode nodes by type, show
            // id and S/E numbers.
            Select(Main, "Ilse Varnier");
            Assert.Contains("The Lantern Keepers (Director)", Ui.Field<ListBox>(Main, "listBoxFilmsOfPerson").Items.Cast<object>().Select(I => I.ToString()));
            Select(Main, "Serie:870231");
            Assert.Equal("Fog Harbour", Ui.Field<TextBox>(Main, "textBoxInfoTitreSerie").Text);
            Select(Main, "Season:870231S01");
            Assert.True(Ui.Field<GroupBox>(Main, "groupBoxInfoSeries").Visible);
            Select(Main, "Episode:870231S01E01");
            Assert.Equal("The Drowned Bell", Ui.Field<TextBox>(Main, "textBoxInfoTitreSerie").Text);
        }

        [Fact]
        public void ScreensOfAStreamWithoutBadgeAndOfAnEpisodeWithoutTitleAreShown()
        {
            FrmMain Main = Program.Scanned;
            // The stereo audio badge is saved and deleted to check the screen still draws without
            // it; the finally writes it back.
            string Badge = Path.Combine(Templates.PathTemplate, "Audios", "2.png"), Film = Path.Combine(Program.Films, "Le.Cafe.des.Brumes.1998.mkv");
            byte[] Kept = File.ReadAllBytes(Badge);
            DateTime Start = DateTime.Now.AddSeconds(-1);
            // Kept saves the database files and restores them on dispose, undoing the edits to the
            // film and the episode.
            using (new Selection.Kept())
            {
                File.Delete(Badge);
                try
                {
                    // Edited since their screens were drawn: drawn again, with no badge for the stereo tracks.
                    Video V = BaseDeDonnees.FindVideo(Film);
                    // A LastEdit a minute ahead makes the cached screen older than the film, so
                    // selecting it draws the screen again; a jpg written after Start shows it was.
                    V.LastEdit = DateTime.Now.AddMinutes(1);
                    BaseDeDonnees.UpdateVideo(V);
                    Selection.Select(Main, Film);
                    Assert.True(File.GetLastWriteTime(Init.FolderCacheExportFilms + "\\Base_" + V.Id + "_0.jpg") > Start);
                    // Changed in memory only; the episode is selected, not saved.
                    EpisodeXML Episode = BaseDeDonnees.Episode_Find(870455, 2, 1);
                    Episode.Title = null;
                    Episode.LastEdit = DateTime.Now.AddMinutes(1);
                    Selection.Select(Main, "Episode:870455S02E01");
                    Assert.True(File.GetLastWriteTime(Init.FolderCacheExportSeries + "\\870455_S02E01.jpg") > Start);
                }
                finally { File.WriteAllBytes(Badge, Kept); }
            }
        }

        [Fact]
        public void FindAnotherFilmAndAnotherShow()
        {
            string Films = Dir("Other", "Films"), Series = Dir("Other", "Series");
            // The episode's file name names a different show from the one chosen below.
            string Film = Path.Combine(Films, "The.Lantern.Keepers.2010.mp4"), Episode = Path.Combine(Series, "Misty.Bay.S02E02.mkv");
            Media.Video(Film, 1, "eng");
            Media.Video(Episode, 1, "eng");
            ScanAlso(Films, Series);
            FrmMain Main = Program.Scanned;
            try
            {
                Select(Main, Film);
                // The remake has no French text: its English overview is kept.
                Init.OptionLanguage.Value = "FR";
                ClickAnswering<FrmFindFilm>(Main, "buttonFindAnotherFilm", D =>
                {
                    Ui.Field<TextBox>(D, "textBoxNameToFind").Text = "lantern keepers";
                    Ui.Click(D, "buttonFind");
                    // The result whose text contains 2021 is the remake.
                    Ui.Field<ListView>(D, "listViewPoster").Items.Cast<ListViewItem>().First(I => I.Text.Contains("2021")).Selected = true;
                    Ui.Click(D, "buttonSelect");
                });
                // The remake: same title, its own date.
                Assert.Equal(91005, BaseDeDonnees.FindVideo(Film).Id);
                Assert.StartsWith("A retelling set in our days", BaseDeDonnees.FindVideo(Film).Overview);
                // The label uses the current culture's short date, so the expected value is
                // formatted the same way.
                Assert.Equal(new DateTime(2021, 11, 5).ToShortDateString(), Ui.Field<Label>(Main, "labelDateOfRelease").Text);
                // The main window is usable again once the dialog has closed.
                Assert.True(Main.Enabled);

                // The show node is named after whichever show the scan matched.
                Select(Main, "Serie:" + BaseDeDonnees.FileSerieTV_Find(Episode).ShowId);
                ClickAnswering<FrmFindSerie>(Main, "buttonFindSeries", D =>
                {
                    Ui.Field<TextBox>(D, "textBoxNameToFind").Text = "fog harbour";
                    Ui.Click(D, "buttonFind");
                    Ui.Field<ListView>(D, "listViewPoster").Items[0].Selected = true;
                    Ui.Click(D, "buttonSelect");
                });
                Assert.Equal(870231, BaseDeDonnees.FileSerieTV_Find(Episode).ShowId);
                // The tree's selection follows the file to the newly chosen show.
                Assert.Equal("Serie:870231", Ui.Field<TreeView>(Main, "treeViewInfo").SelectedNode.Name);
                Assert.True(Main.Enabled);
            }
            finally
            {
                // Restored even on failure, as are the film and episode records below.
                Init.OptionLanguage.Value = "EN";
                BaseDeDonnees.DeleteVideo(BaseDeDonnees.FindVideo(Film));
                if (BaseDeDonnees.FileSerieTV_Find(Episode) != null) BaseDeDonnees.FileSerieTV_Delete(BaseDeDonnees.FileSerieTV_Find(Episode));
            }
        }
    }
}
