/*
 * Walks every folder configured in the options, keeps only files whose extension is in the
 * configured list, and sends each one to the film, series or other handler chosen by that folder's
 * type. Progress goes to one shared static AffInfo window, and its CancelRequette flag is polled
 * throughout to stop early. For films, paths already stored in BaseDeDonnees are skipped, and
 * stream details are read from an ISO, from the longest Blu-ray playlist or from a DVD IFO file.
 * The film is then looked up through TMDb, and the code either updates the record or stores a
 * placeholder that is kept out of export. For series, show, season and episode are parsed from the
 * cleaned file name and resolved locally or through TheTvDB, with negative-id placeholders created
 * when nothing matches. Artwork, subtitles and guest stars are then fetched.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MyDuneVideo.MKVInfo;
using RavSoft.GoogleTranslator;
using TMDbLib.Objects.Movies;
using TVDBSharp.Models;

#endregion

namespace MyDuneVideo
{
    /// <summary>
    /// Holds only static members, which share the FenetreInfo window and the DummyBool sink, so one
    /// scan runs at a time through this class.
    /// </summary>
    public class Scanne
    {
        /// <summary>
        /// A single window instance is created when the type loads and reused by every scan.
        /// Scanning shows and closes it. The per-file handlers write its labels, progress bars and
        /// background picture, and every loop polls its CancelRequette flag.
        /// </summary>
        public static AffInfo FenetreInfo = new AffInfo();
        /// <summary>
        /// Receives the out flag from each TVTools.DownloadImageSerie call; nothing in this class
        /// reads it back.
        /// </summary>
        private static bool DummyBool;


        /// <summary>
        ///     Scan les dossiers à la recherche de vidéo, doit recherche les
        ///     informations sur les films et les series
        /// </summary>
        public static void Scanning()
        {
            // The title is set before the folder count is checked, so the window is retitled even
            // when no folders are configured.
            FenetreInfo.Text = Dico.Trad("Analysis");

            // Becomes true as soon as one checked, existing folder is entered; only then is the
            // last-scan date written after a completed run.
            bool Change = false;


            // DossiersOptions.Value holds the folder count as text, and each folder is described
            // by numbered attributes Path1, Type1 and so on. A null or empty count skips the whole
            // scan, while a non-numeric count makes int.Parse throw.
            if ((Init.DossiersOptions.Value != null) && (Init.DossiersOptions.Value != ""))
            {
                Application.DoEvents();
                FenetreInfo.labelInfoGeneralText = Dico.Trad("Analysis");
                FenetreInfo.labelInfoGeneralVisible = true;
                FenetreInfo.buttonCancelText = Dico.Trad("Stop the analysis Now");
                FenetreInfo.progressBarInfo1Value = 0;
                // Bar 1 counts folders, so its maximum is the configured folder count.
                FenetreInfo.progressBarInfo1Maximum = int.Parse(Init.DossiersOptions.Value);
                FenetreInfo.Show();

                // k is one-based and inclusive: a count of "3" reads the attribute sets Path1 to
                // Path3.
                for (int k = 1; k < int.Parse(Init.DossiersOptions.Value) + 1; k++)
                {
                    // Dune is the root path the player sees for this folder; it replaces Path when
                    // DuneFilePath is built for each file.
                    string Path = Init.DossiersOptions.GetAttributeValue("Path" + k);
                    string Type = Init.DossiersOptions.GetAttributeValue("Type" + k);
                    string Dune = Init.DossiersOptions.GetAttributeValue("Dune" + k);
                    // Only the exact string "True" enables a folder; "true" or an empty value
                    // leaves it unchecked.
                    bool Check = Init.DossiersOptions.GetAttributeValue("Checked" + k) == "True";


                    // Math.Min keeps the assigned value within the bar's maximum even if k ran
                    // past it.
                    FenetreInfo.progressBarInfo1Value = Math.Min(k, FenetreInfo.progressBarInfo1Maximum);
                    FenetreInfo.labelInfo1Text = Path;
                    FenetreInfo.labelInfo1Visible = true;
                    FenetreInfo.labelInfo2Text = "";
                    FenetreInfo.progressBarInfo1Visible = true;

                    // An unchecked or missing folder is skipped silently, but bar 1 and the folder
                    // label have already advanced for it.
                    if (Check && Directory.Exists(Path))
                    {
                        Change = true;


                        // The cancel flag is checked only for folders that are actually scanned,
                        // so a cancel still lets the loop pass over unchecked entries until it
                        // reaches the next scanned one.
                        if (FenetreInfo.CancelRequette)
                        {
                            break;
                        }


                        var di = new DirectoryInfo(Path);
                        // Every file in the whole tree is listed up front, before any progress is
                        // shown for it, so a large tree delays the first update of bar 2.
                        FileInfo[] rgFiles = di.GetFiles("*.*", SearchOption.AllDirectories);
                        int Value2 = 0;


                        FenetreInfo.progressBarInfo2Value = 0;
                        // Bar 2 counts every file in the tree, including those the extension
                        // filter will drop, so its value and maximum stay consistent.
                        FenetreInfo.progressBarInfo2Maximum = rgFiles.Length;
                        FenetreInfo.progressBarInfo2Value = 0;
                        FenetreInfo.labelInfo2Visible = true;
                        FenetreInfo.progressBarInfo2Visible = true;

                        // The dictionary is used only as a fast set of accepted extensions and is
                        // rebuilt for each folder from the same option.
                        var Extensions = new Dictionary<string, string>();

                        // Entries are uppercased and must include the dot, because
                        // FileInfo.Extension returns ".mkv" and is uppercased to ".MKV" before the
                        // lookup.
                        string[] LesExt = Init.FindOptions.GetAttributeValue("ExtensionFile").ToUpper().Split(';');
                        for (int i = 0; i < LesExt.Length; i++)
                        {
                            // Dictionary.Add throws ArgumentException on a repeated key, so an
                            // option such as ".mkv;.MKV" stops the scan once both become ".MKV". A
                            // trailing ";" adds an empty key, which no real extension matches.
                            Extensions.Add(LesExt[i], LesExt[i]);
                        }

                        foreach (FileInfo fi in rgFiles)
                        {
                            // This check runs before DoEvents, and another runs after it, because
                            // a Cancel click is only processed during DoEvents and sets the flag
                            // in between.
                            if (FenetreInfo.CancelRequette)
                            {
                                break;
                            }

                            // Value2 counts every file visited, not only the matching ones, so it
                            // tracks bar 2's maximum exactly.
                            Value2++;

                            // DoEvents lets the window repaint and handle the Cancel button during
                            // this long synchronous loop.
                            Application.DoEvents();

                            // The extension is removed by length: "Movie.2010.mkv" with extension
                            // ".mkv" gives "Movie.2010". A file without an extension keeps its
                            // full name.
                            string Name1 = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);

                            // Any exception while setting the bar's value is swallowed so that
                            // progress display cannot interrupt the scan.
                            try
                            {
                                FenetreInfo.progressBarInfo2Value = Value2;
                            }
                            catch
                            {
                            }

                            if (FenetreInfo.CancelRequette)
                            {
                                break;
                            }
                            // The uppercased extension is matched against the option list; for
                            // example "film.Mkv" becomes ".MKV" and is accepted if ".MKV" is
                            // listed.
                            if (Extensions.ContainsKey(fi.Extension.ToUpper()))
                            {
                                string DuneFilePath = Path.Replace(Path, Dune) +
                                                      fi.FullName.Replace(Path, "").Replace("\\", "/");


                                // The folder type is accepted either as a name or as its index
                                // ("0", "1", "2"). Any other value leaves the file unprocessed.
                                switch (Type)
                                {
                                    case "Films":
                                        ScanneFilms(fi.FullName, Name1, DuneFilePath);
                                        break;

                                    case "Series":
                                        ScanneSeries(fi.FullName, Name1, DuneFilePath);
                                        break;

                                    case "Other":
                                        ScanneOthers(fi.FullName, Name1, DuneFilePath);
                                        break;

                                    case "0":
                                        ScanneFilms(fi.FullName, Name1, DuneFilePath);
                                        break;

                                    case "1":
                                        ScanneSeries(fi.FullName, Name1, DuneFilePath);
                                        break;

                                    case "2":
                                        ScanneOthers(fi.FullName, Name1, DuneFilePath);
                                        break;
                                }
                            }
                        } //fin du scan par dossier
                    } //Fin de si le dossier existe
                } //fin du scan par dossierVideo

                // The last-scan date is stored only when the run was not cancelled and at least
                // one folder was actually entered.
                if (!FenetreInfo.CancelRequette)
                {
                    if (Change)
                    {
                        // DateTime.Now.ToString uses the current culture's format, so the stored
                        // text depends on the machine's regional settings.
                        Init.ExportDateConfig.SetAttributeValue("LastScan", DateTime.Now.ToString());
                        Init.ExportDateConfig.UpdateNode();
                    }
                }

                // DoEvents lets pending updates reach the window before it closes.
                Application.DoEvents();

                FenetreInfo.Close();
            }

            // Close is called here for both paths, so when folders were scanned the window
            // receives a second Close. When no folders are configured, this is the only Close.
            FenetreInfo.Close();
        }

        /// <summary>
        ///     Recherche les informations sur les films pour une video
        /// </summary>
        public static void ScanneFilms(string FullPath, string NameFile, string FullPathDune)
        {
            // NoInfo stays true unless reading the ISO's stream format throws. In that case the
            // Blu-ray analysis and the temporary file deletion below are both skipped.
            bool NoInfo = true;
            FenetreInfo.labelInfoGeneralText = Dico.Trad("Analysis films");
            FenetreInfo.labelInfo1Text = "";
            FenetreInfo.labelInfo2Text = "";


            // Files whose path contains "_Trailers_Youtube.mp4" are ignored, so trailers stored
            // beside films are never catalogued as films.
            if (FullPath.IndexOf("_Trailers_Youtube.mp4") == -1)
            {
                Video OVideo = BaseDeDonnees.FindVideo(FullPath);
                // FindVideo returns a record whose FullPath equals the query only when that exact
                // path is already stored, so rescans process new files only.
                if (OVideo.FullPath == FullPath)
                {
                    return;
                }


                InfoStreams VideoStream = null;

                // Dune keeps the incoming player path, because FullPathDune may be rewritten below
                // to a DVD or Blu-ray root. The placeholder record uses this original value.
                string Dune = FullPathDune;

                string NameForFind = null;
                bool IsISO = false;
                bool IsDVD = false;
                bool IsBluRay = false;
                bool IsStack = false;
                string indexFile = "";


                // The comparison is case-sensitive, so only a lowercase ".iso" extension takes the
                // disc-image route; "FILM.ISO" is handled as a plain file.
                if (Path.GetExtension(FullPath) == ".iso")
                {
                    IsISO = true;
                    // RedirectISO gives a file to read stream details from, or null. That file is
                    // deleted later, but only when its format could be read.
                    string FileName = Fichiers.RedirectISO(FullPath);

                    if (VideoStream == null)
                    {
                        if (FileName != null)
                        {
                            VideoStream = new InfoStreams(FileName);
                        }
                    }

                    bool ISBluray = false;
                    // The search name comes from the ISO file name, cleaned by
                    // RemoveStringForFind.
                    NameForFind =
                        RemoveStringForFind(Path.GetFileNameWithoutExtension(FullPath));
                    try
                    {
                        // A disc is recognised as Blu-ray when the general format contains
                        // "Blu-ray". A null VideoStream or a null Format throws here, and the
                        // catch turns that into NoInfo = false.
                        if (VideoStream.GeneralInfo.Format.IndexOf("Blu-ray") != -1)
                        {
                            ISBluray = true;
                        }
                    }
                        //Si l'extraction d'information ne fonctionne pas
                    catch
                    {
                        NoInfo = false;
                    }

                        //Encore un test pour detecter que c'est bien un disque
                    if (NoInfo)
                    {
                        // A readable ISO that is not Blu-ray stays flagged as ISO only, which
                        // later classifies it as a DVD.
                        if (!ISBluray)
                        {
                            IsISO = true;
                        }
                        else
                        {
                            // For a Blu-ray image, the stream details are collapsed to one video
                            // entry, and repeated audio and subtitle entries are dropped, before
                            // the result is used for the record.
                            IsBluRay = true;
                            var Title = new InfoStreams();
                            InfoStreams.StreamVideo tempVideo = default(InfoStreams.StreamVideo);

                            // The video entry takes its duration from the general information, and
                            // its format and size from the first video stream; a disc with no
                            // video stream makes Videos[0] throw.
                            tempVideo.DurationS = VideoStream.GeneralInfo.DurationS;
                            tempVideo.Format = VideoStream.Videos[0].Format;

                            tempVideo.Height = VideoStream.Videos[0].Height;
                            tempVideo.Width = VideoStream.Videos[0].Width;
                            tempVideo.Width = VideoStream.Videos[0].Width;
                            tempVideo.Format = VideoStream.Videos[0].Format;


                            Title.Videos = new List<InfoStreams.StreamVideo>
                                               {
                                                   tempVideo
                                               };

                            VideoStream.Videos = Title.Videos;

                            InfoStreams.StreamAudio tempAudio;
                            InfoStreams.StreamAudio CurrentAudio = default(InfoStreams.StreamAudio);

                            Title.Audios = new List<InfoStreams.StreamAudio>();

                            // Only consecutive duplicates are removed, because each track is
                            // compared with the last kept one. For example, fr 6ch, fr 6ch, en
                            // 6ch, fr 6ch keeps three entries: the first fr, en, and the last fr.
                            for (int i = 0; i < VideoStream.Audios.Count; i++)
                            {
                                tempAudio = VideoStream.Audios[i];
                                // Tracks with zero channels are dropped. Because CurrentAudio
                                // starts as the default value with zero channels, the first track
                                // with channels always differs from it and is kept.
                                if (tempAudio.Channels != 0)
                                {
                                    if ((tempAudio.Channels != CurrentAudio.Channels) ||
                                        (tempAudio.Default != CurrentAudio.Default) ||
                                        (tempAudio.Forced != CurrentAudio.Forced) ||
                                        (tempAudio.Format != CurrentAudio.Format) ||
                                        (tempAudio.Language != CurrentAudio.Language))
                                    {
                                        // Each kept audio entry is given the disc's overall
                                        // duration in place of its own.
                                        tempAudio.DurationS = VideoStream.GeneralInfo.DurationS;
                                        Title.Audios.Add(tempAudio);
                                        CurrentAudio = tempAudio;
                                    }
                                }
                            }

                            VideoStream.Audios = Title.Audios;

                            InfoStreams.StreamSubTitle tempSSTitle;
                            InfoStreams.StreamSubTitle CurrentSubTitle = default(InfoStreams.StreamSubTitle);
                            Title.SubTitles = new List<InfoStreams.StreamSubTitle>();

                            // Subtitles use the same consecutive filter without a channel test. A
                            // first subtitle whose flags are both false and whose Format and
                            // Language equal the default values matches the starting value and is
                            // dropped.
                            for (int i = 0; i < VideoStream.SubTitles.Count; i++)
                            {
                                tempSSTitle = VideoStream.SubTitles[i];
                                if ((tempSSTitle.Default != CurrentSubTitle.Default) ||
                                    (tempSSTitle.Forced != CurrentSubTitle.Forced) ||
                                    (tempSSTitle.Format != CurrentSubTitle.Format) ||
                                    (tempSSTitle.Language != CurrentSubTitle.Language))
                                {
                                    Title.SubTitles.Add(tempSSTitle);
                                    CurrentSubTitle = tempSSTitle;
                                }
                            }
                            VideoStream.SubTitles = Title.SubTitles;
                        }

                        // The temporary file from RedirectISO is removed once its details have
                        // been read.
                        if (FileName != null)
                        {
                            File.Delete(FileName);
                        }
                    }
                }
                    //end ISO
                else
                {
                    // For DVD folder structures, the first IFO file that GetFiles returns other
                    // than VIDEO_TS.IFO becomes the file to analyse. The player path is moved to
                    // the disc root at the same time.
                    if (Helpers.IsDVDPath(FullPath))
                    {
                        NameForFind =
                            RemoveStringForFind(Helpers.GetDVDMovieFolderName(FullPath, NameFile));
                        var di = new DirectoryInfo(Path.GetDirectoryName(FullPath));
                        FileInfo[] rgFiles = di.GetFiles("*.IFO", SearchOption.TopDirectoryOnly);

                        if (rgFiles.Length > 0)
                        {
                            for (int i = 0; i < rgFiles.Length; i++)
                            {
                                // The comparison is uppercased, so "video_ts.ifo" is also skipped.
                                // If VIDEO_TS.IFO is the only IFO present, FullPath and
                                // FullPathDune stay unchanged.
                                if (rgFiles[i].Name.ToUpper() != "VIDEO_TS.IFO")
                                {
                                    FullPath = Path.GetDirectoryName(FullPath) + "\\" + rgFiles[i].Name;
                                    FullPathDune = Helpers.GetDVDDuneRootDirectory(FullPathDune).Replace("\\", "/");
                                    break;
                                }
                            }
                        }

                        // The DVD flag is set even when no title IFO was found.
                        IsDVD = true;
                    }
                    // IsStack holds the result of Helpers.IsBlurayPath. When it is true, the rest
                    // of this block works from the BDMV folder tree above the file.
                    IsStack = Helpers.IsBlurayPath(FullPath);
                    if (IsStack)
                    {
                        NameForFind =
                            RemoveStringForFind(Helpers.GetBlurayMovieFolderName(FullPath, NameFile));

                        string PathForPlaylist =
                            Helpers.GetBlurayRootDirectory(FullPath) + "BDMV\\PLAYLIST";

                        // The disc is recorded under BDMV\index.bdmv, so the check just after this
                        // skips every other file of a disc that is already catalogued.
                        indexFile = Helpers.GetBlurayRootDirectory(FullPath) + "BDMV\\index.bdmv";
                        FullPathDune = Helpers.GetBlurayDuneRootDirectory(FullPathDune).Replace("\\", "/");


                        Video BVideo = BaseDeDonnees.FindVideo(indexFile);
                        // The early return also requires index.bdmv to exist on disk; without it
                        // the disc is analysed again.
                        if (File.Exists(indexFile) && (BVideo.FullPath == indexFile))
                        {
                            return;
                        }

                        string Playlist = "";
                        InfoStreams LePlaylist = null;
                        double DureeMax = 0;

                        var di = new DirectoryInfo(PathForPlaylist);
                        // Playlists under BDMV\PLAYLIST are parsed, and the one with the longest
                        // duration becomes the disc's main title. For example, 00800.mpls at 7200
                        // s beats 00001.mpls at 60 s. On equal durations the first one read is
                        // kept.
                        foreach (FileInfo fi1 in di.GetFiles("*.mpls", SearchOption.AllDirectories))
                        {
                            // Only playlist files under 10240 bytes are parsed; larger ones are
                            // skipped.
                            if (fi1.Length < 10240)
                            {
                                FenetreInfo.labelInfo2Text = Dico.Trad("Finding Infos in playlist") + " : " + fi1.Name;

                                // Each playlist is copied to a unique temporary file, read there,
                                // and deleted right after reading.
                                string PathTmpLocal = Fichiers.GetUniqueFilename(fi1.Extension);
                                File.Copy(fi1.FullName, PathTmpLocal);
                                InfoStreams VideoStreamLocal = new InfoStreams(PathTmpLocal);
                                File.Delete(PathTmpLocal);

                                double playlistTmp = VideoStreamLocal.GeneralInfo.DurationS;
                                if (playlistTmp > DureeMax)
                                {
                                    Playlist = fi1.FullName;
                                    LePlaylist = VideoStreamLocal;
                                    DureeMax = playlistTmp;
                                }
                            }
                        }

                        // If no playlist was parsed, VideoStream stays null and is read from
                        // FullPath further down.
                        if (Playlist != "")
                        {
                            // The chosen playlist is reduced the same way as the Blu-ray image
                            // above: one video entry, consecutive audio and subtitle duplicates
                            // dropped, and zero-channel audio removed.
                            VideoStream = LePlaylist;
                            var Title = new InfoStreams();
                            InfoStreams.StreamVideo tempVideo = default(InfoStreams.StreamVideo);

                            tempVideo.DurationS = VideoStream.GeneralInfo.DurationS;
                            tempVideo.Format = VideoStream.Videos[0].Format;

                            tempVideo.Height = VideoStream.Videos[0].Height;
                            tempVideo.Width = VideoStream.Videos[0].Width;
                            tempVideo.Width = VideoStream.Videos[0].Width;
                            tempVideo.Format = VideoStream.Videos[0].Format;


                            Title.Videos = new List<InfoStreams.StreamVideo>
                                               {
                                                   tempVideo
                                               };

                            VideoStream.Videos = Title.Videos;

                            InfoStreams.StreamAudio tempAudio;
                            InfoStreams.StreamAudio CurrentAudio = default(InfoStreams.StreamAudio);

                            Title.Audios = new List<InfoStreams.StreamAudio>();

                            for (int i = 0; i < VideoStream.Audios.Count; i++)
                            {
                                tempAudio = VideoStream.Audios[i];
                                if (tempAudio.Channels != 0)
                                {
                                    if ((tempAudio.Channels != CurrentAudio.Channels) ||
                                        (tempAudio.Default != CurrentAudio.Default) ||
                                        (tempAudio.Forced != CurrentAudio.Forced) ||
                                        (tempAudio.Format != CurrentAudio.Format) ||
                                        (tempAudio.Language != CurrentAudio.Language))
                                    {
                                        tempAudio.DurationS = VideoStream.GeneralInfo.DurationS;
                                        Title.Audios.Add(tempAudio);
                                        CurrentAudio = tempAudio;
                                    }
                                }
                            }

                            VideoStream.Audios = Title.Audios;

                            InfoStreams.StreamSubTitle tempSSTitle;
                            InfoStreams.StreamSubTitle CurrentSubTitle = default(InfoStreams.StreamSubTitle);
                            Title.SubTitles = new List<InfoStreams.StreamSubTitle>();

                            for (int i = 0; i < VideoStream.SubTitles.Count; i++)
                            {
                                tempSSTitle = VideoStream.SubTitles[i];
                                if ((tempSSTitle.Default != CurrentSubTitle.Default) ||
                                    (tempSSTitle.Forced != CurrentSubTitle.Forced) ||
                                    (tempSSTitle.Format != CurrentSubTitle.Format) ||
                                    (tempSSTitle.Language != CurrentSubTitle.Language))
                                {
                                    Title.SubTitles.Add(tempSSTitle);
                                    CurrentSubTitle = tempSSTitle;
                                }
                            }
                            VideoStream.SubTitles = Title.SubTitles;
                        }

                        // FullPath now becomes the Blu-ray root directory, so the lookup that
                        // follows is keyed by the root folder.
                        FullPath = Helpers.GetBlurayRootDirectory(FullPath);
                    }
                }

                // New videos only. For a Blu-ray tree, the path is switched to index.bdmv just
                // below when that file exists, matching the key checked earlier.
                if (BaseDeDonnees.FindVideo(FullPath).FullPath != FullPath)
                {
                    if (IsStack && File.Exists(indexFile))
                    {
                        FullPath = indexFile;
                    }

                    FenetreInfo.labelInfo2Text = Dico.Trad("Finding Infos") + " : " + NameFile;

                    // When no disc-specific name was derived, the search name comes from the file
                    // name itself.
                    if (NameForFind == null)
                    {
                        NameForFind =
                            RemoveStringForFind(NameFile);
                    }

                    // The TMDb search receives the cleaned name together with the local and player
                    // paths; the last argument is empty.
                    Movie LeFilm = TMDb.ChercheUnFilm(NameForFind, FullPath, FullPathDune, "");
                    Application.DoEvents();

                    if ((LeFilm != null))
                    {
                        // Only a positive Id counts as a match. A non-null result with an Id of
                        // zero or less creates no record at all, while a null result goes to the
                        // placeholder branch.
                        if (LeFilm.Id > 0)
                        {
                            //Si l'option Générer les vignettes à partir des videos est activée
                            if ((!IsISO && !IsBluRay && !IsDVD && !IsStack) &&
                                (((Init.FilmsOptions.GetAttributeValue("GenrerateThumbnailsByVideo") == "True")) ||
                                 (Init.FilmsOptions.GetAttributeValue("AutoFindSubtitles") == "True")))
                            {
                                Video LaVideo = BaseDeDonnees.FindVideo(FullPath);
                                // An empty FullPath means the film is not stored yet, so a new
                                // Video is built in memory from the TMDb title.
                                if (LaVideo.FullPath == "")
                                {
                                    if (LeFilm.Id != 0)
                                    {
                                        LaVideo = new Video(LeFilm.Title, FullPath, Video.LeType.Film);
                                    }
                                    else
                                    {
                                        LaVideo = new Video(NameForFind, FullPath, Video.LeType.Film)
                                                      {
                                                          Extra =
                                                              {
                                                                  NoExport = true
                                                              }
                                                      };
                                    }
                                }

                                // Thumbnails are generated only when the record has no backdrops
                                // yet, so a rescan does not replace existing ones.
                                if ((Init.FilmsOptions.GetAttributeValue("GenrerateThumbnailsByVideo") == "True") &&
                                    (LaVideo.BackdropPath == null))
                                {
                                    FenetreInfo.labelInfo2Text = Dico.Trad("Genrerate Thumbnails") + " : " + NameFile;

                                    // The first video stream's duration is used, with the general
                                    // duration as a fallback when it is 0. The extraction uses
                                    // this duration to place its frames.
                                    int DureeVideo = LaVideo.InfosVideo.Videos[0].DurationS;

                                    if (DureeVideo == 0)
                                    {
                                        DureeVideo = LaVideo.InfosVideo.GeneralInfo.DurationS;
                                    }

                                    List<string> path =
                                        ToolsVideo.ExtractThumbnail(FullPath, Init.FolderCacheFilmsHD, Init.FolderCacheFilmsSD,
                                                                    LaVideo.Id.ToString(), DureeVideo, LaVideo._3D);
                                    // When at least one thumbnail is produced, all of them become
                                    // the backdrop list, the first is selected, and the record is
                                    // saved.
                                    if (path.Count > 0)
                                    {
                                        LaVideo.BackdropPath = path;
                                        LaVideo.BackdropPathSelect = LaVideo.BackdropPath[0];
                                        BaseDeDonnees.UpdateVideo(LaVideo, "", "", "");
                                    }
                                }

                                //Si l'option Rechercher les sous titres est activée
                                if (Init.FilmsOptions.GetAttributeValue("AutoFindSubtitles") == "True")
                                {
                                    if (VideoStream == null)
                                    {
                                        VideoStream = new InfoStreams(FullPath);
                                    }

                                    // langueDuPays is the lowercased identifier of the interface
                                    // language. It is searched for inside each audio and subtitle
                                    // language below.
                                    string langueDuPays = Translator.LanguageEnumToIdentifierInverse(Dico.Language).ToLower();

                                    bool ChercheStt = true;

                                    // Subtitle download is skipped when any audio track's language
                                    // contains the identifier. For example, with "fr", a track
                                    // labelled "French" matches because "french" contains "fr".
                                    if (ChercheStt && (VideoStream.Audios != null))
                                    {
                                        for (int i = 0; i < VideoStream.Audios.Count; i++)
                                        {
                                            if ((VideoStream.Audios[i].Language != null) &&
                                                (VideoStream.Audios[i].Language.ToLower().IndexOf(langueDuPays) > -1))
                                            {
                                                ChercheStt = false;
                                                break;
                                            }
                                        }
                                    }

                                    // A subtitle track in the interface language also cancels the
                                    // download.
                                    if (ChercheStt && (VideoStream.SubTitles != null))
                                    {
                                        for (int i = 0; i < VideoStream.SubTitles.Count; i++)
                                        {
                                            if ((VideoStream.SubTitles[i].Language != null) &&
                                                (VideoStream.SubTitles[i].Language.ToLower().IndexOf(langueDuPays) > -1))
                                            {
                                                ChercheStt = false;
                                                break;
                                            }
                                        }
                                    }

                                    if (ChercheStt)
                                    {
                                        if (OpenSubtitle.DownloadSubTitleFilms(LaVideo, true))
                                        {
                                            // After a successful download, a subtitle entry
                                            // describing the downloaded UTF-8 SRT is added to the
                                            // stream details, and the record is saved with it.
                                            var Stt = new InfoStreams.StreamSubTitle(Translator.LanguageEnumToIdentifierInverse(Dico.Language)) {Default = false, Forced = false, Format = ".SRT UTF8", Language = Dico.Trad(Dico.LanguageInClear) + " ," + Dico.Trad("During Analysis by automatic method")};
                                            if (VideoStream.SubTitles == null)
                                            {
                                                VideoStream.SubTitles = new List<InfoStreams.StreamSubTitle>();
                                            }
                                            VideoStream.SubTitles.Add(Stt);
                                            LaVideo.InfosVideo = VideoStream;
                                            BaseDeDonnees.UpdateVideo(LaVideo, "", "", "");
                                        }
                                    }
                                }
                            }

                            // This part runs for every matched film. Stream details are read from
                            // FullPath if no disc analysis supplied them.
                            if (VideoStream == null)
                            {
                                VideoStream = new InfoStreams(FullPath);
                            }
                            Video LaVideo1 = BaseDeDonnees.FindVideo(FullPath);

                            // When the path is not stored yet, the record is created under the
                            // cleaned search name; Gestion.UpdateFicheFilms receives it together
                            // with the TMDb data.
                            if (LaVideo1.FullPath != FullPath)
                            {
                                LaVideo1 = new Video(NameForFind, FullPath, Video.LeType.Film);
                            }


                            // The file name and extension are taken from the record's path. For a
                            // Blu-ray disc keyed by index.bdmv this gives "index.bdmv" and
                            // ".bdmv".
                            var Fi = new FileInfo(LaVideo1.FullPath);
                            LaVideo1.RealFileName = Fi.Name;
                            LaVideo1.RealFileExtention = Fi.Extension;


                            LaVideo1.InfosVideo = VideoStream;
                            LaVideo1.PathDune = FullPathDune;

                            // An existing Extra is kept, so a rescan preserves the original
                            // DateAdded.
                            if (LaVideo1.Extra == null)
                            {
                                LaVideo1.Extra = new Extra {DateAdded = DateTime.Now};
                            }

                            // The Blu-ray check runs first, so when a path is flagged both as DVD
                            // and as Blu-ray tree, the DVD assignment that follows wins.
                            if (IsBluRay || IsStack)
                            {
                                LaVideo1.Extra.typeVideo = Extra._typeVideo.Blu_Ray;
                            }

                            if ((IsISO && !IsBluRay) || IsDVD)
                            {
                                LaVideo1.Extra.typeVideo = Extra._typeVideo.DVD;
                            }

                            Gestion.UpdateFicheFilms(LaVideo1, LeFilm, VideoStream);
                        }
                    }
                    else
                    {
                        // No TMDb result: a placeholder record is built under the cleaned name so
                        // the file is still catalogued.
                        Video LaVideo = new Video(NameForFind, FullPath, Video.LeType.Film);


                        var Fi = new FileInfo(FullPath);
                        LaVideo.RealFileName = Fi.Name;
                        LaVideo.RealFileExtention = Fi.Extension;


                        if (VideoStream == null)
                        {
                            VideoStream = new InfoStreams(FullPath);
                        }
                        LaVideo.InfosVideo = VideoStream;


                        bool _3Dbool = false;
                        bool ForceCheckbool = false;

                        // For MKV files, the 3D layout comes from the first video stream's stereo
                        // mode. Mono, and every non-MKV file, fall back to the name checks below.
                        if (Fi.Extension.ToUpper() == ".MKV")
                        {
                            MKVInfo.MKVInfo.StereoMode _3DStereoMode = MKVInfo.MKVInfo.StereoMode.mono;
                            if (LaVideo.InfosVideo.Videos != null)
                            {
                                _3DStereoMode = (MKVInfo.MKVInfo.StereoMode) LaVideo.InfosVideo.Videos[0].StereoMode;
                            }


                            // Stereo modes not listed here leave _3D unchanged and also skip the
                            // name checks.
                            switch (_3DStereoMode)
                            {
                                case MKVInfo.MKVInfo.StereoMode.mono:
                                    ForceCheckbool = true;
                                    break;
                                case MKVInfo.MKVInfo.StereoMode.side_by_side__left_is_first:
                                    LaVideo._3D = (int) Video._type3D.SBS;
                                    break;
                                case MKVInfo.MKVInfo.StereoMode.side_by_side__right_is_first:
                                    LaVideo._3D = (int) Video._type3D.SBS;
                                    break;
                                case MKVInfo.MKVInfo.StereoMode.top__bottom__left_is_first:
                                    LaVideo._3D = (int) Video._type3D.TopBottom;
                                    break;
                                case MKVInfo.MKVInfo.StereoMode.top__bottom__right_is_first:
                                    LaVideo._3D = (int) Video._type3D.TopBottom;
                                    break;
                            }
                        }
                        else
                        {
                            ForceCheckbool = true;
                        }

                        if (ForceCheckbool)
                        {
                            // The file name is checked for a case-sensitive "3D": "Avatar.3D.mkv"
                            // matches, "avatar.3d.mkv" does not.
                            _3Dbool = (Fi.Name.IndexOf("3D")) > -1;

                            if (!_3Dbool)
                            {
                                // The parent folder's name is checked the same way, but only when
                                // the 3D option's value is "True".
                                if (Init.Options3D.Value == "True")
                                {
                                    var diReq = new DirectoryInfo(Fi.DirectoryName);
                                    _3Dbool = (diReq.Name.IndexOf("3D")) > -1;
                                }
                            }

                            if (_3Dbool)
                            {
                                // "TOB" selects top-bottom. "SBS" and any other value, including
                                // an empty one, select side-by-side.
                                switch (Init.Options3D.GetAttributeValue("DefaultType3D"))
                                {
                                    case "SBS":
                                        LaVideo._3D = (int) Video._type3D.SBS;
                                        break;
                                    case "TOB":
                                        LaVideo._3D = (int) Video._type3D.TopBottom;
                                        break;
                                    default:
                                        LaVideo._3D = (int) Video._type3D.SBS;
                                        break;
                                }
                            }
                        }

                        LaVideo.InfosVideo = VideoStream;
                        // The placeholder takes the incoming player path rather than any rewritten
                        // disc root.
                        LaVideo.PathDune = Dune;
                        // NoExport marks the placeholder so it is kept out of export, and NonVu is
                        // set to false.
                        LaVideo.Extra = new Extra {DateAdded = DateTime.Now, NonVu = false, NoExport = true};

                        if (LaVideo.Extra == null)
                        {
                            LaVideo.Extra = new Extra {DateAdded = DateTime.Now};
                        }

                        if (IsBluRay || IsStack)
                        {
                            LaVideo.Extra.typeVideo = Extra._typeVideo.Blu_Ray;
                        }

                        if ((IsISO && !IsBluRay) || IsDVD)
                        {
                            LaVideo.Extra.typeVideo = Extra._typeVideo.DVD;
                        }

                        // The placeholder is stored directly rather than passed to
                        // Gestion.UpdateFicheFilms, because there is no film data to merge.
                        BaseDeDonnees.AddVideo(LaVideo);
                    }
                }
            }
        }


        /// <summary>
        /// Handles one episode file. A file already stored is ignored. Otherwise the parsed show is
        /// taken from the base when present, or searched on TheTvDB. When the show or the episode
        /// is not found, placeholder records with negative ids are created so the file is still
        /// catalogued and not looked up again.
        /// </summary>
        public static void ScanneSeries(string FullPath, string NameFile, string FullPathDune)
        {
            // Files whose path contains "_Overview_Video.mp4" are ignored, so overview clips
            // beside episodes are never catalogued.
            if (FullPath.IndexOf("_Overview_Video.mp4") == -1)
            {
                FenetreInfo.labelInfoGeneralText = Dico.Trad("Analysis series");
                FenetreInfo.labelInfo1Text = "";
                FenetreInfo.labelInfo2Text = "";


                // The thumbnail option is read once per file and used in every branch below.
                bool GenrerateThumbnailsByVideo =
                    (Init.SeriesOptions.GetAttributeValue("GenrerateThumbnailsByVideo") == "True");

                InfoStreams VideoStream = null;

                // A non-null result means this exact file is already stored, and nothing more is
                // done.
                FileSerieTV FST = BaseDeDonnees.FileSerieTV_Find(FullPath);
                Image img = null;


                if (FST == null)
                {
                    // The show name, season and episode are parsed from the cleaned file name,
                    // with the full path also supplied.
                    FileSerieTV MBTV = TVTools.FindSerieTVByFileName(RemoveStringForFind(NameFile), FullPath);


                    // A parse is accepted only with a non-empty name, a season other than 0 and an
                    // episode other than -1. Season 0 files are therefore skipped, while episode 0
                    // is accepted.
                    if ((MBTV.SeasonNumber != 0) && (MBTV.EpisodeNumber != -1) && (MBTV.Name != ""))
                    {
                        FenetreInfo.labelInfo2Text = NameFile;

                        FileSerieTV FileTV = BaseDeDonnees.FileSerieTV_Find(FullPath);


                        if (FileTV == null)
                        {
                            // The show is first looked up in the local base by its parsed name;
                            // only when that fails is TheTvDB queried.
                            ShowXML LeShow = BaseDeDonnees.Show_Find(MBTV.Name);


                            if (LeShow == null)
                            {
                                if (VideoStream == null)
                                {
                                    VideoStream = new InfoStreams(FullPath);
                                }

                                // A null search result leads to the branch that creates a
                                // placeholder show.
                                Show TVDBResult = TheTvDB.Search(MBTV.Name);

                                if (TVDBResult != null)
                                {
                                    // An empty name from the search is replaced by the parsed
                                    // name, so the stored show and the file names built below
                                    // always carry a name.
                                    if (TVDBResult.Name == "")
                                    {
                                        TVDBResult.Name = MBTV.Name;
                                    }
                                    // The show is stored before its episode is looked up by the
                                    // show's Id.
                                    BaseDeDonnees.Show_Add(TVDBResult);

                                    EpisodeXML LeEpisode =
                                        BaseDeDonnees.Episode_Find(TVDBResult.Id, MBTV.SeasonNumber,
                                                                   MBTV.EpisodeNumber);

                                    if (LeEpisode != null)
                                    {
                                        // An empty description triggers a refresh of the episode's
                                        // details; a null description does not.
                                        if (LeEpisode.Description != null)
                                        {
                                            if (LeEpisode.Description == "")
                                            {
                                                TVTools.Episode_UpdateLastInfo(LeEpisode);
                                            }
                                        }

                                        FileTV = new FileSerieTV();
                                        FileTV.NameFile = MBTV.Name;
                                        FileTV.FullPath = FullPath;
                                        FileTV.RealFileExtention = Path.GetExtension(FullPath);
                                        FileTV.PathDune = FullPathDune;


                                        FileTV.Name = TVDBResult.Name;
                                        FileTV.ShowId = TVDBResult.Id;
                                        FileTV.SeasonNumber = MBTV.SeasonNumber;
                                        FileTV.EpisodeNumber = MBTV.EpisodeNumber;
                                        // The stored file name pads to three digits: show "Lost",
                                        // season 1, episode 5 gives "Lost S001E005". Placeholder
                                        // episode titles pad to two digits instead.
                                        FileTV.RealFileName = TVDBResult.Name + " S" +
                                                              MBTV.SeasonNumber.ToString("000") + "E" +
                                                              MBTV.EpisodeNumber.ToString("000");
                                        FileTV.InfoStreamOfVideo = VideoStream;


                                        // The file record is stored before artwork and subtitles
                                        // are fetched, so a cancel during the guest-star loop
                                        // still leaves the file catalogued.
                                        BaseDeDonnees.FileSerieTV_Add(FileTV);


                                        //Si l'option Générer les vignettes à partir des videos est activée
                                        if (GenrerateThumbnailsByVideo && (LeEpisode.EpisodeImage == ""))
                                        {
                                            // Frames are extracted from the video only when the
                                            // episode image is exactly the empty string.
                                            FrmMain.ExtractFanArtFromVideo(FileTV, LeEpisode);
                                                //Here with save the thumbnail in the cache directory
                                        }

                                        if (FenetreInfo != null)
                                        {
                                            // The downloaded poster is loaded and copied into a
                                            // new Bitmap for the window. The loaded image is then
                                            // disposed, so the window does not depend on the
                                            // source image.
                                            img =
                                                Dessin.ImageFromFile(TVTools.DownloadImageSerie(FileTV.ShowId,
                                                                                                FileTV.SeasonNumber,
                                                                                                FileTV.EpisodeNumber,
                                                                                                TVDBResult.Poster,
                                                                                                TVTools.TypeImageSerie.
                                                                                                    Poster, out DummyBool));
                                            if (img != null)
                                            {
                                                FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(img);
                                            }

                                            img.DisposeAndNull();
                                            img = null;
                                        }


                                        // Banner and fanart are downloaded into the cache only;
                                        // their returned paths are not used here.
                                        TVTools.DownloadImageSerie(FileTV.ShowId, FileTV.SeasonNumber, FileTV.EpisodeNumber,
                                                                   TVDBResult.Banner, TVTools.TypeImageSerie.Banner,
                                                                   out DummyBool);
                                        TVTools.DownloadImageSerie(FileTV.ShowId, FileTV.SeasonNumber, FileTV.EpisodeNumber,
                                                                   TVDBResult.Fanart, TVTools.TypeImageSerie.Fanart,
                                                                   out DummyBool);


                                        if (FenetreInfo != null)
                                        {
                                            FenetreInfo.labelInfo1Text = TVDBResult.Name + " : " + LeEpisode.Title;
                                            img.DisposeAndNull();
                                            img = null;
                                            // The episode image is shown only when a URL string is
                                            // present. new Uri throws UriFormatException on a
                                            // string that is not an absolute URI.
                                            if (!string.IsNullOrEmpty(LeEpisode.EpisodeImage))
                                            {
                                                img =
                                                    Dessin.ImageFromFile(TVTools.DownloadImageSerie(FileTV.ShowId,
                                                                                                    FileTV.SeasonNumber,
                                                                                                    FileTV.EpisodeNumber,
                                                                                                    new Uri(LeEpisode.
                                                                                                                EpisodeImage),
                                                                                                    TVTools.
                                                                                                        TypeImageSerie.
                                                                                                        EpisodeImage,
                                                                                                    out DummyBool));
                                                if (img != null)
                                                {
                                                    FenetreInfo.pictureBoxInfoBackgroundImage =
                                                        new Bitmap(img);
                                                }
                                            }
                                            img.DisposeAndNull();
                                            img = null;
                                        }

                                        //Si l'option Rechercher les sous titres est activée
                                        if (Init.SeriesOptions.GetAttributeValue("AutoFindSubtitles") == "True")

                                        {
                                            // Subtitle search uses the same substring test as
                                            // films: any audio or subtitle language containing the
                                            // interface language identifier cancels the download.
                                            string langueDuPays =
                                                Translator.LanguageEnumToIdentifierInverse(Dico.Language).ToLower();

                                            bool ChercheStt = true;

                                            if (ChercheStt && (VideoStream.Audios != null))
                                            {
                                                for (int i = 0; i < VideoStream.Audios.Count; i++)
                                                {
                                                    if ((VideoStream.Audios[i].Language != null) &&
                                                        (VideoStream.Audios[i].Language.ToLower().IndexOf(langueDuPays) >
                                                         -1))
                                                    {
                                                        ChercheStt = false;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (ChercheStt && (VideoStream.SubTitles != null))
                                            {
                                                for (int i = 0; i < VideoStream.SubTitles.Count; i++)
                                                {
                                                    if ((VideoStream.SubTitles[i].Language != null) &&
                                                        (VideoStream.SubTitles[i].Language.ToLower().IndexOf(langueDuPays) >
                                                         -1))
                                                    {
                                                        ChercheStt = false;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (ChercheStt &&
                                                OpenSubtitle.DownloadSubTitleSeries_Episode(LeEpisode, FileTV, true))
                                            {
                                                // After a successful download, a subtitle entry
                                                // describing the downloaded SRT is added, and the
                                                // file record's stream details are pointed at the
                                                // updated list.
                                                var Stt = new InfoStreams.StreamSubTitle(Translator.LanguageEnumToIdentifierInverse(Dico.Language)) {Default = false, Forced = false, Format = ".SRT UTF8", Language = Dico.Trad(Dico.LanguageInClear) + " ," + Dico.Trad("During Analysis by automatic method")};
                                                if (VideoStream.SubTitles == null)
                                                {
                                                    VideoStream.SubTitles = new List<InfoStreams.StreamSubTitle>();
                                                }
                                                VideoStream.SubTitles.Add(Stt);
                                                FileTV.InfoStreamOfVideo = VideoStream;
                                            }
                                        }


                                        //Chercher les images pour les guest Stars
                                        if (LeEpisode.GuestStars != null)
                                        {
                                            // Each guest star is resolved to a person, first in
                                            // the local base and then through TMDb. An Id of 0
                                            // means not found at either.
                                            for (int i = 0; i < LeEpisode.GuestStars.Count; i++)
                                            {
                                                if (FenetreInfo != null)
                                                {
                                                    FenetreInfo.labelInfo2Text =
                                                        Dico.Trad("Finding Guests Stars:") +
                                                        " " + LeEpisode.GuestStars[i];
                                                }

                                                PersonClass LeAbeil =
                                                    BaseDeDonnees.Person_Find(LeEpisode.GuestStars[i]);


                                                if (LeAbeil.Id == 0)
                                                {
                                                    LeAbeil = TMDb.FindInfoPeople(LeEpisode.GuestStars[i]);
                                                    if (LeAbeil.Id != 0)
                                                    {
                                                        // A TMDb match rewrites the guest name in the
                                                        // episode's list with the person's SurName.
                                                        LeEpisode.GuestStars[i] = LeAbeil.SurName;
                                                    }
                                                }

                                                if ((LeAbeil.Id != 0) && (FenetreInfo != null))
                                                {
                                                    if (LeAbeil.Person.ProfilePath != null)
                                                    {
                                                        // The profile image is downloaded, then read back
                                                        // from the SD people cache at the same relative path
                                                        // for display.
                                                        string accessPath = Init.FolderCachePeopleSD +
                                                                            LeAbeil.Person.ProfilePath;
                                                        TMDb.DownloadImagePerson_SD(LeAbeil.Person.ProfilePath,
                                                                                    TMDb.TypeImageTMDb.Profile);
                                                        Image imgabeil = Dessin.ImageFromFile(accessPath);
                                                        if (imgabeil != null)
                                                        {
                                                            FenetreInfo.pictureBoxInfoBackgroundImage =
                                                                new Bitmap(imgabeil);
                                                        }
                                                    }
                                                }

                                                if (LeAbeil.Id != 0)
                                                {
                                                    // Only resolved people are linked to the episode, by
                                                    // show, season, episode number and person Id.
                                                    BaseDeDonnees.Episode_AddGuestStars(LeEpisode.ShowId,
                                                                                        LeEpisode.SeasonNumber,
                                                                                        LeEpisode.EpisodeNumber,
                                                                                        LeAbeil.Id);
                                                }

                                                Application.DoEvents();

                                                // Cancelling here leaves the method part-way through
                                                // the guest list; the file record has already been
                                                // stored.
                                                if (FenetreInfo.CancelRequette)
                                                {
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else //episode non trouvé
                                        //Créer un faux episode
                                    {
                                        // TheTvDB knows the show but not this episode: a
                                        // placeholder episode is created so later scans find it
                                        // locally.
                                        if (VideoStream == null)
                                        {
                                            VideoStream = new InfoStreams(FullPath);
                                        }

                                        EpisodeXML ep1 = new EpisodeXML();

                                        ep1.ShowId = TVDBResult.Id;
                                        ep1.SeasonNumber = MBTV.SeasonNumber;
                                        ep1.EpisodeNumber = MBTV.EpisodeNumber;
                                        ep1.Title = MBTV.Name + " S" + ep1.SeasonNumber.ToString("00") +
                                                    "E" + MBTV.EpisodeNumber.ToString("00");
                                        // Generated records get non-positive ids. The tick count
                                        // is cut to its low 32 bits, made non-negative and
                                        // negated. Math.Abs throws OverflowException if that cut
                                        // value is int.MinValue, and two calls within one tick
                                        // yield the same id.
                                        ep1.Id = -Math.Abs((int) DateTime.Now.Ticks);
                                        ep1.Description =
                                            Dico.Trad("Unknow, because this show can't be find in all databases, where did you find it ?") +
                                            " ;-)";
                                        ep1.EpisodeImage = "";
                                        BaseDeDonnees.Episode_Update(ep1);

                                        var szn = new SeasonXML();
                                        szn.ShowId = TVDBResult.Id;
                                        szn.SeasonNumber = ep1.SeasonNumber;
                                        // An existing season only has its episode count
                                        // incremented on the returned object; a missing one is
                                        // added with a count of 1.
                                        SeasonXML szn1 = BaseDeDonnees.Season_Find(szn);


                                        if (szn1 == null)
                                        {
                                            szn.NumberOfEpisode = 1;
                                            BaseDeDonnees.Season_Add(szn);
                                        }
                                        else
                                        {
                                            szn1.NumberOfEpisode++;
                                        }

                                        FileTV = new FileSerieTV();
                                        FileTV.NameFile = MBTV.Name;
                                        FileTV.FullPath = FullPath;
                                        FileTV.RealFileExtention = Path.GetExtension(FullPath);
                                        FileTV.PathDune = FullPathDune;


                                        FileTV.Name = TVDBResult.Name;
                                        FileTV.ShowId = TVDBResult.Id;
                                        FileTV.SeasonNumber = MBTV.SeasonNumber;
                                        FileTV.EpisodeNumber = MBTV.EpisodeNumber;
                                        FileTV.RealFileName = TVDBResult.Name + " S" +
                                                              MBTV.SeasonNumber.ToString("000") + "E" +
                                                              MBTV.EpisodeNumber.ToString("000");
                                        FileTV.InfoStreamOfVideo = VideoStream;


                                        BaseDeDonnees.FileSerieTV_Add(FileTV);


                                        //Si l'option Générer les vignettes à partir des videos est activée
                                        if (GenrerateThumbnailsByVideo && ep1.EpisodeImage == "")
                                        {
                                            FrmMain.ExtractFanArtFromVideo(FileTV, ep1);
                                        }
                                        // The method ends here; no artwork, subtitles or guest
                                        // stars are fetched for a placeholder episode.
                                        return;
                                    }
                                }
                                else //aucun resultat pour cette video
                                {
                                    // Neither the local base nor TheTvDB knows the show: a
                                    // placeholder show, episode and season are created from the
                                    // parsed name.
                                    if (VideoStream == null)
                                    {
                                        VideoStream = new InfoStreams(FullPath);
                                    }

                                    //Créer un faux Show

                                    var LeShow1 = new Show();
                                    LeShow1.Name = MBTV.Name;
                                    LeShow1.Description =
                                        Dico.Trad("Unknow, because this show can't be find in all databases, where did you find it ?") +
                                        " ;-)";
                                    // The placeholder show gets a generated non-positive id as
                                    // described for episodes, plus an empty actor list.
                                    LeShow1.Id = -Math.Abs((int) DateTime.Now.Ticks);
                                    LeShow1.Actors = new List<string>();
                                    BaseDeDonnees.Show_Add(LeShow1);

                                    //Créer un faux episode
                                    EpisodeXML ep1 = new EpisodeXML();


                                    // The placeholder episode is tied to the placeholder show
                                    // through its generated id.
                                    ep1.ShowId = LeShow1.Id;
                                    ep1.SeasonNumber = MBTV.SeasonNumber;
                                    ep1.EpisodeNumber = MBTV.EpisodeNumber;
                                    ep1.Title = MBTV.Name + " S" + ep1.SeasonNumber.ToString("00") +
                                                "E" + MBTV.EpisodeNumber.ToString("00");
                                    ep1.Id = -Math.Abs((int) DateTime.Now.Ticks);
                                    ep1.Description =
                                        Dico.Trad("Unknow, because this show can't be find in all databases, where did you find it ?") +
                                        " ;-)";
                                    ep1.EpisodeImage = "";
                                    BaseDeDonnees.Episode_Update(ep1);

                                    // The season is added unconditionally with one episode, since
                                    // its show has just been created.
                                    BaseDeDonnees.Season_Add(new SeasonXML
                                                                 {
                                                                     ShowId = ep1.ShowId,
                                                                     SeasonNumber = ep1.SeasonNumber,
                                                                     NumberOfEpisode = 1
                                                                 });


                                    FileTV = new FileSerieTV();
                                    FileTV.NameFile = MBTV.Name;
                                    FileTV.FullPath = FullPath;
                                    FileTV.RealFileExtention = Path.GetExtension(FullPath);
                                    FileTV.PathDune = FullPathDune;


                                    // In this branch the file's Name is the placeholder episode
                                    // title, such as "Lost S01E05"; the other branches use the
                                    // show name.
                                    FileTV.Name = ep1.Title;
                                    FileTV.ShowId = LeShow1.Id;
                                    FileTV.SeasonNumber = MBTV.SeasonNumber;
                                    FileTV.EpisodeNumber = MBTV.EpisodeNumber;
                                    FileTV.RealFileName = LeShow1.Name + " S" + MBTV.SeasonNumber.ToString("000") +
                                                          "E" + MBTV.EpisodeNumber.ToString("000");
                                    FileTV.InfoStreamOfVideo = VideoStream;
                                    BaseDeDonnees.FileSerieTV_Add(FileTV);


                                    //Si l'option Générer les vignettes à partir des videos est activée
                                    if (GenrerateThumbnailsByVideo && ep1.EpisodeImage == "")
                                    {
                                        FrmMain.ExtractFanArtFromVideo(FileTV, ep1);
                                    }

                                    // As with placeholder episodes, no further lookups are made
                                    // for an unknown show.
                                    return;
                                }
                            }
                            else
                            {
                                //Série déjà présente dans la base, on peut cherchée l'épisode
                                EpisodeXML LeEpisode =
                                    BaseDeDonnees.Episode_Find(LeShow.Id, MBTV.SeasonNumber, MBTV.EpisodeNumber);

                                if (LeEpisode != null)
                                {
                                    if (VideoStream == null)
                                    {
                                        VideoStream = new InfoStreams(FullPath);
                                    }

                                    FileTV = new FileSerieTV();
                                    FileTV.NameFile = MBTV.Name;
                                    FileTV.FullPath = FullPath;
                                    FileTV.RealFileExtention = Path.GetExtension(FullPath);
                                    FileTV.PathDune = FullPathDune;

                                    FileTV.Name = LeShow.Name;
                                    FileTV.ShowId = LeShow.Id;
                                    FileTV.SeasonNumber = MBTV.SeasonNumber;
                                    FileTV.EpisodeNumber = MBTV.EpisodeNumber;
                                    FileTV.RealFileName = FileTV.Name + " S" +
                                                          FileTV.SeasonNumber.ToString("000") + "E" +
                                                          FileTV.EpisodeNumber.ToString("000");
                                    FileTV.InfoStreamOfVideo = VideoStream;


                                    // The file is stored before the episode description is
                                    // refreshed and before artwork or subtitles are fetched.
                                    BaseDeDonnees.FileSerieTV_Add(FileTV);

                                    if (LeEpisode.Description != null)
                                    {
                                        if (LeEpisode.Description == "")
                                        {
                                            TVTools.Episode_UpdateLastInfo(LeEpisode);
                                        }
                                    }

                                    //Si l'option Générer les vignettes à partir des videos est activée
                                    if (GenrerateThumbnailsByVideo && LeEpisode.EpisodeImage == "")
                                    {
                                        FrmMain.ExtractFanArtFromVideo(FileTV, LeEpisode);
                                    }

                                    if (FenetreInfo != null)
                                    {
                                        FenetreInfo.labelInfo1Text = LeShow.Name + " : " + LeEpisode.Title;


                                        // A null or empty episode image leaves img null, so the
                                        // window's background picture keeps its previous image.
                                        if (LeEpisode.EpisodeImage != null)
                                        {
                                            if (LeEpisode.EpisodeImage != "")
                                            {
                                                img =
                                                    Dessin.ImageFromFile(TVTools.DownloadImageSerie(FileTV.ShowId,
                                                                                                    FileTV.SeasonNumber,
                                                                                                    FileTV.EpisodeNumber,
                                                                                                    new Uri(LeEpisode.
                                                                                                                EpisodeImage),
                                                                                                    TVTools.
                                                                                                        TypeImageSerie.
                                                                                                        EpisodeImage,
                                                                                                    out DummyBool));
                                            }
                                        }

                                        if (img != null)
                                        {
                                            FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(img);
                                        }

                                        img.DisposeAndNull();
                                        img = null;
                                    }

                                    //Si l'option Rechercher les sous titres est activée
                                    if (Init.SeriesOptions.GetAttributeValue("AutoFindSubtitles") == "True")
                                    {
                                        string langueDuPays =
                                            Translator.LanguageEnumToIdentifierInverse(Dico.Language).ToLower();

                                        bool ChercheStt = true;

                                        if (ChercheStt && (VideoStream.Audios != null))
                                        {
                                            for (int i = 0; i < VideoStream.Audios.Count; i++)
                                            {
                                                // This branch compares languages exactly rather than
                                                // by substring. With identifier "fr", a track
                                                // labelled "French" does not cancel the download;
                                                // only a track labelled "fr" does.
                                                if ((VideoStream.Audios[i].Language != null) &&
                                                    (VideoStream.Audios[i].Language.ToLower() == langueDuPays))
                                                {
                                                    ChercheStt = false;
                                                    break;
                                                }
                                            }
                                        }

                                        if (ChercheStt && (VideoStream.SubTitles != null))
                                        {
                                            for (int i = 0; i < VideoStream.SubTitles.Count; i++)
                                            {
                                                if ((VideoStream.SubTitles[i].Language != null) &&
                                                    (VideoStream.SubTitles[i].Language.ToLower() == langueDuPays))
                                                {
                                                    ChercheStt = false;
                                                    break;
                                                }
                                            }
                                        }

                                        // The download runs only when no exact-language track was
                                        // found. On success, a subtitle entry is added as in the
                                        // other branches.
                                        if (ChercheStt && OpenSubtitle.DownloadSubTitleSeries_Episode(LeEpisode, FileTV, true))
                                        {
                                            var Stt = new InfoStreams.StreamSubTitle(Translator.LanguageEnumToIdentifierInverse(Dico.Language)) {Default = false, Forced = false, Format = ".SRT UTF8", Language = Dico.Trad(Dico.LanguageInClear) + " ," + Dico.Trad("During Analysis by automatic method")};
                                            if (VideoStream.SubTitles == null)
                                            {
                                                VideoStream.SubTitles = new List<InfoStreams.StreamSubTitle>();
                                            }
                                            VideoStream.SubTitles.Add(Stt);
                                            FileTV.InfoStreamOfVideo = VideoStream;
                                        }
                                    }


                                    //Chercher les images pour les guest Stars
                                    if (LeEpisode.GuestStars != null)
                                    {
                                        // Guest stars are handled as in the TheTvDB branch:
                                        // resolve each one, show the profile picture, link the
                                        // person to the episode, and allow cancelling between
                                        // names.
                                        for (int i = 0; i < LeEpisode.GuestStars.Count; i++)
                                        {
                                            if (FenetreInfo != null)
                                            {
                                                FenetreInfo.labelInfo2Text = Dico.Trad("Finding Guests Stars:") +
                                                                             " " + LeEpisode.GuestStars[i];
                                            }

                                            PersonClass LeAbeil =
                                                BaseDeDonnees.Person_Find(LeEpisode.GuestStars[i]);


                                            if (LeAbeil.Id == 0)
                                            {
                                                LeAbeil = TMDb.FindInfoPeople(LeEpisode.GuestStars[i]);
                                                if (LeAbeil.Id != 0)
                                                {
                                                    LeEpisode.GuestStars[i] = LeAbeil.SurName;
                                                }
                                            }

                                            if ((LeAbeil.Id != 0) && (FenetreInfo != null))
                                            {
                                                if (LeAbeil.Person.ProfilePath != null)
                                                {
                                                    string accessPath = Init.FolderCachePeopleSD +
                                                                        LeAbeil.Person.ProfilePath;
                                                    TMDb.DownloadImagePerson_SD(LeAbeil.Person.ProfilePath,
                                                                                TMDb.TypeImageTMDb.Profile);
                                                    Image imgabeil = Dessin.ImageFromFile(accessPath);
                                                    if (imgabeil != null)
                                                    {
                                                        FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(imgabeil);
                                                    }
                                                }
                                            }

                                            if (LeAbeil.Id != 0)
                                            {
                                                BaseDeDonnees.Episode_AddGuestStars(LeEpisode.ShowId,
                                                                                    LeEpisode.SeasonNumber,
                                                                                    LeEpisode.EpisodeNumber,
                                                                                    LeAbeil.Id);
                                            }

                                            Application.DoEvents();

                                            if (FenetreInfo.CancelRequette)
                                            {
                                                return;
                                            }
                                        }
                                    }
                                }
                                else
                                        //Si l'épisode n'est pas trouvé on le crée de toute pièce pour éviter de rechercher à chaque fois les informations sur documentation TV
                                {
                                    // The show is stored but this episode is not: a placeholder
                                    // episode is created under the existing show's id, so later
                                    // scans do not look it up again.
                                    if (VideoStream == null)
                                    {
                                        VideoStream = new InfoStreams(FullPath);
                                    }

                                    EpisodeXML ep1 = new EpisodeXML();


                                    ep1.ShowId = LeShow.Id;
                                    ep1.SeasonNumber = MBTV.SeasonNumber;
                                    ep1.EpisodeNumber = MBTV.EpisodeNumber;
                                    ep1.Title = MBTV.Name + " S" + ep1.SeasonNumber.ToString("00") +
                                                "E" + MBTV.EpisodeNumber.ToString("00");
                                    ep1.Id = -Math.Abs((int) DateTime.Now.Ticks);
                                    ep1.Description =
                                        Dico.Trad("Unknow, because this show can't be find in all databases, where did you find it ?") +
                                        " ;-)";
                                    ep1.EpisodeImage = "";
                                    BaseDeDonnees.Episode_Update(ep1);


                                    var szn = new SeasonXML();
                                    szn.ShowId = ep1.ShowId;
                                    szn.SeasonNumber = ep1.SeasonNumber;
                                    // The season count is incremented when the season exists;
                                    // otherwise the season is added with one episode.
                                    SeasonXML szn1 = BaseDeDonnees.Season_Find(szn);


                                    if (szn1 == null)
                                    {
                                        szn.NumberOfEpisode = 1;
                                        BaseDeDonnees.Season_Add(szn);
                                    }
                                    else
                                    {
                                        szn1.NumberOfEpisode++;
                                    }


                                    FileTV = new FileSerieTV();
                                    FileTV.NameFile = MBTV.Name;
                                    FileTV.FullPath = FullPath;
                                    FileTV.RealFileExtention = Path.GetExtension(FullPath);
                                    FileTV.PathDune = FullPathDune;


                                    FileTV.Name = LeShow.Name;
                                    FileTV.ShowId = LeShow.Id;
                                    FileTV.SeasonNumber = MBTV.SeasonNumber;
                                    FileTV.EpisodeNumber = MBTV.EpisodeNumber;
                                    FileTV.RealFileName = LeShow.Name + " S" + MBTV.SeasonNumber.ToString("000") + "E" +
                                                          MBTV.EpisodeNumber.ToString("000");
                                    FileTV.InfoStreamOfVideo = VideoStream;
                                    BaseDeDonnees.FileSerieTV_Add(FileTV);


                                    //Si l'option Générer les vignettes à partir des videos est activée
                                    if (GenrerateThumbnailsByVideo && ep1.EpisodeImage == "")
                                    {
                                        FrmMain.ExtractFanArtFromVideo(FileTV, ep1);
                                    }
                                    // No further lookups are made for a placeholder episode.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only updates the window's labels for the file; nothing is stored or looked up for this
        /// folder type.
        /// </summary>
        public static void ScanneOthers(string FullPath, string NameFile, string Dune)
        {
            FenetreInfo.labelInfoGeneralText = Dico.Trad("Analysis others");
            FenetreInfo.labelInfo1Text = "";
            FenetreInfo.labelInfo2Text = "";
            FenetreInfo.labelInfo2Text = "Finding Infos : " + NameFile;
        }

        public static string RemoveStringForFind(string NomFichier)
        {
            // The name is uppercased and wrapped in dots, and underscores and spaces become dots,
            // so each word, including the first and last, sits between dots for whole-word
            // matching.
            string ProvisoireString = "." + NomFichier.ToUpper() + ".";
            ProvisoireString = ProvisoireString.Replace("_", ".");
            ProvisoireString = ProvisoireString.Replace(" ", ".");

            bool AutoReplace = false;
            // IgnoreFind is uppercased to match the name. Hyphens are still present at this stage,
            // so a term such as "WEB-DL" can match ".WEB-DL.".
            string[] LesOptionsEnregistre1 = Init.FindOptions.GetAttributeValue("IgnoreFind").ToUpper().Split(';');
            for (int i = 0; i < LesOptionsEnregistre1.Length; i++)
            {
                // Only the first occurrence of each term is removed per pass; the recursive call
                // below repeats the pass to catch further occurrences and terms revealed by
                // earlier removals.
                int position1 = ProvisoireString.IndexOf("." + LesOptionsEnregistre1[i] + ".");
                if (position1 > -1)
                {
                    // The term and its following dot are removed while the leading dot is kept.
                    // For example, ".THE.MOVIE.2010.1080P." with term "1080P" finds ".1080P." at
                    // index 15, removes six characters from 16, and leaves ".THE.MOVIE.2010.".
                    ProvisoireString = ProvisoireString.Remove(position1 + 1, LesOptionsEnregistre1[i].Length + 1);
                    AutoReplace = true;
                }
            }
            // Dots and hyphens become spaces, and repeated spaces are collapsed and trimmed.
            // ".THE.MOVIE.2010." gives "THE MOVIE 2010".
            ProvisoireString = ProvisoireString.Replace(".", " ");
            ProvisoireString = ProvisoireString.Replace("-", " ");

            while (ProvisoireString.IndexOf("  ") > -1)
            {
                ProvisoireString = ProvisoireString.Replace("  ", " ");
            }

            ProvisoireString = ProvisoireString.Trim();


            // Another pass runs only after something was removed; it ends once a pass removes
            // nothing. "THE MOVIE 2010" is dotted again, matches no term, and is returned as is.
            if (AutoReplace)
            {
                ProvisoireString = RemoveStringForFind(ProvisoireString);
            }

            // Doubled apostrophes are collapsed last, so "L''AMI" becomes "L'AMI".
            ProvisoireString = ProvisoireString.Replace("''", "'");


            return ProvisoireString;
        }

        /// <summary>
        /// Lowercases a semicolon-separated list and sorts its entries with the default string
        /// comparer. For example "b;A;c" gives "a;b;c". Empty entries are kept and sort first.
        /// </summary>
        public static string TriOptionRecherche(string LaChaine)
        {
            var Lesmots = new List<string>();
            Lesmots.AddRange(LaChaine.ToLower().Split(';'));
            Lesmots.Sort();
            var LesOptionsEnregistre = Lesmots.ToArray();
            LaChaine = String.Join(";", LesOptionsEnregistre);

            return LaChaine;
        }

        public static string TriparLongueur(string Lachaine)
        {
            string Val = "";

            // The list is first sorted alphabetically, so entries of equal length keep
            // alphabetical order within their group.
            string[] LesOptionsEnregistre = TriOptionRecherche(Lachaine).ToLower().Split(';');

            // Entries are emitted by length, from 50 characters down to 1. Empty entries and
            // entries longer than 50 characters are dropped. For example "ab;c;xyz;de" gives
            // "xyz;ab;de;c".
            for (int i = 50; i > 0; i--)
            {
                for (int j = 0; j < LesOptionsEnregistre.Length; j++)
                {
                    if (LesOptionsEnregistre[j].Length == i)
                    {
                        Val = Val + LesOptionsEnregistre[j] + ";";
                    }
                }
            }

            // Trimming removes the separator left after the last entry; an input with no kept
            // entries gives an empty string.
            Val = Val.Trim(';');

            return Val;
        }
    }
}
