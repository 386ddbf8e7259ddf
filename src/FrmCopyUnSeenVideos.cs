/*
 * Lists the unseen films and TV episodes whose files exist on disk in a checked list, lets the
 * user tick them, and copies the ticked files to a chosen folder, each with a text file holding
 * its overview. Three fields shared by all handlers (CompteFile, SizeFiles and SizeDestination)
 * hold the count and byte total of ticked rows and the free space at the destination. Every
 * handler that changes check states adjusts the first two itself and then calls
 * UpdateAffichageCompteur, which redraws the labels and enables copying. Rows whose file name
 * already exists in the destination are set to Indeterminate, which neither the counters nor the
 * copy loop include. Changing the sort or the video type rebuilds the list and resets the
 * counters, and copying runs file by file through CustomFileCopier with progress, an end-time
 * estimate and cancellation.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using ObsaVik;

namespace MyDuneVideo
{
    public partial class FrmCopyUnSeenVideos : Form
    {
        /// <summary>
        /// Tells the next click of buttonMultiSelect what to do: All ticks every row, None unticks
        /// them. All is the enum's first member and so the default, which means the first click
        /// selects everything.
        /// </summary>
        MultiSelectValue MultiSelect;
        public FrmCopyUnSeenVideos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Translates the captions first, then loads every video type to match radioButtonTypeAll,
        /// which the designer sets as checked, and finally clears the poster and overview panel.
        /// </summary>
        private void FrmCopyUnSeenVideos_Load(object sender, EventArgs e)
        {
            Traduction();
            LoadCheckListBox(TypeVideo.All);
            ResetAffichageInfo();

        }
        /// <summary>
        /// Replaces each control's placeholder designer text with the translation of its Tag
        /// through Dico.Trad; buttonMultiSelect and groupBoxSort have no Tag and use literal keys
        /// instead. Buttons that open a dialog get "..." appended. Each Tag read here is set in the
        /// designer, and a control without one would throw on ToString.
        /// </summary>
        void Traduction()
        {
            this.Text = Dico.Trad(this.Tag.ToString());
            buttonDestination.Text = Dico.Trad(buttonDestination.Tag.ToString()) + "...";
            checkBoxInclude3D.Text = Dico.Trad(checkBoxInclude3D.Tag.ToString());
            buttonMultiSelect.Text = Dico.Trad("Select all");
            buttonCopyToDestination.Text = Dico.Trad(buttonCopyToDestination.Tag.ToString()) + "...";
            buttonSelectFilmFromSelected.Text = Dico.Trad(buttonSelectFilmFromSelected.Tag.ToString());
            checkBoxInclude3D_Rempli.Text = Dico.Trad(checkBoxInclude3D_Rempli.Tag.ToString());

            groupBoxSort.Text = Dico.Trad("Sort by:");
            radioButtonName.Text = Dico.Trad(radioButtonName.Tag.ToString());
            radioButtonSize.Text = Dico.Trad(radioButtonSize.Tag.ToString());
            radioButtonDateAdded.Text = Dico.Trad(radioButtonDateAdded.Tag.ToString());
            groupBoxShowFilmSerie.Text = Dico.Trad(groupBoxShowFilmSerie.Tag.ToString());
            radioButtonTypeAll.Text = Dico.Trad(radioButtonTypeAll.Tag.ToString());
            radioButtonTypeFilms.Text = Dico.Trad(radioButtonTypeFilms.Tag.ToString());
            radioButtonTypeSeries.Text = Dico.Trad(radioButtonTypeSeries.Tag.ToString());
            checkBoxSwitchOffPC.Text = Dico.Trad(checkBoxSwitchOffPC.Tag.ToString());
        }

        /// <summary>
        /// Set once the empty-list message has been shown, so later reloads from the type radio
        /// buttons do not show it again while the form is open.
        /// </summary>
        bool AvertissementZero = false;

        /// <summary>
        /// Clears the list and adds one unchecked row for each unseen video whose file exists,
        /// loading films for Film, episodes for Serie, and films followed by episodes for All. Each
        /// row's text shows the title and the file size, and the row also keeps the data used for
        /// counting, copying, sorting and the preview panel.
        /// </summary>
        void LoadCheckListBox(TypeVideo TypeVideo = TypeVideo.All)
        {
            // The wait cursor is set and DoEvents is called so the cursor change is drawn before
            // the database loop blocks the form.
            this.Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();

            // The counters go to zero because the list is cleared, so no ticked row remains.
            SizeFiles = 0;
            CompteFile = 0;
            checkedListBoxFilm.Items.Clear();
            if (TypeVideo == TypeVideo.All || TypeVideo == TypeVideo.Film)
            {
                // The filter keeps only videos with a non-empty path, and each match is then
                // fetched again by num through FindVideo to reach its Extra, poster and overview
                // fields.
                VideoBasic[] FilmsTab = BaseDeDonnees.FindCollectionVideos(VideoBasic.LeType.All, "FullPath <> ''");
                if (FilmsTab != null)
                {
                    Video leFilm;
                    for (int i = 0; i < FilmsTab.Length; i++)
                    {
                        leFilm = BaseDeDonnees.FindVideo(FilmsTab[i].num);
                        // Only films marked unseen and whose file can be found right now are
                        // listed; files that cannot be reached are left out, which can leave the
                        // list empty.
                        if ((leFilm.Extra.NonVu) && (System.IO.File.Exists(leFilm.FullPath)))
                        {
                            _ListboxItem item = new _ListboxItem();
                            item.FullPath = leFilm.FullPath;
                            FileInfo fileInfo = new FileInfo(leFilm.FullPath);
                            // The size is read from the file on disk, and the counters, the fill
                            // and the copy progress all use this value.
                            item.size = fileInfo.Length;
                            item.Text = leFilm.Title;

                            item._3D = leFilm._3D;
                            // Any nonzero _3D value marks a 3D title; Check3D tests _3D > 0 and
                            // the fill tests _3D == 0.
                            if (leFilm._3D != 0)
                                item.Text += " 3D";

                            // A non-empty Is_MultiCD is appended to the label as "( CD<value> )".
                            if (leFilm.Is_MultiCD != "")
                                item.Text = item.Text + " ( CD" + leFilm.Is_MultiCD + " )";


                            // Sizes under 1 Go are shown in Mo with two decimals: 734003200 bytes
                            // gives 0.68 Go, so the label shows 700.00 Mo, while 3221225472 bytes
                            // shows 3.00 Go.
                            double Go = bytesToGo(fileInfo.Length);
                            if (Go < 1)
                            {
                                Go = bytesToMo(fileInfo.Length);
                                item.Text += " ( " + Go.ToString("0.00") + " Mo )";
                            }
                            else
                                item.Text += " ( " + Go.ToString("0.00") + " Go )";

                            item.Date = leFilm.Extra.DateAdded;

                            item.TypeVideo = TypeVideo.Film;
                            if (leFilm.PosterPathSelect != null)
                            {
                                // PosterPathSelect uses forward slashes, which are turned into
                                // backslashes and joined to the film poster cache folder. Poster
                                // is left as "" when that file is missing, and later code tests
                                // for "" before loading an image.
                                string Miniature = Init.FolderCacheFilmsHD + leFilm.PosterPathSelect.Replace("/", "\\");
                                if (Fichiers.Exists(Miniature))
                                    item.Poster = Miniature;
                                else
                                    item.Poster = "";
                            }
                            else
                                item.Poster = "";
                            item.Overview = leFilm.Overview;

                            checkedListBoxFilm.Items.Add(item, false);
                        }
                    }
                }
            }
            if (TypeVideo == TypeVideo.All || TypeVideo == TypeVideo.Serie)
            {
                // Each file row is matched to its episode by show, season and episode number. It
                // is listed only when the episode, its Extra and the file all exist and Extra
                // marks it NotSeen.
                FileSerieTV[] TabFiles = BaseDeDonnees.FileSerieTV_Find_All();
                if (TabFiles != null)
                {
                    if (TabFiles.Length > 0)
                    {
                        for (int i = 0; i < TabFiles.Length; i++)
                        {
                            FileSerieTV FileSeries = TabFiles[i];
                            EpisodeXML EpisodeSerie = BaseDeDonnees.Episode_Find(TabFiles[i].ShowId, TabFiles[i].SeasonNumber, TabFiles[i].EpisodeNumber);
                            if ((FileSeries != null) && (EpisodeSerie != null) && (EpisodeSerie.Extra != null) && (EpisodeSerie.Extra.NotSeen) && (System.IO.File.Exists(FileSeries.FullPath)))
                            {
                                _ListboxItem item = new _ListboxItem();
                                item.FullPath = FileSeries.FullPath;
                                FileInfo fileInfo = new FileInfo(FileSeries.FullPath);
                                item.size = fileInfo.Length;
                                double Go = bytesToGo(fileInfo.Length);
                                // Season and episode numbers are padded to two digits, so season 1
                                // episode 5 gives a label such as "Name - S01E05 Title ( 350.00 Mo
                                // )".
                                item.Text = FileSeries.Name+ " - S" + EpisodeSerie.SeasonNumber.ToString("00") + "E" + EpisodeSerie.EpisodeNumber.ToString("00")+ " " + EpisodeSerie.Title + " ( ";
                                if (Go < 1)
                                {
                                    Go = bytesToMo(fileInfo.Length);
                                    item.Text += Go.ToString("0.00") + " Mo )";
                                }
                                else
                                    item.Text += Go.ToString("0.00") + " Go )";

                                // Episodes always get _3D = 0, so the 3D checkbox and the 3D
                                // filling rule never affect them.
                                item._3D = 0;
                                item.Date = EpisodeSerie.Extra.DateAdded;
                                item.TypeVideo = TypeVideo.Serie;
                                item.Poster = "";
                                // A selected poster path that contains "\Import_" is joined to the
                                // series poster cache folder. Any other value is parsed as a Uri
                                // and passed to TVTools.DownloadImageSerie. Either way, Poster is
                                // set only when the resulting path exists.
                                ShowXML ShowSerie = BaseDeDonnees.Show_Find(EpisodeSerie.ShowId);
                                if ((ShowSerie!=null) && (ShowSerie.Images_PosterSelected!=null))
                                {
                                    string Miniature = "";
                                    if (ShowSerie.Images_PosterSelected.IndexOf("\\Import_") > -1)
                                    {
                                        Miniature = Init.FolderCacheSeriesHD + ShowSerie.Images_PosterSelected;
                                    }
                                    else
                                    {
                                        bool NewDownload;
                                        Miniature = TVTools.DownloadImageSerie(ShowSerie.Id, new Uri(ShowSerie.Images_PosterSelected), TVTools.TypeImageSerie.Poster, out NewDownload);
                                    }
                                    if (Fichiers.Exists(Miniature))
                                        item.Poster = Miniature;
                                  }
                                item.Overview = EpisodeSerie.Description;

                               
                                // Episodes are added unchecked, like films, so select-all, fill
                                // and the copy loop treat them the same way and the counters
                                // start from zero.
                                CheckState NotCopied = CheckState.Unchecked;
                                checkedListBoxFilm.Items.Add(item, NotCopied);
                            }
                        }
                    }
                }
     
            }

            UpdateAffichageCompteur();
            // The empty-list message is shown at most once per form, the first time any load
            // yields no rows.
            if ((!AvertissementZero)&&(checkedListBoxFilm.Items.Count == 0))
            {
                AvertissementZero = true;
                System.Windows.Forms.MessageBox.Show(Dico.Trad("The list is empty, it may be because your files are not accessible") + "\r\n"+Dico.Trad("or")+"\r\n" 
                    + Dico.Trad("There is nothing new in the category you have chosen."), Dico.Trad("Empty list"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Redraws the file count, the total to copy and the free space, and decides which actions
        /// are enabled. When a destination is known, the total turns green and copying is enabled
        /// only if at least one byte is ticked and the total is below the free space. It is black
        /// and disabled when nothing is ticked, and red and disabled when the total reaches the
        /// free space, for example 12 Go ticked against 10 Go free. The shutdown checkbox always
        /// follows the copy button.
        /// </summary>
        void UpdateAffichageCompteur()
        {
            labelCompteFile.Text = Dico.Trad("Number of files to copy:") + " " + CompteFile.ToString();
            double Go = bytesToGo(SizeFiles);

            if (Go < 1)
            {
                Go = bytesToMo(SizeFiles);
                labelSizeFiles.Text = Dico.Trad("Total to copy:") + " " + Go.ToString("0.00") + " Mo";
            }
            else
            {
                labelSizeFiles.Text = Dico.Trad("Total to copy:") + " " + Go.ToString("0.00") + " Go";
            }

            // A SizeDestination of 0 means no usable destination, so the free-space label is
            // blanked and copying stays off.
            if (SizeDestination != 0)
            {
                labelSizeDestination.Text = Dico.Trad("Free disk space:") + " " + bytesToGo((long)SizeDestination).ToString("0.00") + " Go"; ;
                // The comparison is strict, so a total exactly equal to the free space is shown in
                // red.
                if ((long)SizeDestination > SizeFiles)
                {
                    if (SizeFiles != 0)
                    {
                        labelSizeFiles.ForeColor = Color.Green;
                        buttonCopyToDestination.Enabled = true;
                        checkBoxSwitchOffPC.Enabled = buttonCopyToDestination.Enabled;
                    }
                    else
                    {
                        labelSizeFiles.ForeColor = Color.Black;
                        buttonCopyToDestination.Enabled = false;
                        checkBoxSwitchOffPC.Enabled = buttonCopyToDestination.Enabled;
                    }
                }
                else
                {
                    labelSizeFiles.ForeColor = Color.Red;
                    buttonCopyToDestination.Enabled = false;
                    checkBoxSwitchOffPC.Enabled = buttonCopyToDestination.Enabled;
                }
            }
            else
            {
                labelSizeDestination.Text = "";
                labelSizeFiles.ForeColor = Color.Black;
                buttonCopyToDestination.Enabled = false;
                checkBoxSwitchOffPC.Enabled = buttonCopyToDestination.Enabled;
            }
            // The fill starts from the selected row, so its button needs a destination, a
            // non-empty list and a selection; the 3D-for-filling checkbox follows it.
            buttonSelectFilmFromSelected.Enabled = (SizeDestination > 0) && checkedListBoxFilm.Items.Count > 0 && checkedListBoxFilm.SelectedItem != null;
            checkBoxInclude3D_Rempli.Enabled = buttonSelectFilmFromSelected.Enabled;


        }

        /// <summary>
        /// ItemCheck fires before the state changes, so e.CurrentValue is the old state and
        /// e.NewValue can still be overridden. The size comes from SelectedItem, which with
        /// CheckOnClick is the clicked row. Code that changes states in a loop clears the selection
        /// first, so this handler skips the change and that code adjusts the counters itself.
        /// </summary>
        private void checkedListBoxFilm_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (checkedListBoxFilm.SelectedItem != null)
            {
                _ListboxItem item = (_ListboxItem)checkedListBoxFilm.SelectedItem;
                if (e.NewValue == CheckState.Unchecked)
                {
                    // Indeterminate rows were never counted, so moving one to Unchecked subtracts
                    // nothing.
                    if (e.CurrentValue != CheckState.Indeterminate)
                    {
                        CompteFile--;
                        SizeFiles -= item.size;
                    }
                }
                else
                {
                    if (e.NewValue == CheckState.Checked)
                    {
                        // Ticking a row whose file name already exists in the destination turns it
                        // Indeterminate instead of counting it. A change to Indeterminate falls
                        // through both branches and leaves the counters unchanged.
                        if (textBoxDestinationPath.Text != "")
                        {
                            string SearchPath = textBoxDestinationPath.Text + @"\" + Path.GetFileName(item.FullPath);
                            if (File.Exists(SearchPath))
                                e.NewValue = CheckState.Indeterminate;
                            else
                            {
                                CompteFile++;
                                SizeFiles += item.size;
                            }
                        }
                        else
                        {
                            CompteFile++;
                            SizeFiles += item.size;
                        }
                    }
                }
                UpdateAffichageCompteur();
            }
        }

        /// <summary>
        /// Byte total of the rows in the Checked state.
        /// </summary>
        long SizeFiles = 0;
        /// <summary>
        /// Free bytes on the destination drive; 0 when no usable destination has been chosen.
        /// </summary>
        ulong SizeDestination = 0;
        /// <summary>
        /// Number of rows in the Checked state.
        /// </summary>
        int CompteFile = 0;

        /// <summary>
        /// The previous poster is released through DisposeAndNull before a new Bitmap is loaded
        /// from the file. The counters are redrawn because the fill button depends on there being a
        /// selection.
        /// </summary>
        private void checkedListBoxFilm_SelectedIndexChanged(object sender, EventArgs e)
        {
            pictureBoxPoster.BackgroundImage.DisposeAndNull();
            pictureBoxPoster.BackgroundImage = null;
            if (checkedListBoxFilm.SelectedItem != null)
            {
                _ListboxItem item = (_ListboxItem)checkedListBoxFilm.SelectedItem;

                labelOverview.Text = item.Overview;

                if ((item.Poster != "") && (Fichiers.Exists(item.Poster)))
                {
                    pictureBoxPoster.BackgroundImage = new Bitmap(item.Poster);
                }
            }
            else
            {
                ResetAffichageInfo();
            }
            UpdateAffichageCompteur();
        }

        void textBoxDestinationPath_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking the path box opens the folder dialog, so the destination is always set through
        /// ChoixDestination.
        /// </summary>
        private void textBoxDestinationPath_MouseClick(object sender, MouseEventArgs e)
        {
            ChoixDestination();
        }

        private void buttonDestination_Click(object sender, EventArgs e)
        {
            ChoixDestination();
        }
        /// <summary>
        /// On OK with an existing folder, reads that drive's free bytes into SizeDestination. If
        /// Fichiers.DriveFreeBytes returns false, the box shows a prompt and SizeDestination
        /// becomes 0, which disables copying and filling. When the dialog is cancelled, the
        /// previous destination stays in place.
        /// </summary>
        void ChoixDestination()
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                if (Directory.Exists(folderBrowserDialog1.SelectedPath))
                {
                    if (!Fichiers.DriveFreeBytes(folderBrowserDialog1.SelectedPath, out SizeDestination))
                    {
                        textBoxDestinationPath.Text = Dico.Trad("Select your destination");
                        SizeDestination = 0;
                    }
                    else
                        textBoxDestinationPath.Text = folderBrowserDialog1.SelectedPath;
                }
            // This runs even when the dialog is cancelled. It rechecks the ticked rows against the
            // folder now in the box and then redraws the counters.
            UpdateEnfonctionDestination();
            UpdateAffichageCompteur();
        }
        /// <summary>
        /// Sets each Checked row whose file name already exists in the destination to
        /// Indeterminate, then removes its size and count. The ItemCheck handler changes no counter
        /// on a move to Indeterminate, so the subtraction happens only once, here. After a copy,
        /// this is what turns the copied rows Indeterminate.
        /// </summary>
        void UpdateEnfonctionDestination()
        {
            if (textBoxDestinationPath.Text != null)
                for (int i = 0; i < checkedListBoxFilm.Items.Count; i++)
                {
                    _ListboxItem item = (_ListboxItem)checkedListBoxFilm.Items[i];
                    CheckState IsChecked = checkedListBoxFilm.GetItemCheckState(i);
                    string SearchPath = textBoxDestinationPath.Text + @"\" + Path.GetFileName(item.FullPath);
                    if ((IsChecked == CheckState.Checked) && (File.Exists(SearchPath)))
                    {
                        checkedListBoxFilm.SetItemCheckState(i, CheckState.Indeterminate);
                        SizeFiles -= item.size;
                        CompteFile--;
                    }
                }
        }




        private void checkBoxInclude3D_CheckedChanged(object sender, EventArgs e)
        {
            Check3D(((CheckBox)sender).Checked);
        }

        /// <summary>
        /// Ticks (Is3D true) or unticks (Is3D false) every 3D row and leaves the others as they
        /// are. The selection is cleared first so that ItemCheck does not count these changes.
        /// GetItemChecked is also true for Indeterminate rows, so ticking skips them, and unticking
        /// touches only rows that are Checked, so Indeterminate 3D rows stay Indeterminate. Ticking
        /// here does not test the destination folder.
        /// </summary>
        private void Check3D(bool Is3D)
        {
            ResetAffichageInfo();
            checkedListBoxFilm.SelectedItem = null;
            if (checkedListBoxFilm.Items.Count > 0)
            {
                for (int i = 0; i < checkedListBoxFilm.Items.Count; i++)
                {
                    _ListboxItem item = (_ListboxItem)checkedListBoxFilm.Items[i];

                    if (item._3D > 0)
                    {
                        if (Is3D)
                        {
                            if (!checkedListBoxFilm.GetItemChecked(i))
                            {
                                checkedListBoxFilm.SetItemChecked(i, true);
                                CompteFile++;
                                SizeFiles += item.size;
                            }
                        }
                        else
                        {
                            if (checkedListBoxFilm.GetItemCheckState(i) == CheckState.Checked)
                            {
                                checkedListBoxFilm.SetItemChecked(i, false);
                                CompteFile--;
                                SizeFiles -= item.size;
                            }
                        }
                    }
                }
            }
            UpdateAffichageCompteur();
        }

        /// <summary>
        /// Convert Bytes To GigaBytes
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        double bytesToGo(long bytes) { return bytes / 1024.0 / 1024.0 / 1024.0; }

        /// <summary>
        /// Convert Bytes To MegaBytes
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        double bytesToMo(long bytes) { return bytes / 1024.0 / 1024.0; }

        /// <summary>
        /// Switches between select-all and unselect-all and changes the button caption to the
        /// opposite action.
        /// </summary>
        private void buttonMultiSelect_Click(object sender, EventArgs e)
        {
            switch (MultiSelect)
            {
                case MultiSelectValue.All:
                    MultiSelect = MultiSelectValue.None;
                    buttonMultiSelect.Text = Dico.Trad("Unselect all");
                    // Setting the checkbox can raise CheckedChanged and run Check3D(true) once
                    // already; the direct call then finds the 3D rows ticked and adds nothing, so
                    // nothing is counted twice.
                    checkBoxInclude3D.Checked = true;
                    Check3D(true);
                    checkedListBoxFilm.SelectedItem = null;
                    ResetAffichageInfo();
                    if (checkedListBoxFilm.Items.Count > 0)
                    {
                        for (int i = 0; i < checkedListBoxFilm.Items.Count; i++)
                        {
                            _ListboxItem item = (_ListboxItem)checkedListBoxFilm.Items[i];
                            // GetItemChecked is true for Indeterminate rows, so those stay
                            // Indeterminate and only unticked rows are added.
                            // UpdateEnfonctionDestination then demotes the rows that already exist
                            // at the destination.
                            if (!checkedListBoxFilm.GetItemChecked(i))
                            {
                                checkedListBoxFilm.SetItemChecked(i, true);
                                CompteFile++;
                                SizeFiles += item.size;
                            }
                        }
                    }
                    UpdateEnfonctionDestination();
                    break;
                case MultiSelectValue.None:
                    MultiSelect = MultiSelectValue.All;
                    buttonMultiSelect.Text = Dico.Trad("Select all");
                    checkBoxInclude3D.Checked = false;
                    Check3D(false);
                    checkedListBoxFilm.SelectedItem = null;
                    if (checkedListBoxFilm.Items.Count > 0)
                    {
                        for (int i = 0; i < checkedListBoxFilm.Items.Count; i++)
                        {
                            _ListboxItem item = (_ListboxItem)checkedListBoxFilm.Items[i];
                            // Indeterminate rows count as checked here, so they are unticked too.
                            // The counters are then set straight to zero rather than reduced row
                            // by row.
                            if (checkedListBoxFilm.GetItemChecked(i))
                                checkedListBoxFilm.SetItemChecked(i, false);
                        }
                    }
                    SizeFiles = 0;
                    CompteFile = 0;
                    break;
            }
            UpdateAffichageCompteur();
        }

        /// <summary>
        /// Starting at the selected row and walking to the end of the list, this ticks each
        /// eligible, unticked row whose size still fits, using first-fit in list order. With 10 Go
        /// free and rows of 6, 5 and 3 Go, it ticks 6 (6 &lt; 10), skips 5 (11) and ticks 3 (9 &lt;
        /// 10). The button is enabled only while a row is selected, so StartIndex points to a row.
        /// The selection is cleared so that ItemCheck leaves the counting to this loop.
        /// </summary>
        private void buttonSelectFilmFromSelected_Click(object sender, EventArgs e)
        {
            int StartIndex = checkedListBoxFilm.SelectedIndex;
            checkedListBoxFilm.SelectedItem = null;
            bool eligible = false;
            bool bigenought = false;

            for (int i = StartIndex; i < checkedListBoxFilm.Items.Count; i++)
            {
                _ListboxItem item = (_ListboxItem)checkedListBoxFilm.Items[i];
                // An item is eligible always when 3D titles are allowed for
                // filling, otherwise true only for non-3D items.
                if (checkBoxInclude3D_Rempli.Checked)
                    eligible = true;
                else
                    eligible = (item._3D == 0);
                if (eligible)
                    bigenought = ((ulong)(SizeFiles + item.size) < SizeDestination);
                if (eligible && bigenought && (!checkedListBoxFilm.GetItemChecked(i)))
                {
                    if (textBoxDestinationPath.Text != "")
                    {
                        string SearchPath = textBoxDestinationPath.Text + @"\" + Path.GetFileName(item.FullPath);
                        if (File.Exists(SearchPath))
                            checkedListBoxFilm.SetItemCheckState(i, CheckState.Indeterminate);
                        else
                        {
                            checkedListBoxFilm.SetItemChecked(i, true);
                            SizeFiles += item.size;
                            CompteFile++;
                        }
                    }
                    else
                    {
                        checkedListBoxFilm.SetItemChecked(i, true);
                        SizeFiles += item.size;
                        CompteFile++;
                    }
                }
                // An eligible row that does not fit is still marked Indeterminate when its file
                // already exists at the destination.
                if (eligible && !bigenought && textBoxDestinationPath.Text != "")
                {
                    string SearchPath = textBoxDestinationPath.Text + @"\" + Path.GetFileName(item.FullPath);
                    if (File.Exists(SearchPath))
                        checkedListBoxFilm.SetItemCheckState(i, CheckState.Indeterminate);
                }
            }
            UpdateAffichageCompteur();
        }
        /// <summary>
        /// Set by Test_OnComplete to end the wait loop for the current file.
        /// </summary>
        Boolean Copyfini = false;
        /// <summary>
        /// Set when cancellation is requested from the info window. It stops the loop and prevents
        /// the shutdown.
        /// </summary>
        Boolean CopyCancel = false;
        /// <summary>
        /// NbChecked and TotalSize hold the count and bytes of Checked rows, fixed before the first
        /// file so the overall percentage has a stable denominator.
        /// </summary>
        int NbChecked = 0;
        ulong TotalSize = 0;
        /// <summary>
        /// EncoursSize is the size of the file being copied, and AccompliSize is the sum of the
        /// files already finished.
        /// </summary>
        ulong EncoursSize = 0;
        ulong AccompliSize = 0;
        /// <summary>
        /// Counts progress callbacks in this run; the end-time estimate is shown only after 40 of
        /// them.
        /// </summary>
        int nbBlackCopierPourStat = 0;
        /// <summary>
        /// One-based position of the file being copied, shown as "Copying n / total".
        /// </summary>
        int FileEncours = 0;

        /// <summary>
        /// Moment the copy loop starts, used as the base of the end-time estimate.
        /// </summary>
        DateTime StartTime;

        /// <summary>
        /// Shows the shared info window, totals the Checked rows (Indeterminate rows are left out),
        /// and copies each one in list order. For each file, it deletes any existing copy and
        /// overview text at the destination, writes the overview as a .txt file, then runs
        /// CustomFileCopier and waits for its completion before moving to the next file.
        /// </summary>
        private void buttonCopyToDestination_Click(object sender, EventArgs e)
        {
            Copyfini = false;
            CopyCancel = false;
            string SourceFullPath = @"E:\Telechargements\test.mp4";
            string DestiFullPath = @"E:\Telechargements\desti.mp4";
            string OverviewFullPath = "";

            Scanne.FenetreInfo.labelInfoGeneralVisible = true;
            Scanne.FenetreInfo.labelInfoGeneralText = Dico.Trad("Copy for travel"); 
            Scanne.FenetreInfo.labelInfo1Visible = true;
            Scanne.FenetreInfo.labelInfo2Visible = true;
            Scanne.FenetreInfo.progressBarInfo1Value = 0;
            Scanne.FenetreInfo.progressBarInfo2Value = 0;
            Scanne.FenetreInfo.progressBarInfo2Maximum = 100;
            Scanne.FenetreInfo.progressBarInfo1Maximum = 100;
            Scanne.FenetreInfo.buttonCancelText = Dico.Trad("Cancel copy");
            Scanne.FenetreInfo.CancelRequette = false;
            // Messages are pumped so the window's new captions and values are applied before it is
            // shown.
            Application.DoEvents();
            Scanne.FenetreInfo.Show();
            checkedListBoxFilm.Refresh();
            NbChecked = 0;
            FileEncours = 0;
            TotalSize = 0;
            AccompliSize = 0;
            nbBlackCopierPourStat = 0;
            for (int i = 0; i < checkedListBoxFilm.Items.Count; i++)
            {
                _ListboxItem item = (_ListboxItem)checkedListBoxFilm.Items[i];
                if (checkedListBoxFilm.GetItemCheckState(i) == CheckState.Checked)
                {
                    NbChecked++;
                    TotalSize += (ulong)item.size;
                }
            }
            StartTime=DateTime.Now;
            for (int i = 0; i < checkedListBoxFilm.Items.Count; i++)
            {
                if (checkedListBoxFilm.GetItemCheckState(i) == CheckState.Checked)
                {
                    FileEncours++;
                    Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Copying") + " " + FileEncours.ToString() + " / " + NbChecked.ToString();
                    _ListboxItem item = (_ListboxItem)checkedListBoxFilm.Items[i];
                    SourceFullPath = item.FullPath;
                    // The copy keeps the source file name, and the overview goes beside it with
                    // the same base name: "Film.mkv" gives "Film.mkv" and "Film.txt" in the
                    // destination.
                    DestiFullPath = textBoxDestinationPath.Text + "\\" + Path.GetFileName(SourceFullPath);
                    OverviewFullPath = textBoxDestinationPath.Text + "\\" + Path.GetFileNameWithoutExtension(SourceFullPath) + ".txt";
                    

                    // Existing files are deleted first, so copying a file again replaces it.
                    if (File.Exists(OverviewFullPath))
                        File.Delete(OverviewFullPath);

         
                    if (File.Exists(DestiFullPath))
                        File.Delete(DestiFullPath);

                    Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Copy:") + " " + item.Text;

                    if (item.Poster!= null && item.Poster != "")
                    {
                        ObsaVik.Photo photo = new Photo(item.Poster);

                        if (photo != null)
                            Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = photo.Image;
                        else
                            Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = null; ;
                    }
                    if (item.Overview != null && item.Overview != "")
                        Fichiers.WriteFile(item.Overview, OverviewFullPath);

                   

                    // EncoursSize is set before the copy starts so the progress callback can weigh
                    // this file's percentage.
                    EncoursSize = (ulong)item.size;
                    CustomFileCopier test = new CustomFileCopier(SourceFullPath, DestiFullPath);
                    test.OnProgressChanged += new ProgressChangeDelegate(Test_OnProgressChanged);
                    test.OnComplete += new Completedelegate(Test_OnComplete);
                    // Copyfini is reset just before Copy, so the loop below waits for this file's
                    // completion.
                    Copyfini = false;
                    test.Copy();

                    // DoEvents keeps the form and the info window processing messages, so the
                    // cancel button stays usable until OnComplete sets Copyfini.
                    while(!Copyfini)
                        System.Windows.Forms.Application.DoEvents();

                    // On cancel, the partly written file and its overview are deleted, and the
                    // rows not yet copied are skipped.
                    if (CopyCancel == true)
                    {
                        if(File.Exists(OverviewFullPath))
                            File.Delete(OverviewFullPath);
                        if (File.Exists(DestiFullPath))
                            File.Delete(DestiFullPath);
                        break;
                    }
                    // Adds the finished file's size so the next file's overall percentage starts
                    // from it.
                    AccompliSize += EncoursSize;
                }
            }
            if (CopyCancel==false && checkBoxSwitchOffPC.Checked)
                Tools.SwitchOffPC();
            Application.DoEvents();
            Scanne.FenetreInfo.Close();
            // Files just copied now exist at the destination, so their rows become Indeterminate
            // and drop out of the counters.
            UpdateEnfonctionDestination();
            this.Focus();
        }

        private void Test_OnComplete()
        {
            Copyfini = true;
        }

        /// <summary>
        /// Show copy progress
        /// </summary>
        /// <param name="Persentage"></param>
        /// <param name="Cancel"></param>
        private void Test_OnProgressChanged(double Persentage, ref bool Cancel)
        {
            // Overall percent is (AccompliSize + EncoursSize × Persentage / 100) / TotalSize ×
            // 100. With 10 Go in total, 4 Go done and a 2 Go file at 50%, it is (4 + 1) / 10, or
            // 50%.
            nbBlackCopierPourStat++;
            double ProgressPerCent= ((double)(AccompliSize + (ulong)(EncoursSize * (Persentage / 100.0))) / (double)TotalSize);
            ProgressPerCent *= 100;
            DateTime EndTime;
            EndTime=default(DateTime);
           
            // Elapsed ticks divided by the overall percent gives the ticks per percent, which is
            // multiplied by the percent remaining. For example, 10 minutes elapsed at 25% gives
            // 0.4 minutes per percent, and 75 × 0.4 = 30 more minutes.
            if (ProgressPerCent > 0)
            {
                DateTime MoreTime = DateTime.Now;
                double Percent = (MoreTime.Ticks - StartTime.Ticks) / ProgressPerCent;
                double EstimateTicks = (100.0 - ProgressPerCent) * Percent;
                EndTime = MoreTime.AddTicks((long)EstimateTicks);
            }

            Scanne.FenetreInfo.progressBarInfo1Value = (int)ProgressPerCent;
            Scanne.FenetreInfo.progressBarInfo2Value = (int)Persentage;
            if (EndTime != default(DateTime))
            {
                // For the first 40 callbacks only the file counter is shown; after that the
                // estimated end time is added.
                if (nbBlackCopierPourStat > 40)
                    Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Copying") + " " + FileEncours.ToString() + " / " + NbChecked.ToString() + "\r\n " + Dico.Trad("Estimated end time:") + " " + EndTime.ToShortTimeString();
                else
                    Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Copying") + " " + FileEncours.ToString() + " / " + NbChecked.ToString();

            }
            else
                Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Copying") + " " + FileEncours.ToString() + " / " + NbChecked.ToString();

            // A cancel request from the info window sets CopyCancel for the copy loop and the ref
            // Cancel flag for the copier.
            if (Scanne.FenetreInfo.CancelRequette)
            {
                CopyCancel = true;
                Cancel = true;
            }
        }
 
        /// <summary>
        /// Clears the preview panel by releasing the poster image and blanking the overview text.
        /// </summary>
        void ResetAffichageInfo()
        {
            pictureBoxPoster.BackgroundImage.DisposeAndNull();
            pictureBoxPoster.BackgroundImage = null;
            labelOverview.Text = "";
        }

        /// <summary>
        /// One list row. The CheckedListBox displays ToString, which returns Text (title, 3D tag
        /// and size); the other properties carry the data for the counters, the copy, sorting and
        /// the preview.
        /// </summary>
        private class _ListboxItem
        {
            public string Text { get; set; }
            public object Value { get; set; }
            public long size { get; set; }
            public DateTime Date { get; set; }
            public int _3D { get; set; }
            public string Overview { get; set; }
            public string FullPath { get; set; }
            public string Poster { get; set; }
            public TypeVideo TypeVideo { get; set; }
            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Selects what LoadCheckListBox loads: films, episodes, or both for All.
        /// </summary>
        enum TypeVideo
        {
            Film,
            Serie,
            All
        }

        enum MultiSelectValue
        {
            All,
            None
        }


        /// <summary>
        /// To Sort
        /// </summary>
        enum SortBy
        {
            Name,
            Size,
            Date
        }

        /// <summary>
        /// Sorts by whichever sort radio button is checked. Switching buttons raises CheckedChanged
        /// on both the old and the new one, so this runs twice, and both runs read the same checked
        /// button.
        /// </summary>
        void TriEnFonctionradioButton()
        {
            if (radioButtonName.Checked)
                Tri(SortBy.Name);
            if (radioButtonSize.Checked)
                Tri(SortBy.Size);
            if (radioButtonDateAdded.Checked)
                Tri(SortBy.Date);
        }

        /// <summary>
        /// Sort by ....
        /// </summary>
        /// <param name="By">Champ to sort</param>
        void Tri(SortBy By)
        {
            // Copies the rows into a list, sorts it, and refills the CheckedListBox with it. Name
            // uses string.CompareTo on the label text, Size is ascending, and Date puts the newest
            // first because y is compared with x.
            List<_ListboxItem> Liste = new List<_ListboxItem>();

            for (int i = 0; i < checkedListBoxFilm.Items.Count; i++)
            {
                _ListboxItem item = (_ListboxItem)checkedListBoxFilm.Items[i];
                
                Liste.Add(item);

            }
            switch (By)
            {
                case SortBy.Name:
                    {
                        Liste.Sort(
                        delegate (_ListboxItem x, _ListboxItem y)
                        {
                            return x.Text.CompareTo(y.Text);
                        });
                        break;
                    }
                case SortBy.Size:
                    {
                        Liste.Sort(
                        delegate (_ListboxItem x, _ListboxItem y)
                        {
                            return x.size.CompareTo(y.size);
                        });
                        break;
                    }
                case SortBy.Date:
                    {
                        Liste.Sort(
                        delegate (_ListboxItem x, _ListboxItem y)
                        {
                            return y.Date.CompareTo(x.Date);
                        });
                        break;
                    }
            }
            // The list is rebuilt without check states, so every item comes back unchecked,
            // including items that were Indeterminate. For that reason the counters
            // and the select-all button are reset here.
            checkedListBoxFilm.Items.Clear();

            for (int i = 0; i < Liste.Count; i++)
            {
                checkedListBoxFilm.Items.Add(Liste[i]);
            }
            MultiSelect = MultiSelectValue.All;
            buttonMultiSelect.Text = Dico.Trad("Select all");
            SizeFiles = 0;
            CompteFile = 0;
            ResetAffichageInfo();
            UpdateAffichageCompteur();
        }

        private void radioButtonName_CheckedChanged(object sender, EventArgs e)
        {
            TriEnFonctionradioButton();
        }

        private void radioButtonSize_CheckedChanged(object sender, EventArgs e)
        {
            TriEnFonctionradioButton();
        }

        private void radioButtonDateAdded_CheckedChanged(object sender, EventArgs e)
        {
            TriEnFonctionradioButton();
        }

        /// <summary>
        /// Only the handler of the radio button that became checked acts, so the list is reloaded
        /// once with the chosen type and then re-sorted by the current sort option.
        /// </summary>
        private void radioButtonTypeAll_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTypeAll.Checked)
            {
                checkBoxInclude3D.Visible = true;
                checkBoxInclude3D_Rempli.Visible = true;
                LoadCheckListBox(TypeVideo.All);
                TriEnFonctionradioButton();
            }
        }

        private void radioButtonTypeFilms_CheckedChanged(object sender, EventArgs e)
        {

            if (radioButtonTypeFilms.Checked)
            {
                checkBoxInclude3D.Visible = true;
                checkBoxInclude3D_Rempli.Visible = true;
                LoadCheckListBox(TypeVideo.Film);
                TriEnFonctionradioButton();
            }
        }

        private void radioButtonTypeSeries_CheckedChanged(object sender, EventArgs e)
        {

            if (radioButtonTypeSeries.Checked)
            {
                // Episodes always have _3D = 0, so both 3D checkboxes are hidden while only series
                // are listed.
                checkBoxInclude3D.Visible = false;
                checkBoxInclude3D_Rempli.Visible = false;
                LoadCheckListBox(TypeVideo.Serie);
                TriEnFonctionradioButton();
            }
        }

        /// <summary>
        /// Empties the list and releases the poster image when the form closes.
        /// </summary>
        private void FrmCopyUnSeenVideos_FormClosing(object sender, FormClosingEventArgs e)
        {
            checkedListBoxFilm.Items.Clear();
            pictureBoxPoster.BackgroundImage.DisposeAndNull();
            pictureBoxPoster.BackgroundImage = null;
        }
    }
}
