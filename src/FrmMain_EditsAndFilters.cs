/*
 * Builds and picks the tree view's status icons and handles the main form's edit, import, rename,
 * subtitle and filter actions for films and TV episodes. MakeImageForimageListTreeview pre-renders
 * every combination of seven status badges into the shared image list under keys such as
 * "Series0005". The IndexIconTreeview methods turn a record's flags into such a key, so the image
 * list must be filled first. The event handlers work on the current selection held in
 * VideoLastSelected, Episode_LastSelected and File_LastSelected, save changes through
 * BaseDeDonnees, then refresh the display with TreeViewSelect or a full ChargeTreeviewVideo
 * reload. Imported and extracted images are written to both the HD and SD cache folders and stored
 * as paths relative to them.
 */
using RavSoft.GoogleTranslator;
using System;
using System.IO;
using System.IO.Pipes;

namespace MyDuneVideo
{
    public partial class FrmMain
    {


        #region Métodes

        /// <summary>
        /// Builds its key from a number that stays at zero, so the result is the image-list index
        /// of "Series0000", the plain series icon. The fallback lookup asks for that same key, so
        /// -1 comes back only when MakeImageForimageListTreeview has not yet filled the list.
        /// </summary>
        private int IndexIconTreeviewFromSerie(ShowXML TheShow)
        {
            int i = 0;
            int indexThreeD = 0;

            // ToString("0000") pads to four digits, matching the keys written by
            // MakeImageForimageListTreeview; e.g. 5 would give "Series0005".
            string key = "Series" + indexThreeD.ToString("0000");
            i = imageListTreeview.Images.IndexOfKey(key);
            if (i == -1)
                i = imageListTreeview.Images.IndexOfKey("Series0000");

            // DoEvents lets the form process pending window messages on every call before the
            // index is returned.
            System.Windows.Forms.Application.DoEvents();
            return i;
        }

        /// <summary>
        /// Works like IndexIconTreeviewFromSerie: the key number stays at zero, so a season gets
        /// the plain "Series0000" icon whatever it holds.
        /// </summary>
        private int IndexIconTreeviewFromSeason(SeasonXML Season)
        {
            int i = 0;
            int indexSeason = 0;

            string key = "Series" + indexSeason.ToString("0000");
            i = imageListTreeview.Images.IndexOfKey(key);
            if (i == -1)
                i = imageListTreeview.Images.IndexOfKey("Series0000");

            System.Windows.Forms.Application.DoEvents();
            return i;
        }

        /// <summary>
        /// Turns an episode's status into a bit mask that selects one of the pre-rendered "Series"
        /// badge images. Bit 1 is 3D (_3D &gt; 0), 2 is adult, 4 is not seen, 8 is unchecked, 32 is
        /// a missing file at FullPathFile, and 64 is an addition after the last export.
        /// </summary>
        private int IndexIconTreeviewFromEpisode(EpisodeXML Episode, String FullPathFile)
        {
            int i = 0;
            int indexEpisode = 0;
            // A null episode or a null Extra skips every flag test, so the mask stays 0 and the
            // plain series icon is used, even when the file is missing.
            if (!(Episode is null) && !(Episode.Extra is null))
            {
                if (Episode.Extra._3D > 0)
                {
                    // Each bit is XORed onto a mask that starts at zero, and each test runs once,
                    // so the XOR acts as a plain bit set; e.g. 3D and not seen give 1 ^ 4 = 5, key
                    // "Series0005".
                    indexEpisode ^= 1;
                }

                if (Episode.Extra.Adult)
                {
                    indexEpisode ^= 2;
                }

                if (Episode.Extra.NotSeen)
                {
                    indexEpisode ^= 4;
                }
                if (Episode.Extra.Unchecked)
                {
                    indexEpisode ^= 8;
                }
                // Bit 32 marks a file that is not on disk at the given path; it is drawn with the
                // not-visible overlay.
                if (!System.IO.File.Exists(FullPathFile))
                    indexEpisode ^= 32;

                // Bit 64 needs a real DateAdded, so a default date never counts as new; a video
                // added after LastExport gets the new-arrival badge.
                if (Episode.Extra.DateAdded != default && (Episode.Extra.DateAdded > Episode.Extra.LastExport))
                {
                    indexEpisode ^= 64;
                }


            }

            // The largest mask reachable here is 1+2+4+8+32+64 = 111, inside the 0–127 keys
            // generated, so the fallback to "Series0000" is taken only when the key is absent from
            // the list.
            string key = "Series" + indexEpisode.ToString("0000");
            i = imageListTreeview.Images.IndexOfKey(key);
            if (i == -1)
                i = imageListTreeview.Images.IndexOfKey("Series0000");
            System.Windows.Forms.Application.DoEvents();
            return i;
        }

