using System;
using System.IO;

namespace MyDuneVideo
{
    /// <summary>
    /// Folders and settings of the program.
    /// Every folder lives under one data root: the folder of the executable, or the folder named
    /// by the environment variable MYDUNEVIDEO_DATA. Under it: Datas (config.xml and the
    /// catalogues), Templates (one folder per template, and MyDuneVideo with the window icons),
    /// Languages, and Cache unless CacheOptions names another folder. When the root is not the
    /// executable's folder, the Templates and Languages shipped beside the executable are copied
    /// into it, file by file, where missing.
    /// </summary>
    public static class Init
    {
        public static string FolderDatas;
        public static string FolderTemplates;
        public static string FolderLanguages;
        public static string Tempate_MyDuneVideo;

        public static string FolderCache;
        public static string FolderCacheFilmsHD;
        public static string FolderCacheFilmsSD;
        public static string FolderCacheFilmsThumbnails;
        public static string FolderCacheFilmsTrailers;
        public static string FolderCachePeopleHD;
        public static string FolderCachePeopleSD;
        public static string FolderCacheSeriesHD;
        public static string FolderCacheSeriesSD;
        public static string FolderCacheExport;
        public static string FolderCacheExportFilms;
        public static string FolderCacheExportPeopleFilms;
        public static string FolderCacheExportSeries;

        // Nodes of config.xml; the code changes them in place, then calls UpdateNode.
        public static Configs.LeNode CacheOptions;
        public static Configs.LeNode DossiersOptions;
        public static Configs.LeNode Dune;
        public static Configs.LeNode ExportDateConfig;
        public static Configs.LeNode ExportOptions;
        public static Configs.LeNode FilmsOptions;
        public static Configs.LeNode FindOptions;
        public static Configs.LeNode OptionLanguage;
        public static Configs.LeNode Options3D;
        public static Configs.LeNode OptionsTMDb;
        public static Configs.LeNode OthersOptions;
        public static Configs.LeNode SeriesOptions;
        public static Configs.LeNode TemplateActive;

        public static bool VlcPresent;

        /// <summary>
        /// The remembered filter as (int)FilterTree.TheFilter, -1 when filters are not remembered.
        /// </summary>
        public static int RememberFiltersValue { get; set; } = -1;

        /// <summary>
        /// Runs before any field is read: field initialisers of FrmMain, BaseDeDonnees and
        /// Templates use the folders, and FrmMain reads OthersOptions before Initialisation.
        /// </summary>
        static Init()
        {
            string Exe = AppDomain.CurrentDomain.BaseDirectory;
            string Root = Environment.GetEnvironmentVariable("MYDUNEVIDEO_DATA");
            if (string.IsNullOrEmpty(Root)) Root = Exe;

            FolderDatas = Path.Combine(Root, "Datas");
            FolderTemplates = Path.Combine(Root, "Templates");
            FolderLanguages = Path.Combine(Root, "Languages");
            Tempate_MyDuneVideo = Path.Combine(FolderTemplates, "MyDuneVideo");

            // Nothing is copied when the root is the executable's folder: the files are there.
            CopyIfMissing(Path.Combine(Exe, "Templates"), FolderTemplates);
            CopyIfMissing(Path.Combine(Exe, "Languages"), FolderLanguages);
            Directory.CreateDirectory(FolderDatas);
            Directory.CreateDirectory(FolderLanguages);

            string Never = new DateTime().ToString();
            CacheOptions = Node("CacheOptions", Path.Combine(Root, "Cache"));
            // Value: number of folders; each folder k has Path{k}, Type{k}, Dune{k}, Checked{k}.
            DossiersOptions = Node("DossiersOptions", "0");
            // Value: IP address of the player.
            Dune = Node("Dune", "");
            // The text of new DateTime() means never done.
            ExportDateConfig = Node("ExportDateConfig", "", "LastScan", Never, "LastExport", Never);
            // Value: the player's folder the menus are exported to.
            ExportOptions = Node("ExportOptions", "",
                "ExportOnlyPersonPicture", "False", "MaxPersonExport", "5", "DontCareCrews", "False",
                "ExportTrailers", "False", "ExportAdultFilms", "False",
                "OffDuneAfterExport", "False", "OffDuneAfterExportAsk", "True",
                "OffPcAfterExport", "False", "OffPcAfterExportAsk", "True",
                "ExportPersonsIncremental", "True", "SuspendScreenSaver", "True", "ShowAllThumbnails", "True");
            FilmsOptions = Node("FilmsOptions", null,
                "GenrerateThumbnailsByVideo", "False", "AutoFindSubtitles", "False",
                "DownloadYoutubeHD", "False", "NbThumbnailsFilms", "10");
            // Extensions keep their dot, as FileInfo.Extension gives them; IgnoreFind is sorted
            // longest first, as Scanne.TriparLongueur stores it.
            FindOptions = Node("FindOptions", null, "Adult", "False",
                "ExtensionFile", ".avi;.iso;.m2ts;.m4v;.mkv;.mov;.mp4;.mpg;.ts;.vob;.wmv",
                "IgnoreFind", "truefrench;bluray;dvdrip;french;vostfr;1080p;brrip;multi;720p;hdtv;x264;xvid;ac3;dts;sbs;3d");
            OptionLanguage = Node("OptionLanguage", "EN");
            // Value "True": a "3D" in the parent folder's name marks the film as 3D.
            Options3D = Node("Options3D", "False", "DefaultType3D", "SBS");
            // Left empty: TMDb fills it from the server's configuration on first use.
            OptionsTMDb = Node("OptionsTMDb", null);
            // RememberFilters "-1" switches remembering off. The Url* are the addresses of the
            // web services.
            OthersOptions = Node("OthersOptions", null,
                "GenrerateThumbnailsByVideo", "False", "RememberFilters", "0", "RememberFiltersValue", "0",
                "ShowInfoVLC", "True",
                "UrlUpdate", "http://media-updates.example", "UrlTranslation", "http://translations.example",
                "UrlTranslator", "http://api.microsofttranslator.com/V2/Http.svc",
                "UrlSubtitles", "http://api.opensubtitles.org/xml-rpc", "UrlYoutube", "https://www.youtube.com",
                "UrlYoutubeImg", "http://img.youtube.com", "UrlYtimg", "http://i3.ytimg.com");
            SeriesOptions = Node("SeriesOptions", null,
                "GenrerateThumbnailsByVideo", "False", "SeasonsBannersPoster", "True", "AutoFindSubtitles", "False",
                "ScreenExportAll", "True", "PlayEpisodesFollowing", "False",
                "ShowOverviewBeforePlayNextEpisode", "False", "DurationShowOverviewBeforePlayNextEpisode", "10");
            TemplateActive = Node("TemplateActive", "Original",
                "Path", Path.Combine(FolderTemplates, "Original"), "LastRead", Never, "DateModif", Never);

            UpdatePathCache();
        }

