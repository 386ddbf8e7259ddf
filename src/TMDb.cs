/*
 * Looks up films and people on TMDb through one shared TMDbLib client, stores what it finds
 * through BaseDeDonnees, and caches their images on disk while showing progress in the Scanne info
 * window. Many methods first call LoadConfigTMDB, which fills the static genre lists and the image
 * base URL and size segments, either from the TMDb configuration call or from attributes saved in
 * Init.OptionsTMDb. A film scan runs ChercheUnFilm, then FindFirstMovieWithTitle, then
 * FindFullMovie, which downloads up to five images, the first trailer and the credits.
 * FindMoviesCredits then sends each cast and crew member through FindInfoPeople and the profile
 * image download. Image downloads end in DownloadImage, which maps a TMDb path to a file under a
 * cache folder and copies in a template image when the download fails.
 */
using MyDuneVideo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TMDbLib.Client;
using TMDbLib.Objects.General;
using TMDbLib.Objects.Movies;
using TMDbLib.Objects.People;
using TMDbLib.Objects.Search;

namespace MyDuneVideo
{
    /// <summary>
    /// All members are static, so the client, the image settings and the genre lists are shared by
    /// every caller in the process.
    /// </summary>
    public class TMDb
    {
        /// <summary>
        /// Every method uses this one client; FindFullMovie sets its DefaultLanguage for a single
        /// request and then puts it back to an empty string, so other requests made through it run
        /// with that empty value.
        /// </summary>
        private static TMDbClient clientTMDb = new TMDbClient("YOUR_TMDB_API_KEY", false, "api.themoviedb.org");
        /// <summary>
        /// Language of the last genre load; it starts empty so that the first LoadConfigTMDB call
        /// with a non-empty language fetches both genre lists.
        /// </summary>
        private static string LangPrevious = "";
        /// <summary>
        /// Selects which stored size segment the download methods put between baseUrl and the image
        /// path.
        /// </summary>
        public enum TypeImageTMDb
        {
            Backdrop,
            Logo,
            Poster,
            Profile
        }


        #region Constante            
        /// <summary>
        /// Image base URL, held both here and as the value of Init.OptionsTMDb; the eight URLHD_
        /// and URLSD_ fields below each hold one size segment and are set only by LoadConfigTMDB,
        /// so a URL built before its first call has null parts, which concatenate as empty strings.
        /// </summary>
        private static String baseUrl;
        private static String URLHD_Backdrop;
        private static String URLHD_Logo;
        private static String URLHD_Poster;
        private static String URLHD_Profile;

        private static String URLSD_Backdrop;
        private static String URLSD_Logo;
        private static String URLSD_Poster;
        private static String URLSD_Profile;

        /// <summary>
        /// Genre list in the configured language; GenresEN holds the English list and is read by
        /// index alongside it, so both lists are expected in the same order.
        /// </summary>
        public static List<TMDbLib.Objects.General.Genre> Genres;
        public static List<TMDbLib.Objects.General.Genre> GenresEN;
        #endregion

