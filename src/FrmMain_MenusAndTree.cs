/*
 * Translates the main form's captions, handles the Settings, Analysis and Export menu items, and
 * builds the navigation tree of films, series, other videos and persons from BaseDeDonnees. The
 * settings, scan and export handlers each end by rebuilding all or part of the tree, so that
 * edits, new files or exports show up at once. ChargeTreeviewVideo fills the TreeMenuPersons
 * field, which RechargeTreeviewPerson later reuses to refresh only the persons branch. Each tree
 * node's Tag holds a kind prefix followed by ids, such as "Video:", "Serie:", "Season:",
 * "Episode:", "Persons:" or "Arbo:". The current FiltreTree.Filter decides which films and
 * episodes get a node.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using Declarations;
using Declarations.Events;
using Declarations.Media;
using Declarations.Players;
using Implementation;

using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using TMDbLib.Objects.General;
using TVDBSharp.Models;
using MyDuneVideo;
using System.Security.Cryptography.X509Certificates;
using TVDBSharp;
using System.Data.Common;
using TMDbLib;
using TMDbLib.Objects;
using TMDbLib.Client;
using TMDbLib.Objects.Movies;
using TMDbLib.Objects.Search;

namespace MyDuneVideo
{
    public partial class FrmMain : Form
    {
        #region Language
        /// <summary>
        /// Sets every visible caption and tooltip from Dico.Trad in the current language; it is
        /// called again after the settings dialog closes, so a language change takes effect without
        /// a restart.
        /// </summary>
        private void Traduction()
        {


            //En fonction de la langue:
            Cursor = Cursors.WaitCursor;
            // Pumps pending messages so the wait cursor is drawn before the long run of caption
            // updates starts.
            Application.DoEvents();

            // Only the fixed prefix is looked up in the dictionary; the language name from
            // Dico.LanguageInClear is appended untranslated.
            translateInToolStripMenuItem.Text = Dico.Trad("Try to translate in ") + " " + Dico.LanguageInClear;
            this.donationToolStripMenuItem.ToolTipText = Dico.Trad("Like this software, thank you for helping me to develop this software;-)");
            this.donationToolStripMenuItem.Text = Dico.Trad("Donations");

            // Movie
            groupBoxInfoVideo.Text = Dico.Trad("Info Video");
            tabPageInfos.Text = Dico.Trad("Informations");
            tabPagePoster.Text = Dico.Trad("Posters");
            tabPageFanArt.Text = Dico.Trad("Wallpapers");
            tabPageStream.Text = Dico.Trad("Streams");
            tabPageActors.Text = Dico.Trad("Actors");
            tabPageCrews.Text = Dico.Trad("Staff");
            this.toolStripProgressBarDownloadYoutube.ToolTipText = Dico.Trad("Youtube downloading");
            this.labelInfoTitle.Text = Dico.Trad("Title");
            this.labelInfoOriginalTitle.Text = Dico.Trad("Original Title");
            this.labelInfoGenres.Text = Dico.Trad("Genres");
            this.labelInfoOverview.Text = Dico.Trad("Overview");
            this.groupBoxInfoPerson.Text = Dico.Trad("Informations Person");
            this.buttonFindAnotherFilm.Text = Dico.Trad("Change Title of Film");
            this.buttonApplyModifications.Text = Dico.Trad("Apply changes");
            this.labelTrailer.Text = Dico.Trad("Movie trailer") + ":";
            this.labelFilmsOfPerson.Text = Dico.Trad("In your library");
            this.labelPersonHomepage.Text = Dico.Trad("Homepage") + ":";

            exportToolStripMenuItem.Text = Dico.Trad("Export");
            this.validatedToolStripMenuItem.Text = Dico.Trad("Validated");
            this.nonVuToolStripMenuItem.Text = Dico.Trad("Not seen");

            this.deleteToolStripMenuItem.Text = Dico.Trad("Delete");
            this.dontExportToolStripMenuItem.Text = Dico.Trad("No Export");
            scanneToolStripMenuItem.Text = Dico.Trad("Analysis");

            filterToolStripMenuItem.Text = Dico.Trad("Filter");
            NotVisible_ToolStripMenuItem.Text = Dico.Trad("Not visible");
            New_ToolStripMenuItem.Text = Dico.Trad("Not validated");
            NotSeen_ToolStripMenuItem.Text = Dico.Trad("Not seen");
            Is3D_ToolStripMenuItem.Text = Dico.Trad("3D");
            Adult_ToolStripMenuItem.Text = Dico.Trad("Adult");
            All_ToolStripMenuItem.Text = Dico.Trad("All");
            NoExport_ToolStripMenuItem.Text = Dico.Trad("No Export");
            NewArrivalToolStripMenuItem.Text = Dico.Trad("New arrivals");
            // Filter tooltips use each menu item's Tag as the lookup key, so every one of these
            // items needs a non-null Tag; calling ToString on a null Tag throws
            // NullReferenceException.
            All_ToolStripMenuItem.ToolTipText = Dico.Trad(All_ToolStripMenuItem.Tag.ToString());
            NewArrivalToolStripMenuItem.ToolTipText = Dico.Trad(NewArrivalToolStripMenuItem.Tag.ToString());
            New_ToolStripMenuItem.ToolTipText = Dico.Trad(New_ToolStripMenuItem.Tag.ToString());
            NotSeen_ToolStripMenuItem.ToolTipText = Dico.Trad(NotSeen_ToolStripMenuItem.Tag.ToString());
            NoExport_ToolStripMenuItem.ToolTipText = Dico.Trad(NoExport_ToolStripMenuItem.Tag.ToString());
            NotVisible_ToolStripMenuItem.ToolTipText = Dico.Trad(NotVisible_ToolStripMenuItem.Tag.ToString());
            Is3D_ToolStripMenuItem.ToolTipText = Dico.Trad(Is3D_ToolStripMenuItem.Tag.ToString());
            Adult_ToolStripMenuItem.ToolTipText = Dico.Trad(Adult_ToolStripMenuItem.Tag.ToString());
            this.radioButton3D_SBS.Text = Dico.Trad("Side by side");
            this.radioButton3D_TopandBottom.Text = Dico.Trad("Top and bottom");
            this.MenuItemConfig.Text = Dico.Trad("Settings");
            this.importPosterFromTheDiskToolStripMenuItem.Text = Dico.Trad("Add poster from the disk");
            this.addToolStripMenuFanArtFromVideo.Text = Dico.Trad("Add fan art from the video");
            this.importToolStripMenuItemFromDisc.Text = Dico.Trad("Add fan art from the disk");
            groupBoxStreamVideo.Text = Dico.Trad("Video");
            groupBoxStreamAudio.Text = Dico.Trad("Audios");
            groupBoxStreamSubTitle.Text = Dico.Trad("Subtitles");
            // Here the lowercase language name is part of the string passed to Trad, so the lookup
            // key differs for each language, unlike the caption on translateInToolStripMenuItem.
            this.buttonFindSubtitle.Text = Dico.Trad("Try to find the subtitles in " + Dico.LanguageInClear.ToLower()) + "...";
            this.buttonInfoManual.Text = Dico.Trad("Pass this video with manualy informations");
            this.changeOrAddImagePersonToolStripMenuItem.Text = Dico.Trad("Add or change photo");
            this.deleteImagePersonToolStripMenuItem.Text = Dico.Trad("Delete this photo");
            this.tryToFindImageAutomatilyToolStripMenuItem.Text = Dico.Trad("Try to find one picture automatically, maybe a new one.");
            this.buttonApplyChangePerson.Text = Dico.Trad("Apply");

            // Series:
            try
            { this.groupBoxInfoSeries.Text = Dico.Trad("Info Serie"); }
            catch { }
            // Each series caption sits in its own empty try/catch, so an exception on one caption
            // is swallowed and the remaining captions are still set.
            try
            { this.tabPageSeriesPoster.Text = Dico.Trad("Posters"); }
            catch { }
            try
            {
                this.tabPageSeriesFanart.Text = Dico.Trad("Wallpapers");
            }
            catch { }
            try
            {
                this.tabPageSeriesStreams.Text = Dico.Trad("Streams");
            }
            catch { }
            try
            {
                this.tabPageSeriesSeason.Text = Dico.Trad("Seasons");
            }
            catch { }
            try
            {
                this.tabPageSeriesActors.Text = Dico.Trad("Actors");
            }
            catch { }
            try
            {
                this.tabPageSeriesBanner.Text = Dico.Trad("Banners");
            }
            catch { }
            // This menu item's Tag also serves as its translation key, so its caption follows
            // whatever text the Tag holds.
            this.findLastInformationsAboutThisEpisodeToolStripMenuItem.Text = Dico.Trad(this.findLastInformationsAboutThisEpisodeToolStripMenuItem.Tag.ToString());
            this.buttonFindSubTitleSeries.Text = Dico.Trad("Try to find the subtitles in " + Dico.LanguageInClear.ToLower()) + "...";
            toolStripMenuItemEpisodeDelete.Text = Dico.Trad("Delete");
            this.toolStripMenuItemEpisodeNotSeen.Text = Dico.Trad("Not seen");
            toolStripMenuItemEpisodeValidated.Text = Dico.Trad("Validated");

            this.toolStripMenuSeasonDelete.Text = Dico.Trad("Delete");
            toolStripMenuSeasonNotSeen.Text = Dico.Trad("Not seen");
            toolStripMenuSeasonValidate.Text = Dico.Trad("Validated");
            this.buttonApplyModifSeries.Text = Dico.Trad("Apply changes");
            labelGenresSeries.Text = Dico.Trad("Genre");
            this.buttonFindSeries.Text = Dico.Trad("Find another name");
            this.Series_addToolStripMenuFanArtFromVideo.Text = Dico.Trad("Add fan art from the video");
            this.Series_importToolStripMenuItemFromDisc.Text = Dico.Trad("Add fan art from the disk");

            //Trailer youtube
            this.toolStripMenuYoutubeOpenFile.Text = Dico.Trad("Browse in explorer the Youtube file for Trailer of this movie");
            this.toolStripMenuYoutubeEdit.Text = Dico.Trad("Edit the Youtube link for Trailer of this movie");
            this.toolStripMenuYoutubeClear.Text = Dico.Trad("Delete the Youtube link for Trailer of this movie");

            // Restores the normal cursor and pumps messages so the new captions are painted at
            // once.
            Cursor = Cursors.Default;
            Application.DoEvents();

        }
        #endregion


        #region   Menu Setting
        /// <summary>
        /// Opens the configuration dialog modally, then applies what it changed: the tree is
        /// rebuilt, stale persons are refreshed, captions are retranslated and the remembered
        /// filter value is reloaded.
        /// </summary>
        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            // The dialog is constructed while the wait cursor is showing; the cursor is reset
            // before ShowDialog so the modal window opens with a normal cursor.
            MyDuneVideo.FrmConfig FrmCfg = new MyDuneVideo.FrmConfig();
            this.Cursor = Cursors.Default;
            Application.DoEvents();
            FrmCfg.ShowDialog();
            // The dialog is disposed right after it closes, because a form shown with ShowDialog
            // is not disposed automatically.
            FrmCfg.Dispose();
            // reloadArbo is a shared flag set elsewhere; it is cleared after the rebuild so the
            // next settings visit does not reload the tree again needlessly.
            if (BaseDeDonnees.reloadArbo)
            {
                ChargeTreeviewVideo();
                BaseDeDonnees.reloadArbo = false;
            }
            if (BaseDeDonnees.RemovePersonWithoutVideoNew)
            {
                // The flag is cleared before the reload; only the persons branch is rebuilt, and
                // the video branch is left as it is.
                BaseDeDonnees.RemovePersonWithoutVideoNew = false;
                RechargeTreeviewPerson();
            }
            Traduction();//On rafraichi le Dico au cas où le language ce serait modifié

            // A RememberFilters value of "-1" gives -1; any other value makes RememberFiltersValue
            // be parsed as an int. For example, RememberFilters "0" with RememberFiltersValue "3"
            // gives 3, and a non-numeric value makes int.Parse throw FormatException.
            Init.RememberFiltersValue = Init.OthersOptions.GetAttributeValue("RememberFilters") == "-1" ? -1 : int.Parse(Init.OthersOptions.GetAttributeValue("RememberFiltersValue"));
        }
        #endregion

        #region   Menu Scanner export
        /// <summary>
        /// Runs the library scan synchronously on the UI thread; the whole form and both menu items
        /// are disabled for the duration so the tree cannot be used while the database changes.
        /// </summary>
        private void scanneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            scanneToolStripMenuItem.Enabled = false;
            exportToolStripMenuItem.Enabled = false;
            Application.DoEvents();
            // Scanning blocks until it returns; the Application.DoEvents call just before it lets
            // the disabled state be painted first.
            Scanne.Scanning();
            // Closes the shared progress window that Scanne exposes as FenetreInfo.
            Scanne.FenetreInfo.Close();
            this.Enabled = true;
            this.Focus();
            // The detail panels are hidden because the rebuild below clears the tree and its
            // selection, which would leave them showing a video that is no longer selected.
            groupBoxInfoSeries.Visible = false;
            groupBoxInfoPerson.Visible = false;
            groupBoxInfoVideo.Visible = false;
            ChargeTreeviewVideo();
            scanneToolStripMenuItem.Enabled = true;
            exportToolStripMenuItem.Enabled = true;
        }
        /// <summary>
        /// Exports the whole library, but only if ValideExport accepts the destination; otherwise
        /// it shows an error and changes nothing.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Valide chemin export 
            if (!ValideExport())
            {
                MessageBox.Show(Dico.Trad("I can't export to the destination !!!") + "\n"
                                + Dico.Trad("Please, check your destination.") + "\n"
                                + Dico.Trad("Maybe, isn't avaible or disconnected, or other.") + "\n"
                                + Dico.Trad("Please, check your settings."), Dico.Trad("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                scanneToolStripMenuItem.Enabled = false;
                exportToolStripMenuItem.Enabled = false;
                this.Enabled = false;
                // Templates are loaded before ExportAll, presumably because the export is rendered
                // from them.
                Templates.Charge_Template();
                Application.DoEvents();
                Export.ExportAll();
                // Re-enables the form and rebuilds the tree, so node icons that depend on export
                // state are refreshed after the export.
                this.Enabled = true;
                this.Focus();
                groupBoxInfoSeries.Visible = false;
                groupBoxInfoPerson.Visible = false;
                groupBoxInfoVideo.Visible = false;
                ChargeTreeviewVideo();
                scanneToolStripMenuItem.Enabled = true;
                exportToolStripMenuItem.Enabled = true;
            }
            // Closes the progress window in both branches, including when validation failed.
            Scanne.FenetreInfo.Close();
        }
        /// <summary>
        /// On hover, shows the tooltip and writes the last scan time into the status bar; the
        /// status text is emptied if no scan has been recorded.
        /// </summary>
        private void scanneToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            scanneToolStripMenuItem.ToolTipText = Dico.Trad(scanneToolStripMenuItem.Tag.ToString());
            // Guards against a missing config value, since GetAttributeValue would otherwise fail.
            if (Init.ExportDateConfig.Value != null)
            {//Si non null sinon crash
                // The stored text is compared with ToString of default(DateTime) in the current
                // culture, which is the value written when no scan has happened; only a different
                // value is parsed and shown.
                string temp = Init.ExportDateConfig.GetAttributeValue("LastScan");
                DateTime DT = new DateTime();
                // DateTime.Parse uses the current culture, so the stored text must be in a format
                // that culture can read, or Parse throws FormatException.
                if (temp != DT.ToString())
                { toolStripStatusLabel_Help_Info.Text = Dico.Trad("Last scan:") + " " + DateTime.Parse(Init.ExportDateConfig.GetAttributeValue("LastScan")).ToShortDateString() + " " + DateTime.Parse(Init.ExportDateConfig.GetAttributeValue("LastScan")).ToShortTimeString(); }
                else
                { toolStripStatusLabel_Help_Info.Text = ""; }
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Clears the status text that the MouseEnter handler set.
        /// </summary>
        private void scanneToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }

        /// <summary>
        /// Same pattern as the scan hover, but it reads the LastExport attribute and labels it as
        /// the last export.
        /// </summary>
        private void exportToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            exportToolStripMenuItem.ToolTipText = Dico.Trad(exportToolStripMenuItem.Tag.ToString());
            string temp = Init.ExportDateConfig.GetAttributeValue("LastExport");
            DateTime DT = new DateTime();
            if (temp != DT.ToString())
            { toolStripStatusLabel_Help_Info.Text = Dico.Trad("Last export:") + " " + DateTime.Parse(Init.ExportDateConfig.GetAttributeValue("LastExport")).ToShortDateString() + " " + DateTime.Parse(Init.ExportDateConfig.GetAttributeValue("LastExport")).ToShortTimeString(); }
            else
            { toolStripStatusLabel_Help_Info.Text = ""; }
        }
        /// <summary>
        /// Clears the status text that the MouseEnter handler set.
        /// </summary>
        private void exportToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        #endregion

        #region Other procedures
        /// <summary>
        /// Clears the preview picture and hides all three detail panels and the player, returning
        /// the right-hand side to an empty state.
        /// </summary>
        private void resetPreview()
        {
            // Disposes the images through the DisposeAndNull helper, then also sets each property
            // to null so the PictureBox does not keep a reference to a disposed image.
            pictureBoxPreview.BackgroundImage.DisposeAndNull();
            pictureBoxPreview.BackgroundImage = null;
            pictureBoxPreview.Image.DisposeAndNull();
            pictureBoxPreview.Image = null;
            groupBoxInfoVideo.Visible = false;
            groupBoxInfoSeries.Visible = false;
            groupBoxInfoPerson.Visible = false;
            // Calls ShowPlayer with false, an empty path, zero and a fresh StreamVideo, so no
            // stream details remain from the previous video.
            ShowPlayer(false, "", 0, new InfoStreams.StreamVideo());
        }
        /// <summary>
        /// Rebuilds the whole tree from the database: a "Video" root holding Films and Series, then
        /// a Persons root. Films and episodes are kept or dropped according to FiltreTree.Filter.
        /// </summary>
        private void ChargeTreeviewVideo()
        {
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            // Resets the selection level, because Nodes.Clear below removes whatever node was
            // selected.
            The_Level_Selected = Level_Selected.Nothing;
            treeViewInfo.Nodes.Clear();
            // Holds exactly two children of the Video root: index 0 for Films and index 1 for
            // Series.
            TreeNode[] TreeMenu = new TreeNode[2];
            // These root nodes have no children. They stay in the tree only when the filter leaves
            // no film or no series; otherwise they are replaced further down.
            TreeNode MenuNodeFilms = new TreeNode(Dico.Trad("Films"));
            MenuNodeFilms.ImageIndex = imageListTreeview.Images.IndexOfKey("Film0000");
            MenuNodeFilms.SelectedImageIndex = imageListTreeview.Images.IndexOfKey("Films0000");
            MenuNodeFilms.Tag = "Arbo:1";
            MenuNodeFilms.Name = "Films";
            TreeNode MenuNodeSerie = new TreeNode(Dico.Trad("Series"));
            MenuNodeSerie.ImageIndex = imageListTreeview.Images.IndexOfKey("Series0000");
            MenuNodeSerie.SelectedImageIndex = imageListTreeview.Images.IndexOfKey("Series0000");
            MenuNodeSerie.Tag = "Arbo:2";
            MenuNodeSerie.Name = "Series";
            TreeNode MenuNodeOther = new TreeNode(Dico.Trad("Other"));
            MenuNodeOther.ImageIndex = imageListTreeview.Images.IndexOfKey("Perso0000");
            MenuNodeOther.SelectedImageIndex = imageListTreeview.Images.IndexOfKey("Perso0000");
            MenuNodeOther.Tag = "Arbo:3";
            MenuNodeOther.Name = "Other";


            // Loads every video with a non-empty FullPath; a second lookup below fetches the full
            // record for each film.
            VideoBasic[] AllVideos = BaseDeDonnees.FindCollectionVideos(VideoBasic.LeType.All, "FullPath <> ''");
            // The arrays start empty and grow by one element per accepted item with Array.Resize.
            TreeNode[] FilmsNodes = new TreeNode[0];
            TreeNode[] SeriesNodes = new TreeNode[0];
            TreeNode[] OtherNodes = new TreeNode[0];

            //Films
            for (int j = 0; j < AllVideos.Length; j++)
            {
                //Findcategories                                        
                switch (AllVideos[j].Type)
                {
                    //Films root
                    case VideoBasic.LeType.Film:
                        // The full Video record is needed because the filter and the icon read its
                        // Extra, _3D and Adult fields.
                        Video vvideo = BaseDeDonnees.FindVideo(AllVideos[j].num);
                        bool choix = false;
                        // choix decides whether the film gets a node. Each filter tests a single
                        // field; All accepts everything, and an unknown filter accepts nothing.
                        switch (FiltreTree.Filter)
                        {
                            case FilterTree.TheFilter.All:
                                choix = true;
                                break;
                            case FilterTree.TheFilter.Not_Visible:
                                // Not_Visible keeps only films whose file no longer exists on
                                // disk.
                                choix = !System.IO.File.Exists(vvideo.FullPath);
                                break;
                            case FilterTree.TheFilter.New:
                                choix = vvideo.Extra.Unchecked;
                                break;
                            case FilterTree.TheFilter.No_Export:
                                choix = vvideo.Extra.NoExport;
                                break;
                            case FilterTree.TheFilter.NotSeen:
                                choix = vvideo.Extra.NonVu;
                                break;
                            case FilterTree.TheFilter.Is_3D:
                                choix = vvideo._3D > 0;
                                break;
                            case FilterTree.TheFilter.Adult:
                                choix = vvideo.Adult;
                                break;
                            case FilterTree.TheFilter.NewArrival:
                                // A film counts as a new arrival only if DateAdded has been set
                                // and is later than its LastExport. For example, a film added
                                // after the last export passes, while one with a default DateAdded
                                // never does.
                                choix = vvideo.Extra.DateAdded !=default(DateTime) && vvideo.Extra.DateAdded > vvideo.Extra.LastExport;
                                break;
                            default:
                                break;
                        }
                        if (choix)
                        {
                            //Add node
                            string namenode = AllVideos[j].Title.Trim();

                            // Only films with a positive Id get the multi-CD suffix. For example,
                            // Is_MultiCD "2" turns "Title" into "Title (CD2)", and Update_MultiCD
                            // then stores the multi-CD state.
                            if (vvideo.Id > 0)
                            {
                                //Identifiant le multiCD et le Titre pour la fiche nfo
                                string st = vvideo.Is_MultiCD;
                                if (st != "")
                                {
                                    namenode += " (CD" + st + ")";
                                    BaseDeDonnees.Update_MultiCD(vvideo);
                                }
                            }
                            TreeNode TreeNodeFilms = new TreeNode(namenode);
                            // The node Name is the full file path and the Tag is "Video:" plus the
                            // record number, for example "Video:12".
                            TreeNodeFilms.Name = AllVideos[j].FullPath;
                            TreeNodeFilms.Tag = "Video:" + AllVideos[j].num.ToString();
                            TreeNodeFilms.ImageIndex = IndexIconTreeviewFromFilm(vvideo);
                            TreeNodeFilms.SelectedImageIndex = IndexIconTreeviewFromFilm(vvideo);
                            Array.Resize(ref FilmsNodes, FilmsNodes.Length + 1);
                            FilmsNodes[FilmsNodes.Length - 1] = TreeNodeFilms;
                        }
                        break;
                    //Others
                    case VideoBasic.LeType.Other:
                        Array.Resize(ref OtherNodes, OtherNodes.Length + 1);
                        TreeNode treeNodeOther = new TreeNode(AllVideos[j].Title.Trim());
                        treeNodeOther.Name = AllVideos[j].FullPath;
                        treeNodeOther.Tag = "Others:" + AllVideos[j].num.ToString();
                        treeNodeOther.ImageIndex = 2;
                        treeNodeOther.SelectedImageIndex = 2;
                        OtherNodes[OtherNodes.Length - 1] = treeNodeOther;
                        break;
                    default:
                        break;
                }
            }
            //Series

            FileSerieTV[] Videoseries = BaseDeDonnees.FileSerieTV_Find_All();
            // Temporary parent node, rebuilt over SeriesNodes after each accepted episode, so that
            // Nodes.Find can search every show and season added so far.
            TreeNode TreeNodesTempStorageShow = null;

            if (Videoseries != null)
            {
                for (int j = 0; j < Videoseries.Length; j++)
                {
                    {
                        //Filtre
                        EpisodeXML TheEpisode = BaseDeDonnees.Episode_Find(Videoseries[j].ShowId, Videoseries[j].SeasonNumber, Videoseries[j].EpisodeNumber);


                        bool choix = false;
                        // If no episode record matches, choix stays false and that file gets no
                        // node.
                        if (TheEpisode != null)
                        {
                            switch (FiltreTree.Filter)
                            {
                                case FilterTree.TheFilter.All:
                                    choix = true;
                                    break;
                                case FilterTree.TheFilter.Not_Visible:
                                    choix = !System.IO.File.Exists(Videoseries[j].FullPath);
                                    break;
                                case FilterTree.TheFilter.New:
                                    choix = TheEpisode.Extra.Unchecked;
                                    break;
                                case FilterTree.TheFilter.No_Export:
                                    choix = TheEpisode.Extra.NoExport;
                                    break;
                                case FilterTree.TheFilter.NotSeen:
                                    choix = TheEpisode.Extra.NotSeen;
                                    break;
                                case FilterTree.TheFilter.Is_3D:
                                    choix = TheEpisode.Extra._3D > 0;
                                    break;
                                case FilterTree.TheFilter.Adult:
                                    choix = TheEpisode.Extra.Adult;
                                    break;
                                case FilterTree.TheFilter.NewArrival:
                                    choix = TheEpisode.Extra.DateAdded !=default(DateTime) && TheEpisode.Extra.DateAdded > TheEpisode.Extra.LastExport;
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (choix)
                        {
                            //Choix Creation Node serie
                            //Series
                            TreeNode NodeShow;
                            // The show record is used for the node text and icon; the name is
                            // trimmed for display.
                            ShowXML TheShow = BaseDeDonnees.Show_Find(Videoseries[j].ShowId);
                            string name = TheShow.Name.Trim();
                            NodeShow = new TreeNode(name);
                            NodeShow.Text = name;
                            // Name and Tag are "Serie:" plus the show id, for example "Serie:42",
                            // which the duplicate check below searches for.
                            NodeShow.Name = "Serie:" + Videoseries[j].ShowId.ToString();
                            NodeShow.Tag = "Serie:" + Videoseries[j].ShowId.ToString();
                            NodeShow.ImageIndex = IndexIconTreeviewFromSerie(TheShow);
                            NodeShow.SelectedImageIndex = IndexIconTreeviewFromSerie(TheShow);
                            //la serie est'elle deja referencée ? 
                            if (TreeNodesTempStorageShow != null)
                            {
                                // A new show node is appended only if no node with the same
                                // "Serie:id" name exists yet; otherwise this freshly built node is
                                // discarded and the existing one is used.
                                if (TreeNodesTempStorageShow.Nodes.Find(NodeShow.Name, true).Length == 0)
                                {
                                    Array.Resize(ref SeriesNodes, SeriesNodes.Length + 1);
                                    SeriesNodes[SeriesNodes.Length - 1] = NodeShow;
                                }
                            }
                            else
                            {
                                Array.Resize(ref SeriesNodes, SeriesNodes.Length + 1);
                                SeriesNodes[SeriesNodes.Length - 1] = NodeShow;
                            }
                            // Rebuilt after each change so that the season lookup below sees the
                            // current SeriesNodes.
                            TreeNodesTempStorageShow = new TreeNode(Dico.Trad("Series"), SeriesNodes);
                            //Season
                            TreeNode NodeSaison = new TreeNode("S" + Videoseries[j].SeasonNumber.ToString("00"));
                            // The season key joins the show id and a two-digit season number; for
                            // example, show 42 season 3 gives "Season:42S03".
                            NodeSaison.Name = "Season:" + Videoseries[j].ShowId.ToString() + "S" + Videoseries[j].SeasonNumber.ToString("00");
                            NodeSaison.Tag = "Season:" + Videoseries[j].ShowId.ToString() + "S" + Videoseries[j].SeasonNumber.ToString("00");

                            SeasonXML TheSeason = BaseDeDonnees.Season_Find(Videoseries[j].ShowId, Videoseries[j].SeasonNumber);

                            NodeSaison.ImageIndex = IndexIconTreeviewFromSeason(TheSeason);
                            NodeSaison.SelectedImageIndex = IndexIconTreeviewFromSeason(TheSeason);
                            //Episode    
                            string epname = "";
                            if (TheEpisode != null)
                            {
                                epname = " : " + TheEpisode.Title;
                            }
                            // The text is "E" plus the two-digit episode number and, when known, "
                            // : " and the title; for example "E07 : Pilot".
                            TreeNode NodeEpisode = new TreeNode("E" + Videoseries[j].EpisodeNumber.ToString("00") + epname);
                            // The key adds the episode number and the file number, for example
                            // "Episode:42S03E07FileNum:15", so two files of the same episode still
                            // get distinct names.
                            NodeEpisode.Name = "Episode:" + Videoseries[j].ShowId.ToString()
                                               + "S" + Videoseries[j].SeasonNumber.ToString("00")
                                               + "E" + Videoseries[j].EpisodeNumber.ToString("00") + "FileNum:" + Videoseries[j].num.ToString();
                            NodeEpisode.Tag = "Episode:" + Videoseries[j].ShowId.ToString()
                                               + "S" + Videoseries[j].SeasonNumber.ToString("00")
                                               + "E" + Videoseries[j].EpisodeNumber.ToString("00") + "FileNum:" + Videoseries[j].num.ToString();
                            NodeEpisode.ImageIndex = IndexIconTreeviewFromEpisode(TheEpisode, Videoseries[j].FullPath);
                            NodeEpisode.SelectedImageIndex = IndexIconTreeviewFromEpisode(TheEpisode, Videoseries[j].FullPath);
                            //On cherche si l'arborance existe deja    
                            TreeNode[] TN = TreeNodesTempStorageShow.Nodes.Find(NodeSaison.Name, true);
                            // If the season does not exist yet, it is created with this episode
                            // under it and attached to the last show in SeriesNodes. It lands
                            // under the right show only when that show is the one most recently
                            // appended.
                            if (TN.Length == 0)
                            {//Pas trouvé donc j'ajoute
                                NodeSaison.Nodes.Add(NodeEpisode);
                                SeriesNodes[SeriesNodes.Length - 1].Nodes.Add(NodeSaison);
                            }
                            else
                            {
                                // If the season already exists, the episode is added to the first
                                // match that Find returned.
                                TN[0].Nodes.Add(NodeEpisode);
                            }
                        }
                    }
                }
            }
            // Replaces the childless Films placeholder with a root holding the accepted films; the
            // tooltip shows their count, for example "5 Films".
            if (FilmsNodes.Length != 0)
            {
                MenuNodeFilms = new TreeNode(Dico.Trad("Films"), FilmsNodes);
                MenuNodeFilms.ImageIndex = imageListTreeview.Images.IndexOfKey("Films0000");
                MenuNodeFilms.SelectedImageIndex = imageListTreeview.Images.IndexOfKey("Films0000");
                MenuNodeFilms.Name = "AllFilms";
                MenuNodeFilms.Tag = "Arbo:1";
                MenuNodeFilms.ToolTipText = FilmsNodes.Length.ToString() + " " + Dico.Trad("Films");
            }
            // Same replacement for Series; the count is the number of shows, not episodes.
            if (SeriesNodes.Length != 0)
            {
                MenuNodeSerie = new TreeNode(Dico.Trad("Series"), SeriesNodes);
                MenuNodeSerie.ImageIndex = imageListTreeview.Images.IndexOfKey("Series0000");
                MenuNodeSerie.SelectedImageIndex = imageListTreeview.Images.IndexOfKey("Series0000");
                MenuNodeSerie.Name = "AllSeries";
                MenuNodeSerie.Tag = "Arbo:2";
                MenuNodeSerie.ToolTipText = SeriesNodes.Length.ToString() + " " + Dico.Trad("Series");
            }


            TreeMenu[0] = MenuNodeFilms;
            TreeMenu[1] = MenuNodeSerie;

            // The Video root joins the Films and Series nodes held in TreeMenu.
            TreeNode TreeMenuVideos = new TreeNode(Dico.Trad("Video"), TreeMenu);
            TreeMenuVideos.Name = "Video";
            TreeMenuVideos.Tag = "Arbo:01";
            TreeMenuVideos.Expand();
            treeViewInfo.Nodes.Add(TreeMenuVideos);
            //Personnes
            PersonClass[] BasePersonClass = BaseDeDonnees.Person_FindAll("num <> 0 ");
            TreeNode[] PersonsNodes = new TreeNode[BasePersonClass.Length];

            for (int j = 0; j < BasePersonClass.Length; j++)
            {
                TreeNode PersonNode = new TreeNode(BasePersonClass[j].Person.Name);
                PersonNode.ImageIndex = imageListTreeview.Images.IndexOfKey("Person0000");
                PersonNode.SelectedImageIndex = imageListTreeview.Images.IndexOfKey("Person0000");
                PersonNode.Name = BasePersonClass[j].Person.Name;
                PersonNode.Tag = "Persons:" + BasePersonClass[j].Person.Id.ToString();
                PersonsNodes[j] = PersonNode;
            }

            // Stored in the TreeMenuPersons field so that RechargeTreeviewPerson can later refresh
            // this branch on its own.
            TreeMenuPersons = new TreeNode(Dico.Trad("Persons"), PersonsNodes);
            TreeMenuPersons.ToolTipText = PersonsNodes.Length.ToString() + " " + Dico.Trad("Person(s)");
            TreeMenuPersons.Name = "Persons";
            TreeMenuPersons.Tag = "Arbo:02";
            TreeMenuPersons.ImageIndex = imageListTreeview.Images.IndexOfKey("Person0000");
            TreeMenuPersons.SelectedImageIndex = imageListTreeview.Images.IndexOfKey("Person0000");
            treeViewInfo.Nodes.Add(TreeMenuPersons);
            int nombend = 0;
            int nombes = 0;
            if (Videoseries != null)
            { nombes = Videoseries.Length; }
            if (AllVideos != null)
            { nombend = AllVideos.Length; }
            // Export stays enabled whenever the database holds any video or series file, whatever
            // the current filter shows.
            exportToolStripMenuItem.Enabled = (nombend + nombes) > 0;
            Cursor = Cursors.Default;
            // Forces a repaint so the rebuilt tree is drawn at once.
            this.Refresh();//Utile pour l'arbo
            Application.DoEvents();

        }
        /// <summary>
        /// Rebuilds only the persons branch from the database; the video branch and its selection
        /// are left untouched.
        /// </summary>
        private void RechargeTreeviewPerson()
        {
            PersonClass[] BasePersonClass = BaseDeDonnees.Person_FindAll("num <> 0 ");
            TreeNode[] PersonsNodes = new TreeNode[BasePersonClass.Length];
            for (int j = 0; j < BasePersonClass.Length; j++)
            {
                TreeNode PersonNode = new TreeNode(BasePersonClass[j].Person.Name);
                PersonNode.ImageIndex = imageListTreeview.Images.IndexOfKey("Person0000");
                PersonNode.SelectedImageIndex = imageListTreeview.Images.IndexOfKey("Person0000");
                PersonNode.Name = BasePersonClass[j].Person.Name;
                PersonNode.Tag = "Persons:" + BasePersonClass[j].Person.Id.ToString();
                PersonsNodes[j] = PersonNode;
            }
            // If the persons root does not exist yet, it is created and added to the tree;
            // otherwise its old children are removed before the new ones are added.
            if (TreeMenuPersons == null)
            {
                TreeMenuPersons = new TreeNode(Dico.Trad("Persons"), PersonsNodes);
                treeViewInfo.Nodes.Add(TreeMenuPersons);
            }
            else
            {
                TreeMenuPersons.Nodes.Clear();
            }
            // Refreshes the count in the tooltip and the Name, Tag and icon keys of the persons
            // root.
            TreeMenuPersons.ToolTipText = PersonsNodes.Length.ToString() + " " + Dico.Trad("Person(s)");
            TreeMenuPersons.Name = "Persons";
            TreeMenuPersons.Tag = "Arbo:02";
            TreeMenuPersons.ImageIndex = imageListTreeview.Images.IndexOfKey("Person0000");
            TreeMenuPersons.SelectedImageIndex = imageListTreeview.Images.IndexOfKey("Person0000");
            TreeMenuPersons.Nodes.AddRange(PersonsNodes);
        }
        /// <summary>
        /// Every selection change goes through TreeViewSelect; focus is then moved back to the
        /// tree, so the keyboard keeps working on the tree after the selection is handled.
        /// </summary>
        private void treeViewInfo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeViewSelect();
            if (!treeViewInfo.Focused)
                treeViewInfo.Focus();
        }
        #endregion
    }

}
