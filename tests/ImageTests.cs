/*
 * Exercises the image menus for a film, a series, a season, an episode and a person. It imports a
 * generated picture, chooses images by double-click, deletes and refetches a person's photo, and
 * extracts frames from a video. Each test runs inside Selection.Kept on the shared scanned window
 * and reaches named controls and handlers through reflection. It then reloads and checks the
 * database fields and cache files the actions wrote.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// Images of the selected item: imported from disk through the cropper, chosen by
    /// double-click, a person's photo deleted and fetched again; kept after a restart.
    /// </summary>
    [Collection("Program")]
    public class ImageTests
    {
        readonly ProgramFixture Program;
        public ImageTests(ProgramFixture Program) { this.Program = Program; }

        /// <summary>
        /// Switches the tab by index, then pumps messages so the tab's handlers run before the next
        /// step.
        /// </summary>
        static void Tab(FrmMain Main, string Control, int Index)
        {
            Ui.Field<TabControl>(Main, Control).SelectedIndex = Index;
            Ui.Pump();
        }

        /// <summary>
        /// Clears earlier selections so Item is the only selected entry, then raises the handler
        /// named after the list, e.g. listViewFanart_MouseDoubleClick; the list and handler names
        /// must match that pattern.
        /// </summary>
        static void DoubleClick(FrmMain Main, string List, int Item)
        {
            ListView View = Ui.Field<ListView>(Main, List);
            View.SelectedItems.Clear();
            View.Items[Item].Selected = true;
            Ui.Raise(Main, List + "_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
        }

        /// <summary>
        /// Gives the file to Selection.ImportImage before the menu click, the order every import
        /// below relies on.
        /// </summary>
        static void Import(FrmMain Main, string Image, string Menu)
        {
            Selection.ImportImage(Main, Image);
            Ui.Click(Main, Menu);
        }

        [Fact]
        public void ImagesAreImportedAndChosen()
        {
            FrmMain Main = Program.Scanned;
            // The 640x360 bitmap has a 16:9 shape and serves as the source for every import.
            string Film = Path.Combine(Program.Films, "The.Lantern.Keepers.2010.mkv"), Image = Path.Combine(ProgramFixture.Root, "Import.png");
            using (Bitmap B = new Bitmap(640, 360)) B.Save(Image);
            using (new Selection.Kept())
            {
                Selection.Select(Main, Film);
                Tab(Main, "tabControlFilms", 2);
                Import(Main, Image, "importToolStripMenuItemFromDisc");
                Assert.Equal(@"\Import_91001_0.jpg", BaseDeDonnees.FindVideo(Film).BackdropPathSelect);
                // Width*9/Height must be 16 within 0.1, e.g. 1920x1080 gives 16.0, so the saved
                // backdrop keeps a 16:9 frame.
                using (Image Saved = System.Drawing.Image.FromFile(Init.FolderCacheFilmsHD + @"\Import_91001_0.jpg")) Assert.InRange(Saved.Width * 9.0 / Saved.Height, 15.9, 16.1);
                // Index 1 picks the second fanart; after Reload the selected backdrop must equal
                // BackdropPath[1].
                DoubleClick(Main, "listViewFanart", 1);
                Tab(Main, "tabControlFilms", 1);
                Import(Main, Image, "importPosterFromTheDiskToolStripMenuItem");
                    // The second poster is the imported one, so after Reload both PosterPath[1]
                    // and PosterPathSelect hold the "_1" import.
                    DoubleClick(Main, "listViewPoster", 1);

                Selection.Select(Main, "Serie:870231");
                Tab(Main, "tabControlSeries", 1);
                // The series and the season use the same menu item; the selected node decides
                // whether the banner or the season image is set.
                Import(Main, Image, "toolStripMenuItemImageShowSeason");
                Assert.Equal(@"\Import_870231_banner_0.jpg", BaseDeDonnees.Show_Find(870231).Images_BannerSelected);
                DoubleClick(Main, "listViewBannersSeries", 0);

                Selection.Select(Main, "Season:870231S01");
                Tab(Main, "tabControlSeries", 1);
                Import(Main, Image, "toolStripMenuItemImageShowSeason");
                Assert.Equal(@"\Import_870231_Season_0.jpg", BaseDeDonnees.Season_Find(870231, 1).ImageSeason_Selected);
                DoubleClick(Main, "listViewSeasonsSeries", 0);

                Selection.Select(Main, "Episode:870231S01E01");
                Tab(Main, "tabControlSeries", 3);
                Import(Main, Image, "Series_importToolStripMenuItemFromDisc");

                // The first child of the Persons node is taken, so the test does not depend on
                // which person it is.
                string Person = Selection.Find(Main, "Persons").Nodes[0].Name;
                Selection.Select(Main, Person);
                Import(Main, Image, "changeOrAddImagePersonToolStripMenuItem");

                Selection.Reload();
                Video V = BaseDeDonnees.FindVideo(Film);
                Assert.Equal(new[] { @"\Import_91001_1.jpg", V.BackdropPath[1] }, new[] { V.PosterPathSelect, V.BackdropPathSelect });
                Assert.Equal(@"\Import_91001_1.jpg", V.PosterPath[1]);
                ShowXML Show = BaseDeDonnees.Show_Find(870231);
                Assert.Equal(Show.Images_Banners[0], Show.Images_BannerSelected);
                SeasonXML Season = BaseDeDonnees.Season_Find(870231, 1);
                Assert.Equal(Season.List_Images_Saison[0], Season.ImageSeason_Selected);
                Assert.Equal(@"\Extract_870231_S001E001_0.jpg", BaseDeDonnees.Episode_Find(870231, 1, 1).Image_FanartSelected);
                PersonClass P = BaseDeDonnees.Person_Find(Person);
                // The imported photo is named after the person's Id and must exist under the
                // people cache folder.
                Assert.Equal(@"\Import_" + P.Id + ".jpg", P.Person.ProfilePath);
                Assert.True(File.Exists(Init.FolderCachePeopleHD + P.Person.ProfilePath));
            }
        }

        [Fact]
        public void APersonsPhotoIsDeletedAndFetchedAgain()
        {
            FrmMain Main = Program.Scanned;
            using (new Selection.Kept())
            {
                Selection.Select(Main, "Maren Holloway");
                // Yes answers the delete confirmation; No is set straight after so later dialogs
                // in the shared program are declined.
                Dialogs.Answer = DialogResult.Yes;
                Ui.Click(Main, "deleteImagePersonToolStripMenuItem");
                Dialogs.Answer = DialogResult.No;
                Selection.Reload();
                Assert.Null(BaseDeDonnees.Person_Find("Maren Holloway").Person.ProfilePath);
                Assert.Null(Ui.Field<PictureBox>(Main, "pictureBoxPerson").BackgroundImage);
                // After the automatic search the profile path is set again and the picture box
                // shows an image.
                Ui.Click(Main, "tryToFindImageAutomatilyToolStripMenuItem");
                Selection.Reload();
                Assert.Equal("/pr92001.jpg", BaseDeDonnees.Person_Find("Maren Holloway").Person.ProfilePath);
                Assert.NotNull(Ui.Field<PictureBox>(Main, "pictureBoxPerson").BackgroundImage);
            }
        }

        [Fact]
        public void WallpapersAreExtractedFromTheVideo()
        {
            FrmMain Main = Program.Scanned;
            string Film = Path.Combine(Program.Films, "Station.2077.2016.mp4");
            using (new Selection.Kept())
            {
                Selection.Select(Main, Film);
                Tab(Main, "tabControlFilms", 2);
                // Clicked twice, yet the list must hold exactly Count extracts numbered from 0, so
                // a second extraction does not append more frames.
                Ui.Click(Main, "addToolStripMenuFanArtFromVideo");
                Ui.Click(Main, "addToolStripMenuFanArtFromVideo");
                Selection.Select(Main, "Episode:870231S01E01");
                Tab(Main, "tabControlSeries", 3);
                Ui.Click(Main, "Series_addToolStripMenuFanArtFromVideo");
                Selection.Reload();
                // Count comes from the NbThumbnailsFilms option; with 3, the extracts must be
                // exactly _0, _1 and _2, in that order.
                int Count = int.Parse(Init.FilmsOptions.GetAttributeValue("NbThumbnailsFilms"));
                var Extracts = BaseDeDonnees.FindVideo(Film).BackdropPath.Where(B => B.Contains("Extract_")).ToList();
                Assert.Equal(Enumerable.Range(0, Count).Select(i => @"\Extract_91002_" + i + ".jpg"), Extracts);
                // The first extracted frame is 1920 pixels wide.
                using (Image Frame = System.Drawing.Image.FromFile(Init.FolderCacheFilmsHD + Extracts[0])) Assert.Equal(1920, Frame.Width);
                Assert.Contains(@"\Extract_870231_S001E001_0.jpg", BaseDeDonnees.Episode_Find(870231, 1, 1).List_Images);
                // The window's episode fanart list shows as many extracts as the film option's
                // count.
                Assert.Equal(Count, Ui.Field<ListView>(Main, "listViewFanartsSeries").Items.Cast<ListViewItem>().Count(I => I.Tag.ToString().Contains("Extract_")));
            }
        }
    }
}