        /// <summary>
        /// Pre-renders every badge combination once, so icon lookup becomes a key search. For each
        /// base icon (films, series) it makes 128 images, keys "Films0000"–"Films0127" and
        /// "Series0000"–"Series0127", and each bit of the number adds one overlay. It then adds one
        /// "Perso0000" and one "Person0000" image. It must run before the IndexIconTreeview
        /// methods, which otherwise find no key and return -1.
        /// </summary>
        private void MakeImageForimageListTreeview()
        {
            int w = imageListTreeview.ImageSize.Width;
            int h = imageListTreeview.ImageSize.Height;

            // im is a blank, fully transparent canvas of the list's image size. Every variant
            // starts from a fresh copy of it, so overlays never carry over from one variant to the
            // next.
            System.Drawing.Image im = new System.Drawing.Bitmap(w, h);
            System.Drawing.Image im2 = new System.Drawing.Bitmap(im);

            // The base icon is drawn 32x32 at x = 24. AddImageToAnother's result replaces im2, so
            // the reassignment must stay on every call.
            im2 = Dessin.AddImageToAnother(im2, Icon_Films, 24, 0, 32, 32);
            imageListTreeview.Images.Add("Films0000", im2);

            im2?.DisposeAndNull();
            im2 = null;

            // i runs from 1 to 127, one image per combination of the seven flag bits; 0 was added
            // above with no overlay.
            for (int i = 1; i < 128; i++)
            {
                im2 = new System.Drawing.Bitmap(im);
                // Overlays are applied in bit order, so a later one such as new arrival is drawn
                // over an earlier one wherever their rectangles overlap.
                im2 = Dessin.AddImageToAnother(im2, Icon_Films, 24, 0, 32, 32);

                //0x0001
                if ((i & 1) == 1)
                {
                    // Bit 1 puts the 3D badge in the 16x16 cell at (16,0). The other bits use
                    // their own offsets, and the new-arrival badge is 22x22.
                    im2 = Dessin.AddImageToAnother(im2, Icon_ThreeD, 16, 0, 16, 16);
                }

                //0x0002
                if ((i & 2) == 2)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_Adult, 16, 16, 16, 16);
                }

