/*
 * Drives the settings window FrmConfig from the main window's menu and checks what reaches
 * config.xml and the program's live state. Dialog arms a 50 ms timer before clicking the opener,
 * so the test's actions run from a tick inside the message loop that keeps going while the modal
 * dialog is up. Tests nest Dialog to reach the folder dialog opened from the settings window.
 * Saved rereads the file from disk, so its results show only what was written. Each test's finally
 * block puts back the settings, folders and answers it changed, since every test in the "Program"
 * collection shares one program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TMDbLib.Objects.People;
using Xunit;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// Shares one ProgramFixture with every class in the "Program" collection, so a setting changed
    /// here is seen by the other tests; hence the finally blocks.
    /// </summary>
    [Collection("Program")]
    public class SettingsTests
    {
        readonly ProgramFixture Program;
        public SettingsTests(ProgramFixture Program) { this.Program = Program; }

        /// <summary>
        /// Clicks Opener on Owner and, once the modal dialog T shows, lets the user do Act in it.
        /// A failure inside closes the dialog and is thrown here.
        /// </summary>
        static void Dialog<T>(Form Owner, string Opener, Action<T> Act) where T : Form
        {
            // Set from the tick and read after the click on the same UI thread, since this is the
            // Windows Forms timer.
            Exception Failure = null;
            Timer Wait = new Timer { Interval = 50 };
            Wait.Tick += (s, e) =>
            {
                // Enabled: no message box of its own is open on it.
                T Shown = Application.OpenForms.OfType<T>().FirstOrDefault(F => F.Visible && F.Enabled);
                // Until the dialog is shown, each tick returns and the timer keeps polling.
                if (Shown == null) return;
                // Disposed before Act runs, so a nested Dialog call, or a tick during a long Act,
                // cannot start Act a second time.
                Wait.Dispose();
                // Closing the dialog on failure ends its modal loop, so the click returns and the
                // failure can be rethrown instead of the run hanging.
                try { Act(Shown); }
                catch (Exception Ex) { Failure = Ex; Shown.Close(); }
            };
            Wait.Start();
            Ui.Click(Owner, Opener);
            // Wrapped with the dialog type's name, e.g. "In FrmConfigAjoutDossier", so a failure
            // in a nested dialog shows which window it came from.
            if (Failure != null) throw new Exception("In " + typeof(T).Name, Failure);
        }

        static void Page(FrmConfig F, string Name)
        {
            // Selects the tab by its field name, then pumps messages so the page's selection
            // handlers run before the test touches its controls.
            Ui.Field<TabControl>(F, "tabControlDivers").SelectedTab = Ui.Field<TabPage>(F, Name);
            Ui.Pump();
        }

        static string Saved(string Node, string Attribute)
        {
            // Reads config.xml afresh on each call, so the result is what the program wrote, not
            // the in-memory nodes; a missing node leaves E null and throws.
            XElement E = XElement.Load(Path.Combine(Init.FolderDatas, "config.xml")).Element(Node);
            // A null Attribute asks for the node's text; otherwise the attribute's value is
            // returned, or null when the attribute is absent.
            return Attribute == null ? E.Value : (string)E.Attribute(Attribute);
        }

        [Fact]
        public void SettingsOpenFromTheMenuOkSavesThemAndCancelDoesNot()
        {
            FrmMain Main = Program.Main;
            // Kept so finally can write the ignore list back, since the dialog edits it.
            string Ignored = Init.FindOptions.GetAttributeValue("IgnoreFind");
            string Original = Path.Combine(Init.FolderTemplates, "Original");
            // The copy gives the dialog a second working template to switch to.
            Media.CopyFolder(Original, Path.Combine(Init.FolderTemplates, "Copy"));
            // A template whose file lacks its author, version and preview is listed all the same.
            Directory.CreateDirectory(Path.Combine(Init.FolderTemplates, "Sketch"));
            File.WriteAllText(Path.Combine(Init.FolderTemplates, "Sketch", "Template.xml"), "<Template><InfoTemplate><Name>Sketch</Name></InfoTemplate></Template>");
            try
            {
                Dialog<FrmConfig>(Main, "MenuItemConfig", F =>
                {
                    // The stored Dune address answers the ping: its name is shown.
                    TextBox IP = Ui.Field<TextBox>(F, "textBoxIP");
                    Assert.Equal("127.0.0.1", IP.Text);
                    Assert.True(Ui.Field<Label>(F, "labelMacAddress").Visible);
                    Assert.StartsWith("Name: ", Ui.Field<Label>(F, "labelNameDune").Text);
                    // "10.1" has only two parts, so the invalid-address label must appear; putting
                    // the address back hides it again.
                    IP.Text = "10.1";
                    Assert.True(Ui.Field<Label>(F, "labelValideAddressIP").Visible);
                    IP.Text = "127.0.0.1";
                    Assert.False(Ui.Field<Label>(F, "labelValideAddressIP").Visible);

                    ComboBox Template = Ui.Field<ComboBox>(F, "comboBoxTemplates");
                    // Original is the active template at the start; Sketch shows that a minimal
                    // Template.xml is still listed.
                    Assert.Equal("Original", Template.Text);
                    Assert.NotEqual(-1, Template.FindStringExact("Sketch"));
                    Template.SelectedIndex = Template.FindStringExact("Copy");
                    Page(F, "tabPageOptonsFind");
                    Ui.Field<TextBox>(F, "textBoxIgnoreWordAdd").Text = "remastered";
                    Ui.Click(F, "buttonIgnoreWordAdd");
                    // Relies on "dvdrip" being in the starting ignore list; its removal is checked
                    // after OK.
                    Ui.Field<ListBox>(F, "listBoxIgnoreRecherche").SelectedItem = "dvdrip";
                    Ui.Click(F, "buttonIgnoreWordDelete");
                    Ui.Field<CheckBox>(F, "checkBoxPlayEpisodesFollowing").Checked = true;
                    // OK saves and closes, ending the modal loop so Dialog returns.
                    Ui.Click(F, "button_Ok");
                });
                // The main window is enabled again once the modal dialog has closed.
                Assert.True(Main.Enabled);
                // IgnoreFind is stored as one ';'-separated attribute, so membership is checked on
                // the split words.
                Assert.Contains("remastered", Saved("FindOptions", "IgnoreFind").Split(';'));
                Assert.DoesNotContain("dvdrip", Saved("FindOptions", "IgnoreFind").Split(';'));
                Assert.Equal("True", Saved("SeriesOptions", "PlayEpisodesFollowing"));
                Assert.Equal("127.0.0.1", Saved("Dune", null));
                Assert.Equal("Copy", Saved("TemplateActive", null));
                // Saving also switches the live template path, not only the config node.
                Assert.EndsWith("\\Copy\\Template.xml", Templates.FullPathTemplateFile);

                // The reopened dialog must show the saved state; its changes are then cancelled.
                Dialog<FrmConfig>(Main, "MenuItemConfig", F =>
                {
                    Assert.True(Ui.Field<CheckBox>(F, "checkBoxPlayEpisodesFollowing").Checked);
                    Ui.Field<CheckBox>(F, "checkBoxPlayEpisodesFollowing").Checked = false;
                    Ui.Field<ComboBox>(F, "comboBoxTemplates").SelectedIndex = Ui.Field<ComboBox>(F, "comboBoxTemplates").FindStringExact("Original");
                    Ui.Click(F, "button_Cancel");
                });
                Assert.True(Main.Enabled);
                // Cancel leaves config.xml exactly as the first dialog saved it.
                Assert.Equal("True", Saved("SeriesOptions", "PlayEpisodesFollowing"));
                Assert.Equal("Copy", Saved("TemplateActive", null));
            }
            finally
            {
                // Puts the active template back on Original in the config node and in Templates'
                // live state, and reloads it, before the Copy folder it pointed at is deleted.
                Init.TemplateActive.Value = "Original";
                Init.TemplateActive.SetAttributeValue("Path", Original);
                Init.TemplateActive.UpdateNode();
                Templates.PathTemplate = Original;
                Templates.FullPathTemplateFile = Path.Combine(Original, "Template.xml");
                Templates.Charge_Template();
                Directory.Delete(Path.Combine(Init.FolderTemplates, "Copy"), true);
                Directory.Delete(Path.Combine(Init.FolderTemplates, "Sketch"), true);
                // Writes back the ignore list and the episode option that the first dialog
                // changed.
                Init.FindOptions.SetAttributeValue("IgnoreFind", Ignored);
                Init.FindOptions.UpdateNode();
                Init.SeriesOptions.SetAttributeValue("PlayEpisodesFollowing", "False");
                Init.SeriesOptions.UpdateNode();
            }
        }

        [Fact]
        public void WatchedFoldersAreAddedEditedTickedAndRemoved()
        {
            // Scanned, so the films folder's videos are in the database for the removal check
            // below.
            FrmMain Main = Program.Scanned;
            // Its name begins the films folder's name.
            string Extra = Path.Combine(ProgramFixture.Root, "Library", "Film");
            Directory.CreateDirectory(Extra);
            // The path without its drive, with forward slashes, e.g. C:\Temp\X\Library\Film gives
            // Temp/X/Library/Film, as it follows a storage name.
            string Tail = Extra.Substring(Path.GetPathRoot(Extra).Length).Replace('\\', '/');
            try
            {
                Dialog<FrmConfig>(Main, "MenuItemConfig", F =>
                {
                    Page(F, "tabPageFolder");
                    ListView Folders = Ui.Field<ListView>(F, "listViewDossiers");
                    // Yes is the answer Dialogs gives to message boxes during the add and the
                    // removal; finally sets it back to No.
                    Dialogs.Answer = DialogResult.Yes;
                    Dialog<FrmConfigAjoutDossier>(F, "button_Add_Folder", Add =>
                    {
                        Add.folderBrowserDialog1.SelectedPath = Extra;
                        Add.textBoxDossier.Text = Extra;
                        // A storage name still holding the "{ name }" placeholder keeps OK
                        // disabled; a real name enables it.
                        Add.comboBoxCheminDune.Text = "storage_name://{ name }/" + Tail;
                        Assert.False(Add.button_Ok.Enabled);
                        Add.comboBoxCheminDune.Text = "storage_name://Media/" + Tail;
                        Ui.Click(Add, "button_Ok");
                    });
                    // Pairs each key with its value so a failure names the attribute that differs;
                    // the new folder takes index 3 after the fixture's two.
                    Assert.Equal(new[] { "Path3", Extra, "Dune3", "storage_name://Media/" + Tail, "Checked3", "True" },
                        new[] { "Path3", Init.DossiersOptions.GetAttributeValue("Path3"), "Dune3", Init.DossiersOptions.GetAttributeValue("Dune3"), "Checked3", Init.DossiersOptions.GetAttributeValue("Checked3") });
                    Assert.Equal(3, Folders.Items.Count);

                    // Item index 2 is the third folder, stored under the keys ending in 3.
                    Folders.Items[2].Selected = true;
                    Dialog<FrmConfigAjoutDossier>(F, "buttonEditFolder", Edit =>
                    {
                        Assert.Equal("storage_name://Media/" + Tail, Edit.comboBoxCheminDune.Text);
                        Edit.comboBoxCheminDune.Text = "storage_name://Media/Extra";
                        Ui.Click(Edit, "button_Ok");
                    });
                    Assert.Equal("storage_name://Media/Extra", Init.DossiersOptions.GetAttributeValue("Dune3"));

                    // Unticking item 1, the series folder, writes Checked2 at once, before OK.
                    Folders.Items[1].Checked = false;
                    Assert.Equal("False", Init.DossiersOptions.GetAttributeValue("Checked2"));

                    // Removing a folder and its videos (Yes) keeps the other folders and their videos.
                    Folders.Items[2].Selected = true;
                    Ui.Click(F, "buttonRemoveFolder");
                    Dialogs.Answer = DialogResult.No;
                    // Station.2077 is in the films folder, which stays; a non-zero num shows its
                    // row survived.
                    Assert.NotEqual(0, BaseDeDonnees.FindVideo(Path.Combine(Program.Films, "Station.2077.2016.mp4")).num);
                    // The folder count drops back to 2 and the keys ending in 3 are gone.
                    Assert.Equal("2", Init.DossiersOptions.Value);
                    Assert.Null(Init.DossiersOptions.GetAttributeValue("Path3"));
                    Assert.Equal(new[] { "True", "False" }, new[] { Init.DossiersOptions.GetAttributeValue("Checked1"), Init.DossiersOptions.GetAttributeValue("Checked2") });
                    Folders.Items[1].Checked = true;
                    Ui.Click(F, "button_Ok");
                });
                // After OK, the re-ticked series folder and its path are in config.xml.
                Assert.Equal("True", Saved("DossiersOptions", "Checked2"));
                Assert.Equal(Program.Series, Saved("DossiersOptions", "Path2"));
            }
            finally
            {
                // Sets No again even when an assert fails, so later message boxes are not answered
                // Yes.
                Dialogs.Answer = DialogResult.No;
            }
        }

        [Fact]
        public void TheLanguageTheCleaningButtonsTheTravelsAndTheFilterMemory()
        {
            FrmMain Main = Program.Main;
            string Screen = Path.Combine(Init.FolderCacheExportFilms, "Base_1_0.jpg");
            // An empty file in the export cache; the clear button must delete it while keeping the
            // folder.
            File.WriteAllText(Screen, "");
            // Counted before the extra person is added, and compared after the cleanup.
            int People = BaseDeDonnees.Person_FindAll("num <> 0 ").Length;
            // The cleanup is expected to remove this person, whose only credit is the film
            // Nowhere.
            BaseDeDonnees.Person_Add(new Person { Id = 990001, Name = "Nobody Filmed", Credits = new MovieCredits { Cast = new List<MovieRole> { new MovieRole { Id = 990002, OriginalTitle = "Nowhere" } }, Crew = new List<MovieJob>() } });
            try
            {
                Dialog<FrmConfig>(Main, "MenuItemConfig", F =>
                {
                    Page(F, "tabPageOthers");
                    ComboBox Languages = Ui.Field<ComboBox>(F, "comboBoxLanguages");
                    // Finds the item whose Value property, read by reflection, equals the code;
                    // FindIndex gives -1 when none matches.
                    Func<string, int> Language = Code => Languages.Items.Cast<object>().ToList().FindIndex(L => (string)L.GetType().GetProperty("Value").GetValue(L) == Code);
                    Languages.SelectedIndex = Language("FR");
                    // Picking FR relabels the window at once and writes the language before OK, as
                    // the config check shows.
                    Assert.Equal("Annuler", Ui.Field<Button>(F, "button_Cancel").Text);
                    Assert.Equal("FR", Saved("OptionLanguage", null));
                    Languages.SelectedIndex = Language("EN");
                    Assert.Equal("Cancel", Ui.Field<Button>(F, "button_Cancel").Text);

                    Dialogs.Answer = DialogResult.Yes;
                    Ui.Click(F, "buttonClearExportFolder");
                    Ui.Click(F, "buttonRemovePersonWithoutVideo");
                    Ui.Field<CheckBox>(F, "RememberFilterscheckBox1").Checked = false;
                    Page(F, "tabPageVoyages");
                    // Opens the travel window and closes it at once; the settings window must be
                    // enabled again afterwards.
                    Dialog<FrmCopyUnSeenVideos>(F, "buttonTravel", Travel => Travel.Close());
                    Assert.True(F.Enabled);
                    Ui.Click(F, "button_Ok");
                });
                Assert.Equal("EN", Saved("OptionLanguage", null));
                // The file is gone while the folder itself is kept.
                Assert.False(File.Exists(Screen));
                Assert.True(Directory.Exists(Init.FolderCacheExportFilms));
                Assert.Null(BaseDeDonnees.Person_Find(990001).Person);
                // Only the added person was removed, so the count matches the one taken before it.
                Assert.Equal(People, BaseDeDonnees.Person_FindAll("num <> 0 ").Length);

                // Filters are no longer remembered.
                string Remembered = Init.OthersOptions.GetAttributeValue("RememberFiltersValue");
                // Unticking stores -1; a filter chosen from the main menu then leaves the
                // remembered value unchanged.
                Assert.Equal("-1", Saved("OthersOptions", "RememberFilters"));
                Ui.Click(Main, "Adult_ToolStripMenuItem");
                Assert.Equal(Remembered, Init.OthersOptions.GetAttributeValue("RememberFiltersValue"));
            }
            finally
            {
                Dialogs.Answer = DialogResult.No;
                // Turns filter memory back on and clicks All, so later tests start with every
                // video shown.
                Init.OthersOptions.SetAttributeValue("RememberFilters", "0");
                Init.OthersOptions.UpdateNode();
                Init.RememberFiltersValue = 0;
                Ui.Click(Main, "All_ToolStripMenuItem");
            }
        }
    }
}
