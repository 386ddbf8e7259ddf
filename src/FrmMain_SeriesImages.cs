/*
 * Drives the series part of the main form. The tree selection decides which tab pages appear, and
 * each image tab fills its gallery on first visit. Double-clicking a thumbnail records it as the
 * chosen banner, poster or wallpaper. Show and season previews are rendered into cache files keyed
 * by show id and reused until LastEdit or the template file is newer. Handlers share
 * Show_LastSelected, Season_LastSelected, Episode_LastSelected, SerieId_Select and
 * tabControlSeries_Tab, and the tab handler's index tests rely on the page order built by
 * ViewTabControlSeries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Runtime.InteropServices;
using Declarations.Events;
using ObsaVik;
using log4net;
using TMDbLib.Objects.Movies;
using Task = System.Threading.Tasks.Task;

namespace MyDuneVideo
{
    /// <summary>
    /// Description résumée de FrmMain.
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Runs whenever the visible series tab changes. The selected node's Tag tells whether a
        /// show, episode or season is shown. For a show, each image tab is filled only on its first
        /// visit since the tracked show last changed.
        /// </summary>
        private void tabControlSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a tree selection nothing happens; every branch below reads the selected
            // node's Tag.
            if (treeViewInfo.SelectedNode != null)
            {
                // The wait cursor followed by DoEvents lets the cursor change paint before the
                // image loading below blocks the UI thread.
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                if (treeViewInfo.SelectedNode.Tag.ToString().IndexOf("Serie:") > -1)
                {
                    Application.DoEvents();
                    // The show id is everything after the first colon, so a tag "Serie:42" gives
                    // 42; a tail that is not a number makes int.Parse throw.
                    var TheShowid = int.Parse(treeViewInfo.SelectedNode.Tag.ToString().Substring(treeViewInfo.SelectedNode.Tag.ToString().IndexOf(":") + 1));

                    // The database is queried only when no show is held yet; otherwise the show
                    // already in Show_LastSelected feeds every tab below.
                    if (Show_LastSelected == null)
                        Show_LastSelected = BaseDeDonnees.Show_Find(TheShowid);
                    var RefreshTab = true;

                    // -1 means no show is tracked, so the first visit adopts this id and keeps the
                    // per-tab flags as they are.
                    if (SerieId_Select == -1)
                        SerieId_Select = TheShowid;

                    if (SerieId_Select == TheShowid)
                    {
                        RefreshTab = false;
                        RefreshTab = true;
                    }
                    else
                    {
                        // A different show is now selected: it is remembered and every per-tab
                        // flag goes back to -1, so each tab reloads its images for the new show on
                        // its next visit.
                        SerieId_Select = TheShowid;
                        tabControlSeries_Tab = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
                    }

                    // TheShow is the same object as Show_LastSelected; the galleries and the
                    // preview both read from it.
                    var TheShow = Show_LastSelected;

                    //Preview
                    if (((TabControl)sender).SelectedIndex == 0)
                    {
                        // Tab 0 only redraws the preview with the overview overlay.
                        ShowScreenSeriesInPreview(Show_LastSelected, false);
                    }

                    //Bannieres
                    if (((TabControl)sender).SelectedIndex == 1)
                    {
                        // tabControlSeries_Tab[1] stays -1 until banners are loaded for this show
                        // and is then set to 0, so coming back to the tab does not download the
                        // images again.
                        if (RefreshTab && tabControlSeries_Tab[1] == -1)
                        {
                            Rempli_Images_Banner_Serie(TheShow);
                            tabControlSeries_Tab[1] = 0;
                        }

                        toolStripMenuItemImageShowSeason.Text = Dico.Trad("Import one banner from disk");
                        // The Tag on the shared import menu item names the level and image kind to
                        // import; it is rewritten each time a tab is shown, so it always matches
                        // the visible gallery.
                        toolStripMenuItemImageShowSeason.Tag = "Serie:banner";
                        ShowScreenSeriesInPreview(Show_LastSelected, false);
                    }

                    //Posters
                    if (((TabControl)sender).SelectedIndex == 2)
                    {
                        if (RefreshTab && tabControlSeries_Tab[2] == -1)
                        {
                            // Posters follow the same load-once rule, using slot 2 of the flag
                            // array.
                            Rempli_Images_Poster_Serie(TheShow);
                            tabControlSeries_Tab[2] = 0;
                        }

                        toolStripMenuItemImageShowSeason.Text = Dico.Trad("Import one poster from disk");
                        toolStripMenuItemImageShowSeason.Tag = "Serie:poster";
                        ShowScreenSeriesInPreview(Show_LastSelected, false);
                    }

                    //Fanart
                    if (((TabControl)sender).SelectedIndex == 3)
                    {
                        if (RefreshTab && tabControlSeries_Tab[3] == -1)
                        {
                            Rempli_Images_Fanarts_Serie(TheShow);
                            tabControlSeries_Tab[3] = 0;
                        }

                        toolStripMenuItemImageShowSeason.Text = Dico.Trad("Import, wallpapers from disk");
                        toolStripMenuItemImageShowSeason.Tag = "Serie:fanart";
                        ShowScreenSeriesInPreview(Show_LastSelected, false);
                    }

                    //Actors
                    if (((TabControl)sender).SelectedIndex == 4)
                    {
                        if (RefreshTab && tabControlSeries_Tab[4] == -1)
                        {
                            // The cast list is loaded by show id; passing true below then switches
                            // the preview overlay to the actors picture.
                            RempliPersonsSeries(TheShow.Id);

                            tabControlSeries_Tab[4] = 0;
                        }

                        ShowScreenSeriesInPreview(Show_LastSelected, true);
                    }

                }
                // Episode and season nodes are tested independently of the show branch above; for
                // an episode only the guest cast list is refreshed.
                if (treeViewInfo.SelectedNode.Tag.ToString().IndexOf("Episode:") > -1)
                {
                    // Splitting on "Episode:", "S", "E" and "FileNum:" with empty parts removed
                    // turns a tag like "Episode:12S3E4FileNum:7" into 12, 3, 4 and 7; any other
                    // part count is ignored.
                    var s = treeViewInfo.SelectedNode.Tag.ToString().Split("Episode:,S,E,FileNum:".Split(','), StringSplitOptions.RemoveEmptyEntries);
                    if (s.Length == 4)
                    {
                        var TheShowid = int.Parse(s[0]);
                        var TheSeasonNumber = int.Parse(s[1]);
                        var TheEpisodeNumber = int.Parse(s[2]);

                        RempliPersonsEpisodes(TheShowid, TheSeasonNumber, TheEpisodeNumber);
                    }
                }
                // For a season node, tab 1 is the season image page and tab 2 the wallpapers,
                // matching the Season layout built in ViewTabControlSeries.
                if (treeViewInfo.SelectedNode.Tag.ToString().IndexOf("Season:") > -1)
                {
                    //Banner
                    if (((TabControl)sender).SelectedIndex == 1)
                    {
                        toolStripMenuItemImageShowSeason.Text = Dico.Trad("Import one banner or poster from disk");
                        toolStripMenuItemImageShowSeason.Tag = "Season:banner";
                    }

                    //Fanart
                    if (((TabControl)sender).SelectedIndex == 2)
                    {
                        toolStripMenuItemImageShowSeason.Text = Dico.Trad("Import, wallpapers from disk");
                        toolStripMenuItemImageShowSeason.Tag = "Season:fanart";
                    }

                    // Selecting a season forgets the tracked show and clears every per-tab flag,
                    // so the next time a show is selected its galleries are loaded again.
                    SerieId_Select = -1;
                    tabControlSeries_Tab = new[] { -1, -1, -1, -1, -1, -1, -1, -1 };
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Tree shortcuts act on the last selected video or episode. Delete removes it, Ctrl+Alt+V
        /// toggles validation, Ctrl+Alt+E toggles export exclusion for videos, and Ctrl+Alt+S
        /// toggles the not-seen flag. Each change is written to the database at once.
        /// </summary>
        private void treeViewInfo_KeyUp(object sender, KeyEventArgs e)
        {
            if (treeViewInfo.SelectedNode != null && treeViewInfo.SelectedNode.Tag != null)
            {
                if (treeViewInfo.SelectedNode.Tag.ToString().IndexOf("Video:") > -1)
                {

                    // 46 is the Keys.Delete code; the video is deleted from the database before
                    // its node leaves the tree.
                    if (e.KeyValue == 46)
                    {
                        BaseDeDonnees.DeleteVideo(VideoLastSelected);
                        treeViewInfo.SelectedNode.Remove();
                        treeViewInfo.Focus();
                    }

                    // A Keys value combining V, Control and Alt formats as "V, Control, Alt", so
                    // this string test matches exactly Ctrl+Alt+V and no other modifier set.
                    if (e.KeyData.ToString() == "V, Control, Alt")
                    {
                        VideoLastSelected.Extra.Unchecked = !VideoLastSelected.Extra.Unchecked;

                        // Validating a video again also lifts its export exclusion, so a validated
                        // video is not left flagged as excluded.
                        if (VideoLastSelected.Extra.Unchecked == false && VideoLastSelected.Extra.NoExport)
                        {
                            VideoLastSelected.Extra.NoExport = false;
                        }

                        BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");

                        // Both icon indexes are recomputed from the updated flags, so the node
                        // looks the same whether it is selected or not.
                        treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);

                        treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);

                        // TreeViewSelect runs again so the detail panes show the changed flags.
                        TreeViewSelect();
                        treeViewInfo.Focus();
                    }

                    if (e.KeyData.ToString() == "E, Control, Alt")
                    {
                        // The menu item's check state is toggled first and then copied to the
                        // video, which keeps the menu and the flag in step.
                        dontExportToolStripMenuItem.Checked = !dontExportToolStripMenuItem.Checked;
                        VideoLastSelected.Extra.NoExport = dontExportToolStripMenuItem.Checked;

                        if (VideoLastSelected.Extra.NoExport)
                        {
                            // When NoExport becomes true this sets NonVu to false, so an excluded
                            // video cannot stay marked as not seen.
                            VideoLastSelected.Extra.NonVu = !VideoLastSelected.Extra.NoExport;
                        }
                        BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");

                        TreeViewSelect();
                        treeViewInfo.Focus();
                    }

                    if (e.KeyData.ToString() == "S, Control, Alt")
                    {
                        // The not-seen value is likewise taken from the menu item after toggling
                        // it.
                        nonVuToolStripMenuItem.Checked = !nonVuToolStripMenuItem.Checked;
                        VideoLastSelected.Extra.NonVu = nonVuToolStripMenuItem.Checked;

                        if (VideoLastSelected.Extra.NonVu == true)
                        {
                            // Marking a video as not seen cancels its export exclusion, the
                            // reverse of the Ctrl+Alt+E rule.
                            VideoLastSelected.Extra.NoExport = false;
                        }

                        //set date
                        VideoLastSelected.Extra.LastNonVu = DateTime.Now;

                        // LastNonVu has already been stamped at this point; that happens on every
                        // toggle, whether the flag was set or cleared.
                        BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");

                        TreeViewSelect();
                        treeViewInfo.Focus();
                    }
                }

                if (treeViewInfo.SelectedNode.Tag.ToString().IndexOf("Episode:") > -1)
                {
                    if (e.KeyValue == 46)
                    {
                        // Every file record linked to the episode is deleted. When the lookup
                        // returns null, nothing is deleted and the node stays in the tree.
                        var FilesToDelete = BaseDeDonnees.FileSerieTV_Find_FilesOfEpisode(Episode_LastSelected);
                        if (FilesToDelete != null)
                        {
                            for (int i = 0; i < FilesToDelete.Length; i++)
                            {
                                BaseDeDonnees.FileSerieTV_Delete(FilesToDelete[i]);
                            }

                            treeViewInfo.SelectedNode.Remove();
                            treeViewInfo.Focus();
                        }
                    }

                    if (e.KeyData.ToString() == "V, Control, Alt")
                    {
                        Episode_LastSelected.Extra.Unchecked = !Episode_LastSelected.Extra.Unchecked;
                        // The validated menu item shows the inverse of Unchecked.
                        toolStripMenuItemEpisodeValidated.Checked = !Episode_LastSelected.Extra.Unchecked;

                        if (Episode_LastSelected.Extra.Unchecked == false && Episode_LastSelected.Extra.NoExport)
                        {
                            Episode_LastSelected.Extra.NoExport = false;
                        }

                        BaseDeDonnees.Episode_Update(Episode_LastSelected);

                        // The icon depends on the episode flags and on the path of the last
                        // selected file, so File_LastSelected has to be set along with the
                        // episode.
                        treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromEpisode(Episode_LastSelected, File_LastSelected.FullPath);
                        treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromEpisode(Episode_LastSelected, File_LastSelected.FullPath);

                        treeViewInfo.Focus();
                    }

                    if (e.KeyData.ToString() == "S, Control, Alt")
                    {
                        Episode_LastSelected.Extra.NotSeen = !Episode_LastSelected.Extra.NotSeen;
                        toolStripMenuItemEpisodeNotSeen.Checked = Episode_LastSelected.Extra.NotSeen;

                        if (Episode_LastSelected.Extra.NotSeen)
                        {
                            Episode_LastSelected.Extra.NoExport = false;
                        }

                        TVTools.SeasonSetLastEditToNow(Episode_LastSelected);
                        BaseDeDonnees.Episode_Update(Episode_LastSelected);

                        treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromEpisode(Episode_LastSelected, File_LastSelected.FullPath);
                        treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromEpisode(Episode_LastSelected, File_LastSelected.FullPath);

                        treeViewInfo.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the tab strip for the level picked in the tree. All pages are pulled out, the
        /// info page goes back first, and then the level's pages are appended. Their order is what
        /// the tab handler's index tests expect: for Series, 1 banner, 2 poster, 3 fanart, 4
        /// actors; for Season, 1 season images and 2 fanart.
        /// </summary>
        private void ViewTabControlSeries(TypeTabControlSeries TypeTabControlSeries)
        {
            // The tab control and the preview are hidden while pages are removed and inserted, so
            // the intermediate page sets are not on screen.
            tabControlSeries.Visible = false;
            pictureBoxPreview.Visible = false;
            Application.DoEvents();
            tabControlSeries.Refresh();

            //Judo inverse comme pas possible, permet de remettre les onglets dans l'ordre
            tabControlSeries.TabPages.Remove(tabPageSeriesInfos);
            // Every candidate page is taken out so the strip starts empty, whatever level was
            // shown before.
            tabControlSeries.TabPages.Remove(tabPageSeriesStreams);
            tabControlSeries.TabPages.Remove(tabPageSeriesBanner);
            tabControlSeries.TabPages.Remove(tabPageSeriesSeason);
            tabControlSeries.TabPages.Remove(tabPageSeriesPoster);
            tabControlSeries.TabPages.Remove(tabPageSeriesInfos);
            tabControlSeries.TabPages.Remove(tabPageSeriesActors);
            tabControlSeries.TabPages.Remove(tabPageSeriesFanart);

            //des le premier
            tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesInfos);

            tabControlSeries.Refresh();
            Application.DoEvents();

            // The info page is removed and appended once more while it is the only page, so it
            // ends at index 0 before the level pages are appended.
            tabControlSeries.TabPages.Remove(tabPageSeriesInfos);
            tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesInfos);

            tabControlSeries.Visible = true;
            pictureBoxPreview.Visible = true;
            tabControlSeries.Refresh();
            pictureBoxPreview.Refresh();
            Application.DoEvents();

            tabControlSeries.Refresh();
            Application.DoEvents();
            switch (TypeTabControlSeries)
            {
                case TypeTabControlSeries.Series:
                    // Inserting at Count appends, so pages land in the order of these calls.
                    tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesBanner);
                    tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesPoster);
                    tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesFanart);

                    tabPageSeriesActors.Text = Dico.Trad("Actors");
                    tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesActors);

                    // The show and episode levels allow editing the title, genres and overview;
                    // the season level disables those boxes and hides the apply button.
                    buttonApplyModifSeries.Visible = true;
                    textBoxInfoTitreSerie.Enabled = true;
                    textBoxGenresSeries.Enabled = true;
                    textBoxInfoOverviewSerie.Enabled = true;

                    // The wallpaper list's context menu depends on the level: the show/season
                    // import menu for shows, none for seasons, and the episode fanart menu for
                    // episodes.
                    listViewFanartsSeries.ContextMenuStrip = contextMenuStripImageShowSeason;
                    break;
                case TypeTabControlSeries.Season:
                    tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesSeason);
                    tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesFanart);

                    buttonApplyModifSeries.Visible = false;
                    textBoxInfoTitreSerie.Enabled = false;
                    textBoxGenresSeries.Enabled = false;
                    textBoxInfoOverviewSerie.Enabled = false;

                    listViewFanartsSeries.ContextMenuStrip = null;
                    break;
                case TypeTabControlSeries.Episode:

                    tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesStreams);

                    // The actors page is reused for episodes and only relabeled.
                    tabPageSeriesActors.Text = Dico.Trad("Guests Stars");
                    tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesActors);
                    tabControlSeries.TabPages.Insert(tabControlSeries.TabPages.Count, tabPageSeriesFanart);

                    buttonApplyModifSeries.Visible = true;
                    textBoxInfoTitreSerie.Enabled = true;
                    textBoxGenresSeries.Enabled = true;
                    textBoxInfoOverviewSerie.Enabled = true;

                    listViewFanartsSeries.ContextMenuStrip = contextMenuStripFanArtEpisode;
                    break;
            }
            tabControlSeries.Refresh();
            Application.DoEvents();
        }


        /// <summary>
        /// Fills the banner gallery from Images_Banners. An entry containing \Import_ is a local
        /// import resolved under FolderCacheSeriesHD; any other entry is a URL fetched through
        /// TVTools.DownloadImageSerie. Each image is then shrunk to the image list's thumbnail
        /// size.
        /// </summary>
        private void Rempli_Images_Banner_Serie(ShowXML Show_Selected)
        {
            // The image list and the list view are cleared together, so item image indexes start
            // from 0 again.
            imageListBannersSeries.Images.Clear();
            listViewBannersSeries.Items.Clear();
            // ImgSelectIndex counts images actually added; it starts at -1 so the first thumbnail
            // gets index 0.
            var ImgSelectIndex = -1;
            if (Show_Selected.Images_Banners != null)
            {



                // When no banner is chosen yet, the first one becomes the selection; an empty list
                // leaves it null.
                if (Show_Selected.Images_BannerSelected == null && Show_Selected.Images_Banners.Count > 0)
                {
                    Show_Selected.Images_BannerSelected = Show_Selected.Images_Banners[0];
                }



                for (var i = 0; i < Show_Selected.Images_Banners.Count; i++)
                {

                    Photo pht = null;
                    if (Show_Selected.Images_Banners[i].IndexOf("\\Import_") > -1)
                    {
                        // Imported entries hold a path that is appended to the HD cache folder
                        // instead of being downloaded.
                        pht = new Photo(Init.FolderCacheSeriesHD + Show_Selected.Images_Banners[i]);
                    }
                    else
                    {
                        // Remote entries must be absolute URIs, because new Uri throws on anything
                        // else. The out flag from the download goes to DummyBool and is not used.
                        pht =
                            new Photo(TVTools.DownloadImageSerie(Show_Selected.Id,
                                new Uri(Show_Selected.Images_Banners[i]),
                                TVTools.TypeImageSerie.Banner, out DummyBool));
                    }
                    // An entry whose image is null, before or after resizing, is skipped and uses
                    // no index. With three banners where the second fails, the items get indexes 0
                    // and 1, matching the image list.
                    if (pht.Image != null)
                    {
                        pht.Resize(imageListBannersSeries.ImageSize.Width, imageListBannersSeries.ImageSize.Height, true, true);
                        if (pht.Image != null)
                        {
                            imageListBannersSeries.Images.Add(pht.Image);

                            ImgSelectIndex++;
                            // The item's Tag keeps the original entry string, which the
                            // double-click handler reads back as the new selection.
                            var item = new ListViewItem("", ImgSelectIndex)
                            {
                                Tag = Show_Selected.Images_Banners[i]
                            };
                            // Selection is matched by string value, so the thumbnail marked
                            // Selected is the one whose entry equals Images_BannerSelected.
                            if (Show_Selected.Images_BannerSelected == Show_Selected.Images_Banners[i])
                                item.Text = Dico.Trad("Selected");


                            item.ToolTipText = Dico.Trad("Double click to select");


                            // Items are added in the same order as images, which keeps list
                            // position and image index aligned.
                            listViewBannersSeries.Items.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a banner thumbnail makes its Tag the show's selected banner. LastEdit is
        /// stamped so the cached show preview counts as stale.
        /// </summary>
        private void listViewBannersSeries_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listViewBannersSeries.SelectedItems.Count > 0)
            {
                var newselect = listViewBannersSeries.SelectedItems[0].Tag.ToString();
                // Double-clicking the banner that is already selected changes nothing.
                if (Show_LastSelected.Images_BannerSelected != newselect)
                {
                    Show_LastSelected.Images_BannerSelected = newselect;
                    Show_LastSelected.LastEdit = DateTime.Now;

                    // Exported banners are cached as BannerExport_<id>_<n>.png. Every n from -10
                    // to 10 is tried, 21 names in all, so for show 42 the files
                    // BannerExport_42_-10.png through BannerExport_42_10.png are removed if
                    // present.
                    for (int num = -10; num < 11; num++)
                    {
                        if (File.Exists(Init.FolderCacheExportSeries + "\\BannerExport_" + Show_LastSelected.Id + "_" + num + ".png"))
                        {
                            File.Delete(Init.FolderCacheExportSeries + "\\BannerExport_" + Show_LastSelected.Id + "_" + num + ".png");
                        }
                    }

                    // All captions are cleared before the clicked item is labeled, so only that
                    // thumbnail reads Selected.
                    foreach (ListViewItem item in listViewBannersSeries.Items)
                    {
                        item.Text = "";
                    }
                    listViewBannersSeries.SelectedItems[0].Text = Dico.Trad("Selected");


                }
            }


        }

        /// <summary>
        /// Uses the same selection logic for posters, except that the preview is redrawn at once
        /// and no export files are removed.
        /// </summary>
        private void listViewPostersSeries_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listViewPostersSeries.SelectedItems.Count > 0)
            {
                var newselect = listViewPostersSeries.SelectedItems[0].Tag.ToString();
                if (Show_LastSelected.Images_PosterSelected != newselect)
                {
                    Show_LastSelected.Images_PosterSelected = newselect;
                    Show_LastSelected.LastEdit = DateTime.Now;

                    foreach (ListViewItem item in listViewPostersSeries.Items)
                    {
                        item.Text = "";
                    }
                    listViewPostersSeries.SelectedItems[0].Text = Dico.Trad("Selected");


                    // LastEdit was just set to now, so ShowScreenSeriesInPreview finds the cache
                    // older than the show and renders new pictures.
                    ShowScreenSeriesInPreview(Show_LastSelected, false);
                }
            }


        }


        /// <summary>
        /// Shows the season preview. It reuses &lt;ShowId&gt;_Season_&lt;n&gt;.jpg from the export
        /// cache unless that file is older than the season's LastEdit or the template file. A null
        /// season leaves the preview as it was.
        /// </summary>
        private void ShowScreenSeasonInPreview(SeasonXML TheSeason)
        {
            if (TheSeason != null)
            {
                // The template file's write time is the second staleness test: saving the template
                // makes every cached picture older than it.
                var mdt_templateFile = File.GetLastWriteTime(Templates.FullPathTemplateFile);

                //Image in Cache
                var PathFileScreen = Init.FolderCacheExportSeries + '\\' + TheSeason.ShowId + "_Season_" + TheSeason.SeasonNumber + ".jpg";
                // Refresh is the default, so a missing cache file always leads to rendering.
                var NeedRefresh = true;

                if (Fichiers.Exists(PathFileScreen))
                {


                    {
                        //changement de template
                        var mdt_ImageScreen = File.GetLastWriteTime(PathFileScreen);
                        // When IsSameTemplates returns true, the template time is replaced by the
                        // picture's own time. That cancels the template test and leaves only
                        // LastEdit deciding.
                        if (Templates.IsSameTemplates())
                        {
                            mdt_templateFile = mdt_ImageScreen;
                        }

                        // Example: a picture written at 10:00 and a season edited at 10:05 give
                        // LastEdit later than the picture, so it is rebuilt. With no edit since
                        // and an older template, the file is reused.
                        if (TheSeason.LastEdit > mdt_ImageScreen || mdt_ImageScreen < mdt_templateFile)
                        {
                            NeedRefresh = true;
                            TheSeason.LastEdit = DateTime.Now;
                        }
                        else
                        {
                            NeedRefresh = false;
                        }
                    }
                }

                if (NeedRefresh)
                {
                    Cursor = Cursors.WaitCursor;
                    Application.DoEvents();

                    //Load show
                    BaseDeDonnees.Show_Find(TheSeason.ShowId);

                    Application.DoEvents();
                    // The freshly drawn bitmap is both saved to the cache and used as the preview
                    // background, so the same instance serves both.
                    var TheBitmap = Dessin.Series_MakeScreenSeason(TheSeason);

                    // LastEdit is set before the file is saved, so the file's write time ends up
                    // later than LastEdit and the next call finds the cache fresh.
                    TheSeason.LastEdit = DateTime.Now;

                    //Laisser le temps à GDI de savoir son dump est fini
                    Thread.Sleep(20);

                    TheBitmap.Save(PathFileScreen, ImageFormat.Jpeg);


                    pictureBoxPreview.BackgroundImage.DisposeAndNull();
                    pictureBoxPreview.BackgroundImage = null;
                    pictureBoxPreview.BackgroundImage = TheBitmap;

                    Cursor = Cursors.Default;
                }
                else
                {
                    pictureBoxPreview.BackgroundImage.DisposeAndNull();
                    pictureBoxPreview.BackgroundImage = null;
                    // On the cached path, the preview is read from the saved JPEG instead of being
                    // drawn again.
                    pictureBoxPreview.BackgroundImage = Dessin.ImageFromFile(PathFileScreen);
                }
                Application.DoEvents();
            }

        }

        /// <summary>
        /// Composes the show preview from three cached pictures: a JPEG base used as background and
        /// two PNG overlays for the overview and the actors. ShowActors picks which overlay becomes
        /// the foreground Image.
        /// </summary>
        private void ShowScreenSeriesInPreview(ShowXML TheShow, bool ShowActors)
        {
            var mdt_templateFile = File.GetLastWriteTime(Templates.FullPathTemplateFile);
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();


            //Image in Cache
            var NeedRefresh = false;
            // All three files are keyed by show id in the export cache; for example, show 42 uses
            // 42_Base.jpg, 42_Overview.png and 42_Actors.png.
            var PathFileScreenBase = Init.FolderCacheExportSeries + '\\' + TheShow.Id + "_Base.jpg";
            var PathFileScreenOverview = Init.FolderCacheExportSeries + '\\' + TheShow.Id + "_Overview.png";
            var PathFileScreenActors = Init.FolderCacheExportSeries + '\\' + TheShow.Id + "_Actors.png";


            Image BitmapShow = null;
            Image BitmapOverview = null;
            Image BitmapActors = null;

            // Only the base and overview files decide whether the cache exists; the
            // non-short-circuit & evaluates both checks.
            if (Fichiers.Exists(PathFileScreenBase) & Fichiers.Exists(PathFileScreenOverview))
            {


                var mdt_ImageScreen = File.GetLastWriteTime(PathFileScreenBase);
                if (Templates.IsSameTemplates())
                {
                    mdt_templateFile = mdt_ImageScreen;
                }

                // The same staleness rule as for seasons applies: rebuild when LastEdit is newer
                // than the base picture or the base picture is older than the template, with the
                // latter cancelled by IsSameTemplates.
                if (TheShow.LastEdit > mdt_ImageScreen || mdt_ImageScreen < mdt_templateFile)
                {
                    NeedRefresh = true;
                }
            }
            else
            {
                NeedRefresh = true;
            }

            //on refait l'image de preview
            if (NeedRefresh)
            {
                Application.DoEvents();

                // The base picture is drawn first, and any old base file is deleted before the new
                // one is saved to the same path.
                BitmapShow = Dessin.Series_MakeScreenSeries(TheShow);

                if (Fichiers.Exists(PathFileScreenBase))
                    File.Delete(PathFileScreenBase);

                // LastEdit is set and persisted with ShowXML_Update before the base file is
                // written, so the saved file is newer than the stored LastEdit and the next call
                // reuses the cache.
                TheShow.LastEdit = DateTime.Now;

                //Laisser le temps à GDI de savoir son dump est fini
                Thread.Sleep(20);

                BaseDeDonnees.ShowXML_Update(TheShow);

                BitmapShow.Save(PathFileScreenBase, ImageFormat.Jpeg);

                //overview
                BitmapOverview = Dessin.Series_MakeScreenSeriesOverview(TheShow, Dessin.TypeArrow.Start);
                // Both overlays are rebuilt together with the base, with TypeArrow.Start for the
                // overview and TypeArrow.End for the actors picture.
                BitmapOverview.Save(PathFileScreenOverview, ImageFormat.Png);

                //Actors
                BitmapActors = Dessin.Series_MakeScreenSeriesActors(TheShow, Dessin.TypeArrow.End);
                BitmapActors.Save(PathFileScreenActors, ImageFormat.Png);
            }
            else
            {
                // On the cached path, all three pictures are read back from disk instead of being
                // redrawn.
                BitmapShow = Dessin.ImageFromFile(PathFileScreenBase);
                BitmapOverview = Dessin.ImageFromFile(PathFileScreenOverview);
                BitmapActors = Dessin.ImageFromFile(PathFileScreenActors);
            }

            //Preview
            pictureBoxPreview.BackgroundImage.DisposeAndNull();
            pictureBoxPreview.BackgroundImage = null;
            // A null base leaves the preview without a background.
            if (BitmapShow != null)
            {
                pictureBoxPreview.BackgroundImage = BitmapShow;
            }


            Application.DoEvents();

            // The overlay goes into Image, which a PictureBox draws over BackgroundImage, so
            // switching between overview and actors keeps the same background.
            if (ShowActors)
            {
                pictureBoxPreview.Image = BitmapActors;
            }
            else
            { 
pictureBoxPreview.Image = BitmapOverview;
}

            Cursor = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Double-clicking a wallpaper makes it the selected fanart of the level named by
        /// LevelSerie_Selected. The same list serves the show, season and episode levels.
        /// </summary>
        private void listViewFanartsSeries_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listViewFanartsSeries.SelectedItems.Count > 0)
            {
                var newselect = listViewFanartsSeries.SelectedItems[0].Tag.ToString();
                switch (LevelSerie_Selected)
                {
                    case LevelSeries_Selected.Show:
                        // Nothing changes when the clicked wallpaper is already the show's
                        // selection.
                        if (Show_LastSelected.Image_FanartSelected != newselect)
                        {
                            Show_LastSelected.Image_FanartSelected = newselect;
                            Show_LastSelected.LastEdit = DateTime.Now;

                            foreach (ListViewItem item in listViewFanartsSeries.Items)
                            {
                                item.Text = "";
                            }
                            listViewFanartsSeries.SelectedItems[0].Text = Dico.Trad("Selected");


                            ShowScreenSeriesInPreview(Show_LastSelected, false);
                        }
                        break;
                    case LevelSeries_Selected.Season:
                        if (Season_LastSelected.Image_FanartSelected != newselect)
                        {
                            Season_LastSelected.Image_FanartSelected = newselect;
                            Season_LastSelected.LastEdit = DateTime.Now;



                            foreach (ListViewItem item in listViewFanartsSeries.Items)
                            {
                                item.Text = "";
                            }
                            listViewFanartsSeries.SelectedItems[0].Text = Dico.Trad("Selected");

                            {
                                //on indique toutes les épisodes de la saison ont changé pour la sauvegarde
                                var TheEpisodes = BaseDeDonnees.Episode_GetEpisodes_From_Season(Season_LastSelected);
                                // A null episode list from the lookup skips the stamping step.
                                if (TheEpisodes != null)
                                {
                                    foreach (var TheEpisode in TheEpisodes)
                                    {
                                        TheEpisode.LastEdit = DateTime.Now;
                                    }
                                }
                            }
                            // The season's LastEdit was just set to now, so this call treats the
                            // cached season picture as stale and draws it again.
                            ShowScreenSeasonInPreview(Season_LastSelected);

                            // Deletes the cached base episode picture for the season, named
                            // <ShowId>_S<nn>_BaseEpisode.jpg with a two-digit season, so season 3
                            // of show 42 gives 42_S03_BaseEpisode.jpg. Any error while deleting is
                            // swallowed.
                            try
                            {
                                //on essaye de supprimer l'image des episodes pour que la modification soit prise en compte
                                var TheFilePath = Init.FolderCacheExportSeries + '\\' + Season_LastSelected.ShowId +
                                                  "_S" + Season_LastSelected.SeasonNumber.ToString("00") +
                                                  "_BaseEpisode.jpg";
                                if (Fichiers.Exists(TheFilePath))
                                {
                                    File.Delete(TheFilePath);
                                }
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                        break;
                    case LevelSeries_Selected.Episode:
                        if (Episode_LastSelected.Image_FanartSelected != newselect)
                        {
                            Episode_LastSelected.Image_FanartSelected = newselect;
                            // For an episode, only its own selection and LastEdit change, and
                            // TreeViewSelect then redisplays it.
                            Episode_LastSelected.LastEdit = DateTime.Now;

                            foreach (ListViewItem item in listViewFanartsSeries.Items)
                            {
                                item.Text = "";
                            }
                            listViewFanartsSeries.SelectedItems[0].Text = Dico.Trad("Selected");

                            Episode_LastSelected.LastEdit = DateTime.Now;
                            TreeViewSelect();

                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Builds the poster gallery under the same rules as the banner gallery: the first entry is
        /// the default selection, local imports are read instead of downloaded, failed images are
        /// skipped, and indexes count only added thumbnails.
        /// </summary>
        private void Rempli_Images_Poster_Serie(ShowXML Show_Selected)
        {
            imageListPostersSeries.Images.Clear();
            listViewPostersSeries.Items.Clear();
            var ImgSelectIndex = -1;
            if (Show_Selected.Images_Posters != null)
            {
                if (Show_Selected.Images_PosterSelected == null && Show_Selected.Images_Posters.Count > 0)
                {
                    Show_Selected.Images_PosterSelected = Show_Selected.Images_Posters[0];
                }


                for (var i = 0; i < Show_Selected.Images_Posters.Count; i++)
                {
                    Photo pht = null;
                    if (Show_Selected.Images_Posters[i].IndexOf("\\Import_") > -1)
                    {
                        pht = new Photo(Init.FolderCacheSeriesHD + Show_Selected.Images_Posters[i]);
                    }
                    else
                    {
                        pht =
                            new Photo(TVTools.DownloadImageSerie(Show_Selected.Id,
                                new Uri(Show_Selected.Images_Posters[i]),
                                TVTools.TypeImageSerie.Poster, out DummyBool));
                    }
                    if (pht.Image != null)
                    {
                        pht.Resize(imageListPostersSeries.ImageSize.Width, imageListPostersSeries.ImageSize.Height, true, true);
                        if (pht.Image != null)
                        {
                            imageListPostersSeries.Images.Add(pht.Image);

                            ImgSelectIndex++;
                            var item = new ListViewItem("", ImgSelectIndex)
                            {
                                Tag = Show_Selected.Images_Posters[i]
                            };

                            if (Show_Selected.Images_PosterSelected == Show_Selected.Images_Posters[i])
                                item.Text = Dico.Trad("Selected");



                            listViewPostersSeries.Items.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the wallpaper gallery for the show level from Images_Fanarts, using the FanartSD
        /// download type. Rempli_Images_Fanarts_Season refills the same list view and image list
        /// for seasons.
        /// </summary>
        private void Rempli_Images_Fanarts_Serie(ShowXML Show_Selected)
        {
            imageListFanartsSeries.Images.Clear();
            listViewFanartsSeries.Items.Clear();
            var ImgSelectIndex = -1;
            if (Show_Selected.Images_Fanarts != null)
            {
                if (Show_Selected.Image_FanartSelected == null && Show_Selected.Images_Fanarts.Count > 0)
                {
                    Show_Selected.Image_FanartSelected = Show_Selected.Images_Fanarts[0];
                }


                for (var i = 0; i < Show_Selected.Images_Fanarts.Count; i++)
                {
                    Photo pht = null;
                    if (Show_Selected.Images_Fanarts[i].IndexOf("\\Import_") > -1)
                    {
                        pht = new Photo(Init.FolderCacheSeriesHD + Show_Selected.Images_Fanarts[i]);
                    }
                    else
                    {
                        pht =
                            new Photo(TVTools.DownloadImageSerie(Show_Selected.Id,
                                new Uri(Show_Selected.Images_Fanarts[i]),
                                TVTools.TypeImageSerie.FanartSD, out DummyBool));
                    }
                    if (pht.Image != null)
                    {
                        pht.Resize(imageListFanartsSeries.ImageSize.Width, imageListFanartsSeries.ImageSize.Height, true, true);
                        if (pht.Image != null)
                        {
                            imageListFanartsSeries.Images.Add(pht.Image);

                            ImgSelectIndex++;
                            var item = new ListViewItem("", ImgSelectIndex)
                            {
                                Tag = Show_Selected.Images_Fanarts[i]
                            };

                            if (Show_Selected.Image_FanartSelected == Show_Selected.Images_Fanarts[i])
                                item.Text = Dico.Trad("Selected");

                            listViewFanartsSeries.Items.Add(item);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The thumbnails are the parent show's wallpapers; only the selection,
        /// Image_FanartSelected, is read from and stored on the season.
        /// </summary>
        private void Rempli_Images_Fanarts_Season(SeasonXML Season_Selected)
        {
            var TheShow = BaseDeDonnees.Show_Find(Season_Selected.ShowId);
            imageListFanartsSeries.Images.Clear();
            listViewFanartsSeries.Items.Clear();
            var ImgSelectIndex = -1;
            if (TheShow.Images_Fanarts != null)
            {
                // A season with no wallpaper chosen takes the show's first one.
                if (Season_Selected.Image_FanartSelected == null && TheShow.Images_Fanarts.Count > 0)
                {
                    Season_Selected.Image_FanartSelected = TheShow.Images_Fanarts[0];
                }


                for (var i = 0; i < TheShow.Images_Fanarts.Count; i++)
                {
                    Photo pht = null;
                    if (TheShow.Images_Fanarts[i].IndexOf("\\Import_") > -1)
                    {
                        pht = new Photo(Init.FolderCacheSeriesHD + TheShow.Images_Fanarts[i]);
                    }
                    else
                    {
                        pht =
                            new Photo(TVTools.DownloadImageSerie(TheShow.Id,
                                new Uri(TheShow.Images_Fanarts[i]),
                                TVTools.TypeImageSerie.FanartSD, out DummyBool));
                    }
                    if (pht.Image != null)
                    {
                        pht.Resize(imageListFanartsSeries.ImageSize.Width, imageListFanartsSeries.ImageSize.Height, true, true);
                        if (pht.Image != null)
                        {
                            imageListFanartsSeries.Images.Add(pht.Image);

                            ImgSelectIndex++;
                            var item = new ListViewItem("", ImgSelectIndex)
                            {
                                Tag = TheShow.Images_Fanarts[i]
                            };

                            if (Season_Selected.Image_FanartSelected == TheShow.Images_Fanarts[i])
                                item.Text = Dico.Trad("Selected");

                            listViewFanartsSeries.Items.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the season image gallery from List_Images_Saison, downloading under the season's
        /// ShowId with the Season type. Unlike the other galleries, it sets no default selection.
        /// </summary>
        private void Rempli_Images_Seasons_Serie(SeasonXML Season_Select)
        {

            imageListSeasonsSeries.Images.Clear();
            listViewSeasonsSeries.Items.Clear();
            var ImgSelectIndex = -1;
            if (Season_Select.List_Images_Saison != null)
            {
                for (int i = 0; i < Season_Select.List_Images_Saison.Count; i++)
                {
                    Photo pht = null;
                    if (Season_Select.List_Images_Saison[i].IndexOf("\\Import_") > -1)
                    {
                        pht = new Photo(Init.FolderCacheSeriesHD + Season_Select.List_Images_Saison[i]);
                    }
                    else
                    {
                        pht =
                            new Photo(TVTools.DownloadImageSerie(Season_Select.ShowId,
                                new Uri(Season_Select.List_Images_Saison[i]),
                                TVTools.TypeImageSerie.Season, out DummyBool));
                    }
                    if (pht.Image != null)
                    {
                        pht.Resize(imageListSeasonsSeries.ImageSize.Width, imageListSeasonsSeries.ImageSize.Height, true, true);
                        if (pht.Image != null)
                        {
                            imageListSeasonsSeries.Images.Add(pht.Image);

                            ImgSelectIndex++;
                            var item = new ListViewItem("", ImgSelectIndex)
                            {
                                Tag = Season_Select.List_Images_Saison[i]
                            };
                            // The caption compares against
                            // Season_LastSelected.ImageSeason_Selected rather than a field of the
                            // parameter.
                            if (Season_LastSelected.ImageSeason_Selected == Season_Select.List_Images_Saison[i])
                                item.Text = Dico.Trad("Selected");


                            item.ToolTipText = Dico.Trad("Double click to select");


                            listViewSeasonsSeries.Items.Add(item);
                        }
                    }
                }
            }
        }
    }
}
