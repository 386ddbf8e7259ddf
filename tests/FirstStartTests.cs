/*
 * Starts the program again on a data folder of its own, each start in a new AppDomain so its
 * static state begins fresh. It checks what a first start creates and what a saved database gives
 * back. NewStart points MYDUNEVIDEO_DATA at the folder for the start and runs the work in the new
 * domain. It hands back the domain, whose values stored with Result are read with GetData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TMDbLib.Objects.Movies;
using Xunit;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// Another start of the program, in an AppDomain of its own (its own static state), on the data
    /// root given; what it saw is read back with Result. The domain is left loaded: unloading one
    /// shuts libgdiplus down under Mono.
    /// </summary>
    public static class NewStart
    {
        public static AppDomain Run(string Root, CrossAppDomainDelegate Work)
        {
            string Was = Environment.GetEnvironmentVariable("MYDUNEVIDEO_DATA");
            // The variable is set only while the new domain runs its work and restored in finally;
            // a variable that was unset comes back unset, since null removes it.
            Environment.SetEnvironmentVariable("MYDUNEVIDEO_DATA", Root);
            // The new domain copies this domain's setup, so it has the same base folder and
            // configuration.
            AppDomain Domain = AppDomain.CreateDomain("Start", null, AppDomain.CurrentDomain.SetupInformation);
            try { Domain.DoCallBack(Work); }
            finally { Environment.SetEnvironmentVariable("MYDUNEVIDEO_DATA", Was); }
            return Domain;
        }

        /// <summary>
        /// Stores a value in the running domain; the caller reads it from the returned domain with
        /// GetData, so it must cross domains, as strings, string arrays and bools do.
        /// </summary>
        public static void Result(string Name, object Value) { AppDomain.CurrentDomain.SetData(Name, Value); }

        /// <summary>
        /// The main window as the program's start shows it, then closed by the user.
        /// </summary>
        public static void MainWindow()
        {
            Dialogs.Watch();
            FrmMain Main = new FrmMain();
            Main.Show();
            Ui.Pump();
            Result("Title", Main.Text);
            // Texts of all tree nodes at any depth, in the order Nodes walks them.
            Result("Tree", Nodes(Ui.Field<TreeView>(Main, "treeViewInfo").Nodes).Select(N => N.Text).ToArray());
            // True only when all five menu items have an image.
            Result("Icons", new[] { "exportToolStripMenuItem", "MenuItemConfig", "scanneToolStripMenuItem", "filterToolStripMenuItem", "donationToolStripMenuItem" }
                .All(Item => Ui.Field<ToolStripMenuItem>(Main, Item).Image != null));
            Result("NoExportChecked", Ui.Field<ToolStripMenuItem>(Main, "NoExport_ToolStripMenuItem").Checked);
            Main.Close();
            Ui.Pump();
            // Dialogs.Seen is copied into an array under its lock before it is stored.
            lock (Dialogs.Seen) Result("Seen", Dialogs.Seen.ToArray());
        }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection Nodes)
        {
            // Depth first, each node before its children: Films with children A and B, then
            // Series, gives Films, A, B, Series.
            return Nodes.Cast<TreeNode>().SelectMany(N => new[] { N }.Concat(NewStart.Nodes(N.Nodes)));
        }
    }

    [Collection("Program")]
    public class FirstStartTests
    {
        public FirstStartTests(ProgramFixture Program) { }

        static string EmptyRoot()
        {
            // A new folder name under the fixture's root at each call, so each start finds no
            // data.
            return Path.Combine(ProgramFixture.Root, "Empty" + Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void FirstStartOnAnEmptyDataFolderCreatesTheSettingsTheDatabaseAndTheTemplate()
        {
            string Root = EmptyRoot();
            AppDomain Start = NewStart.Run(Root, NewStart.MainWindow);
            Assert.StartsWith("MyDuneVideo Beta V", (string)Start.GetData("Title"));
            // Where keeps the walk's order, so Films must come before Series.
            Assert.Equal(new[] { "Films", "Series" }, ((string[])Start.GetData("Tree")).Where(T => T == "Films" || T == "Series"));
            Assert.True((bool)Start.GetData("Icons"));
            // No dialog at all may open during the first start.
            Assert.Empty((string[])Start.GetData("Seen"));

            // Every attribute the code parses got a default it can parse.
            XElement Config = XElement.Load(Path.Combine(Root, "Datas", "config.xml"));
            Func<string, string, string> Attribute = (Node, Name) => (string)Config.Element(Node).Attribute(Name);
            Assert.Equal("0", Config.Element("DossiersOptions").Value);
            Assert.Equal("Original", Config.Element("TemplateActive").Value);
            Assert.Equal(0, int.Parse(Attribute("OthersOptions", "RememberFiltersValue")));
            Assert.NotEqual("-1", Attribute("OthersOptions", "RememberFilters"));
            // DateTime.Parse throws on a value it cannot read, which fails the test.
            DateTime.Parse(Attribute("ExportDateConfig", "LastScan"));
            DateTime.Parse(Attribute("TemplateActive", "LastRead"));
            Assert.Contains(".mkv", Attribute("FindOptions", "ExtensionFile").Split(';'));
            foreach (string Base in new[] { "Videos", "MovieCredits", "Person", "TvShows", "FilmsPerso" })
                Assert.True(File.Exists(Path.Combine(Root, "Datas", Base + ".xml")), Base);

            // A template folder without Template.xml gets one when the template loads.
            string Template = Path.Combine(Root, "Templates", "Original", "Template.xml");
            File.Delete(Template);
            // Charge_Template runs in the first start's domain, whose static state is already set
            // up.
            Start.DoCallBack(() => Templates.Charge_Template());
            Assert.Equal("Template", XElement.Load(Template).Name.LocalName);
        }

        [Fact]
        public void AFilmAndItsCreditsAreFoundAgainAfterSaveAndReload()
        {
            string Root = EmptyRoot();
            NewStart.Run(Root, () =>
            {
                Init.Initialisation();
                BaseDeDonnees.AddVideo(new Video("Night Train", "/films/Night.Train.1971.mkv", VideoBasic.LeType.Film) { Id = 4242, Overview = "A train.", PathDune = "storage_name://Media/Films/Night.Train.1971.mkv" });
                // Ada Stone's character is empty; after the reload it must read back as "Unknown
                // role".
                BaseDeDonnees.AddMovieCredits(new Credits
                {
                    Id = 4242,
                    Cast = new List<Cast> { new Cast { Id = 7, Name = "Ada Stone", Character = "" } },
                    Crew = new List<TMDbLib.Objects.General.Crew> { new TMDbLib.Objects.General.Crew { Id = 8, Name = "Bo Lind", Job = "Director" } }
                });
                BaseDeDonnees.Sauve_DB();
            });
            // A second domain reads only what the first saved with Sauve_DB, without calling
            // Init.Initialisation.
            AppDomain Reload = NewStart.Run(Root, () =>
            {
                Video Film = BaseDeDonnees.FindVideo("/films/Night.Train.1971.mkv");
                Credits Credits = BaseDeDonnees.FindCredits((int)Film.Id).Credits;
                NewStart.Result("Film", Film.Title + "|" + Film.Overview + "|" + Film.Type);
                NewStart.Result("Credits", Credits.Cast[0].Name + "|" + Credits.Cast[0].Character + "|" + Credits.Crew[0].Name + "|" + Credits.Crew[0].Job);
            });
            Assert.Equal("Night Train|A train.|Film", Reload.GetData("Film"));
            Assert.Equal("Ada Stone|Unknown role|Bo Lind|Director", Reload.GetData("Credits"));
        }
    }
}
