/*
 * Turns episode file names into a show name with season and episode numbers, and keeps the stored
 * show, season and episode records in step with TheTVDB, with TMDb used for guest-star lookups and
 * image downloads. Image handling runs as a chain: PeupleInfosImageShow fills and auto-selects a
 * show's fanart, poster, season and banner address lists, and Season_Find_InfoSeason builds a
 * season record from those lists. DownloadImageSerie, helped by ParseDestinationSeasonByPath,
 * turns an address into a file in the HD or SD cache. Cached season files are later found by name
 * pattern and classed as poster or wide for the screen templates. The class holds no fields; all
 * state lives in BaseDeDonnees, the cache folders and the open info window.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Xml.Serialization;

using TVDBSharp.Models;

namespace MyDuneVideo
{
    /// <summary>
    /// Every method here is static and works through BaseDeDonnees for storage, TheTvDB and TMDb
    /// for remote data, and the Init cache folders for image files.
    /// </summary>
    public class TVTools
    {
        #region FielSeries Processing

        /// <summary>
        /// Find in a text (NameFile) Serie Informations (Infinitive: MyDune)
        /// </summary>
        /// <param name="NameFile">xxx SxxExx, Season xx Episode xx</param>
        /// <returns></returns>
        public static FileSerieTV FindSerieTVByFileName(string NameFile, string FullPath)
        {
            // Gets season, episode and show name from a file name. If the name is empty, or no
            // episode marker or positive season is found, the object is returned as constructed,
            // with nothing set here. FullPath is used only when the name part comes out empty.
            FileSerieTV LeFichier = new FileSerieTV();

            if (NameFile.Length > 0)
            {
                // -1 means "not found", both for the episode number and for the marker position
                // Pos.
                int NombreEpisode = -1;
                int Pos = -1;

                int NumberOfSeason = -1;

                // NameSerie is the length of the prefix taken as the show name; 0 means no name
                // was found before the season digits.
                int NameSerie = 0;

                string strep = "";

                // The first pass looks for zero-padded markers "E01" to "E98" in ascending order,
                // on the upper-cased name so "e05" matches too. The lowest matching number wins,
                // not the marker that appears first in the name. From 10 upward, the padded and
                // plain forms are the same.
                for (int i = 1; i < 99; i++)
                {
                    strep = "E" + i.ToString("00");
                    if (NameFile.ToUpper().IndexOf(strep) > -1)
                    {
                        NombreEpisode = i;
                        Pos = NameFile.ToUpper().IndexOf(strep);
                        break;
                    }
                }

                // The second pass accepts unpadded markers such as "E5", for names written like
                // "S1E5".
                if (NombreEpisode == -1)
                {
                    for (int i = 1; i < 99; i++)
                    {
                        strep = "E" + i.ToString();
                        if (NameFile.ToUpper().IndexOf(strep) > -1)
                        {
                            NombreEpisode = i;
                            Pos = NameFile.ToUpper().IndexOf(strep);
                            break;
                        }
                    }
                }

                // The "X" passes cover names written like "1x05"; upper-casing makes both "x" and
                // "X" match.
                if (NombreEpisode == -1)
                {
                    for (int i = 1; i < 99; i++)
                    {
                        strep = "X" + i.ToString("00");
                        if (NameFile.ToUpper().IndexOf(strep) > -1)
                        {
                            NombreEpisode = i;
                            Pos = NameFile.ToUpper().IndexOf(strep);
                            break;
                        }
                    }
                }

                if (NombreEpisode == -1)
                {
                    for (int i = 1; i < 99; i++)
                    {
                        strep = "X" + i.ToString();
                        if (NameFile.ToUpper().IndexOf(strep) > -1)
                        {
                            NombreEpisode = i;
                            Pos = NameFile.ToUpper().IndexOf(strep);
                            break;
                        }
                    }
                }

                // Example used below: in "Show S02E05" the marker "E05" is found at Pos 8, giving
                // episode 5.
                if (NombreEpisode != -1)
                {
                    int tmpSeason = NumberOfSeason;

                    // Walks backwards from the marker, taking ever longer slices that end just
                    // before it. Each slice that still parses as a positive integer becomes the
                    // season and moves NameSerie to the slice's start, so the longest digit run
                    // wins. For "Show S02E05": i=1 gives "2", i=2 gives "02" with NameSerie 6, and
                    // i=3 "S02" no longer parses. Slices are trimmed first.
                    for (int i = 1; i < Pos + 1; i++)
                    {
                        string TheNumber = NameFile.Substring(Pos - i, i);
                        if (TheNumber != "")
                        {
                            TheNumber = TheNumber.Trim();
                        }

                        // Leading zeros vanish in parsing, so "02" gives season 2; a slice of only
                        // zeros is never taken because the value must be above 0.
                        if (int.TryParse(TheNumber, out tmpSeason))
                        {
                            if (tmpSeason > 0)
                            {
                                NumberOfSeason = tmpSeason;
                                try
                                {
                                    NameSerie = Pos - i;
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            if (tmpSeason != 0)
                            {
                                NameSerie = Pos - i + 1;
                                break;
                            }
                        }
                    }

                    // Both numbers must be positive. A marker with no digits before it, such as a
                    // name starting with "E05", leaves the season at -1 and the object unset.
                    if (NumberOfSeason > 0 && NombreEpisode > 0)
                    {
                        LeFichier.SeasonNumber = NumberOfSeason;
                        LeFichier.EpisodeNumber = NombreEpisode;

                        if (NameSerie == 0)
                        {
                            LeFichier.Name = "";
                        }
                        else
                        {
                            // Takes everything before the season digits; for "Show S02E05" that is
                            // "Show S", still including the season letter.
                            LeFichier.Name = NameFile.Substring(0, NameSerie);
                            if (LeFichier.Name == "0")
                            {
                                LeFichier.Name = "";
                            }

                            // Cuts a trailing season letter when it follows a space or another S.
                            // In "Show S" the last two characters are " S", so the name becomes
                            // "Show ". A name joined to the letter without a space, such as
                            // "Show.S", keeps the letter.
                            if (NameSerie - 2 > -1)
                            {
                                if (NameFile.Substring(NameSerie - 2, 2).ToUpper() == " S")
                                {
                                    LeFichier.Name = NameFile.Substring(0, NameSerie - 1);
                                }
                                if (NameFile.Substring(NameSerie - 2, 2).ToUpper() == "SS")
                                {
                                    LeFichier.Name = NameFile.Substring(0, NameSerie - 1);
                                }
                            }
                            else
                            {
                                // Reached only when NameSerie is 1, meaning one character precedes
                                // the digits. If that character is an S, the name becomes empty
                                // and the folder fallback below applies.
                                if (NameSerie - 1 > -1)
                                {
                                    if (NameFile.Substring(NameSerie - 1, 1).ToUpper() == "S")
                                    {
                                        LeFichier.Name = NameFile.Substring(0, NameSerie - 1);
                                    }
                                }
                            }
                        }

                        // With no name in the file itself, the containing folder names the show.
                        // When that folder name starts with "SEASON" (any case), as in
                        // "...\Show\Season 2\file", its parent "Show" is used instead. A folder
                        // with "season" elsewhere in its name is still taken as it is.
                        if (LeFichier.Name.Length == 0)
                        {
                            string Directory = Path.GetDirectoryName(FullPath);
                            string Dossier = Path.GetFileName(Directory);
                            if (Dossier.ToUpper().IndexOf("SEASON") != 0)
                            {
                                LeFichier.Name = Dossier;
                            }
                            else
                            {
                                // Drops the season folder and its separator from the directory
                                // path, leaving the show folder as the last component.
                                string temps = Directory.Substring(0, Directory.Length - (Dossier.Length + 1));
                                LeFichier.Name = Path.GetFileName(temps);
                            }
                        }
                        else
                        {
                            // Trim removes the space left after the season letter was cut, giving
                            // "Show" in the example.
                            LeFichier.Name = LeFichier.Name.Trim();
                        }
                    }
                }
            }

            return LeFichier;
        }

        /// <summary>
        /// Returns the full path of the first stored file of the show, or "" when the database
        /// returns null; callers treat "" as "no file".
        /// </summary>
        public static string ExistFileForThisShow(int ShowId)
        {
            FileSerieTV[] files = BaseDeDonnees.FileSerieTV_Find_FilesOfShow(ShowId);

            if (files != null)
            {
                return files[0].FullPath;
            }

            return "";
        }

        /// <summary>
        /// Overload that takes the show id and season number from the season object.
        /// </summary>
        public static string ExistFileForThisSeason(SeasonXML Season)
        {
            return ExistFileForThisSeason(Season.ShowId, Season.SeasonNumber);
        }

        /// <summary>
        /// Same contract as ExistFileForThisShow, limited to one season; Season_Find_InfoSeason
        /// depends on the "" result to skip seasons that have no file.
        /// </summary>
        public static string ExistFileForThisSeason(int ShowId, int Season)
        {
            FileSerieTV[] files = BaseDeDonnees.FileSerieTV_Find_FilesOfSeason(ShowId, Season);

            if (files != null)
            {
                return files[0].FullPath;
            }

            return "";
        }

        /// <summary>
        /// Looks up files by the whole episode object and returns the first path, or "".
        /// </summary>
        public static string ExistFileForThisEpisode(EpisodeXML Episode)
        {
            FileSerieTV[] files = BaseDeDonnees.FileSerieTV_Find_FilesOfEpisode(Episode);

            if (files != null)
            {
                return files[0].FullPath;
            }

            return "";
        }

        /// <summary>
        /// Refreshes an episode from TheTVDB in two steps. First it syncs the stored show's episode
        /// list with the remote show, then it copies the remote title, description, image and guest
        /// stars onto EpisodeToUpdate. Returns true when something was saved; the episode itself is
        /// written once, at the end.
        /// </summary>
        public static bool Episode_UpdateLastInfo(EpisodeXML EpisodeToUpdate)
        {
            bool NeedUpdate = false;

            #region Find New Episode with TvDB

            // Queries in the preferred available language first, and retries with "en" only when
            // that returns no show.
            string TheLanguage = TheTvDB.LangAvailableForFind(true);
            TVDBSharp.Models.Show TheSerie = TheTvDB.GetShow(EpisodeToUpdate.ShowId, TheLanguage);
            if (TheSerie == null)
            {
                //un-translated episode?
                TheSerie = TheTvDB.GetShow(EpisodeToUpdate.ShowId, "en");
            }

            if (TheSerie != null)
            {
                // Ignores a reply for a show other than the one asked for.
                if (TheSerie.Id == EpisodeToUpdate.ShowId)
                {
                    ShowXML TheShows = ConvertInfoSerieTV.ShowToShowXML(TheSerie);
                    ShowXML LeShowEnCours = BaseDeDonnees.Show_Find(EpisodeToUpdate.ShowId);

                    bool NouveauEp = false;
                    // Matches remote episodes to stored ones by season and episode number, not by
                    // id. This lets a stored entry whose id is missing (negative) be matched and
                    // get its id filled in.
                    for (int i1 = 0; i1 < TheShows.Episodes.Count; i1++)
                    {
                        NouveauEp = true;
                        for (int i = 0; i < LeShowEnCours.Episodes.Count; i++)
                        {
                            if (TheShows.Episodes[i1].SeasonNumber == LeShowEnCours.Episodes[i].SeasonNumber &&
                                TheShows.Episodes[i1].EpisodeNumber == LeShowEnCours.Episodes[i].EpisodeNumber)
                            {
                                //C'est ok, on controle que l'id est bien renseigné dans les deux cas, c'est pour eviter que l'id ai été pas défini
                                if (LeShowEnCours.Episodes[i].Id < 0)
                                {
                                    LeShowEnCours.Episodes[i].Id = TheShows.Episodes[i1].Id;
                                    BaseDeDonnees.Episode_Update(LeShowEnCours.Episodes[i]);
                                }
                                NouveauEp = false;
                                break;
                            }
                        }
                        // A remote episode with no stored counterpart is stored as new, with the
                        // current time as its added date.
                        if (NouveauEp)
                        {
                            EpisodeXML LeTmpEpisode = new EpisodeXML();
                            // The freshly built EpisodeXML is discarded; the converted episode
                            // itself is stored, and Episode_Update adds it to the stored show.
                            LeTmpEpisode = TheShows.Episodes[i1];
                            LeTmpEpisode.Extra = new Extra_of_Show();
                            LeTmpEpisode.Extra.DateAdded = DateTime.Now;
                            BaseDeDonnees.Episode_Update(LeTmpEpisode);
                        }
                    }

                    // Saves the stored show even when nothing changed. NeedUpdate becomes true
                    // whenever the show was found, so the episode's LastEdit is refreshed on every
                    // successful show lookup.
                    BaseDeDonnees.ShowXML_Update(LeShowEnCours);

                    NeedUpdate = true;
                }
            }
            #endregion

            // The detail refresh needs a positive TheTVDB id; episodes without one get only the
            // show-level sync above.
            if (EpisodeToUpdate.Id > 0)
            {
                Episode TheTvDBEpisodeInfo = TheTvDB.InfoEpisode(EpisodeToUpdate.Id);
                // A reply carrying another id is ignored.
                if (TheTvDBEpisodeInfo.Id == EpisodeToUpdate.Id)
                {
                    #region Title
                    // A null remote value never clears a stored one; only a non-null value that
                    // differs replaces it.
                    if (TheTvDBEpisodeInfo.Title != null)
                    {
                        if (TheTvDBEpisodeInfo.Title != EpisodeToUpdate.Title)
                        {
                            EpisodeToUpdate.Title = TheTvDBEpisodeInfo.Title;
                            NeedUpdate = true;
                        }
                    }
                    #endregion
                    #region Description
                    if (TheTvDBEpisodeInfo.Description != null)
                    {
                        if (TheTvDBEpisodeInfo.Description != EpisodeToUpdate.Description)
                        {
                            EpisodeToUpdate.Description = TheTvDBEpisodeInfo.Description;
                            NeedUpdate = true;
                        }
                    }
                    #endregion
                    #region Image Default Fanart
                    // The bare banners base address stands for "no image" and is skipped. This
                    // step changes EpisodeImage without raising NeedUpdate, so the change is saved
                    // only if another step sets the flag.
                    if (TheTvDBEpisodeInfo.EpisodeImage != null)
                    {
                        if (TheTvDBEpisodeInfo.EpisodeImage.AbsoluteUri != "http://thetvdb.com/banners/")
                        {
                            if (TheTvDBEpisodeInfo.EpisodeImage.AbsoluteUri != EpisodeToUpdate.EpisodeImage)
                            {
                                EpisodeToUpdate.EpisodeImage = TheTvDBEpisodeInfo.EpisodeImage.AbsoluteUri;
                            }
                        }
                    }
                    #endregion
                    #region Image Fanart
                    // The episode image is added to the fanart list and selected, but only when no
                    // entry of List_Images already has that address, so repeated refreshes don't
                    // grow the list.
                    bool AjoutFanart = TheTvDBEpisodeInfo.EpisodeImage != null && TheTvDBEpisodeInfo.EpisodeImage.AbsoluteUri != "http://thetvdb.com/banners/";
                    for (int d = 0; AjoutFanart && d < EpisodeToUpdate.List_Images.Count; d++)
                    {
                        if (EpisodeToUpdate.List_Images[d].ToString() == TheTvDBEpisodeInfo.EpisodeImage.AbsoluteUri)
                        {
                            AjoutFanart = false;
                            break;
                        }
                    }
                    if (AjoutFanart)
                    {
                        EpisodeToUpdate.List_Images.Add(TheTvDBEpisodeInfo.EpisodeImage.AbsoluteUri);
                        EpisodeToUpdate.Image_FanartSelected = TheTvDBEpisodeInfo.EpisodeImage.AbsoluteUri;
                        NeedUpdate = true;
                    }
                    #endregion
                    #region Récupération des invités

                    // Guest stars are compared with diacritics removed, so an accented and an
                    // unaccented spelling count as the same person.
                    if (TheTvDBEpisodeInfo.GuestStars.Count > 0)
                    {
                        for (int j = 0; j < TheTvDBEpisodeInfo.GuestStars.Count; j++)
                        {
                            bool NewGuestStars = true;
                            for (int i = 0; i < EpisodeToUpdate.GuestStars.Count; i++)
                            {
                                if (Tools.ReplaceDiacritics(TheTvDBEpisodeInfo.GuestStars[j]) == Tools.ReplaceDiacritics(EpisodeToUpdate.GuestStars[i]))
                                {
                                    NewGuestStars = false;
                                    break;
                                }
                            }

                            if (NewGuestStars)
                            {
                                // A name is looked up in the local person store first, and on TMDb
                                // only when that lookup returns Id 0. A guest star who can't be
                                // resolved to a non-zero id is not added, so GuestStars and
                                // GuestStarsId grow together.
                                PersonClass UneRecherche = BaseDeDonnees.Person_Find(TheTvDBEpisodeInfo.GuestStars[j]);
                                if (UneRecherche.Id == 0)
                                {
                                    UneRecherche = TMDb.FindInfoPeople(TheTvDBEpisodeInfo.GuestStars[j]);
                                }

                                if (UneRecherche.Id != 0)
                                {
                                    EpisodeToUpdate.GuestStars.Add(TheTvDBEpisodeInfo.GuestStars[j]);
                                    // GuestStarsId can be null on the record and is created on
                                    // first use.
                                    if (EpisodeToUpdate.GuestStarsId == null)
                                    {
                                        EpisodeToUpdate.GuestStarsId = new List<int>();
                                    }
                                    EpisodeToUpdate.GuestStarsId.Add(UneRecherche.Id);
                                    NeedUpdate = true;
                                }
                            }
                        }
                    }
                    #endregion
                }
            }

            // LastEdit is stamped and the episode saved only when some step set NeedUpdate.
            if (NeedUpdate)
            {
                EpisodeToUpdate.LastEdit = DateTime.Now;
                BaseDeDonnees.Episode_Update(EpisodeToUpdate);
            }

            return NeedUpdate;
        }

        #region SeasonNumber
        /// <summary>
        /// Overload that takes the show id and season number from an episode.
        /// </summary>
        public static void SeasonSetLastEditToNow(EpisodeXML Episode)
        {
            SeasonSetLastEditToNow(Episode.ShowId, Episode.SeasonNumber);
        }
        /// <summary>
        /// Sets LastEdit on the season returned by Season_Find and does nothing when there is none;
        /// no save call follows here.
        /// </summary>
        public static void SeasonSetLastEditToNow(int ShowId, int SeasonNumber)
        {
            SeasonXML LeSeason = BaseDeDonnees.Season_Find(ShowId, SeasonNumber);
            if (LeSeason != null)
            {
                LeSeason.LastEdit = DateTime.Now;
            }
        }
        #endregion

        #region Downloading
        /// <summary>
        /// Chooses the file-name pattern used by DownloadImageSerie, and for FanartSD also the
        /// source address and target folder.
        /// </summary>
        public enum TypeImageSerie
        {
            Banner = 0,
            Fanart = 1,
            FanartSD = 2,
            Poster = 3,
            EpisodeImage = 4,
            Season = 5,
            Actor = 6
        }

        /// <summary>
        /// Télécharge une image d'une série
        /// </summary>
        /// <param name="SeriesId"></param>
        /// <param name="TheUri"></param>
        /// <param name="leTypeImage"></param>
        /// <returns></returns>
        public static string DownloadImageSerie(int SeriesId, Uri TheUri, TypeImageSerie leTypeImage, out bool New)
        {
            // Show-level images have no season or episode, so both are passed as 0.
            New = false;
            return DownloadImageSerie(SeriesId, 0, 0, TheUri, leTypeImage, out New);
        }

        /// <summary>
        /// Downloads an image into the series cache and returns the local path. Returns "" when the
        /// URI's file name is empty after removing the "&lt;SeriesId&gt;-" prefix. New reports
        /// whether the destination file was absent before the download.
        /// </summary>
        public static string DownloadImageSerie(int SeriesId, int SeasonNumber, int EpisodeNumber, Uri TheUri, TypeImageSerie leTypeImage, out bool New)
        {
            New = false;

            // Both parts come from the last URI segment. For id 71712 and ".../71712-g3.jpg",
            // extension is ".jpg" and sFilename becomes "g3" once "71712-" is removed.
            string extension = Path.GetExtension(TheUri.Segments[TheUri.Segments.Length - 1]);
            string sFilename = Path.GetFileNameWithoutExtension(TheUri.Segments[TheUri.Segments.Length - 1]);
            sFilename = sFilename.Replace(SeriesId.ToString() + "-", "");
            if (sFilename != "")
            {
                string dest = Init.FolderCacheSeriesHD;

                string Download = TheUri.AbsoluteUri;

                switch (leTypeImage)
                {
                    case TypeImageSerie.Banner:
                        // Gives, for the example, "<HD folder>\71712_Banner_g3.jpg"; the id prefix
                        // keeps the images of different shows apart.
                        dest = dest + "\\" + SeriesId.ToString() + "_Banner_" + sFilename + extension;
                        break;

                    case TypeImageSerie.Fanart:
                        dest = dest + "\\" + SeriesId.ToString() + "_Fanart_" + sFilename + extension;
                        break;

                    case TypeImageSerie.FanartSD:
                        // Fetches the reduced copy under "_cache/fanart/" instead of the full
                        // fanart, and stores it in the SD folder with the same name pattern as
                        // Fanart.
                        Download = Download.Replace("/banners/fanart/", "/banners/_cache/fanart/");
                        dest = Init.FolderCacheSeriesSD;
                        dest = dest + "\\" + SeriesId.ToString() + "_Fanart_" + sFilename + extension;
                        break;

                    case TypeImageSerie.Poster:
                        dest = dest + "\\" + SeriesId.ToString() + "_Poster_" + sFilename + extension;
                        break;

                    case TypeImageSerie.EpisodeImage:
                        // Season and episode are zero-padded: season 1, episode 5 gives
                        // "..._EpisodeImage_S01E05_g3.jpg".
                        dest = dest + "\\" + SeriesId.ToString() + "_EpisodeImage_S" + SeasonNumber.ToString("00") + "E" + EpisodeNumber.ToString("00") + "_" + sFilename + extension;
                        break;

                    case TypeImageSerie.Season:
                        // Season images are named from the whole URI path rather than sFilename;
                        // the returned part starts with a backslash.
                        dest = dest + ParseDestinationSeasonByPath(SeriesId, TheUri.AbsolutePath);
                        break;

                    case TypeImageSerie.Actor:
                        dest = dest + "\\" + SeriesId.ToString() + "_Actor_" + sFilename + extension;
                        break;
                }

                // Must be checked before DownloadImage writes to dest.
                New = !Fichiers.Exists(dest);

                TMDb.DownloadImage(Download, dest);


                //Update Info if the Info is Open
                if (Scanne.FenetreInfo != null)
                {
                    // When the info window is open, its background is replaced with the image just
                    // downloaded, whatever its type. The image is copied into a new Bitmap and the
                    // loaded one is disposed.
                    System.Drawing.Image LaPhotoTmp = Dessin.ImageFromFile(dest);
                    if (LaPhotoTmp != null)
                    {
                        Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(LaPhotoTmp);
                        LaPhotoTmp.DisposeAndNull();
                        LaPhotoTmp = null;
                    }
                }

                return dest;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Builds the cache file name for a season image from its URI path. The part starting at
        /// the series id, or after the last slash, is split on dashes and dots. The second token is
        /// the season, the third the image index and the last the extension; seasonswide paths get
        /// "_Wide_", the others "_Poster_".
        /// </summary>
        public static string ParseDestinationSeasonByPath(int SeriesId, string Path)
        {
            string retour = "";
            bool WithTimeStamp = false;
            string TimeStamp = "";

            // When the id isn't found in the path, the first token is not the id. It is kept as
            // "_token" (the TimeStamp part) in the name, so files whose other tokens agree still
            // get different names.
            int pos = Path.IndexOf(SeriesId.ToString());
            if (pos == -1)
            {
                pos = Path.LastIndexOf("/") + 1;
                WithTimeStamp = true;
            }
            string[] data = Path.Substring(pos).Split(new string[] { "-", "." }, StringSplitOptions.RemoveEmptyEntries);
            if (WithTimeStamp)
            {
                // Path es de la forma  banners/seasons/71712-S0E0.1485010291.jpg
                //                                               data    0  1  2
                //                      banners/seasonswide/71712-1-2.1485009618.jpg
                //                                              data    0  1 2  3
                TimeStamp = "_" + data[0];
            }

            int posW = Path.IndexOf("/seasonswide/");
            // banners/seasons/71712-S0E0.1485010291.jpg                                      (71712)
            // banners/seasonswide/71712-1-2.jpg                                              (71712)
            // banners/seasonswide/72449-ghost-in-the-shell-sac-2045-4660f73e04947.jpg        (72449)
            switch (data.Length)
            {
                // With three tokens there is no index, so "_0" is used. For id 100 and
                // "/banners/seasons/abc-3.jpg", the tokens are abc, 3, jpg and the result is
                // "\100_Season_S3_Poster_0_abc.jpg".
                case 3:
                    if (posW == -1)
                    {
                        retour = "\\" + SeriesId + "_Season_S" + data[1] + "_Poster_0" + TimeStamp + "." + data[2];
                    }
                    else
                    {
                        retour = "\\" + SeriesId + "_Season_S" + data[1] + "_Wide_0" + TimeStamp + "." + data[2];
                    }
                    break;
                // With four tokens, "/banners/seasons/71712-1-2.jpg" gives 71712, 1, 2, jpg and
                // the result "\71712_Season_S1_Poster_2.jpg".
                case 4:
                    if (posW == -1)
                    {
                        retour = "\\" + SeriesId + "_Season_S" + data[1] + "_Poster_" + data[2] + TimeStamp + "." + data[3];
                    }
                    else
                    {
                        retour = "\\" + SeriesId + "_Season_S" + data[1] + "_Wide_" + data[2] + TimeStamp + "." + data[3];
                    }
                    break;
                // Any other count is treated as an image with no season, and the second token is
                // taken as the extension: "71712.jpg" gives "\71712_Poster_0.jpg".
                default:
                    if (posW == -1)
                    {
                        retour = "\\" + SeriesId + "_Poster_0" + TimeStamp + "." + data[1];
                    }
                    else
                    {
                        retour = "\\" + SeriesId + "_Wide_0" + TimeStamp + "." + data[1];
                    }
                    break;
            }
            return retour;
        }

        /// <summary>
        /// Reads the season from the same split as ParseDestinationSeasonByPath, so "71712-3-1.jpg"
        /// gives 3; int.Parse throws when the second token isn't an integer.
        /// </summary>
        public static int ParseSeasonByPath(int SeriesId, string Path)
        {
            int pos = Path.IndexOf(SeriesId.ToString());
            if (pos == -1)
            {
                pos = Path.LastIndexOf("/") + 1;
            }
            string[] data = Path.Substring(pos).Split(new string[] { "-", "." }, StringSplitOptions.RemoveEmptyEntries);
            return int.Parse(data[1]);
        }

        #endregion

        /// <summary>
        /// Télécahrge et met à jour les informations de FanArt et Banniere si elles ne sont pas dpéjà enregistré
        /// </summary>
        /// <param name="ShowId"></param>
        public static void PeupleInfosImageShow(int ShowId)
        {
            // Fills missing image lists for a stored show (fanart, poster, season and banner) from
            // TheTVDB. Where none is selected, it auto-selects one of each kind, and it saves the
            // show once at the end.
            ShowXML TheShow = BaseDeDonnees.Show_Find(ShowId);
            if (TheShow != null)
            {
                List<string> ImagesFinales = new List<string>();

                #region Recherche de FanArt Manquantes / Inexistantes
                // A kind is refetched when its list is null or empty, or when nothing is selected;
                // a refetch replaces the whole list.
                bool SearchFanart = false;
                if (TheShow.Images_Fanarts == null)
                {
                    SearchFanart = true;
                }
                else if (TheShow.Images_Fanarts.Count == 0)
                {
                    SearchFanart = true;
                }
                if (TheShow.Image_FanartSelected == null)
                {
                    SearchFanart = true;
                }

                if (SearchFanart)
                {
                    // Fanart is fetched for all languages at once.
                    List<TVDBSharp.Models.Banner> ListeImages = TheTvDB.GetImagesSeries(ShowId, "all", TVDBSharp.Models.Banner.TypeBanners.Fanart);
                    ImagesFinales = new List<string>();
                    if (ListeImages != null && ListeImages.Count > 0)
                    {
                        for (int i = 0; i < ListeImages.Count; i++)
                        {
                            ImagesFinales.Add(ListeImages[i].BannerPath.AbsoluteUri);
                        }
                    }

                    TheShow.Images_Fanarts = ImagesFinales;

                    //Si aucune de selectionner, auto-selection
                    if (TheShow.Image_FanartSelected == null)
                    {
                        if (ImagesFinales != null)
                        {
                            if (ImagesFinales.Count > 0)
                            {
                                // The first entry is selected unless it is the bare banners base
                                // address, which means no image.
                                if (ImagesFinales[0] != "http://thetvdb.com/banners/")
                                {
                                    TheShow.Image_FanartSelected = ImagesFinales[0];
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Recherche de Poster Manquantes / Inexistantes

                bool SearchPoster = false;
                if (TheShow.Images_Posters == null)
                {
                    SearchPoster = true;
                }
                else if (TheShow.Images_Posters.Count == 0)
                {
                    SearchPoster = true;
                }
                if (TheShow.Images_PosterSelected == null)
                {
                    SearchPoster = true;
                }

                if (SearchPoster)
                {
                    // Posters fall back from the preferred language to "en" and then to all
                    // languages, each step taken only when the previous one returned an empty
                    // list. A null result stops the fallback and leaves the list empty.
                    List<TVDBSharp.Models.Banner> ListeImages = TheTvDB.GetImagesSeries(ShowId, TheTvDB.LangAvailableForFind(true), TVDBSharp.Models.Banner.TypeBanners.Poster);
                    if (ListeImages != null && ListeImages.Count == 0)
                    {
                        ListeImages = TheTvDB.GetImagesSeries(ShowId, "en", TVDBSharp.Models.Banner.TypeBanners.Poster);
                    }

                    if (ListeImages != null && ListeImages.Count == 0)
                    {
                        ListeImages = TheTvDB.GetImagesSeries(ShowId, "all", TVDBSharp.Models.Banner.TypeBanners.Poster);
                    }

                    ImagesFinales = new List<string>();
                    if (ListeImages != null && ListeImages.Count > 0)
                    {
                        for (int i = 0; i < ListeImages.Count; i++)
                        {
                            ImagesFinales.Add(ListeImages[i].BannerPath.AbsoluteUri);
                        }
                    }

                    TheShow.Images_Posters = ImagesFinales;

                    //Si aucune de selectionner, auto-selection
                    if (TheShow.Images_PosterSelected == null)
                    {
                        if (ImagesFinales != null)
                        {
                            if (ImagesFinales.Count > 0)
                            {
                                if (ImagesFinales[0] != "http://thetvdb.com/banners/")
                                {
                                    TheShow.Images_PosterSelected = ImagesFinales[0];
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Recherche d'Image Saison Manquantes / Inexistantes
                bool SearchSeason = false;
                if (TheShow.Images_Season == null)
                {
                    SearchSeason = true;
                }
                else if (TheShow.Images_Season.Count < NumbersOfSeason(ShowId))
                {
                    SearchSeason = true;
                }
                if (TheShow.Images_SeasonSelected == null)
                {
                    SearchSeason = true;
                }

                if (SearchSeason)
                {
                    int TheNumberOfSeason = NumbersOfSeason(ShowId);
                    List<TVDBSharp.Models.Banner> ListeImages = TheTvDB.GetImagesSeries(ShowId, TheTvDB.LangAvailableForFind(true), TVDBSharp.Models.Banner.TypeBanners.Season);

                    if (ListeImages != null)
                    {
                        // Here the language fallback triggers when there are fewer images than
                        // seasons, not only when there are none.
                        if (ListeImages.Count < TheNumberOfSeason)
                        {
                            ListeImages = TheTvDB.GetImagesSeries(ShowId, "en", TVDBSharp.Models.Banner.TypeBanners.Season);
                        }

                        if (ListeImages.Count < TheNumberOfSeason)
                        {
                            ListeImages = TheTvDB.GetImagesSeries(ShowId, "all", TVDBSharp.Models.Banner.TypeBanners.Season);
                        }
                    }

                    ImagesFinales = new List<string>();
                    if (ListeImages != null && ListeImages.Count > 0)
                    {
                        for (int i = 0; i < ListeImages.Count; i++)
                        {
                            ImagesFinales.Add(ListeImages[i].BannerPath.AbsoluteUri);
                        }
                    }

                    TheShow.Images_Season = ImagesFinales;

                    //Si aucune de selectionner, auto-selection
                    if (TheShow.Images_SeasonSelected == null && ImagesFinales != null && ImagesFinales.Count > 0)
                    {
                        // The season selection is not simply the first entry but the first poster
                        // or wide season image, depending on the SeasonsBannersPoster option.
                        TheShow.Images_SeasonSelected = AutoSelectImageSeason(ImagesFinales);
                    }
                }

                #endregion

                #region Recherche de banner Manquantes / Inexistantes
                bool SearchBanner = false;
                if (TheShow.Images_Banners == null)
                {
                    SearchBanner = true;
                }
                else if (TheShow.Images_Banners.Count == 0)
                {
                    SearchBanner = true;
                }
                if (TheShow.Images_BannerSelected == null)
                {
                    SearchBanner = true;
                }

                if (SearchBanner)
                {
                    // Banners use the Series banner type with the same language fallback as
                    // posters.
                    List<TVDBSharp.Models.Banner> ListeImages = TheTvDB.GetImagesSeries(ShowId, TheTvDB.LangAvailableForFind(true), TVDBSharp.Models.Banner.TypeBanners.Series);

                    if (ListeImages != null)
                    {
                        if (ListeImages.Count == 0)
                        {
                            ListeImages = TheTvDB.GetImagesSeries(ShowId, "en", TVDBSharp.Models.Banner.TypeBanners.Series);
                        }

                        if (ListeImages.Count == 0)
                        {
                            ListeImages = TheTvDB.GetImagesSeries(ShowId, "all", TVDBSharp.Models.Banner.TypeBanners.Series);
                        }
                    }

                    ImagesFinales = new List<string>();
                    if (ListeImages != null && ListeImages.Count > 0)
                    {
                        for (int i = 0; i < ListeImages.Count; i++)
                        {
                            ImagesFinales.Add(ListeImages[i].BannerPath.AbsoluteUri);
                        }
                    }

                    TheShow.Images_Banners = ImagesFinales;

                    //Si aucune de selectionner, auto-selection
                    if (TheShow.Images_BannerSelected == null)
                    {
                        if (ImagesFinales != null)
                        {
                            if (ImagesFinales.Count > 0)
                            {
                                if (ImagesFinales[0] != "http://thetvdb.com/banners/")
                                {
                                    TheShow.Images_BannerSelected = ImagesFinales[0];
                                }
                            }
                        }
                    }
                }
                #endregion

                // The show is written even when no kind was refetched.
                BaseDeDonnees.ShowXML_Update(TheShow);
            }
        }

        /// <summary>
        /// Find a season in a list of show's episode
        /// </summary>
        /// <param name="ShowId">Id of the show</param>
        /// <param name="SeasonNumber">n° of the season</param>
        /// <returns></returns>
        public static SeasonXML Season_Find_InfoSeason(int ShowId, int SeasonNumber)
        {
            // Returns a season of a show. It gives null when no file of that season exists, and
            // the stored season when one is stored. Otherwise it builds a new season from the
            // show's images, saves it with Season_Add and returns it.
            SeasonXML Laretour = null;

            //If not file of this season => return null
            if (ExistFileForThisSeason(ShowId, SeasonNumber) == "")
            {
                return null;
            }

            SeasonXML Save = BaseDeDonnees.Season_Find(new SeasonXML() { ShowId = ShowId, SeasonNumber = SeasonNumber });
            if (Save == null)
            {
                #region Not in BDD

                ShowXML TheShow = BaseDeDonnees.Show_Find(ShowId);
                if (TheShow != null)
                {
                    // Counts the show's episodes in this season, for NumberOfEpisode.
                    int NombreEpisode = 0;

                    for (int i = 0; i < TheShow.Episodes.Count; i++)
                    {
                        if (TheShow.Episodes[i].SeasonNumber == SeasonNumber)
                        {
                            NombreEpisode++;
                        }
                    }

                    // Asks PeupleInfosImageShow to fetch season images when none are known or
                    // fewer than the number of seasons.
                    if (TheShow.Images_Season == null)
                    {
                        PeupleInfosImageShow(TheShow.Id);
                    }

                    if (TheShow.Images_Season != null)
                    {
                        if (TheShow.Images_Season.Count == 0)
                        {
                            PeupleInfosImageShow(TheShow.Id);
                        }
                    }
                    if (TheShow.Images_Season.Count < NumbersOfSeason(TheShow.Id))
                    {
                        PeupleInfosImageShow(TheShow.Id);
                    }

                    // Uses the show banner as the only candidate when no season image is known,
                    // else the fanart.
                    if (TheShow.Images_Season.Count == 0 && TheShow.Banner != null)
                    {
                        if (TheShow.Banner != null)
                        {
                            TheShow.Images_Season = new List<string>() { TheShow.Banner };
                        }
                    }
                    else if (TheShow.Images_Season.Count == 0 && TheShow.Fanart != null)
                    {
                        TheShow.Images_Season = new List<string>() { TheShow.Fanart };
                    }

                    bool WithTimeStamp = false;
                    string TimeStamp = "";
                    // Keeps every image whose second dash/dot token equals the season number. For
                    // season 2, ".../71712-2-1.jpg" splits into 71712, 2, 1, jpg and matches. The
                    // number is compared as unpadded text, so a token "02" would not match season
                    // 2.
                    for (int i = 0; i < TheShow.Images_Season.Count; i++)
                    {
                        string tmpImages = TheShow.Images_Season[i];
                        // The bare banners base address is skipped.
                        if (tmpImages != "http://thetvdb.com/banners/")
                        {
                            int pos = tmpImages.IndexOf(ShowId.ToString());
                            if (pos == -1)
                            {
                                pos = tmpImages.LastIndexOf("/") + 1;
                                WithTimeStamp = true;
                            }
                            string[] data = tmpImages.Substring(pos).Split(new string[] { "-", "." }, StringSplitOptions.RemoveEmptyEntries);
                            if (WithTimeStamp)
                            {
                                // banners/seasons/71712-S0E0.1485010291.jpg
                                //                data    0  1  2
                                // banners/seasonswide/71712-1-2.1485009618.jpg
                                //                data    0  1 2  3
                                TimeStamp = TimeStamp + "_" + data[0];
                            }

                            if (data[1] == SeasonNumber.ToString())
                            {
                                if (Laretour == null)
                                {
                                    Laretour = new SeasonXML();
                                    Laretour.List_Images_Saison = new List<string>();
                                    Laretour.SeasonNumber = SeasonNumber;
                                    Laretour.ShowId = ShowId;
                                    Laretour.NumberOfEpisode = NombreEpisode;
                                }

                                Laretour.List_Images_Saison.Add(tmpImages);
                            }
                        }
                    }

                    // When no season-specific image was found, the show banner, or failing that
                    // the fanart, becomes the only candidate.
                    if (Laretour == null)
                    {
                        if (TheShow.Banner != null)
                        {
                            Laretour = new SeasonXML();
                            Laretour.List_Images_Saison = new List<string>() { TheShow.Banner };
                            Laretour.SeasonNumber = SeasonNumber;
                            Laretour.ShowId = ShowId;
                            Laretour.NumberOfEpisode = NombreEpisode;
                        }
                        else if (TheShow.Fanart != null)
                        {
                            Laretour = new SeasonXML();
                            Laretour.List_Images_Saison = new List<string>() { TheShow.Fanart };
                            Laretour.SeasonNumber = SeasonNumber;
                            Laretour.ShowId = ShowId;
                            Laretour.NumberOfEpisode = NombreEpisode;
                        }
                    }

                    if (Laretour != null)
                    {
                        // The selection stays null when no candidate is a poster or wide season
                        // image, for example when only the banner was kept.
                        Laretour.ImageSeason_Selected = AutoSelectImageSeason(Laretour.List_Images_Saison);

                        //Rest of the information
                        Laretour.Image_FanartSelected = TheShow.Image_FanartSelected;

                        // The season also takes the show's selected fanart, is stamped and stored,
                        // so the next call for it returns the stored record.
                        Laretour.LastEdit = DateTime.Now;
                        BaseDeDonnees.Season_Add(Laretour);
                    }

                    return Laretour;
                }
                // Reached when the show isn't stored; the result is null.
                return Laretour;

                #endregion
            }
            else
            {
                #region Already in BDD
                return Save;
                #endregion
            }
        }

        /// <summary>
        /// Counts distinct season numbers among the show's episodes, ignoring season 0; seasons 0,
        /// 1, 1, 2 give 2. Returns -1 when the show isn't stored, so "Count &lt; NumbersOfSeason"
        /// tests never trigger for a missing show.
        /// </summary>
        public static int NumbersOfSeason(int ShowId)
        {
            List<int> LaListe = new List<int>();
            ShowXML TheShow = BaseDeDonnees.Show_Find(ShowId);

            if (TheShow != null)
            {
                int NombreDeNumeroSeasons = 0;
                for (int j = 0; j < TheShow.Episodes.Count; j++)
                {
                    if (LaListe.IndexOf(TheShow.Episodes[j].SeasonNumber) == -1)
                    {
                        if (TheShow.Episodes[j].SeasonNumber != 0)
                        {
                            LaListe.Add(TheShow.Episodes[j].SeasonNumber);
                            NombreDeNumeroSeasons++;
                        }
                    }
                }
                return NombreDeNumeroSeasons;
            }
            return -1;
        }

        /// <summary>
        /// Layout of a season image: tall poster or wide banner.
        /// </summary>
        public enum TypeScreenSaison
        {
            Poster = 0,
            Wide = 1
        }

        /// <summary>
        /// Lists cached season image files by name pattern, searching subfolders too; returns null,
        /// not an empty list, when none match.
        /// </summary>
        public static List<string> Season_Find_FilesImagesSeason(int ShowId, int SeasonNumber, TypeScreenSaison TypeScreenSaison)
        {
            List<string> LaRetour = null;

            string TheFolder = Init.FolderCacheSeriesHD;
            string Extention = "";

            switch (TypeScreenSaison)
            {
                case TypeScreenSaison.Poster:
                    // Matches the names made by ParseDestinationSeasonByPath: show 71712, season 1
                    // gives "71712_Season_S1_Poster_*.*". The underscore after the number keeps
                    // season 1 from matching S10.
                    Extention = ShowId.ToString() + "_Season_S" + SeasonNumber.ToString() + "_Poster_*.*";
                    break;

                case TypeScreenSaison.Wide:
                    Extention = ShowId.ToString() + "_Season_S" + SeasonNumber.ToString() + "_Wide_*.*";
                    break;
            }

            DirectoryInfo LeDir = new DirectoryInfo(TheFolder);
            FileInfo[] FilesImageSeasons = LeDir.GetFiles(Extention, SearchOption.AllDirectories);
            if (FilesImageSeasons != null)
            {
                if (FilesImageSeasons.Length != 0)
                {
                    LaRetour = new List<string>();
                    foreach (FileInfo File in FilesImageSeasons)
                    {
                        LaRetour.Add(File.FullName);
                    }
                }
            }
            return LaRetour;
        }

        /// <summary>
        /// Chooses the season screen template from the selected image: wide by default, poster for
        /// a "/banners/seasons/" address, wide for "/banners/seasonswide/". The two can't both
        /// match, because "seasons/" needs the slash right after "seasons".
        /// </summary>
        public static Templates.Season GetTypeBannerSaison(SeasonXML TheSeason, out TypeScreenSaison LeTypeScreenSaison)
        {
            Templates.Season _Retour = Templates.ScreenSeries.SeasonWide;
            LeTypeScreenSaison = TypeScreenSaison.Wide;

            string banners = "/banners/seasons/";
            string bannersWide = "/banners/seasonswide/";
            if (TheSeason.ImageSeason_Selected != null && TheSeason.ImageSeason_Selected != "")
            {
                // A match at position 0 or 1 is ignored; only a path found further in counts.
                if (TheSeason.ImageSeason_Selected.IndexOf(banners) > 1)
                {
                    _Retour = Templates.ScreenSeries.SeasonPoster;
                    LeTypeScreenSaison = TypeScreenSaison.Poster;
                }
                if (TheSeason.ImageSeason_Selected.IndexOf(bannersWide) > 1)
                {
                    _Retour = Templates.ScreenSeries.SeasonWide;
                    LeTypeScreenSaison = TypeScreenSaison.Wide;
                }
                // An imported file in the cache is judged by its pixel size: wider than tall means
                // wide, otherwise poster, squares included. The stored value is appended directly
                // to the HD cache folder, so it needs to start with a backslash.
                if (TheSeason.ImageSeason_Selected.IndexOf("\\Import_") > -1)
                {
                    Image LePoster = Dessin.ImageFromFile(Init.FolderCacheSeriesHD + TheSeason.ImageSeason_Selected);
                    if (LePoster != null)
                    {
                        if (LePoster.Width > LePoster.Height)
                        {
                            _Retour = Templates.ScreenSeries.SeasonWide;
                            LeTypeScreenSaison = TypeScreenSaison.Wide;
                        }
                        else
                        {
                            _Retour = Templates.ScreenSeries.SeasonPoster;
                            LeTypeScreenSaison = TypeScreenSaison.Poster;
                        }
                        LePoster.DisposeAndNull();
                        LePoster = null;
                    }
                }
            }

            return _Retour;
        }

        /// <summary>
        /// Same rules as GetTypeBannerSaison, but for the season image on the episode screen;
        /// TheSeason may be null, which gives the wide default.
        /// </summary>
        public static Templates.ImageInfos GetTypeBannerSaisonForEpisode(SeasonXML TheSeason, out TypeScreenSaison LeTypeScreenSaison)
        {
            Templates.ImageInfos _Retour = Templates.ScreenSeries.Episodes.ImageSeasonWide;
            LeTypeScreenSaison = TypeScreenSaison.Wide;

            string banners = "/banners/seasons/";
            string bannersWide = "/banners/seasonswide/";

            if (TheSeason != null && TheSeason.ImageSeason_Selected != null && TheSeason.ImageSeason_Selected != "")
            {
                if (TheSeason.ImageSeason_Selected.IndexOf(banners) > 1)
                {
                    _Retour = Templates.ScreenSeries.Episodes.ImageSeasonPoster;
                    LeTypeScreenSaison = TypeScreenSaison.Poster;
                }
                if (TheSeason.ImageSeason_Selected.IndexOf(bannersWide) > 1)
                {
                    _Retour = Templates.ScreenSeries.Episodes.ImageSeasonWide;
                    LeTypeScreenSaison = TypeScreenSaison.Wide;
                }
                if (TheSeason.ImageSeason_Selected.IndexOf("\\Import_") > -1)
                {
                    Image LePoster = Dessin.ImageFromFile(Init.FolderCacheSeriesHD + TheSeason.ImageSeason_Selected);
                    if (LePoster != null)
                    {
                        if (LePoster.Width > LePoster.Height)
                        {
                            _Retour = Templates.ScreenSeries.Episodes.ImageSeasonWide;
                            LeTypeScreenSaison = TypeScreenSaison.Wide;
                        }
                        else
                        {
                            _Retour = Templates.ScreenSeries.Episodes.ImageSeasonPoster;
                            LeTypeScreenSaison = TypeScreenSaison.Poster;
                        }
                        LePoster.DisposeAndNull();
                        LePoster = null;
                    }
                }
            }

            return _Retour;
        }

        /// <summary>
        /// Returns the first candidate whose address contains the wide season path, or the poster
        /// season path when the SeasonsBannersPoster option is the string "True". Returns null when
        /// none matches, and a match at position 0 doesn't count. With the option off and one
        /// seasons and one seasonswide address, the seasonswide one is returned even if listed
        /// second.
        /// </summary>
        public static string AutoSelectImageSeason(List<string> ImagePotentielles)
        {
            string _Retour = null;

            // Any value other than exactly "True" keeps wide images as the choice.
            bool isPosters = (Init.SeriesOptions.GetAttributeValue("SeasonsBannersPoster") == "True");

            string banners = "/banners/seasons/";
            string bannersWide = "/banners/seasonswide/";
            if (isPosters)
            {
                bannersWide = banners;
            }

            for (int i = 0; i < ImagePotentielles.Count; i++)
            {
                if (ImagePotentielles[i].IndexOf(bannersWide) > 0)
                {
                    return ImagePotentielles[i];
                }
            }

            return _Retour;
        }

        /// <summary>
        /// Returns the role of the first actor entry whose TMDb id equals Id, or "" when
        /// ActorsInfos is null or no entry matches.
        /// </summary>
        public static string GetRoleInThisShow(ShowXML Show, int Id)
        {
            string Role = "";

            if (Show.ActorsInfos != null)
            {
                for (int s = 0; s < Show.ActorsInfos.Count; s++)
                {
                    if (Show.ActorsInfos[s].TMDbId == Id)
                    {
                        Role = Show.ActorsInfos[s].Role;
                        break;
                    }
                }
            }
            return Role;
        }

        #endregion
    }
}