        /// <summary>
        /// Reads a node of config.xml. A node or attribute that is missing gets the default
        /// given (attributes as name, value pairs) and is saved; stored values are kept.
        /// </summary>
        private static Configs.LeNode Node(string Name, string Value, params string[] Attributes)
        {
            Configs.LeNode TheNode = new Configs.LeNode(Name);
            bool Change = false;
            if (TheNode.Value == null && Value != null) { TheNode.Value = Value; Change = true; }
            for (int i = 0; i < Attributes.Length; i += 2)
                if (TheNode.GetAttributeValue(Attributes[i]) == null)
                {
                    TheNode.SetAttributeValue(Attributes[i], Attributes[i + 1]);
                    Change = true;
                }
            if (Change) TheNode.UpdateNode();
            return TheNode;
        }

        private static void CopyIfMissing(string Source, string Destination)
        {
            if (!Directory.Exists(Source)) return;
            Directory.CreateDirectory(Destination);
            foreach (string F in Directory.GetFiles(Source))
                if (!File.Exists(Path.Combine(Destination, Path.GetFileName(F))))
                    File.Copy(F, Path.Combine(Destination, Path.GetFileName(F)));
            foreach (string D in Directory.GetDirectories(Source))
                CopyIfMissing(D, Path.Combine(Destination, Path.GetFileName(D)));
        }

        /// <summary>
        /// What the main window needs before it shows: the cache folders, the active template,
        /// the language and the catalogues. The settings themselves are read when Init is first
        /// used.
        /// </summary>
        public static void Initialisation()
        {
            UpdatePathCache();

            // The active template, as FrmConfig sets it when it is chosen.
            if (File.Exists(FolderTemplates + "\\" + TemplateActive.Value + "\\Template.xml"))
            {
                Templates.PathTemplate = FolderTemplates + "\\" + TemplateActive.Value;
                Templates.FullPathTemplateFile = Templates.PathTemplate + "\\Template.xml";
            }

            // The first translation loads the dictionary of OptionLanguage.
            Dico.Trad("Films");

            // Any lookup loads the catalogues once (BaseDeDonnees keeps its own loaded flag).
            BaseDeDonnees.FindVideo(0);
        }

        /// <summary>
        /// Sets FolderCache from CacheOptions and every cache folder under it, and creates them.
        /// </summary>
        public static void UpdatePathCache()
        {
            FolderCache = CacheOptions.Value;
            FolderCacheFilmsHD = FolderCache + "\\Films\\HD";
            FolderCacheFilmsSD = FolderCache + "\\Films\\SD";
            FolderCacheFilmsThumbnails = FolderCache + "\\Films\\Thumbnails";
            FolderCacheFilmsTrailers = FolderCache + "\\Films\\Trailers";
            FolderCachePeopleHD = FolderCache + "\\People\\HD";
            FolderCachePeopleSD = FolderCache + "\\People\\SD";
            FolderCacheSeriesHD = FolderCache + "\\Series\\HD";
            FolderCacheSeriesSD = FolderCache + "\\Series\\SD";
            FolderCacheExport = FolderCache + "\\Export";
            FolderCacheExportFilms = FolderCacheExport + "\\Films";
            FolderCacheExportPeopleFilms = FolderCacheExport + "\\PeopleFilms";
            FolderCacheExportSeries = FolderCacheExport + "\\Series";

            foreach (string Folder in new string[] { FolderCacheFilmsHD, FolderCacheFilmsSD, FolderCacheFilmsThumbnails,
                FolderCacheFilmsTrailers, FolderCachePeopleHD, FolderCachePeopleSD, FolderCacheSeriesHD, FolderCacheSeriesSD,
                FolderCacheExportFilms, FolderCacheExportPeopleFilms, FolderCacheExportSeries })
                Directory.CreateDirectory(Folder);
        }

        /// <summary>
        /// Empties the cache of exported screens, so the next export draws them all again. The
        /// log kept in FolderCacheExport itself stays.
        /// </summary>
        public static void DeleteCacheExport()
        {
            foreach (string Folder in new string[] { FolderCacheExportFilms, FolderCacheExportPeopleFilms, FolderCacheExportSeries })
            {
                if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
                Directory.CreateDirectory(Folder);
            }
        }
    }
}
