/*
 * Holds the program's local catalogue in static ADO.NET DataSets: video files, movie credits,
 * persons with per-letter export data, TV files, shows and seasons, custom genres and multi-CD
 * groups. Most of these are saved as XML files built from the FichierData_ paths. Charge_DB adds
 * each table's typed schema and then reads the matching file, or creates the file when it is
 * absent. Most public methods test BDDChargee and call Charge_DB first, so the first access of any
 * kind loads everything. Lookups turn the rows returned by DataTable.Select filters back into
 * domain objects, while adds and updates change rows in place. Changes reach disk only through
 * Sauve_DB, except custom genres, which Add_GenresPerso writes at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using TMDbLib.Objects.General;
using TMDbLib.Objects.Movies;
using System.Windows.Forms;
using TMDbLib.Objects.People;

namespace MyDuneVideo
{
    /// <summary>
    /// Base de données locale contenant les informations sur les films.
    /// </summary>
    public class BaseDeDonnees
    {
        #region  Définition des DataSet

        /// <summary>
        /// Verifier si la BDD a deja ete chargée.
        /// </summary>
        private static bool BDDChargee = false;

        /// <summary>
        /// Dataset pour les vidéos.
        /// </summary>
        private static DataSet BDD_Videos = new DataSet("Videos");
        /// <summary>
        /// Dataset pour les MovieCredits.
        /// </summary>
        private static DataSet BDD_MovieCredits = new DataSet("MovieCredits");
        /// <summary>
        /// Dataset pour les PersonInfos.
        /// </summary>
        private static DataSet BDD_Person = new DataSet("Person");
        /// <summary>
        /// Dataset pour les series TV.
        /// </summary>
        private static DataSet BDD_TvShows = new DataSet("TvShows");
        /// <summary>
        /// Dataset pour les genres personnalisés.
        /// </summary>
        private static DataSet BDD_FilmsPerso = new DataSet("FilmsPerso");
        /// <summary>
        /// Dataset pour les films en plusieurs C.D.
        /// </summary>
        private static DataSet BDD_FilmsMultiCD = new DataSet("BDD_FilmsMultCD");

        #endregion

        /// <summary>
        /// Charge la BDD contenant tout les datasets.
        /// </summary>
        public static void Charge_DB()
        {
            // The flag is raised before any table is built, so the guards in the other methods
            // skip Charge_DB from now on, even if one of the loads below throws. The method must
            // run only once per process. A second run would call Tables.Add again with table names
            // that are already present, and DataTableCollection rejects duplicate names.
            BDDChargee = true;
            // Chargement de Videos.xml.
            if (File.Exists(FichierData_Videos + ".xml") == true)  // lecture à partir d'un fichier XML
            {
                // The schema has to be in place before ReadXml. With typed columns already
                // defined, ReadXml fills them with typed values such as DateTime, lists and custom
                // objects. Without them, ReadXml would infer a schema from the XML itself, and
                // later casts such as (int)row["num"] would then fail.
                ShemaVideo();
                BDD_Videos.ReadXml(FichierData_Videos + ".xml");
            }
            else
            {
                // When no file exists, the typed but empty table is still built, and WriteXml
                // creates the file so that the next start takes the read branch. WriteXml is
                // called without the schema, so the new file holds only the DataSet element and no
                // rows.
                ShemaVideo();
                // ecritue dans un fichier XML
                BDD_Videos.WriteXml(FichierData_Videos + ".xml");
            }

            // Chargement de FilmsPerso.xml.
            if (File.Exists(FichierData_FilmsPerso + ".xml") == true)  // lecture à partir d'un fichier XML
            {
                // The custom-genre file follows the same schema-then-read pattern as the videos.
                // Add_GenresPerso also writes this same file directly each time it inserts a
                // genre.
                ShemaFilmsPerso();
                BDD_FilmsPerso.ReadXml(FichierData_FilmsPerso + ".xml");
            }
            else
            {
                ShemaFilmsPerso();
                // ecritue dans un fichier XML
                BDD_FilmsPerso.WriteXml(FichierData_FilmsPerso + ".xml");
            }

            // Chargement de BDD_FilmsMultiCD.

            ShemaFilmsMultiCD();

            // Chargement de MovieCredits.xml.
            if (File.Exists(FichierData_MovieCredits + ".xml") == true)  // lecture à partir d'un fichier XML
            {
                // The multi-CD table above is only given its schema. It has no file here, and
                // Sauve_DB does not write it either, so its rows last only as long as the process.
                ShemaMovieCredits();
                BDD_MovieCredits.ReadXml(FichierData_MovieCredits + ".xml");
            }
            else
            {
                ShemaMovieCredits();
                // ecritue dans un fichier XML
                BDD_MovieCredits.WriteXml(FichierData_MovieCredits + ".xml");
            }

            // Chargement de Person.xml.
            if (File.Exists(FichierData_Person + ".xml") == true)  // lecture à partir d'un fichier XML
            {
                // SchemaPerson creates three tables in one DataSet: Person, PersonInfoExport and
                // LetterPersonExport. All three are read from and written to Person.xml together.
                SchemaPerson();
                BDD_Person.ReadXml(FichierData_Person + ".xml");
            }
            else
            {
                SchemaPerson();
                // ecritue dans un fichier XML
                BDD_Person.WriteXml(FichierData_Person + ".xml");
            }

            // Chargement de TvShows.xml.
            if (File.Exists(FichierData_TvShows + ".xml") == true)  // lecture à partir d'un fichier XML
            {
                // ShemaSeries creates the Files, Show and Season tables, which share TvShows.xml.
                ShemaSeries();
                BDD_TvShows.ReadXml(FichierData_TvShows + ".xml");
            }
            else
            {
                ShemaSeries();
                // ecritue dans un fichier XML
                BDD_TvShows.WriteXml(FichierData_TvShows + ".xml");
            }
        }

        /// <summary>
        /// Definition du Shema pour les videos.
        /// </summary>
        private static void ShemaVideo()
        {
            // Tables.Add creates the table under the name "Videos", and every video method looks
            // the table up by that literal name. Renaming it here would break all of those
            // lookups.
            DataTable VideosDataTable_Films = BDD_Videos.Tables.Add("Videos");

            // The same auto-increment setup is repeated for every table that has a num column.
            // With seed 1 and step 1, the first row added gets num 1, the next 2, and so on.
            // Filters such as "num <> 0" therefore select every row, and num is the key that
            // FindVideo(int) and the MultiCD Nums lists refer to.
            DataColumn NumId = new DataColumn("num", typeof(int));
            NumId.AutoIncrement = true; // Active l'auto-incrémentation
            NumId.AutoIncrementSeed = NumId.AutoIncrementStep = 1; // Fixe les pas de l'incrémentation

            VideosDataTable_Films.Columns.Add(NumId);
            VideosDataTable_Films.Columns.Add("NameFile", typeof(string));
            VideosDataTable_Films.Columns.Add("FullPath", typeof(string));
            VideosDataTable_Films.Columns.Add("RealFileName", typeof(string));
            VideosDataTable_Films.Columns.Add("RealFileExtention", typeof(string));
            VideosDataTable_Films.Columns.Add("PathDune", typeof(string));
            VideosDataTable_Films.Columns.Add("Title", typeof(string));
            VideosDataTable_Films.Columns.Add("OriginalTitle", typeof(string));
            VideosDataTable_Films.Columns.Add("Overview", typeof(string));
            VideosDataTable_Films.Columns.Add("LastEdit", typeof(DateTime));
            // Type holds a Video.LeType value. FindCollectionVideos filters it numerically with
            // Type=0, 1 or 2, so the numeric values of that enum are part of the stored data.
            VideosDataTable_Films.Columns.Add("Type", typeof(Video.LeType));
            VideosDataTable_Films.Columns.Add("Tagline", typeof(string));
            // Id is the external movie id, 0 when unknown. FindVideoWithSameID, Find_MultiCD and
            // RemovePersonWithoutVideo all match rows on this column.
            VideosDataTable_Films.Columns.Add("Id", typeof(long));
            // Id_Index numbers files that share one nonzero Id. AddVideo and UpdateVideo set it to
            // the count of other rows already holding that Id: 0 for the first file, 1 for the
            // second, and so on.
            VideosDataTable_Films.Columns.Add("Id_Index", typeof(long));
            VideosDataTable_Films.Columns.Add("ImdbId", typeof(string));
            VideosDataTable_Films.Columns.Add("ReleaseDate", typeof(DateTime));
            VideosDataTable_Films.Columns.Add("Popularity", typeof(double));
            VideosDataTable_Films.Columns.Add("VoteAverage", typeof(double));
            VideosDataTable_Films.Columns.Add("VoteCount", typeof(int));
            // List and object columns store the object itself in the row. FindVideo detects an
            // empty cell by testing ToString() against "", because DBNull.Value.ToString() returns
            // the empty string.
            VideosDataTable_Films.Columns.Add("BackdropPath", typeof(List<string>));
            VideosDataTable_Films.Columns.Add("PosterPath", typeof(List<string>));
            VideosDataTable_Films.Columns.Add("BackdropPathSelect", typeof(string));
            VideosDataTable_Films.Columns.Add("PosterPathSelect", typeof(string));
            VideosDataTable_Films.Columns.Add("Trailer", typeof(string));

            VideosDataTable_Films.Columns.Add("Genres", typeof(List<string>));
            VideosDataTable_Films.Columns.Add("GenresId", typeof(List<int>));
            VideosDataTable_Films.Columns.Add("Adult", typeof(bool));
            // The column name starts with a digit. It works as a row indexer key, but it is read
            // only through the indexer and never appears inside a Select filter.
            VideosDataTable_Films.Columns.Add("3D", typeof(int));
            VideosDataTable_Films.Columns.Add("ProductionCountry", typeof(List<ProductionCountry>));
            VideosDataTable_Films.Columns.Add("InfoStreams", typeof(InfoStreams));
            VideosDataTable_Films.Columns.Add("Extra", typeof(Extra));
        }

        /// <summary>
        /// Definition du Shema pour les MovieCredits.
        /// </summary>
        private static void ShemaMovieCredits()
        {
            // Each row maps one movie Id to its Credits object. AddMovieCredits keeps at most one
            // row per Id by looking the Id up before inserting.
            DataTable MovieCreditsDataTable_Credits = BDD_MovieCredits.Tables.Add("MovieCredits");

            DataColumn NumId = new DataColumn("num", typeof(int));
            NumId.AutoIncrement = true; // Active l'auto-incrémentation
            NumId.AutoIncrementSeed = NumId.AutoIncrementStep = 1; // Fixe les pas de l'incrémentation

            MovieCreditsDataTable_Credits.Columns.Add(NumId);
            MovieCreditsDataTable_Credits.Columns.Add("Id", typeof(int));
            MovieCreditsDataTable_Credits.Columns.Add("Credits", typeof(Credits));
        }

        /// <summary>
        /// Definition du Shema pour les Persons.
        /// </summary>
        private static void SchemaPerson()
        {
            // Id, SurName, LastEdit, LastExport and Overview are kept as separate columns next to
            // the full Person object in People. This lets Select filter and sort on them
            // (Person_Find by Id or name, Person_FindAll sorted by SurName) without opening the
            // object.
            DataTable PersonDataTable_Credits = BDD_Person.Tables.Add("Person");

            DataColumn NumId = new DataColumn("num", typeof(int));
            NumId.AutoIncrement = true; // Active l'auto-incrémentation
            NumId.AutoIncrementSeed = NumId.AutoIncrementStep = 1; // Fixe les pas de l'incrémentation


            PersonDataTable_Credits.Columns.Add(NumId);
            PersonDataTable_Credits.Columns.Add("Id", typeof(int));
            PersonDataTable_Credits.Columns.Add("SurName", typeof(string));
            PersonDataTable_Credits.Columns.Add("LastEdit", typeof(DateTime));
            PersonDataTable_Credits.Columns.Add("LastExport", typeof(DateTime));
            PersonDataTable_Credits.Columns.Add("People", typeof(Person));
            PersonDataTable_Credits.Columns.Add("Overview", typeof(string));

            // This table has no num column and is used as a single-row store.
            // LastExport_Person_When reads its first row, and LastExport_Person_Update either adds
            // that row or overwrites it.
            DataTable Person_PersonInfoExport = BDD_Person.Tables.Add("PersonInfoExport");
            Person_PersonInfoExport.Columns.Add("LastExport", typeof(DateTime));

            // Letter is an uppercased key: a first letter or the first three characters of a
            // person's name. LastEdit is refreshed by Letter_Update_LastEditToNow whenever a
            // person under that key is added, edited or deleted.
            DataTable Person_LetterPersonExport = BDD_Person.Tables.Add("LetterPersonExport");
            Person_LetterPersonExport.Columns.Add("Letter", typeof(string));
            Person_LetterPersonExport.Columns.Add("LastEdit", typeof(DateTime));
            Person_LetterPersonExport.Columns.Add("LastExport", typeof(DateTime));
            Person_LetterPersonExport.Columns.Add("PathExport", typeof(string));


        }

        /// <summary>
        /// Definition du Shema pour les FilmsPerso.
        /// </summary>
        private static void ShemaFilmsPerso()
        {
            // Each row holds one custom Genre object in GenresPerso. The Genre's own Id is not the
            // num column; Add_GenresPerso derives it from num plus 1000000.
            DataTable FilmsPersoDataTable_Genres = BDD_FilmsPerso.Tables.Add("Genres");


            DataColumn NumId = new DataColumn("num", typeof(int));
            NumId.AutoIncrement = true; // Active l'auto-incrémentation
            NumId.AutoIncrementSeed = NumId.AutoIncrementStep = 1; // Fixe les pas de l'incrémentation

            FilmsPersoDataTable_Genres.Columns.Add(NumId);
            FilmsPersoDataTable_Genres.Columns.Add("GenresPerso", typeof(Genre));
        }

        /// <summary>
        /// Definition du Shema pour les FilmsMultiCD.
        /// </summary>
        private static void ShemaFilmsMultiCD()
        {
            // One row per movie Id that spans several files. Nums collects the num values of the
            // Videos rows belonging to it, and DurationSTotal is the running sum of their
            // durations.
            DataTable MultiCDDataTable_Films = BDD_FilmsMultiCD.Tables.Add("Films");


            DataColumn NumId = new DataColumn("num", typeof(int));
            NumId.AutoIncrement = true; // Active l'auto-incrémentation
            NumId.AutoIncrementSeed = NumId.AutoIncrementStep = 1; // Fixe les pas de l'incrémentation

            MultiCDDataTable_Films.Columns.Add(NumId);
            MultiCDDataTable_Films.Columns.Add("Id", typeof(int));
            MultiCDDataTable_Films.Columns.Add("Nums", typeof(List<int>));
            MultiCDDataTable_Films.Columns.Add("DurationSTotal", typeof(int));


        }

        /// <summary>
        /// Definition du Shema pour les serie TV.
        /// </summary>
        private static void ShemaSeries()
        {

            // One row per episode file. ShowId, Saison and Episode tie the file to an EpisodeXML
            // inside the stored ShowXML of the Show table.
            DataTable SeriesDataTable_File = BDD_TvShows.Tables.Add("Files");

            DataColumn NumId = new DataColumn("num", typeof(int));
            NumId.AutoIncrement = true; // Active l'auto-incrémentation
            NumId.AutoIncrementSeed = NumId.AutoIncrementStep = 1; // Fixe les pas de l'incrémentation

            SeriesDataTable_File.Columns.Add(NumId);
            SeriesDataTable_File.Columns.Add("NameFile", typeof(string));
            SeriesDataTable_File.Columns.Add("FullPath", typeof(string));
            SeriesDataTable_File.Columns.Add("RealFileName", typeof(string));
            SeriesDataTable_File.Columns.Add("RealFileExtention", typeof(string));
            SeriesDataTable_File.Columns.Add("PathDune", typeof(string));
            SeriesDataTable_File.Columns.Add("Name", typeof(string));
            SeriesDataTable_File.Columns.Add("ShowId", typeof(int));
            SeriesDataTable_File.Columns.Add("Saison", typeof(int));
            SeriesDataTable_File.Columns.Add("Episode", typeof(int));
            SeriesDataTable_File.Columns.Add("InfoStreamOfVideo", typeof(InfoStreams));


            // NameUcase holds the show name in upper case, so that Show_Find(string) can compare
            // against an uppercased query. The show's episodes live inside the ShowXML in
            // InfosShow, not in a table of their own.
            DataTable SeriesDataTable_Show = BDD_TvShows.Tables.Add("Show");

            DataColumn NumId1 = new DataColumn("num", typeof(int));
            NumId1.AutoIncrement = true; // Active l'auto-incrémentation
            NumId1.AutoIncrementSeed = NumId1.AutoIncrementStep = 1; // Fixe les pas de l'incrémentation

            SeriesDataTable_Show.Columns.Add(NumId1);
            SeriesDataTable_Show.Columns.Add("Id", typeof(int));
            SeriesDataTable_Show.Columns.Add("NameUcase", typeof(string));
            SeriesDataTable_Show.Columns.Add("InfosShow", typeof(ShowXML));

            // The season number exists only inside the SeasonXML object. Season_Find therefore
            // filters on ShowId and then scans the matching rows in code.
            DataTable SeriesDataTable_Season = BDD_TvShows.Tables.Add("Season");

            DataColumn NumId2 = new DataColumn("num", typeof(int));
            NumId2.AutoIncrement = true; // Active l'auto-incrémentation
            NumId2.AutoIncrementSeed = NumId2.AutoIncrementStep = 1; // Fixe les pas de l'incrémentation

            SeriesDataTable_Season.Columns.Add(NumId2);
            SeriesDataTable_Season.Columns.Add("ShowId", typeof(int));
            SeriesDataTable_Season.Columns.Add("InfosSeason", typeof(SeasonXML));


        }

        /// <summary>
        /// Sauvegarde la BDD en local. (Les differents Xml)
        /// </summary>
        public static void Sauve_DB()
        {
            // If nothing was loaded yet, the datasets are still empty, so saving now would
            // overwrite the files with no rows. Loading first makes a save before any other access
            // write the files back with their current content.
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // Only five of the six datasets are written; the multi-CD dataset is absent from this
            // list. Deleted rows are not written, because WriteXml outputs the current row
            // versions.
            BDD_Videos.WriteXml(FichierData_Videos + ".xml");
            BDD_MovieCredits.WriteXml(FichierData_MovieCredits + ".xml");
            BDD_Person.WriteXml(FichierData_Person + ".xml");
            BDD_TvShows.WriteXml(FichierData_TvShows + ".xml");
            BDD_FilmsPerso.WriteXml(FichierData_FilmsPerso + ".xml");
        }

        /// <summary>
        /// Ajoute une video dans la BDD si elle n'éxiste pas deja.
        /// </summary>
        /// <param name="LaVideo">Video à ajouter.</param>
        public static void AddVideo(Video LaVideo)
        {
            // FindVideo returns a Video read from the row whose FullPath equals the request. A
            // returned FullPath equal to the requested one means the file is already stored, and
            // nothing is added. A video stored under that path is therefore never duplicated.
            if (FindVideo(LaVideo).FullPath != LaVideo.FullPath)
            {
                // Example: if two other rows already carry Id 550, the result has length 2 and the
                // new row gets Id_Index 2. When there are no such rows, or the Id is 0, the result
                // is null and the caller's Id_Index is kept as given.
                Video[] TheVideos = BaseDeDonnees.FindVideoWithSameID(LaVideo);
                if (TheVideos != null)
                {
                    LaVideo.Id_Index = TheVideos.Length;
                }
                // NewRow fills the auto-increment num, but the row does not join the table until
                // Rows.Add at the end of this block. Every column is assigned before that point.
                DataRow LigneVideos = BaseDeDonnees.BDD_Videos.Tables["Videos"].NewRow();
                LigneVideos["Adult"] = LaVideo.Adult;
                LigneVideos["BackdropPath"] = LaVideo.BackdropPath;
                LigneVideos["FullPath"] = LaVideo.FullPath;
                LigneVideos["RealFileName"] = LaVideo.RealFileName;
                LigneVideos["RealFileExtention"] = LaVideo.RealFileExtention;
                LigneVideos["PathDune"] = LaVideo.PathDune;
                LigneVideos["Genres"] = LaVideo.Genres;
                LigneVideos["GenresId"] = LaVideo.GenresId;
                LigneVideos["Id"] = LaVideo.Id;
                LigneVideos["Id_Index"] = LaVideo.Id_Index;
                LigneVideos["ImdbId"] = LaVideo.ImdbId;
                LigneVideos["NameFile"] = LaVideo.NameFile;
                LigneVideos["Overview"] = LaVideo.Overview;
                LigneVideos["OriginalTitle"] = LaVideo.OriginalTitle;
                LigneVideos["Tagline"] = LaVideo.Tagline;
                LigneVideos["Popularity"] = LaVideo.Popularity;
                LigneVideos["PosterPath"] = LaVideo.PosterPath;
                // A missing release date is replaced on the caller's object by the default
                // DateTime (DateTime.MinValue). Because of this, the ReleaseDate cell always holds
                // a value, and FindVideo can cast it without a try block.
                if (!LaVideo.ReleaseDate.HasValue)
                {
                    LaVideo.ReleaseDate = (DateTime?)new DateTime();
                }
                LigneVideos["ReleaseDate"] = LaVideo.ReleaseDate;
                LigneVideos["LastEdit"] = DateTime.Now;
                // An untitled video is listed under its file name. Both branches trim, so titles
                // are stored without surrounding spaces, and FindCollectionVideos can sort on them
                // with "Title ASC".
                if (LaVideo.Title != null)
                {
                    LigneVideos["Title"] = LaVideo.Title.Trim();
                }
                else
                {
                    LigneVideos["Title"] = LaVideo.NameFile.Trim();
                }
                LigneVideos["VoteAverage"] = LaVideo.VoteAverage;
                LigneVideos["VoteCount"] = LaVideo.VoteCount;
                LigneVideos["ProductionCountry"] = LaVideo.ProductionCountry;
                LigneVideos["3D"] = LaVideo._3D;
                LigneVideos["Type"] = LaVideo.Type;
                LigneVideos["InfoStreams"] = LaVideo.InfosVideo;
                LigneVideos["BackdropPathSelect"] = LaVideo.BackdropPathSelect;
                LigneVideos["PosterPathSelect"] = LaVideo.PosterPathSelect;
                LigneVideos["Trailer"] = LaVideo.Trailer;
                // DateAdded is set to now on every insert, even when the caller supplied an Extra,
                // so any earlier DateAdded is overwritten. The caller's Video keeps the same Extra
                // object that is stored in the row.
                if (LaVideo.Extra == null)
                {
                    LaVideo.Extra = new Extra();
                }
                LaVideo.Extra.DateAdded = DateTime.Now;
                LigneVideos["Extra"] = LaVideo.Extra;


                // The row is only in memory at this point. It reaches Videos.xml on the next
                // Sauve_DB.
                BaseDeDonnees.BDD_Videos.Tables["Videos"].Rows.Add(LigneVideos);
            }
        }

        /// <summary>
        /// Recherche toutes les videos qui ont le meme Id dans TMDB.
        /// </summary>
        /// <param name="LaVideo"></param>
        /// <returns></returns>
        public static Video[] FindVideoWithSameID(Video LaVideo)
        {
            // Returns every other stored video sharing this video's nonzero Id, or null when there
            // are none. AddVideo and UpdateVideo use the count of the result as the next Id_Index.
            if (BDDChargee == false)
            {
                Charge_DB();
            }
            Video[] ReturnVideos = new Video[0];
            // VideoTemp only carries the path into FindVideo. Each loop pass replaces it with the
            // new object FindVideo returns, so the array entries are distinct objects.
            Video VideoTemp = new Video("", "", Video.LeType.Film);
            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "Id = " + LaVideo.Id.ToString() + " AND Id <> 0 AND FullPath <> '" + LaVideo.FullPath.Replace("'", "''") + "'";
            // Example: for Id 550 and path D:\a.mkv, the filter is "Id = 550 AND Id <> 0 AND
            // FullPath <> 'D:\a.mkv'". The video itself is left out, and an Id of 0 matches
            // nothing. Any single quote in the path is doubled so that it stays inside the string
            // literal.
            DataRow[] ResultatVideos = BaseDeDonnees.BDD_Videos.Tables["Videos"].Select(select);
            if (ResultatVideos.Length != 0)
            {
                for (int i = 0; i < ResultatVideos.Length; i++) // Pour chaque ligne
                {
                    VideoTemp.FullPath = (string)ResultatVideos[i]["FullPath"];
                    // Each matching row is reread in full through FindVideo(Video). This is one
                    // extra Select per match, but it gives a fully populated Video rather than the
                    // lone FullPath read here.
                    VideoTemp = BaseDeDonnees.FindVideo(VideoTemp);
                    Array.Resize(ref ReturnVideos, ReturnVideos.Length + 1);
                    ReturnVideos[ReturnVideos.Length - 1] = VideoTemp;
                }
            }
            // Callers test for null, not for length 0. An empty result is therefore returned as
            // null.
            if (ReturnVideos.Length == 0)
            {
                ReturnVideos = null;
            }
            return ReturnVideos;
        }

        /// <summary>
        /// Recherche dans la BDD une video par son chemin complet.
        /// </summary>
        /// <param name="Fullpath"></param>
        /// <returns></returns>
        public static Video FindVideo(string Fullpath)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }
            // A throwaway Video carries only the path into FindVideo(Video). When no row matches,
            // the result is the blank Video built there.
            return BaseDeDonnees.FindVideo(new Video("", "", MyDuneVideo.Video.LeType.Film) { FullPath = Fullpath });
        }

        /// <summary>
        /// Recherche dans la BDD une video par son Numero.
        /// </summary>
        /// <param name="num">Numero de la videos.</param>
        /// <returns></returns>
        public static Video FindVideo(int num)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }
            Video VideoTemp = new Video("", "", MyDuneVideo.Video.LeType.Film);
            // num is the auto-increment key of the Videos table. VideoBasic.num values from
            // FindCollectionVideos can be passed here to get the full record back.
            string select = "num = " + num.ToString();
            DataRow[] ResultatVideos = BaseDeDonnees.BDD_Videos.Tables["Videos"].Select(select);
            if (ResultatVideos.Length != 0)
            {
                VideoTemp.FullPath = (string)ResultatVideos[0]["FullPath"];
                VideoTemp = BaseDeDonnees.FindVideo(VideoTemp);
            }
            // When no row has this num, the freshly built blank Video is returned, not null.
            // Callers must tell "not found" apart by looking at its fields.
            return VideoTemp;
        }

        /// <summary>
        /// Recherche dans la BDD une video par son Orignal titre (Attention ca peu renvoyer plusieurs vidéos si elles sont sous titrées différement !!!!!).
        /// </summary>
        /// <param name="OriginalTitle">Titre original de la videos.</param>
        /// <returns></returns>
        public static Video[] FindVideoByOriginalTitle(string OriginalTitle)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }
            Video[] ReturnVideos = new Video[0];
            // The same movie can be stored as several files, for example with different subtitles,
            // so every row whose OriginalTitle equals the argument is returned. Doubling quotes
            // turns a title such as L'Ours into the literal 'L''Ours'. The argument must not be
            // null, since Replace is called on it.
            string select = "OriginalTitle = '" + OriginalTitle.Replace("'", "''") + "'";
            DataRow[] ResultatVideos = BaseDeDonnees.BDD_Videos.Tables["Videos"].Select(select);
            if (ResultatVideos.Length != 0)
            {
                Video VideoTemp = new Video("", "", MyDuneVideo.Video.LeType.Film);
                for (int i = 0; i < ResultatVideos.Length; i++) // Pour chaque ligne
                {
                    VideoTemp.FullPath = (string)ResultatVideos[i]["FullPath"];
                    // As in FindVideoWithSameID, each hit is rebuilt from its FullPath so that the
                    // caller receives complete Video objects.
                    VideoTemp = BaseDeDonnees.FindVideo(VideoTemp);
                    Array.Resize(ref ReturnVideos, ReturnVideos.Length + 1);
                    ReturnVideos[ReturnVideos.Length - 1] = VideoTemp;
                }
            }
            if (ReturnVideos.Length == 0)
            {
                // null, not an empty array, signals no match. RemovePersonWithoutVideo relies on
                // this null test.
                ReturnVideos = null;
            }
            return ReturnVideos;
        }

        /// <summary>
        /// Recherche dans la BDD une video par son chemin complet.
        /// </summary>
        /// <param name="LaVideo">Requete contenant le chemin complet de la video.</param>
        /// <returns></returns>
        public static Video FindVideo(Video LaVideo)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }
            Video VideoTemp = new Video("", "", MyDuneVideo.Video.LeType.Film);
            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "FullPath = '" + LaVideo.FullPath.Replace("'", "''") + "'";
            // FullPath is treated as the unique key of a video. If several rows ever held the same
            // path, only the first returned by Select would be read.
            DataRow[] ResultatVideos = BaseDeDonnees.BDD_Videos.Tables["Videos"].Select(select);
            if (ResultatVideos.Length != 0)
            {
                #region Affectations des proprietées

                // This first group of casts has no try block. Every row created by AddVideo has
                // these cells filled (ReleaseDate is defaulted there), so a DBNull cell in them
                // would throw to the caller.
                VideoTemp.num = (int)ResultatVideos[0]["num"];
                // C'est Toujours rempli donc pas de "Try"
                VideoTemp.Adult = (bool)ResultatVideos[0]["Adult"];
                VideoTemp.FullPath = (string)ResultatVideos[0]["FullPath"];
                VideoTemp.RealFileName = (string)ResultatVideos[0]["RealFileName"];
                VideoTemp.RealFileExtention = (string)ResultatVideos[0]["RealFileExtention"];
                VideoTemp.PathDune = (string)ResultatVideos[0]["PathDune"];
                VideoTemp.Id = (long)ResultatVideos[0]["Id"];
                VideoTemp.Id_Index = (long)ResultatVideos[0]["Id_Index"];
                // DBNull.Value.ToString() is "", so this test skips empty cells and leaves the
                // Video's own default in place.
                if (ResultatVideos[0]["ImdbId"].ToString() != "")
                {
                    VideoTemp.ImdbId = (string)ResultatVideos[0]["ImdbId"];
                }
                VideoTemp.NameFile = (string)ResultatVideos[0]["NameFile"];
                VideoTemp.Popularity = (double)ResultatVideos[0]["Popularity"];
                VideoTemp.ReleaseDate = (DateTime)ResultatVideos[0]["ReleaseDate"];
                // A row without a LastEdit value is read as edited now, instead of failing the
                // whole lookup.
                try
                {
                    VideoTemp.LastEdit = (DateTime)ResultatVideos[0]["LastEdit"];
                }
                catch
                {
                    VideoTemp.LastEdit = DateTime.Now;
                }
                VideoTemp.VoteAverage = (double)ResultatVideos[0]["VoteAverage"];
                VideoTemp.VoteCount = (int)ResultatVideos[0]["VoteCount"];
                VideoTemp.Type = (Video.LeType)ResultatVideos[0]["Type"];
                // From here on, each optional column sits in its own try block. A cell that cannot
                // be cast only leaves that one property at its default, while the rest of the
                // record is still read.
                try
                {
                    if (ResultatVideos[0]["ProductionCountry"].ToString() != "")
                    {
                        VideoTemp.ProductionCountry = (List<ProductionCountry>)ResultatVideos[0]["ProductionCountry"];
                    }

                }
                catch { }
                try
                {
                    if (ResultatVideos[0]["InfoStreams"].ToString() != "")
                    {
                        VideoTemp.InfosVideo = (InfoStreams)ResultatVideos[0]["InfoStreams"];
                    }

                }
                catch { }
                try
                {
                    if (ResultatVideos[0]["Title"].ToString() != "")
                    {
                        VideoTemp.Title = ((string)ResultatVideos[0]["Title"]).Trim();
                    }
                }
                catch { }
                try
                {
                    if (ResultatVideos[0]["Tagline"].ToString() != "")
                    {
                        VideoTemp.Tagline = (string)ResultatVideos[0]["Tagline"];
                    }
                }
                catch { }
                try
                {
                    // AddVideo always writes _3D, but rows loaded from older files may lack the
                    // cell, and the empty catch then leaves _3D at its default.
                    VideoTemp._3D = (int)ResultatVideos[0]["3D"];
                }
                catch { }

                try
                {
                    if (ResultatVideos[0]["Trailer"].ToString() != "")
                    {
                        VideoTemp.Trailer = (string)ResultatVideos[0]["Trailer"];
                    }
                }
                catch { }
                try
                {
                    if (ResultatVideos[0]["PosterPath"].ToString() != "")
                    {
                        VideoTemp.PosterPath = (List<string>)ResultatVideos[0]["PosterPath"];
                    }
                }
                catch { }
                try
                {
                    if (ResultatVideos[0]["Overview"].ToString() != "")
                    {
                        VideoTemp.Overview = (string)ResultatVideos[0]["Overview"];
                    }
                }
                catch { }
                try
                {
                    if (ResultatVideos[0]["OriginalTitle"].ToString() != "")
                    {
                        VideoTemp.OriginalTitle = (string)ResultatVideos[0]["OriginalTitle"];
                    }
                }
                catch { }
                try
                {
                    if (ResultatVideos[0]["BackdropPath"].ToString() != "")
                    {
                        VideoTemp.BackdropPath = (List<string>)ResultatVideos[0]["BackdropPath"];
                    }
                }
                catch { }
                try
                {
                    if (ResultatVideos[0]["Genres"].ToString() != "")
                    {
                        VideoTemp.Genres = (List<string>)ResultatVideos[0]["Genres"];
                    }
                }
                catch { }
                // Unlike its neighbours, GenresId is read outside a try block. A stored value that
                // is not a List<int> makes the whole lookup throw.
                if (ResultatVideos[0]["GenresId"].ToString() != "")
                {
                    VideoTemp.GenresId = (List<int>)ResultatVideos[0]["GenresId"];
                }

                try
                {
                    if (ResultatVideos[0]["PosterPathSelect"].ToString() != "")
                    {
                        VideoTemp.PosterPathSelect = (string)ResultatVideos[0]["PosterPathSelect"];
                    }
                }
                catch { }
                try
                {
                    if (ResultatVideos[0]["BackdropPathSelect"].ToString() != "")
                    {
                        VideoTemp.BackdropPathSelect = (string)ResultatVideos[0]["BackdropPathSelect"];
                    }
                }
                catch { }
                // Extra is never left null on the returned Video. An empty or unreadable cell
                // yields a new Extra, so callers can set Extra.DateAdded and similar fields
                // without a null check.
                try
                {
                    if (ResultatVideos[0]["Extra"].ToString() != "")
                    {
                        VideoTemp.Extra = (Extra)ResultatVideos[0]["Extra"];
                    }
                    else
                    {
                        VideoTemp.Extra = new Extra();
                    }
                }
                catch
                {
                    VideoTemp.Extra = new Extra();
                }

                #endregion
            }
            return VideoTemp;

        }

        /// <summary>
        /// Met a jour une video dans la BDD.
        /// </summary>
        /// <param name="Lavideo">Video à mettre a jour.</param>
        public static void UpdateVideo(Video Lavideo, string NewFullPath = "", string OldNameFile = "", string NewNameFile = "")
        {
            // Updates the row whose FullPath equals the video's current path, or inserts the video
            // through AddVideo when no such row exists. NewFullPath, OldNameFile and NewNameFile
            // together describe a rename; with the default empty NewFullPath the path columns are
            // left alone.
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "FullPath = '" + Lavideo.FullPath.Replace("'", "''") + "'";
            // The lookup always uses the video's old path. Any rename value is written into the
            // row only after the row has been found.
            DataRow[] ResultatVideos = BaseDeDonnees.BDD_Videos.Tables["Videos"].Select(select);
            if (ResultatVideos.Length != 0) // C'est donc existant !
            {
                // On met a jour
                if (NewFullPath != "")
                {
                    // Example: renaming a.mkv to b.mkv with NewFullPath D:\b.mkv stores D:\b.mkv
                    // as FullPath, replaces a.mkv with b.mkv inside PathDune, and sets
                    // RealFileName to b.mkv. The Lavideo object itself keeps its old FullPath.
                    ResultatVideos[0]["FullPath"] = NewFullPath;
                    ResultatVideos[0]["PathDune"] = Lavideo.PathDune.Replace(OldNameFile, NewNameFile);
                    ResultatVideos[0]["RealFileName"] = NewNameFile;
                }
                ResultatVideos[0]["Adult"] = Lavideo.Adult;
                // A video that is getting its first nonzero Id receives an Id_Index equal to the
                // count of other videos already holding that Id, unless the caller already set
                // one. The row itself still has Id 0 at this point, so it does not count itself.
                if ((long)ResultatVideos[0]["Id"] == 0 & Lavideo.Id != 0)
                {
                    Video[] TheVideos = BaseDeDonnees.FindVideoWithSameID(Lavideo);
                    if (TheVideos != null && Lavideo.Id_Index == 0)
                    {
                        Lavideo.Id_Index = TheVideos.Length;
                    }
                }
                ResultatVideos[0]["Id"] = Lavideo.Id;
                ResultatVideos[0]["Id_Index"] = Lavideo.Id_Index;
                ResultatVideos[0]["ImdbId"] = Lavideo.ImdbId;
                ResultatVideos[0]["NameFile"] = Lavideo.NameFile;
                ResultatVideos[0]["Popularity"] = Lavideo.Popularity;
                ResultatVideos[0]["ReleaseDate"] = Lavideo.ReleaseDate;
                ResultatVideos[0]["VoteAverage"] = Lavideo.VoteAverage;
                ResultatVideos[0]["VoteCount"] = Lavideo.VoteCount;
                ResultatVideos[0]["Type"] = Lavideo.Type;
                ResultatVideos[0]["ProductionCountry"] = Lavideo.ProductionCountry;
                ResultatVideos[0]["InfoStreams"] = Lavideo.InfosVideo;
                // Unlike AddVideo, the title is written as given, with no trimming and no fallback
                // to the file name.
                ResultatVideos[0]["Title"] = Lavideo.Title;
                ResultatVideos[0]["Tagline"] = Lavideo.Tagline;
                ResultatVideos[0]["3D"] = Lavideo._3D;
                ResultatVideos[0]["PosterPath"] = Lavideo.PosterPath;
                ResultatVideos[0]["Overview"] = Lavideo.Overview;
                ResultatVideos[0]["OriginalTitle"] = Lavideo.OriginalTitle;
                ResultatVideos[0]["BackdropPath"] = Lavideo.BackdropPath;
                ResultatVideos[0]["Genres"] = Lavideo.Genres;
                ResultatVideos[0]["GenresId"] = Lavideo.GenresId;
                ResultatVideos[0]["PosterPathSelect"] = Lavideo.PosterPathSelect;
                ResultatVideos[0]["BackdropPathSelect"] = Lavideo.BackdropPathSelect;
                ResultatVideos[0]["Trailer"] = Lavideo.Trailer;
                // LastEdit comes from the caller and is not set to now here. A caller that wants
                // the edit time recorded must set it on the Video first.
                ResultatVideos[0]["LastEdit"] = Lavideo.LastEdit;
                ResultatVideos[0]["Extra"] = Lavideo.Extra;
            }
            else
            {
                // An update of an unknown path falls back to an insert. In that case the rename
                // arguments are ignored, and AddVideo stamps LastEdit and DateAdded with the
                // current time.
                AddVideo(Lavideo);
            }
        }

        /// <summary>
        /// Supprime une video dans la BDD.
        /// </summary>
        /// <param name="Lavideo">Video à supprimer.</param>
        public static void DeleteVideo(Video Lavideo)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "FullPath = '" + Lavideo.FullPath.Replace("'", "''") + "'";
            // The row is found by its exact full path, with quotes doubled as in the other path
            // lookups.
            DataRow[] ResultatVideos = BaseDeDonnees.BDD_Videos.Tables["Videos"].Select(select);
            if (ResultatVideos.Length != 0) // C'est donc existant !
            {
                // DataRow.Delete removes a newly added row at once and marks a loaded row as
                // deleted. Either way, later Select calls and the next Sauve_DB no longer see it.
                ResultatVideos[0].Delete();
            }
        }

        /// <summary>
        /// Recupere la liste complete des videos dans les videos qui permetent de lister les films.
        /// </summary>
        /// <param name="LeType">All, Film ou Serie.</param>
        /// <param name="Select">Une requete facultative pour select.</param>
        /// <returns></returns>
        public static VideoBasic[] FindCollectionVideos(VideoBasic.LeType LeType = VideoBasic.LeType.All, string Select = "FullPath <> ''")
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            #region Select si le type n'est pas All
            string select;
            // The type filter is appended with "and", so Select must be a complete filter
            // expression on its own. Example: the defaults with LeType Film give "FullPath <> ''
            // and Type=0". All, and any other value, uses Select unchanged.
            switch (LeType)
            {
                case VideoBasic.LeType.Film:
                    {
                        select = Select + " and Type=0";
                        break;
                    }
                case VideoBasic.LeType.Serie:
                    {
                        select = Select + " and Type=1";
                        break;
                    }
                case VideoBasic.LeType.Other:
                    {
                        select = Select + " and Type=2";
                        break;
                    }
                default:
                    {
                        select = Select;
                        break;
                    }
            }
            #endregion

            // The rows come back sorted by Title ascending, so the returned array is in title
            // order.
            DataRow[] ResultatVideos = BaseDeDonnees.BDD_Videos.Tables["Videos"].Select(select, "Title ASC");


            // The array is sized to the match count up front, so an empty result gives an empty
            // array rather than null.
            VideoBasic[] LesVideos = new VideoBasic[ResultatVideos.Length];

            if (ResultatVideos.Length != 0)
            {
                for (int i = 0; i < ResultatVideos.Length; i++) // Pour chaque ligne
                {
                    // Creation d'une video
                    LesVideos[i] = new VideoBasic();
                    LesVideos[i].num = (int)ResultatVideos[i]["num"];
                    try
                    {
                        // The list title falls back to the file name when Title is empty. A failed
                        // cast or trim falls back the same way through the catch.
                        if (ResultatVideos[i]["Title"].ToString() != "")
                        {
                            LesVideos[i].Title = (string)ResultatVideos[i]["Title"];
                        }
                        else
                        {
                            LesVideos[i].Title = (string)ResultatVideos[i]["NameFile"];
                        }
                        LesVideos[i].Title = LesVideos[i].Title.Trim();
                    }
                    catch
                    {
                        LesVideos[i].Title = (string)ResultatVideos[i]["NameFile"];
                    }
                    // The stored value is a Video.LeType, cast here to VideoBasic.LeType. The two
                    // enums must keep matching numeric values for this cast to hold.
                    LesVideos[i].Type = (VideoBasic.LeType)ResultatVideos[i]["Type"];
                    //  C'est Toujours rempli donc pas de "Try"
                    LesVideos[i].Adult = (bool)ResultatVideos[i]["Adult"];
                    try
                    {
                        LesVideos[i]._3D = (int)ResultatVideos[i]["3D"];
                    }
                    catch { }
                    try
                    {
                        LesVideos[i].LastEdit = (DateTime)ResultatVideos[i]["LastEdit"];
                    }
                    catch { }
                    // FullPath is read without a guard. Every row passing the default filter has a
                    // non-empty path, and it is the key used to reopen the full record with
                    // FindVideo.
                    LesVideos[i].FullPath = (string)ResultatVideos[i]["FullPath"];
                    try
                    {
                        // Rows from older files may lack these two cells, so they fall back to
                        // empty strings instead of null.
                        LesVideos[i].RealFileName = (string)ResultatVideos[i]["RealFileName"];
                    }
                    catch
                    {
                        LesVideos[i].RealFileName = "";
                    }
                    try
                    {
                        LesVideos[i].RealFileExtention = (string)ResultatVideos[i]["RealFileExtention"];
                    }
                    catch
                    {
                        LesVideos[i].RealFileExtention = "";
                    }
                }
            }
            return LesVideos;
        }

        /// <summary>
        /// Add un MovieCredits a la base de donnée.
        /// </summary>
        /// <param name="Credits"></param>
        public static void AddMovieCredits(Credits Credits)
        {

            // FindCredits reads Credits.Id, so the argument must not be null here. A
            // MovieCreditsClass whose Credits is still null means no row exists yet for that Id.
            MovieCreditsClass TempCredits = BaseDeDonnees.FindCredits(Credits);


            if (TempCredits.Credits == null)
            {
                DataRow LigneMovieCredits = BaseDeDonnees.BDD_MovieCredits.Tables["MovieCredits"].NewRow();
                // Only the Id and the Credits object are stored. num comes from the table's
                // auto-increment.
                LigneMovieCredits["Id"] = Credits.Id;

                if (Credits != null)
                {
                    if (Credits.Cast != null)
                    {
                        // Empty roles and jobs are replaced with translated placeholders on the
                        // caller's own Credits object before it is stored. A null Character or Job
                        // is left as null.
                        for (int i = 0; i < Credits.Cast.Count; i++)
                        {
                            if (Credits.Cast[i].Character != null)
                            {
                                if (Credits.Cast[i].Character == "")
                                {
                                    Credits.Cast[i].Character = Dico.Trad("Unknown role");
                                }
                            }
                        }
                    }
                    if (Credits.Crew != null)
                    {
                        for (int i = 0; i < Credits.Crew.Count; i++)
                        {
                            if (Credits.Crew[i].Job != null)
                            {
                                if (Credits.Crew[i].Job == "")
                                {
                                    Credits.Crew[i].Job = Dico.Trad("Unknown job");
                                }
                            }
                        }
                    }
                }
                // The row holds a reference to this same Credits object, so the placeholders
                // applied above are part of the stored data.
                LigneMovieCredits["Credits"] = Credits;

                BaseDeDonnees.BDD_MovieCredits.Tables["MovieCredits"].Rows.Add(LigneMovieCredits);
            } // Fin de la recherche si existant !
        }

        /// <summary>
        /// Recherche dans la BDD un Credits par son ID.
        /// </summary>
        /// <param name="Id">ID du Credits</param>
        /// <returns></returns>
        public static MovieCreditsClass FindCredits(int Id)
        {
            Credits FilmCreditsTemp = new Credits();
            FilmCreditsTemp.Id = Id;

            // Id 0 means no known movie. It returns an empty MovieCreditsClass without touching
            // the tables or triggering Charge_DB.
            if (Id == 0)
            {
                return new MovieCreditsClass();
            }

            return BaseDeDonnees.FindCredits(FilmCreditsTemp);
        }

        /// <summary>
        /// Recherche dans la BDD un Credits par son ID.
        /// </summary>
        /// <param name="Credits">Requete contenant l'ID du film.</param>
        /// <returns></returns>
        public static MovieCreditsClass FindCredits(Credits Credits)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            MovieCreditsClass TempCredits = new MovieCreditsClass();

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "Id = " + Credits.Id;
            // Only Credits.Id goes into the filter. Since it is an int, it needs no quoting.
            DataRow[] ResultatMovieCredits = BaseDeDonnees.BDD_MovieCredits.Tables["MovieCredits"].Select(select);
            if (ResultatMovieCredits.Length != 0)
            {
                #region Affectations des proprietées

                // The column is named "num" in the schema. The lookup with "Num" still works,
                // because DataTable column lookup ignores case when no two columns differ only by
                // case.
                TempCredits.Num = (int)ResultatMovieCredits[0]["Num"];
                TempCredits.Id = (int)ResultatMovieCredits[0]["Id"];
                TempCredits.Credits = (Credits)ResultatMovieCredits[0]["Credits"];

                // The same placeholder substitution as in AddMovieCredits is applied on every
                // read, to the stored object itself. Credits saved before the substitution existed
                // are normalised as they are read.
                if (TempCredits.Credits != null)
                {
                    if (TempCredits.Credits.Cast != null)
                    {
                        for (int i = 0; i < TempCredits.Credits.Cast.Count; i++)
                        {
                            if (TempCredits.Credits.Cast[i].Character != null)
                            {
                                if (TempCredits.Credits.Cast[i].Character == "")
                                {
                                    TempCredits.Credits.Cast[i].Character = Dico.Trad("Unknown role");
                                }
                            }
                        }
                    }
                    if (TempCredits.Credits.Crew != null)
                    {
                        for (int i = 0; i < TempCredits.Credits.Crew.Count; i++)
                        {
                            if (TempCredits.Credits.Crew[i].Job != null)
                            {
                                if (TempCredits.Credits.Crew[i].Job == "")
                                {
                                    TempCredits.Credits.Crew[i].Job = Dico.Trad("Unknown job");
                                }
                            }
                        }
                    }
                }
                #endregion
            } // Fin de la recherche si existant !

            return TempCredits;
        }

        /// <summary>
        /// Ajoute un genre dans la base. S'il existe on ne fait rien !
        /// </summary>
        /// <param name="New_Genre"></param>
        public static void Add_GenresPerso(string New_Genre)
        {
            Genre theGenrePerso = new Genre();
            theGenrePerso.Name = New_Genre;

            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // A name is added only once. Find_GenrePerso compares names exactly, so names
            // differing only by case count as different genres.
            if (Find_GenrePerso(New_Genre) == null)
            {
                DataRow LigneForm_Menu_Home = BaseDeDonnees.BDD_FilmsPerso.Tables["Genres"].NewRow();

                // The Genre Id is the num of the last existing row plus 1000000. Example: with
                // rows numbered 1 to 3 the new genre gets Id 1000003, and with no rows it gets
                // 1000000. This keeps custom ids in a range of their own.
                theGenrePerso.Id = (LastIdForGenrePerso(New_Genre) + 1000000);
                LigneForm_Menu_Home["GenresPerso"] = theGenrePerso;

                BaseDeDonnees.BDD_FilmsPerso.Tables["Genres"].Rows.Add(LigneForm_Menu_Home);

                // Custom genres are written to FilmsPerso.xml immediately, unlike the other
                // tables, which wait for Sauve_DB.
                BaseDeDonnees.BDD_FilmsPerso.WriteXml(FichierData_FilmsPerso + ".xml");
            }
        }

        /// <summary>
        /// Recherche un genre personalisé dans la base.
        /// </summary>
        /// <param name="Genre_ToFind_Name"></param>
        /// <returns></returns>
        public static Genre Find_GenrePerso(string Genre_ToFind_Name)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            Genre IsTrue = null;
            // Verifier si ce genre n'existe pas deja |||||||||||||||||||||
            string select = "num <> 0";
            // Because num starts at 1, "num <> 0" selects every row. Each Genre object is then
            // compared in code, since its name lives inside the object and not in a column.
            DataRow[] TheGenres = BaseDeDonnees.BDD_FilmsPerso.Tables["Genres"].Select(select);
            if (TheGenres.Length != 0) // C'est donc existant !
            {
                for (int i = 0; i < TheGenres.Length; i++)
                {
                    Genre TheGenreTemp = (Genre)TheGenres[i]["GenresPerso"];
                    // C# string equality is exact and case-sensitive. The first match wins, and a
                    // copy is returned so that callers cannot change the stored Genre through it.
                    if (TheGenreTemp.Name == Genre_ToFind_Name)
                    {
                        IsTrue = new Genre();
                        IsTrue.Name = TheGenreTemp.Name;
                        IsTrue.Id = TheGenreTemp.Id;
                        break;
                    }

                }
            }
            return IsTrue;
        }

        /// <summary>
        /// Recherche un genre personalisé dans la base.
        /// </summary>
        /// <param name="Genre_ToFind_Id"></param>
        /// <returns></returns>
        public static Genre Find_GenrePerso(int Genre_ToFind_Id)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            Genre IsTrue = null;
            // Verifier si ce genre n'existe pas deja |||||||||||||||||||||
            string select = "num <> 0";
            DataRow[] TheGenres = BaseDeDonnees.BDD_FilmsPerso.Tables["Genres"].Select(select);
            if (TheGenres.Length != 0) // C'est donc existant !
            {
                for (int i = 0; i < TheGenres.Length; i++)
                {
                    Genre TheGenreTemp = (Genre)TheGenres[i]["GenresPerso"];
                    // Same scan as the name version, matching on the Genre Id (the 1000000-based
                    // value), not on the row's num.
                    if (TheGenreTemp.Id == Genre_ToFind_Id)
                    {
                        IsTrue = new Genre();
                        IsTrue.Name = TheGenreTemp.Name;
                        IsTrue.Id = TheGenreTemp.Id;
                        break;
                    }

                }
            }
            return IsTrue;
        }

        /// <summary>
        /// Renvoi tous les genres personalisés.
        /// </summary>
        /// <returns></returns>
        public static Genre[] AllGenresPerso()
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // Returns null when no custom genre exists, and otherwise the stored Genre objects
            // themselves in row order, not copies.
            Genre[] IsTrue = null;
            string select = "num <> 0";
            DataRow[] TheGenres = BaseDeDonnees.BDD_FilmsPerso.Tables["Genres"].Select(select);
            if (TheGenres.Length != 0) // C'est donc existant !
            {
                if (IsTrue == null)
                {
                    IsTrue = new Genre[0];
                }
                for (int i = 0; i < TheGenres.Length; i++)
                {
                    Genre TheGenreTemp = (Genre)TheGenres[i]["GenresPerso"];
                    // The array grows by one element per row. This is linear in cost per step,
                    // which stays modest for the short genre list.
                    Array.Resize(ref IsTrue, IsTrue.Length + 1);
                    IsTrue[IsTrue.Length - 1] = TheGenreTemp;
                }
            }
            return IsTrue;
        }

        /// <summary>
        /// Converti une liste d'ID de genre personalisé en string.
        /// </summary>
        /// <param name="ListInt"></param>
        /// <returns></returns>
        public static List<string> GenresPersoIdToString(List<int> ListInt)
        {
            // Each id is mapped to the name of the first custom genre with that Id. Unknown ids
            // are skipped, and output order follows the input. Example: [1000002, 7] with only
            // 1000002 stored gives one name. A null list gives an empty list.
            Genre[] IsTrue = AllGenresPerso();
            List<string> TheListString = new List<string>();
            if (ListInt != null)
            {
                for (int i = 0; i < ListInt.Count; i++)
                {
                    if (IsTrue != null)
                    {
                        for (int j = 0; j < IsTrue.Length; j++)
                        {
                            if (IsTrue[j].Id == ListInt[i])
                            {
                                TheListString.Add(IsTrue[j].Name);
                                break;
                            }
                        }
                    }
                }
            }
            return TheListString;
        }

        /// <summary>
        /// Renvoi le numero du dernier Genre Perso.
        /// </summary>
        /// <returns></returns>
        private static int LastIdForGenrePerso(string Genre_ToFind)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            int IsTrue = 0;
            string select = "num <> 0";
            DataRow[] TheGenres = BaseDeDonnees.BDD_FilmsPerso.Tables["Genres"].Select(select);
            if (TheGenres.Length != 0) // C'est donc existant !
            {
                // The num of the last row returned is taken as the highest one, which holds when
                // rows keep their insertion order. It returns 0 when there are no rows.
                IsTrue = (int)TheGenres[TheGenres.Length - 1]["num"];
            }
            return IsTrue;
        }

        /// <summary>
        /// Rechercher un film en C.D.
        /// </summary>
        /// <param name="TheVideo">Video en cours.</param>
        /// <returns></returns>
        public static MultiCD Find_MultiCD(Video TheVideo)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            MultiCD IsTrue = null;
            // The multi-CD row is keyed by the movie Id of the video. All files of the same movie
            // share one row.
            string select = "Id = " + TheVideo.Id.ToString();
            DataRow[] TheGenres = BaseDeDonnees.BDD_FilmsMultiCD.Tables["Films"].Select(select);
            if (TheGenres.Length != 0) // C'est donc existant !
            {
                IsTrue = new MultiCD();
                IsTrue.Id = (int)TheGenres[0]["Id"];
                // The returned Nums is the list object stored in the row. Update_MultiCD relies on
                // this when it appends to it.
                IsTrue.Nums = (List<int>)TheGenres[0]["Nums"];
                IsTrue.DurationSTotal = (int)TheGenres[0]["DurationSTotal"];

            }
            return IsTrue;
        }

        /// <summary>
        /// Ajoute un film C.D a la BDD.
        /// </summary>
        /// <param name="TheVideo"></param>
        private static void Add_MultiCD(Video TheVideo)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            MultiCD TheMultiCD = new MultiCD();
            TheMultiCD.Id = (int)TheVideo.Id;
            // Initial total: 0 without stream info. Otherwise the general duration when it is
            // nonzero, or else the first video stream's duration. Example: a general duration of 0
            // with a first stream of 2700 starts the total at 2700.
            if (TheVideo.InfosVideo == null)
            {
                TheMultiCD.DurationSTotal = 0;
            }
            else if (TheVideo.InfosVideo.GeneralInfo.DurationS != 0)
            {
                TheMultiCD.DurationSTotal = TheVideo.InfosVideo.GeneralInfo.DurationS;
            }
            else
            {
                TheMultiCD.DurationSTotal = TheVideo.InfosVideo.Videos[0].DurationS;
            }
            TheMultiCD.Nums = new List<int>();
            // The new group starts with this video's num as its only member.
            TheMultiCD.Nums.Add(TheVideo.num);

            DataRow LigneForm_Menu_Home = BaseDeDonnees.BDD_FilmsMultiCD.Tables["Films"].NewRow();
            LigneForm_Menu_Home["Id"] = TheVideo.Id;
            LigneForm_Menu_Home["Nums"] = TheMultiCD.Nums;
            LigneForm_Menu_Home["DurationSTotal"] = TheMultiCD.DurationSTotal;
            BaseDeDonnees.BDD_FilmsMultiCD.Tables["Films"].Rows.Add(LigneForm_Menu_Home);
        }

        /// <summary>
        /// Met a jour un film C.D dans la BDD.
        /// </summary>
        /// <param name="TheVideo"></param>
        public static void Update_MultiCD(Video TheVideo)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // An unknown movie Id starts a new group through Add_MultiCD. A known one gains this
            // video only if its num is not yet listed, so calling this twice for the same file
            // does not double the total.
            MultiCD TheMultiCD = Find_MultiCD(TheVideo);
            if (TheMultiCD != null)
            {
                if (TheMultiCD.Nums.Contains(TheVideo.num) == false)
                {
                    // This Add changes the list held by the row as well, since Find_MultiCD
                    // returned that same list. The assignment just below stores the same reference
                    // again.
                    TheMultiCD.Nums.Add(TheVideo.num);
                    string select = "Id = " + TheVideo.Id.ToString();
                    DataRow[] LignesMultiCD = BaseDeDonnees.BDD_FilmsMultiCD.Tables["Films"].Select(select);
                    if (LignesMultiCD.Length != 0)
                    {
                        LignesMultiCD[0]["Nums"] = TheMultiCD.Nums;
                        int DurationSTotal = (int)LignesMultiCD[0]["DurationSTotal"];
                        if (TheVideo.InfosVideo != null)
                        {
                            // Only the first video stream's duration is added, unlike Add_MultiCD,
                            // which prefers the general duration. Example: a stored total of 3000
                            // plus a stream of 2700 gives 5700. Without stream info the total is
                            // unchanged.
                            DurationSTotal = DurationSTotal + TheVideo.InfosVideo.Videos[0].DurationS;
                        }
                        LignesMultiCD[0]["DurationSTotal"] = DurationSTotal;
                    }
                }
            }
            else
            {
                Add_MultiCD(TheVideo);
            }

        }// Fin de sub

        /// <summary>
        /// Ajoute un fichier d'une serie TV dans la base.
        /// </summary>
        /// <param name="TheFileSerieTV"></param>
        public static void FileSerieTV_Add(FileSerieTV TheFileSerieTV)
        {
            // FileSerieTV_Find also runs Charge_DB when needed, so the table is loaded before
            // NewRow below. A file whose full path is already stored is not added again.
            if (FileSerieTV_Find(TheFileSerieTV.FullPath) == null)
            {
                DataRow FileSerieTVDTR = BDD_TvShows.Tables["Files"].NewRow();
                FileSerieTVDTR["NameFile"] = TheFileSerieTV.NameFile;
                FileSerieTVDTR["FullPath"] = TheFileSerieTV.FullPath;
                FileSerieTVDTR["RealFileName"] = TheFileSerieTV.RealFileName;
                FileSerieTVDTR["RealFileExtention"] = TheFileSerieTV.RealFileExtention;
                FileSerieTVDTR["PathDune"] = TheFileSerieTV.PathDune;
                FileSerieTVDTR["Name"] = TheFileSerieTV.Name;
                FileSerieTVDTR["ShowId"] = TheFileSerieTV.ShowId;
                FileSerieTVDTR["Saison"] = TheFileSerieTV.SeasonNumber;
                FileSerieTVDTR["Episode"] = TheFileSerieTV.EpisodeNumber;
                FileSerieTVDTR["InfoStreamOfVideo"] = TheFileSerieTV.InfoStreamOfVideo;

                // After the row is added, the season's last-edit time is refreshed, and the
                // matching episode, if the show is stored, gets a new Extra with DateAdded set to
                // now.
                BDD_TvShows.Tables["Files"].Rows.Add(FileSerieTVDTR);

                // Update de la saison.
                TVTools.SeasonSetLastEditToNow(TheFileSerieTV.ShowId, TheFileSerieTV.SeasonNumber);

                // Episode_Find returns the EpisodeXML held inside the stored ShowXML, so setting
                // its Extra changes the dataset directly.
                EpisodeXML TheEpisode = Episode_Find(TheFileSerieTV.ShowId, TheFileSerieTV.SeasonNumber, TheFileSerieTV.EpisodeNumber);
                if (TheEpisode != null)
                {
                    // Any previous Extra on the episode is replaced, not just its date.
                    TheEpisode.Extra = new Extra_of_Show();
                    TheEpisode.Extra.DateAdded = DateTime.Now;
                }
            }
        }


        /// <summary>
        /// Supprime un fichier d'une serie TV dans la base.
        /// </summary>
        /// <param name="TheFileSerieTV"></param>
        public static void FileSerieTV_Delete(FileSerieTV TheFileSerieTV)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "num = " + TheFileSerieTV.num;
            DataRow[] FileSerieTVDTR = BaseDeDonnees.BDD_TvShows.Tables["Files"].Select(select);
            // The file is located by num, not by path. After deleting, the season's last-edit time
            // is refreshed with the ShowId and season carried by the argument.
            if (FileSerieTVDTR.Length != 0) // C'est donc existant !
            {
                // On supprime
                FileSerieTVDTR[0].Delete();

                // Update de la saison.
                TVTools.SeasonSetLastEditToNow(TheFileSerieTV.ShowId, TheFileSerieTV.SeasonNumber);
            }
        }

        /// <summary>
        /// Trouve un fichier d'une serie TV dans la base.
        /// </summary>
        /// <param name="FullPath"></param>
        public static FileSerieTV FileSerieTV_Find(string FullPath)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "FullPath = '" + FullPath.Replace("'", "''") + "'";
            // Full paths are unique in practice, because FileSerieTV_Add refuses duplicates, so
            // only the first row is read.
            DataRow[] FileSerieTVDTR = BaseDeDonnees.BDD_TvShows.Tables["Files"].Select(select);
            if (FileSerieTVDTR.Length != 0) // C'est donc existant !
            {
                FileSerieTV FileSerieTVFile = new FileSerieTV();
                FileSerieTVFile.num = (int)FileSerieTVDTR[0]["num"];
                FileSerieTVFile.NameFile = (string)FileSerieTVDTR[0]["NameFile"];
                FileSerieTVFile.FullPath = (string)FileSerieTVDTR[0]["FullPath"];
                FileSerieTVFile.RealFileName = (string)FileSerieTVDTR[0]["RealFileName"];
                FileSerieTVFile.RealFileExtention = (string)FileSerieTVDTR[0]["RealFileExtention"];
                FileSerieTVFile.PathDune = (string)FileSerieTVDTR[0]["PathDune"];
                FileSerieTVFile.Name = (string)FileSerieTVDTR[0]["Name"];
                FileSerieTVFile.ShowId = (int)FileSerieTVDTR[0]["ShowId"];
                FileSerieTVFile.SeasonNumber = (int)FileSerieTVDTR[0]["Saison"];
                FileSerieTVFile.EpisodeNumber = (int)FileSerieTVDTR[0]["Episode"];
                // The stream info cell can be empty, since DBNull gives "". The property is then
                // left unset.
                if (FileSerieTVDTR[0]["InfoStreamOfVideo"].ToString() != "")
                {
                    FileSerieTVFile.InfoStreamOfVideo = (InfoStreams)FileSerieTVDTR[0]["InfoStreamOfVideo"];
                }

                return FileSerieTVFile;
            } // Fin de la recherche si existant !
            else
            {
                // Returns null when nothing matches. FileSerieTV_Add uses this null as its test
                // for a new file.
                return null;
            }
        } // Fin de sub

        /// <summary>
        /// Trouve un fichier d'une serie TV dans la base.
        /// </summary>
        /// <param name="num"></param>
        public static FileSerieTV FileSerieTV_Find(int num)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "num = " + num.ToString();
            // This looks the file up by its auto-increment num and returns null when there is no
            // such row.
            DataRow[] FileSerieTVDTR = BaseDeDonnees.BDD_TvShows.Tables["Files"].Select(select);
            FileSerieTV FileSerieTVFile = null;
            if (FileSerieTVDTR.Length != 0) // C'est donc existant !
            {
                FileSerieTVFile = new FileSerieTV();
                FileSerieTVFile.num = (int)FileSerieTVDTR[0]["num"];
                FileSerieTVFile.NameFile = (string)FileSerieTVDTR[0]["NameFile"];
                FileSerieTVFile.FullPath = (string)FileSerieTVDTR[0]["FullPath"];
                FileSerieTVFile.RealFileName = (string)FileSerieTVDTR[0]["RealFileName"];
                FileSerieTVFile.RealFileExtention = (string)FileSerieTVDTR[0]["RealFileExtention"];
                FileSerieTVFile.PathDune = (string)FileSerieTVDTR[0]["PathDune"];
                FileSerieTVFile.Name = (string)FileSerieTVDTR[0]["Name"];
                FileSerieTVFile.ShowId = (int)FileSerieTVDTR[0]["ShowId"];
                FileSerieTVFile.SeasonNumber = (int)FileSerieTVDTR[0]["Saison"];
                FileSerieTVFile.EpisodeNumber = (int)FileSerieTVDTR[0]["Episode"];
                if (FileSerieTVDTR[0]["InfoStreamOfVideo"].ToString() != "")
                {
                    FileSerieTVFile.InfoStreamOfVideo = (InfoStreams)FileSerieTVDTR[0]["InfoStreamOfVideo"];
                }


            } // Fin de la recherche si existant !

            return FileSerieTVFile;
        } // Fin de sub

        /// <summary>
        /// Recupere la liste des FileSerieTV.
        /// </summary>
        /// <returns></returns>
        public static FileSerieTV[] FileSerieTV_Find_All()
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            FileSerieTV[] IsTrue = null;

            string Select = "FullPath <> ''";


            // All rows with a path are returned, sorted by RealFileName. The result is null, not
            // an empty array, when there are none.
            DataRow[] ResultatVideos = BaseDeDonnees.BDD_TvShows.Tables["Files"].Select(Select, "RealFileName ASC");
            if (ResultatVideos.Length != 0)
            {
                // The result is sized to the row count up front, since every selected row is
                // copied.
                IsTrue = new FileSerieTV[ResultatVideos.Length];
                for (int i = 0; i < ResultatVideos.Length; i++)
                {
                    FileSerieTV FileSerieTVTemp = new FileSerieTV();
                    FileSerieTVTemp.num = (int)ResultatVideos[i]["num"];
                    FileSerieTVTemp.NameFile = (string)ResultatVideos[i]["NameFile"];
                    FileSerieTVTemp.FullPath = (string)ResultatVideos[i]["FullPath"];
                    FileSerieTVTemp.RealFileName = (string)ResultatVideos[i]["RealFileName"];
                    FileSerieTVTemp.RealFileExtention = (string)ResultatVideos[i]["RealFileExtention"];
                    FileSerieTVTemp.PathDune = (string)ResultatVideos[i]["PathDune"];
                    FileSerieTVTemp.Name = (string)ResultatVideos[i]["Name"];
                    FileSerieTVTemp.ShowId = (int)ResultatVideos[i]["ShowId"];
                    FileSerieTVTemp.SeasonNumber = (int)ResultatVideos[i]["Saison"];
                    FileSerieTVTemp.EpisodeNumber = (int)ResultatVideos[i]["Episode"];
                    if (ResultatVideos[i]["InfoStreamOfVideo"].ToString() != "")
                    {
                        FileSerieTVTemp.InfoStreamOfVideo = (InfoStreams)ResultatVideos[i]["InfoStreamOfVideo"];
                    }
                    IsTrue[i] = FileSerieTVTemp;
                }
            }

            return IsTrue;
        }

        /// <summary>
        /// Recupere la liste des fichiers d'une saison.
        /// </summary>
        /// <param name="ShowId"></param>
        /// <param name="SeasonNumber"></param>
        /// <returns></returns>
        public static FileSerieTV[] FileSerieTV_Find_FilesOfSeason(int ShowId, int SeasonNumber)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            FileSerieTV[] IsTrue = null;

            // Example: ShowId 42, season 3 gives "ShowId = 42 AND Saison = 3". Files come back
            // sorted by RealFileName, and the result is null when there are none.
            string Select = "ShowId = " + ShowId.ToString() + " AND Saison = " + SeasonNumber.ToString();


            DataRow[] ResultatVideos = BaseDeDonnees.BDD_TvShows.Tables["Files"].Select(Select, "RealFileName ASC");
            if (ResultatVideos.Length != 0)
            {
                // The array starts empty and grows by one element per kept row.
                IsTrue = new FileSerieTV[0];
                for (int i = 0; i < ResultatVideos.Length; i++)
                {
                    FileSerieTV FileSerieTVTemp = new FileSerieTV();
                    FileSerieTVTemp.num = (int)ResultatVideos[i]["num"];
                    FileSerieTVTemp.NameFile = (string)ResultatVideos[i]["NameFile"];
                    FileSerieTVTemp.FullPath = (string)ResultatVideos[i]["FullPath"];
                    FileSerieTVTemp.RealFileName = (string)ResultatVideos[i]["RealFileName"];
                    FileSerieTVTemp.RealFileExtention = (string)ResultatVideos[i]["RealFileExtention"];
                    FileSerieTVTemp.PathDune = (string)ResultatVideos[i]["PathDune"];
                    FileSerieTVTemp.Name = (string)ResultatVideos[i]["Name"];
                    FileSerieTVTemp.ShowId = (int)ResultatVideos[i]["ShowId"];
                    FileSerieTVTemp.SeasonNumber = (int)ResultatVideos[i]["Saison"];
                    FileSerieTVTemp.EpisodeNumber = (int)ResultatVideos[i]["Episode"];
                    if (ResultatVideos[i]["InfoStreamOfVideo"].ToString() != "")
                    {
                        FileSerieTVTemp.InfoStreamOfVideo = (InfoStreams)ResultatVideos[i]["InfoStreamOfVideo"];
                    }

                    // This test repeats the Select filter, so every row selected above is kept.
                    if (FileSerieTVTemp.ShowId == ShowId && FileSerieTVTemp.SeasonNumber == SeasonNumber)
                    {
                        Array.Resize(ref IsTrue, IsTrue.Length + 1);
                        IsTrue[IsTrue.Length - 1] = FileSerieTVTemp;
                    }
                }
            }

            return IsTrue;
        }

        /// <summary>
        /// Recupere la liste des fichiers d'une serie.
        /// </summary>
        /// <param name="ShowId"></param>
        /// <returns></returns>
        public static FileSerieTV[] FileSerieTV_Find_FilesOfShow(int ShowId)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            FileSerieTV[] IsTrue = null;

            string Select = "ShowId = " + ShowId.ToString();


            // All files of the show are sorted by episode Name, regardless of season. The result
            // is null when there are none.
            DataRow[] ResultatVideos = BaseDeDonnees.BDD_TvShows.Tables["Files"].Select(Select, "Name ASC");
            if (ResultatVideos.Length != 0)
            {
                IsTrue = new FileSerieTV[0];
                for (int i = 0; i < ResultatVideos.Length; i++)
                {
                    FileSerieTV FileSerieTVTemp = new FileSerieTV();
                    FileSerieTVTemp.num = (int)ResultatVideos[i]["num"];
                    FileSerieTVTemp.NameFile = (string)ResultatVideos[i]["NameFile"];
                    FileSerieTVTemp.FullPath = (string)ResultatVideos[i]["FullPath"];
                    FileSerieTVTemp.RealFileName = (string)ResultatVideos[i]["RealFileName"];
                    FileSerieTVTemp.RealFileExtention = (string)ResultatVideos[i]["RealFileExtention"];
                    FileSerieTVTemp.PathDune = (string)ResultatVideos[i]["PathDune"];
                    FileSerieTVTemp.Name = (string)ResultatVideos[i]["Name"];
                    FileSerieTVTemp.ShowId = (int)ResultatVideos[i]["ShowId"];
                    FileSerieTVTemp.SeasonNumber = (int)ResultatVideos[i]["Saison"];
                    FileSerieTVTemp.EpisodeNumber = (int)ResultatVideos[i]["Episode"];
                    if (ResultatVideos[i]["InfoStreamOfVideo"].ToString() != "")
                    {
                        FileSerieTVTemp.InfoStreamOfVideo = (InfoStreams)ResultatVideos[i]["InfoStreamOfVideo"];
                    }


                    if (FileSerieTVTemp.ShowId == ShowId)
                    {
                        Array.Resize(ref IsTrue, IsTrue.Length + 1);
                        IsTrue[IsTrue.Length - 1] = FileSerieTVTemp;
                    }
                }
            }

            return IsTrue;
        }

        /// <summary>
        /// Recupere la liste des fichiers d'un episode.
        /// </summary>
        /// <param name="Episode"></param>
        /// <returns></returns>
        public static FileSerieTV[] FileSerieTV_Find_FilesOfEpisode(EpisodeXML Episode)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            FileSerieTV[] IsTrue = null;

            // Several files can exist for one episode (for example different versions). They are
            // returned sorted by Name, or null when there are none.
            string Select = "ShowId = " + Episode.ShowId.ToString() + " AND Saison = " + Episode.SeasonNumber.ToString() + " AND Episode = " + Episode.EpisodeNumber.ToString();


            DataRow[] ResultatVideos = BaseDeDonnees.BDD_TvShows.Tables["Files"].Select(Select, "Name ASC");
            if (ResultatVideos.Length != 0)
            {
                IsTrue = new FileSerieTV[0];
                for (int i = 0; i < ResultatVideos.Length; i++)
                {
                    FileSerieTV FileSerieTVTemp = new FileSerieTV();
                    FileSerieTVTemp.num = (int)ResultatVideos[i]["num"];
                    FileSerieTVTemp.NameFile = (string)ResultatVideos[i]["NameFile"];
                    FileSerieTVTemp.FullPath = (string)ResultatVideos[i]["FullPath"];
                    FileSerieTVTemp.RealFileName = (string)ResultatVideos[i]["RealFileName"];
                    FileSerieTVTemp.RealFileExtention = (string)ResultatVideos[i]["RealFileExtention"];
                    FileSerieTVTemp.PathDune = (string)ResultatVideos[i]["PathDune"];
                    FileSerieTVTemp.Name = (string)ResultatVideos[i]["Name"];
                    FileSerieTVTemp.ShowId = (int)ResultatVideos[i]["ShowId"];
                    FileSerieTVTemp.SeasonNumber = (int)ResultatVideos[i]["Saison"];
                    FileSerieTVTemp.EpisodeNumber = (int)ResultatVideos[i]["Episode"];
                    if (ResultatVideos[i]["InfoStreamOfVideo"].ToString() != "")
                    {
                        FileSerieTVTemp.InfoStreamOfVideo = (InfoStreams)ResultatVideos[i]["InfoStreamOfVideo"];
                    }
                    // Like the other per-season and per-show finders, this repeats the filter, so
                    // every selected row is kept.
                    if (FileSerieTVTemp.ShowId == Episode.ShowId && FileSerieTVTemp.SeasonNumber == Episode.SeasonNumber && FileSerieTVTemp.EpisodeNumber == Episode.EpisodeNumber)
                    {
                        Array.Resize(ref IsTrue, IsTrue.Length + 1);
                        IsTrue[IsTrue.Length - 1] = FileSerieTVTemp;
                    }
                }
            }

            return IsTrue;
        }

        /// <summary>
        /// Met a jour un fichier d'une serie TV dans la base.
        /// </summary>
        /// <param name="File"></param>
        public static FileSerieTV FileSerieTV_Update(FileSerieTV File)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "num = " + File.num.ToString();
            // The row is found by num, so the file's path may change in this update. When no row
            // has that num, nothing is written and null is returned.
            DataRow[] FileSerieTVDTR = BaseDeDonnees.BDD_TvShows.Tables["Files"].Select(select);
            if (FileSerieTVDTR.Length != 0) // C'est donc existant !
            {
                // On met a jour
                FileSerieTVDTR[0]["NameFile"] = File.NameFile;
                FileSerieTVDTR[0]["FullPath"] = File.FullPath;
                FileSerieTVDTR[0]["RealFileName"] = File.RealFileName;
                FileSerieTVDTR[0]["RealFileExtention"] = File.RealFileExtention;
                FileSerieTVDTR[0]["PathDune"] = File.PathDune;
                FileSerieTVDTR[0]["Name"] = File.Name;
                FileSerieTVDTR[0]["ShowId"] = File.ShowId;
                FileSerieTVDTR[0]["Saison"] = File.SeasonNumber;
                FileSerieTVDTR[0]["Episode"] = File.EpisodeNumber;
                FileSerieTVDTR[0]["InfoStreamOfVideo"] = File.InfoStreamOfVideo;
            }
            return null;
        } // Fin de sub

        #region Pour les Shows.

        /// <summary>
        /// Ajoute un Show a la base de donnée.
        /// </summary>
        /// <param name="Serie"></param>
        public static void Show_Add(TVDBSharp.Models.Show Serie)
        {
            // A show is added only when no row holds its Id. Show_Find also runs Charge_DB when
            // needed.
            ShowXML TempSerie = BaseDeDonnees.Show_Find(Serie.Id);

            if (TempSerie == null)
            {
                DataRow LigneShow = BaseDeDonnees.BDD_TvShows.Tables["Show"].NewRow();

                // Recup des acteurs
                List<TVDBSharp.Models.Actor> Actors = null;
                // The stored record is the converted ShowXML, not the source show. Actor details
                // are attached to it below.
                ShowXML TheShow = ConvertInfoSerieTV.ShowToShowXML(Serie);
                // The actor list is fetched from the remote service only when the source show
                // lists actors. Otherwise an empty list is stored, so ActorsInfos is never null
                // for shows added here.
                if (Serie.Actors.Count != 0)
                {
                    Actors = TheTvDB.GetActors(Serie.Id);
                }
                else
                {
                    Actors = new List<TVDBSharp.Models.Actor>();
                }
                TheShow.ActorsInfos = Actors;

                LigneShow["Id"] = Serie.Id;
                // The uppercased name is stored for Show_Find(string). The source show's Name must
                // not be null.
                LigneShow["NameUcase"] = Serie.Name.ToUpper();
                if (TheShow.Extra == null)
                {
                    TheShow.Extra = new Extra_of_Show();
                }
                // Extra is ensured non-null before storing, as in every other show, season and
                // episode path.
                LigneShow["InfosShow"] = TheShow;



                BaseDeDonnees.BDD_TvShows.Tables["Show"].Rows.Add(LigneShow);
            }
        }

        /// <summary>
        /// Recherche dans la BDD une Show par son Id.
        /// </summary>
        /// <param name="Id">ID de l'Show</param>
        /// <returns></returns>
        public static ShowXML Show_Find(int Id)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            ShowXML TempSerie = null;

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "Id = " + Id.ToString();
            DataRow[] ResultatShow = BaseDeDonnees.BDD_TvShows.Tables["Show"].Select(select);
            if (ResultatShow.Length != 0)
            {
                // The stored ShowXML itself is returned, not a copy. Changes callers make to it,
                // including to its episodes, are changes to the dataset.
                TempSerie = (ShowXML)ResultatShow[0]["InfosShow"];
                if (TempSerie.Extra == null)
                {
                    TempSerie.Extra = new Extra_of_Show();
                }
            } // Fin de la recherche si existant !

            return TempSerie;
        }


        /// <summary>
        /// Recherche dans la BDD une Show par son nom.
        /// </summary>
        /// <param name="NameUcase">Nom de l'Show</param>
        /// <returns></returns>
        public static ShowXML Show_Find(string NameUcase)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            ShowXML TempSerie = null;

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "NameUcase = '" + (NameUcase.Replace("'", "''")).ToUpper() + "'";
            // Both sides are upper case: NameUcase was uppercased on insert, and the query is
            // uppercased here after its quotes are doubled.
            DataRow[] ResultatShow = BaseDeDonnees.BDD_TvShows.Tables["Show"].Select(select);
            if (ResultatShow.Length != 0)
            {
                TempSerie = (ShowXML)ResultatShow[0]["InfosShow"];
                if (TempSerie.Extra == null)
                {
                    TempSerie.Extra = new Extra_of_Show();
                }
            } // Fin de la recherche si existant !

            return TempSerie;
        }

        /// <summary>
        /// Met a jour un Shows dans la BDD.
        /// </summary>
        /// <param name="Serie">Shows à mettre a jour.</param>
        public static ShowXML ShowXML_Update(ShowXML Serie)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "Id = " + Serie.Id.ToString();
            DataRow[] ResultatShow = BaseDeDonnees.BDD_TvShows.Tables["Show"].Select(select);
            if (ResultatShow.Length != 0) // C'est donc existant !
            {
                // The given object replaces the stored ShowXML wholesale. Only Extra is defaulted,
                // and nothing from the previous record is merged in.
                if (Serie.Extra == null)
                {
                    Serie.Extra = new Extra_of_Show();
                }
                // On met a jour
                ResultatShow[0]["InfosShow"] = Serie;

                // Each episode goes through Episode_Update. That method finds the show again by
                // the episode's ShowId and fills in default images, Extra, description and
                // DateAdded on the episode.
                if (Serie.Episodes != null)
                {
                    for (int i = 0; i < Serie.Episodes.Count; i++)
                    {
                        // When an episode's ShowId is this show, Show_Find returns the object just
                        // stored, so the defaults land inside this Serie.
                        BaseDeDonnees.Episode_Update(Serie.Episodes[i]);
                    }
                }
            }

            return Serie;
        }

        /// <summary>
        /// Met a jour un Shows dans la BDD.
        /// </summary>
        /// <param name="Serie">Shows à mettre a jour.</param>
        public static ShowXML Show_Update(TVDBSharp.Models.Show Serie)
        {
            // The conversion runs before the load guard and before the lookup, so it runs even
            // when the show turns out not to be stored.
            ShowXML NewShowXML = ConvertInfoSerieTV.ShowToShowXML(Serie);

            if (BDDChargee == false)
            {
                Charge_DB();
            }
            ShowXML ReturnValue = null;
            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "Id = " + Serie.Id.ToString();
            // Only a show that already has a row is replaced. Otherwise nothing is stored and null
            // is returned.
            DataRow[] ResultatShow = BaseDeDonnees.BDD_TvShows.Tables["Show"].Select(select);
            if (ResultatShow.Length != 0) // C'est donc existant !
            {
                // On met a jour
                ShowXML tempShowXML = NewShowXML;
                ReturnValue = tempShowXML;
                if (ReturnValue.Extra == null)
                {
                    ReturnValue.Extra = new Extra_of_Show();
                }
                // The freshly converted ShowXML replaces the stored one. Actor details attached by
                // Show_Add and episode defaults from Episode_Update are not carried over from the
                // old record.
                ResultatShow[0]["InfosShow"] = ReturnValue;

            }


            return ReturnValue;
        }

        /// <summary>
        /// Recherche dans la BDD les Shows dans lesquels joue un acteur.
        /// </summary>
        /// <param name="ActorId">Id de l'acteur.</param>
        /// <returns></returns>
        public static ShowXML[] ShowXML_WithActorId(int ActorId)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            ShowXML[] ReturnValue = null;

            // Recherche dans les shows si l'acteur est dans le cast
            string select = "Id <> 0";
            // Every show row is scanned, since actors are stored inside each ShowXML. Ids start at
            // nonzero values in practice, so "Id <> 0" selects the stored shows.
            DataRow[] ResultatShow = BaseDeDonnees.BDD_TvShows.Tables["Show"].Select(select);
            if (ResultatShow.Length != 0)
            {
                for (int i = 0; i < ResultatShow.Length; i++)
                {
                    ShowXML TempSerie = (ShowXML)ResultatShow[i]["InfosShow"];
                    if (TempSerie.ActorsInfos != null)
                    {
                        for (int j = 0; j < TempSerie.ActorsInfos.Count; j++)
                        {
                            // Actors are matched on their TMDbId, which is the same Id that
                            // persons carry in the Person table. RemovePersonWithoutVideo relies
                            // on this.
                            if (TempSerie.ActorsInfos[j].TMDbId == ActorId)
                            {
                                if (ReturnValue == null)
                                {
                                    Array.Resize(ref ReturnValue, 1);
                                    ReturnValue[0] = TempSerie;

                                }
                                else
                                {
                                    // Only the last appended show is compared, which suffices
                                    // because all actors of one show are scanned consecutively.
                                    // Example: an actor listed twice in one show still yields that
                                    // show once.
                                    if (ReturnValue[ReturnValue.Length - 1].Id != TempSerie.Id)
                                    {
                                        Array.Resize(ref ReturnValue, ReturnValue.Length + 1);
                                        ReturnValue[ReturnValue.Length - 1] = TempSerie;
                                    }
                                }
                            }
                        }
                    }
                }
            }


            return ReturnValue;
        }

        #endregion

        #region Pour les Seasons

        /// <summary>
        /// Ajoute une season a la base de donnée.
        /// </summary>
        public static void Season_Add(SeasonXML Season)
        {

            // Season_Find scans the rows of the same ShowId for the same season number. A season
            // already stored is left untouched.
            if (BaseDeDonnees.Season_Find(Season) == null)
            {
                DataRow LigneSeason = BaseDeDonnees.BDD_TvShows.Tables["Season"].NewRow();
                // ShowId is duplicated in a column so that lookups can filter on it. The season
                // number stays inside the stored SeasonXML.
                LigneSeason["ShowId"] = Season.ShowId;
                if (Season.Extra == null)
                {
                    Season.Extra = new Extra_of_Show();
                }
                LigneSeason["InfosSeason"] = Season;



                BaseDeDonnees.BDD_TvShows.Tables["Season"].Rows.Add(LigneSeason);
            }
        }

        /// <summary>
        /// Recherche dans la BDD une saison par sa serie et son numero.
        /// </summary>
        /// <param name="Season">Saison recherchée.</param>
        /// <returns></returns>
        public static SeasonXML Season_Find(SeasonXML Season)
        {
            SeasonXML TempSeason = null;

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "ShowId = " + Season.ShowId.ToString();
            // This method has no load guard of its own, so the tables must already be loaded, for
            // example by an earlier Show_Find.
            DataRow[] ResultatSeason = BaseDeDonnees.BDD_TvShows.Tables["Season"].Select(select);
            if (ResultatSeason.Length != 0)
            {
                for (int i = 0; i < ResultatSeason.Length; i++)
                {
                    if (((SeasonXML)ResultatSeason[i]["InfosSeason"]).SeasonNumber == Season.SeasonNumber)
                    {
                        // No break follows a match, so if two rows held the same season number,
                        // the last one found would be returned. The stored object itself is
                        // returned, with Extra defaulted in place.
                        TempSeason = (SeasonXML)ResultatSeason[i]["InfosSeason"];
                        if (TempSeason.Extra == null)
                        {
                            TempSeason.Extra = new Extra_of_Show();
                        }
                    }
                }
            } // Fin de la recherche si existant !

            return TempSeason;
        }

        /// <summary>
        /// Recherche dans la BDD une saison par sa serie et son numero.
        /// </summary>
        /// <param name="ShowId">ID de la serie</param>
        /// <param name="SeasonNumber">Numero de la saison</param>
        /// <returns></returns>
        public static SeasonXML Season_Find(int ShowId, int SeasonNumber)
        {
            SeasonXML TempSeason = null;

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "ShowId = " + ShowId.ToString();
            // Same scan as the overload above, driven by plain numbers instead of a SeasonXML.
            DataRow[] ResultatSeason = BaseDeDonnees.BDD_TvShows.Tables["Season"].Select(select);
            if (ResultatSeason.Length != 0)
            {
                for (int i = 0; i < ResultatSeason.Length; i++)
                {
                    if (((SeasonXML)ResultatSeason[i]["InfosSeason"]).SeasonNumber == SeasonNumber)
                    {
                        TempSeason = (SeasonXML)ResultatSeason[i]["InfosSeason"];
                        if (TempSeason.Extra == null)
                        {
                            TempSeason.Extra = new Extra_of_Show();
                        }
                    }
                }
            } // Fin de la recherche si existant !

            return TempSeason;
        }

        #endregion

        #region Episode

        /// <summary>
        /// Recherche dans la BDD un Episode par sa Saison, Sa série et son Numero.
        /// </summary>
        /// <param name="ShowId">ID de la serie.</param>
        /// <param name="SeasonNumber">Numero de la Saison.</param>
        /// <param name="EpisodeNumber">Numero de l'épisode.</param>
        /// <returns></returns>
        public static EpisodeXML Episode_Find(int ShowId, int SeasonNumber, int EpisodeNumber)
        {
            EpisodeXML IsTrue = null;

            // Episodes are looked up inside the stored show. The result is null when the show is
            // not stored, when it has no episode list, or when no episode matches.
            ShowXML TheShow = BaseDeDonnees.Show_Find(ShowId);
            if (TheShow != null)
            {
                if (TheShow.Episodes != null)
                {
                    for (int i = 0; i < TheShow.Episodes.Count; i++)
                    {
                        // The first episode matching both season and episode number is returned,
                        // the stored object itself, with Extra ensured.
                        if (TheShow.Episodes[i].SeasonNumber == SeasonNumber && TheShow.Episodes[i].EpisodeNumber == EpisodeNumber)
                        {
                            IsTrue = TheShow.Episodes[i];
                            if (IsTrue.Extra == null)
                            {
                                IsTrue.Extra = new Extra_of_Show();
                            }
                            break;
                        }
                    }
                }
                else
                {
                    EpisodeXML TheEpisode = new EpisodeXML();
                    TheEpisode.Description = Dico.Trad("New episode:") + " S" + SeasonNumber.ToString("00") + "E" + EpisodeNumber.ToString("00");
                    TheEpisode.EpisodeNumber = EpisodeNumber;
                    TheEpisode.SeasonNumber = SeasonNumber;
                }
            }

            // The result is null in every path that does not find a matching episode.
            return IsTrue;
        }

        /// <summary>
        /// Met a jour un Episode dans la BDD.
        /// </summary>
        /// <param name="Episode">Episode à mettre a jour.</param>
        public static void Episode_Update(EpisodeXML Episode)
        {
            // Nothing happens when the episode's show is not stored.
            ShowXML TheShow = BaseDeDonnees.Show_Find(Episode.ShowId);
            if (TheShow != null)
            {
                bool TrouveEpisode = false;
                if (TheShow.Episodes != null)
                {
                    for (int i = 0; i < TheShow.Episodes.Count; i++)
                    {
                        // An episode is identified by season and episode number within the show. A
                        // match is replaced in the list by the given object after its defaults are
                        // filled in.
                        if (TheShow.Episodes[i].SeasonNumber == Episode.SeasonNumber && TheShow.Episodes[i].EpisodeNumber == Episode.EpisodeNumber)
                        {
                            TrouveEpisode = true;
                            // A real episode image becomes the default fanart when none is
                            // selected, and the sole entry of an empty or missing image list. An
                            // image equal to the fixed base string tested here is ignored.
                            if (Episode.EpisodeImage != null && Episode.EpisodeImage != "http://thetvdb.com/banners/")
                            {
                                if (Episode.Image_FanartSelected == null)
                                {
                                    Episode.Image_FanartSelected = Episode.EpisodeImage;
                                }
                                if (Episode.List_Images == null)
                                {
                                    Episode.List_Images = new List<string>() { Episode.EpisodeImage };
                                }
                                if (Episode.List_Images.Count == 0)
                                {
                                    Episode.List_Images = new List<string>() { Episode.EpisodeImage };
                                }

                            }
                            if (Episode.Extra == null)
                            {
                                Episode.Extra = new Extra_of_Show();
                            }
                            // An empty description becomes a translated placeholder. A null
                            // description stays null.
                            if (Episode.Description != null & Episode.Description == "")
                            {
                                Episode.Description = Dico.Trad("Overview missing !!!");
                            }
                            // A DateAdded still at the default DateTime is set to now. An episode
                            // that already carries a date keeps it.
                            if (Episode.Extra.DateAdded == new DateTime())
                            {
                                Episode.Extra.DateAdded = DateTime.Now;
                            }
                            // The caller's object takes the place of the stored one, so later
                            // edits to it by the caller also change the dataset.
                            TheShow.Episodes[i] = Episode;
                            break;
                        }
                    }
                }
                if (TheShow.Episodes == null)
                {
                    TheShow.Episodes = new List<EpisodeXML>();
                }
                // An episode not found in the list is appended as given, without the default
                // images, Extra or description filled in above.
                if (TrouveEpisode == false)
                {
                    TheShow.Episodes.Add(Episode);
                }
            }



        }


        /// <summary>
        /// Ajoute un acteur invité à un épisode.
        /// </summary>
        /// <param name="SeriesId"></param>
        /// <param name="SeasonNumber"></param>
        /// <param name="EpisodeNumber"></param>
        /// <param name="ActorId"></param>
        /// <returns></returns>
        public static EpisodeXML Episode_AddGuestStars(int SeriesId, int SeasonNumber, int EpisodeNumber, int ActorId)
        {
            // Episode_Find must return an episode when ActorId is nonzero, since its GuestStarsId
            // is read next. An ActorId of 0 adds nothing and returns the lookup result as it is.
            EpisodeXML IsTrue = Episode_Find(SeriesId, SeasonNumber, EpisodeNumber);
            if (ActorId != 0)
            {


                // TrouveEpisode stays true when the actor is not yet listed, and true here means
                // "add". A repeat call with the same id leaves the list unchanged.
                bool TrouveEpisode = true;
                if (IsTrue.GuestStarsId != null)
                {
                    for (int i = 0; i < IsTrue.GuestStarsId.Count; i++)
                    {
                        if (IsTrue.GuestStarsId[i] == ActorId)
                        {
                            TrouveEpisode = false;
                            break;
                        }
                    }
                }
                if (TrouveEpisode == true)
                {
                    if (IsTrue.GuestStarsId == null)
                    {
                        IsTrue.GuestStarsId = new List<int>();
                    }
                    // The list belongs to the EpisodeXML stored inside the show, so the guest star
                    // is recorded in the dataset without a separate update call.
                    IsTrue.GuestStarsId.Add(ActorId);
                }
            }
            return IsTrue;

        }

        /// <summary>
        /// Recupere tous les épisodes contenant un acteur invité.
        /// </summary>
        /// <param name="GuestStarId"></param>
        /// <returns></returns>
        public static EpisodeXML[] Episode_WithGuestStarId(int GuestStarId)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            EpisodeXML[] IsTrue = null;

            // On selectionne tous les Show
            string select = "Id <> 0";
            // All shows are scanned, and within each one every episode and every guest-star id.
            DataRow[] ResultatShow = BaseDeDonnees.BDD_TvShows.Tables["Show"].Select(select);
            if (ResultatShow.Length != 0)
            {
                for (int i = 0; i < ResultatShow.Length; i++)
                {
                    // On récupere les episodes de chaque séries.
                    ShowXML TheShow = (ShowXML)ResultatShow[i]["InfosShow"];
                    if (TheShow.Episodes != null)
                    {
                        for (int j = 0; j < TheShow.Episodes.Count; j++)
                        {
                            if (TheShow.Episodes[j].GuestStarsId != null)
                            {
                                for (int k = 0; k < TheShow.Episodes[j].GuestStarsId.Count; k++)
                                {
                                    // An episode is appended once per matching id entry.
                                    // Episode_AddGuestStars never lists an id twice, so each
                                    // episode normally appears once. The result is null when there
                                    // is no match.
                                    if (TheShow.Episodes[j].GuestStarsId[k] == GuestStarId)
                                    {
                                        if (IsTrue == null)
                                        {
                                            Array.Resize(ref IsTrue, 1);
                                            IsTrue[0] = TheShow.Episodes[j];

                                        }
                                        else
                                        {
                                            Array.Resize(ref IsTrue, IsTrue.Length + 1);
                                            IsTrue[IsTrue.Length - 1] = TheShow.Episodes[j];
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }

            return IsTrue;

        }


        /// <summary>
        /// Récupere les épisodes d'une saison.
        /// </summary>
        /// <param name="Season"></param>
        /// <returns></returns>
        public static EpisodeXML[] Episode_GetEpisodes_From_Season(SeasonXML Season)
        {
            EpisodeXML[] IsTrue = null;

            // On récupere la série.
            ShowXML TheShow = Show_Find(Season.ShowId);
            if (TheShow != null)
            {
                // The season is selected by SeasonNumber among the stored show's episodes, in list
                // order. The result is null when the show is not stored or has no episode in that
                // season.
                if (TheShow.Episodes != null && TheShow.Episodes.Count > 0)
                {
                    for (int i = 0; i < TheShow.Episodes.Count; i++)
                    {
                        // Si l'episode appartient a la saison.
                        if (TheShow.Episodes[i].SeasonNumber == Season.SeasonNumber)
                        {
                            if (IsTrue == null)
                            {
                                // Array.Resize on a null array creates a new empty array, which
                                // the next line then grows by one element.
                                Array.Resize(ref IsTrue, 0);
                            }
                            Array.Resize(ref IsTrue, IsTrue.Length + 1);
                            IsTrue[IsTrue.Length - 1] = TheShow.Episodes[i];
                        }
                    }
                }
            }

            return IsTrue;

        }

        #endregion

        #region Pour les Person

        /// <summary>
        /// Ajoute une Person a la base de donnée.
        /// </summary>
        /// <param name="Person"></param>
        public static void Person_Add(Person Person)
        {

            // A person is added only when no row has its Id and it has a name. The name is needed
            // both for the SurName column and for the letter bookkeeping below.
            if (BaseDeDonnees.Person_Find(Person).Person == null && Person.Name != null)
            {
                DataRow LignePerson = BaseDeDonnees.BDD_Person.Tables["Person"].NewRow();

                LignePerson["Id"] = Person.Id;

                LignePerson["People"] = Person;
                LignePerson["SurName"] = Person.Name;
                LignePerson["LastEdit"] = DateTime.Now;
                // LastExport starts at the default DateTime, which marks the person as never
                // exported.
                LignePerson["LastExport"] = new DateTime();
                // After the row is added, Letter_Update_LastEditToNow marks the person's first
                // letter and three-letter prefix as edited, so that exports of those groups are
                // redone.
                BaseDeDonnees.BDD_Person.Tables["Person"].Rows.Add(LignePerson);


                // On met a jour le First letter.
                Letter_Update_LastEditToNow(Person.Name);
            }
        }

        /// <summary>
        /// Recherche dans la BDD un Person par son Id.
        /// </summary>
        /// <param name="ID">ID de l'Person</param>
        /// <returns></returns>
        public static PersonClass Person_Find(int ID)
        {
            // A throwaway Person carries only the Id into the main lookup. When no row matches,
            // the result is an empty PersonClass with a null Person.
            return BaseDeDonnees.Person_Find(new Person() { Id = ID });
        }

        /// <summary>
        /// Recherche dans la BDD un Person par son Id.
        /// </summary>
        /// <param name="Person">Requete contenant l'Id de l'Person.</param>
        /// <returns></returns>
        public static PersonClass Person_Find(Person Person)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            PersonClass TempPerson = new PersonClass();

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "Id = " + Person.Id;
            // Person.Id is an int, so the filter needs no quoting. Ids are unique in practice
            // because Person_Add checks them first.
            DataRow[] ResultatPerson = BaseDeDonnees.BDD_Person.Tables["Person"].Select(select);
            if (ResultatPerson.Length != 0)
            {
                #region Affectations des proprietées

                // "Num" resolves to the num column, since DataTable column lookup ignores case
                // here.
                TempPerson.Num = (int)ResultatPerson[0]["Num"];
                try
                {
                    TempPerson.LastEdit = (DateTime)ResultatPerson[0]["LastEdit"];
                }
                catch
                {
                    TempPerson.LastEdit = DateTime.Now;
                }
                try
                {
                    // An empty LastExport cell reads as the default DateTime, meaning never
                    // exported. A failed cast gives the same value.
                    if (ResultatPerson[0]["LastExport"].ToString() != "")
                    {
                        TempPerson.LastExport = (DateTime)ResultatPerson[0]["LastExport"];
                    }
                    else
                    {
                        TempPerson.LastExport = new DateTime();
                    }
                }
                catch
                {
                    TempPerson.LastExport = new DateTime();
                }

                TempPerson.SurName = (ResultatPerson[0]["SurName"].ToString()).Trim();

                TempPerson.Id = (int)ResultatPerson[0]["Id"];

                TempPerson.Person = (Person)ResultatPerson[0]["People"];

                // A missing overview is built by Tools.GetOverviewFromPerson and saved back
                // through Person_Update. That update also refreshes the person's letter entries,
                // so a mere lookup can mark letters as edited.
                if (ResultatPerson[0]["Overview"].ToString() != "")
                {
                    TempPerson.Overview = (ResultatPerson[0]["Overview"].ToString()).Trim();
                }
                else
                {
                    TempPerson.Overview = Tools.GetOverviewFromPerson(TempPerson);
                    BaseDeDonnees.Person_Update(TempPerson);
                }

                #endregion
            }

            return TempPerson;
        }

        /// <summary>
        /// Recherche dans la BDD un Person par son nom.
        /// </summary>
        /// <param name="Name">Nom de l'Person.</param>
        /// <returns></returns>
        public static PersonClass Person_Find(string Name)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            PersonClass TempPerson = new PersonClass();

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "SurName = '" + Name.Replace("'", "''") + "'";
            // Matches SurName exactly as stored, that is trimmed, with quotes doubled.
            DataRow[] ResultatPerson = BaseDeDonnees.BDD_Person.Tables["Person"].Select(select);
            if (ResultatPerson.Length != 0)
            {
                #region Affectations des proprietées

                TempPerson.Num = (int)ResultatPerson[0]["Num"];
                try
                {
                    TempPerson.LastEdit = (DateTime)ResultatPerson[0]["LastEdit"];
                }
                catch
                {
                    TempPerson.LastEdit = DateTime.Now;
                }
                try
                {
                    if (ResultatPerson[0]["LastExport"].ToString() != "")
                    {
                        TempPerson.LastExport = (DateTime)ResultatPerson[0]["LastExport"];
                    }
                    else
                    {
                        TempPerson.LastExport = new DateTime();
                    }
                }
                catch
                {
                    TempPerson.LastExport = new DateTime();
                }

                TempPerson.SurName = ((string)ResultatPerson[0]["SurName"]).Trim();

                TempPerson.Id = (int)ResultatPerson[0]["Id"];

                TempPerson.Person = (Person)ResultatPerson[0]["People"];

                if (ResultatPerson[0]["Overview"].ToString() != "")
                {
                    TempPerson.Overview = (ResultatPerson[0]["Overview"].ToString()).Trim();
                }
                else
                {
                    // Unlike the Id lookup, a generated overview is returned but not written back
                    // to the row.
                    TempPerson.Overview = Tools.GetOverviewFromPerson(TempPerson);
                }

                #endregion
            }

            return TempPerson;
        }

        /// <summary>
        /// Renvoi la liste de toutes les personnes dans la base.
        /// </summary>
        /// <returns></returns>
        public static PersonClass[] Person_FindAll(string Select = "num <> 0 ")
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            PersonClass[] IsTrue = new PersonClass[0];

            // Select is a filter expression, and the default matches every row. Rows come back
            // sorted by SurName, and the result is an empty array, not null, when nothing matches.
            DataRow[] ResultatPerson = BaseDeDonnees.BDD_Person.Tables["Person"].Select(Select, "SurName Asc");

            if (ResultatPerson.Length != 0)
            {
                IsTrue = new PersonClass[ResultatPerson.Length];

                for (int i = 0; i < ResultatPerson.Length; i++)
                {
                    IsTrue[i] = new PersonClass();
                    #region Affectations des proprietées

                    IsTrue[i].Num = (int)ResultatPerson[i]["Num"];

                    IsTrue[i].Id = (int)ResultatPerson[i]["Id"];

                    try
                    {
                        if (ResultatPerson[i]["LastEdit"].ToString() != "")
                        {
                            IsTrue[i].LastEdit = (DateTime)ResultatPerson[i]["LastEdit"];
                        }
                        else
                        {
                            IsTrue[i].LastEdit = DateTime.Now;
                        }
                    }
                    catch
                    {
                        IsTrue[i].LastEdit = DateTime.Now;
                    }
                    try
                    {
                        if (ResultatPerson[i]["LastExport"].ToString() != "")
                        {
                            IsTrue[i].LastExport = (DateTime)ResultatPerson[i]["LastExport"];
                        }
                        else
                        {
                            // Here an empty LastExport reads as now, not as the default DateTime
                            // that Person_Find uses. A person with no export date therefore looks
                            // freshly exported in this list.
                            IsTrue[i].LastExport = DateTime.Now;
                        }
                    }
                    catch
                    {
                        IsTrue[i].LastExport = DateTime.Now;
                    }
                    try
                    {
                        IsTrue[i].SurName = ((string)ResultatPerson[i]["SurName"]).Trim();
                    }
                    catch
                    {

                    }
                    try
                    {
                        IsTrue[i].Person = (Person)ResultatPerson[i]["People"];
                    }
                    catch
                    {

                    }

                    if (ResultatPerson[i]["Overview"].ToString() != "")
                    {
                        IsTrue[i].Overview = (ResultatPerson[i]["Overview"].ToString()).Trim();
                    }
                    else
                    {
                        // Missing overviews are generated and written back row by row, as in
                        // Person_Find(Person), with the same letter refresh through Person_Update.
                        IsTrue[i].Overview = Tools.GetOverviewFromPerson(IsTrue[i]);
                        BaseDeDonnees.Person_Update(IsTrue[i]);
                    }

                    #endregion
                }
            }
            return IsTrue;
        }

        /// <summary>
        /// Met a jour un Persons dans la BDD.
        /// </summary>
        /// <param name="ThePerson">Persons à mettre a jour.</param>
        public static void Person_Update(PersonClass ThePerson, bool WithOutLetter_Update = false)
        {
            if (BDDChargee == false)
            {
                Charge_DB();
            }

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "Id = " + ThePerson.Id;
            // Updates the row with this Id, or adds the person when the Id is unknown. SurName
            // must not be null, since it is trimmed.
            DataRow[] ResultatPerson = BaseDeDonnees.BDD_Person.Tables["Person"].Select(select);
            if (ResultatPerson.Length != 0) // C'est donc existant !
            {
                // On met a jour

                ResultatPerson[0]["SurName"] = ThePerson.SurName.Trim();
                // A null Overview is regenerated from the person rather than stored as empty.
                if (ThePerson.Overview != null)
                {
                    ResultatPerson[0]["Overview"] = ThePerson.Overview;
                }
                else
                {
                    ResultatPerson[0]["Overview"] = Tools.GetOverviewFromPerson(ThePerson);
                }
                ResultatPerson[0]["People"] = ThePerson.Person;
                try
                {
                    ResultatPerson[0]["LastEdit"] = ThePerson.LastEdit;
                }
                catch { ResultatPerson[0]["LastEdit"] = DateTime.Now; }
                try
                {
                    ResultatPerson[0]["LastExport"] = ThePerson.LastExport;
                }
                catch
                {
                    ResultatPerson[0]["LastExport"] = new DateTime();
                }
                // Callers editing many persons at once can pass true to skip the per-letter
                // LastEdit refresh.
                if (WithOutLetter_Update == false)
                {
                    Letter_Update_LastEditToNow(ThePerson.SurName);
                }
            }
            else
            {
                // Only the inner Person object is added. Overview, SurName and dates of the
                // PersonClass are not stored until a later update, and Person_Add ignores persons
                // without a name.
                Person_Add(ThePerson.Person);
            }
        }

        /// <summary>
        /// Delete a person.
        /// </summary>
        /// <param name="ThePerson"></param>
        public static void Person_Delete(PersonClass ThePerson)
        {

            // Recherche si ce n'est pas deja existant !!! ////////////////////////////////////////////
            string select = "num = " + ThePerson.Num.ToString();
            // The person is found by its auto-increment num. This method has no load guard, so the
            // tables must already be loaded.
            DataRow[] ResultatPerson = BaseDeDonnees.BDD_Person.Tables["Person"].Select(select);
            if (ResultatPerson.Length != 0) // C'est donc existant !
            {
                // After the deletion, the person's letters are marked as edited, so that exports
                // of those groups reflect the removal.
                ResultatPerson[0].Delete();

                // On met a jour le First letter.
                Letter_Update_LastEditToNow(ThePerson.SurName);
            }

        }

        #region Pour DVDProfiler

        /// <summary>
        /// Ecrit dans la base la dernière date d'export de person.
        /// </summary>
        private static void LastExport_Person_Add(DateTime When)
        {
            // Adds a new row each time it is called. The update methods call it only when
            // LastExport_Person_When still reports the default DateTime.
            DataRow TheLastExportPerson = BaseDeDonnees.BDD_Person.Tables["PersonInfoExport"].NewRow();

            TheLastExportPerson["LastExport"] = When;

            BaseDeDonnees.BDD_Person.Tables["PersonInfoExport"].Rows.Add(TheLastExportPerson);
        }

        /// <summary>
        /// Ecrit dans la base la dernière date d'export de person.
        /// </summary>
        public static void LastExport_Person_Update(DateTime When)
        {
            // A stored default DateTime is treated as "no export yet". In that case a row is
            // added; otherwise the first row's date is overwritten.
            if (LastExport_Person_When() == new DateTime())
            {
                LastExport_Person_Add(When);
            }
            else
            {
                string select = "";
                // The empty filter returns every row of the table. Only the first is updated.
                DataRow[] ResultatPerson = BaseDeDonnees.BDD_Person.Tables["PersonInfoExport"].Select(select);
                if (ResultatPerson.Length != 0) // C'est donc existant !
                {
                    ResultatPerson[0]["LastExport"] = When;
                }
            }
        }

        /// <summary>
        /// Ecrit dans la base la dernière date d'export de person.
        /// </summary>
        public static void LastExport_Person_Update()
        {
            // Same as the overload above, with the current time as the export date.
            DateTime When = DateTime.Now;
            if (LastExport_Person_When() == new DateTime())
            {
                LastExport_Person_Add(When);
            }
            else
            {
                string select = "";
                DataRow[] ResultatPerson = BaseDeDonnees.BDD_Person.Tables["PersonInfoExport"].Select(select);
                if (ResultatPerson.Length != 0) // C'est donc existant !
                {
                    ResultatPerson[0]["LastExport"] = When;
                }
            }
        }

        /// <summary>
        /// Recupere la date de la dernière date d'export de person.
        /// </summary>
        public static DateTime LastExport_Person_When()
        {
            DateTime Retour = new DateTime();
            string select = "";
            // Returns the first row's date, or the default DateTime when the table is empty. This
            // method has no load guard.
            DataRow[] ResultatPerson = BaseDeDonnees.BDD_Person.Tables["PersonInfoExport"].Select(select);
            if (ResultatPerson.Length != 0) // C'est donc existant !
            {
                Retour = (DateTime)ResultatPerson[0]["LastExport"];
            }
            return Retour;
        }

        /// <summary>
        /// Met a jour toutes les date d'export.
        /// </summary>
        public static void LastExport_Person_UpdateAllPerson()
        {
            // Copies the global last-export date onto every person, or the default DateTime when
            // no export is recorded.
            BaseDeDonnees.LastExport_Person_UpdateAllPerson(BaseDeDonnees.LastExport_Person_When());
        }
        /// <summary>
        /// Met a jour toutes les date d'export.
        /// </summary>
        public static void LastExport_Person_UpdateAllPerson(DateTime When)
        {
            // Select() with no filter returns all current rows, so every person's LastExport is
            // overwritten with the same value.
            DataRow[] ResultatPerson = BaseDeDonnees.BDD_Person.Tables["Person"].Select();
            if (ResultatPerson.Length != 0) // C'est donc existant !
            {
                for (int i = 0; i < ResultatPerson.Length; i++)
                {
                    ResultatPerson[i]["LastExport"] = When;
                }
            }
        }

        /// <summary>
        /// Recherche une lettre.
        /// </summary>
        /// <returns></returns>
        public static LetterPersonExport Letter_Find(string Letter)
        {
            LetterPersonExport IsTrue = null;

            // Recherche si ce n'est pas deja existant !////////////////////////////////////////////
            string select = "Letter = '" + (Letter.ToUpper()).Replace("'", "''") + "'";
            // Keys are stored in upper case and the query is uppercased too. Example: "smi" finds
            // the row stored as "SMI".
            DataRow[] Resultat = BaseDeDonnees.BDD_Person.Tables["LetterPersonExport"].Select(select);
            if (Resultat.Length != 0)
            {
                IsTrue = new LetterPersonExport();
                IsTrue.Letter = ((string)Resultat[0]["Letter"]).ToUpper();

                if (Resultat[0]["LastEdit"].ToString() != "")
                {
                    IsTrue.LastEdit = (DateTime)Resultat[0]["LastEdit"];
                }
                else
                {
                    IsTrue.LastEdit = new DateTime();
                }

                if (Resultat[0]["LastExport"].ToString() != "")
                {
                    IsTrue.LastExport = (DateTime)Resultat[0]["LastExport"];
                }
                else
                {
                    IsTrue.LastExport = new DateTime();
                }

                // PathExport is cast without an empty-cell test, so it is expected to hold a
                // string in every row.
                IsTrue.PathExport = (string)Resultat[0]["PathExport"];
            }
            return IsTrue;
        }

        /// <summary>
        /// Met a jour une Letter dans la BDD.
        /// </summary>
        /// <param name="LetterToUpdate">Letter à mettre a jour.</param>
        public static void Letter_Update(LetterPersonExport LetterToUpdate)
        {
            // Recherche si ce n'est pas deja existant !////////////////////////////////////////////
            string select = "Letter = '" + (LetterToUpdate.Letter.ToUpper()).Replace("'", "''") + "'";
            // Updates the entry with this key, or adds it when absent. Letter_Update_LastEditToNow
            // relies on this to create keys on first use.
            DataRow[] Resultat = BaseDeDonnees.BDD_Person.Tables["LetterPersonExport"].Select(select);
            if (Resultat.Length != 0) // C'est donc existant !
            {
                // On met a jour
                Resultat[0]["Letter"] = LetterToUpdate.Letter.ToUpper();
                Resultat[0]["LastEdit"] = LetterToUpdate.LastEdit;
                Resultat[0]["LastExport"] = LetterToUpdate.LastExport;
                Resultat[0]["PathExport"] = LetterToUpdate.PathExport;
            }
            else
            {
                // Letter_Add skips empty keys, and keys that already exist.
                Letter_Add(LetterToUpdate);
            }
        }

        /// <summary>
        /// Ajoute une letter dans la base !
        /// </summary>
        /// <param name="Letter"></param>
        private static void Letter_Add(LetterPersonExport Letter)
        {
            // The key is stored uppercased, with the dates and path taken from the given object.
            if (Letter_Find(Letter.Letter) == null && Letter.Letter != "")
            {
                DataRow LigneLastExportPerson = BaseDeDonnees.BDD_Person.Tables["LetterPersonExport"].NewRow();
                LigneLastExportPerson["Letter"] = Letter.Letter.ToUpper();
                LigneLastExportPerson["LastEdit"] = Letter.LastEdit;
                LigneLastExportPerson["LastExport"] = Letter.LastExport;
                LigneLastExportPerson["PathExport"] = Letter.PathExport;
                BaseDeDonnees.BDD_Person.Tables["LetterPersonExport"].Rows.Add(LigneLastExportPerson);
            }
        }

        /// <summary>
        /// Updates the last modif of Firstname and last name.
        /// </summary>
        /// <param name="NamePersonn"></param>
        public static void Letter_Update_LastEditToNow(string NamePersonn)
        {
            // On met a jour le First letter.
            if (NamePersonn != null && NamePersonn != "")
            {
                string NameFindLetter = "";
                if (NamePersonn.Length > 0)
                {
                    // Example: "Smith" refreshes key "S" (uppercased by Letter_Find and
                    // Letter_Update), and the block below refreshes "SMI". A name of one or two
                    // characters refreshes only its first letter. A missing key is created with
                    // LastEdit now.
                    NameFindLetter = NamePersonn.Substring(0, 1);
                    LetterPersonExport Letter = BaseDeDonnees.Letter_Find(NameFindLetter);
                    if (Letter != null)
                    {
                        Letter.LastEdit = DateTime.Now;
                        BaseDeDonnees.Letter_Update(Letter);
                    }
                    else
                    {
                        Letter = new LetterPersonExport(NameFindLetter);
                        Letter.LastEdit = DateTime.Now;
                        BaseDeDonnees.Letter_Update(Letter);
                    }
                }
                // The three-character key covers names longer than two characters. Together with
                // the first-letter key, the same edit shows up at both grouping levels.
                if (NamePersonn.Length > 2)
                {
                    NameFindLetter = NamePersonn.Substring(0, 3);
                    LetterPersonExport Letter = BaseDeDonnees.Letter_Find(NameFindLetter);
                    if (Letter != null)
                    {
                        Letter.LastEdit = DateTime.Now;
                        BaseDeDonnees.Letter_Update(Letter);
                    }
                    else
                    {
                        Letter = new LetterPersonExport(NameFindLetter);
                        Letter.LastEdit = DateTime.Now;
                        BaseDeDonnees.Letter_Update(Letter);
                    }
                }
            }
        }

        #endregion


        #region Fonctions de base de donnée.

        /// <summary>
        /// Supprime les persons qui ont 0 video dans la base.
        /// </summary>
        public static void RemovePersonWithoutVideo()
        {
            // On recupere toutes les persons
            PersonClass[] PersonToSupress = null;
            // Person_FindAll returns an array, empty when no person is stored, so the progress
            // window below is always set up. This call also writes back any missing overviews.
            PersonToSupress = BaseDeDonnees.Person_FindAll("num <> 0 ");
            // on fait pour chaques personnes une recherche dans les films et les series, si cette personne a fait une apparition.
            // si pas de films et series TV, on supprime la personne.
            #region Progressbar de defilement
            if (PersonToSupress != null)
            {
                // Bar 1 tracks the scan position and bar 2 counts deletions. Both use the number
                // of persons as their maximum.
                Scanne.FenetreInfo.progressBarInfo1Maximum = PersonToSupress.Length;
                Scanne.FenetreInfo.progressBarInfo2Maximum = PersonToSupress.Length;
                Scanne.FenetreInfo.progressBarInfo1Visible = true;
                Scanne.FenetreInfo.progressBarInfo2Visible = true;
                Scanne.FenetreInfo.progressBarInfo2Value = 0;
                Scanne.FenetreInfo.progressBarInfo1Value = 0;
                Scanne.FenetreInfo.labelInfo1Visible = true;
                Scanne.FenetreInfo.labelInfo2Visible = true;
                Scanne.FenetreInfo.labelInfo1Text = "";
                Scanne.FenetreInfo.labelInfo2Text = "";
                Scanne.FenetreInfo.labelInfoGeneralVisible = true;
                Scanne.FenetreInfo.labelInfoGeneralText = Dico.Trad("Remove persons from the database, without videos");
                Scanne.FenetreInfo.CancelRequette = false;
                Scanne.FenetreInfo.Show();
                // A 1×1 bitmap replaces whatever image the info window showed before.
                Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new System.Drawing.Bitmap(1, 1);
            }

            #endregion
            // The loop runs over the array taken before any deletion, so removing rows from the
            // table inside the loop does not shift the indices.
            for (int i = 0; i < PersonToSupress.Length; i++)
            {
                #region Progressbar de defilement
                Scanne.FenetreInfo.progressBarInfo1Value = i;
                Scanne.FenetreInfo.labelInfo1Text = PersonToSupress[i].SurName;
                // DoEvents lets the window repaint and lets a click on cancel set CancelRequette,
                // which is checked at the end of each pass.
                Application.DoEvents();
                #endregion
                #region Recherche dans les films
                // Recherche dans les films
                bool Trouve = false;
                if (Trouve == false)
                {
                    Trouve = false;
                    // Cast and Crew are read as soon as Credits is non-null, so both lists are
                    // expected to be present whenever Credits is.
                    if (PersonToSupress[i].Person.Credits != null)
                    {
                        for (int j = 0; j < PersonToSupress[i].Person.Credits.Cast.Count; j++)
                        {
                            // Each credit is first narrowed down by its original title, then
                            // confirmed by comparing the movie Id. Example: a credit for original
                            // title X with Id 550 counts only if some stored video titled X has Id
                            // 550.
                            Video[] VideosTemp = BaseDeDonnees.FindVideoByOriginalTitle(PersonToSupress[i].Person.Credits.Cast[j].OriginalTitle);
                            if (VideosTemp != null)
                            {
                                for (int k = 0; k < VideosTemp.Length; k++)
                                {
                                    // On the first confirmed video, both loops end and the person
                                    // is kept.
                                    if (VideosTemp[k].Id == PersonToSupress[i].Person.Credits.Cast[j].Id)
                                    {
                                        Trouve = true;
                                        break;
                                    }
                                }
                            }
                            if (Trouve == true)
                            {
                                break;
                            }
                        }
                    }

                    // Crew credits are checked only when no cast credit matched, with the same
                    // title-then-Id test.
                    if (Trouve == false && PersonToSupress[i].Person.Credits != null)
                    {
                        for (int j = 0; j < PersonToSupress[i].Person.Credits.Crew.Count; j++)
                        {
                            Video[] VideosTemp = BaseDeDonnees.FindVideoByOriginalTitle(PersonToSupress[i].Person.Credits.Crew[j].OriginalTitle);
                            if (VideosTemp != null)
                            {
                                for (int k = 0; k < VideosTemp.Length; k++)
                                {
                                    if (VideosTemp[k].Id == PersonToSupress[i].Person.Credits.Crew[j].Id)
                                    {
                                        Trouve = true;
                                        break;
                                    }
                                }
                            }
                            if (Trouve == true)
                            {
                                break;
                            }
                        }
                    }

                    //Recherche dans series

                    if (Trouve == false)
                    {
                        // Shows are checked next, through the actor lists stored in each ShowXML,
                        // matched by the person's Id.
                        ShowXML[] TheShows = BaseDeDonnees.ShowXML_WithActorId(PersonToSupress[i].Id);

                        if (TheShows != null && TheShows.Length != 0)
                        {
                            Trouve = true;
                        }
                    }

                    if (Trouve == false)
                    {
                        // Guest appearances are the last check. A person found nowhere is deleted.
                        EpisodeXML[] TheEpisodes = BaseDeDonnees.Episode_WithGuestStarId(PersonToSupress[i].Id);

                        if (TheEpisodes != null && TheEpisodes.Length != 0)
                        {
                            Trouve = true;
                        }
                    }
                }
                #endregion
                if (Trouve == false)
                {
                    #region Progressbar de defilement

                    Scanne.FenetreInfo.progressBarInfo2Value = Scanne.FenetreInfo.progressBarInfo2Value + 1;
                    Scanne.FenetreInfo.labelInfo2Text = Scanne.FenetreInfo.progressBarInfo2Value.ToString() + " " + Dico.Trad("Persons without videos.");

                    #endregion

                    #region Suppression d'une personne

                    // Person_Delete removes the row by num and refreshes the person's letter
                    // entries.
                    BaseDeDonnees.Person_Delete(PersonToSupress[i]);

                    // This is raised once any person has been removed and is not reset here.
                    // Whatever reads it must clear it.
                    RemovePersonWithoutVideoNew = true;

                    #endregion
                }

                #region Progressbar de defilement
                // Cancel is checked after each person has been handled completely, so a person is
                // never left half processed.
                if (Scanne.FenetreInfo.CancelRequette == true)
                {
                    break;
                }
                #endregion
            }
            #region Progressbar de defilement
            // The window is closed whether the loop ended normally or was cancelled.
            Scanne.FenetreInfo.Close();
            #endregion
        }

        #endregion

        #endregion


        #region Reload FAV

        // True si les données doivent etre recharger. ex: vidéos supprimer !
        public static bool reloadArbo = false;

        #endregion

        #region Fichiers Paths


        /// <summary>
        /// These paths are built once, when the class is first used, from Init.FolderDatas.
        /// Charge_DB and Sauve_DB append ".xml" to each one. The multi-CD dataset has no path here.
        /// </summary>
        private static string FichierData_Videos = Init.FolderDatas + "\\Videos";
        private static string FichierData_MovieCredits = Init.FolderDatas + "\\MovieCredits";
        private static string FichierData_Person = Init.FolderDatas + "\\Person";
        private static string FichierData_TvShows = Init.FolderDatas + "\\TvShows";
        private static string FichierData_FilmsPerso = Init.FolderDatas + "\\FilmsPerso";

        /// <summary>
        /// True si une line a ete supprimer lors d'une suppression de person.
        /// </summary>
        public static bool RemovePersonWithoutVideoNew = false;

        #endregion
    } // Fin de la classe.
} // Fin du namespace.
