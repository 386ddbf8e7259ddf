/*
 * Looks up TV series, episodes, artwork and cast through a TVDBSharp client shared by all the
 * static methods. Every search first resolves a language code from the application language and
 * retries with "all" when the localized search returns nothing. Search chooses one show and fills
 * in episodes that came back untitled, while SearchList returns candidates with an adjacent
 * duplicate removed. GetActors links each cast member to a person record, found first in the local
 * database and then through TMDb, and caches a portrait when that record has none. It also pushes
 * each actor's picture and caption to the scan window when that window exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TVDBSharp;

namespace MyDuneVideo
{
    public class TheTvDB
    {
       
        /// <summary>
        /// Shared sink for the out flag of TVTools.DownloadImageSerie; each download call
        /// overwrites it.
        /// </summary>
        static Boolean DummyBool;

        /// <summary>
        /// Single client built once per process with a fixed key string; every lookup in this class
        /// goes through it.
        /// </summary>
        static TVDBSharp.TVDB TvDb = new TVDBSharp.TVDB("YOUR_TVDB_API_KEY");
        /// <summary>
        /// Maps the application language to a code the TVDB search accepts, for example "FR"
        /// becomes "fr", while "nl" becomes "en" when the flag is true and "all" when it is false.
        /// </summary>
        public static string LangAvailableForFind(Boolean ReturnDefaultIs_EN)
        {
            // Lowercased first because the dictionary keys are lowercase and the default comparer
            // is case-sensitive.
            string LangueYoutube = Dico.Language.ToLower();

            Dictionary<string, string> dicLang = new Dictionary<string, string>();

            dicLang.Add("da", "da");
            dicLang.Add("fi", "fi");
            dicLang.Add("de", "de");
            dicLang.Add("it", "it");
            dicLang.Add("es", "es");
            dicLang.Add("fr", "fr");
            dicLang.Add("pl", "pl");
            dicLang.Add("hu", "hu");
            dicLang.Add("el", "el");
            dicLang.Add("tr", "tr");
            dicLang.Add("ru", "ru");
            dicLang.Add("he", "he");
            dicLang.Add("ja", "ja");
            dicLang.Add("pt", "pt");
            dicLang.Add("zh", "zh");
            dicLang.Add("cs", "cs");
            dicLang.Add("sl", "sl");
            dicLang.Add("hr", "hr");
            dicLang.Add("ko", "ko");
            dicLang.Add("en", "en");
            dicLang.Add("sv", "sv");
            dicLang.Add("no", "no");

            string Langue;

            if (!dicLang.TryGetValue(LangueYoutube, out Langue))
            {
                if (ReturnDefaultIs_EN)
                {
                    Langue = "en";
                }
                else
                {
                    Langue = "all";
                }
            }

            return Langue;//deja en "en" ne pas mettre de code ISO !
        }

        /// <summary>
        /// Fetches a single episode in the resolved language, falling back to English rather than
        /// "all".
        /// </summary>
        public static TVDBSharp.Models.Episode InfoEpisode(int EpisodeId)
        {
            string Langue = LangAvailableForFind(true);
            return TvDb.GetEpisode(EpisodeId, Langue);


        }

        /// <summary>
        /// Returns at most one show from up to five results, or null when both the localized search
        /// and the "all" search come back empty.
        /// </summary>
        public static TVDBSharp.Models.Show Search(string Name) 
        {
            string Langue = LangAvailableForFind(true);

            List<TVDBSharp.Models.Show> ListTemp = TvDb.Search(Name, 5, Langue);
            // A localized search can miss a show that exists in another language, so the search is
            // repeated across all languages.
            if (ListTemp.Count == 0) ListTemp = TvDb.Search(Name, 5, "all");

            TVDBSharp.Models.Show Serie = null;

            if (ListTemp.Count > 0)
            {
                for (int i = 0; i < ListTemp.Count; i++)
                {
                    // Takes the first show whose banner address differs from the fixed base
                    // string; for results [no banner, banner, banner] the second one is used and
                    // later ones are not inspected.
                    if (ListTemp[i].Banner.AbsoluteUri != "http://thetvdb.com/banners/")
                    {
                        Serie = ListTemp[i];
                        // With no episode list there is nothing to fill in, so this show is kept
                        // as it is.
                        if (Serie.Episodes == null) break;

                        for (int j = 0; j < Serie.Episodes.Count; j++)
                        {
                            // Only untitled episodes trigger an extra per-episode request, so a
                            // fully titled show costs no further calls.
                            if (Serie.Episodes[j].Title == "")
                            {
                                TVDBSharp.Models.Episode E =  TvDb.GetEpisode(Serie.Episodes[j].Id, Langue);
                                if (E != null && E.Title != "")
                                {
                                    ConvertInfoSerieTV.UnEpisodeToEpisodeXML(E);
                                    Serie.Episodes[j] = E;
                                }

                                // An episode still untitled after the detailed fetch gets a
                                // translated placeholder, so it still replaces the list entry.
                                if (E != null && E.Title == "")
                                {
                                    E.Title = Dico.Trad("Title Not Found");
                                    ConvertInfoSerieTV.UnEpisodeToEpisodeXML(E);
                                    Serie.Episodes[j] = E;
                                }
                            }
                        }
                        break;
                    }
                }
                // When no result has a banner, the first result is returned.
                if (Serie == null) Serie = ListTemp[0];
                return Serie;
            }
            else return null;
        }

        /// <summary>
        /// Passes the show id and language straight to the client, with "all" as the default
        /// language.
        /// </summary>
        public static TVDBSharp.Models.Show GetShow(int showId, string lang = "all")
        {

            TVDBSharp.Models.Show Show =  TvDb.GetShow(showId, lang);

            return Show;

        }


        /// <summary>
        /// Returns up to ten candidates; the list may be empty.
        /// </summary>
        public static List<TVDBSharp.Models.Show> SearchList(string Name)
        {
            string Langue = LangAvailableForFind(true);

            List<TVDBSharp.Models.Show> List = TvDb.Search(Name, 10, Langue);
            if (List.Count == 0) List = TvDb.Search(Name, 10, "all");

            if (List.Count > 1)
            {
                // Only the first two entries are compared, so [70, 70, 12] becomes [70, 12] while
                // [70, 12, 70] is left unchanged.
                if (List[0].Id == List[1].Id)
                {
                    List.Remove(List[0]);
                }
            }

            return List;



        }

        public static List<TVDBSharp.Models.Banner> GetImagesSeries(int showId, string lang = "all", TVDBSharp.Models.Banner.TypeBanners TypeBanners = TVDBSharp.Models.Banner.TypeBanners.None)
        {
            // Ids of zero or below return null without calling the service.
            if (showId > 0) return TvDb.GetEpisodeBanners(showId, lang, TypeBanners);


            return null;

        }

        /// <summary>
        /// Returns the cast list after setting TMDbId on each actor whose person record was found,
        /// either in the local database or through TMDb.
        /// </summary>
        public static List<TVDBSharp.Models.Actor> GetActors(int ShowId)
        {
            List<TVDBSharp.Models.Actor> ListActor = TvDb.GetShowActors(ShowId);
            if (ListActor != null && ListActor.Count > 0)
            {
                for (int i = 0; i < ListActor.Count; i++)
                {

                    PersonClass Person =  BaseDeDonnees.Person_Find(ListActor[i].Name);
                    // An Id of 0 means no local record exists, so TMDb is queried by the actor's
                    // name.
                    if (Person.Id == 0)
                    {
                        Person = TMDb.FindInfoPeople(ListActor[i].Name);
                        

                        if (Person.Id > 0)
                        {
                            ListActor[i].TMDbId = Person.Id;
                            // A portrait is downloaded only when the person record exists but has
                            // no profile path and TVDB supplies an image.
                            if (Person.Person != null && Person.Person.ProfilePath == null && ListActor[i].Image != null)
                            {
                                Image ImageActer = Dessin.ImageFromFile(TVTools.DownloadImageSerie(ShowId, new Uri(ListActor[i].Image), TVTools.TypeImageSerie.Actor, out DummyBool));
                                if (ImageActer != null)
                                {
                                    // The same file name is written to both the HD and the SD
                                    // cache, and the relative name is stored as the profile path
                                    // so later runs skip the download.
                                    ImageActer.Save(Init.FolderCachePeopleHD + "\\Import_" + ShowId.ToString() + "_" + Person.Id.ToString() + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                                    ImageActer.Save(Init.FolderCachePeopleSD + "\\Import_" + ShowId.ToString() + "_" + Person.Id.ToString() + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                                    ImageActer.DisposeAndNull();
                                    ImageActer = null;
                                    Person.Person.ProfilePath = "\\Import_" + ShowId.ToString() + "_" + Person.Id.ToString() + ".jpg";
                                    BaseDeDonnees.Person_Update(Person, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        ListActor[i].TMDbId = Person.Id;
                        if (Person.Person != null && Person.Person.ProfilePath == null && ListActor[i].Image != null)
                        {
                            Image ImageActer = Dessin.ImageFromFile(TVTools.DownloadImageSerie(ShowId, new Uri(ListActor[i].Image), TVTools.TypeImageSerie.Actor, out DummyBool));
                            if (ImageActer != null)
                            {
                                ImageActer.Save(Init.FolderCachePeopleHD + "\\Import_" + ShowId.ToString() + "_" + ListActor[i].Id.ToString() + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                                ImageActer.Save(Init.FolderCachePeopleSD + "\\Import_" + ShowId.ToString() + "_" + ListActor[i].Id.ToString() + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                                ImageActer.DisposeAndNull();
                                ImageActer = null;
                                Person.Person.ProfilePath = "\\Import_" + ShowId.ToString() + "_" + ListActor[i].Id.ToString() + ".jpg";
                                BaseDeDonnees.Person_Update(Person, false);
                            }
                        }
                    }
                    // Independent of the database work above, each actor with an image is shown in
                    // the info window; the caption reads "Name (Role)".
                    if (Scanne.FenetreInfo != null && ListActor[i].Image != null)
                    {
                        Image Img = Dessin.ImageFromFile(TVTools.DownloadImageSerie(ShowId, new Uri(ListActor[i].Image), TVTools.TypeImageSerie.Actor, out DummyBool));
                        if (Img != null)
                        {
                            // A Bitmap copy is handed to the window so the loaded image can be
                            // disposed right after.
                            Scanne.FenetreInfo.pictureBoxInfoBackgroundImage  = new Bitmap(Img);
                            Scanne.FenetreInfo.labelInfo2Text = ListActor[i].Name + " (" + ListActor[i].Role + ")";
                            Img.Dispose();
                        }
                    }
                }
            }
            return ListActor;
        }

    }

}