        #region LibellÃ©Langue
        /// <summary>
        /// Reloads the genre lists only when the configured language differs from LangPrevious.
        /// Image settings come from TMDb only when Init.OptionsTMDb has no value; the fetched base
        /// URL and size lists are then written back as attributes and saved with UpdateNode, so
        /// later runs take the else branch without a network call.
        /// </summary>
        private static void LoadConfigTMDB()
        {
            if (LangPrevious != Init.OptionLanguage.Value)
            {
                Genres = clientTMDb.GetGenres(Init.OptionLanguage.Value);
                GenresEN = clientTMDb.GetGenres("EN");
                LangPrevious = Init.OptionLanguage.Value;
            }

            // A null or empty stored base URL is the only trigger for a fresh configuration
            // request, so clearing that value forces one.
            if (Init.OptionsTMDb.Value == null | (Init.OptionsTMDb.Value == ""))
            {
                clientTMDb.GetConfig();
                Init.OptionsTMDb.Value = clientTMDb.Config.Images.BaseUrl;
                baseUrl = Init.OptionsTMDb.Value;

                // HD segments are counted from the end of each size list: with seven poster sizes,
                // Count - 3 picks index 4. Logo and poster lists need at least three entries here,
                // profile and backdrop lists at least two, since they use Count - 2.
                URLHD_Logo = clientTMDb.Config.Images.LogoSizes[clientTMDb.Config.Images.LogoSizes.Count - 3];
                URLHD_Poster = clientTMDb.Config.Images.PosterSizes[clientTMDb.Config.Images.PosterSizes.Count - 3];
                URLHD_Profile = clientTMDb.Config.Images.ProfileSizes[clientTMDb.Config.Images.ProfileSizes.Count - 2];
                URLHD_Backdrop = clientTMDb.Config.Images.BackdropSizes[clientTMDb.Config.Images.BackdropSizes.Count - 2];

                // SD segments use fixed positions: index 1 for logos, posters and profiles, index
                // 0 for backdrops.
                URLSD_Logo = clientTMDb.Config.Images.LogoSizes[1];
                URLSD_Poster = clientTMDb.Config.Images.PosterSizes[1];
                URLSD_Profile = clientTMDb.Config.Images.ProfileSizes[1];
                URLSD_Backdrop = clientTMDb.Config.Images.BackdropSizes[0];

                Init.OptionsTMDb.SetAttributeValue("URLSD_Logo", URLSD_Logo);
                Init.OptionsTMDb.SetAttributeValue("URLHD_Logo", URLHD_Logo);
                Init.OptionsTMDb.SetAttributeValue("URLSD_Poster", URLSD_Poster);
                Init.OptionsTMDb.SetAttributeValue("URLHD_Poster", URLHD_Poster);
                Init.OptionsTMDb.SetAttributeValue("URLSD_Profile", URLSD_Profile);
                Init.OptionsTMDb.SetAttributeValue("URLHD_Profile", URLHD_Profile);
                Init.OptionsTMDb.SetAttributeValue("URLSD_Backdrop", URLSD_Backdrop);
                Init.OptionsTMDb.SetAttributeValue("URLHD_Backdrop", URLHD_Backdrop);
                // Each full size list is saved as a count attribute plus one numbered attribute
                // per entry, for example NbPosterSizes "7" followed by PosterSizes0 to
                // PosterSizes6.
                Init.OptionsTMDb.SetAttributeValue("NbLogoSizes", clientTMDb.Config.Images.LogoSizes.Count.ToString());
                for (int i = 0; i < clientTMDb.Config.Images.LogoSizes.Count; i++)
                {
                    Init.OptionsTMDb.SetAttributeValue("LogoSizes" + i.ToString(), clientTMDb.Config.Images.LogoSizes[i]);
                }
                Init.OptionsTMDb.SetAttributeValue("NbPosterSizes", clientTMDb.Config.Images.PosterSizes.Count.ToString());
                for (int i = 0; i < clientTMDb.Config.Images.PosterSizes.Count; i++)
                {
                    Init.OptionsTMDb.SetAttributeValue("PosterSizes" + i.ToString(), clientTMDb.Config.Images.PosterSizes[i]);
                }
                Init.OptionsTMDb.SetAttributeValue("NbProfileSizes", clientTMDb.Config.Images.ProfileSizes.Count.ToString());
                for (int i = 0; i < clientTMDb.Config.Images.ProfileSizes.Count; i++)
                {
                    Init.OptionsTMDb.SetAttributeValue("ProfileSizes" + i.ToString(), clientTMDb.Config.Images.ProfileSizes[i]);
                }
                Init.OptionsTMDb.SetAttributeValue("NbBackdropSizes", clientTMDb.Config.Images.BackdropSizes.Count.ToString());
                for (int i = 0; i < clientTMDb.Config.Images.BackdropSizes.Count; i++)
                {
                    Init.OptionsTMDb.SetAttributeValue("BackdropSizes" + i.ToString(), clientTMDb.Config.Images.BackdropSizes[i]);
                }
                // Persists the attributes set above; without this save the next run would request
                // the configuration again.
                Init.OptionsTMDb.UpdateNode();
            }
            else
            {
                // Restores the saved selection; only the eight chosen segments are read back, not
                // the numbered size lists.
                baseUrl = Init.OptionsTMDb.Value;

                URLHD_Logo = Init.OptionsTMDb.GetAttributeValue("URLHD_Logo");
                URLHD_Poster = Init.OptionsTMDb.GetAttributeValue("URLHD_Poster");
                URLHD_Profile = Init.OptionsTMDb.GetAttributeValue("URLHD_Profile");
                URLHD_Backdrop = Init.OptionsTMDb.GetAttributeValue("URLHD_Backdrop");

                URLSD_Logo = Init.OptionsTMDb.GetAttributeValue("URLSD_Logo");
                URLSD_Poster = Init.OptionsTMDb.GetAttributeValue("URLSD_Poster");
                URLSD_Profile = Init.OptionsTMDb.GetAttributeValue("URLSD_Profile");
                URLSD_Backdrop = Init.OptionsTMDb.GetAttributeValue("URLSD_Backdrop");
            }
        }
        #endregion

