namespace MyDuneVideo
{
    partial class FrmConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfig));
            this.tabControlDivers = new System.Windows.Forms.TabControl();
            this.tabPageDune = new System.Windows.Forms.TabPage();
            this.labelValideAddressIP = new System.Windows.Forms.Label();
            this.labelNameDune = new System.Windows.Forms.Label();
            this.labelMacAddress = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.tabPageTemplates = new System.Windows.Forms.TabPage();
            this.pictureBoxTemplatePreview = new System.Windows.Forms.PictureBox();
            this.labelTemplateVersion = new System.Windows.Forms.Label();
            this.labelTemplateAutor = new System.Windows.Forms.Label();
            this.labelTemplateInternalName = new System.Windows.Forms.Label();
            this.comboBoxTemplates = new System.Windows.Forms.ComboBox();
            this.tabPageFilms = new System.Windows.Forms.TabPage();
            this.checkBoxDownloadYoutubeHD = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoFindSubtitlesFilms = new System.Windows.Forms.CheckBox();
            this.labelInfoNbThumbnailsFilms = new System.Windows.Forms.Label();
            this.comboBoxNbThumbnailsFilms = new System.Windows.Forms.ComboBox();
            this.labelNbThumbnailsFilms = new System.Windows.Forms.Label();
            this.checkBoxFilmsGenrerateThumbnailsByVideo = new System.Windows.Forms.CheckBox();
            this.tabPageSeries = new System.Windows.Forms.TabPage();
            this.checkBoxShowOverviewBeforePlayNextEpisode = new System.Windows.Forms.CheckBox();
            this.checkBoxPlayEpisodesFollowing = new System.Windows.Forms.CheckBox();
            this.groupBoxScreenExport = new System.Windows.Forms.GroupBox();
            this.labelPremBann = new System.Windows.Forms.Label();
            this.radioButtonScreenExportNoSeen = new System.Windows.Forms.RadioButton();
            this.radioButtonScreenExportAll = new System.Windows.Forms.RadioButton();
            this.checkBoxAutoFindSubtitlesSeries = new System.Windows.Forms.CheckBox();
            this.groupBoxDefaultBannerSeason = new System.Windows.Forms.GroupBox();
            this.radioButtonBannerPoster = new System.Windows.Forms.RadioButton();
            this.radioButtonBannerWide = new System.Windows.Forms.RadioButton();
            this.checkBoxSeriesGenrerateThumbnailsByVideo = new System.Windows.Forms.CheckBox();
            this.tabPageOther = new System.Windows.Forms.TabPage();
            this.checkBoxOthersGenrerateThumbnailsByVideo = new System.Windows.Forms.CheckBox();
            this.tabPage3D = new System.Windows.Forms.TabPage();
            this.checkBox3Dif3DinParentFolderName = new System.Windows.Forms.CheckBox();
            this.groupBoxDefaultType3D = new System.Windows.Forms.GroupBox();
            this.radioButton3D_TopandBottom = new System.Windows.Forms.RadioButton();
            this.radioButton3D_SBS = new System.Windows.Forms.RadioButton();
            this.tabPageFolder = new System.Windows.Forms.TabPage();
            this.buttonEditFolder = new System.Windows.Forms.Button();
            this.labelInfoFolder = new System.Windows.Forms.Label();
            this.buttonRemoveFolder = new System.Windows.Forms.Button();
            this.listViewDossiers = new System.Windows.Forms.ListView();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDossier = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDune = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button_Add_Folder = new System.Windows.Forms.Button();
            this.tabPageExport = new System.Windows.Forms.TabPage();
            this.ShowAllThumbnailscheckBox = new System.Windows.Forms.CheckBox();
            this.ExportPersonsIncremental = new System.Windows.Forms.CheckBox();
            this.checkBoxSuspendScreenSaver = new System.Windows.Forms.CheckBox();
            this.checkBoxExportSwitchOffPCAskMe = new System.Windows.Forms.CheckBox();
            this.checkBoxExportSwitchOffPC = new System.Windows.Forms.CheckBox();
            this.checkBoxExportSwitchOffDuneAskMe = new System.Windows.Forms.CheckBox();
            this.checkBoxExportSwitchOffDune = new System.Windows.Forms.CheckBox();
            this.checkBoxExportAdult = new System.Windows.Forms.CheckBox();
            this.MaxPersonExport = new System.Windows.Forms.ComboBox();
            this.checkBoxExportTrailers = new System.Windows.Forms.CheckBox();
            this.checkBoxDontCareCrews = new System.Windows.Forms.CheckBox();
            this.labelMaxPersonExport = new System.Windows.Forms.Label();
            this.checkBoxExportOnlyPersonPicture = new System.Windows.Forms.CheckBox();
            this.buttonFindExportFolder = new System.Windows.Forms.Button();
            this.FolderExport = new System.Windows.Forms.TextBox();
            this.tabPageOptonsFind = new System.Windows.Forms.TabPage();
            this.textBoxIgnoreWordAdd = new System.Windows.Forms.TextBox();
            this.buttonIgnoreWordDelete = new System.Windows.Forms.Button();
            this.buttonIgnoreWordAdd = new System.Windows.Forms.Button();
            this.listBoxIgnoreRecherche = new System.Windows.Forms.ListBox();
            this.labelFileforFind = new System.Windows.Forms.Label();
            this.textBoxExtensionFile = new System.Windows.Forms.TextBox();
            this.labelIgnoreforFind = new System.Windows.Forms.Label();
            this.checkBoxFindAdult = new System.Windows.Forms.CheckBox();
            this.tabPageOthers = new System.Windows.Forms.TabPage();
            this.RememberFilterscheckBox1 = new System.Windows.Forms.CheckBox();
            this.buttonRemovePersonWithoutVideo = new System.Windows.Forms.Button();
            this.buttonClearExportFolder = new System.Windows.Forms.Button();
            this.labelInfoChangementCache = new System.Windows.Forms.Label();
            this.labelCacheFolder = new System.Windows.Forms.Label();
            this.buttonCacheFolder = new System.Windows.Forms.Button();
            this.textBoxPathCache = new System.Windows.Forms.TextBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
            this.tabPageVoyages = new System.Windows.Forms.TabPage();
            this.labelTravel = new System.Windows.Forms.Label();
            this.buttonTravel = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Ok = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControlDivers.SuspendLayout();
            this.tabPageDune.SuspendLayout();
            this.tabPageTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplatePreview)).BeginInit();
            this.tabPageFilms.SuspendLayout();
            this.tabPageSeries.SuspendLayout();
            this.groupBoxScreenExport.SuspendLayout();
            this.groupBoxDefaultBannerSeason.SuspendLayout();
            this.tabPageOther.SuspendLayout();
            this.tabPage3D.SuspendLayout();
            this.groupBoxDefaultType3D.SuspendLayout();
            this.tabPageFolder.SuspendLayout();
            this.tabPageExport.SuspendLayout();
            this.tabPageOptonsFind.SuspendLayout();
            this.tabPageOthers.SuspendLayout();
            this.tabPageVoyages.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlDivers
            // 
            this.tabControlDivers.Controls.Add(this.tabPageDune);
            this.tabControlDivers.Controls.Add(this.tabPageTemplates);
            this.tabControlDivers.Controls.Add(this.tabPageFilms);
            this.tabControlDivers.Controls.Add(this.tabPageSeries);
            this.tabControlDivers.Controls.Add(this.tabPageOther);
            this.tabControlDivers.Controls.Add(this.tabPage3D);
            this.tabControlDivers.Controls.Add(this.tabPageFolder);
            this.tabControlDivers.Controls.Add(this.tabPageExport);
            this.tabControlDivers.Controls.Add(this.tabPageOptonsFind);
            this.tabControlDivers.Controls.Add(this.tabPageOthers);
            this.tabControlDivers.Controls.Add(this.tabPageVoyages);
            this.tabControlDivers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlDivers.Location = new System.Drawing.Point(12, 12);
            this.tabControlDivers.Name = "tabControlDivers";
            this.tabControlDivers.SelectedIndex = 0;
            this.tabControlDivers.Size = new System.Drawing.Size(820, 347);
            this.tabControlDivers.TabIndex = 0;
            // 
            // tabPageDune
            // 
            this.tabPageDune.Controls.Add(this.labelValideAddressIP);
            this.tabPageDune.Controls.Add(this.labelNameDune);
            this.tabPageDune.Controls.Add(this.labelMacAddress);
            this.tabPageDune.Controls.Add(this.textBoxIP);
            this.tabPageDune.Location = new System.Drawing.Point(4, 25);
            this.tabPageDune.Name = "tabPageDune";
            this.tabPageDune.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDune.Size = new System.Drawing.Size(812, 318);
            this.tabPageDune.TabIndex = 0;
            this.tabPageDune.Text = "Dune";
            this.tabPageDune.UseVisualStyleBackColor = true;
            // 
            // labelValideAddressIP
            // 
            this.labelValideAddressIP.AutoSize = true;
            this.labelValideAddressIP.Location = new System.Drawing.Point(158, 51);
            this.labelValideAddressIP.Name = "labelValideAddressIP";
            this.labelValideAddressIP.Size = new System.Drawing.Size(51, 16);
            this.labelValideAddressIP.TabIndex = 3;
            this.labelValideAddressIP.Text = "label1";
            this.labelValideAddressIP.Visible = false;
            // 
            // labelNameDune
            // 
            this.labelNameDune.AutoSize = true;
            this.labelNameDune.Location = new System.Drawing.Point(24, 19);
            this.labelNameDune.Name = "labelNameDune";
            this.labelNameDune.Size = new System.Drawing.Size(62, 16);
            this.labelNameDune.TabIndex = 2;
            this.labelNameDune.Text = "IP Dune";
            // 
            // labelMacAddress
            // 
            this.labelMacAddress.AutoSize = true;
            this.labelMacAddress.Location = new System.Drawing.Point(38, 84);
            this.labelMacAddress.Name = "labelMacAddress";
            this.labelMacAddress.Size = new System.Drawing.Size(130, 16);
            this.labelMacAddress.TabIndex = 1;
            this.labelMacAddress.Text = "labelMacAddress";
            this.labelMacAddress.Visible = false;
            // 
            // textBoxIP
            // 
            this.textBoxIP.Location = new System.Drawing.Point(27, 48);
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.Size = new System.Drawing.Size(125, 22);
            this.textBoxIP.TabIndex = 0;
            this.textBoxIP.TextChanged += new System.EventHandler(this.textBoxIP_TextChanged);
            // 
            // tabPageTemplates
            // 
            this.tabPageTemplates.Controls.Add(this.pictureBoxTemplatePreview);
            this.tabPageTemplates.Controls.Add(this.labelTemplateVersion);
            this.tabPageTemplates.Controls.Add(this.labelTemplateAutor);
            this.tabPageTemplates.Controls.Add(this.labelTemplateInternalName);
            this.tabPageTemplates.Controls.Add(this.comboBoxTemplates);
            this.tabPageTemplates.Location = new System.Drawing.Point(4, 25);
            this.tabPageTemplates.Name = "tabPageTemplates";
            this.tabPageTemplates.Size = new System.Drawing.Size(812, 318);
            this.tabPageTemplates.TabIndex = 5;
            this.tabPageTemplates.Text = "Templates";
            this.tabPageTemplates.UseVisualStyleBackColor = true;
            // 
            // pictureBoxTemplatePreview
            // 
            this.pictureBoxTemplatePreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxTemplatePreview.Location = new System.Drawing.Point(373, 118);
            this.pictureBoxTemplatePreview.Name = "pictureBoxTemplatePreview";
            this.pictureBoxTemplatePreview.Size = new System.Drawing.Size(320, 180);
            this.pictureBoxTemplatePreview.TabIndex = 5;
            this.pictureBoxTemplatePreview.TabStop = false;
            // 
            // labelTemplateVersion
            // 
            this.labelTemplateVersion.AutoSize = true;
            this.labelTemplateVersion.Location = new System.Drawing.Point(370, 89);
            this.labelTemplateVersion.Name = "labelTemplateVersion";
            this.labelTemplateVersion.Size = new System.Drawing.Size(158, 16);
            this.labelTemplateVersion.TabIndex = 4;
            this.labelTemplateVersion.Text = "label Template Name";
            // 
            // labelTemplateAutor
            // 
            this.labelTemplateAutor.AutoSize = true;
            this.labelTemplateAutor.Location = new System.Drawing.Point(370, 63);
            this.labelTemplateAutor.Name = "labelTemplateAutor";
            this.labelTemplateAutor.Size = new System.Drawing.Size(158, 16);
            this.labelTemplateAutor.TabIndex = 3;
            this.labelTemplateAutor.Text = "label Template Name";
            // 
            // labelTemplateInternalName
            // 
            this.labelTemplateInternalName.AutoSize = true;
            this.labelTemplateInternalName.Location = new System.Drawing.Point(370, 37);
            this.labelTemplateInternalName.Name = "labelTemplateInternalName";
            this.labelTemplateInternalName.Size = new System.Drawing.Size(158, 16);
            this.labelTemplateInternalName.TabIndex = 2;
            this.labelTemplateInternalName.Text = "label Template Name";
            // 
            // comboBoxTemplates
            // 
            this.comboBoxTemplates.FormattingEnabled = true;
            this.comboBoxTemplates.Location = new System.Drawing.Point(23, 29);
            this.comboBoxTemplates.Name = "comboBoxTemplates";
            this.comboBoxTemplates.Size = new System.Drawing.Size(317, 24);
            this.comboBoxTemplates.TabIndex = 0;
            this.comboBoxTemplates.SelectedIndexChanged += new System.EventHandler(this.comboBoxTemplates_SelectedIndexChanged);
            // 
            // tabPageFilms
            // 
            this.tabPageFilms.Controls.Add(this.checkBoxDownloadYoutubeHD);
            this.tabPageFilms.Controls.Add(this.checkBoxAutoFindSubtitlesFilms);
            this.tabPageFilms.Controls.Add(this.labelInfoNbThumbnailsFilms);
            this.tabPageFilms.Controls.Add(this.comboBoxNbThumbnailsFilms);
            this.tabPageFilms.Controls.Add(this.labelNbThumbnailsFilms);
            this.tabPageFilms.Controls.Add(this.checkBoxFilmsGenrerateThumbnailsByVideo);
            this.tabPageFilms.Location = new System.Drawing.Point(4, 25);
            this.tabPageFilms.Name = "tabPageFilms";
            this.tabPageFilms.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFilms.Size = new System.Drawing.Size(812, 318);
            this.tabPageFilms.TabIndex = 1;
            this.tabPageFilms.Text = "Films";
            this.tabPageFilms.UseVisualStyleBackColor = true;
            // 
            // checkBoxDownloadYoutubeHD
            // 
            this.checkBoxDownloadYoutubeHD.Location = new System.Drawing.Point(6, 190);
            this.checkBoxDownloadYoutubeHD.Name = "checkBoxDownloadYoutubeHD";
            this.checkBoxDownloadYoutubeHD.Size = new System.Drawing.Size(800, 75);
            this.checkBoxDownloadYoutubeHD.TabIndex = 12;
            this.checkBoxDownloadYoutubeHD.Text = "Download Youtube HD";
            this.checkBoxDownloadYoutubeHD.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoFindSubtitlesFilms
            // 
            this.checkBoxAutoFindSubtitlesFilms.Location = new System.Drawing.Point(6, 117);
            this.checkBoxAutoFindSubtitlesFilms.Name = "checkBoxAutoFindSubtitlesFilms";
            this.checkBoxAutoFindSubtitlesFilms.Size = new System.Drawing.Size(800, 67);
            this.checkBoxAutoFindSubtitlesFilms.TabIndex = 11;
            this.checkBoxAutoFindSubtitlesFilms.Text = "checkBoxAutoFindSubtitles";
            this.checkBoxAutoFindSubtitlesFilms.UseVisualStyleBackColor = true;
            // 
            // labelInfoNbThumbnailsFilms
            // 
            this.labelInfoNbThumbnailsFilms.AutoSize = true;
            this.labelInfoNbThumbnailsFilms.Location = new System.Drawing.Point(57, 77);
            this.labelInfoNbThumbnailsFilms.Name = "labelInfoNbThumbnailsFilms";
            this.labelInfoNbThumbnailsFilms.Size = new System.Drawing.Size(205, 16);
            this.labelInfoNbThumbnailsFilms.TabIndex = 10;
            this.labelInfoNbThumbnailsFilms.Text = "labelInfoNbThumbnailsFilms";
            // 
            // comboBoxNbThumbnailsFilms
            // 
            this.comboBoxNbThumbnailsFilms.FormattingEnabled = true;
            this.comboBoxNbThumbnailsFilms.Items.AddRange(new object[] {
            "30",
            "25",
            "20",
            "15",
            "10",
            "5"});
            this.comboBoxNbThumbnailsFilms.Location = new System.Drawing.Point(6, 45);
            this.comboBoxNbThumbnailsFilms.Name = "comboBoxNbThumbnailsFilms";
            this.comboBoxNbThumbnailsFilms.Size = new System.Drawing.Size(45, 24);
            this.comboBoxNbThumbnailsFilms.TabIndex = 9;
            this.comboBoxNbThumbnailsFilms.Text = "0";
            // 
            // labelNbThumbnailsFilms
            // 
            this.labelNbThumbnailsFilms.AutoSize = true;
            this.labelNbThumbnailsFilms.Location = new System.Drawing.Point(57, 48);
            this.labelNbThumbnailsFilms.Name = "labelNbThumbnailsFilms";
            this.labelNbThumbnailsFilms.Size = new System.Drawing.Size(180, 16);
            this.labelNbThumbnailsFilms.TabIndex = 8;
            this.labelNbThumbnailsFilms.Text = "labelNbThumbnailsFilms";
            // 
            // checkBoxFilmsGenrerateThumbnailsByVideo
            // 
            this.checkBoxFilmsGenrerateThumbnailsByVideo.AutoSize = true;
            this.checkBoxFilmsGenrerateThumbnailsByVideo.Location = new System.Drawing.Point(6, 6);
            this.checkBoxFilmsGenrerateThumbnailsByVideo.Name = "checkBoxFilmsGenrerateThumbnailsByVideo";
            this.checkBoxFilmsGenrerateThumbnailsByVideo.Size = new System.Drawing.Size(297, 20);
            this.checkBoxFilmsGenrerateThumbnailsByVideo.TabIndex = 0;
            this.checkBoxFilmsGenrerateThumbnailsByVideo.Text = "Genrerate Thumbnails By Read Videos";
            this.checkBoxFilmsGenrerateThumbnailsByVideo.UseVisualStyleBackColor = true;
            this.checkBoxFilmsGenrerateThumbnailsByVideo.CheckedChanged += new System.EventHandler(this.checkBoxFilmsGenrerateThumbnailsByVideo_CheckedChanged);
            // 
            // tabPageSeries
            // 
            this.tabPageSeries.Controls.Add(this.checkBoxShowOverviewBeforePlayNextEpisode);
            this.tabPageSeries.Controls.Add(this.checkBoxPlayEpisodesFollowing);
            this.tabPageSeries.Controls.Add(this.groupBoxScreenExport);
            this.tabPageSeries.Controls.Add(this.checkBoxAutoFindSubtitlesSeries);
            this.tabPageSeries.Controls.Add(this.groupBoxDefaultBannerSeason);
            this.tabPageSeries.Controls.Add(this.checkBoxSeriesGenrerateThumbnailsByVideo);
            this.tabPageSeries.Location = new System.Drawing.Point(4, 25);
            this.tabPageSeries.Name = "tabPageSeries";
            this.tabPageSeries.Size = new System.Drawing.Size(812, 318);
            this.tabPageSeries.TabIndex = 2;
            this.tabPageSeries.Text = "Series";
            this.tabPageSeries.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowOverviewBeforePlayNextEpisode
            // 
            this.checkBoxShowOverviewBeforePlayNextEpisode.AutoSize = true;
            this.checkBoxShowOverviewBeforePlayNextEpisode.Enabled = false;
            this.checkBoxShowOverviewBeforePlayNextEpisode.Location = new System.Drawing.Point(53, 208);
            this.checkBoxShowOverviewBeforePlayNextEpisode.Name = "checkBoxShowOverviewBeforePlayNextEpisode";
            this.checkBoxShowOverviewBeforePlayNextEpisode.Size = new System.Drawing.Size(361, 20);
            this.checkBoxShowOverviewBeforePlayNextEpisode.TabIndex = 21;
            this.checkBoxShowOverviewBeforePlayNextEpisode.Tag = "Show overview before play the next episode";
            this.checkBoxShowOverviewBeforePlayNextEpisode.Text = "checkBoxShowOverviewBeforePlayNextEpisode";
            this.checkBoxShowOverviewBeforePlayNextEpisode.UseVisualStyleBackColor = true;
            // 
            // checkBoxPlayEpisodesFollowing
            // 
            this.checkBoxPlayEpisodesFollowing.AutoSize = true;
            this.checkBoxPlayEpisodesFollowing.Location = new System.Drawing.Point(32, 182);
            this.checkBoxPlayEpisodesFollowing.Name = "checkBoxPlayEpisodesFollowing";
            this.checkBoxPlayEpisodesFollowing.Size = new System.Drawing.Size(257, 20);
            this.checkBoxPlayEpisodesFollowing.TabIndex = 20;
            this.checkBoxPlayEpisodesFollowing.Text = "checkBoxPlayEpisodesFollowing";
            this.checkBoxPlayEpisodesFollowing.UseVisualStyleBackColor = true;
            this.checkBoxPlayEpisodesFollowing.CheckedChanged += new System.EventHandler(this.checkBoxPlayEpisodesFollowing_CheckedChanged);
            // 
            // groupBoxScreenExport
            // 
            this.groupBoxScreenExport.Controls.Add(this.labelPremBann);
            this.groupBoxScreenExport.Controls.Add(this.radioButtonScreenExportNoSeen);
            this.groupBoxScreenExport.Controls.Add(this.radioButtonScreenExportAll);
            this.groupBoxScreenExport.Location = new System.Drawing.Point(341, 32);
            this.groupBoxScreenExport.Name = "groupBoxScreenExport";
            this.groupBoxScreenExport.Size = new System.Drawing.Size(455, 147);
            this.groupBoxScreenExport.TabIndex = 19;
            this.groupBoxScreenExport.TabStop = false;
            this.groupBoxScreenExport.Text = "groupBox Screen Export";
            // 
            // labelPremBann
            // 
            this.labelPremBann.Location = new System.Drawing.Point(24, 73);
            this.labelPremBann.Name = "labelPremBann";
            this.labelPremBann.Size = new System.Drawing.Size(402, 71);
            this.labelPremBann.TabIndex = 2;
            this.labelPremBann.Text = "labelPrem";
            // 
            // radioButtonScreenExportNoSeen
            // 
            this.radioButtonScreenExportNoSeen.AutoSize = true;
            this.radioButtonScreenExportNoSeen.Checked = true;
            this.radioButtonScreenExportNoSeen.Location = new System.Drawing.Point(6, 47);
            this.radioButtonScreenExportNoSeen.Name = "radioButtonScreenExportNoSeen";
            this.radioButtonScreenExportNoSeen.Size = new System.Drawing.Size(254, 20);
            this.radioButtonScreenExportNoSeen.TabIndex = 1;
            this.radioButtonScreenExportNoSeen.TabStop = true;
            this.radioButtonScreenExportNoSeen.Text = "radioButtonScreenExportNoSeen";
            this.radioButtonScreenExportNoSeen.UseVisualStyleBackColor = true;
            // 
            // radioButtonScreenExportAll
            // 
            this.radioButtonScreenExportAll.AutoSize = true;
            this.radioButtonScreenExportAll.Location = new System.Drawing.Point(6, 21);
            this.radioButtonScreenExportAll.Name = "radioButtonScreenExportAll";
            this.radioButtonScreenExportAll.Size = new System.Drawing.Size(216, 20);
            this.radioButtonScreenExportAll.TabIndex = 0;
            this.radioButtonScreenExportAll.Text = "radioButtonScreenExportAll";
            this.radioButtonScreenExportAll.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoFindSubtitlesSeries
            // 
            this.checkBoxAutoFindSubtitlesSeries.Location = new System.Drawing.Point(32, 234);
            this.checkBoxAutoFindSubtitlesSeries.Name = "checkBoxAutoFindSubtitlesSeries";
            this.checkBoxAutoFindSubtitlesSeries.Size = new System.Drawing.Size(777, 72);
            this.checkBoxAutoFindSubtitlesSeries.TabIndex = 18;
            this.checkBoxAutoFindSubtitlesSeries.Text = "checkBoxAutoFindSubtitlesSeries";
            this.checkBoxAutoFindSubtitlesSeries.UseVisualStyleBackColor = true;
            // 
            // groupBoxDefaultBannerSeason
            // 
            this.groupBoxDefaultBannerSeason.Controls.Add(this.radioButtonBannerPoster);
            this.groupBoxDefaultBannerSeason.Controls.Add(this.radioButtonBannerWide);
            this.groupBoxDefaultBannerSeason.Location = new System.Drawing.Point(32, 32);
            this.groupBoxDefaultBannerSeason.Name = "groupBoxDefaultBannerSeason";
            this.groupBoxDefaultBannerSeason.Size = new System.Drawing.Size(271, 122);
            this.groupBoxDefaultBannerSeason.TabIndex = 17;
            this.groupBoxDefaultBannerSeason.TabStop = false;
            this.groupBoxDefaultBannerSeason.Text = "groupBoxDefaultBannerSeason";
            // 
            // radioButtonBannerPoster
            // 
            this.radioButtonBannerPoster.AutoSize = true;
            this.radioButtonBannerPoster.Location = new System.Drawing.Point(6, 71);
            this.radioButtonBannerPoster.Name = "radioButtonBannerPoster";
            this.radioButtonBannerPoster.Size = new System.Drawing.Size(199, 20);
            this.radioButtonBannerPoster.TabIndex = 1;
            this.radioButtonBannerPoster.Text = "radioButtonBannerPoster";
            this.radioButtonBannerPoster.UseVisualStyleBackColor = true;
            // 
            // radioButtonBannerWide
            // 
            this.radioButtonBannerWide.AutoSize = true;
            this.radioButtonBannerWide.Checked = true;
            this.radioButtonBannerWide.Location = new System.Drawing.Point(6, 45);
            this.radioButtonBannerWide.Name = "radioButtonBannerWide";
            this.radioButtonBannerWide.Size = new System.Drawing.Size(190, 20);
            this.radioButtonBannerWide.TabIndex = 0;
            this.radioButtonBannerWide.TabStop = true;
            this.radioButtonBannerWide.Text = "radioButtonBannerWide";
            this.radioButtonBannerWide.UseVisualStyleBackColor = true;
            // 
            // checkBoxSeriesGenrerateThumbnailsByVideo
            // 
            this.checkBoxSeriesGenrerateThumbnailsByVideo.AutoSize = true;
            this.checkBoxSeriesGenrerateThumbnailsByVideo.Location = new System.Drawing.Point(6, 6);
            this.checkBoxSeriesGenrerateThumbnailsByVideo.Name = "checkBoxSeriesGenrerateThumbnailsByVideo";
            this.checkBoxSeriesGenrerateThumbnailsByVideo.Size = new System.Drawing.Size(297, 20);
            this.checkBoxSeriesGenrerateThumbnailsByVideo.TabIndex = 1;
            this.checkBoxSeriesGenrerateThumbnailsByVideo.Text = "Genrerate Thumbnails By Read Videos";
            this.checkBoxSeriesGenrerateThumbnailsByVideo.UseVisualStyleBackColor = true;
            // 
            // tabPageOther
            // 
            this.tabPageOther.Controls.Add(this.checkBoxOthersGenrerateThumbnailsByVideo);
            this.tabPageOther.Location = new System.Drawing.Point(4, 25);
            this.tabPageOther.Name = "tabPageOther";
            this.tabPageOther.Size = new System.Drawing.Size(812, 318);
            this.tabPageOther.TabIndex = 7;
            this.tabPageOther.Text = "Other";
            this.tabPageOther.UseVisualStyleBackColor = true;
            // 
            // checkBoxOthersGenrerateThumbnailsByVideo
            // 
            this.checkBoxOthersGenrerateThumbnailsByVideo.AutoSize = true;
            this.checkBoxOthersGenrerateThumbnailsByVideo.Location = new System.Drawing.Point(6, 6);
            this.checkBoxOthersGenrerateThumbnailsByVideo.Name = "checkBoxOthersGenrerateThumbnailsByVideo";
            this.checkBoxOthersGenrerateThumbnailsByVideo.Size = new System.Drawing.Size(297, 20);
            this.checkBoxOthersGenrerateThumbnailsByVideo.TabIndex = 1;
            this.checkBoxOthersGenrerateThumbnailsByVideo.Text = "Genrerate Thumbnails By Read Videos";
            this.checkBoxOthersGenrerateThumbnailsByVideo.UseVisualStyleBackColor = true;
            // 
            // tabPage3D
            // 
            this.tabPage3D.Controls.Add(this.checkBox3Dif3DinParentFolderName);
            this.tabPage3D.Controls.Add(this.groupBoxDefaultType3D);
            this.tabPage3D.Location = new System.Drawing.Point(4, 25);
            this.tabPage3D.Name = "tabPage3D";
            this.tabPage3D.Size = new System.Drawing.Size(812, 318);
            this.tabPage3D.TabIndex = 8;
            this.tabPage3D.Text = "3D";
            this.tabPage3D.UseVisualStyleBackColor = true;
            // 
            // checkBox3Dif3DinParentFolderName
            // 
            this.checkBox3Dif3DinParentFolderName.AutoSize = true;
            this.checkBox3Dif3DinParentFolderName.Location = new System.Drawing.Point(6, 6);
            this.checkBox3Dif3DinParentFolderName.Name = "checkBox3Dif3DinParentFolderName";
            this.checkBox3Dif3DinParentFolderName.Size = new System.Drawing.Size(324, 20);
            this.checkBox3Dif3DinParentFolderName.TabIndex = 1;
            this.checkBox3Dif3DinParentFolderName.Text = "Set 3D if include \"3D\" in parent folder name";
            this.checkBox3Dif3DinParentFolderName.UseVisualStyleBackColor = true;
            // 
            // groupBoxDefaultType3D
            // 
            this.groupBoxDefaultType3D.Controls.Add(this.radioButton3D_TopandBottom);
            this.groupBoxDefaultType3D.Controls.Add(this.radioButton3D_SBS);
            this.groupBoxDefaultType3D.Location = new System.Drawing.Point(6, 32);
            this.groupBoxDefaultType3D.Name = "groupBoxDefaultType3D";
            this.groupBoxDefaultType3D.Size = new System.Drawing.Size(285, 90);
            this.groupBoxDefaultType3D.TabIndex = 0;
            this.groupBoxDefaultType3D.TabStop = false;
            this.groupBoxDefaultType3D.Text = "Default Type 3D";
            // 
            // radioButton3D_TopandBottom
            // 
            this.radioButton3D_TopandBottom.AutoSize = true;
            this.radioButton3D_TopandBottom.Location = new System.Drawing.Point(6, 47);
            this.radioButton3D_TopandBottom.Name = "radioButton3D_TopandBottom";
            this.radioButton3D_TopandBottom.Size = new System.Drawing.Size(136, 20);
            this.radioButton3D_TopandBottom.TabIndex = 1;
            this.radioButton3D_TopandBottom.Text = "Top and Bottom";
            this.radioButton3D_TopandBottom.UseVisualStyleBackColor = true;
            // 
            // radioButton3D_SBS
            // 
            this.radioButton3D_SBS.AutoSize = true;
            this.radioButton3D_SBS.Checked = true;
            this.radioButton3D_SBS.Location = new System.Drawing.Point(6, 21);
            this.radioButton3D_SBS.Name = "radioButton3D_SBS";
            this.radioButton3D_SBS.Size = new System.Drawing.Size(115, 20);
            this.radioButton3D_SBS.TabIndex = 0;
            this.radioButton3D_SBS.TabStop = true;
            this.radioButton3D_SBS.Text = "Side by Side";
            this.radioButton3D_SBS.UseVisualStyleBackColor = true;
            // 
            // tabPageFolder
            // 
            this.tabPageFolder.Controls.Add(this.buttonEditFolder);
            this.tabPageFolder.Controls.Add(this.labelInfoFolder);
            this.tabPageFolder.Controls.Add(this.buttonRemoveFolder);
            this.tabPageFolder.Controls.Add(this.listViewDossiers);
            this.tabPageFolder.Controls.Add(this.button_Add_Folder);
            this.tabPageFolder.Location = new System.Drawing.Point(4, 25);
            this.tabPageFolder.Name = "tabPageFolder";
            this.tabPageFolder.Size = new System.Drawing.Size(812, 318);
            this.tabPageFolder.TabIndex = 3;
            this.tabPageFolder.Text = "Folder";
            this.tabPageFolder.UseVisualStyleBackColor = true;
            // 
            // buttonEditFolder
            // 
            this.buttonEditFolder.Location = new System.Drawing.Point(272, 279);
            this.buttonEditFolder.Name = "buttonEditFolder";
            this.buttonEditFolder.Size = new System.Drawing.Size(175, 30);
            this.buttonEditFolder.TabIndex = 5;
            this.buttonEditFolder.Text = "Edit";
            this.buttonEditFolder.UseVisualStyleBackColor = true;
            this.buttonEditFolder.Visible = false;
            this.buttonEditFolder.Click += new System.EventHandler(this.buttonEditFolder_Click);
            // 
            // labelInfoFolder
            // 
            this.labelInfoFolder.AutoSize = true;
            this.labelInfoFolder.Location = new System.Drawing.Point(3, 260);
            this.labelInfoFolder.Name = "labelInfoFolder";
            this.labelInfoFolder.Size = new System.Drawing.Size(51, 16);
            this.labelInfoFolder.TabIndex = 4;
            this.labelInfoFolder.Text = "label1";
            // 
            // buttonRemoveFolder
            // 
            this.buttonRemoveFolder.Location = new System.Drawing.Point(453, 279);
            this.buttonRemoveFolder.Name = "buttonRemoveFolder";
            this.buttonRemoveFolder.Size = new System.Drawing.Size(175, 30);
            this.buttonRemoveFolder.TabIndex = 3;
            this.buttonRemoveFolder.Text = "Remove";
            this.buttonRemoveFolder.UseVisualStyleBackColor = true;
            this.buttonRemoveFolder.Visible = false;
            this.buttonRemoveFolder.Click += new System.EventHandler(this.buttonRemoveFolder_Click);
            // 
            // listViewDossiers
            // 
            this.listViewDossiers.CheckBoxes = true;
            this.listViewDossiers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderType,
            this.columnHeaderDossier,
            this.columnHeaderDune});
            this.listViewDossiers.LargeImageList = this.imageList1;
            this.listViewDossiers.Location = new System.Drawing.Point(3, 3);
            this.listViewDossiers.MultiSelect = false;
            this.listViewDossiers.Name = "listViewDossiers";
            this.listViewDossiers.Size = new System.Drawing.Size(806, 254);
            this.listViewDossiers.SmallImageList = this.imageList1;
            this.listViewDossiers.TabIndex = 1;
            this.listViewDossiers.UseCompatibleStateImageBehavior = false;
            this.listViewDossiers.View = System.Windows.Forms.View.Details;
            this.listViewDossiers.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewDossiers_ItemChecked);
            this.listViewDossiers.SelectedIndexChanged += new System.EventHandler(this.listViewDossiers_SelectedIndexChanged);
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Type";
            this.columnHeaderType.Width = 153;
            // 
            // columnHeaderDossier
            // 
            this.columnHeaderDossier.Text = "Dossier";
            this.columnHeaderDossier.Width = 277;
            // 
            // columnHeaderDune
            // 
            this.columnHeaderDune.Text = "Dune";
            this.columnHeaderDune.Width = 299;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "film.jpg");
            this.imageList1.Images.SetKeyName(1, "Serie.png");
            this.imageList1.Images.SetKeyName(2, "Other.jpg");
            // 
            // button_Add_Folder
            // 
            this.button_Add_Folder.Location = new System.Drawing.Point(634, 279);
            this.button_Add_Folder.Name = "button_Add_Folder";
            this.button_Add_Folder.Size = new System.Drawing.Size(175, 30);
            this.button_Add_Folder.TabIndex = 0;
            this.button_Add_Folder.Text = "Add";
            this.button_Add_Folder.UseVisualStyleBackColor = true;
            this.button_Add_Folder.Click += new System.EventHandler(this.button_Add_Folder_Click);
            // 
            // tabPageExport
            // 
            this.tabPageExport.Controls.Add(this.ShowAllThumbnailscheckBox);
            this.tabPageExport.Controls.Add(this.ExportPersonsIncremental);
            this.tabPageExport.Controls.Add(this.checkBoxSuspendScreenSaver);
            this.tabPageExport.Controls.Add(this.checkBoxExportSwitchOffPCAskMe);
            this.tabPageExport.Controls.Add(this.checkBoxExportSwitchOffPC);
            this.tabPageExport.Controls.Add(this.checkBoxExportSwitchOffDuneAskMe);
            this.tabPageExport.Controls.Add(this.checkBoxExportSwitchOffDune);
            this.tabPageExport.Controls.Add(this.checkBoxExportAdult);
            this.tabPageExport.Controls.Add(this.MaxPersonExport);
            this.tabPageExport.Controls.Add(this.checkBoxExportTrailers);
            this.tabPageExport.Controls.Add(this.checkBoxDontCareCrews);
            this.tabPageExport.Controls.Add(this.labelMaxPersonExport);
            this.tabPageExport.Controls.Add(this.checkBoxExportOnlyPersonPicture);
            this.tabPageExport.Controls.Add(this.buttonFindExportFolder);
            this.tabPageExport.Controls.Add(this.FolderExport);
            this.tabPageExport.Location = new System.Drawing.Point(4, 25);
            this.tabPageExport.Name = "tabPageExport";
            this.tabPageExport.Size = new System.Drawing.Size(812, 318);
            this.tabPageExport.TabIndex = 4;
            this.tabPageExport.Text = "Export";
            this.tabPageExport.UseVisualStyleBackColor = true;
            // 
            // ShowAllThumbnailscheckBox
            // 
            this.ShowAllThumbnailscheckBox.Location = new System.Drawing.Point(452, 189);
            this.ShowAllThumbnailscheckBox.Name = "ShowAllThumbnailscheckBox";
            this.ShowAllThumbnailscheckBox.Size = new System.Drawing.Size(322, 113);
            this.ShowAllThumbnailscheckBox.TabIndex = 15;
            this.ShowAllThumbnailscheckBox.Tag = "Show Thumbnails in the information window, only for new items. Export will be faster, but less nice.";
            this.ShowAllThumbnailscheckBox.Text = "Show Thumbnails in the information window, only for new items. Export will be faster, but less nice.";
            this.ShowAllThumbnailscheckBox.UseVisualStyleBackColor = true;
            // 
            // ExportPersonsIncremental
            // 
            this.ExportPersonsIncremental.AutoSize = true;
            this.ExportPersonsIncremental.Location = new System.Drawing.Point(452, 46);
            this.ExportPersonsIncremental.Name = "ExportPersonsIncremental";
            this.ExportPersonsIncremental.Size = new System.Drawing.Size(220, 20);
            this.ExportPersonsIncremental.TabIndex = 14;
            this.ExportPersonsIncremental.Text = "Export Persons Incrementiel";
            this.ExportPersonsIncremental.UseVisualStyleBackColor = true;
            // 
            // checkBoxSuspendScreenSaver
            // 
            this.checkBoxSuspendScreenSaver.AutoSize = true;
            this.checkBoxSuspendScreenSaver.Location = new System.Drawing.Point(16, 178);
            this.checkBoxSuspendScreenSaver.Name = "checkBoxSuspendScreenSaver";
            this.checkBoxSuspendScreenSaver.Size = new System.Drawing.Size(245, 20);
            this.checkBoxSuspendScreenSaver.TabIndex = 13;
            this.checkBoxSuspendScreenSaver.Text = "checkBoxSuspendScreenSaver";
            this.checkBoxSuspendScreenSaver.UseVisualStyleBackColor = true;
            // 
            // checkBoxExportSwitchOffPCAskMe
            // 
            this.checkBoxExportSwitchOffPCAskMe.AutoSize = true;
            this.checkBoxExportSwitchOffPCAskMe.Enabled = false;
            this.checkBoxExportSwitchOffPCAskMe.Location = new System.Drawing.Point(30, 230);
            this.checkBoxExportSwitchOffPCAskMe.Name = "checkBoxExportSwitchOffPCAskMe";
            this.checkBoxExportSwitchOffPCAskMe.Size = new System.Drawing.Size(157, 20);
            this.checkBoxExportSwitchOffPCAskMe.TabIndex = 12;
            this.checkBoxExportSwitchOffPCAskMe.Text = "SwitchOffPCAskMe";
            this.checkBoxExportSwitchOffPCAskMe.UseVisualStyleBackColor = true;
            // 
            // checkBoxExportSwitchOffPC
            // 
            this.checkBoxExportSwitchOffPC.AutoSize = true;
            this.checkBoxExportSwitchOffPC.Location = new System.Drawing.Point(16, 204);
            this.checkBoxExportSwitchOffPC.Name = "checkBoxExportSwitchOffPC";
            this.checkBoxExportSwitchOffPC.Size = new System.Drawing.Size(110, 20);
            this.checkBoxExportSwitchOffPC.TabIndex = 11;
            this.checkBoxExportSwitchOffPC.Text = "SwitchOffPC";
            this.checkBoxExportSwitchOffPC.UseVisualStyleBackColor = true;
            this.checkBoxExportSwitchOffPC.CheckedChanged += new System.EventHandler(this.checkBoxExportSwitchOffPC_CheckedChanged);
            // 
            // checkBoxExportSwitchOffDuneAskMe
            // 
            this.checkBoxExportSwitchOffDuneAskMe.AutoSize = true;
            this.checkBoxExportSwitchOffDuneAskMe.Enabled = false;
            this.checkBoxExportSwitchOffDuneAskMe.Location = new System.Drawing.Point(30, 282);
            this.checkBoxExportSwitchOffDuneAskMe.Name = "checkBoxExportSwitchOffDuneAskMe";
            this.checkBoxExportSwitchOffDuneAskMe.Size = new System.Drawing.Size(173, 20);
            this.checkBoxExportSwitchOffDuneAskMe.TabIndex = 10;
            this.checkBoxExportSwitchOffDuneAskMe.Text = "SwitchOffDuneAskMe";
            this.checkBoxExportSwitchOffDuneAskMe.UseVisualStyleBackColor = true;
            // 
            // checkBoxExportSwitchOffDune
            // 
            this.checkBoxExportSwitchOffDune.AutoSize = true;
            this.checkBoxExportSwitchOffDune.Location = new System.Drawing.Point(16, 256);
            this.checkBoxExportSwitchOffDune.Name = "checkBoxExportSwitchOffDune";
            this.checkBoxExportSwitchOffDune.Size = new System.Drawing.Size(126, 20);
            this.checkBoxExportSwitchOffDune.TabIndex = 9;
            this.checkBoxExportSwitchOffDune.Text = "SwitchOffDune";
            this.checkBoxExportSwitchOffDune.UseVisualStyleBackColor = true;
            this.checkBoxExportSwitchOffDune.CheckedChanged += new System.EventHandler(this.checkBoxExportSwitchOffDune_CheckedChanged);
            // 
            // checkBoxExportAdult
            // 
            this.checkBoxExportAdult.AutoSize = true;
            this.checkBoxExportAdult.Location = new System.Drawing.Point(16, 152);
            this.checkBoxExportAdult.Name = "checkBoxExportAdult";
            this.checkBoxExportAdult.Size = new System.Drawing.Size(132, 20);
            this.checkBoxExportAdult.TabIndex = 8;
            this.checkBoxExportAdult.Text = "BoxExportAdult";
            this.checkBoxExportAdult.UseVisualStyleBackColor = true;
            // 
            // MaxPersonExport
            // 
            this.MaxPersonExport.FormattingEnabled = true;
            this.MaxPersonExport.Items.AddRange(new object[] {
            "30",
            "25",
            "20",
            "15",
            "10",
            "5",
            "0"});
            this.MaxPersonExport.Location = new System.Drawing.Point(30, 71);
            this.MaxPersonExport.Name = "MaxPersonExport";
            this.MaxPersonExport.Size = new System.Drawing.Size(45, 24);
            this.MaxPersonExport.TabIndex = 7;
            this.MaxPersonExport.Text = "0";
            this.MaxPersonExport.SelectedIndexChanged += new System.EventHandler(this.MaxPersonExport_SelectedIndexChanged);
            // 
            // checkBoxExportTrailers
            // 
            this.checkBoxExportTrailers.AutoSize = true;
            this.checkBoxExportTrailers.Location = new System.Drawing.Point(16, 126);
            this.checkBoxExportTrailers.Name = "checkBoxExportTrailers";
            this.checkBoxExportTrailers.Size = new System.Drawing.Size(129, 20);
            this.checkBoxExportTrailers.TabIndex = 6;
            this.checkBoxExportTrailers.Text = "Export Trailers";
            this.checkBoxExportTrailers.UseVisualStyleBackColor = true;
            this.checkBoxExportTrailers.CheckedChanged += new System.EventHandler(this.checkBoxExportTrailers_CheckedChanged);
            // 
            // checkBoxDontCareCrews
            // 
            this.checkBoxDontCareCrews.AutoSize = true;
            this.checkBoxDontCareCrews.Location = new System.Drawing.Point(30, 100);
            this.checkBoxDontCareCrews.Name = "checkBoxDontCareCrews";
            this.checkBoxDontCareCrews.Size = new System.Drawing.Size(142, 20);
            this.checkBoxDontCareCrews.TabIndex = 5;
            this.checkBoxDontCareCrews.Text = "Don't care crews";
            this.checkBoxDontCareCrews.UseVisualStyleBackColor = true;
            // 
            // labelMaxPersonExport
            // 
            this.labelMaxPersonExport.AutoSize = true;
            this.labelMaxPersonExport.Location = new System.Drawing.Point(81, 74);
            this.labelMaxPersonExport.Name = "labelMaxPersonExport";
            this.labelMaxPersonExport.Size = new System.Drawing.Size(102, 16);
            this.labelMaxPersonExport.TabIndex = 4;
            this.labelMaxPersonExport.Text = "MaxPersonne";
            // 
            // checkBoxExportOnlyPersonPicture
            // 
            this.checkBoxExportOnlyPersonPicture.AutoSize = true;
            this.checkBoxExportOnlyPersonPicture.Location = new System.Drawing.Point(16, 46);
            this.checkBoxExportOnlyPersonPicture.Name = "checkBoxExportOnlyPersonPicture";
            this.checkBoxExportOnlyPersonPicture.Size = new System.Drawing.Size(237, 20);
            this.checkBoxExportOnlyPersonPicture.TabIndex = 2;
            this.checkBoxExportOnlyPersonPicture.Text = "Export only person with picture";
            this.checkBoxExportOnlyPersonPicture.UseVisualStyleBackColor = true;
            // 
            // buttonFindExportFolder
            // 
            this.buttonFindExportFolder.Location = new System.Drawing.Point(500, 18);
            this.buttonFindExportFolder.Name = "buttonFindExportFolder";
            this.buttonFindExportFolder.Size = new System.Drawing.Size(192, 22);
            this.buttonFindExportFolder.TabIndex = 1;
            this.buttonFindExportFolder.Text = "Find...";
            this.buttonFindExportFolder.UseVisualStyleBackColor = true;
            this.buttonFindExportFolder.Click += new System.EventHandler(this.buttonFindExportFolder_Click);
            // 
            // FolderExport
            // 
            this.FolderExport.Enabled = false;
            this.FolderExport.Location = new System.Drawing.Point(16, 18);
            this.FolderExport.Name = "FolderExport";
            this.FolderExport.Size = new System.Drawing.Size(465, 22);
            this.FolderExport.TabIndex = 0;
            this.FolderExport.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FolderExport_MouseClick);
            // 
            // tabPageOptonsFind
            // 
            this.tabPageOptonsFind.Controls.Add(this.textBoxIgnoreWordAdd);
            this.tabPageOptonsFind.Controls.Add(this.buttonIgnoreWordDelete);
            this.tabPageOptonsFind.Controls.Add(this.buttonIgnoreWordAdd);
            this.tabPageOptonsFind.Controls.Add(this.listBoxIgnoreRecherche);
            this.tabPageOptonsFind.Controls.Add(this.labelFileforFind);
            this.tabPageOptonsFind.Controls.Add(this.textBoxExtensionFile);
            this.tabPageOptonsFind.Controls.Add(this.labelIgnoreforFind);
            this.tabPageOptonsFind.Controls.Add(this.checkBoxFindAdult);
            this.tabPageOptonsFind.Location = new System.Drawing.Point(4, 25);
            this.tabPageOptonsFind.Name = "tabPageOptonsFind";
            this.tabPageOptonsFind.Size = new System.Drawing.Size(812, 318);
            this.tabPageOptonsFind.TabIndex = 6;
            this.tabPageOptonsFind.Text = "Find";
            this.tabPageOptonsFind.UseVisualStyleBackColor = true;
            // 
            // textBoxIgnoreWordAdd
            // 
            this.textBoxIgnoreWordAdd.Location = new System.Drawing.Point(462, 160);
            this.textBoxIgnoreWordAdd.Name = "textBoxIgnoreWordAdd";
            this.textBoxIgnoreWordAdd.Size = new System.Drawing.Size(218, 22);
            this.textBoxIgnoreWordAdd.TabIndex = 12;
            this.textBoxIgnoreWordAdd.TextChanged += new System.EventHandler(this.textBoxIgnoreWordAdd_TextChanged);
            // 
            // buttonIgnoreWordDelete
            // 
            this.buttonIgnoreWordDelete.Location = new System.Drawing.Point(462, 200);
            this.buttonIgnoreWordDelete.Name = "buttonIgnoreWordDelete";
            this.buttonIgnoreWordDelete.Size = new System.Drawing.Size(218, 35);
            this.buttonIgnoreWordDelete.TabIndex = 11;
            this.buttonIgnoreWordDelete.Text = "Remove";
            this.buttonIgnoreWordDelete.UseVisualStyleBackColor = true;
            this.buttonIgnoreWordDelete.Visible = false;
            this.buttonIgnoreWordDelete.Click += new System.EventHandler(this.buttonIgnoreWordDelete_Click);
            // 
            // buttonIgnoreWordAdd
            // 
            this.buttonIgnoreWordAdd.Enabled = false;
            this.buttonIgnoreWordAdd.Location = new System.Drawing.Point(462, 119);
            this.buttonIgnoreWordAdd.Name = "buttonIgnoreWordAdd";
            this.buttonIgnoreWordAdd.Size = new System.Drawing.Size(218, 35);
            this.buttonIgnoreWordAdd.TabIndex = 10;
            this.buttonIgnoreWordAdd.Text = "Add";
            this.buttonIgnoreWordAdd.UseVisualStyleBackColor = true;
            this.buttonIgnoreWordAdd.Click += new System.EventHandler(this.buttonIgnoreWordAdd_Click);
            // 
            // listBoxIgnoreRecherche
            // 
            this.listBoxIgnoreRecherche.FormattingEnabled = true;
            this.listBoxIgnoreRecherche.ItemHeight = 16;
            this.listBoxIgnoreRecherche.Location = new System.Drawing.Point(196, 119);
            this.listBoxIgnoreRecherche.Name = "listBoxIgnoreRecherche";
            this.listBoxIgnoreRecherche.Size = new System.Drawing.Size(260, 180);
            this.listBoxIgnoreRecherche.Sorted = true;
            this.listBoxIgnoreRecherche.TabIndex = 9;
            this.listBoxIgnoreRecherche.SelectedIndexChanged += new System.EventHandler(this.listBoxIgnoreRecherche_SelectedIndexChanged);
            // 
            // labelFileforFind
            // 
            this.labelFileforFind.AutoSize = true;
            this.labelFileforFind.Location = new System.Drawing.Point(7, 12);
            this.labelFileforFind.Name = "labelFileforFind";
            this.labelFileforFind.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelFileforFind.Size = new System.Drawing.Size(183, 16);
            this.labelFileforFind.TabIndex = 7;
            this.labelFileforFind.Text = "Fichiers pour la recheche";
            // 
            // textBoxExtensionFile
            // 
            this.textBoxExtensionFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxExtensionFile.Location = new System.Drawing.Point(196, 12);
            this.textBoxExtensionFile.Multiline = true;
            this.textBoxExtensionFile.Name = "textBoxExtensionFile";
            this.textBoxExtensionFile.Size = new System.Drawing.Size(603, 66);
            this.textBoxExtensionFile.TabIndex = 6;
            // 
            // labelIgnoreforFind
            // 
            this.labelIgnoreforFind.AutoSize = true;
            this.labelIgnoreforFind.Location = new System.Drawing.Point(3, 119);
            this.labelIgnoreforFind.Name = "labelIgnoreforFind";
            this.labelIgnoreforFind.Size = new System.Drawing.Size(172, 16);
            this.labelIgnoreforFind.TabIndex = 5;
            this.labelIgnoreforFind.Text = "Ignoré pour la recheche";
            // 
            // checkBoxFindAdult
            // 
            this.checkBoxFindAdult.AutoSize = true;
            this.checkBoxFindAdult.Location = new System.Drawing.Point(10, 84);
            this.checkBoxFindAdult.Name = "checkBoxFindAdult";
            this.checkBoxFindAdult.Size = new System.Drawing.Size(203, 20);
            this.checkBoxFindAdult.TabIndex = 3;
            this.checkBoxFindAdult.Text = "Recherche Adulte aussi...";
            this.checkBoxFindAdult.UseVisualStyleBackColor = true;
            // 
            // tabPageOthers
            // 
            this.tabPageOthers.Controls.Add(this.RememberFilterscheckBox1);
            this.tabPageOthers.Controls.Add(this.buttonRemovePersonWithoutVideo);
            this.tabPageOthers.Controls.Add(this.buttonClearExportFolder);
            this.tabPageOthers.Controls.Add(this.labelInfoChangementCache);
            this.tabPageOthers.Controls.Add(this.labelCacheFolder);
            this.tabPageOthers.Controls.Add(this.buttonCacheFolder);
            this.tabPageOthers.Controls.Add(this.textBoxPathCache);
            this.tabPageOthers.Controls.Add(this.labelLanguage);
            this.tabPageOthers.Controls.Add(this.comboBoxLanguages);
            this.tabPageOthers.Location = new System.Drawing.Point(4, 25);
            this.tabPageOthers.Name = "tabPageOthers";
            this.tabPageOthers.Size = new System.Drawing.Size(812, 318);
            this.tabPageOthers.TabIndex = 9;
            this.tabPageOthers.Text = "Divers";
            this.tabPageOthers.UseVisualStyleBackColor = true;
            // 
            // RememberFilterscheckBox1
            // 
            this.RememberFilterscheckBox1.AutoSize = true;
            this.RememberFilterscheckBox1.Location = new System.Drawing.Point(27, 267);
            this.RememberFilterscheckBox1.Name = "RememberFilterscheckBox1";
            this.RememberFilterscheckBox1.Size = new System.Drawing.Size(479, 20);
            this.RememberFilterscheckBox1.TabIndex = 9;
            this.RememberFilterscheckBox1.Tag = "Don't forget the filters for files (might be faster to start the software)";
            this.RememberFilterscheckBox1.Text = "Remember the filters for files (might be faster to start the software)";
            this.RememberFilterscheckBox1.UseVisualStyleBackColor = true;
            // 
            // buttonRemovePersonWithoutVideo
            // 
            this.buttonRemovePersonWithoutVideo.Location = new System.Drawing.Point(27, 212);
            this.buttonRemovePersonWithoutVideo.Name = "buttonRemovePersonWithoutVideo";
            this.buttonRemovePersonWithoutVideo.Size = new System.Drawing.Size(465, 34);
            this.buttonRemovePersonWithoutVideo.TabIndex = 8;
            this.buttonRemovePersonWithoutVideo.Tag = "Remove persons from the database, without videos";
            this.buttonRemovePersonWithoutVideo.Text = "Remove persons from the database, without videos";
            this.buttonRemovePersonWithoutVideo.UseVisualStyleBackColor = true;
            this.buttonRemovePersonWithoutVideo.Click += new System.EventHandler(this.buttonRemovePersonWithoutVideo_Click);
            // 
            // buttonClearExportFolder
            // 
            this.buttonClearExportFolder.Location = new System.Drawing.Point(27, 82);
            this.buttonClearExportFolder.Name = "buttonClearExportFolder";
            this.buttonClearExportFolder.Size = new System.Drawing.Size(465, 33);
            this.buttonClearExportFolder.TabIndex = 7;
            this.buttonClearExportFolder.Text = "Clear Export Folder";
            this.buttonClearExportFolder.UseVisualStyleBackColor = true;
            this.buttonClearExportFolder.Click += new System.EventHandler(this.buttonClearExportFolder_Click);
            // 
            // labelInfoChangementCache
            // 
            this.labelInfoChangementCache.AutoSize = true;
            this.labelInfoChangementCache.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labelInfoChangementCache.Location = new System.Drawing.Point(24, 181);
            this.labelInfoChangementCache.Name = "labelInfoChangementCache";
            this.labelInfoChangementCache.Size = new System.Drawing.Size(51, 16);
            this.labelInfoChangementCache.TabIndex = 6;
            this.labelInfoChangementCache.Text = "label1";
            // 
            // labelCacheFolder
            // 
            this.labelCacheFolder.AutoSize = true;
            this.labelCacheFolder.Location = new System.Drawing.Point(24, 126);
            this.labelCacheFolder.Name = "labelCacheFolder";
            this.labelCacheFolder.Size = new System.Drawing.Size(51, 16);
            this.labelCacheFolder.TabIndex = 5;
            this.labelCacheFolder.Text = "label1";
            // 
            // buttonCacheFolder
            // 
            this.buttonCacheFolder.Location = new System.Drawing.Point(498, 132);
            this.buttonCacheFolder.Name = "buttonCacheFolder";
            this.buttonCacheFolder.Size = new System.Drawing.Size(146, 35);
            this.buttonCacheFolder.TabIndex = 4;
            this.buttonCacheFolder.Text = "Find...";
            this.buttonCacheFolder.UseVisualStyleBackColor = true;
            this.buttonCacheFolder.Click += new System.EventHandler(this.buttonCacheFolder_Click);
            // 
            // textBoxPathCache
            // 
            this.textBoxPathCache.Enabled = false;
            this.textBoxPathCache.Location = new System.Drawing.Point(27, 145);
            this.textBoxPathCache.Name = "textBoxPathCache";
            this.textBoxPathCache.Size = new System.Drawing.Size(465, 22);
            this.textBoxPathCache.TabIndex = 3;
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(24, 21);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(77, 16);
            this.labelLanguage.TabIndex = 2;
            this.labelLanguage.Text = "Language";
            // 
            // comboBoxLanguages
            // 
            this.comboBoxLanguages.FormattingEnabled = true;
            this.comboBoxLanguages.Location = new System.Drawing.Point(27, 40);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.Size = new System.Drawing.Size(317, 24);
            this.comboBoxLanguages.TabIndex = 1;
            this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            // 
            // tabPageVoyages
            // 
            this.tabPageVoyages.Controls.Add(this.labelTravel);
            this.tabPageVoyages.Controls.Add(this.buttonTravel);
            this.tabPageVoyages.Location = new System.Drawing.Point(4, 25);
            this.tabPageVoyages.Name = "tabPageVoyages";
            this.tabPageVoyages.Size = new System.Drawing.Size(812, 318);
            this.tabPageVoyages.TabIndex = 10;
            this.tabPageVoyages.Text = "Voyages";
            this.tabPageVoyages.UseVisualStyleBackColor = true;
            // 
            // labelTravel
            // 
            this.labelTravel.Location = new System.Drawing.Point(13, 10);
            this.labelTravel.Name = "labelTravel";
            this.labelTravel.Size = new System.Drawing.Size(782, 49);
            this.labelTravel.TabIndex = 1;
            this.labelTravel.Tag = "Copy unseen videos to an other support, such as a USB key, for a trip with your laptop";
            this.labelTravel.Text = "Copy unseen videos to an other support, such as a USB key, for a trip with your laptop";
            // 
            // buttonTravel
            // 
            this.buttonTravel.Location = new System.Drawing.Point(16, 62);
            this.buttonTravel.Name = "buttonTravel";
            this.buttonTravel.Size = new System.Drawing.Size(113, 28);
            this.buttonTravel.TabIndex = 0;
            this.buttonTravel.Tag = "Go";
            this.buttonTravel.Text = "button1";
            this.buttonTravel.UseVisualStyleBackColor = true;
            this.buttonTravel.Click += new System.EventHandler(this.buttonTravel_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(559, 365);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(130, 32);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Ok
            // 
            this.button_Ok.Location = new System.Drawing.Point(695, 365);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(132, 32);
            this.button_Ok.TabIndex = 2;
            this.button_Ok.Text = "Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            // 
            // FrmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 407);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.tabControlDivers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfig";
            this.Text = "Config";
            this.Load += new System.EventHandler(this.FrmConfig_Load);
            this.tabControlDivers.ResumeLayout(false);
            this.tabPageDune.ResumeLayout(false);
            this.tabPageDune.PerformLayout();
            this.tabPageTemplates.ResumeLayout(false);
            this.tabPageTemplates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplatePreview)).EndInit();
            this.tabPageFilms.ResumeLayout(false);
            this.tabPageFilms.PerformLayout();
            this.tabPageSeries.ResumeLayout(false);
            this.tabPageSeries.PerformLayout();
            this.groupBoxScreenExport.ResumeLayout(false);
            this.groupBoxScreenExport.PerformLayout();
            this.groupBoxDefaultBannerSeason.ResumeLayout(false);
            this.groupBoxDefaultBannerSeason.PerformLayout();
            this.tabPageOther.ResumeLayout(false);
            this.tabPageOther.PerformLayout();
            this.tabPage3D.ResumeLayout(false);
            this.tabPage3D.PerformLayout();
            this.groupBoxDefaultType3D.ResumeLayout(false);
            this.groupBoxDefaultType3D.PerformLayout();
            this.tabPageFolder.ResumeLayout(false);
            this.tabPageFolder.PerformLayout();
            this.tabPageExport.ResumeLayout(false);
            this.tabPageExport.PerformLayout();
            this.tabPageOptonsFind.ResumeLayout(false);
            this.tabPageOptonsFind.PerformLayout();
            this.tabPageOthers.ResumeLayout(false);
            this.tabPageOthers.PerformLayout();
            this.tabPageVoyages.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControlDivers;
        private System.Windows.Forms.TabPage tabPageDune;
        private System.Windows.Forms.TabPage tabPageFilms;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Ok;
        private System.Windows.Forms.TabPage tabPageTemplates;
        private System.Windows.Forms.TabPage tabPageSeries;
        private System.Windows.Forms.TabPage tabPageFolder;
        private System.Windows.Forms.TabPage tabPageExport;
        private System.Windows.Forms.Button button_Add_Folder;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.ListView listViewDossiers;
        private System.Windows.Forms.TabPage tabPageOptonsFind;
        private System.Windows.Forms.Label labelIgnoreforFind;
        private System.Windows.Forms.CheckBox checkBoxFindAdult;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderDossier;
        private System.Windows.Forms.ColumnHeader columnHeaderDune;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonRemoveFolder;
        private System.Windows.Forms.Label labelFileforFind;
        private System.Windows.Forms.TextBox textBoxExtensionFile;
        private System.Windows.Forms.CheckBox checkBoxFilmsGenrerateThumbnailsByVideo;
        private System.Windows.Forms.CheckBox checkBoxSeriesGenrerateThumbnailsByVideo;
        private System.Windows.Forms.TabPage tabPageOther;
        private System.Windows.Forms.CheckBox checkBoxOthersGenrerateThumbnailsByVideo;
        private System.Windows.Forms.TabPage tabPage3D;
        private System.Windows.Forms.CheckBox checkBox3Dif3DinParentFolderName;
        private System.Windows.Forms.GroupBox groupBoxDefaultType3D;
        private System.Windows.Forms.RadioButton radioButton3D_TopandBottom;
        private System.Windows.Forms.RadioButton radioButton3D_SBS;
        private System.Windows.Forms.ComboBox comboBoxTemplates;
        private System.Windows.Forms.Label labelTemplateVersion;
        private System.Windows.Forms.Label labelTemplateAutor;
        private System.Windows.Forms.Label labelTemplateInternalName;
        private System.Windows.Forms.TabPage tabPageOthers;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguages;
        private System.Windows.Forms.PictureBox pictureBoxTemplatePreview;
        private System.Windows.Forms.ListBox listBoxIgnoreRecherche;
        private System.Windows.Forms.TextBox textBoxIgnoreWordAdd;
        private System.Windows.Forms.Button buttonIgnoreWordDelete;
        private System.Windows.Forms.Button buttonIgnoreWordAdd;
        private System.Windows.Forms.TextBox FolderExport;
        private System.Windows.Forms.Button buttonFindExportFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label labelMaxPersonExport;
        private System.Windows.Forms.CheckBox checkBoxExportOnlyPersonPicture;
        private System.Windows.Forms.CheckBox checkBoxExportTrailers;
        private System.Windows.Forms.CheckBox checkBoxDontCareCrews;
        private System.Windows.Forms.ComboBox MaxPersonExport;
        private System.Windows.Forms.CheckBox checkBoxExportAdult;
        private System.Windows.Forms.Label labelMacAddress;
        private System.Windows.Forms.Label labelNameDune;
        private System.Windows.Forms.Label labelValideAddressIP;
        private System.Windows.Forms.ComboBox comboBoxNbThumbnailsFilms;
        private System.Windows.Forms.Label labelNbThumbnailsFilms;
        private System.Windows.Forms.Label labelInfoNbThumbnailsFilms;
        private System.Windows.Forms.Label labelInfoFolder;
        private System.Windows.Forms.CheckBox checkBoxExportSwitchOffPCAskMe;
        private System.Windows.Forms.CheckBox checkBoxExportSwitchOffPC;
        private System.Windows.Forms.CheckBox checkBoxExportSwitchOffDuneAskMe;
        private System.Windows.Forms.CheckBox checkBoxExportSwitchOffDune;
        private System.Windows.Forms.Button buttonEditFolder;
        private System.Windows.Forms.Label labelCacheFolder;
        private System.Windows.Forms.Button buttonCacheFolder;
        private System.Windows.Forms.TextBox textBoxPathCache;
        private System.Windows.Forms.Label labelInfoChangementCache;
        private System.Windows.Forms.Button buttonClearExportFolder;
        private System.Windows.Forms.CheckBox checkBoxSuspendScreenSaver;
        private System.Windows.Forms.CheckBox checkBoxAutoFindSubtitlesFilms;
        private System.Windows.Forms.GroupBox groupBoxDefaultBannerSeason;
        private System.Windows.Forms.RadioButton radioButtonBannerPoster;
        private System.Windows.Forms.RadioButton radioButtonBannerWide;
        private System.Windows.Forms.CheckBox checkBoxAutoFindSubtitlesSeries;
        private System.Windows.Forms.GroupBox groupBoxScreenExport;
        private System.Windows.Forms.RadioButton radioButtonScreenExportNoSeen;
        private System.Windows.Forms.RadioButton radioButtonScreenExportAll;
        private System.Windows.Forms.Label labelPremBann;
        private System.Windows.Forms.CheckBox checkBoxPlayEpisodesFollowing;
        private System.Windows.Forms.CheckBox ExportPersonsIncremental;
        private System.Windows.Forms.CheckBox checkBoxDownloadYoutubeHD;
        private System.Windows.Forms.CheckBox checkBoxShowOverviewBeforePlayNextEpisode;
        private System.Windows.Forms.Button buttonRemovePersonWithoutVideo;
        private System.Windows.Forms.CheckBox ShowAllThumbnailscheckBox;
        private System.Windows.Forms.CheckBox RememberFilterscheckBox1;
        private System.Windows.Forms.TabPage tabPageVoyages;
        private System.Windows.Forms.Label labelTravel;
        private System.Windows.Forms.Button buttonTravel;
    }
}
