using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// One program for the whole run: a data root of its own (MYDUNEVIDEO_DATA), two watched folders
    /// (films, series) of small real videos named like releases, an export folder, the Dune IP set to
    /// this machine and the web services pointed at the stand-in server, started here.
    /// </summary>
    public class ProgramFixture
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "MyDuneVideo.Tests." + Guid.NewGuid().ToString("N"));
        public readonly string Films = Path.Combine(Root, "Library", "Films");
        public readonly string Series = Path.Combine(Root, "Library", "Series");
        public readonly string ExportFolder = Path.Combine(Root, "Dune");
        public readonly string Server;
        public readonly string WebData = Path.Combine(Root, "Web");
        FrmMain main;
        bool scanned;

        public ProgramFixture()
        {
            Environment.SetEnvironmentVariable("MYDUNEVIDEO_DATA", Path.Combine(Root, "Data"));
            Directory.CreateDirectory(ExportFolder);
            Media.Video(Path.Combine(Films, "The.Lantern.Keepers.2010.mkv"), 3, "fre");
            Media.Video(Path.Combine(Films, "Station.2077.2016.mp4"), 3, "eng");
            Media.Video(Path.Combine(Films, "Le.Cafe.des.Brumes.1998.mkv"), 2, "fre");
            Media.Video(Path.Combine(Series, "Fog.Harbour.S01E01.mkv"), 2, "eng");
            Media.Video(Path.Combine(Series, "Fog.Harbour.S01E02.mkv"), 2, "eng");
            Media.Video(Path.Combine(Series, "Copper.Valley.Rangers.S02E01.mkv"), 2, "eng");

            // The stand-in server, on a free port, with a copy of its data; the served version is
            // the program's own, so starts are quiet.
            Media.CopyFolder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StubData", "web"), WebData);
            File.WriteAllText(Path.Combine(WebData, "MyDuneVideo_Install", "InfoLastVersion.txt"),
                "Version " + typeof(FrmMain).Assembly.GetName().Version + "|Nothing new|{server}/MyDuneVideo_Install/ReadMe.txt");
            TcpListener Free = new TcpListener(IPAddress.Loopback, 0);
            Free.Start();
            int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
            Free.Stop();
            Server = "http://127.0.0.1:" + Port;
            new Thread(() => StandInServer.Program.Main(new[] { Port.ToString(), WebData })) { IsBackground = true }.Start();

            // The settings a user gives in FrmConfig.
            Init.DossiersOptions.Value = "2";
            Folder(1, Films, "0");
            Folder(2, Series, "1");
            Init.DossiersOptions.UpdateNode();
            Init.Dune.Value = "127.0.0.1";
            Init.Dune.UpdateNode();
            Init.ExportOptions.Value = ExportFolder;
            Init.ExportOptions.UpdateNode();
            foreach (string Url in new[] { "UrlUpdate", "UrlTranslation", "UrlTranslator", "UrlYoutube", "UrlYoutubeImg", "UrlYtimg" })
                Init.OthersOptions.SetAttributeValue(Url, Server);
            Init.OthersOptions.SetAttributeValue("UrlSubtitles", Server + "/xml-rpc");
            Init.OthersOptions.UpdateNode();
            Dialogs.Watch();
        }

        static void Folder(int k, string Path, string Type)
        {
            Init.DossiersOptions.SetAttributeValue("Path" + k, Path);
            Init.DossiersOptions.SetAttributeValue("Type" + k, Type);
            Init.DossiersOptions.SetAttributeValue("Dune" + k, "storage_name://Media/" + System.IO.Path.GetFileName(Path));
            Init.DossiersOptions.SetAttributeValue("Checked" + k, "True");
        }

        /// <summary>
        /// The main window, created and shown once, as the program's start does.
        /// </summary>
        public FrmMain Main
        {
            get
            {
                if (main == null)
                {
                    main = new FrmMain();
                    main.Show();
                    Ui.Pump();
                }
                return main;
            }
        }

        /// <summary>
        /// The library scanned once, through the main window's Analysis menu.
        /// </summary>
        public FrmMain Scanned
        {
            get
            {
                if (!scanned)
                {
                    Ui.Click(Main, "scanneToolStripMenuItem");
                    scanned = true;
                }
                return Main;
            }
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