        #region Movies
        /// <summary>
        /// Identifies one film from a title cleaned of its year and passes it, with the Video for
        /// Fullpath, to Gestion.UpdateFicheFilms after setting the Dune path. When nothing matches,
        /// it retries once with every year-like number removed; LastFullPath serves only as the
        /// flag that stops that recursion. The returned Movie is the first search's result, so a
        /// successful retry does not change it.
        /// </summary>
        public static TMDbLib.Objects.Movies.Movie ChercheUnFilm(string Title, string Fullpath, string DunePath, string LastFullPath="")
        {
            //TMDB
            LoadConfigTMDB();


            // FindYearInTitle returns the smallest year from 1900 to 2039 found after the first
            // character, or -1.
            int Year = FindYearInTitle(Title);
            if (Year > -1)
            {
                // Every occurrence of that year is blanked with a space, so "Some Title 1995" is
                // searched as "Some Title" with Year 1995.
                Title = Title.Replace(Year.ToString(), " ");
            }
            if (Title != null)
            {
                Title = Title.Trim();
                // Collapses doubled apostrophes to single ones before searching.
                Title=Title.Replace("''", "'");
            }
            Movie FilmTrouve = null;

            FilmTrouve = FindFirstMovieWithTitle(Title, Year);

            // Lets the window process pending messages after the blocking search.
            System.Windows.Forms.Application.DoEvents();
            if (FilmTrouve != null)
            {
                // A movie with Id 0 counts as no match, and then nothing is stored or updated.
                if (FilmTrouve.Id != 0)
                {
                    // FindVideo is expected to return an object whose Id is 0 when Fullpath is not
                    // stored. Only then is the film fetched again in full, its missing overview
                    // filled first from the first production country's code and then from "EN",
                    // and a new Video built; an already stored video is passed on unchanged apart
                    // from PathDune.
                    Video video = MyDuneVideo.BaseDeDonnees.FindVideo(Fullpath);
                    if (video.Id==0)
                    { 
                    // Recherche le film pour l'avoir dans sa langue et toutes les images
                    FilmTrouve = FindFullMovie(FilmTrouve.Id);

                    // Si pas d'overview alors rechercher de l'oview de repli pays puis anglais
                    if (FilmTrouve.Overview == null)
                        if (FilmTrouve.ProductionCountries != null)
                            if (FilmTrouve.ProductionCountries.Count > 0)
                                if ((FilmTrouve.Overview = FindFullMovie(FilmTrouve.Id, FilmTrouve.ProductionCountries[0].Iso_3166_1).Overview) == null)
                                    if ((FilmTrouve.Overview = FindFullMovie(FilmTrouve.Id, "EN").Overview) == null)
                                    { }


                    // With an Id, the new Video takes the TMDb title; otherwise it keeps the
                    // cleaned search title and is flagged NoExport.
                    if (FilmTrouve.Id != 0)
                    {
                        //Maj infos vidÃ©os
                        video = new Video(FilmTrouve.Title, Fullpath, Video.LeType.Film);
                    }
                    else
                    {
                        //Film non trouvÃ© dans TMDB
                        video = new Video(Title, Fullpath, Video.LeType.Film);
                            // Extra can be null on a new Video, so it is created before NoExport
                            // is set.
                            if (video.Extra == null) video.Extra = new Extra();
                            video.Extra.NoExport = true;
                    }
                    }
                    // Ajoute le path relatif pour dune
                    video.PathDune = DunePath;

                    // Maj fiche Video
                    Gestion.UpdateFicheFilms(video, FilmTrouve);

                }
            }
            else
            { 
                //Aucun rÃ©sultat
                if (LastFullPath == "")
                {
                    // Passing Fullpath as LastFullPath makes the nested call skip this branch, so
                    // at most two searches run. "Some Title 1984 2010" is first searched as "Some
                    // Title" plus spaces and "2010" with Year 1984, and then retried as "Some
                    // Title".
                    LastFullPath = Fullpath;
                    ChercheUnFilm(FindTitreWithoutDate(Title), Fullpath, DunePath, Fullpath);
                }
            }

            // On the no-match branch this is null even when the retry found and stored a film.
            return FilmTrouve;
        }

        /// <summary>
        /// Searches TMDb with the Adult option from Init.FindOptions and returns the full record of
        /// the first hit, or null. A null response is retried once after a one-second pause, and an
        /// empty result list is searched again with year 0, so a wrong year can still find the
        /// title.
        /// </summary>
        public static TMDbLib.Objects.Movies.Movie FindFirstMovieWithTitle(string Title, int Year = -1)
        {
            LoadConfigTMDB();

            Movie LeFilm = null;
            SearchContainer<SearchMovie> rep = null;
            // Only the exact string "True" enables adult results.
            bool Adulte = Init.FindOptions.GetAttributeValue("Adult") == "True";
            // Year -1 means no year was found, and the search then passes 0 instead.
            if (Year != -1)
                rep = clientTMDb.SearchMovie(Title, 0, Adulte, Year);
            else
                rep = clientTMDb.SearchMovie(Title,0, Adulte,0);

            if (rep == null)
            {
                Thread.Sleep(1000);
                if (Year != -1)
                    rep = clientTMDb.SearchMovie(Title, 0, Adulte, Year);
                else
                    rep = clientTMDb.SearchMovie(Title, 0, Adulte, 0);
            }

            if (rep != null)
            {
                if (rep.Results != null)
                {
                    if (rep.Results.Count > 0)
                    { 
                        // Only the first result is used, so TMDb's ordering decides which film is
                        // chosen; FindFullMovie also downloads its images, trailer and credits.
                        LeFilm= FindFullMovie(rep.Results[0].Id);
                    }
                    else
                    {
                        rep = clientTMDb.SearchMovie(Title, 0, Adulte, 0);
                        if (rep.Results != null)
                            if (rep.Results.Count > 0)
                            {
                                LeFilm = FindFullMovie(rep.Results[0].Id);
                            }
                    }
                }
            }

            return LeFilm;
        }

