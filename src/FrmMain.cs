/*
 * Builds the main window and runs its start-up sequence. Field initializers first load the icon
 * images from the template folder and create the TMDb client. The constructor then places the
 * player control strip, shows the splash window, tries to attach a VLC disk player to the preview
 * picture box, and loads the catalogues. FrmMain_Load sets the title, menu texts, templates and
 * tree images. FrmMain_Shown restores the remembered filter, assigns every menu, checkbox and
 * player icon, translates the UI, closes the splash, starts the trailer downloads and offers any
 * available update, so it depends on state the constructor set up earlier.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using NEbml.Core;
using TMDbLib.Objects.General;
using TMDbLib.Objects.Movies;
using TMDbLib.Objects.Search;
using DiscUtils;
using Declarations.Media;
using Implementation;
using Declarations.Events;
using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;

namespace MyDuneVideo
{
    public partial class FrmMain : Form
    {
        private static bool DummyBool;

        // Lecteur VLC
        private Declarations.IMediaPlayerFactory m_factory;
        /// <summary>
        /// Assigned only in the constructor's VLC branch, so it keeps its default value whenever
        /// Init.VlcPresent is false after start-up; any code that uses it should test that flag
        /// first.
        /// </summary>
        private Declarations.Players.IDiskPlayer m_player;
        private Declarations.Media.IMediaFromFile m_media;
        /// <summary>
        /// Created and shown at the start of the constructor, and hidden, closed and disposed near
        /// the end of FrmMain_Shown. It stays on screen through the VLC probe, Init.Initialisation,
        /// template loading and translation, and must not be used again after FrmMain_Shown.
        /// </summary>
        private System.Windows.Forms.Form splash;

        // Selections
        private Video VideoLastSelected;
        private PersonClass Person_LastSelected;
        private ShowXML Show_LastSelected;
        private SeasonXML Season_LastSelected;
        private EpisodeXML Episode_LastSelected;
        private FileSerieTV File_LastSelected;
        private LevelSeries_Selected LevelSerie_Selected;
        private Level_Selected The_Level_Selected;
        private System.Windows.Forms.TreeNode TreeMenuPersons;
        private bool DonationFlag;
        private string PathPlayer;
        private string PathPlayerTrailer;
        private int Player3D;
        private int Player3D_Width;
        private int Player3D_Height;
        private bool IsFullScreenPreview;
        private System.Drawing.Point PreviewLocationBeforeFullScreen;
        private System.Drawing.Size PreviewSizeBeforeFullScreen;
        private System.Drawing.Size FormSizeBeforeFullScreen;
        private System.Drawing.Color PreviewColorBeforeFullScreen;
        private bool ShowNavigator;
        private bool Player_Paused;

        // Controles
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemConfig;
        private System.Windows.Forms.ToolStripMenuItem scanneToolStripMenuItem;
        private System.Windows.Forms.TreeView treeViewInfo;
        private System.Windows.Forms.ImageList imageListTreeview;
        private System.Windows.Forms.GroupBox groupBoxInfoVideo;
        private System.Windows.Forms.TabControl tabControlFilms;
        private System.Windows.Forms.TabPage tabPageInfos;
        private System.Windows.Forms.TabPage tabPageStream;
        private System.Windows.Forms.Label labelInfoVideoNameFile;
        private System.Windows.Forms.TabPage tabPagePoster;
        private System.Windows.Forms.TabPage tabPageFanArt;
        private System.Windows.Forms.TextBox textBoxInfoOverview;
        private System.Windows.Forms.TextBox textBoxInfoGenres;
        private System.Windows.Forms.TextBox textBoxInfoTitreOriginal;
        private System.Windows.Forms.TextBox textBoxInfoTitre;
        private System.Windows.Forms.Label labelInfoGenres;
        private System.Windows.Forms.Label labelInfoOverview;
        private System.Windows.Forms.Label labelInfoOriginalTitle;
        private System.Windows.Forms.Label labelInfoTitle;
        private System.Windows.Forms.GroupBox groupBoxStreamSubTitle;
        private System.Windows.Forms.GroupBox groupBoxStreamAudio;
        private System.Windows.Forms.GroupBox groupBoxStreamVideo;
        private System.Windows.Forms.TextBox textBoxStreamInfoAudio;
        private System.Windows.Forms.TextBox textBoxStreamInfoVideo;
        private System.Windows.Forms.TextBox textBoxStreamInfoSubTitle;
        private System.Windows.Forms.GroupBox groupBoxInfoPerson;
        private System.Windows.Forms.PictureBox pictureBoxPerson;
        private System.Windows.Forms.Label labelPersonName;
        private System.Windows.Forms.TextBox textBoxInfoPerson;
        private System.Windows.Forms.Button buttonTestTemplate1;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.ImageList imageListPosters;
        private System.Windows.Forms.ImageList imageListFanarts;
        private System.Windows.Forms.ListView listViewPoster;
        private System.Windows.Forms.ListView listViewFanart;
        private System.Windows.Forms.Button buttonFindAnotherFilm;
        private System.Windows.Forms.Button buttonApplyModifications;
        private System.Windows.Forms.Label labelTrailer;
        private System.Windows.Forms.LinkLabel linkLabelTrailer;
        private System.Windows.Forms.Label labelDateOfRelease;
        private System.Windows.Forms.Label labelDateOfReleaseInfo;
        private System.Windows.Forms.CheckBox checkBox3D;
        private System.Windows.Forms.TabPage tabPageActors;
        private System.Windows.Forms.ImageList imageListCredits;
        private System.Windows.Forms.ListView listViewCreditsCasts;
        private System.Windows.Forms.ListBox listBoxFilmsOfPerson;
        private System.Windows.Forms.Label labelFilmsOfPerson;
        private System.Windows.Forms.LinkLabel labelPersonHomepageLink;
        private System.Windows.Forms.Label labelPersonHomepage;
        private System.Windows.Forms.Label labelStreamFullpath;
        private System.Windows.Forms.TabPage tabPageCrews;
        private System.Windows.Forms.ListView listViewCreditsCrews;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFilms;
        private System.Windows.Forms.ToolStripMenuItem nonVuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dontExportToolStripMenuItem;
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.ContextMenuStrip contextMenuGenres;
        private System.Windows.Forms.ToolStripMenuItem coucouToolStripMenuItem;
        private System.Windows.Forms.RadioButton radioButton3D_TopandBottom;
        private System.Windows.Forms.RadioButton radioButton3D_SBS;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFanArt;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuFanArtFromVideo;
        private System.Windows.Forms.Label labelNameConseil;
        private System.Windows.Forms.ToolStripMenuItem validatedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.CheckBox checkBoxAdult;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItemFromDisc;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPoster;
        private System.Windows.Forms.ToolStripMenuItem importPosterFromTheDiskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem All_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NotVisible_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem New_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Is3D_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Adult_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem NotSeen_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NoExport_ToolStripMenuItem;
        private System.Windows.Forms.Button buttonFindSubtitle;
        private System.Windows.Forms.Button buttonInfoManual;
        private System.Windows.Forms.GroupBox groupBoxInfoSeries;
        private System.Windows.Forms.TabControl tabControlSeries;
        private System.Windows.Forms.TabPage tabPageSeriesInfos;
        private System.Windows.Forms.Button buttonFindSubTitleSeries;
        private System.Windows.Forms.CheckBox checkBoxAdultSeries;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.CheckBox checkBox3DSeries;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonApplyModifSeries;
        private System.Windows.Forms.Label labelGenresSeries;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxInfoOverviewSerie;
        private System.Windows.Forms.TextBox textBoxGenresSeries;
        private System.Windows.Forms.TextBox textBoxInfoTitreSerie;
        private System.Windows.Forms.TabPage tabPageSeriesPoster;
        private System.Windows.Forms.ListView listViewPostersSeries;
        private System.Windows.Forms.TabPage tabPageSeriesFanart;
        private System.Windows.Forms.ListView listViewFanartsSeries;
        private System.Windows.Forms.TabPage tabPageSeriesStreams;
        private System.Windows.Forms.Label labelPathStreamEpisodeConseil;
        private System.Windows.Forms.Label labelPathStreamEpisode;
        private System.Windows.Forms.GroupBox groupBoxStreamSubtitleSeries;
        private System.Windows.Forms.TextBox textBoxStreamInfoSubtitleSeries;
        private System.Windows.Forms.GroupBox groupBoxStreamAudioSeries;
        private System.Windows.Forms.TextBox textBoxStreamInfoAudioSeries;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBoxStreamInfoVideoSeries;
        private System.Windows.Forms.TabPage tabPageSeriesActors;
        private System.Windows.Forms.ListView listViewCreditsCastsSeries;
        private System.Windows.Forms.TabPage tabPageSeriesBanner;
        private System.Windows.Forms.ListView listViewBannersSeries;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ImageList imageListBannersSeries;
        private System.Windows.Forms.ImageList imageListPostersSeries;
        private System.Windows.Forms.ImageList imageListFanartsSeries;
        private System.Windows.Forms.ImageList imageListSeasonsSeries;
        private System.Windows.Forms.TabPage tabPageSeriesSeason;
        private System.Windows.Forms.ListView listViewSeasonsSeries;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripEpisodes;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEpisodeDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEpisodeValidated;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEpisodeNotSeen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFanArtEpisode;
        private System.Windows.Forms.ToolStripMenuItem Series_addToolStripMenuFanArtFromVideo;
        private System.Windows.Forms.ToolStripMenuItem Series_importToolStripMenuItemFromDisc;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripImagePerson;
        private System.Windows.Forms.ToolStripMenuItem changeOrAddImagePersonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteImagePersonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tryToFindImageAutomatilyToolStripMenuItem;
        private System.Windows.Forms.Button buttonApplyChangePerson;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOverview;
        private System.Windows.Forms.ToolStripMenuItem translateInToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSeason;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuSeasonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuSeasonValidate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuSeasonNotSeen;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Help_Info;
        private System.Windows.Forms.Button buttonFindSeries;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripImageShowSeason;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImageShowSeason;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarDownloadYoutube;
        private System.Windows.Forms.Timer timerDownloadYoutube;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripYoutube;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuYoutubeOpenFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuYoutubeEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuYoutubeClear;
        private System.Windows.Forms.ToolStripMenuItem donationToolStripMenuItem;
        private System.Windows.Forms.Timer timerDonation;
        private System.Windows.Forms.ToolStripMenuItem NewArrivalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem findLastInformationsAboutThisEpisodeToolStripMenuItem;
        private System.Windows.Forms.TrackBar Player_trackBarVolume;
        private System.Windows.Forms.TrackBar Player_trackBarTimeCode;
        private System.Windows.Forms.PictureBox Player_pictureBox_Stop;
        private System.Windows.Forms.PictureBox Player_pictureBox_Pause;
        private System.Windows.Forms.PictureBox Player_pictureBox_Mute;
        private System.Windows.Forms.Label Player_labelSlash;
        private System.Windows.Forms.Label Player_lblDuration;
        private System.Windows.Forms.Label Player_lblTime;
        private System.Windows.Forms.Label Player_label_StatusLecture;
        private System.Windows.Forms.PictureBox Player_pictureBox_Play_Trailer;
        private System.Windows.Forms.PictureBox Player_pictureBox_Play;
        /// <summary>
        /// A TransparentPanel placed by code in the constructor rather than by the designer layout,
        /// with its position and width computed from pictureBoxPreview.
        /// </summary>
        private TransparentPanel ControlLecteur;
        private System.Windows.Forms.Panel panelControlLecteurPlayStop;
        private System.Windows.Forms.PictureBox ControlLecteurPause;
        private System.Windows.Forms.PictureBox ControlLecteurStop;
        private System.Windows.Forms.PictureBox ControlLecteurFullScreen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TrackBar trackBar1;

        // Oter
        System.Drawing.Image Icon_Export = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\Export.png");
        /// <summary>
        /// Like the other icon fields, this one is a field initializer, so it runs before the
        /// constructor body and before InitializeComponent. Init.Tempate_MyDuneVideo must therefore
        /// already hold the template folder when FrmMain is created. Each path is that folder, a
        /// backslash and the file name.
        /// </summary>
        System.Drawing.Image Icon_ExportWithTrailers = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\ExportWithTrailers.png");
        System.Drawing.Image Icon_NotExport = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\NotExport.png");
        System.Drawing.Image Icon_Settings = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\Settings.png");
        System.Drawing.Image Icon_Analyse = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\Analyse.png");
        System.Drawing.Image Icon_Filter = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\Filter.png");
        System.Drawing.Image Icon_Films = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\Films.png");
        System.Drawing.Image Icon_ThreeD = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\ThreeD.png");
        System.Drawing.Image Icon_Adult = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\Adult.png");
        System.Drawing.Image Icon_NoSeen = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\NoSeen.png");
        System.Drawing.Image Icon_Unchecked = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\Unchecked.png");
        System.Drawing.Image Icon_NotVisible = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\NotVisible.png");
        /// <summary>
        /// The player icons are loaded here but only attached to their picture boxes at the end of
        /// FrmMain_Shown, after the update prompt has been answered.
        /// </summary>
        System.Drawing.Image Icon_Player_STOP = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\STOP.png");
        System.Drawing.Image Icon_Player_FFW = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\FFW.png");
        System.Drawing.Image Icon_Player_FREW = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\FREW.png");
        System.Drawing.Image Icon_Player_PLAY = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\PLAY.png");
        System.Drawing.Image Icon_Player_PAUSE = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\PAUSE.png");
        System.Drawing.Image Icon_Player_SNDLevel = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\SNDLevel.png");
        System.Drawing.Image Icon_Player_SNDMute = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\SNDMute.png");
        System.Drawing.Image Icon_Player_FullScreen = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\FullScreen.png");
        System.Drawing.Image Icon_NewArrival = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\NewArrival.png");


        /// <summary>
        /// new Bitmap(Image) makes a separate bitmap from the resource image, so this form owns its
        /// own copy. The Out image is the one put on the donation menu item in FrmMain_Shown.
        /// </summary>
        System.Drawing.Image ImageDonationOut = new System.Drawing.Bitmap(MyDuneVideo.Properties.Resources.donateOut);
        System.Drawing.Image ImageDonationIn = new System.Drawing.Bitmap(MyDuneVideo.Properties.Resources.donateIn);
        

        // Series
        System.Drawing.Image Icon_Series = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\Series.png");


        // Personne
        System.Drawing.Image Img_Perso = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\Perso.png");
        System.Drawing.Image Img_Person = Dessin.ImageFromFile(MyDuneVideo.Init.Tempate_MyDuneVideo + @"\Person.png");

        /// <summary>
        /// Created once for each FrmMain instance while its fields are initialized, before the
        /// constructor body runs. It is public so code outside the form can use the same client.
        /// The false argument is TMDbLib's SSL switch, and the last argument is the API host name.
        /// </summary>
        public  TMDbLib.Client.TMDbClient clientTMDb = new TMDbLib.Client.TMDbClient("YOUR_TMDB_API_KEY", false, "api.themoviedb.org");




        /// <summary>
        /// Holds the current tree filter. FrmMain_Shown overwrites its Filter with the remembered
        /// value when that value is not -1.
        /// </summary>
        FilterTree FiltreTree = new FilterTree();  
         
        // SERIE
        int SerieId_Select = -1;
        /// <summary>
        /// Eight slots, each starting at -1, the same starting value SerieId_Select uses.
        /// </summary>
        int[] tabControlSeries_Tab = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };


        /// <summary>
        /// The steps run in a fixed order: controls are created first, then the splash is shown,
        /// then VLC is probed and wired, then the catalogues are loaded. Each step relies on the
        /// one before it, so lengthy work placed before the splash appears would leave the screen
        /// empty.
        /// </summary>
        public FrmMain()

        {           
            // Must run first, because every following line reads or writes designer-created
            // controls such as ControlLecteur and pictureBoxPreview.
            InitializeComponent();

            // Control du lecteur (deplacé hors du picturebox pour pouvoir le redimensionner en fullscreen)
            ControlLecteur.Location = new System.Drawing.Point(pictureBoxPreview.Location.X + 50, pictureBoxPreview.Location.Y + pictureBoxPreview.Height - ControlLecteur.Height);
            // Together with the location set above, the strip starts 50 pixels right of the
            // preview's left edge and its bottom lines up with the preview's bottom. For example,
            // a preview at (10,20) with height 300 and a strip of height 40 gives a location of
            // (60,280). The width is then set to the full preview width.
            ControlLecteur.Width = pictureBoxPreview.Width;
            
            // Shown before the VLC probe and Init.Initialisation. DoEvents then gives the splash a
            // chance to paint before those calls block the UI thread.
            splash = new FrmSplash();
            splash.Show();
            Application.DoEvents();          

            // VLC 
            Init.VlcPresent = VerifyVlcPresent();
            // The setup below runs only when VerifyVlcPresent reported VLC. Any exception inside
            // it turns the flag back off, so both failure paths end in the same block that
            // follows.
            if (Init.VlcPresent)
            {               
                try
                {
                    m_factory = new MediaPlayerFactory(true);
                    m_player = m_factory.CreatePlayer<Declarations.Players.IDiskPlayer>();
                    // The four player events are subscribed before the player is attached to a
                    // window. Their handlers are the Events_ methods of this form.
                    m_player.Events.PlayerPositionChanged += Events_PlayerPositionChanged;
                    m_player.Events.TimeChanged += Events_TimeChanged;
                    m_player.Events.MediaEnded += Events_MediaEnded;
                    m_player.Events.PlayerStopped += Events_PlayerStopped;
                    m_player.MouseInputEnabled = true;
                    m_player.KeyInputEnabled = true;
                    // Video is rendered into the preview picture box. Reading Handle forces that
                    // control's native window to be created if it does not exist yet.
                    m_player.WindowHandle = pictureBoxPreview.Handle;
                    // TrackBar.Value throws when given a value outside the bar's Minimum and
                    // Maximum. A negative player volume, for example -1, is therefore clamped to 0
                    // before it is assigned.
                    Player_trackBarVolume.Value = (m_player.Volume >= 0 ? m_player.Volume : 0); // Envoi du niveau du volume vers la trackbar
                    UISync.Init(this);
                }
                catch
                {
                    // The catch takes every exception from the factory, player creation or event
                    // wiring. The form then goes on as if VLC were absent, and the dialog below
                    // may be shown.
                    Init.VlcPresent = false;                   
                }
            }

            // Reached both when VLC was not found and when its setup threw.
            if (!Init.VlcPresent)
            {                
                // The information dialog appears only when the option string is exactly "True".
                // Any other value, a different letter case, or a null result skips it.
                if (Init.OthersOptions.GetAttributeValue("ShowInfoVLC") == "True")
                {
                    // Shown modally, so the constructor waits here until the user closes the
                    // dialog, and the dialog is disposed right after.
                    FormVLC my_form = new FormVLC();
                    my_form.ShowDialog();
                    my_form.Dispose();
                }
            }

            // Chargement des catalogues
            Init.Initialisation();            
        }      


        #region ----- Menu -----
      

        #region ----- FrmMain -----

        /// <summary>
        /// Runs after the constructor, before the window is first displayed. It sets texts and
        /// loads templates, while icons and translation wait for FrmMain_Shown.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = "MyDuneVideo Beta V" + Application.ProductVersion.ToString();
            toolStripStatusLabel_Help_Info.Text = "";
            MenuItemConfig.Text = Dico.Trad("Settings");
            scanneToolStripMenuItem.Text = Dico.Trad("Analysis");

            // Templates are loaded before the tree image list is built, in case the images depend
            // on them.
            Templates.Charge_Template();

            // Builds the tree images once, during Load, before the first display.
            MakeImageForimageListTreeview();            
        }

        /// <summary>
        /// Runs once, when the form is first displayed. The whole start-up that remains happens
        /// here: filters, icons, translation, the series view, closing the splash, trailer
        /// downloads, the update check and player icons, in that order.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Remember filters
            Init.RememberFiltersValue = Init.OthersOptions.GetAttributeValue("RememberFilters") == "-1" ? -1 : int.Parse(Init.OthersOptions.GetAttributeValue("RememberFiltersValue"));
            // int.Parse throws if RememberFiltersValue is missing or not numeric. A value of -1
            // means no remembered filter: the tree loads with All and the plain filter icon.
            if (Init.RememberFiltersValue != -1)
            {
                // The cast accepts any integer. The stored number selects the enum member with the
                // same underlying value; for example, 3 selects whichever FilterTree.TheFilter
                // member equals 3.
                FiltreTree.Filter = (FilterTree.TheFilter)Init.RememberFiltersValue;
            }
            // Called after the filter may have been restored, so the filter menu reflects the
            // value now held in FiltreTree.
            CheckFilterMenu();
                
            // One handler covers every item in the genres menu. It passes the clicked item's Name
            // together with the item itself to ItemGengesClicked.
            contextMenuGenres.ItemClicked += (s, ce) => { ItemGengesClicked(ce.ClickedItem.Name, ce.ClickedItem); };

            // Icone des listes      
            exportToolStripMenuItem.Image = Icon_Export;           
            // Menu icons come from the image fields loaded when the form was constructed.
            MenuItemConfig.Image = Icon_Settings;
            scanneToolStripMenuItem.Image = Icon_Analyse;            

            NotVisible_ToolStripMenuItem.Image = Icon_NotVisible;
            New_ToolStripMenuItem.Image = Icon_Unchecked;
            NotSeen_ToolStripMenuItem.Image = Icon_NoSeen;
            Is3D_ToolStripMenuItem.Image = Icon_ThreeD;            
            Adult_ToolStripMenuItem.Image = Icon_Adult;
            All_ToolStripMenuItem.Image = Icon_Films;
            NoExport_ToolStripMenuItem.Image = Icon_NotExport;
            donationToolStripMenuItem.Image = ImageDonationOut;
            NewArrivalToolStripMenuItem.Image = Icon_NewArrival;
            
            // The 3D and adult checkboxes for both films and series show their icon as a
            // background image instead of text.
            checkBox3D.BackgroundImage = Icon_ThreeD;
            checkBoxAdult.BackgroundImage = Icon_Adult;         

            checkBox3DSeries.BackgroundImage = Icon_ThreeD;
            checkBoxAdultSeries.BackgroundImage = Icon_Adult;


            

            // Traduction
            Traduction();            

            // Affichage des SERIES
            ViewTabControlSeries(TypeTabControlSeries.Season);
            // Refresh and DoEvents repaint the fully set-up window while the splash is still
            // visible, so the main form is drawn before the splash is removed.
            Refresh();
            Application.DoEvents();         
            
            this.Cursor = Cursors.Default;
            Application.DoEvents();            

            // Hide, then Close, then Dispose. After this point the splash field refers to a
            // disposed form.
            splash.Hide();  
            splash.Close();
            splash.Dispose();

            // Download Youtube
            DownloadTrailer.RunAllDownloadsYoutube();

            // Controle si mise a jour dispo
            if (WebUpdate.WebUpdate.Updateavailable())
            {
                // The message is built from translated fixed texts, the version from the update
                // information, and one line for each part of the description.
                string Msg = Dico.Trad("One new version exist !");
                Msg += "\r\n\r\n";
                Msg += WebUpdate.WebUpdate.Infos_UpDate.Version;
                Msg += "\r\n\r\n";
                Msg += Dico.Trad("What is new in this version:");
                Msg += "\r\n\r\n";

                // The description uses $ as a line separator, and empty parts are dropped. For
                // example, "Fix A$$Fix B" becomes two lines, "Fix A" and "Fix B".
                string[] parts = WebUpdate.WebUpdate.Infos_UpDate.Description.Split(new string[] { "$"}, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < parts.Length; j++)
                {
                    Msg += parts[j] + "\r\n";
                }
                           

                Msg += "\r\n" + Dico.Trad("Do you want download this new version, now ?");

                // The link is opened only when the user answers Yes. The message box is modal, so
                // the rest of this handler waits for the answer.
                if (MessageBox.Show(Msg, Dico.Trad("One new version exist !"), MessageBoxButtons.YesNo) == DialogResult.Yes)                
                    Process.Start(WebUpdate.WebUpdate.Infos_UpDate.Link);
            }

            // Control
            Player_pictureBox_Play.Image = Icon_Player_PLAY;
            // The player icons are set after the update prompt, so they appear only once any
            // update message has been closed.
            Player_pictureBox_Play_Trailer.Image = Icon_Player_PLAY;
            Player_pictureBox_Stop.Image = Icon_Player_STOP;
            Player_pictureBox_Pause.Image = Icon_Player_PAUSE; 
            Player_pictureBox_Mute.Image = Icon_Player_SNDLevel;
            // The buttons of the control strip reuse the same pause and stop images as the main
            // player buttons.
            ControlLecteurPause.Image = Icon_Player_PAUSE;
            ControlLecteurStop.Image = Icon_Player_STOP;
                       
            
            ControlLecteurFullScreen.Image = Icon_Player_FullScreen;
        }

        
      



        /// <summary>
        /// Opens FrmCopyUnSeenVideos modally. The button and the whole main form stay disabled
        /// until the dialog is closed and disposed, and are then enabled again in reverse order.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            buttonTest.Enabled = false;
            this.Enabled = false;
            
            // A new dialog is created on every click and disposed after ShowDialog returns, so no
            // state carries over between uses.
            FrmCopyUnSeenVideos Frm = new FrmCopyUnSeenVideos();
            Frm.ShowDialog();
            Frm.Dispose();
           
            this.Enabled = true;
            buttonTest.Enabled = true;
        }

        #endregion

        #endregion
    }
}
