using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using YouTube_Downloader;

namespace MyDuneVideo
{
    /// <summary>
    /// Téléchargement des bandes-annonces YouTube des films, une à la fois en tâche de fond, vers
    /// Init.FolderCacheFilmsTrailers\&lt;Id&gt;_Trailers_Youtube.mp4. La page UrlYoutube/watch?v=&lt;id&gt;
    /// donne les flux (&lt;source src=".." data-quality=".."&gt;); hd720 est pris si DownloadYoutubeHD.
    /// </summary>
    public class DownloadTrailer
    {
        public class TrailerDownload
        {
            public bool IsFinish;
            public string VideoTitle;
            public DateTime DownloadOk_At;
            public YouTubeVideoDownloader downloader;
            internal long Id;
            internal string Trailer;
        }

        public static List<TrailerDownload> LesDown { get; } = new List<TrailerDownload>();
        private static Thread LeThread;
        private static volatile bool Stop;

        /// <summary>
        /// Met en file le téléchargement de la bande-annonce du film. Sans Force (scan, mise à jour
        /// des fiches), seulement si l'export des trailers est actif et que le fichier n'existe pas;
        /// avec Force (demande de l'utilisateur), toujours, en remplaçant le fichier existant.
        /// </summary>
        public static void DownloadTrailerOfFilm(Video laVideo, bool Force = true)
        {
            if (string.IsNullOrEmpty(laVideo.Trailer)) return;
            if (!Force && (Init.ExportOptions.GetAttributeValue("ExportTrailers") != "True" || File.Exists(FileOf(laVideo.Id)))) return;
            lock (LesDown)
            {
                if (LesDown.Exists(d => !d.IsFinish && d.Id == laVideo.Id && d.Trailer == laVideo.Trailer)) return;
                LesDown.Add(new TrailerDownload { VideoTitle = laVideo.Title, Id = laVideo.Id, Trailer = laVideo.Trailer });
                if (LeThread == null)
                {
                    Stop = false;
                    LeThread = new Thread(Travail) { IsBackground = true };
                    LeThread.Start();
                }
            }
        }

        /// <summary>
        /// Au démarrage: reprend les dates de la config et met en file les films dont la
        /// bande-annonce n'est pas encore téléchargée.
        /// </summary>
        public static void RunAllDownloadsYoutube()
        {
            DateTime Le;
            if (DateTime.TryParse(Init.OthersOptions.GetAttributeValue("DateLastTrailerDownloaded"), out Le))
                Export.DateLastTrailerDownloaded = Le;
            if (DateTime.TryParse(Init.OthersOptions.GetAttributeValue("DateStartExportFilms"), out Le))
                Export.DateStartExportFilms = Le;
            if (Init.ExportOptions.GetAttributeValue("ExportTrailers") != "True") return;
            foreach (VideoBasic v in BaseDeDonnees.FindCollectionVideos(VideoBasic.LeType.Film, "Trailer <> ''"))
                DownloadTrailerOfFilm(BaseDeDonnees.FindVideo(v.num), false);
        }

        /// <summary>
        /// Arrête le téléchargement en cours (son fichier partiel est effacé) et vide la file.
        /// </summary>
        public static void StopAllDownloadsYoutube()
        {
            Thread Le;
            lock (LesDown)
            {
                Stop = true;
                foreach (TrailerDownload d in LesDown)
                    if (!d.IsFinish && d.downloader != null) d.downloader.Cancel();
                Le = LeThread;
            }
            if (Le != null) Le.Join(5000);
        }

        private static string FileOf(long Id)
        {
            return Init.FolderCacheFilmsTrailers + "\\" + Id + "_Trailers_Youtube.mp4";
        }

        private static void Travail()
        {
            while (true)
            {
                TrailerDownload d;
                lock (LesDown)
                {
                    d = Stop ? null : LesDown.Find(x => !x.IsFinish);
                    if (d == null)
                    {
                        LeThread = null;
                        return;
                    }
                }
                string Fichier = FileOf(d.Id);
                try
                {
                    string Url = UrlDuFlux(d.Trailer);
                    if (Url != null)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(Fichier));
                        d.downloader = new YouTubeVideoDownloader(Url, Fichier + ".part");
                        if (Stop) d.downloader.Cancel();
                        d.downloader.Execute();
                        if (d.downloader.Status == DownloadStatus.Success)
                        {
                            if (File.Exists(Fichier)) File.Delete(Fichier);
                            File.Move(Fichier + ".part", Fichier);
                            d.DownloadOk_At = DateTime.Now;
                        }
                    }
                }
                catch { }
                d.IsFinish = true;
            }
        }

        private static string UrlDuFlux(string Trailer)
        {
            string Page = Init.OthersOptions.GetAttributeValue("UrlYoutube") + "/watch?v=" + YouTubeDownloader.GetVideoIDFromUrl(Trailer);
            string Html;
            using (WebClient wc = new WebClient())
                Html = wc.DownloadString(Page);
            string Url = null;
            foreach (Match m in Regex.Matches(Html, "<source src=\"([^\"]+)\"[^>]*data-quality=\"([^\"]+)\""))
            {
                if (Url == null || (m.Groups[2].Value == "hd720" && Init.FilmsOptions.GetAttributeValue("DownloadYoutubeHD") == "True"))
                    Url = new Uri(new Uri(Page), HttpUtility.HtmlDecode(m.Groups[1].Value)).AbsoluteUri;
            }
            return Url;
        }
    }
}