        /// <summary>
        /// Fetches a film with images, cast and trailers in DefaultLang, or in the configured
        /// language when DefaultLang is empty, then fills gaps: trailers come from a separate call
        /// when the YouTube list is empty, backdrops from a separate image request, and posters
        /// from it only when none came back. It also downloads up to five images and the first
        /// trailer, shows progress and loads the credits, so every call has these side effects.
        /// </summary>
        public static TMDbLib.Objects.Movies.Movie FindFullMovie(int Id, string DefaultLang="")
        {
            if (DefaultLang == "") 
                clientTMDb.DefaultLanguage = Init.OptionLanguage.Value;
            else
                clientTMDb.DefaultLanguage = DefaultLang;
            Movie rep = clientTMDb.GetMovie(Id, MovieMethods.Images | MovieMethods.Casts | MovieMethods.Trailers);
            // Resets the shared client's language before the image request, so that request does
            // not carry the language set above.
            clientTMDb.DefaultLanguage = "";
            ImagesWithId LesImages = clientTMDb.GetMovieImages(Id);

            if (rep.Trailers != null)
                if (rep.Trailers.Youtube.Count == 0)
                {
                    Trailers rep2 = clientTMDb.GetMovieTrailers(Id);
                    rep.Trailers = rep2;
                }
            if (rep.Images != null)
            {
                // Backdrops are replaced whenever the separate request returned a list; posters
                // are replaced only when the first fetch returned none.
                if (LesImages.Backdrops != null)
                    rep.Images.Backdrops = LesImages.Backdrops;
                if (rep.Images.Posters.Count == 0)
                    rep.Images.Posters = LesImages.Posters;
            }

            // Progress text in the scan window, built from the translated label and the film
            // title.
            Scanne.FenetreInfo.labelInfo1Visible = true;
            Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Finding Movie") + " :" + rep.Title;
            // Candidate paths in order: main backdrop, all backdrops, main poster, all posters.
            // With a main backdrop, three backdrops, a main poster and two posters the list has 7
            // entries and NbImages is capped at 5, so the main backdrop, the three backdrops and
            // the main poster are downloaded.
            List<string> LeBackdrops;
            if (rep.BackdropPath != null)
                LeBackdrops = new List<string> { rep.BackdropPath };
            else
                LeBackdrops = new List<string>();


            if (rep.Images != null)
                if (rep.Images.Backdrops != null)
                    if (rep.Images.Backdrops.Count > 0)
                        for (int i = 0; i < rep.Images.Backdrops.Count; i++)
                            LeBackdrops.Add(rep.Images.Backdrops[i].FilePath);
            if (rep.PosterPath != null)
                LeBackdrops.Add(rep.PosterPath);
            if (rep.Images != null)
                if (rep.Images.Posters != null)
                    if (rep.Images.Posters.Count > 0)
                        for (int i = 0; i < rep.Images.Posters.Count; i++)
                            LeBackdrops.Add(rep.Images.Posters[i].FilePath);
            int NbImages = LeBackdrops.Count;
            if (LeBackdrops.Count > 5)
                NbImages = 5;

            // These nested checks guard only the trailer download; the image loop and the credit
            // lookup below run for every film.
            if (rep != null)
                if (rep.Trailers != null)
                    if (rep.Trailers.Youtube != null)
                        if (rep.Trailers.Youtube.Count > 0)
                        {
                            // A Video carrying the TMDb id, the title and the first YouTube
                            // source, passed to DownloadTrailer with false.
                            Video LaVideo = new Video(rep.Title, null, Video.LeType.Film);
                            LaVideo.Id = rep.Id;
                            LaVideo.Trailer = rep.Trailers.Youtube[0].Source;
                            LaVideo.Title = rep.Title;
                            DownloadTrailer.DownloadTrailerOfFilm(LaVideo, false);
                        }


                        // Each path, posters included, is downloaded with the Backdrop size
                        // segment into the SD film cache.
                        for (int i = 0; i < NbImages; i++)
                        {
                            DownloadImageFilms_SD(LeBackdrops[i], TMDb.TypeImageTMDb.Backdrop);
                            // Same file that DownloadImage wrote: the SD cache folder plus the
                            // path with slashes turned into backslashes.
                            Image PourBackground = Dessin.ImageFromFile(Init.FolderCacheFilmsSD + LeBackdrops[i].Replace("/", "\\"));
                                if (PourBackground != null)
                                {
                                    // The window receives its own Bitmap copy, so the loaded image
                                    // can be disposed at once.
                                    Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(PourBackground);
                                    PourBackground.DisposeAndNull();  PourBackground = null;
                                }

                            Application.DoEvents();
                        }

                        Scanne.FenetreInfo.labelInfo2Visible = true;
                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Finding Credits") + " : " + rep.Title;
                        // Uses the Id argument; this also fetches every credited person and
                        // downloads their profile images.
                        FindMoviesCredits(Id);
                        Application.DoEvents();

            return rep;
        }

        /// <summary>
        /// Searches without a year and returns the container only when it holds at least one
        /// result, otherwise null; unlike FindFirstMovieWithTitle it fetches no details and does
        /// not retry.
        /// </summary>
        public static SearchContainer<SearchMovie> FindMoviesWithTitle(string Title)
        {
            SearchContainer<SearchMovie> rep = null;
            LoadConfigTMDB();
            SearchContainer<SearchMovie> LeFilmRecup = null;
            bool Adulte = Init.FindOptions.GetAttributeValue("Adult") == "True";

            LeFilmRecup = clientTMDb.SearchMovie(Title, 0, Adulte, 0);
            if (LeFilmRecup.Results.Count > 0)
            { return LeFilmRecup; }
            else
                return rep;
        }
        /// <summary>
        /// Removes every number from 1900 to 2039 that appears after the first character of Titre,
        /// then trims. "Some Title 1995" gives "Some Title", while "1995 Title" keeps its year
        /// because IndexOf must be greater than 0.
        /// </summary>
        public static string FindTitreWithoutDate(string Titre)
        {
            string NewTitre = Titre;
            for (int i = 1900; i < 2040; i++)
            {
                if (Titre.IndexOf(i.ToString()) > 0)
                {
                    NewTitre = NewTitre.Replace(i.ToString(), "");
                }
            }
            return NewTitre.Trim();
        }

        /// <summary>
        /// Returns the lowest matching year, not the leftmost: "A 2010 B 1984" yields 1984. A null
        /// title, or one with no such number after its first character, gives -1.
        /// </summary>
        public static int FindYearInTitle(string Title)
        {
            int Year = -1;
            if (Title == null) return Year;
            for (int i = 1900; i < 2040; i++)
            {
                if (Title.IndexOf(i.ToString()) > 0)
                {
                    Year = i;
                    break;
                }
            }
            return Year;
        }

