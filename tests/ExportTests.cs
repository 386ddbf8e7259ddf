/*
 * Runs the program's export over the shared scanned library and checks what lands in the export
 * folder: the Dune menu files (dune_folder.txt), the pictures they name, the film screens drawn
 * from the template and a multi-part film's playlist. Tests that change settings or template files
 * restore them in finally blocks. Others check the message for a destination that cannot be
 * reached, and the standby request sent to the Dune player, played here by a local listener on
 * port 80.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    [Collection("Program")]
    public class ExportTests
    {
        readonly ProgramFixture Program;
        public ExportTests(ProgramFixture Program) { this.Program = Program; }

        string Dune(params string[] Parts) { return Path.Combine(new[] { Program.ExportFolder }.Concat(Parts).ToArray()); }

        static void Export(FrmMain Main)
        {
            // Every export here first requires OffPcAfterExport to be "False"; otherwise the test
            // stops before the click.
            Assert.Equal("False", Init.ExportOptions.GetAttributeValue("OffPcAfterExport"));
            Ui.Click(Main, "exportToolStripMenuItem");
        }

        [Fact]
        public void ExportWritesTheMenusScreensAndPagesOfTheLibrary()
        {
            // After the export, each menu file's icon_path, icon_sel_path and background_path
            // lines, with or without an item.N. prefix, are checked: "item.3.icon_path=a.png" in
            // Films.Dir must name Films.Dir/a.png.
            Export(Program.Scanned);

            // Every picture a menu names is there, the films menu's own icon included.
            foreach (string Menu in Directory.GetFiles(Program.ExportFolder, "dune_folder.txt", SearchOption.AllDirectories))
                foreach (Match M in Regex.Matches(File.ReadAllText(Menu), @"(?m)^(?:item\.\d+\.)?(?:icon_path|icon_sel_path|background_path)=([^\r\n]+)"))
                    Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(Menu), M.Groups[1].Value)), Menu + ": " + M.Value);
            // The line must end in "\r\n", so menu files are written with Windows line ends.
            Assert.Contains("icon_path=" + Templates.LesMenu.MainFilms.Icon.Image + "\r\n", File.ReadAllText(Dune("Films.Dir", "dune_folder.txt")));

            // Each film opens its page; its screen is drawn from the template, the fanart at its place.
            string Films = File.ReadAllText(Dune("Films.Dir", "Films", "dune_folder.txt"));
            foreach (int Id in new[] { 91001, 91002, 91003 })
            {
                // Each film's entry points at its page folder <Id>_0 under Films.file, one level
                // up from the Films menu.
                Assert.Contains("media_url=../Films.file/" + Id + "_0\r\n", Films);
                Assert.True(File.Exists(Dune("Films.Dir", "Films.file", Id + "_0", "dune_folder.txt")));
                using (Bitmap Screen = new Bitmap(Dune("Films.Dir", "Films", "Base_" + Id + "_0.jpg")))
                {
                    Assert.Equal(new Size(1920, 1080), Screen.Size);
                    // A corner pixel and the pixel at the template's fanart point must differ,
                    // showing the fanart is drawn over the background there.
                    Assert.NotEqual(Screen.GetPixel(5, 1075), Screen.GetPixel(Templates.ScreenFilms.FanArt.X, Templates.ScreenFilms.FanArt.Y));
                }
            }
            // An episode plays its file; the A-Z menus lead to the titles and the people.
            Assert.Contains("media_url=storage_name://Media/Series/Fog.Harbour.S01E02.mkv", File.ReadAllText(Dune("Series.Dir", "Series.file", "870231", "AllSeason.file", "Season1.file", "dune_folder.txt")));
            // Film 91002 is reached through one folder per letter, S_, ST_, STA_, so its link
            // climbs four folders back to Films.Dir.
            Assert.Contains("media_url=../../../../Films.file/91002_0", File.ReadAllText(Dune("Films.Dir", "FindFilms", "S_.Dir", "ST_.Dir", "STA_.Dir", "dune_folder.txt")));
            Assert.Contains("media_url=../../../../Persons.file/", File.ReadAllText(Directory.GetFiles(Dune("Films.Dir", "FindPersons"), "dune_folder.txt", SearchOption.AllDirectories).Last()));
        }

        [Fact]
        public void AMultiCdFilmGetsOnePlaylistAndItsStampOnTheScreen()
        {
            FrmMain Main = Program.Scanned;
            Media.Video(Path.Combine(Program.Films, "The.Lantern.Keepers.2021.CD1.mkv"), 2, "eng");
            Media.Video(Path.Combine(Program.Films, "The.Lantern.Keepers.2021.CD2.mkv"), 3, "eng");
            // The user ignores the part words; the template gets a visible stamp and the duration
            // badge it is drawn with, whose font must be one of the template's.
            string Ignore = Init.FindOptions.GetAttributeValue("IgnoreFind");
            string Folder = Path.Combine(Init.FolderTemplates, "Original"), Xml = File.ReadAllText(Path.Combine(Folder, "Template.xml"));
            byte[] Stamp = File.ReadAllBytes(Path.Combine(Folder, "MultiCD.png"));
            try
            {
                // With cd1 and cd2 ignored when titles are searched, both parts give one title and
                // are exported as the single film 91005.
                Init.FindOptions.SetAttributeValue("IgnoreFind", "cd1;cd2;" + Ignore);
                File.WriteAllText(Path.Combine(Folder, "Template.xml"), Xml.Replace("<Font>Aeon Player CAPS</Font>", "<Font>DejaVu Sans</Font>"));
                Filled(64, 64, Color.Red).Save(Path.Combine(Folder, "MultiCD.png"));
                Directory.CreateDirectory(Path.Combine(Folder, "Videos"));
                Filled(100, 40, Color.Green).Save(Path.Combine(Folder, "Videos", "duration.png"));
                Ui.Click(Main, "scanneToolStripMenuItem");
                Export(Main);
            }
            finally
            {
                Init.FindOptions.SetAttributeValue("IgnoreFind", Ignore);
                File.WriteAllText(Path.Combine(Folder, "Template.xml"), Xml);
                File.WriteAllBytes(Path.Combine(Folder, "MultiCD.png"), Stamp);
                Directory.Delete(Path.Combine(Folder, "Videos"), true);
            }
            // One playlist, AllCD.pls in the film's page folder, lists both parts by their paths
            // on the player's storage.
            string[] Playlist = File.ReadAllLines(Dune("Films.Dir", "Films.file", "91005_0", "AllCD.pls"));
            Assert.Contains("File1=storage_name://Media/Films/The.Lantern.Keepers.2021.CD1.mkv", Playlist);
            Assert.Contains("File2=storage_name://Media/Films/The.Lantern.Keepers.2021.CD2.mkv", Playlist);
            using (Bitmap Screen = new Bitmap(Dune("Films.Dir", "Films", "Base_91005_0.jpg")))
            {
                // The 64 pixels stamp is centred on the template's point.
                Color Below = Screen.GetPixel(Templates.ScreenFilms.MultiCD.X, Templates.ScreenFilms.MultiCD.Y + 25);
                // Y + 25 lies inside a 64-pixel stamp centred on Y, which spans Y - 32 to Y + 31;
                // the colour is checked with margins since the screen is a JPEG.
                Assert.True(Below.R > 200 && Below.G < 80, Below.ToString());
            }
        }

        static Bitmap Filled(int Width, int Height, Color Colour)
        {
            Bitmap B = new Bitmap(Width, Height);
            using (Graphics G = Graphics.FromImage(B)) G.Clear(Colour);
            return B;
        }

        [Fact]
        public void ExportToAFolderThatCannotBeReachedSaysSo()
        {
            FrmMain Main = Program.Scanned;
            // The export folder is set to Unplugged/Dune under the fixture's root and restored in
            // finally.
            string Was = Init.ExportOptions.Value, Unplugged = Path.Combine(ProgramFixture.Root, "Unplugged", "Dune");
            Init.ExportOptions.Value = Unplugged;
            try { Export(Main); }
            finally { Init.ExportOptions.Value = Was; }
            // The program's message must be the last dialog seen, and the folder must not have
            // been created.
            Assert.StartsWith("I can't export to the destination !!!", Dialogs.Seen.Last());
            Assert.False(Directory.Exists(Unplugged));
        }

        [Fact]
        public void AfterTheExportTheDuneIsSwitchedOffWhenTheUserSaysYes()
        {
            FrmMain Main = Program.Scanned;
            // The Dune player is this machine: its IP control answers on port 80.
            TcpListener Player = new TcpListener(IPAddress.Loopback, 80);
            Player.Start();
            Task<string> Request = Player.AcceptTcpClientAsync().ContinueWith(T =>
            {
                using (TcpClient C = T.Result)
                {
                    // Only the request line is read; the empty 200 reply lets the program's
                    // request finish.
                    string Line = new StreamReader(C.GetStream()).ReadLine();
                    byte[] Ok = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 0\r\n\r\n");
                    C.GetStream().Write(Ok, 0, Ok.Length);
                    return Line;
                }
            });
            // Both options set to True make the export ask whether to switch the Dune off, and the
            // dialog answer is Yes.
            Init.ExportOptions.SetAttributeValue("OffDuneAfterExport", "True");
            Init.ExportOptions.SetAttributeValue("OffDuneAfterExportNextTime", "True");
            Dialogs.Answer = DialogResult.Yes;
            try { Export(Main); }
            finally
            {
                Dialogs.Answer = DialogResult.No;
                Init.ExportOptions.SetAttributeValue("OffDuneAfterExport", "False");
                Player.Stop();
            }
            Assert.Contains("Do you want switch off the Dune device ?", Dialogs.Seen);
            Assert.True(Request.Wait(10000));
            Assert.StartsWith("GET /cgi-bin/do?cmd=standby ", Request.Result);
            // The program itself clears OffDuneAfterExportNextTime after the switch-off, since
            // this test set it to True and never resets it.
            Assert.Equal("False", Init.ExportOptions.GetAttributeValue("OffDuneAfterExportNextTime"));
        }
    }
}
