/*
 * Handles the main form's events for TV series, seasons, episodes and people. It edits titles and
 * descriptions, builds and chooses episode fanart, imports or fetches person pictures, toggles the
 * validated and not-seen flags per episode or per season, deletes a season's files and re-matches
 * a show. The handlers share the form's current selection (Show_LastSelected, Season_LastSelected,
 * Episode_LastSelected, File_LastSelected, Person_LastSelected, LevelSerie_Selected), which is set
 * elsewhere. Most of them change the object, set LastEdit to now, save it through BaseDeDonnees
 * and then call TreeViewSelect to redraw. Episode tree nodes are found by a key built from show
 * id, season, episode and file number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;

using TVDBSharp;
using TVDBSharp.Models;
using TMDbLib.Client;
using TMDbLib.Objects.Search;
using TMDbLib.Objects.General;
using TMDbLib.Objects.Movies;
using TMDbLib.Objects.People;


namespace MyDuneVideo {
    public partial class FrmMain : Form {


        #region Infos sur les series
        /// <summary>
        /// Bouton pour appliquer les modifications sur les descriptions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonApplyModifSeries_Click(object sender, EventArgs e) {
            // Only the Show and Episode levels save anything; at any other level the handler just
            // disables the button and redraws.
            switch (LevelSerie_Selected) {
                case LevelSeries_Selected.Show:
                    // The same two text boxes serve both levels: the title box feeds Name for a
                    // show and Title for an episode.
                    Show_LastSelected.Description = textBoxInfoOverviewSerie.Text;
                    Show_LastSelected.Name = textBoxInfoTitreSerie.Text;
                    Show_LastSelected.LastEdit = DateTime.Now;
                    BaseDeDonnees.ShowXML_Update(Show_LastSelected);
                    TreeViewSelect();
                    break;

                case LevelSeries_Selected.Episode:
                    Episode_LastSelected.Description = textBoxInfoOverviewSerie.Text;
                    Episode_LastSelected.Title = textBoxInfoTitreSerie.Text;
                    Episode_LastSelected.LastEdit = DateTime.Now;
                    BaseDeDonnees.Episode_Update(Episode_LastSelected);
                    // The season that holds the episode also gets its LastEdit stamped, after the
                    // episode itself is saved.
                    TVTools.SeasonSetLastEditToNow(Episode_LastSelected);
                    break;

            }
            // Runs for every level, so the button is disabled after each apply, even when nothing
            // was saved.
            buttonApplyModifSeries.Enabled = false;
            TreeViewSelect();
        }

        /// <summary>
        /// Essaye d'ajouter un fanart à partir du fichier video
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Series_addToolStripMenuFanArtFromVideo_Click(object sender, EventArgs e) {
            // Runs only when the selected file is still on disk. The info window that the
            // extraction opens is closed, then the fanart list view is rebuilt from the episode's
            // new image list.
            if (File.Exists(File_LastSelected.FullPath)) {
                ExtractFanArtFromVideo(File_LastSelected, Episode_LastSelected);
                Scanne.FenetreInfo.Close();
                Rempli_Images_Fanarts_Episode(Episode_LastSelected);
            }
        }


        /// <summary>
        /// Extrait les fans art et les images de thumbnail pour chaque video de l'episode
        /// </summary>
        /// <param name="Fichier"></param>
        /// <param name="Episode"></param>
        public static void ExtractFanArtFromVideo(FileSerieTV Fichier, EpisodeXML Episode) {
            // Shows a progress window with the episode title, builds a fresh image list from the
            // online episode image plus thumbnails cut from the video, and saves the episode.
            // Nothing happens if the file is missing.
            if (File.Exists(Fichier.FullPath)) {
                Scanne.FenetreInfo.Show();
                Scanne.FenetreInfo.labelInfo1Text = Episode.Title.Trim();
                Scanne.FenetreInfo.labelInfo1Visible = true;
                Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Extracting fan art from video");
                Scanne.FenetreInfo.labelInfo2Visible = true;
                List<string> Images = null;
                // The online image is kept as the first candidate unless it is empty or equals the
                // bare banners base URL, which has no image name.
                if ((Episode.EpisodeImage != "http://thetvdb.com/banners/") && (Episode.EpisodeImage != "")) {
                    Images = new List<string> { Episode.EpisodeImage };
                }
                else {
                    Images = new List<string>();
                }

                // The duration comes from the first video stream; when that reports 0 seconds, the
                // container's overall duration is used. The video must have at least one video
                // stream.
                int TimeS = Fichier.InfoStreamOfVideo.Videos[0].DurationS;
                if (TimeS == 0) {
                    TimeS = Fichier.InfoStreamOfVideo.GeneralInfo.DurationS;
                }
                // The thumbnail base name is show id plus zero-padded season and episode. For
                // example, show 12345, season 2, episode 7 gives "12345_S002E007". Both the HD and
                // SD cache folders are passed.
                List<string> Miniatures = ToolsVideo.ExtractThumbnail(Fichier.FullPath, Init.FolderCacheSeriesHD, Init.FolderCacheSeriesSD, Fichier.ShowId.ToString() + "_S" + Fichier.SeasonNumber.ToString("000") + "E" + Fichier.EpisodeNumber.ToString("000"), TimeS, 0);
                Images.AddRange(Miniatures);

                // The list is replaced, not merged, so entries that were there before and are not
                // rebuilt here are no longer listed.
                Episode.List_Images = Images;

                // When the selected fanart is null or empty, it falls back to the first list
                // entry. A selection that already exists is kept as it is.
                if (Episode.Image_FanartSelected != null && Episode.Image_FanartSelected == "")
                    Episode.Image_FanartSelected = Episode.List_Images[0];
                if (Episode.Image_FanartSelected == null)
                    Episode.Image_FanartSelected = Episode.List_Images[0];
                BaseDeDonnees.Episode_Update(Episode);
                Scanne.FenetreInfo.Close();
            }
        }


        /// <summary>
        /// Imports a picture from disk as a new fanart for the selected episode and makes it the
        /// selected one.
        /// </summary>
        private void Series_importToolStripMenuItemFromDisc_Click(object sender, EventArgs e) {
            openFileDialog1.FileName = "";
            string FileEpisode = TVTools.ExistFileForThisEpisode(Episode_LastSelected);
            // ExistFileForThisEpisode returns "" when there is no file, and InitialDirectory then
            // keeps its last value. A path that no longer exists clears it. A failure in
            // GetDirectoryName is ignored.
            if (FileEpisode != "") {
                if (File.Exists(FileEpisode)) {
                    try { openFileDialog1.InitialDirectory = Path.GetDirectoryName(FileEpisode); }
                    catch { }
                }
                else
                    openFileDialog1.InitialDirectory = "";
            }
            // The dialog result is not checked. FileName was cleared before the dialog opened, so
            // a non-empty name means a file was picked.
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "") {
                Image Img = Image.FromFile(openFileDialog1.FileName);
                FrmImportImage FrmImport = new FrmImportImage();
                FrmImport.ImportWallpaper = FrmImportImage.TypeRapport.Wallpaper;
                FrmImport.pictureBoxImport.BackgroundImage = Img;
                FrmImport.ShowDialog();
                // ImageTempo is null when the import form produced no image, and then nothing is
                // saved.
                if (FrmImport.ImageTempo != null) {
                    string nom_image = "";
                    int cpt = 0;
                    // Finds the first unused counter, checking the SD folder only. For example, if
                    // _0 and _1 exist for S002E007, cpt ends at 2 and the name becomes
                    // "\Extract_12345_S002E007_2.jpg".
                    while (Fichiers.Exists(Init.FolderCacheSeriesSD + "\\Extract_" + Episode_LastSelected.ShowId.ToString() + "_S" + Episode_LastSelected.SeasonNumber.ToString("000") + "E" + Episode_LastSelected.EpisodeNumber.ToString("000") + "_" + cpt.ToString() + ".jpg")) {
                        cpt += 1;
                    }
                    // The name is stored relative and starts with a backslash.
                    // Rempli_Images_Fanarts_Episode recognises "\Extract" and adds the SD cache
                    // folder in front.
                    nom_image = "\\Extract_" + Episode_LastSelected.ShowId.ToString() + "_S" + Episode_LastSelected.SeasonNumber.ToString("000") + "E" + Episode_LastSelected.EpisodeNumber.ToString("000") + "_" + cpt.ToString() + ".jpg";
                    Episode_LastSelected.LastEdit = DateTime.Now;
                    System.Threading.Thread.Sleep(20);
                    // The same JPEG is written under the same name in both the HD and SD caches.
                    FrmImport.ImageTempo.Save(Init.FolderCacheSeriesHD + nom_image, System.Drawing.Imaging.ImageFormat.Jpeg);
                    FrmImport.ImageTempo.Save(Init.FolderCacheSeriesSD + nom_image, System.Drawing.Imaging.ImageFormat.Jpeg);
                    FrmImport.ImageTempo.DisposeAndNull();
                    FrmImport.ImageTempo = null;
                    Episode_LastSelected.List_Images.Add(nom_image);
                    // The image just added is the last entry, so it becomes the selected fanart.
                    Episode_LastSelected.Image_FanartSelected = Episode_LastSelected.List_Images[Episode_LastSelected.List_Images.Count - 1];
                    BaseDeDonnees.Episode_Update(Episode_LastSelected);
                    TreeViewSelect();
                }
                // The import form is closed and disposed whether or not an image was produced.
                FrmImport.Close();
                FrmImport.Dispose();
            }
        }

        /// <summary>
        /// Rempli les images dans le listview et les stocke dans l'imagelist
        /// </summary>
        /// <param name="Episode_Selected"></param>
        private void Rempli_Images_Fanarts_Episode(EpisodeXML Episode_Selected) {
            // The show record is fetched only for its Id, which is used when downloading remote
            // images.
            ShowXML ShowDb = BaseDeDonnees.Show_Find(Episode_Selected.ShowId);

            // Both the image list and the list view are cleared. Item image indexes then start at
            // 0 and follow the order in which images are added.
            imageListFanartsSeries.Images.Clear();
            listViewFanartsSeries.Items.Clear();
            int cpt = -1;
            // An episode with no selected fanart takes its online episode image, and this default
            // is saved right away.
            if (Episode_Selected.EpisodeImage != null && Episode_Selected.Image_FanartSelected == null) {
                Episode_Selected.Image_FanartSelected = Episode_Selected.EpisodeImage;
                BaseDeDonnees.Episode_Update(Episode_Selected);
            }
            // A null or empty list becomes a one-entry list holding EpisodeImage. That entry may
            // itself be null or empty, in which case the loop skips it.
            if (Episode_Selected.List_Images == null)
                Episode_Selected.List_Images = new List<string> { Episode_Selected.EpisodeImage };
            if (Episode_Selected.List_Images.Count == 0)
                Episode_Selected.List_Images = new List<string> { Episode_Selected.EpisodeImage };

            for (int Image_Pos = 0; Image_Pos < Episode_Selected.List_Images.Count; Image_Pos++) {
                ObsaVik.Photo ImageActu = null;
                if (Episode_Selected.List_Images[Image_Pos] != null && Episode_Selected.List_Images[Image_Pos] != "") {
                    // Entries containing "\Extract" are local files relative to the SD cache.
                    // Every other entry is treated as an absolute URL and fetched through TVTools
                    // as an SD fanart, and its out flag is discarded.
                    if (Episode_Selected.List_Images[Image_Pos].IndexOf("\\Extract") > -1) {
                        ImageActu = new ObsaVik.Photo(Init.FolderCacheSeriesSD + Episode_Selected.List_Images[Image_Pos]);
                    }
                    else {
                        ImageActu = new ObsaVik.Photo(TVTools.DownloadImageSerie(ShowDb.Id, new Uri(Episode_Selected.List_Images[Image_Pos]), TVTools.TypeImageSerie.FanartSD, out DummyBool));
                    }
                }
                // Entries that gave no image are skipped without raising cpt, so each item's image
                // index still matches its image's position in imageListFanartsSeries.
                if (ImageActu != null && ImageActu.Image != null) {
                    // Each picture is resized to the image list's thumbnail size before it is
                    // added.
                    ImageActu.Resize(imageListFanartsSeries.ImageSize.Width, imageListFanartsSeries.ImageSize.Height, true, true);
                    imageListFanartsSeries.Images.Add(ImageActu.Image);
                    cpt += 1;
                    ListViewItem ImgItem = new ListViewItem("", cpt);
                    // Tag keeps the raw list entry, either a relative name or a URL. The item that
                    // matches Image_FanartSelected is labelled "Selected".
                    ImgItem.Tag = Episode_Selected.List_Images[Image_Pos];
                    if (Episode_Selected.Image_FanartSelected == Episode_Selected.List_Images[Image_Pos])
                        ImgItem.Text = Dico.Trad("Selected");
                    listViewFanartsSeries.Items.Add(ImgItem);
                }
            }
        }
        #endregion

        #region Infos sur une personne
        /// <summary>
        /// Changement d'image pour la personne 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxPerson_Click(object sender, EventArgs e) {
            // A plain click on the picture opens its context menu at the cursor position.
            pictureBoxPerson.ContextMenuStrip.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Change ou ajoute une image au person
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeOrAddImagePersonToolStripMenuItem_Click(object sender, EventArgs e) {
            // Replaces the selected person's picture with one imported from disk.
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "") {
                Image Img = Image.FromFile(openFileDialog1.FileName);
                FrmImportImage FrmImport = new FrmImportImage();
                FrmImport.ImportWallpaper = FrmImportImage.TypeRapport.Other;
                FrmImport.pictureBoxImport.BackgroundImage = Img;
                FrmImport.ShowDialog();
                if (FrmImport.ImageTempo != null) {
                    string nom_image = "";
                    // The file name depends only on the person's Id, so a later import writes over
                    // the earlier file.
                    nom_image = "\\Import_" + Person_LastSelected.Id.ToString() + ".jpg";
                    Person_LastSelected.LastEdit = DateTime.Now;
                    System.Threading.Thread.Sleep(20);
                    FrmImport.ImageTempo.Save(Init.FolderCachePeopleHD + nom_image, System.Drawing.Imaging.ImageFormat.Jpeg);
                    FrmImport.ImageTempo.Save(Init.FolderCachePeopleSD + nom_image, System.Drawing.Imaging.ImageFormat.Jpeg);
                    FrmImport.ImageTempo.DisposeAndNull();
                    FrmImport.ImageTempo = null;
                    // Efface les anciens fichiers
                    Fichiers.DeleteFileIfExist(Init.FolderCacheExportPeopleFilms + "\\Person_" + Person_LastSelected.ToString() + ".jpg");
                    Fichiers.DeleteFileIfExist(Init.FolderCacheExportPeopleFilms + "\\Person_Image_" + Person_LastSelected.Person.Id.ToString() + ".png");

                    // ProfilePath now holds the local relative name "\Import_<id>.jpg" instead of
                    // the value it had before.
                    Person_LastSelected.Person.ProfilePath = nom_image;
                    BaseDeDonnees.Person_Update(Person_LastSelected, false);
                    TreeViewSelect();
                }
                FrmImport.Close();
                FrmImport.Dispose();
            }
        }

        /// <summary>
        /// Efface l'image de la personne
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteImagePersonToolStripMenuItem_Click(object sender, EventArgs e) {
            if (MessageBox.Show(Dico.Trad("Are you sure ?"), Dico.Trad("Delete this image"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // Only the reference is cleared; any cached image files stay on disk.
                Person_LastSelected.Person.ProfilePath = (string)null;
                Person_LastSelected.LastEdit = DateTime.Now;
                BaseDeDonnees.Person_Update(Person_LastSelected, false);
                TreeViewSelect();
            }
        }

        /// <summary>
        /// Essaye de télécharger l'image de la personne sur tmdb
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tryToFindImageAutomatilyToolStripMenuItem_Click(object sender, EventArgs e) {
            TMDbLib.Objects.People.Person Person_ActualiseData = null;
            // Asks TMDb for the person by Id, including movie credits. Any exception is swallowed,
            // so the call then counts as no result.
            try { Person_ActualiseData = clientTMDb.GetPerson(Person_LastSelected.Id, TMDbLib.Objects.People.PersonMethods.MovieCredits); }
            catch { }
            // A failed call and a person without a profile path both show the same "no result"
            // message.
            if (Person_ActualiseData != null) {
                if (Person_ActualiseData.ProfilePath != null) {
                    // The remote profile path replaces the current one, including a local
                    // "\Import_" name.
                    Person_LastSelected.Person.ProfilePath = Person_ActualiseData.ProfilePath;
                    Person_LastSelected.LastEdit = DateTime.Now;
                    // Efface les anciens fichiers
                    Fichiers.DeleteFileIfExist(Init.FolderCacheExportPeopleFilms + "\\Person_" + Person_LastSelected.ToString() + ".jpg");
                    Fichiers.DeleteFileIfExist(Init.FolderCacheExportPeopleFilms + "\\Person_Image_" + Person_LastSelected.Person.Id.ToString() + ".png");
                    BaseDeDonnees.Person_Update(Person_LastSelected, false);
                    TreeViewSelect();
                }
                else {
                    MessageBox.Show(Dico.Trad("Sorry, no result"), Dico.Trad("No result"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else {
                MessageBox.Show(Dico.Trad("Sorry, no result"), Dico.Trad("No result"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Appliquer un changement d'overview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxInfoPerson_TextChanged(object sender, EventArgs e) {
            // When the stored Overview is null, the person is saved once before the comparison
            // below.
            if (Person_LastSelected.Overview == null)
                BaseDeDonnees.Person_Update(Person_LastSelected, false);
            Application.DoEvents();
            // The apply button shows only while the box text differs from the stored overview, so
            // typing back the original text hides it again.
            if (textBoxInfoPerson.Text != Person_LastSelected.Overview) {
                buttonApplyChangePerson.Visible = true;
            }
            else {
                buttonApplyChangePerson.Visible = false;
            }
        }



        /// <summary>
        /// Applique la description modifiée de la personne
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonApplyChangePerson_Click(object sender, EventArgs e) {
            // The edited text becomes the stored overview, which also makes the next TextChanged
            // comparison hide the button.
            Person_LastSelected.Overview = textBoxInfoPerson.Text;
            Person_LastSelected.LastEdit = DateTime.Now;
            BaseDeDonnees.Person_Update(Person_LastSelected, false);
            buttonApplyChangePerson.Visible = false;

            Application.DoEvents();
            TreeViewSelect();
        }

        private void translateInToolStripMenuItem_Click(object sender, EventArgs e) {
            // The series overview box is translated every time; the film overview and person boxes
            // are translated only when they are visible.
            if (textBoxInfoOverview.Visible)
                textBoxInfoOverview.Text = Dico.TradUnePhrase(textBoxInfoOverview.Text, "en", "");
            textBoxInfoOverviewSerie.Text = Dico.TradUnePhrase(textBoxInfoOverviewSerie.Text, "en", "");
            if (textBoxInfoPerson.Visible)
                textBoxInfoPerson.Text = Dico.TradUnePhrase(textBoxInfoPerson.Text, "en", "");
        }

       
        #endregion

        #region Issus des menus de l'arborescence
        private void toolStripMenuItemEpisodeNotSeen_Click(object sender, EventArgs e) {
            // Toggles not-seen, mirrors it on the menu, stamps the season and saves. The node's
            // icon is then recomputed from the episode and its file path.
            Episode_LastSelected.Extra.NotSeen = !Episode_LastSelected.Extra.NotSeen;
            toolStripMenuItemEpisodeNotSeen.Checked = Episode_LastSelected.Extra.NotSeen;
            TVTools.SeasonSetLastEditToNow(Episode_LastSelected);

            BaseDeDonnees.Episode_Update(Episode_LastSelected);
            // Both the normal and the selected image index are set, so the icon stays the same
            // while the node is selected.
            treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromEpisode(Episode_LastSelected, File_LastSelected.FullPath);
            treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromEpisode(Episode_LastSelected, File_LastSelected.FullPath);
        }

        private void toolStripMenuItemEpisodeValidated_Click(object sender, EventArgs e) {
            Episode_LastSelected.Extra.Unchecked = !Episode_LastSelected.Extra.Unchecked;
            // The "validated" menu check is the inverse of the stored Unchecked flag.
            toolStripMenuItemEpisodeValidated.Checked = !Episode_LastSelected.Extra.Unchecked;

            BaseDeDonnees.Episode_Update(Episode_LastSelected);
            treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromEpisode(Episode_LastSelected, File_LastSelected.FullPath);
            treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromEpisode(Episode_LastSelected, File_LastSelected.FullPath);

        }

        private void findLastInformationsAboutThisEpisodeToolStripMenuItem_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            // DoEvents lets the wait cursor appear before the blocking update call.
            Application.DoEvents();
            // Episode_UpdateLastInfo saves the episode itself when something changed.
            if (TVTools.Episode_UpdateLastInfo(Episode_LastSelected))
                TreeViewSelect();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets the season's validate menu to a three-state check. The first episode's Unchecked
        /// value is the baseline, and the scan stops at the first episode that differs. For
        /// example, flags false, false, true give baseline false and change true, so Indeterminate.
        /// All false gives Checked, and all true gives Unchecked. A null or empty episode array
        /// gives Checked. Episodes without Extra are skipped, and if the first one lacks Extra the
        /// baseline stays false.
        /// </summary>
        private void SettoolStripMenuSeasonValidate(SeasonXML Season_Selected) {
            bool Etat_De_la_premiere_case = false;
            bool Change_d_etat = false;
            EpisodeXML[] Episodes = BaseDeDonnees.Episode_GetEpisodes_From_Season(Season_Selected);
            if (Episodes != null) {
                for (int Pos = 0; Pos < Episodes.Length; Pos++) {
                    if (Episodes[Pos].Extra != null) {
                        if (Pos == 0) {
                            Etat_De_la_premiere_case = Episodes[Pos].Extra.Unchecked;
                            Change_d_etat = Episodes[Pos].Extra.Unchecked;
                        }
                        else {
                            if (Episodes[Pos].Extra.Unchecked != Etat_De_la_premiere_case) {
                                Change_d_etat = Episodes[Pos].Extra.Unchecked;
                                break;
                            }
                        }
                    }
                }
            }

            // Both values stay equal only when no episode differed from the baseline.
            if (Etat_De_la_premiere_case == Change_d_etat) {
                if (Etat_De_la_premiere_case)
                    toolStripMenuSeasonValidate.CheckState = CheckState.Unchecked;
                else
                    toolStripMenuSeasonValidate.CheckState = CheckState.Checked;
            }
            else
                toolStripMenuSeasonValidate.CheckState = CheckState.Indeterminate;

        }


        /// <summary>
        /// Same three-state scan as the validate menu but over NotSeen and not inverted. All
        /// not-seen gives Checked, none gives Unchecked, mixed gives Indeterminate, and a null or
        /// empty season gives Unchecked.
        /// </summary>
        private void SettoolStripMenuSeasonNotSeen(SeasonXML Season_Selected) {
            bool Etat_De_la_premiere_case = false;
            bool Change_d_etat = false;
            EpisodeXML[] Episodes = BaseDeDonnees.Episode_GetEpisodes_From_Season(Season_Selected);
            if (Episodes != null) {
                for (int Pos = 0; Pos < Episodes.Length; Pos++) {
                    if (Episodes[Pos].Extra != null) {
                        if (Pos == 0) {
                            Etat_De_la_premiere_case = Episodes[Pos].Extra.NotSeen;
                            Change_d_etat = Episodes[Pos].Extra.NotSeen;
                        }
                        else {
                            if (Episodes[Pos].Extra.NotSeen != Etat_De_la_premiere_case) {
                                Change_d_etat = Episodes[Pos].Extra.NotSeen;
                                break;
                            }
                        }
                    }
                }
            }
            if (Etat_De_la_premiere_case == Change_d_etat) {
                if (Etat_De_la_premiere_case)
                    toolStripMenuSeasonNotSeen.CheckState = CheckState.Checked;
                else
                    toolStripMenuSeasonNotSeen.CheckState = CheckState.Unchecked;
            }
            else
                toolStripMenuSeasonNotSeen.CheckState = CheckState.Indeterminate;
        }

        /// <summary>
        /// After confirmation, each file record of each episode in the season is deleted, and its
        /// tree nodes are removed first. The node key uses two-digit season and episode numbers.
        /// </summary>
        private void toolStripMenuDeleteSeason_Click(object sender, EventArgs e) {
            if (MessageBox.Show(Dico.Trad("Do you want delete this season and all episodes from database ?"), Dico.Trad("Delete Season"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                EpisodeXML[] Episodes = BaseDeDonnees.Episode_GetEpisodes_From_Season(Season_LastSelected);
                if (Episodes != null) {
                    for (int Pos = 0; Pos < Episodes.Length; Pos++) {
                        FileSerieTV[] Files = BaseDeDonnees.FileSerieTV_Find_FilesOfEpisode(Episodes[Pos]);
                        if (Files != null) {
                            for (int PosF = 0; PosF < Files.Length; PosF++) {
                                string Key = "Episode:" + Episodes[Pos].ShowId.ToString() + "S" + Episodes[Pos].SeasonNumber.ToString("00") + "E" + Episodes[Pos].EpisodeNumber.ToString("00") + "FileNum:" + Files[PosF].num.ToString();
                                TreeNode[] ns = treeViewInfo.Nodes.Find(Key, true);
                                if (ns != null) {
                                    for (int CPT = 0; CPT < ns.Length; CPT++) {
                                        ns[CPT].Remove();
                                    }
                                }
                                BaseDeDonnees.FileSerieTV_Delete(Files[PosF]);

                            }
                        }
                    }
                }
                // The parent is captured before the season node is removed, because Remove
                // detaches it. A show node left with no seasons is removed too.
                Season_LastSelected.LastEdit = DateTime.Now;
                TreeNode N_Sa = treeViewInfo.SelectedNode.Parent;

                treeViewInfo.SelectedNode.Remove();
                if (N_Sa.Nodes.Count == 0)
                    N_Sa.Remove();

            }
        }

        /// <summary>
        /// Sets Unchecked on every episode of the season from the menu's state: Checked gives true,
        /// while Unchecked or Indeterminate give false. Each episode is saved and the icons of all
        /// its file nodes are refreshed.
        /// </summary>
        private void toolStripMenuValidateSeason_Click(object sender, EventArgs e) {
            bool NewValue = false;
            EpisodeXML[] Episodes = BaseDeDonnees.Episode_GetEpisodes_From_Season(Season_LastSelected);


            switch (toolStripMenuSeasonValidate.CheckState) {
                case CheckState.Checked:
                    NewValue = true;

                    break;
                case CheckState.Unchecked:
                    NewValue = false;
                    break;
                case CheckState.Indeterminate:
                    NewValue = false;
                    break;
            }
            if (Episodes != null) {
                for (int Pos = 0; Pos < Episodes.Length; Pos++) {
                    // An episode without Extra gets a new one so the flag has somewhere to be
                    // stored.
                    if (Episodes[Pos].Extra == null)
                        Episodes[Pos].Extra = new Extra_of_Show();

                    Episodes[Pos].Extra.Unchecked = NewValue;
                    BaseDeDonnees.Episode_Update(Episodes[Pos]);

                    FileSerieTV[] Files = BaseDeDonnees.FileSerieTV_Find_FilesOfEpisode(Episodes[Pos]);
                    if (Files != null) {
                        for (int PosF = 0; PosF < Files.Length; PosF++) {
                            // The key matches the format used when the season is deleted, with
                            // two-digit season and episode and the file number.
                            string Key = "Episode:" + Episodes[Pos].ShowId.ToString() + "S" + Episodes[Pos].SeasonNumber.ToString("00") + "E" + Episodes[Pos].EpisodeNumber.ToString("00") + "FileNum:" + Files[PosF].num.ToString();
                            TreeNode[] ns = treeViewInfo.Nodes.Find(Key, true);
                            if (ns != null) {
                                for (int CPT = 0; CPT < ns.Length; CPT++) {
                                    ns[CPT].ImageIndex = IndexIconTreeviewFromEpisode(Episodes[Pos], Files[PosF].FullPath);
                                    ns[CPT].SelectedImageIndex = IndexIconTreeviewFromEpisode(Episodes[Pos], Files[PosF].FullPath);
                                }
                            }
                        }
                    }
                }
            }
            Season_LastSelected.LastEdit = DateTime.Now;
            TreeViewSelect();
        }

        /// <summary>
        /// Sets NotSeen on every episode from the menu's state: Unchecked gives true, while Checked
        /// or Indeterminate give false. A mixed season therefore ends up fully seen. Each episode
        /// is saved and its file nodes' icons are refreshed.
        /// </summary>
        private void toolStripMenuNotSeenSeason_Click(object sender, EventArgs e) {
            bool NewValue = false;
            EpisodeXML[] Episodes = BaseDeDonnees.Episode_GetEpisodes_From_Season(Season_LastSelected);

            switch (toolStripMenuSeasonNotSeen.CheckState) {
                case CheckState.Checked:
                    NewValue = false;
                    break;
                case CheckState.Unchecked:
                    NewValue = true;
                    break;
                case CheckState.Indeterminate:
                    NewValue = false;
                    break;
            }
            if (Episodes != null) {
                for (int Pos = 0; Pos < Episodes.Length; Pos++) {
                    if (Episodes[Pos].Extra == null)
                        Episodes[Pos].Extra = new Extra_of_Show();

                    Episodes[Pos].Extra.NotSeen = NewValue;
                    BaseDeDonnees.Episode_Update(Episodes[Pos]);

                    FileSerieTV[] Files = BaseDeDonnees.FileSerieTV_Find_FilesOfEpisode(Episodes[Pos]);
                    if (Files != null) {
                        for (int PosF = 0; PosF < Files.Length; PosF++) {
                            string Key = "Episode:" + Episodes[Pos].ShowId.ToString() + "S" + Episodes[Pos].SeasonNumber.ToString("00") + "E" + Episodes[Pos].EpisodeNumber.ToString("00") + "FileNum:" + Files[PosF].num.ToString();
                            TreeNode[] ns = treeViewInfo.Nodes.Find(Key, true);
                            if (ns != null) {
                                for (int CPT = 0; CPT < ns.Length; CPT++) {
                                    ns[CPT].ImageIndex = IndexIconTreeviewFromEpisode(Episodes[Pos], Files[PosF].FullPath);
                                    ns[CPT].SelectedImageIndex = IndexIconTreeviewFromEpisode(Episodes[Pos], Files[PosF].FullPath);
                                }
                            }
                        }
                    }

                }
            }
            Season_LastSelected.LastEdit = DateTime.Now;
            TreeViewSelect();
        }

        #endregion

        #region Autres evenements




        private void buttonFindSeries_Click(object sender, EventArgs e) {
            // The button stays disabled while the search dialog is open and is enabled again at
            // the end, whatever the outcome.
            buttonFindSeries.Enabled = false;
            FrmFindSerie FrmFind = new FrmFindSerie();
            FrmFind.textBoxNameToFind.Text = Show_LastSelected.Name;
            FrmFind.ShowDialog();
            
            // ShowSelected is null when the dialog closes without a choice, and then nothing is
            // changed.
            if (FrmFind.ShowSelected != null) {
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                
                TVDBSharp.Models.Show ShowFound = FrmFind.ShowSelected;
                
                // The chosen show is added to the database. Its tree key "Serie:<id>" is used to
                // select it again after the reload.
                BaseDeDonnees.Show_Add(ShowFound);
                string Key = "Serie:" + ShowFound.Id.ToString();

                // Every file of the previously selected show is moved to the new show.
                // RealFileName is rebuilt with three-digit numbers; for example "Name S002E007".
                FileSerieTV[] Files = BaseDeDonnees.FileSerieTV_Find_FilesOfShow(Show_LastSelected.Id);
                if (Files != null) {
                    for (int posF = 0; posF < Files.Length; posF++) {
                        Files[posF].ShowId = ShowFound.Id;
                        Files[posF].Name = ShowFound.Name;
                        Files[posF].RealFileName = ShowFound.Name + " S" + Files[posF].SeasonNumber.ToString("000") + "E" + Files[posF].EpisodeNumber.ToString("000");
                        BaseDeDonnees.FileSerieTV_Update(Files[posF]);
                    }
                }
                // The whole tree is rebuilt before the new show's node is looked up; when no node
                // is found, the selection is not changed.
                ChargeTreeviewVideo();
                TreeNode[] ns = treeViewInfo.Nodes.Find(Key, true);
                if (ns != null)
                    if (ns.Length > 0) {
                        treeViewInfo.SelectedNode = ns[0];                        
                    }
                Cursor = Cursors.Default;
            }

            FrmFind.Dispose();
            Scanne.FenetreInfo.Close();
            buttonFindSeries.Enabled = true;
        }



        #endregion

    }
}