        /// <summary>
        /// Returns the stored credits for a film, first fetching them from TMDb and storing them
        /// when the database has none; only a response with a cast list is stored. Whenever the
        /// stored credits have a cast, each person in them is looked up and has their image
        /// downloaded.
        /// </summary>
        public static MovieCreditsClass FindMoviesCredits(int IDMovie)
        {
            // A Credits holding only the film id is the lookup key for BaseDeDonnees.FindCredits,
            // whose result is expected to be non-null.
            Credits LesCreditsOfMovies = new Credits();
            LesCreditsOfMovies.Id = IDMovie;
            MovieCreditsClass movieCreditsClass = BaseDeDonnees.FindCredits(LesCreditsOfMovies);
            if (movieCreditsClass.Credits==null)
            {
                TMDbLib.Objects.Movies.Credits Rep=null;
                Rep=clientTMDb.GetMovieCredits(IDMovie);
                if (Rep != null)
                    if (Rep.Cast != null)
                    {
                        BaseDeDonnees.AddMovieCredits(Rep);
                        // Read again after storing so the returned object comes from the database.
                        movieCreditsClass = BaseDeDonnees.FindCredits(LesCreditsOfMovies);
                    }
            }
            if (movieCreditsClass.Credits != null)
                if (movieCreditsClass.Credits.Cast != null)
                    MoviesDownloadImagePeopleAndInfos(movieCreditsClass.Credits);
            return movieCreditsClass;
        }

        /// <summary>
        /// Builds the URL as baseUrl, then the SD size segment for the type, then Path, and saves
        /// the image under the SD film cache at the same relative path. The default branch is
        /// reached only by values outside the four enum members and uses the logo segment.
        /// </summary>
        public static void DownloadImageFilms_SD(string Path, TypeImageTMDb leTypeImageTMDb)
        {
            LoadConfigTMDB();
            String LaDevault = "";
            switch (leTypeImageTMDb)
            {
                case (TypeImageTMDb.Backdrop):
                    LaDevault = baseUrl + URLSD_Backdrop + Path;
                    break;
                case (TypeImageTMDb.Logo):
                    LaDevault = baseUrl + URLSD_Logo + Path;
                    break;
                case (TypeImageTMDb.Poster):
                    LaDevault = baseUrl + URLSD_Poster + Path;
                    break;
                case (TypeImageTMDb.Profile):
                    LaDevault = baseUrl + URLSD_Profile + Path;
                    break;
                default:
                    LaDevault = baseUrl + URLSD_Logo + Path;
                    break;
            }
            DownloadImage(LaDevault, Init.FolderCacheFilmsSD + Path);
        }
        /// <summary>
        /// Same as DownloadImageFilms_SD but with the HD segments and the HD film cache folder.
        /// </summary>
        public static void DownloadImageFilms_HD(string Path, TypeImageTMDb leTypeImageTMDb, int Width = 0, int Height = 0)
        {
            LoadConfigTMDB();
            String LaDevault = "";
            switch (leTypeImageTMDb)
            {
                case (TypeImageTMDb.Backdrop):
                    LaDevault = baseUrl + URLHD_Backdrop + Path;
                    break;
                case (TypeImageTMDb.Logo):
                    LaDevault = baseUrl + URLHD_Logo + Path;
                    break;
                case (TypeImageTMDb.Poster):
                    LaDevault = baseUrl + URLHD_Poster + Path;
                    break;
                case (TypeImageTMDb.Profile):
                    LaDevault = baseUrl + URLHD_Profile + Path;
                    break;
                default:
                    LaDevault = baseUrl + URLHD_Logo + Path;
                    break;
            }
            DownloadImage(LaDevault, Init.FolderCacheFilmsHD + Path);
        }


        #endregion


        #region People

