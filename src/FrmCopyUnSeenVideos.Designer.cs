namespace MyDuneVideo
{
    partial class FrmCopyUnSeenVideos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopyUnSeenVideos));
            this.checkedListBoxFilm = new System.Windows.Forms.CheckedListBox();
            this.labelCompteFile = new System.Windows.Forms.Label();
            this.labelSizeFiles = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonDestination = new System.Windows.Forms.Button();
            this.textBoxDestinationPath = new System.Windows.Forms.TextBox();
            this.labelSizeDestination = new System.Windows.Forms.Label();
            this.checkBoxInclude3D = new System.Windows.Forms.CheckBox();
            this.buttonMultiSelect = new System.Windows.Forms.Button();
            this.buttonCopyToDestination = new System.Windows.Forms.Button();
            this.pictureBoxPoster = new System.Windows.Forms.PictureBox();
            this.labelOverview = new System.Windows.Forms.Label();
            this.buttonSelectFilmFromSelected = new System.Windows.Forms.Button();
            this.checkBoxInclude3D_Rempli = new System.Windows.Forms.CheckBox();
            this.groupBoxSort = new System.Windows.Forms.GroupBox();
            this.radioButtonDateAdded = new System.Windows.Forms.RadioButton();
            this.radioButtonSize = new System.Windows.Forms.RadioButton();
            this.radioButtonName = new System.Windows.Forms.RadioButton();
            this.groupBoxShowFilmSerie = new System.Windows.Forms.GroupBox();
            this.radioButtonTypeSeries = new System.Windows.Forms.RadioButton();
            this.radioButtonTypeFilms = new System.Windows.Forms.RadioButton();
            this.radioButtonTypeAll = new System.Windows.Forms.RadioButton();
            this.checkBoxSwitchOffPC = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPoster)).BeginInit();
            this.groupBoxSort.SuspendLayout();
            this.groupBoxShowFilmSerie.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBoxFilm
            // 
            this.checkedListBoxFilm.CheckOnClick = true;
            this.checkedListBoxFilm.FormattingEnabled = true;
            this.checkedListBoxFilm.Location = new System.Drawing.Point(18, 45);
            this.checkedListBoxFilm.Name = "checkedListBoxFilm";
            this.checkedListBoxFilm.Size = new System.Drawing.Size(405, 409);
            this.checkedListBoxFilm.TabIndex = 0;
            this.checkedListBoxFilm.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxFilm_ItemCheck);
            this.checkedListBoxFilm.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxFilm_SelectedIndexChanged);
            // 
            // labelCompteFile
            // 
            this.labelCompteFile.AutoSize = true;
            this.labelCompteFile.Location = new System.Drawing.Point(15, 457);
            this.labelCompteFile.Name = "labelCompteFile";
            this.labelCompteFile.Size = new System.Drawing.Size(81, 13);
            this.labelCompteFile.TabIndex = 1;
            this.labelCompteFile.Text = "labelCompteFile";
            // 
            // labelSizeFiles
            // 
            this.labelSizeFiles.AutoSize = true;
            this.labelSizeFiles.Location = new System.Drawing.Point(15, 470);
            this.labelSizeFiles.Name = "labelSizeFiles";
            this.labelSizeFiles.Size = new System.Drawing.Size(70, 13);
            this.labelSizeFiles.TabIndex = 2;
            this.labelSizeFiles.Text = "labelSizeFiles";
            // 
            // buttonDestination
            // 
            this.buttonDestination.Location = new System.Drawing.Point(18, 16);
            this.buttonDestination.Name = "buttonDestination";
            this.buttonDestination.Size = new System.Drawing.Size(167, 23);
            this.buttonDestination.TabIndex = 3;
            this.buttonDestination.Tag = "Destination";
            this.buttonDestination.Text = "button1";
            this.buttonDestination.UseVisualStyleBackColor = true;
            this.buttonDestination.Click += new System.EventHandler(this.buttonDestination_Click);
            // 
            // textBoxDestinationPath
            // 
            this.textBoxDestinationPath.Location = new System.Drawing.Point(188, 18);
            this.textBoxDestinationPath.Name = "textBoxDestinationPath";
            this.textBoxDestinationPath.Size = new System.Drawing.Size(235, 20);
            this.textBoxDestinationPath.TabIndex = 4;
            this.textBoxDestinationPath.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxDestinationPath_MouseClick);
            this.textBoxDestinationPath.TextChanged += new System.EventHandler(this.textBoxDestinationPath_TextChanged);
            // 
            // labelSizeDestination
            // 
            this.labelSizeDestination.AutoSize = true;
            this.labelSizeDestination.Location = new System.Drawing.Point(15, 483);
            this.labelSizeDestination.Name = "labelSizeDestination";
            this.labelSizeDestination.Size = new System.Drawing.Size(102, 13);
            this.labelSizeDestination.TabIndex = 5;
            this.labelSizeDestination.Text = "labelSizeDestination";
            // 
            // checkBoxInclude3D
            // 
            this.checkBoxInclude3D.AutoSize = true;
            this.checkBoxInclude3D.Checked = true;
            this.checkBoxInclude3D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxInclude3D.Location = new System.Drawing.Point(649, 29);
            this.checkBoxInclude3D.Name = "checkBoxInclude3D";
            this.checkBoxInclude3D.Size = new System.Drawing.Size(123, 17);
            this.checkBoxInclude3D.TabIndex = 6;
            this.checkBoxInclude3D.Tag = "Include 3D Films";
            this.checkBoxInclude3D.Text = "checkBoxInclude3D";
            this.checkBoxInclude3D.UseVisualStyleBackColor = true;
            this.checkBoxInclude3D.CheckedChanged += new System.EventHandler(this.checkBoxInclude3D_CheckedChanged);
            // 
            // buttonMultiSelect
            // 
            this.buttonMultiSelect.Location = new System.Drawing.Point(429, 18);
            this.buttonMultiSelect.Name = "buttonMultiSelect";
            this.buttonMultiSelect.Size = new System.Drawing.Size(214, 36);
            this.buttonMultiSelect.TabIndex = 7;
            this.buttonMultiSelect.Text = "buttonMultiSelect";
            this.buttonMultiSelect.UseVisualStyleBackColor = true;
            this.buttonMultiSelect.Click += new System.EventHandler(this.buttonMultiSelect_Click);
            // 
            // buttonCopyToDestination
            // 
            this.buttonCopyToDestination.Location = new System.Drawing.Point(532, 390);
            this.buttonCopyToDestination.Name = "buttonCopyToDestination";
            this.buttonCopyToDestination.Size = new System.Drawing.Size(303, 23);
            this.buttonCopyToDestination.TabIndex = 8;
            this.buttonCopyToDestination.Tag = "Copy to destination";
            this.buttonCopyToDestination.Text = "buttonCopyToDestination";
            this.buttonCopyToDestination.UseVisualStyleBackColor = true;
            this.buttonCopyToDestination.Click += new System.EventHandler(this.buttonCopyToDestination_Click);
            // 
            // pictureBoxPoster
            // 
            this.pictureBoxPoster.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPoster.Location = new System.Drawing.Point(639, 60);
            this.pictureBoxPoster.Name = "pictureBoxPoster";
            this.pictureBoxPoster.Size = new System.Drawing.Size(196, 250);
            this.pictureBoxPoster.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPoster.TabIndex = 9;
            this.pictureBoxPoster.TabStop = false;
            // 
            // labelOverview
            // 
            this.labelOverview.Location = new System.Drawing.Point(433, 313);
            this.labelOverview.Name = "labelOverview";
            this.labelOverview.Size = new System.Drawing.Size(402, 74);
            this.labelOverview.TabIndex = 10;
            this.labelOverview.Text = "labelOverview";
            // 
            // buttonSelectFilmFromSelected
            // 
            this.buttonSelectFilmFromSelected.Enabled = false;
            this.buttonSelectFilmFromSelected.Location = new System.Drawing.Point(181, 460);
            this.buttonSelectFilmFromSelected.Name = "buttonSelectFilmFromSelected";
            this.buttonSelectFilmFromSelected.Size = new System.Drawing.Size(345, 43);
            this.buttonSelectFilmFromSelected.TabIndex = 11;
            this.buttonSelectFilmFromSelected.Tag = "Select videos to fill the destination ( start from the first video in bold)";
            this.buttonSelectFilmFromSelected.Text = "buttonSelectFilmFromSelected";
            this.buttonSelectFilmFromSelected.UseVisualStyleBackColor = true;
            this.buttonSelectFilmFromSelected.Click += new System.EventHandler(this.buttonSelectFilmFromSelected_Click);
            // 
            // checkBoxInclude3D_Rempli
            // 
            this.checkBoxInclude3D_Rempli.AutoSize = true;
            this.checkBoxInclude3D_Rempli.Location = new System.Drawing.Point(532, 486);
            this.checkBoxInclude3D_Rempli.Name = "checkBoxInclude3D_Rempli";
            this.checkBoxInclude3D_Rempli.Size = new System.Drawing.Size(161, 17);
            this.checkBoxInclude3D_Rempli.TabIndex = 12;
            this.checkBoxInclude3D_Rempli.Tag = "Include 3D Films for filling";
            this.checkBoxInclude3D_Rempli.Text = "checkBoxInclude3D_Rempli";
            this.checkBoxInclude3D_Rempli.UseVisualStyleBackColor = true;
            // 
            // groupBoxSort
            // 
            this.groupBoxSort.Controls.Add(this.radioButtonDateAdded);
            this.groupBoxSort.Controls.Add(this.radioButtonSize);
            this.groupBoxSort.Controls.Add(this.radioButtonName);
            this.groupBoxSort.Location = new System.Drawing.Point(429, 60);
            this.groupBoxSort.Name = "groupBoxSort";
            this.groupBoxSort.Size = new System.Drawing.Size(204, 93);
            this.groupBoxSort.TabIndex = 13;
            this.groupBoxSort.TabStop = false;
            this.groupBoxSort.Text = "groupBox1";
            // 
            // radioButtonDateAdded
            // 
            this.radioButtonDateAdded.AutoSize = true;
            this.radioButtonDateAdded.Location = new System.Drawing.Point(7, 65);
            this.radioButtonDateAdded.Name = "radioButtonDateAdded";
            this.radioButtonDateAdded.Size = new System.Drawing.Size(136, 17);
            this.radioButtonDateAdded.TabIndex = 2;
            this.radioButtonDateAdded.TabStop = true;
            this.radioButtonDateAdded.Tag = "Date added";
            this.radioButtonDateAdded.Text = "radioButtonDate Added";
            this.radioButtonDateAdded.UseVisualStyleBackColor = true;
            this.radioButtonDateAdded.CheckedChanged += new System.EventHandler(this.radioButtonDateAdded_CheckedChanged);
            // 
            // radioButtonSize
            // 
            this.radioButtonSize.AutoSize = true;
            this.radioButtonSize.Location = new System.Drawing.Point(7, 42);
            this.radioButtonSize.Name = "radioButtonSize";
            this.radioButtonSize.Size = new System.Drawing.Size(99, 17);
            this.radioButtonSize.TabIndex = 1;
            this.radioButtonSize.TabStop = true;
            this.radioButtonSize.Tag = "Size";
            this.radioButtonSize.Text = "radioButtonSize";
            this.radioButtonSize.UseVisualStyleBackColor = true;
            this.radioButtonSize.CheckedChanged += new System.EventHandler(this.radioButtonSize_CheckedChanged);
            // 
            // radioButtonName
            // 
            this.radioButtonName.AutoSize = true;
            this.radioButtonName.Checked = true;
            this.radioButtonName.Location = new System.Drawing.Point(7, 19);
            this.radioButtonName.Name = "radioButtonName";
            this.radioButtonName.Size = new System.Drawing.Size(107, 17);
            this.radioButtonName.TabIndex = 0;
            this.radioButtonName.TabStop = true;
            this.radioButtonName.Tag = "Name";
            this.radioButtonName.Text = "radioButtonName";
            this.radioButtonName.UseVisualStyleBackColor = true;
            this.radioButtonName.CheckedChanged += new System.EventHandler(this.radioButtonName_CheckedChanged);
            // 
            // groupBoxShowFilmSerie
            // 
            this.groupBoxShowFilmSerie.Controls.Add(this.radioButtonTypeSeries);
            this.groupBoxShowFilmSerie.Controls.Add(this.radioButtonTypeFilms);
            this.groupBoxShowFilmSerie.Controls.Add(this.radioButtonTypeAll);
            this.groupBoxShowFilmSerie.Location = new System.Drawing.Point(429, 159);
            this.groupBoxShowFilmSerie.Name = "groupBoxShowFilmSerie";
            this.groupBoxShowFilmSerie.Size = new System.Drawing.Size(204, 93);
            this.groupBoxShowFilmSerie.TabIndex = 14;
            this.groupBoxShowFilmSerie.TabStop = false;
            this.groupBoxShowFilmSerie.Tag = "Show type of video";
            this.groupBoxShowFilmSerie.Text = "groupBoxShowFilmSerie";
            // 
            // radioButtonTypeSeries
            // 
            this.radioButtonTypeSeries.AutoSize = true;
            this.radioButtonTypeSeries.Location = new System.Drawing.Point(7, 65);
            this.radioButtonTypeSeries.Name = "radioButtonTypeSeries";
            this.radioButtonTypeSeries.Size = new System.Drawing.Size(132, 17);
            this.radioButtonTypeSeries.TabIndex = 2;
            this.radioButtonTypeSeries.TabStop = true;
            this.radioButtonTypeSeries.Tag = "Series";
            this.radioButtonTypeSeries.Text = "radioButtonTypeSeries";
            this.radioButtonTypeSeries.UseVisualStyleBackColor = true;
            this.radioButtonTypeSeries.CheckedChanged += new System.EventHandler(this.radioButtonTypeSeries_CheckedChanged);
            // 
            // radioButtonTypeFilms
            // 
            this.radioButtonTypeFilms.AutoSize = true;
            this.radioButtonTypeFilms.Location = new System.Drawing.Point(7, 42);
            this.radioButtonTypeFilms.Name = "radioButtonTypeFilms";
            this.radioButtonTypeFilms.Size = new System.Drawing.Size(126, 17);
            this.radioButtonTypeFilms.TabIndex = 1;
            this.radioButtonTypeFilms.TabStop = true;
            this.radioButtonTypeFilms.Tag = "Movies";
            this.radioButtonTypeFilms.Text = "radioButtonTypeFilms";
            this.radioButtonTypeFilms.UseVisualStyleBackColor = true;
            this.radioButtonTypeFilms.CheckedChanged += new System.EventHandler(this.radioButtonTypeFilms_CheckedChanged);
            // 
            // radioButtonTypeAll
            // 
            this.radioButtonTypeAll.AutoSize = true;
            this.radioButtonTypeAll.Checked = true;
            this.radioButtonTypeAll.Location = new System.Drawing.Point(7, 19);
            this.radioButtonTypeAll.Name = "radioButtonTypeAll";
            this.radioButtonTypeAll.Size = new System.Drawing.Size(114, 17);
            this.radioButtonTypeAll.TabIndex = 0;
            this.radioButtonTypeAll.TabStop = true;
            this.radioButtonTypeAll.Tag = "Films and Videos";
            this.radioButtonTypeAll.Text = "radioButtonTypeAll";
            this.radioButtonTypeAll.UseVisualStyleBackColor = true;
            this.radioButtonTypeAll.CheckedChanged += new System.EventHandler(this.radioButtonTypeAll_CheckedChanged);
            // 
            // checkBoxSwitchOffPC
            // 
            this.checkBoxSwitchOffPC.AutoSize = true;
            this.checkBoxSwitchOffPC.Location = new System.Drawing.Point(532, 419);
            this.checkBoxSwitchOffPC.Name = "checkBoxSwitchOffPC";
            this.checkBoxSwitchOffPC.Size = new System.Drawing.Size(131, 17);
            this.checkBoxSwitchOffPC.TabIndex = 15;
            this.checkBoxSwitchOffPC.Tag = "Turn off PC after copy. Except if you cancel.";
            this.checkBoxSwitchOffPC.Text = "checkBoxSwitchOfPC";
            this.checkBoxSwitchOffPC.UseVisualStyleBackColor = true;
            // 
            // FrmCopyUnSeenVideos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 509);
            this.Controls.Add(this.checkBoxSwitchOffPC);
            this.Controls.Add(this.groupBoxShowFilmSerie);
            this.Controls.Add(this.groupBoxSort);
            this.Controls.Add(this.checkBoxInclude3D_Rempli);
            this.Controls.Add(this.buttonSelectFilmFromSelected);
            this.Controls.Add(this.labelOverview);
            this.Controls.Add(this.pictureBoxPoster);
            this.Controls.Add(this.buttonCopyToDestination);
            this.Controls.Add(this.buttonMultiSelect);
            this.Controls.Add(this.checkBoxInclude3D);
            this.Controls.Add(this.labelSizeDestination);
            this.Controls.Add(this.textBoxDestinationPath);
            this.Controls.Add(this.buttonDestination);
            this.Controls.Add(this.labelSizeFiles);
            this.Controls.Add(this.labelCompteFile);
            this.Controls.Add(this.checkedListBoxFilm);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopyUnSeenVideos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "Copy unseen videos.";
            this.Text = "FrmCopyUnSeenVideos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCopyUnSeenVideos_FormClosing);
            this.Load += new System.EventHandler(this.FrmCopyUnSeenVideos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPoster)).EndInit();
            this.groupBoxSort.ResumeLayout(false);
            this.groupBoxSort.PerformLayout();
            this.groupBoxShowFilmSerie.ResumeLayout(false);
            this.groupBoxShowFilmSerie.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox checkedListBoxFilm;
        private System.Windows.Forms.Label labelCompteFile;
        private System.Windows.Forms.Label labelSizeFiles;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button buttonDestination;
        private System.Windows.Forms.TextBox textBoxDestinationPath;
        private System.Windows.Forms.Label labelSizeDestination;
        private System.Windows.Forms.CheckBox checkBoxInclude3D;
        private System.Windows.Forms.Button buttonMultiSelect;
        private System.Windows.Forms.Button buttonCopyToDestination;
        private System.Windows.Forms.PictureBox pictureBoxPoster;
        private System.Windows.Forms.Label labelOverview;
        private System.Windows.Forms.Button buttonSelectFilmFromSelected;
        private System.Windows.Forms.CheckBox checkBoxInclude3D_Rempli;
        private System.Windows.Forms.GroupBox groupBoxSort;
        private System.Windows.Forms.RadioButton radioButtonName;
        private System.Windows.Forms.RadioButton radioButtonDateAdded;
        private System.Windows.Forms.RadioButton radioButtonSize;
        private System.Windows.Forms.GroupBox groupBoxShowFilmSerie;
        private System.Windows.Forms.RadioButton radioButtonTypeSeries;
        private System.Windows.Forms.RadioButton radioButtonTypeFilms;
        private System.Windows.Forms.RadioButton radioButtonTypeAll;
        private System.Windows.Forms.CheckBox checkBoxSwitchOffPC;
    }
}