                //0x0004
                if ((i & 4) == 4)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_NoSeen, 0, 0, 16, 16);
                }

                //0x0008
                if ((i & 8) == 8)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_Unchecked, 40, 16, 16, 16);
                }

                //0x0010
                if ((i & 16) == 16)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_Export, 0, 16, 16, 16);
                }

                //0x0020
                if ((i & 32) == 32)
                {
                    // Bit 32's overlay sits at (8,8), across the centre of the base icon rather
                    // than in a corner cell.
                    im2 = Dessin.AddImageToAnother(im2, Icon_NotVisible, 8, 8, 16, 16);
                }

                //0x0040
                if ((i & 64) == 64)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_NewArrival, 29, 5, 22, 22);
                }

                // The key number matches i; e.g. i = 65 (3D plus new arrival) gives "Films0065".
                imageListTreeview.Images.Add("Films" + i.ToString("0000"), im2);

                im2?.DisposeAndNull();
                im2 = null;
            }

            im2 = new System.Drawing.Bitmap(im);
            im2 = Dessin.AddImageToAnother(im2, Icon_Series, 24, 0, 32, 32);
            imageListTreeview.Images.Add("Series0000", im2);

            im2?.DisposeAndNull();
            im2 = null;

            // These are the same 127 combinations as in the films loop, drawn over the series
            // icon; IndexIconTreeviewFromEpisode picks from these keys.
            for (int i = 1; i < 128; i++)
            {
                im2 = new System.Drawing.Bitmap(im);

                im2 = Dessin.AddImageToAnother(im2, Icon_Series, 24, 0, 32, 32);

                //3D
                //0x0001
                if ((i & 1) == 1)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_ThreeD, 16, 0, 16, 16);
                }

                //0x0002
                if ((i & 2) == 2)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_Adult, 16, 16, 16, 16);
                }

                //0x0004
                if ((i & 4) == 4)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_NoSeen, 0, 0, 16, 16);
                }

                //0x0008
                if ((i & 8) == 8)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_Unchecked, 40, 16, 16, 16);
                }

                //0x0010
                if ((i & 16) == 16)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_Export, 0, 16, 16, 16);
                }

                //0x0020
                if ((i & 32) == 32)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_NotVisible, 8, 8, 16, 16);
                }

                //0x0040
                if ((i & 64) == 64)
                {
                    im2 = Dessin.AddImageToAnother(im2, Icon_NewArrival, 29, 5, 22, 22);
                }

                imageListTreeview.Images.Add("Series" + i.ToString("0000"), im2);

                im2?.DisposeAndNull();
                im2 = null;
            }

            // Perso and Person get a single image each, with no badge variants.
            im2 = new System.Drawing.Bitmap(im);
            im2 = Dessin.AddImageToAnother(im2, Img_Perso, 24, 0, 32, 32);
            imageListTreeview.Images.Add("Perso0000", im2);

            im2?.DisposeAndNull();
            im2 = null;

            im2 = new System.Drawing.Bitmap(im);
            im2 = Dessin.AddImageToAnother(im2, Img_Person, 24, 0, 32, 32);
            imageListTreeview.Images.Add("Person0000", im2);

            im2?.DisposeAndNull();
            im2 = null;

            // im serves only as a template and is released once every copy has been made.
            im?.DisposeAndNull();
            im = null;
        }

        /// <summary>
        /// Regenerates the backdrops extracted from the video. Earlier "Extract_" backdrops are
        /// deleted from both caches and dropped from the list, then new thumbnails are extracted,
        /// appended and saved. Any exception is swallowed, and the info window is closed in every
        /// case.
        /// </summary>
        private void addToolStripMenuFanArt_Click(object sender, EventArgs e)
        {
            Scanne.FenetreInfo.labelInfo1Text = VideoLastSelected.Title.Trim();
            Scanne.FenetreInfo.labelInfo1Visible = true;

            Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Extracting Wallpapers from video");
            Scanne.FenetreInfo.labelInfo2Visible = true;
            // The info window is shown before the work so its text is visible during extraction;
            // it is closed after the try block whether or not extraction succeeded.
            Scanne.FenetreInfo.Show();

            try
            {
                var lst = new System.Collections.Generic.List<string>();
                // Entries containing "Extract_" count as earlier extractions. All other backdrops
                // are kept in lst in their original order.
                if (!(VideoLastSelected.BackdropPath is null) && VideoLastSelected.BackdropPath.Count > 0)
                {
                    string[] s = VideoLastSelected.BackdropPath.ToArray();
                    for (int i = 0; i < s.Length; i += 1)
                    {
                        if (s[i].IndexOf("Extract_") > -1)
                        {
                            // Stored paths are relative and are appended to each cache root, so
                            // the same name is removed from both the HD and SD folders.
                            if (Fichiers.Exists(Init.FolderCacheFilmsHD + s[i]))
                                System.IO.File.Delete(Init.FolderCacheFilmsHD + s[i]);

                            if (Fichiers.Exists(Init.FolderCacheFilmsSD + s[i]))
                                System.IO.File.Delete(Init.FolderCacheFilmsSD + s[i]);
                        }
                        else
                        {
                            lst.Add(s[i]);
                        }
                    }
                }
                // The list is replaced even when it was null, which leaves an empty list. This
                // in-memory change is saved only if the extraction below returns frames.
                VideoLastSelected.BackdropPath = lst;


                // The duration in seconds comes from the first video stream. When that stream
                // reports 0, the general container duration is used.
                int d = VideoLastSelected.InfosVideo.Videos[0].DurationS;
                if (d == 0)
                {
                    d = VideoLastSelected.InfosVideo.GeneralInfo.DurationS;
                }

                System.Collections.Generic.List<string> LstPhoto;
                LstPhoto = ToolsVideo.ExtractThumbnail(VideoLastSelected.FullPath, Init.FolderCacheFilmsHD, Init.FolderCacheFilmsSD, VideoLastSelected.Id.ToString(), d, VideoLastSelected._3D);
                if (!(LstPhoto is null) && LstPhoto.Count > 0)
                {
                    VideoLastSelected.BackdropPath.AddRange(LstPhoto);
                    // The selected backdrop becomes the first entry of the combined list. That is
                    // a kept backdrop when any survived; otherwise it is the first extracted
                    // frame.
                    VideoLastSelected.BackdropPathSelect = VideoLastSelected.BackdropPath[0];
                    VideoLastSelected.LastEdit = System.DateTime.Now;

                    // The video is saved and the tree selection refreshed only when at least one
                    // frame came back.
                    BaseDeDonnees.UpdateVideo(VideoLastSelected);

                    TreeViewSelect();
                }
            }
            catch { }

            Scanne.FenetreInfo.Close();
        }

        /// <summary>
        /// After confirmation, renames the selected film's file to the name suggested in
        /// labelNameConseil and moves a .srt with the same name along with it. The label's Tag is
        /// used as the full target path for the existence checks. Any failure, including an
        /// exception, ends in one error message.
        /// </summary>
        private void labelNameConseil_Click(object sender, EventArgs e)
        {
            var fi = new FileInfo(VideoLastSelected.FullPath);

            string oldName = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
            // The current extension's length is cut from the suggestion, so the suggestion is
            // expected to end with that same extension; e.g. "a.mkv" with the suggestion "A
            // (2001).mkv" gives oldName "a" and newName "A (2001)".
            string newName = labelNameConseil.Text.Substring(0, labelNameConseil.Text.Length - fi.Extension.Length);


            if (System.Windows.Forms.MessageBox.Show(Dico.Trad("Rename the file") + ": " + oldName + "\r\n" + Dico.Trad("into:") + " " + newName, Dico.Trad("Rename"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                bool ok = false;
                bool testSrt = true;

                try
                {
                    // The rename is abandoned when a file already exists at the target, so nothing
                    // is overwritten.
                    if (!System.IO.File.Exists(labelNameConseil.Tag.ToString()))
                    {
                        // If the subtitle would collide with an existing newName.srt, testSrt
                        // blocks the whole rename so the video and its subtitle keep matching
                        // names.
                        if (System.IO.File.Exists(fi.DirectoryName + @"\" + oldName + ".srt"))
                        {
                            if (System.IO.File.Exists(fi.DirectoryName + @"\" + newName + ".srt"))
                            {
                                testSrt = false;
                            }
                        }
                        if (testSrt)
                        {

                            // The video is moved before the subtitle. If the subtitle move throws,
                            // the video has already been renamed, and the catch still reports
                            // failure.
                            System.IO.File.Move(fi.FullName, fi.DirectoryName + @"\" + labelNameConseil.Text);
                            if (System.IO.File.Exists(fi.DirectoryName + @"\" + oldName + ".srt"))
                            {
                                System.IO.File.Move(fi.DirectoryName + @"\" + oldName + ".srt", fi.DirectoryName + @"\" + newName + ".srt");
                            }
                            // The database is updated only after confirming the file now exists at
                            // the target path. UpdateVideo receives the target, the old file name
                            // and the new file name.
                            if (System.IO.File.Exists(labelNameConseil.Tag.ToString()))
                            {
                                BaseDeDonnees.UpdateVideo(VideoLastSelected, labelNameConseil.Tag.ToString(), fi.Name, newName + fi.Extension);
                                ok = true;
                                TreeViewSelect();
                            }
                        }
                    }
                }
                catch { }
                if (!ok)
                {
                    System.Windows.Forms.MessageBox.Show(Dico.Trad("Sorry, Impossible"), Dico.Trad("Sorry, Impossible"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }


        }

        /// <summary>
        /// Toggles the Unchecked flag of the selected film. Validating it (Unchecked becoming
        /// false) also clears NoExport, while marking it unchecked again leaves NoExport as it is.
        /// The node icon is then recomputed from the saved state.
        /// </summary>
        private void validatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Changer l'état check
            VideoLastSelected.Extra.Unchecked = !VideoLastSelected.Extra.Unchecked;

            if (!VideoLastSelected.Extra.Unchecked && VideoLastSelected.Extra.NoExport)
            {
                VideoLastSelected.Extra.NoExport = false;
            }


            //Mettre à jour la BDD
            BaseDeDonnees.UpdateVideo(VideoLastSelected);



            //Mettre à jour l'icone
            treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);
            // Both indexes are set so the badge looks the same whether or not the node is
            // selected.
            treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);


            TreeViewSelect();
        }


        private void textBoxInfoOverview_TextChanged(object sender, EventArgs e)
        {
            TestIfBoxInfoChanged();
        }

        private void textBoxInfoTitre_TextChanged(object sender, EventArgs e)
        {
            TestIfBoxInfoChanged();
        }

        private void textBoxInfoTitreOriginal_TextChanged(object sender, EventArgs e)
        {
            TestIfBoxInfoChanged();
        }

        /// <summary>
        /// Enables the apply button when the overview, title or original-title box differs from the
        /// selected video. The non-short-circuit | evaluates every comparison, and the comparisons
        /// are exact, so an added trailing space counts as a change.
        /// </summary>
        private bool TestIfBoxInfoChanged()
        {
            bool ret = false;

            ret = textBoxInfoOverview.Text != VideoLastSelected.Overview | textBoxInfoTitre.Text != VideoLastSelected.Title | textBoxInfoTitreOriginal.Text != VideoLastSelected.OriginalTitle
                | textBoxInfoOverview.Text != VideoLastSelected.Overview;

            buttonApplyModifications.Enabled = ret;

            return ret;
        }

        /// <summary>
        /// Writes the three edit boxes back to the selected video and saves it. Only a title
        /// change, compared after trimming both sides, rebuilds the whole tree. The previous
        /// selection is then found again by node Name across all levels, and the first match is
        /// selected.
        /// </summary>
        private void buttonApplyModifications_Click(object sender, EventArgs e)
        {
            bool chReinit = false;
            if (VideoLastSelected.Title.Trim() != textBoxInfoTitre.Text.Trim())
            {
                chReinit = true;
            }



            //Mettre à jour la BDD
            VideoLastSelected.Overview = textBoxInfoOverview.Text;
            // Only the title is trimmed before storing; the overview and original title are saved
            // as typed.
            VideoLastSelected.Title = textBoxInfoTitre.Text.Trim();
            VideoLastSelected.OriginalTitle = textBoxInfoTitreOriginal.Text;
            VideoLastSelected.LastEdit = System.DateTime.Now;
            BaseDeDonnees.UpdateVideo(VideoLastSelected);

            // The button is disabled right after saving; TestIfBoxInfoChanged enables it again on
            // the next differing edit.
            buttonApplyModifications.Enabled = false;

            if (chReinit)
            {
                // The node Name is captured before the rebuild so the selection can be restored;
                // if no node has that name afterwards, this code selects nothing.
                string s = treeViewInfo.SelectedNode.Name;
                ChargeTreeviewVideo();

                System.Windows.Forms.TreeNode[] tn = treeViewInfo.Nodes.Find(s, true);
                if (tn.Length > 0)
                {
                    treeViewInfo.SelectedNode = tn[0];
                }
            }
        }

        /// <summary>
        /// The SBS and top/bottom choices are visible only while 3D is checked. The radio for the
        /// configured default type is checked on every change, including unchecking, so a manual
        /// choice is reset. Any other option value leaves the radios untouched.
        /// </summary>
        private void checkBox3D_CheckedChanged(object sender, EventArgs e)
        {
            radioButton3D_SBS.Visible = checkBox3D.Checked;
            radioButton3D_TopandBottom.Visible = checkBox3D.Checked;

            string s = Init.Options3D.GetAttributeValue("DefaultType3D");
            switch (s)
            {
                case "SBS":
                    radioButton3D_SBS.Checked = true;
                    break;
                case "TOB":
                    radioButton3D_TopandBottom.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Runs on MouseUp, so only mouse interaction with the box saves the adult flag; setting
        /// Checked from code does not call it. After saving, it refreshes the node icon and deletes
        /// the cached reduced icon Icon_{Id}_{Id_Index}.png from the export cache.
        /// </summary>
        private void checkBoxAdult_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Mettre à jour la BDD
            VideoLastSelected.Adult = checkBoxAdult.Checked;
            VideoLastSelected.LastEdit = System.DateTime.Now;
            BaseDeDonnees.UpdateVideo(VideoLastSelected);



            //Mettre à jour l'icone
            treeViewInfo.SelectedNode.ImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);
            treeViewInfo.SelectedNode.SelectedImageIndex = IndexIconTreeviewFromFilm(VideoLastSelected);


            //Effacer l'icone réduite
            if (Fichiers.Exists(Init.FolderCacheExportFilms + "\\Icon_" + VideoLastSelected.Id.ToString() + "_" + VideoLastSelected.Id_Index.ToString() + ".png"))
                System.IO.File.Delete(Init.FolderCacheExportFilms + "\\Icon_" + VideoLastSelected.Id.ToString() + "_" + VideoLastSelected.Id_Index.ToString() + ".png");
        }

        /// <summary>
        /// Lets the user pick an image file and passes it through FrmImportImage in wallpaper mode.
        /// The result is saved as a JPEG in both caches, appended to the backdrops and made the
        /// selected backdrop.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(VideoLastSelected.FullPath))
            {
                // GetDirectoryName can throw on a malformed path; the dialog then keeps whatever
                // folder it had before.
                try
                {
                    openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(VideoLastSelected.FullPath);
                }
                catch
                {
                }
            }
            else
            {
                openFileDialog1.InitialDirectory = "";
            }
            // FileName is cleared so a cancelled dialog leaves "" and the block below is skipped.
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();

            if (openFileDialog1.FileName != "")
            {
                var im = System.Drawing.Image.FromFile(openFileDialog1.FileName);

                var frm = new FrmImportImage();
                frm.ImportWallpaper = FrmImportImage.TypeRapport.Wallpaper;
                frm.pictureBoxImport.BackgroundImage = im;
                frm.ShowDialog();
                // ImageTempo is null when the form produced no image, and nothing is saved in that
                // case.
                if (!(frm.ImageTempo is null))
                {
                    string s = "";
                    int ind = 0;
                    // Finds the first free number by probing the SD cache only; e.g. with
                    // Import_7_0.jpg and Import_7_1.jpg present, ind ends at 2. Posters imported
                    // through the next handler share this same name series.
                    while (Fichiers.Exists(Init.FolderCacheFilmsSD + "\\Import_" + VideoLastSelected.Id.ToString() + "_" + ind.ToString() + ".jpg") == true)
                    {
                        ind += 1;
                    }
                    // s begins with a backslash and is stored as a relative path, so it can be
                    // appended to either cache root.
                    s = "\\Import_" + VideoLastSelected.Id.ToString() + "_" + ind.ToString() + ".jpg";
                    VideoLastSelected.LastEdit = DateTime.Now;

                    System.Threading.Thread.Sleep(20);

                    frm.ImageTempo.Save(Init.FolderCacheFilmsHD + s, System.Drawing.Imaging.ImageFormat.Jpeg);
                    frm.ImageTempo.Save(Init.FolderCacheFilmsSD + s, System.Drawing.Imaging.ImageFormat.Jpeg);

                    frm.ImageTempo?.DisposeAndNull();
                    frm.ImageTempo = null;

                    VideoLastSelected.BackdropPath.Add(s);
                    // The entry just added, the last one in the list, becomes the selected
                    // backdrop.
                    VideoLastSelected.BackdropPathSelect = VideoLastSelected.BackdropPath[VideoLastSelected.BackdropPath.Count - 1];

                    BaseDeDonnees.UpdateVideo(VideoLastSelected);

                    TreeViewSelect();
                }
                frm.Close();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Same flow as the wallpaper import, but in FrmImportImage's Other mode. The saved file is
        /// appended to PosterPath, which is created when null, and neither the selected backdrop
        /// nor LastEdit is changed.
        /// </summary>
        private void importPosterFromTheDiskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            if (System.IO.File.Exists(VideoLastSelected.FullPath))
            {
                try
                {
                    openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(VideoLastSelected.FullPath);
                }
                catch
                {
                }
            }
            else
            {
                openFileDialog1.InitialDirectory = "";
            }
            openFileDialog1.ShowDialog();

            if (openFileDialog1.FileName != "")
            {
                var im = System.Drawing.Image.FromFile(openFileDialog1.FileName);

                var frm = new FrmImportImage();
                frm.ImportWallpaper = FrmImportImage.TypeRapport.Other;
                frm.pictureBoxImport.BackgroundImage = im;
                frm.ShowDialog();
                if (!(frm.ImageTempo is null))
                {
                    string s = "";
                    int ind = 0;
                    while (Fichiers.Exists(Init.FolderCacheFilmsSD + "\\Import_" + VideoLastSelected.Id.ToString() + "_" + ind.ToString() + ".jpg") == true)
                    {
                        ind += 1;
                    }
                    s = "\\Import_" + VideoLastSelected.Id.ToString() + "_" + ind.ToString() + ".jpg";

                    frm.ImageTempo.Save(Init.FolderCacheFilmsHD + s, System.Drawing.Imaging.ImageFormat.Jpeg);
                    frm.ImageTempo.Save(Init.FolderCacheFilmsSD + s, System.Drawing.Imaging.ImageFormat.Jpeg);

                    frm.ImageTempo?.DisposeAndNull();
                    frm.ImageTempo = null;

                    if (VideoLastSelected.PosterPath is null)
                    {
                        VideoLastSelected.PosterPath = new System.Collections.Generic.List<string>();
                    }

                    VideoLastSelected.PosterPath.Add(s);

                    BaseDeDonnees.UpdateVideo(VideoLastSelected);

                    TreeViewSelect();
                }
                frm.Close();
                frm.Dispose();
            }
        }

        #region Filtres

        /// <summary>
        /// Each filter menu item sets one FilterTree value, then lets CheckFilterMenu store it,
        /// update the menu and reload the tree.
        /// </summary>
        private void AllTool_StripMenuItem_Click(object sender, EventArgs e)
        {
            FiltreTree.Filter = FilterTree.TheFilter.All;
            CheckFilterMenu();
        }

        private void NotVisible_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FiltreTree.Filter = FilterTree.TheFilter.Not_Visible;
            CheckFilterMenu();
        }

        private void New_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FiltreTree.Filter = FilterTree.TheFilter.New;
            CheckFilterMenu();
        }

        private void NewArrivalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FiltreTree.Filter = FilterTree.TheFilter.NewArrival;
            CheckFilterMenu();
        }

        private void NotSeen_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FiltreTree.Filter = FilterTree.TheFilter.NotSeen;
            CheckFilterMenu();
        }

        private void Is3D_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FiltreTree.Filter = FilterTree.TheFilter.Is_3D;
            CheckFilterMenu();
        }

        private void Adult_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FiltreTree.Filter = FilterTree.TheFilter.Adult;
            CheckFilterMenu();
        }

        private void NoExport_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FiltreTree.Filter = FilterTree.TheFilter.No_Export;
            CheckFilterMenu();
        }

        /// <summary>
        /// Applies FiltreTree.Filter to the UI and reloads the tree. The filter is stored twice: as
        /// its integer in OthersOptions, only when RememberFiltersValue is not -1, and as its enum
        /// name in FindOptions on every call. The preview is reset first, the filter button shows
        /// the icon of the active filter, and exactly one menu item ends up checked.
        /// ChargeTreeviewVideo runs last, after all of this is set.
        /// </summary>
        private void CheckFilterMenu()
        {
            if (Init.RememberFiltersValue != -1)
            {
                Init.OthersOptions.SetAttributeValue("RememberFiltersValue", ((int)FiltreTree.Filter).ToString());
                Init.OthersOptions.UpdateNode();
            }
            resetPreview();

            // A filter value without a case here keeps the button's current image.
            switch (FiltreTree.Filter)
            {
                case FilterTree.TheFilter.All:
                    filterToolStripMenuItem.Image = Icon_Filter;
                    break;
                case FilterTree.TheFilter.Not_Visible:
                    filterToolStripMenuItem.Image = Icon_NotVisible;
                    break;
                case FilterTree.TheFilter.New:
                    filterToolStripMenuItem.Image = Icon_Unchecked;
                    break;
                case FilterTree.TheFilter.NewArrival:
                    filterToolStripMenuItem.Image = Icon_NewArrival;
                    break;
                case FilterTree.TheFilter.NotSeen:
                    filterToolStripMenuItem.Image = Icon_NoSeen;
                    break;
                case FilterTree.TheFilter.Is_3D:
                    filterToolStripMenuItem.Image = Icon_ThreeD;
                    break;
                case FilterTree.TheFilter.Adult:
                    filterToolStripMenuItem.Image = Icon_Adult;
                    break;
                case FilterTree.TheFilter.No_Export:
                    filterToolStripMenuItem.Image = Icon_NotExport;
                    break;
            }






            All_ToolStripMenuItem.Checked = FiltreTree.Filter == FilterTree.TheFilter.All;
            NotVisible_ToolStripMenuItem.Checked = FiltreTree.Filter == FilterTree.TheFilter.Not_Visible;
            New_ToolStripMenuItem.Checked = FiltreTree.Filter == FilterTree.TheFilter.New;
            NotSeen_ToolStripMenuItem.Checked = FiltreTree.Filter == FilterTree.TheFilter.NotSeen;
            NoExport_ToolStripMenuItem.Checked = FiltreTree.Filter == FilterTree.TheFilter.No_Export;
            Is3D_ToolStripMenuItem.Checked = FiltreTree.Filter == FilterTree.TheFilter.Is_3D;
            Adult_ToolStripMenuItem.Checked = FiltreTree.Filter == FilterTree.TheFilter.Adult;
            NewArrivalToolStripMenuItem.Checked = FiltreTree.Filter == FilterTree.TheFilter.NewArrival;
            Init.FindOptions.SetAttributeValue("RememberFiltersValue", FiltreTree.Filter.ToString());
            Init.FindOptions.UpdateNode();




            // DoEvents lets the menu and the cleared preview repaint before the tree reload
            // starts.
            System.Windows.Forms.Application.DoEvents();
            ChargeTreeviewVideo();
        }
        #endregion

        /// <summary>
        /// Asks OpenSubtitle for a subtitle for the selected film. On success it records a subtitle
        /// stream in the current UI language, marked neither default nor forced, saves the video
        /// and disables the button so it cannot be requested twice. On failure the button stays
        /// enabled.
        /// </summary>
        private void buttonFindSubtitle_Click(object sender, EventArgs e)
        {
            // The wait cursor and DoEvents show the busy state before the download call blocks the
            // UI thread.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();

            bool ret = OpenSubtitle.DownloadSubTitleFilms(VideoLastSelected, false);

            if (ret)
            {
                var s = new InfoStreams.StreamSubTitle(Translator.LanguageEnumToIdentifierInverse(Dico.Language));
                s.Default = false;
                s.Forced = false;
                s.Format = ".SRT UTF8";
                s.Language = Dico.Trad(Dico.LanguageInClear) + " " + Dico.Trad("Requested by you, by automatic method");

                if (VideoLastSelected.InfosVideo.SubTitles is null)
                {
                    VideoLastSelected.InfosVideo.SubTitles = new System.Collections.Generic.List<InfoStreams.StreamSubTitle>();
                }

                VideoLastSelected.InfosVideo.SubTitles.Add(s);
                BaseDeDonnees.UpdateVideo(VideoLastSelected);
            }

            buttonFindSubtitle.Enabled = !ret;

            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Returns true only when the video file exists and no subtitle with the same base name
        /// sits beside it; e.g. for D:\Films\A.mkv it checks D:\Films\A.srt. A missing video
        /// returns false.
        /// </summary>
        private bool EnabledFindSubtitle()
        {
            if (System.IO.File.Exists(VideoLastSelected.FullPath))
            {
                if (!System.IO.File.Exists(System.IO.Path.GetDirectoryName(VideoLastSelected.FullPath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(VideoLastSelected.FullPath) + ".srt"))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Opens Explorer with /select so the file is highlighted in its folder; nothing happens if
        /// the path no longer exists.
        /// </summary>
        private void labelStreamFullpath_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(labelStreamFullpath.Text))
            {
                System.Diagnostics.Process.Start("explorer.exe ", "/select,\"" + labelStreamFullpath.Text + "\"");
            }
        }

        /// <summary>
        /// After confirmation, reloads the video from the database by num, stamps _ManualInfos with
        /// the current tick count and uses that same value as its Id. It then saves the video and
        /// replaces VideoLastSelected with the reloaded object.
        /// </summary>
        private void buttonInfoManual_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Dico.Trad("Do you want pass this video in manual informations ?"), Dico.Trad("Manual informations ?"), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                var v = BaseDeDonnees.FindVideo(VideoLastSelected.num);
                v.Extra._ManualInfos = System.DateTime.Now.Ticks;
                v.Id = v.Extra._ManualInfos;
                BaseDeDonnees.UpdateVideo(v);

                VideoLastSelected = v;
                buttonInfoManual.Visible = false;
            }
        }

        /// <summary>
        /// Double-clicking a cast entry searches the tree for the person named by the first
        /// selected item's text.
        /// </summary>
        private void listViewCreditsCastsSeries_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (listViewCreditsCastsSeries.SelectedItems.Count > 0)
            {
                FindPersonInTreeView(listViewCreditsCastsSeries.SelectedItems[0].Text);
            }
        }

        /// <summary>
        /// Series counterpart of buttonFindSubtitle_Click. It needs both a selected episode and a
        /// selected file, creates the file's InfoStreams from its path when missing, records the
        /// subtitle stream on the file and saves it with FileSerieTV_Update. The cursor is restored
        /// whenever an episode is selected, even when no file is.
        /// </summary>
        private void buttonFindSubTitleSeries_Click(object sender, EventArgs e)
        {
            if (!(Episode_LastSelected is null))
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                System.Windows.Forms.Application.DoEvents();
                if (!(File_LastSelected is null))
                {
                    bool ret = OpenSubtitle.DownloadSubTitleSeries_Episode(Episode_LastSelected, File_LastSelected, true);

                    if (ret)
                    {
                        var s = new InfoStreams.StreamSubTitle(Translator.LanguageEnumToIdentifierInverse(Dico.Language));
                        s.Default = false;
                        s.Forced = false;
                        s.Format = ".SRT UTF8";
                        s.Language = Dico.Trad(Dico.LanguageInClear) + " " + Dico.Trad("Requested by you, by automatic method");


                        if (File_LastSelected.InfoStreamOfVideo is null)
                        {
                            File_LastSelected.InfoStreamOfVideo = new InfoStreams(File_LastSelected.FullPath);
                        }

                        if (File_LastSelected.InfoStreamOfVideo.SubTitles is null)
                        {
                            File_LastSelected.InfoStreamOfVideo.SubTitles = new System.Collections.Generic.List<InfoStreams.StreamSubTitle>();
                        }

                        File_LastSelected.InfoStreamOfVideo.SubTitles.Add(s);
                        BaseDeDonnees.FileSerieTV_Update(File_LastSelected);
                    }
                    buttonFindSubTitleSeries.Enabled = !ret;
                }

                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.Application.DoEvents();
            }
        }


        /// <summary>
        /// After confirmation, renames the selected episode file, whose full path is in the
        /// suggestion label's Tag, to the label's text, and moves a .srt with the same name along
        /// with it. Unlike the film version, it checks the target as the directory plus the label
        /// text. On success it updates the file record's FullPath, PathDune and RealFileName itself
        /// before saving.
        /// </summary>
        private void labelPathStreamEpisodeConseil_Click(object sender, EventArgs e)
        {
            var fi = new FileInfo(labelPathStreamEpisodeConseil.Tag.ToString());

            string oldName = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
            // Same extension-length cut as for films; e.g. "ep.avi" with the suggestion "Show
            // S01E02.avi" gives oldName "ep" and newName "Show S01E02".
            string newName = labelPathStreamEpisodeConseil.Text.Substring(0, labelPathStreamEpisodeConseil.Text.Length - fi.Extension.Length);


            if (System.Windows.Forms.MessageBox.Show(Dico.Trad("Rename the file") + ": " + oldName + "\r\n" + Dico.Trad("into:") + " " + newName, Dico.Trad("Rename"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                bool ok = false;
                bool testSrt = true;

                try
                {
                    // The rename is abandoned when the target already exists, so no file is
                    // overwritten.
                    if (!System.IO.File.Exists(fi.DirectoryName + @"\" + labelPathStreamEpisodeConseil.Text))
                    {
                        if (System.IO.File.Exists(fi.DirectoryName + @"\" + oldName + ".srt"))
                        {
                            if (System.IO.File.Exists(fi.DirectoryName + @"\" + newName + ".srt"))
                            {
                                testSrt = false;
                            }
                        }
                        if (testSrt)
                        {
                            // The video moves first, then the subtitle. An exception after the
                            // first move still lands in the catch and shows the error message.
                            System.IO.File.Move(fi.FullName, fi.DirectoryName + @"\" + labelPathStreamEpisodeConseil.Text);

                            if (System.IO.File.Exists(fi.DirectoryName + @"\" + oldName + ".srt"))
                            {
                                System.IO.File.Move(fi.DirectoryName + @"\" + oldName + ".srt", fi.DirectoryName + @"\" + newName + ".srt");
                            }

                            if (System.IO.File.Exists(fi.DirectoryName + @"\" + labelPathStreamEpisodeConseil.Text))
                            {
                                File_LastSelected.FullPath = System.IO.Path.Combine(fi.DirectoryName, labelPathStreamEpisodeConseil.Text);
                                labelPathStreamEpisode.Text = File_LastSelected.FullPath;
                                // Replace swaps every occurrence of the old file name inside
                                // PathDune, not only the last path segment.
                                File_LastSelected.PathDune = File_LastSelected.PathDune.Replace(fi.Name, newName + fi.Extension);
                                // RealFileName uses three-digit numbers; e.g. Name "Show", season
                                // 1, episode 5 gives "Show S001E005".
                                File_LastSelected.RealFileName = File_LastSelected.Name + " S" + File_LastSelected.SeasonNumber.ToString("000") + "E" + File_LastSelected.EpisodeNumber.ToString("000");
                                BaseDeDonnees.FileSerieTV_Update(File_LastSelected);

                                // The suggestion is hidden once it has been applied.
                                labelPathStreamEpisodeConseil.Visible = false;
                                ok = true;
                            }
                        }
                    }
                }
                catch { }
                if (!ok)
                {
                    System.Windows.Forms.MessageBox.Show(Dico.Trad("Sorry, Impossible"), Dico.Trad("Sorry, Impossible"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens Explorer with the episode file highlighted; nothing happens if the path does not
        /// exist.
        /// </summary>
        private void labelPathStreamEpisode_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(labelPathStreamEpisode.Text))
            {
                System.Diagnostics.Process.Start("explorer.exe ", "/select,\"" + labelPathStreamEpisode.Text + "\"");
            }
        }

        /// <summary>
        /// After confirmation, removes the episode file record from the database and the selected
        /// node from the tree. Answering No changes nothing.
        /// </summary>
        private void toolStripMenuItemEpisodeDelete_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(Dico.Trad("Do you want delete this episode from the database ?"), Dico.Trad("Delete Episode"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                //Mettre à jour la BDD
                BaseDeDonnees.FileSerieTV_Delete(File_LastSelected);

                treeViewInfo.SelectedNode.Remove();
            }
        }

        private void textBoxInfoOverviewSerie_TextChanged(object sender, EventArgs e)
        {
            TestIfBoxInfoSeriesChanged();
        }

        private void textBoxInfoTitreSerie_TextChanged(object sender, EventArgs e)
        {
            TestIfBoxInfoSeriesChanged();
        }

        /// <summary>
        /// Compares the series edit boxes with the selected show (Description, Name) or episode
        /// (Description, Title) and enables buttonApplyModifSeries when either differs. For any
        /// other selection level, ret stays false and the button is disabled.
        /// </summary>
        private bool TestIfBoxInfoSeriesChanged()
        {
            bool ret = false;

            switch (LevelSerie_Selected)
            {
                case LevelSeries_Selected.Show:
                    ret = (textBoxInfoOverviewSerie.Text != Show_LastSelected.Description | textBoxInfoTitreSerie.Text != Show_LastSelected.Name);
                    break;
                case LevelSeries_Selected.Episode:
                    ret = (textBoxInfoOverviewSerie.Text != Episode_LastSelected.Description | textBoxInfoTitreSerie.Text != Episode_LastSelected.Title);
                    break;
            }

            buttonApplyModifSeries.Enabled = ret;

            return ret;
        }

        #endregion



    }
}