        /// <summary>
        /// Walks the cast and then the crew: each person's details are stored through
        /// FindInfoPeople, their HD profile image is downloaded when TMDb gives a path, and that
        /// image, or the template's default person image, is shown with the translated role and
        /// name. Crew is read without a null check, so both lists must be present.
        /// </summary>
        public static void MoviesDownloadImagePeopleAndInfos(TMDbLib.Objects.Movies.Credits MoviesCredit)
        {
            LoadConfigTMDB();
            Image LeImage = null;
            for (int i = 0; i < MoviesCredit.Cast.Count; i++)
            {
                FindInfoPeople(MoviesCredit.Cast[i].Id);
                if (MoviesCredit.Cast[i].ProfilePath != null)
                {
                    DownloadImagePerson_HD(MoviesCredit.Cast[i].ProfilePath, TypeImageTMDb.Profile);
                    // The local path mirrors DownloadImage's destination, so the file just
                    // downloaded is the one loaded.
                    LeImage = Dessin.ImageFromFile(Init.FolderCachePeopleHD + MoviesCredit.Cast[i].ProfilePath.Replace("/", "\\"));
                }
                else
                {
                    LeImage = Dessin.ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenPerson.Image.ImageDefault);
                }
                if (LeImage != null)
                {
                    Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(LeImage);
                    Scanne.FenetreInfo.labelInfo2Visible = true;
                    Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Actor") + ": " + MoviesCredit.Cast[i].Name;

                    Application.DoEvents();
                }
                Application.DoEvents();
            }
            for (int i = 0; i < MoviesCredit.Crew.Count; i++)
            {
                FindInfoPeople(MoviesCredit.Crew[i].Id);
                if (MoviesCredit.Crew[i].ProfilePath != null)
                {
                    DownloadImagePerson_HD(MoviesCredit.Crew[i].ProfilePath, TypeImageTMDb.Profile);
                    LeImage = Dessin.ImageFromFile(Init.FolderCachePeopleHD + MoviesCredit.Crew[i].ProfilePath.Replace("/", "\\"));
                }
                else
                {
                    LeImage = Dessin.ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenPerson.Image.ImageDefault);
                }
                if (LeImage != null)
                {
                    Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(LeImage);
                    Scanne.FenetreInfo.labelInfo2Visible = true;
                    Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Staff") + ": " + MoviesCredit.Crew[i].Name;

                    Application.DoEvents();
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Returns the stored person for Id, fetching the person with credits from TMDb and storing
        /// them when missing. Any exception from the fetch or the store is swallowed, so on failure
        /// the caller gets the first lookup's object with a null Person; Person_Find is expected to
        /// return a non-null object.
        /// </summary>
        public static PersonClass FindInfoPeople(int Id)
        {
            PersonClass personClass = BaseDeDonnees.Person_Find(new TMDbLib.Objects.People.Person() { Id = Id });
            if (personClass.Person == null)
            {
                try
                {
                    Person DesInfos = clientTMDb.GetPerson(Id, PersonMethods.Credits);
                    if (DesInfos != null)
                        if (DesInfos.Id > 0)
                        {
                            // Only a response with a positive Id is stored.
                            BaseDeDonnees.Person_Add(DesInfos);
                            personClass = BaseDeDonnees.Person_Find(DesInfos);
                        }
                }
                catch (Exception)
                { }
                Application.DoEvents();
            }
            return personClass;
        }

        /// <summary>
        /// Downloads a person image at SD size into the SD people cache; null paths and paths
        /// containing \Import_ are not downloaded.
        /// </summary>
        public static void DownloadImagePerson_SD(string Path, TypeImageTMDb leTypeImageTMDb)
        {
            if (Path != null)
                if (Path.IndexOf(@"\Import_") == -1)
                {
                    LoadConfigTMDB();
                    String LaDevault = "";
                    switch (leTypeImageTMDb)
                    {
                        case (TypeImageTMDb.Backdrop):
                            LaDevault = baseUrl + URLSD_Backdrop + Path;
                            break;
                        case (TypeImageTMDb.Logo):
                            LaDevault = baseUrl + URLSD_Logo + Path;
                            break;
                        case (TypeImageTMDb.Poster):
                            LaDevault = baseUrl + URLSD_Poster + Path;
                            break;
                        case (TypeImageTMDb.Profile):
                            LaDevault = baseUrl + URLSD_Profile + Path;
                            break;
                        default:
                            LaDevault = baseUrl + URLSD_Logo + Path;
                            break;
                    }
                    DownloadImage(LaDevault, Init.FolderCachePeopleSD + Path);
                }
        }
        /// <summary>
        /// HD version using the HD people cache; Path must not be null because it is searched
        /// before any other step.
        /// </summary>
        public static void DownloadImagePerson_HD(string Path, TypeImageTMDb leTypeImageTMDb)
        {
            if (Path.IndexOf(@"\Import_") == -1)
            {
                LoadConfigTMDB();
                String LaDevault = "";
                switch (leTypeImageTMDb)
                {
                    case (TypeImageTMDb.Backdrop):
                        LaDevault = baseUrl + URLHD_Backdrop + Path;
                        break;
                    case (TypeImageTMDb.Logo):
                        LaDevault = baseUrl + URLHD_Logo + Path;
                        break;
                    case (TypeImageTMDb.Poster):
                        LaDevault = baseUrl + URLHD_Poster + Path;
                        break;
                    case (TypeImageTMDb.Profile):
                        LaDevault = baseUrl + URLHD_Profile + Path;
                        break;
                    default:
                        LaDevault = baseUrl + URLHD_Logo + Path;
                        break;
                }
                DownloadImage(LaDevault, Init.FolderCachePeopleHD + Path);
            }
        }

        /// <summary>
        /// Resolves a person by name: the database first, then a TMDb person search, retried once
        /// if it throws. A result with a profile image is accepted when its upper-cased,
        /// accent-stripped name equals Who, or when both names split into the same words in any
        /// order. If none qualifies, FindInfoPeopleSansImage searches again without requiring a
        /// profile image.
        /// </summary>
        public static PersonClass FindInfoPeople(string Who)
        {
            Application.DoEvents();
            PersonClass personClass = BaseDeDonnees.Person_Find(Who);
            Application.DoEvents();
            if (personClass.Person == null)
            {
                Application.DoEvents();
                SearchContainer<SearchPerson> rep = null;
                try
                {
                    rep = clientTMDb.SearchPerson(Who, 1, true);
                }
                catch 
                {
                    try
                    {
                        rep = clientTMDb.SearchPerson(Who, 1, true);
                    }
                    catch
                    {
                        rep = null;
                    }
                }

                if (rep != null)
                    if (rep.Results != null)
                        if (rep.Results.Count > 0)
                        {
                            for (int i = 0; i < rep.Results.Count; i++)
                            {

                                // Results without a ProfilePath fail both this test and the
                                // exact-match test below, so they are skipped.
                                if (Tools.RemoveDiacritics(rep.Results[i].Name.ToUpper()) != Tools.RemoveDiacritics(Who.ToUpper()) && rep.Results[i].ProfilePath != null)
                                {
        
                                    // Word-order match: both names are split on spaces, hyphens,
                                    // commas and periods, sorted, and compared position by
                                    // position. "Beta-Alpha" and "ALPHA BETA" both give ALPHA,
                                    // BETA and match; names with different word counts never
                                    // match.
                                    string[] MarsActif = Tools.RemoveDiacritics(Who.ToUpper()).Split(new string[] { " ", "-", ",","."}, StringSplitOptions.RemoveEmptyEntries);
                                    string[] VenusSIMDB = Tools.RemoveDiacritics(rep.Results[i].Name.ToUpper()).Split(new string[] { " ", "-", ",", "." }, StringSplitOptions.RemoveEmptyEntries);
                                    if (MarsActif.Length==VenusSIMDB.Length)
                                    {
                                        //On vÃ©rifie que tous les mots d'origine sont bon dans la destination
                                        bool est = true;

                                        List<string> marsactifsort = new List<string>(); marsactifsort.AddRange(MarsActif); marsactifsort.Sort();
                                        var OKWord = marsactifsort.ToArray();

                                        List<string> venussimdbsort = new List<string>(); venussimdbsort.AddRange(VenusSIMDB); venussimdbsort.Sort();
                                        var OKWordDest = venussimdbsort.ToArray();

                                        for (int j = 0; j < OKWord.Length; j++)
                                        {
                                            if (OKWord[j] != OKWordDest[j])
                                            {
                                                est = false;
                                                break;
                                            }

                                        }
                                        if (est)
                                        {
                                            // FindInfoPeople(int) makes sure the person is fetched
                                            // and stored; when the returned record has a non-zero
                                            // Id, it is read again by that Id as the result.
                                            PersonClass personClass2 = FindInfoPeople(rep.Results[i].Id);
                                            if (personClass2 == null) break;
                                            if (personClass2.Id != 0)
                                            {
                                                personClass = FindInfoPeople(personClass2.Id);
                                            }
                                            Application.DoEvents();
                                            break;
                                        }
                                    }
                                    // A differing name that fails the word match moves on to the
                                    // next result without reaching the exact-match test.
                                    continue;
                                }

                                if (Tools.RemoveDiacritics(rep.Results[i].Name.ToUpper()) == Tools.RemoveDiacritics(Who.ToUpper()) && rep.Results[i].ProfilePath != null)
                                {
                                    PersonClass personClass2 = FindInfoPeople(rep.Results[i].Id);
                                    if (personClass2 == null) break;
                                    if (personClass2.Id != 0)
                                    {
                                        personClass = FindInfoPeople(personClass2.Id);
                                    }
                                    else
                                    {
                                        // When the returned record has Id 0, a minimal Person
                                        // built from the search hit is stored instead, and any
                                        // exception is ignored.
                                        try
                                        {
                                            personClass.Id = rep.Results[i].Id;
                                            personClass.Person = new Person();
                                            personClass.Person.Adult = rep.Results[i].Adult;
                                            personClass.Person.Name = rep.Results[i].Name;
                                            personClass.Person.Id = rep.Results[i].Id;
                                            personClass.Person.ProfilePath = rep.Results[i].ProfilePath;
                                            BaseDeDonnees.Person_Add(personClass.Person);
                                        }
                                        catch
                                        {}
                                    }
                                    Application.DoEvents();
                                    break;
                                }

                            }
                        }
                // Still no person: FindInfoPeopleSansImage checks the database again and runs its
                // own search.
                if (personClass.Person == null)
                {
                    personClass = FindInfoPeopleSansImage(Who);
                }
            }

            return personClass;
        }

        /// <summary>
        /// Same matching as FindInfoPeople(string) but without requiring a ProfilePath and without
        /// a retry; the search is not inside a try, so its exceptions reach the caller.
        /// </summary>
        private static PersonClass FindInfoPeopleSansImage(string Who)
        {
            Application.DoEvents();
            PersonClass personClass = BaseDeDonnees.Person_Find(Who);
            Application.DoEvents();
            if (personClass.Person == null)
            {
                Application.DoEvents();
                SearchContainer<SearchPerson> rep = clientTMDb.SearchPerson(Who, 1, true);
                if (rep != null)
                    if (rep.Results != null)
                        if (rep.Results.Count > 0)
                        {
                            for (int i = 0; i < rep.Results.Count; i++)
                            {
                                if (Tools.RemoveDiacritics(rep.Results[i].Name.ToUpper()) != Tools.RemoveDiacritics(Who.ToUpper()))
                                {

                                    // RajoutÃ© pour les diffÃ©rence d'ordre de nom
                                    string[] MarsActif = Tools.RemoveDiacritics(Who.ToUpper()).Split(new string[] { " ", "-", ",", "." }, StringSplitOptions.RemoveEmptyEntries);
                                    string[] VenusSIMDB = Tools.RemoveDiacritics(rep.Results[i].Name.ToUpper()).Split(new string[] { " ", "-", ",", "." }, StringSplitOptions.RemoveEmptyEntries);
                                    if (MarsActif.Length == VenusSIMDB.Length)
                                    {
                                        //On vÃ©rifie que tous les mots d'origine sont bon dans la destination
                                        bool est = true;

                                        List<string> marsactifsort = new List<string>(); marsactifsort.AddRange(MarsActif); marsactifsort.Sort();
                                        var OKWord = marsactifsort.ToArray();

                                        List<string> venussimdbsort = new List<string>(); venussimdbsort.AddRange(VenusSIMDB); venussimdbsort.Sort();
                                        var OKWordDest = venussimdbsort.ToArray();

                                        for (int j = 0; j < OKWord.Length; j++)
                                        {
                                            if (OKWord[j] != OKWordDest[j])
                                            {
                                                est = false;
                                                break;
                                            }

                                        }
                                        if (est)
                                        {
                                            PersonClass personClass2 = FindInfoPeople(rep.Results[i].Id);
                                            if (personClass2 == null) break;
                                            if (personClass2.Id != 0)
                                            {
                                                personClass = FindInfoPeople(personClass2.Id);
                                            }
                                            Application.DoEvents();
                                            break;
                                        }
                                    }
                                    continue;
                                }
   
                                // Reached only when the normalized names are equal; the first such
                                // result is taken and the loop ends.
                                PersonClass personClass3 = FindInfoPeople(rep.Results[i].Id);
                                if (personClass3 == null) break;
                                if (personClass3.Id != 0)
                                {
                                    personClass = FindInfoPeople(personClass3.Id);
                                }
                                else
                                {
                                    try
                                    {
                                        personClass.Id = rep.Results[i].Id;
                                        personClass.Person = new Person();
                                        personClass.Person.Adult = rep.Results[i].Adult;
                                        personClass.Person.Name = rep.Results[i].Name;
                                        personClass.Person.Id = rep.Results[i].Id;
                                        personClass.Person.ProfilePath = rep.Results[i].ProfilePath;
                                        BaseDeDonnees.Person_Add(personClass.Person);
                                    }
                                    catch { }
                                }
                                Application.DoEvents();
                                break;

                            }
                        }
            }
            return personClass;
        }

        #endregion
        /// <summary>
        /// Downloads URL to FileDestination unless the URL contains "Extract_". A missing file is
        /// downloaded, and an existing file is downloaded again only when Tools.ImageFileIsValide
        /// rejects it. When the download is not valid, Templates\Unknown.png is copied in its
        /// place; when it throws, the copy happens only if no file exists.
        /// </summary>
        public static void DownloadImage(string URL, string FileDestination)
        {
            if (URL.IndexOf("Extract_") == -1)
            {
                // Turns TMDb's forward slashes into backslashes so the path matches the ones
                // callers build when reading the cached file.
                FileDestination = FileDestination.Replace("/", "\\");
                if (!Fichiers.Exists(FileDestination))
                {
                    //Trouve une bonne image
                    bool Valide = false;
                    try
                    {
                        Valide = Tools.DownloadImageIsValide(URL, FileDestination);
                        if (!Valide)
                        {
                            Fichiers.CopyIfNew(Templates.PathTemplate + @"\Unknown.png", FileDestination);
                        }
                    }
                    catch (Exception)
                    {
                        if (!Fichiers.Exists(FileDestination))
                        {
                            Fichiers.CopyIfNew(Templates.PathTemplate + @"\Unknown.png", FileDestination);
                        }
                    }

                }
                else
                    if (!Tools.ImageFileIsValide(FileDestination))
                    {
                        bool Valide = false;
                        //Trouve une bonne image
                        try
                        {
                            Valide = Tools.DownloadImageIsValide(URL, FileDestination);
                            if (!Valide)
                            {
                                Fichiers.CopyIfNew(Templates.PathTemplate + @"\Unknown.png", FileDestination);
                            }
                        }
                        catch (Exception)
                        {
                            if (!Fichiers.Exists(FileDestination))
                            {
                                Fichiers.CopyIfNew(Templates.PathTemplate + @"\Unknown.png", FileDestination);
                            }
                        }
                    }
            }
        }
        /// <summary>
        /// Maps genre ids to names in the configured language, in input order; unknown ids are
        /// dropped and a null list gives an empty result. A genre without a localized name gets the
        /// translated English name from the same index of GenresEN, written back into Genres so
        /// later calls reuse it.
        /// </summary>
        public static List<string> GenresIdToString(List<int> ListInt)
        {
            LoadConfigTMDB();
            List<String> ListString = new List<string>();
            if (ListInt != null)
                for (int i = 0; i <= ListInt.Count - 1; i++)
                {
                    if (Genres != null)
                        for (int j = 0; j <= Genres.Count - 1; j++)
                        {
                            if (Genres[j].Name == null)
                                Genres[j].Name = Dico.Trad(GenresEN[j].Name);
                            if (Genres[j].Id == ListInt[i])
                            {
                                ListString.Add(Genres[j].Name);
                                break;
                            }
                        }
                }
            return ListString;

        }
        /// <summary>
        /// Returns the English name for Id, or "" when no entry matches; the loop bound comes from
        /// Genres while GenresEN is indexed, so GenresEN must be at least as long.
        /// </summary>
        public static string GenreIdToStringEn(int Id)
        {
            LoadConfigTMDB();
            string Truc = "";
            for (int i = 0; i < Genres.Count; i++)
            {
                if (GenresEN[i].Id == Id)
                {
                    Truc = GenresEN[i].Name;
                    break;
                }
            }
            return Truc;

        }
        /// <summary>
        /// Returns the localized name for Id, or "" when no entry matches.
        /// </summary>
        public static string GenreIdToString(int Id)
        {
            LoadConfigTMDB();
            string Truc = "";
            for (int i = 0; i < Genres.Count; i++)
            {
                if (Genres[i].Id == Id)
                {
                    Truc = Genres[i].Name;
                    break;
                }
            }
            return Truc;

        }
        /// <summary>
        /// Returns the id whose localized name equals Genre exactly, case included, or -1 when none
        /// does.
        /// </summary>
        public static int GenreStringToId(string Genre)
        {
            LoadConfigTMDB();
            int Truc = -1;
            for (int i = 0; i < Genres.Count; i++)
            {
                if (Genres[i].Name == Genre)
                {
                    Truc = Genres[i].Id;
                    break;
                }
            }
            return Truc;

        }
    }


}
