/*
 * Handles, inside the main form, the import of user-chosen pictures for a show or a season, the
 * state of the YouTube trailer link and its background download, the status-bar help text for
 * hovered controls, and the blinking donation menu item. An image import opens a file dialog and
 * passes the picture through FrmImportImage. It saves the result under a free name in both the HD
 * and SD series cache folders, records it on Show_LastSelected or Season_LastSelected, persists it
 * through BaseDeDonnees and reloads the tree selection. The trailer handlers share one cache path
 * pattern built from VideoLastSelected.Id: an existing mp4 turns the link green and may show the
 * play picture, otherwise DownloadTrailer is asked to fetch it. A timer polls
 * DownloadTrailer.LesDown to drive the progress bar, record finished downloads in the options and
 * choose the export icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Diagnostics;
using log4net;
using System.Windows.Forms;
using Implementation;
using MyDuneVideo;
using TMDbLib.Objects.Movies;
using System.Threading;
using TMDbLib.Objects.Search;
using System.Runtime.Serialization.Formatters.Binary;
using ImageComboBox;
using Declarations;
using System.IO.Compression;
using System.Xml.Serialization;
using this_program = MyDuneVideo.Program;

namespace MyDuneVideo
{
    /// <summary>
    /// Formulaire principal.
    /// Main formular
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {
        //Variables globals
        #region "Globals"

        private void toolStripMenuItemImageShowSeason_Click(object sender, EventArgs e)
        {
            #region "Serie selectionnée au niveau de l'arbre"

            // The menu item's Tag names both the target (show or season) and the image kind, and
            // must match one of the case strings exactly. Any other value reaches default and does
            // nothing. Tag.ToString() throws if Tag is null, so the Tag must be set before this
            // menu can be clicked.
            string tag = toolStripMenuItemImageShowSeason.Tag.ToString();
            switch (tag)
            {
                case "Serie:banner":
                    {
                        #region "Serie banner selected"
                        // Both properties are cleared before ShowDialog. The dialog result is not
                        // checked, so an empty FileName afterwards is the only sign that the user
                        // cancelled.
                        openFileDialog1.InitialDirectory = "";
                        openFileDialog1.FileName = "";
                        openFileDialog1.ShowDialog();

                        if (openFileDialog1.FileName != "")
                        {
                            // Image.FromFile keeps the chosen file open until img is disposed at
                            // the end of this branch.
                            Image img = Image.FromFile(openFileDialog1.FileName);
                            FrmImportImage frm = new FrmImportImage();
                            // Banner mode selects the crop format offered by the import form.
                            // ImageTempo stays null when the user leaves that form without
                            // producing an image, and then nothing is saved or changed.
                            frm.ImportWallpaper = FrmImportImage.TypeRapport.Banner;
                            frm.pictureBoxImport.BackgroundImage = img;
                            frm.ShowDialog();
                            if (frm.ImageTempo != null)
                            {
                                //Export dans le dossier cache.
                                String IName = "";
                                int NumFile = 0;
                                // Probes increasing suffixes until the name is free in the SD
                                // cache. For example, with Id 42 and files Import_42_banner_0.jpg
                                // and Import_42_banner_1.jpg already present, NumFile ends at 2.
                                // Only the SD folder is probed, yet the same name is then written
                                // in the HD folder too.
                                while (Fichiers.Exists(Init.FolderCacheSeriesSD + "\\Import_" + Show_LastSelected.Id.ToString() + "_banner_" + NumFile.ToString() + ".jpg"))
                                {
                                    NumFile++;
                                }
                                // IName starts with a backslash so it can be appended directly to
                                // either cache folder. It is stored on the show in this relative
                                // form.
                                IName = "\\Import_" + Show_LastSelected.Id.ToString() + "_banner_" + NumFile.ToString() + ".jpg";

                                //Redimensionnement de l'image à la largeur d'une bannière.
                                Image ImageXO = new Bitmap(frm.ImageTempo);
                                // The import result is first copied into ImageXO, so the temporary
                                // image can be disposed before the resize reads the copy.
                                // ImageTempo is then replaced by a version resized to 758. Only
                                // the banner case resizes; posters and fanarts are saved as the
                                // import form returned them.
                                frm.ImageTempo.DisposeAndNull();
                                frm.ImageTempo = null;
                                frm.ImageTempo = Dessin.ResizeImage(ImageXO, 758);
                                ImageXO.DisposeAndNull();
                                ImageXO = null;
                                // LastEdit is stamped before the files are written, and the save
                                // follows a 20 ms pause.
                                Show_LastSelected.LastEdit = DateTime.Now;
                                Thread.Sleep(20);
                                // One JPEG is written to both the HD and SD cache folders under
                                // the same relative name, then the bitmap is released.
                                frm.ImageTempo.Save(Init.FolderCacheSeriesHD + IName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                frm.ImageTempo.Save(Init.FolderCacheSeriesSD + IName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                frm.ImageTempo.DisposeAndNull();
                                frm.ImageTempo = null;
                                // The new file becomes the current banner, is appended to
                                // Images_Banners and marked as selected. The whole show record is
                                // then persisted through ShowXML_Update.
                                Show_LastSelected.Banner = IName;
                                Show_LastSelected.Images_Banners.Add(IName);
                                Show_LastSelected.Images_BannerSelected = IName;
                                BaseDeDonnees.ShowXML_Update(Show_LastSelected);
                                // Every one of the eight entries of tabControlSeries_Tab is reset
                                // to -1 before TreeViewSelect re-reads the selected tree node.
                                tabControlSeries_Tab = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
                                TreeViewSelect();
                            }
                            // The import form is disposed whether or not it produced an image.
                            frm.Dispose();

                            img.DisposeAndNull();
                            img = null;
                        }
                        break;
                        #endregion
                    }
                // Same flow as the banner case, but with the Other import format and no resize.
                // The result is stored as the show's Poster, appended to Images_Posters and marked
                // as selected.
                case "Serie:poster":
                    {
                        #region "Serie poster selected"
                        openFileDialog1.InitialDirectory = "";
                        openFileDialog1.FileName = "";
                        openFileDialog1.ShowDialog();

                        // As for banners, an empty FileName after the dialog means the import was
                        // cancelled.
                        if (openFileDialog1.FileName != "")
                        {
                            Image img = Image.FromFile(openFileDialog1.FileName);
                            FrmImportImage frm = new FrmImportImage();
                            frm.ImportWallpaper = FrmImportImage.TypeRapport.Other;
                            frm.pictureBoxImport.BackgroundImage = img;
                            frm.ShowDialog();
                            // A null ImageTempo means the import form was closed without a result.
                            if (frm.ImageTempo != null)
                            {
                                //Export dans le dossier cache.
                                String IName = "";
                                int NumFile = 0;
                                // The "_poster_" part keeps poster numbering separate from banner
                                // and fanart numbering of the same show. For example, the first
                                // poster of show 42 is Import_42_poster_0.jpg, even when banners 0
                                // and 1 already exist.
                                while (Fichiers.Exists(Init.FolderCacheSeriesSD + "\\Import_" + Show_LastSelected.Id.ToString() + "_poster_" + NumFile.ToString() + ".jpg"))
                                {
                                    NumFile++;
                                }
                                IName = "\\Import_" + Show_LastSelected.Id.ToString() + "_poster_" + NumFile.ToString() + ".jpg";

                                Show_LastSelected.LastEdit = DateTime.Now;
                                Thread.Sleep(20);
                                // The poster is written unresized to both cache folders, then the
                                // temporary bitmap is released.
                                frm.ImageTempo.Save(Init.FolderCacheSeriesHD + IName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                frm.ImageTempo.Save(Init.FolderCacheSeriesSD + IName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                frm.ImageTempo.DisposeAndNull();
                                frm.ImageTempo = null;
                                // Poster, the poster list and the selected poster are all updated
                                // before the record is saved, so the saved record holds the new
                                // file in all three places.
                                Show_LastSelected.Poster = IName;
                                Show_LastSelected.Images_Posters.Add(IName);
                                Show_LastSelected.Images_PosterSelected = IName;
                                BaseDeDonnees.ShowXML_Update(Show_LastSelected);
                                // Tab state is reset and the tree selection reloaded, as in the
                                // banner case.
                                tabControlSeries_Tab = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
                                TreeViewSelect();
                            }
                            frm.Dispose();
                            frm = null;
                            img.DisposeAndNull();
                            img = null;
                        }
                        break;
                        #endregion
                    }
                // Wallpaper import mode is used for fanarts. The result is saved unresized, set as
                // Fanart, appended to Images_Fanarts and selected through Image_FanartSelected.
                case "Serie:fanart":
                    {
                        #region "Serie fanart selected"
                        openFileDialog1.InitialDirectory = "";
                        openFileDialog1.FileName = "";
                        openFileDialog1.ShowDialog();

                        // Cancelled dialog leaves the show untouched.
                        if (openFileDialog1.FileName != "")
                        {
                            Image img = Image.FromFile(openFileDialog1.FileName);
                            FrmImportImage frm = new FrmImportImage();
                            frm.ImportWallpaper = FrmImportImage.TypeRapport.Wallpaper;
                            frm.pictureBoxImport.BackgroundImage = img;
                            frm.ShowDialog();
                            if (frm.ImageTempo != null)
                            {
                                //Export dans le dossier cache.
                                String IName = "";
                                int NumFile = 0;
                                // Probes "_fanart_" names in the SD folder to find the first free
                                // suffix for this show.
                                while (Fichiers.Exists(Init.FolderCacheSeriesSD + "\\Import_" + Show_LastSelected.Id.ToString() + "_fanart_" + NumFile.ToString() + ".jpg"))
                                {
                                    NumFile++;
                                }
                                IName = "\\Import_" + Show_LastSelected.Id.ToString() + "_fanart_" + NumFile.ToString() + ".jpg";

                                Show_LastSelected.LastEdit = DateTime.Now;
                                Thread.Sleep(20);
                                // Both cache folders receive the same fanart file.
                                frm.ImageTempo.Save(Init.FolderCacheSeriesHD + IName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                frm.ImageTempo.Save(Init.FolderCacheSeriesSD + IName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                frm.ImageTempo.DisposeAndNull();
                                frm.ImageTempo = null;
                                Show_LastSelected.Fanart = IName;
                                Show_LastSelected.Images_Fanarts.Add(IName);
                                Show_LastSelected.Image_FanartSelected = IName;
                                // The show record is persisted once all three fanart fields are
                                // set.
                                BaseDeDonnees.ShowXML_Update(Show_LastSelected);
                                tabControlSeries_Tab = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
                                TreeViewSelect();
                            }
                            frm.Dispose();

                            frm = null;
                            img.DisposeAndNull();
                            img = null;
                        }

                        break;
                        #endregion
                    }
                // For a season, the file name uses the parent show's ShowId with "_Season_", so
                // all seasons of one show share a single numbering sequence. For example,
                // importing for season 1 and then season 2 of show 42 gives Import_42_Season_0.jpg
                // and Import_42_Season_1.jpg. The import uses the Other format with no resize.
                case "Season:banner":
                    {
                        #region "Saison selected: enhance image"
                        openFileDialog1.InitialDirectory = "";
                        openFileDialog1.FileName = "";
                        openFileDialog1.ShowDialog();

                        // Nothing happens when the dialog returns no file name.
                        if (openFileDialog1.FileName != "")
                        {
                            Image img = Image.FromFile(openFileDialog1.FileName);
                            FrmImportImage frm = new FrmImportImage();
                            frm.ImportWallpaper = FrmImportImage.TypeRapport.Other;
                            frm.pictureBoxImport.BackgroundImage = img;
                            frm.ShowDialog();
                            if (frm.ImageTempo != null)
                            {
                                //Export dans le dossier cache.
                                String IName = "";
                                int NumFile = 0;
                                // Only the SD cache is probed for a free season image name.
                                while (Fichiers.Exists(Init.FolderCacheSeriesSD + "\\Import_" + Season_LastSelected.ShowId.ToString() + "_Season_" + NumFile.ToString() + ".jpg"))
                                {
                                    NumFile++;
                                }
                                IName = "\\Import_" + Season_LastSelected.ShowId.ToString() + "_Season_" + NumFile.ToString() + ".jpg";

                                // The season's LastEdit is stamped before both copies are saved.
                                Season_LastSelected.LastEdit = DateTime.Now;
                                Thread.Sleep(20);
                                frm.ImageTempo.Save(Init.FolderCacheSeriesHD + IName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                frm.ImageTempo.Save(Init.FolderCacheSeriesSD + IName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                frm.ImageTempo.DisposeAndNull();
                                frm.ImageTempo = null;
                                // The new file becomes the season's selected image.
                                // List_Images_Saison can be null, so it is created on first use
                                // before the name is appended.
                                Season_LastSelected.ImageSeason_Selected = IName;
                                if (Season_LastSelected.List_Images_Saison == null)
                                {
                                    Season_LastSelected.List_Images_Saison = new List<String>();
                                }
                                Season_LastSelected.List_Images_Saison.Add(IName);

                                //Mise à jour sur tous les épisodes de cette saison, l'affichage de la banner de la saison sera la bonne. A chaque lecture d'un épisode, récupérer les infos de la saison et l'image correspondante sera
                                //visible instantanèment. Par contre en image de fond, pour l'instant on va pas le toucher.
                                EpisodeXML[] LesEpisodes;
                                // Every episode of the season gets a fresh LastEdit and is
                                // persisted one at a time. A null result from the lookup skips the
                                // loop, while an empty array simply does nothing.
                                LesEpisodes = BaseDeDonnees.Episode_GetEpisodes_From_Season(Season_LastSelected);
                                if (LesEpisodes != null)
                                {
                                    for (int i = 0; i < LesEpisodes.Length; i++)
                                    {
                                        LesEpisodes[i].LastEdit = DateTime.Now;
                                        BaseDeDonnees.Episode_Update(LesEpisodes[i]);
                                    }
                                }

                                //Suppression du fichier image BaseEpisode, afin de forcer la regénération du montage épisode. 
                                try
                                {
                                    // Path of the cached BaseEpisode picture of this season. For
                                    // example, show 42 season 3 gives "42_S03_BaseEpisode.jpg",
                                    // the season number padded to two digits. Any error during the
                                    // check or the delete is swallowed, so a locked file does not
                                    // stop the tree refresh below.
                                    String FullNameFile = Init.FolderCacheExportSeries + "\\" + Season_LastSelected.ShowId.ToString() + "_S" + Season_LastSelected.SeasonNumber.ToString("00") + "_BaseEpisode.jpg";
                                    if (Fichiers.Exists(FullNameFile))
                                    {
                                        File.Delete(FullNameFile);
                                    }
                                }
                                catch
                                { }

                                // Tab state is reset and the tree selection reloaded once the
                                // season and its episodes are saved.
                                tabControlSeries_Tab = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
                                TreeViewSelect();
                            }
                            // The form is disposed, then the source image is released, which
                            // unlocks the chosen file.
                            frm.Dispose();

                            frm = null;
                            img.DisposeAndNull();
                            img = null;
                        }
                        break;
                        #endregion
                    }
                // The season fanart case changes nothing: it only reads the show id into a local
                // string and leaves.
                case "Season:fanart":
                    {
                        #region "Season fanart selected"
                        //Pas de gestion pour le fanart de saison car non utilisé pour Dune.

                        String IDEpisode = Season_LastSelected.ShowId.ToString();

                        break;
                        #endregion
                    }
                // Unknown Tag values are ignored.
                default:
                    break;
            }
            #endregion
        }

        #endregion

        //Variables concernant l'onglet "series"
        #region "Informations series"

        private void linkLabelTrailer_TextChanged(object sender, EventArgs e)
        {
            if (YouTube_Downloader.Helper.isValidUrl(linkLabelTrailer.Text) && linkLabelTrailer.Text.ToLower().Contains("www.youtube.com/watch?"))
            {
                // A film with no stored Trailer value leaves the link colour and play picture as
                // they were.
                if (VideoLastSelected.Trailer != null && VideoLastSelected.Trailer != "")
                {
                    // The cached trailer lives at
                    // FolderCacheFilmsTrailers\<Id>_Trailers_Youtube.mp4, the same path the timer
                    // and context-menu handlers test.
                    if (System.IO.File.Exists(Init.FolderCacheFilmsTrailers + "\\" + VideoLastSelected.Id.ToString() + "_Trailers_Youtube.mp4"))
                    {
                        //Le fichier existe déjà, on met le lien en vert.
                        linkLabelTrailer.LinkColor = Color.Green;
                        // PathPlayerTrailer points at the cached file. The play picture is visible
                        // only when Init.VlcPresent is true, and DoEvents lets the new colour
                        // paint before returning.
                        PathPlayerTrailer = Init.FolderCacheFilmsTrailers + "\\" + VideoLastSelected.Id.ToString() + "_Trailers_Youtube.mp4";
                        Player_pictureBox_Play_Trailer.Visible = Init.VlcPresent;
                        Application.DoEvents();
                        return;
                    }
                    else
                    {
                        //Le fichier n'existe pas encore, on lance la procédure de téléchargement.
                        DownloadTrailer.DownloadTrailerOfFilm(VideoLastSelected);
                        //La procédure de téléchargement est cours, on met le lien en bleu.
                        linkLabelTrailer.LinkColor = Color.Blue;
                        // While the download runs, the play picture stays hidden. The timer turns
                        // the link green once the mp4 appears.
                        Player_pictureBox_Play_Trailer.Visible = false;
                        Application.DoEvents();
                    }
                }
            }
            else
            {
                //url pas valide
                //On met le lien en bleu foncé.
                linkLabelTrailer.LinkColor = Color.Blue;
            }

        }

        #endregion

        //Variables concernant les menus, barres d'outils, tags etc
        #region "Menus / Barres outils / Tags"

        #region "Ajout pour le traitement de l'affichage du téléchargement youtube en temps tache"
        private void timerDownloadYoutube_Tick(object sender, EventArgs e)
        {
            //Youtube traiter le programme et le résultat doit etre reporté selon l'état du téléchargement youtube. Si annuler ou en cour.
            //Idem si le téléchargement est fini on met le lien en vert.
            if (VideoLastSelected != null)
            {
                // On each tick the selected film's cache file is checked again, so a trailer that
                // finishes in the background turns the link green without user action. Unlike the
                // TextChanged handler, this test ignores whether a Trailer value is stored.
                if (System.IO.File.Exists(Init.FolderCacheFilmsTrailers + "\\" + VideoLastSelected.Id.ToString() + "_Trailers_Youtube.mp4"))
                {
                    //Le fichier existe déjà, on met le lien en vert.
                    linkLabelTrailer.LinkColor = Color.Green;
                    PathPlayerTrailer = Init.FolderCacheFilmsTrailers + "\\" + VideoLastSelected.Id.ToString() + "_Trailers_Youtube.mp4";
                    Player_pictureBox_Play_Trailer.Visible = Init.VlcPresent;
                    Application.DoEvents();
                }
                else
                {
                    //Le fichier n'existe pas encore, on met le lien en bleu très foncé.
                    linkLabelTrailer.LinkColor = Color.Blue;
                    Player_pictureBox_Play_Trailer.Visible = false;
                    Application.DoEvents();
                }

            }
            // The download reporting and export icon logic run only when the ExportTrailers option
            // is exactly the string "True". Otherwise the export item simply keeps or regains the
            // plain icon.
            if (Init.ExportOptions.GetAttributeValue("ExportTrailers") == "True")
            {
                // A null LesDown list hides the progress bar in the else branch below.
                if (DownloadTrailer.LesDown != null)
                {
                    bool DownLoaderEnCour = false;
                    String DownLoaderLabel = "";
                    int PourcentageDownloadEnCour = -1;
                    // Scans LesDown for the first unfinished entry. Its VideoTitle becomes the
                    // label and, when its downloader exists, its Progress becomes the percentage;
                    // otherwise the percentage stays -1. The loop stops at that first unfinished
                    // entry, so later downloads are not reported on this tick.
                    for (int i = 0; i < DownloadTrailer.LesDown.Count; i++)
                    {
                        //recherche si c'est en cour d'utilisation.
                        if (DownloadTrailer.LesDown[i] != null && DownloadTrailer.LesDown[i].IsFinish == false)
                        {
                            DownLoaderEnCour = true;
                            DownLoaderLabel = DownloadTrailer.LesDown[i].VideoTitle;
                            if (DownloadTrailer.LesDown[i].downloader == null)
                            {
                                break;
                            }
                            else
                            {
                                PourcentageDownloadEnCour = DownloadTrailer.LesDown[i].downloader.Progress;
                                break;
                            }
                        }
                        else
                        {
                            //Export en temps tache ?
                            if (exportToolStripMenuItem.Enabled == true)
                            {
                                // A finished entry, while export is enabled, with a non-default
                                // DownloadOk_At has that time copied into
                                // Export.DateLastTrailerDownloaded and saved in OthersOptions. The
                                // entry's time is then cleared and the loop breaks, so several
                                // finished entries are consumed one per tick.
                                if (DownloadTrailer.LesDown[i].DownloadOk_At != default(DateTime))
                                {
                                    Export.DateLastTrailerDownloaded = DownloadTrailer.LesDown[i].DownloadOk_At;
                                    Init.OthersOptions.SetAttributeValue("DateLastTrailerDownloaded", Export.DateLastTrailerDownloaded.ToString());
                                    Init.OthersOptions.UpdateNode();

                                    //On reset la valeur afin d'éviter de tenter de relancer un export à chaque fois.
                                    DownloadTrailer.LesDown[i].DownloadOk_At = default(DateTime);
                                    break;
                                }
                            }
                        }
                    }

                    //changer le texte du bouton youtube et report de la progress bar.
                    if (DownLoaderLabel != null)
                    {
                        if (DownLoaderLabel != "")
                        {
                            // A percentage of -1 means a download is running but has no progress
                            // object yet, shown as a marquee. Otherwise, for example, 37 gives
                            // value 37 in continuous style and a tooltip ending with " (37%)".
                            if (PourcentageDownloadEnCour == -1)
                            {
                                this.toolStripProgressBarDownloadYoutube.ToolTipText = Dico.Trad("Youtube downloading for:") + " " + DownLoaderLabel;
                                this.toolStripProgressBarDownloadYoutube.Value = 0;
                                this.toolStripProgressBarDownloadYoutube.Style = ProgressBarStyle.Marquee;
                            }
                            else
                            {
                                this.toolStripProgressBarDownloadYoutube.ToolTipText = Dico.Trad("Youtube downloading for:") + " " + DownLoaderLabel + " (" + PourcentageDownloadEnCour.ToString() + "%)";
                                this.toolStripProgressBarDownloadYoutube.Value = PourcentageDownloadEnCour;
                                this.toolStripProgressBarDownloadYoutube.Style = ProgressBarStyle.Continuous;
                            }
                        }
                        else
                        {
                            // An empty label means no unfinished download was found, so the
                            // tooltip and value are cleared.
                            this.toolStripProgressBarDownloadYoutube.ToolTipText = "";
                            this.toolStripProgressBarDownloadYoutube.Value = 0;
                        }

                    }
                    // The bar is shown only while an unfinished entry was found on this tick.
                    toolStripProgressBarDownloadYoutube.Visible = DownLoaderEnCour;
                    // With export enabled, the trailers icon appears when the last trailer
                    // download is later than the start of the last film export. For example, an
                    // export started at 10:00 and a trailer finished at 10:05 gives
                    // Icon_ExportWithTrailers; the reverse order gives the plain icon.
                    if (Export.DateLastTrailerDownloaded != default(DateTime) || Export.DateStartExportFilms != default(DateTime))
                    {
                        if (exportToolStripMenuItem.Enabled == true)
                        {
                            if (Export.DateStartExportFilms < Export.DateLastTrailerDownloaded)
                            {
                                exportToolStripMenuItem.Image = Icon_ExportWithTrailers;
                            }
                            else
                            {
                                exportToolStripMenuItem.Image = Icon_Export;
                            }
                        }
                        else
                        {
                            exportToolStripMenuItem.Image = Icon_Export;
                        }
                    }
                }
                else
                {
                    // No download list exists yet, so there is nothing to report.
                    toolStripProgressBarDownloadYoutube.Visible = false;
                }

            }
            else
            {
                // The image is reassigned only when it differs from the plain export icon.
                if (exportToolStripMenuItem.Image != Icon_Export)
                {
                    exportToolStripMenuItem.Image = Icon_Export;
                }
            }

        }

        /// <summary>
        /// Only a right click opens the YouTube menu. "Open file" is enabled only when the cached
        /// mp4 exists, and "clear" only when a Trailer value is stored. Any other button detaches
        /// the menu from the link.
        /// </summary>
        private void linkLabelTrailer_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                toolStripMenuYoutubeOpenFile.Enabled = System.IO.File.Exists(Init.FolderCacheFilmsTrailers + "\\" + VideoLastSelected.Id.ToString() + "_Trailers_Youtube.mp4");
                toolStripMenuYoutubeClear.Enabled = VideoLastSelected.Trailer != null && VideoLastSelected.Trailer != "";
                linkLabelTrailer.ContextMenuStrip = this.contextMenuStripYoutube;
                linkLabelTrailer.ContextMenuStrip.Show(Cursor.Position.X, Cursor.Position.Y);
            }
            else
                linkLabelTrailer.ContextMenuStrip = null;

        }

        private void toolStripMenuYoutubeOpenFile_Click(object sender, EventArgs e)
        {
            // The menu is detached from the link again, as in the other menu handlers.
            linkLabelTrailer.ContextMenuStrip = null;

            String TrailSource = Init.FolderCacheFilmsTrailers + "\\" + VideoLastSelected.Id.ToString() + "_Trailers_Youtube.mp4";

            if (System.IO.File.Exists(TrailSource))
            {
                // Starts Explorer with /select so the trailer file is highlighted inside its
                // folder. Nothing happens if the file is gone.
                System.Diagnostics.Process.Start("explorer.exe ", "/select,\"" + TrailSource + "\"");
            }
        }

        private void toolStripMenuYoutubeEdit_Click(object sender, EventArgs e)
        {
            linkLabelTrailer.ContextMenuStrip = null;

            // FrmLinkYoutube hands its result back through YoutubeLink_Valide, and an empty value
            // means no change. The value is stored as Trailer and appended after "watch?v=", so it
            // must be the bare video id.
            FrmLinkYoutube frm = new FrmLinkYoutube();
            frm.ShowDialog();
            String ChangeValeurLink = frm.YoutubeLink_Valide;
            frm.Close();
            frm.Dispose();
            if (ChangeValeurLink != "")
            {
                // The same value as the stored one skips the database update and the download.
                if (VideoLastSelected.Trailer != ChangeValeurLink)
                {
                    VideoLastSelected.Trailer = ChangeValeurLink;
                    BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");

                    // Setting Text raises TextChanged. That handler starts its own download
                    // request when no cached file exists, before the explicit call below with its
                    // second argument set to true.
                    linkLabelTrailer.Text = "http://www.youtube.com/watch?v=" + VideoLastSelected.Trailer;

                    DownloadTrailer.DownloadTrailerOfFilm(VideoLastSelected, true);
                }
            }
        }

        private void toolStripMenuYoutubeClear_Click(object sender, EventArgs e)
        {
            // The cached mp4 is deleted with any error ignored, so the link is reset even when the
            // file is locked.
            try
            {
                if (System.IO.File.Exists(Init.FolderCacheFilmsTrailers + "\\" + VideoLastSelected.Id.ToString() + "_Trailers_Youtube.mp4"))
                {
                    System.IO.File.Delete(Init.FolderCacheFilmsTrailers + "\\" + VideoLastSelected.Id.ToString() + "_Trailers_Youtube.mp4");
                }
            }
            catch
            { }
            // The link is reset to the translated "Unknow" text. This text is not a YouTube URL,
            // so the TextChanged it raises only sets the colour to blue.
            linkLabelTrailer.LinkColor = Color.Blue;
            linkLabelTrailer.Text = Dico.Trad("Unknow");
            Player_pictureBox_Play_Trailer.Visible = false;
            Application.DoEvents();
            // The empty Trailer is persisted so the film no longer has a trailer link.
            VideoLastSelected.Trailer = "";
            BaseDeDonnees.UpdateVideo(VideoLastSelected, "", "", "");
            linkLabelTrailer.ContextMenuStrip = null;
        }


        #endregion



        #region "Infos des controles pour la barre du bas, dernier item"

        /// <summary>
        /// Each MouseEnter below puts the translation of its control's Tag into the bottom status
        /// label, and each MouseLeave clears it. Every hooked control needs a non-null Tag, or
        /// ToString throws on hover.
        /// </summary>
        private void textBoxInfoOverview_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(textBoxInfoOverview.Tag.ToString());
        }
        /// <summary>
        /// Clearing the label on leave keeps the help text from staying after the pointer moves off
        /// the control.
        /// </summary>
        private void textBoxInfoOverview_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void buttonFindAnotherFilm_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(buttonFindAnotherFilm.Tag.ToString());
        }
        private void buttonFindAnotherFilm_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void checkBox3D_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(checkBox3D.Tag.ToString());
        }
        private void checkBox3D_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void radioButton3D_SBS_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(radioButton3D_SBS.Tag.ToString());
        }
        private void radioButton3D_SBS_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void radioButton3D_TopandBottom_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(radioButton3D_TopandBottom.Tag.ToString());
        }
        private void radioButton3D_TopandBottom_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void checkBoxAdult_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(checkBoxAdult.Tag.ToString());
        }
        private void checkBoxAdult_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void buttonApplyModifications_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(buttonApplyModifications.Tag.ToString());
        }
        private void buttonApplyModifications_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void textBoxInfoGenres_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(textBoxInfoGenres.Tag.ToString());
        }
        private void textBoxInfoGenres_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void linkLabelTrailer_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(linkLabelTrailer.Tag.ToString());
        }
        private void linkLabelTrailer_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void textBoxInfoTitre_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(textBoxInfoTitre.Tag.ToString());
        }
        private void textBoxInfoTitre_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void textBoxInfoTitreOriginal_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(textBoxInfoTitreOriginal.Tag.ToString());
        }
        private void textBoxInfoTitreOriginal_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void buttonInfoManual_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(buttonInfoManual.Tag.ToString());
        }
        private void buttonInfoManual_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void labelStreamFullpath_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(labelStreamFullpath.Tag.ToString());
        }
        private void labelStreamFullpath_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void labelNameConseil_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(labelStreamFullpath.Tag.ToString());
        }
        private void labelNameConseil_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void listViewCreditsCasts_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(listViewCreditsCasts.Tag.ToString());
        }
        private void listViewCreditsCasts_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void listViewCreditsCrews_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(listViewCreditsCrews.Tag.ToString());
        }
        private void listViewCreditsCrews_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void listViewPoster_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(listViewPoster.Tag.ToString());
        }
        private void listViewPoster_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void listViewFanart_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(listViewFanart.Tag.ToString());
        }
        private void listViewFanart_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void textBoxInfoTitreSerie_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(textBoxInfoTitreSerie.Tag.ToString());
        }
        private void textBoxInfoTitreSerie_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void textBoxInfoOverviewSerie_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(textBoxInfoOverviewSerie.Tag.ToString());
        }
        private void textBoxInfoOverviewSerie_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }

        private void listViewBannersSeries_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(listViewBannersSeries.Tag.ToString());
        }
        private void listViewBannersSeries_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void listViewSeasonsSeries_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(listViewSeasonsSeries.Tag.ToString());
        }
        private void listViewSeasonsSeries_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void listViewPostersSeries_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(listViewPostersSeries.Tag.ToString());
        }
        private void listViewPostersSeries_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void listViewFanartsSeries_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(listViewFanartsSeries.Tag.ToString());
        }
        private void listViewFanartsSeries_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void labelPathStreamEpisode_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(labelPathStreamEpisode.Tag.ToString());
        }
        private void labelPathStreamEpisode_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void labelPathStreamEpisodeConseil_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(labelPathStreamEpisodeConseil.Tag.ToString());
        }
        private void labelPathStreamEpisodeConseil_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void listViewCreditsCastsSeries_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(listViewCreditsCastsSeries.Tag.ToString());
        }
        private void listViewCreditsCastsSeries_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void pictureBoxPerson_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(pictureBoxPerson.Tag.ToString());
        }
        private void pictureBoxPerson_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void textBoxInfoPerson_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(textBoxInfoPerson.Tag.ToString());
        }
        private void textBoxInfoPerson_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        private void listBoxFilmsOfPerson_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = Dico.Trad(listBoxFilmsOfPerson.Tag.ToString());
        }
        private void listBoxFilmsOfPerson_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }




        /// <summary>
        /// The tree view's help depends on the level of the selected node, so it is computed
        /// instead of read from a Tag.
        /// </summary>
        private void treeViewInfo_MouseEnter(object sender, EventArgs e)
        {
            InfoTreeviewIntoolStripStatusLabel();
        }
        /// <summary>
        /// Picks the translated right-click help for the selected level. Nothing clears the label,
        /// while default leaves the current text unchanged.
        /// </summary>
        private void InfoTreeviewIntoolStripStatusLabel()
        {

            //Contexte concernant l'aide en bas à gauche, il est différent pour chaque élément de l'arbre.
            switch (The_Level_Selected)
            {
                case FrmMain.Level_Selected.Nothing:
                    toolStripStatusLabel_Help_Info.Text = "";
                    break;
                case FrmMain.Level_Selected.Films:
                    toolStripStatusLabel_Help_Info.Text = Dico.Trad("Right clic, you be able to: Delete this film, or change the flag, to have: Film Not seen , Validated for this film and No Export for this film. Important for your export...");
                    break;
                case FrmMain.Level_Selected.Show:
                    toolStripStatusLabel_Help_Info.Text = Dico.Trad("Right clic, you be able to: Delete this Show, or change the flag, to have: Show Not seen , Validated for this Show and No Export for this Show. Important for your export...");
                    break;
                case FrmMain.Level_Selected.Season:
                    toolStripStatusLabel_Help_Info.Text = Dico.Trad("Right clic, you be able to: Delete this Season, or change the flag, to have: Season Not seen , Validated for this Season and No Export for this Season. Important for your export...");
                    break;
                case FrmMain.Level_Selected.Episode:
                    toolStripStatusLabel_Help_Info.Text = Dico.Trad("Right clic, you be able to: Delete this Episode, or change the flag, to have: Episode Not seen , Validated for this Episode and No Export for this Episode. Important for your export...");
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Leaving the tree clears the help text like the other controls.
        /// </summary>
        private void treeViewInfo_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_Help_Info.Text = "";
        }
        #endregion




        private void donationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the donation page through the shell, so it appears in the default browser.
            System.Diagnostics.Process.Start(@"https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=YOUR_DONATION_ID&lc=US&item_name=MyDuneVideo&currency_code=EUR&bn=PP%2dDonationsBF%3abtn_donateCC_LG%2egif%3aNonHosted");
        }

        private void timerDonation_Tick(object sender, EventArgs e)
        {
            // Each tick flips DonationFlag and swaps between the two images, so the item blinks at
            // the timer's interval. The false case and default share the In image.
            DonationFlag = !DonationFlag;
            switch (DonationFlag)
            {
                case true:
                    donationToolStripMenuItem.Image = ImageDonationOut;
                    break;
                case false:
                default:
                    donationToolStripMenuItem.Image = ImageDonationIn;
                    break;
            }
        }
        private void donationToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip is refreshed from the translated Tag on each hover, so it follows a
            // language change without rebuilding the menu.
            donationToolStripMenuItem.ToolTipText = Dico.Trad(donationToolStripMenuItem.Tag.ToString());
        }
        private void MenuItemConfig_MouseEnter(object sender, EventArgs e)
        {
            // Same tooltip translation on hover for the configuration menu item.
            MenuItemConfig.ToolTipText = Dico.Trad(MenuItemConfig.Tag.ToString());
        }
        #endregion
    }
}
