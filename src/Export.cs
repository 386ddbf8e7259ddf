using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Web;
using System.Diagnostics;
using System.Threading;

using TMDbLib.Objects.General;
using TMDbLib.Objects.Search;
using ObsaVik;


namespace MyDuneVideo
{
    /// <summary>
    /// Description of Export 
    /// </summary>
    public class Export
    {
        /// <summary>
        /// Stamped with the current time when ExportFilms begins and also written to OthersOptions.
        /// CreationFichePersonne compares a person's LastExport against it, so a person page
        /// already written after this moment is not rebuilt when the same person appears in another
        /// film or letter during the same run.
        /// </summary>
        public static DateTime DateStartExportFilms = new DateTime();
        /// <summary>
        /// Reset to the default DateTime at the start of ExportFilms, and its text form is stored
        /// in OthersOptions next to the start date before any film is processed.
        /// </summary>
        public static DateTime DateLastTrailerDownloaded = new DateTime();
        /// <summary>
        /// Read from the database at the start of ExportAll, before this run updates the same
        /// record through LastExport_Person_Update, so it keeps the time of the previous person
        /// export for the length of the run.
        /// </summary>
        private static DateTime DatePreviousExportPerson;
 
        #region Export all
        /// <summary>
        /// Prefixes the alphabet exports walk through, in this order, to build their Title Like and
        /// SurName Like filters and to name the root tiles as L0.ToUpper() followed by _.Dir. Every
        /// alphabet loop starts at index 1, so the first entry never becomes a query. The doubled
        /// quote is the escaped form of a single quote inside those filters. It is turned back into
        /// one quote for the progress labels and for the name comparison in ShowExistWithLetter. A
        /// lowercase entry such as a yields the tile A_.Dir.
        /// </summary>
        static private string[] Alphabet = new string[] { ">", "''", " ", ".", "-", ",", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "a", "à", "ä", "â", "á",  "á", "ã", "å", "b", "c", "ç", "d", "e", "è", "ë", "ê", "é", "f", "g", "h", "i", "ì", "ï", "î", "í", "j", "k", "l", "m", "n", "ñ", "o", "ò", "ö", "ô", "ó",  "ð", "õ",  "ō", "ø",  "p", "q", "r", "s", "š", "t", "u", "ù", "ü", "û", "ú", "v", "w", "x", "y", "ý", "z", "ž" };

        /// <summary>
        /// Export the collection
        /// </summary>
        public static void ExportAll()
        {
            // log4net is configured from the file path that ConfigLog.GenerateLog4NetConfig
            // returns, before any folder or menu is touched, so the configuration is in place for
            // the whole export.
            log4net.Config.XmlConfigurator.Configure(new FileInfo(ConfigLog.GenerateLog4NetConfig()));

            // Read before anything is exported. The matching record is written back by
            // LastExport_Person_Update once every step has finished, and that write happens
            // whether or not the run was cancelled.
            DatePreviousExportPerson = BaseDeDonnees.LastExport_Person_When();
            
            // ExportOptions.Value is the root of the whole export. Every folder the menus point
            // into is created here up front, so relative links saved by one step resolve even when
            // a later step writes nothing into its folder.
            Tools.CreateDirectories(Init.ExportOptions.Value);

            // Films.Dir holds the film tree. Films holds the rendered images and the all-films
            // list, Films.file one menu folder per film version, FilmsGenres the genre menus,
            // FindFilms and FindPersons the alphabet browse menus, NonVu one folder per not-seen
            // film, and Persons.file one page per person.
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Films.Dir");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Films.Dir\Persons.file");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Films.Dir\Films");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Films.Dir\FilmsGenres");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Films.Dir\Films.file");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Films.Dir\FindFilms");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Films.Dir\FindPersons");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Films.Dir\NonVu");
            // FilmsPerso.Dir is what the Personal films entry of the main menu opens;
            // ExportFilmsPerso later only makes sure it exists.
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\FilmsPerso.Dir");

            // Series.Dir mirrors the film layout. Images.file holds the show, season and episode
            // images shared by every series menu, Series.file one folder per show, and
            // FindSerie.file the alphabet browse tree built by ExportSeriesAlphabet.
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Series.Dir");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Series.Dir\FindSerie.file");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Series.Dir\Genres.file");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Series.Dir\Images.file");
            Tools.CreateDirectories(Init.ExportOptions.Value + @"\Series.Dir\Series.file");


            //Copy des icons et wallpaper du MainMenu
            DuneFolder df = new DuneFolder(Templates.LesMenu.MainMenu);
            // The main menu is saved straight into the export root. Its template icon and
            // wallpaper are copied there first, so the names in the saved menu find their files
            // beside it.
            df.PathToSave = Init.ExportOptions.Value;
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.MainMenu.Icon.Image,
                                              Init.ExportOptions.Value + @"\" + Templates.LesMenu.MainMenu.Icon.Image);

            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.MainMenu.Wallpaper,
                                              Init.ExportOptions.Value + @"\" + Templates.LesMenu.MainMenu.Wallpaper);

            //Film
            DuneFolder.Item item = new DuneFolder.Item("IconFilmsMainMenu.png");
            // Each main menu entry follows the same steps. Its icon is copied from the template
            // folder into the export root, its scale factors come from the MainMenu area,
            // media_url points at a folder relative to the root, and the caption is translated
            // with Dico.Trad.
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + item.icon_path,
                             df.PathToSave + @"\" + item.icon_path);
            
            // The four entries share the MainMenu area's scale factors, so they are drawn at the
            // same size; only icon, link and caption differ between them.
            item.icon_scale_factor = Templates.LesMenu.MainMenu.area.icon_scale_factor;
            item.icon_sel_scale_factor = Templates.LesMenu.MainMenu.area.icon_sel_scale_factor;
            item.media_url = "Films.Dir";
            item.caption = Dico.Trad("Films");
            df.AddItem(item);

            //Séries
            item = new DuneFolder.Item("IconSeriesMainMenu.png");
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + item.icon_path,
                             df.PathToSave + @"\" + item.icon_path);

            item.icon_scale_factor = Templates.LesMenu.MainMenu.area.icon_scale_factor;
            item.icon_sel_scale_factor = Templates.LesMenu.MainMenu.area.icon_sel_scale_factor;
            // Series.Dir receives its own menu from ExportSeries, which writes the
            // one-image-per-show series menu directly into that folder.
            item.media_url = "Series.Dir";
            item.caption = Dico.Trad("Series");
            df.AddItem(item);


            //Persons
            item = new DuneFolder.Item("IconPersonsMainMenu.png");
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + item.icon_path,
                             df.PathToSave + @"\" + item.icon_path);
            
            item.icon_scale_factor = Templates.LesMenu.MainMenu.area.icon_scale_factor;
            item.icon_sel_scale_factor = Templates.LesMenu.MainMenu.area.icon_sel_scale_factor;
            // Persons has no folder at the root. The entry opens the person alphabet menu inside
            // Films.Dir, which ExportPersonsAlphabet fills at the end of the run.
            item.media_url = "Films.Dir/FindPersons";
            item.caption = Dico.Trad("Persons");
            df.AddItem(item);


            //FilmsPerso
            item = new DuneFolder.Item("IconPersosMainMenu.png");
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + item.icon_path,
                             df.PathToSave + @"\" + item.icon_path);

            item.icon_scale_factor = Templates.LesMenu.MainMenu.area.icon_scale_factor;
            item.icon_sel_scale_factor = Templates.LesMenu.MainMenu.area.icon_sel_scale_factor;
            item.media_url = "FilmsPerso.Dir";
            item.caption = Dico.Trad("Personal films");
            df.AddItem(item);

            // The menu is written once, after all four items are added. Save uses the PathToSave
            // set at the start, which is the export root.
            df.Save();


            //Affiche fenêtre info
            Scanne.FenetreInfo.Show();
            // The export loops call Application.DoEvents between items to keep this window painted
            // and responsive while they run. This first call lets the window appear before its
            // captions are set.
            Application.DoEvents();
            // Every export loop tests CancelRequette between items. After a cancel, the current
            // step stops at its next check and ExportAll skips the steps that remain.
            Scanne.FenetreInfo.buttonCancelText = Dico.Trad("Stop the export Now.");
            Scanne.FenetreInfo.labelInfoGeneralText = Dico.Trad("Export to") + ": " + Init.ExportOptions.Value;
            Scanne.FenetreInfo.Text = Dico.Trad("Export");

            // The window title summarises the run. With both shutdown options on and the Dune
            // device answering, the text is built as Export , with shutdown  the Computer and the
            // DUNE device. With only the PC option it ends with the Computer. followed by the
            // period. The whole sentence goes through Dico.Trad and replaces the Export title set
            // above.
            string NextOp = "Export ";
            if (Init.ExportOptions.GetAttributeValue("OffPcAfterExport") == "True" |
                Init.ExportOptions.GetAttributeValue("OffDuneAfterExport") == "True")
            {
                NextOp += ", with shutdown  ";
            }

            if (Init.ExportOptions.GetAttributeValue("OffPcAfterExport") == "True")
            {
                NextOp += "the Computer";
            }
            // The Dune part of the title is added only when an address is configured and
            // Tools.Ping returns more than -1. The same test is repeated at the end before the
            // device is switched off, so an unreachable device is left alone.
            if (Init.Dune.Value != "" && Tools.Ping(Init.Dune.Value, 200) > -1)
            {
                if (Init.ExportOptions.GetAttributeValue("OffDuneAfterExport") == "True")
                {
                    if (Init.ExportOptions.GetAttributeValue("OffPcAfterExport") == "True")
                    {
                        NextOp += " and ";
                    }
                    NextOp += "the DUNE device";
                }
            }
            NextOp += ".";
            // Dico.Trad receives the whole assembled sentence as one key, so a translation exists
            // only for the exact combinations it knows.
            Scanne.FenetreInfo.Text = Dico.Trad(NextOp);

            //L'économiseur d'écran
            bool Suspend = ScreenSaver.GetScreenSaverActive();
            // Suspend records whether the screen saver was active before the run. It is switched
            // off only when the option asks for it and it was on. The restore below uses the same
            // two conditions, so a screen saver the user had turned off is never turned on by the
            // export.
            if (Init.ExportOptions.GetAttributeValue("SuspendScreenSaver") == "True")
            {
                if (Suspend == true)
                {
                    // SetScreenSaverActive is given 0 here to switch the screen saver off, and 1
                    // in the restore block further down.
                    ScreenSaver.SetScreenSaverActive(0);
                }
            }

            //Variables
            bool rTrailerDownloaded = ExportFilms();
            //Exports
            System.Threading.Thread.Sleep(5);
            // ExportFilms runs unconditionally. Its result is true once at least one film has
            // passed the path, adult and NoExport checks, and only then does the film alphabet
            // run. The later steps depend on a film export: the person pages and browse trees link
            // to film menus, icons and person pages that ExportFilms writes.
            if (Scanne.FenetreInfo.CancelRequette==false)
            {   
                if (rTrailerDownloaded == true)
                {
                    ExportFilmsAlphabet();
                }
            }
            if (Scanne.FenetreInfo.CancelRequette==false)
            {
                // ExportSeries needs only the absence of a cancel. It runs even when no film
                // qualified and the film alphabet was skipped.
                ExportSeries();    
            }
            if (Scanne.FenetreInfo.CancelRequette==false)
            {
                ExportFilmsPerso();		    
            }
            if (Scanne.FenetreInfo.CancelRequette==false)
            {
                // The person alphabet runs last because its pages link to film menus and icons,
                // show posters and season folders that the earlier steps have written.
                ExportPersonsAlphabet();
            }
            
            // The window is closed before the database stamps, the screen saver restore and any
            // shutdown questions, so the Yes/No boxes below do not sit behind it.
            Scanne.FenetreInfo.Close();

            // Both person export stamps are written even when the run was cancelled. Only the
            // template save, the LastExport date and the shutdowns below depend on completing
            // without a cancel.
            BaseDeDonnees.LastExport_Person_Update();
            BaseDeDonnees.LastExport_Person_UpdateAllPerson();
            
            //Reset du tout
            if (Init.ExportOptions.GetAttributeValue("SuspendScreenSaver") == "True")
            {
                // The screen saver is restored whether or not the run was cancelled, under the
                // same two conditions that suspended it.
                if (Suspend == true)
                {
                    ScreenSaver.SetScreenSaverActive(1);
                }
            }
            
            // Everything in this block needs a run that was not cancelled: saving the template in
            // use, recording the export date, and switching off the Dune device and the computer.
            if (Scanne.FenetreInfo.CancelRequette==false)
            {
                //Sauvegarde du template utilisé
                Templates.SaveLastTemplateUsed();

                //Ok date export
                if (Scanne.FenetreInfo.CancelRequette==false)
                {
                    // The date is stored through DateTime.Now.ToString(), so its text follows the
                    // current culture's date format. UpdateNode is then called to write the
                    // changed attribute.
                    Init.ExportDateConfig.SetAttributeValue("LastExport", DateTime.Now.ToString());
                    Init.ExportDateConfig.UpdateNode();
                }

                // The Dune device is switched off only if it still answers the ping at the end of
                // the run. With OffDuneAfterExportAsk on, a Yes/No box confirms first; without it
                // the switch-off is immediate. In both cases OffDuneAfterExportNextTime is written
                // False and saved before the command goes out.
                if (Init.Dune.Value != "" && Tools.Ping(Init.Dune.Value, 200) > -1)
                {
                    //Switch off Dune ?
                    if (Init.ExportOptions.GetAttributeValue("OffDuneAfterExport") == "True")
                    {
                        if (Init.ExportOptions.GetAttributeValue("OffDuneAfterExportAsk") == "True")
                        {
                            if (MessageBox.Show(Dico.Trad("Do you want switch off the Dune device ?"),
                                                Dico.Trad("Do you want switch off the Dune device ?"),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // OffDuneAfterExportNextTime is cleared and saved before
                                // SwitchOffDuneHD, so the stored option is already reset when the
                                // device goes down.
                                Init.ExportOptions.SetAttributeValue("OffDuneAfterExportNextTime","False");
                                Init.ExportOptions.UpdateNode();
                                Tools.SwitchOffDuneHD(Init.Dune.Value);
                            }
                        }
                        else
                        {
                            Init.ExportOptions.SetAttributeValue("OffDuneAfterExportNextTime","False");
                            Init.ExportOptions.UpdateNode();
                            Tools.SwitchOffDuneHD(Init.Dune.Value);
                        }
                    }
                }            
                //Switch off PC ?
                if (Init.ExportOptions.GetAttributeValue("OffPcAfterExport") == "True")
                {
                    // The computer is handled after the Dune device, so the command to the device
                    // is sent while the PC is still running. OffPcAfterExportAsk again decides
                    // whether a confirmation box appears first.
                    if (Init.ExportOptions.GetAttributeValue("OffPcAfterExportAsk") == "True")
                    {
                        if (MessageBox.Show(Dico.Trad("Do you want switch off the computer ?"),
                                            Dico.Trad("Do you want switch off the computer ?"),
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Tools.SwitchOffPC();
                        }
                    }
                    else
                    {
                        Tools.SwitchOffPC();
                    }
                }
            }
                    
        }
                
        /// <summary>
        /// Export les films
        /// </summary>
        private static bool ExportFilms()
        {
            //Réinit de la date du dernier Trailer télécharger
            Export.DateStartExportFilms = DateTime.Now;
            // DateStartExportFilms, set on the line above, marks the start of this run for
            // CreationFichePersonne. The trailer date goes back to the default value, and both are
            // written to OthersOptions and saved before any film is processed.
            Export.DateLastTrailerDownloaded = new DateTime();
            Init.OthersOptions.SetAttributeValue("DateStartExportFilms", Export.DateStartExportFilms.ToString());
            Init.OthersOptions.SetAttributeValue("DateLastTrailerDownloaded", new DateTime().ToString());
            Init.OthersOptions.UpdateNode();

            //Variable
            bool TrailerDownloaded = false;
            // TrailerDownloaded is the value returned to ExportAll. It becomes true as soon as one
            // film passes the path, adult and NoExport checks, whether or not any trailer exists.
            string FolderToExport = Init.ExportOptions.Value + @"\Films.Dir";
            // With ExportOnlyPersonPicture on, cast and crew members without a ProfilePath are not
            // offered to CreationFichePersonne, so they get no tile on a film's person page.
            bool ExportOnlyPersonPicture = Init.ExportOptions.GetAttributeValue("ExportOnlyPersonPicture") == "True";
            bool ShowAllThumbThumbnails = Init.ExportOptions.GetAttributeValue("ShowAllThumbnails") == "True";

            //Chrono
            Chrono chrono = new Chrono();

            //Création du dossier
            Tools.CreateDirectories(FolderToExport);

            //Créer le menu principal
            new DuneFolder(Templates.LesMenu.MainFilms) { sort_field = DuneFolder.sort_field_Type.mtime }.Save(FolderToExport);
            // The Films.Dir menu is saved sorted by modification time. The SetLastWriteTime calls
            // at the end of this method give its subfolders staggered times, so that sort lists
            // them in a fixed order.
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.MainFilms.Icon.Image, FolderToExport + @"\" + Templates.LesMenu.MainFilms.Icon.Image);
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.MainFilms.Wallpaper, FolderToExport + @"\" + Templates.LesMenu.MainFilms.Wallpaper);

            //Création des dossiers du menu principal
            string RootFolderToExport = FolderToExport + @"\Films";
            // Films receives every film's rendered pages and the all-films list. NonVu receives
            // one folder per not-seen film, named <Id>_<Id_Index>.
            Tools.CreateDirectories(RootFolderToExport);
            string RootFolderToExportNonVu = FolderToExport + @"\NonVu";
            Tools.CreateDirectories(RootFolderToExportNonVu);
            // The not-seen menu sorts its folders by modification time, newest first, so films
            // whose not-seen folder was written most recently come first.
            DuneFolder folderNoVu = new DuneFolder(Templates.LesMenu.FilmsNoSeen) { sort_field = DuneFolder.sort_field_Type.mtime, sort_dir = DuneFolder.sort_dir_Type.desc };

            // Films.file gets one menu folder per film version. FilmsGenres holds the genre menu
            // and one .file folder per genre, plus 3D.file and Adult.file when such films exist.
            string RootFolderToExportMenus = FolderToExport + @"\Films.file";
            Tools.CreateDirectories(RootFolderToExportMenus);
            string RootFolderToExportGenres = FolderToExport + @"\FilmsGenres";
            Tools.CreateDirectories(RootFolderToExportGenres);
            // The FindFilms and FindPersons menus are saved by this method with their template
            // settings only. ExportFilmsAlphabet and ExportPersonsAlphabet build the same paths
            // again and fill them.
            string RootFolderToExportFindFilms = Init.ExportOptions.Value + @"\Films.Dir\FindFilms";
            Tools.CreateDirectories(RootFolderToExportFindFilms);
            DuneFolder folderFindFilms = new DuneFolder(Templates.LesMenu.FilmsFindFilms);
            string RootFolderToExportFindPersonsInFilms = Init.ExportOptions.Value + @"\Films.Dir\FindPersons";
            Tools.CreateDirectories(RootFolderToExportFindPersonsInFilms);
            DuneFolder folderFindPersons = new DuneFolder(Templates.LesMenu.FilmsFindPerson);
            // folderAll collects one tile per exported film and is saved into Films.Dir\Films
            // after the loop.
            DuneFolder folderAll = new DuneFolder(Templates.LesMenu.FilmsAll);


            //Créer la liste de toutes les vidéos à exporter
            VideoBasic[] rVideosToExports = BaseDeDonnees.FindCollectionVideos(VideoBasic.LeType.Film, "FullPath <> ''");

            // Only film records with a non-empty FullPath are considered. If there are none,
            // nothing below runs and the method returns false, so ExportAll skips the film
            // alphabet; the menus saved above stay as they are.
            if (rVideosToExports.Length != 0)
            {
                //Paramètres Fenetre
                Scanne.FenetreInfo.progressBarInfo1Value = 0;
                // The maximum is Length - 1 because the bar is set to the loop index i, which ends
                // at Length - 1. For 50 films the bar runs from 0 to 49.
                Scanne.FenetreInfo.progressBarInfo1Maximum = rVideosToExports.Length - 1 ;

                Scanne.FenetreInfo.progressBarInfo2Value = 0;
                // The second bar counts the seven drawing steps of one film. It is set to 1 before
                // the icon, raised to 2, 3 and 4 before the screen, the overview and the actors,
                // raised twice more to 6 after the actors, and brought to 7 after the crew step.
                // The person page block later resets it to 0.
                Scanne.FenetreInfo.progressBarInfo2Maximum = 7;

                Scanne.FenetreInfo.labelInfo1Visible = true;
                Scanne.FenetreInfo.labelInfo2Visible = true;
                Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Export Films");
                Scanne.FenetreInfo.labelInfo2Text = "";
                Scanne.FenetreInfo.labelInfoGeneralVisible = true;
                Scanne.FenetreInfo.progressBarInfo1Visible = true;
                Scanne.FenetreInfo.progressBarInfo2Visible = true;
                Scanne.FenetreInfo.Show();

                //Variables
                List<DuneFolder> LesFolderGenres = new List<DuneFolder>();
                // GenresUsed maps a genre id to its position in LesFolderGenres plus one, because
                // the value stored is Count right after the Add. The first genre therefore gets 1
                // and its folder is LesFolderGenres[0]. The 3D and Adult folders live in the same
                // list but are reached through Index3D and IndexAdult, which hold plain zero-based
                // indexes.
                Dictionary<int, int> GenresUsed = new Dictionary<int,int>();
                DuneFolder MenuGenres = new DuneFolder(Templates.LesMenu.FilmsGenres);
                Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsGenres.Wallpaper, RootFolderToExportGenres + @"\" + Templates.LesMenu.FilmsGenres.Wallpaper);
                // MenuGenres uses the genres wallpaper, copied into FilmsGenres on the line above,
                // and lists its tiles sorted by name.
                MenuGenres._background_path = Templates.LesMenu.FilmsGenres.Wallpaper;
                MenuGenres.sort_field = DuneFolder.sort_field_Type.name;
                // Index3D and IndexAdult start at 0, which is also a valid index into
                // LesFolderGenres. The Genre3DAdded and GenreAdultAdded flags are therefore what
                // stop the 3D or Adult folder from being created a second time.
                int Index3D = 0;
                bool Genre3DAdded = false;
                int IndexAdult = 0;
                bool GenreAdultAdded = false;
                // When ExportAdultFilms is off, films flagged Adult are skipped entirely and any
                // not-seen folder they had is deleted in the else branches at the end of the loop.
                bool bExpAdultFilm = Init.ExportOptions.GetAttributeValue("ExportAdultFilms")=="True";

                //Pour chaque vidéos
                for ( int i = 0 ; i < rVideosToExports.Length ; i++ )
                {
                    //Recherche de la fiche du film en Base
                    Video rVideo = BaseDeDonnees.FindVideo(rVideosToExports[i].num);
                    // The full Video record is loaded for each film because the list holds only
                    // VideoBasic entries. The progress bar and DoEvents run for every film,
                    // including the ones that end up skipped.
                    bool IsExportMediaByPath = IsExportableByPath(rVideo.FullPath);
                    Scanne.FenetreInfo.progressBarInfo1Value = i;
                    System.Threading.Thread.Sleep(5);
                    Application.DoEvents();
                    // Three gates decide whether a film is exported: a checked folder contains its
                    // path, it is not Adult unless adult export is on, and its NoExport flag is
                    // clear. A film failing the second or third gate loses its not-seen folder in
                    // the else branches further down; a film failing the first keeps whatever it
                    // had.
                    if (IsExportMediaByPath == true)
                    {  
                        // Example: Id 603 with Id_Index 1 gives NonVu\603_1. The same
                        // <Id>_<Id_Index> pair names the film's menu folder in Films.file and its
                        // base and icon images. The overview, actors, crews and trailers images
                        // carry the Id alone, so all versions of one Id share them.
                        string RootFolderToExportNonVuFilm = RootFolderToExportNonVu + @"\" + rVideo.Id.ToString() + @"_"+ rVideo.Id_Index.ToString();
                        
                        //Vérification Adult
                        if ((rVideo.Adult==true && bExpAdultFilm==true)|| (rVideo.Adult==false))
                        {	
                            //Test IsNoExport
                            if (!rVideo.Extra.NoExport)
                            {
                                // Set before the multi-part check, so a film skipped below as a
                                // later CD part still makes the method return true.
                                TrailerDownloaded = true;

                                //Ingore les multicds
                                bool AddToList=false;
                                bool fileCD1Exist=false;
                                // Multi-part files are detected by substring on the upper-cased
                                // file name. The loop tries CD1 to CD9 and stops at the first that
                                // occurs, so FILM.CD2.AVI matches CD2 and a name containing CD10
                                // already matches CD1. Any match sets AddToList, which later turns
                                // the play item into a playlist. A file that belongs to a MultiCD
                                // group but is not the group's first num is skipped entirely.
                                if (rVideo.RealFileName.ToUpper().IndexOf("CD") > -1)
                                {
                                    for (int iCD=1;iCD<10;iCD++)
                                    {
                                        string cd = "CD" + iCD.ToString();
                                        if (rVideo.RealFileName.ToUpper().IndexOf(cd)>-1) 
                                        {
                                            AddToList = true;
                                            MultiCD multicd = BaseDeDonnees.Find_MultiCD(rVideo);
                                            if (multicd != null)
                                            {
                                                if (multicd.Nums.Contains(rVideo.num))
                                                {
                                                    if (rVideo.num != multicd.Nums[0])
                                                    {
                                                        fileCD1Exist = true;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                                // continue skips the rest of this iteration, including the
                                // LastExport stamp and the cancel check at its end. A later CD
                                // part therefore gets no menu, images or stamp of its own here; it
                                // is stamped when the first part builds the playlist.
                                if (fileCD1Exist==true) continue;


                                //Décale la fenêtre de rename
                                Scanne.FenetreInfo.labelInfo1Text = rVideo.Title.Trim();

                                
                                // Only films with a non-zero Id get images, menus, person pages
                                // and genre entries. A film with Id 0 still has its LastExport
                                // stamped below but appears in no menu.
                                if (rVideo.Id != 0)
                                {
                                    Application.DoEvents();
                                    //Créer la fiche
                                    string ficBase = Init.FolderCacheExportFilms + @"\Base_" + rVideo.Id.ToString() + "_" + rVideo.Id_Index.ToString() + ".jpg";
                                    // The cache files live in FolderCacheExportFilms and persist
                                    // between runs; they are copied into Films.Dir\Films further
                                    // down. For Id 603 and Id_Index 1 the names are
                                    // Base_603_1.jpg, Icon_603_1.png, Overview_603.png,
                                    // Actors_603.png, Crews_603.png and Trailers_603.png.
                                    string ficOverview = Init.FolderCacheExportFilms + @"\Overview_" + rVideo.Id.ToString() + ".png";
                                    string ficActors = Init.FolderCacheExportFilms + @"\Actors_" + rVideo.Id.ToString() + ".png";
                                    string ficCrews = Init.FolderCacheExportFilms + @"\Crews_" + rVideo.Id.ToString() + ".png";
                                    string ficTrailers = Init.FolderCacheExportFilms + @"\Trailers_" + rVideo.Id.ToString() + ".png";
                                    string ficIcon = Init.FolderCacheExportFilms + @"\Icon_" + rVideo.Id.ToString() + "_" + rVideo.Id_Index.ToString() + ".png";

                                    Image ImgBase = null;
                                    Image ImgOverview = null;
                                    Image ImgTrailers = null;
                                    Image ImgCrews = null;
                                    Image ImgIcon = null;

                                    // MakeSD decides whether all of this film's pages are redrawn
                                    // and forces its person page to be rebuilt. CopyTrailer
                                    // decides whether the trailer page is drawn.
                                    bool MakeSD = false;
                                    bool CopyTrailer = false;

                                    //Test date pour icon et image de base
                                    if (Fichiers.Exists(ficBase) && Fichiers.Exists(ficOverview) && Fichiers.Exists(ficIcon))
                                    {
                                        //Date de modif sur la base ?
                                        DateTime dBase = File.GetLastWriteTime(ficBase);
                                        // A redraw happens when base, overview or icon is missing,
                                        // when the film was edited after the base was written, or
                                        // when the template file is newer than the base. When
                                        // IsSameTemplates is true, the template date is replaced
                                        // by the base date, which makes the template test false.
                                        // Example: base at 10:00, LastEdit 09:30, template 11:00
                                        // redraws with IsSameTemplates false and does not redraw
                                        // with it true.
                                        DateTime dModele = File.GetLastWriteTime(Templates.FullPathTemplateFile);

                                        // Replacing dModele with dBase makes dBase < dModele
                                        // false, so with the same template only the film's own
                                        // edit date can trigger a redraw.
                                        if (Templates.IsSameTemplates() == true) dModele = dBase;

                                        if (rVideo.LastEdit > dBase || dBase < dModele)
                                        {
                                            MakeSD = true;
                                        }
                                    }
                                    else
                                    {
                                        MakeSD = true;
                                    }

                                    //Faut-il générer l'image et l'icon
                                    if (MakeSD == true)
                                    {
                                        Scanne.FenetreInfo.progressBarInfo2Value = 1;

                                        //Génére Icon Unique a chaque film
                                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Generating of icons");
                                        Application.DoEvents();
                                        // MakeIconForVideo can return null. In that case neither
                                        // the preview nor Icon_<Id>_<Id_Index>.png is written,
                                        // while the list and genre items below still name that
                                        // icon file.
                                        ImgIcon = Dessin.MakeIconForVideo(rVideo);
                                        if (ImgIcon!=null)
                                        {
                                            // The picture box gets its own Bitmap copy, so
                                            // disposing ImgIcon further down does not affect the
                                            // preview.
                                            Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(ImgIcon);
                                            
                                            //Sauvegarde (ATTENTION RECHARGEMENT DU TEMPLATE)
                                            ImgIcon.Save(ficIcon, System.Drawing.Imaging.ImageFormat.Png);
                                        }

                                        // Each drawing step raises the second bar, updates the
                                        // step label and calls DoEvents before it starts, so the
                                        // window shows which page is being drawn.
                                        Scanne.FenetreInfo.progressBarInfo2Value = Scanne.FenetreInfo.progressBarInfo2Value + 1;
                                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Generating the Screen Video");
                                        Application.DoEvents();
                                        ImgBase = Dessin.MakeScreenVideo(rVideo);
                                        // LastEdit is stamped before the base is saved, so the
                                        // base file's write time ends up later than LastEdit. The
                                        // staleness test above then stays false on the next run
                                        // unless the film is edited again.
                                        rVideo.LastEdit = DateTime.Now;
                                        ImgBase.Save(ficBase, System.Drawing.Imaging.ImageFormat.Jpeg);
                                        // The film record is stored with its new LastEdit before
                                        // the remaining pages are drawn, so the stamp is already
                                        // in the database if a later page fails.
                                        Gestion.UpdateFicheFilms(rVideo);

                                        Scanne.FenetreInfo.progressBarInfo2Value = Scanne.FenetreInfo.progressBarInfo2Value + 1;
                                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Generating the Overview");
                                        Application.DoEvents();
                                        // The overview is the first page of the film menu, hence
                                        // TypeArrow.Start.
                                        ImgOverview = Dessin.MakeScreenVideoOverview(rVideo, Dessin.TypeArrow.Start);
                                        ImgOverview.Save(ficOverview, System.Drawing.Imaging.ImageFormat.Png);

                                        Scanne.FenetreInfo.progressBarInfo2Value = Scanne.FenetreInfo.progressBarInfo2Value + 1;
                                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Generating Actors");
                                        Application.DoEvents();
                                        Dessin.TypeArrow TypeAuto = Dessin.TypeArrow.Middle;
                                        // Actors gets End only when ExportTrailers is off and
                                        // DontCareCrews is on, that is when the options allow no
                                        // trailer or crew page after it. The second test puts
                                        // Middle back whenever crews are kept, so in that case the
                                        // End arrow goes to the crew page drawn below.
                                        if (Init.ExportOptions.GetAttributeValue("ExportTrailers") != "True" & Init.ExportOptions.GetAttributeValue("DontCareCrews")=="True")
                                        {
                                            TypeAuto = Dessin.TypeArrow.End;
                                        }

                                        if (Init.ExportOptions.GetAttributeValue("DontCareCrews") != "True") 
                                        {
                                            TypeAuto = Dessin.TypeArrow.Middle;
                                        }
                                        // The actors image is saved to Actors_<Id>.png whatever
                                        // the options, because the actors page is always part of
                                        // the film menu.
                                        Image ImgActors = Dessin.MakeScreenVideoActors(rVideo, TypeAuto);
                                        ImgActors.Save(ficActors, System.Drawing.Imaging.ImageFormat.Png);

                                        // The bar is raised twice here, taking it from 4 to 6; the
                                        // crew step then brings it to 7.
                                        Scanne.FenetreInfo.progressBarInfo2Value = Scanne.FenetreInfo.progressBarInfo2Value + 1;
                                        Scanne.FenetreInfo.progressBarInfo2Value = Scanne.FenetreInfo.progressBarInfo2Value + 1;

                                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Generating staff");
                                        Application.DoEvents();
                                        // With DontCareCrews on, no crew image is drawn and no
                                        // crew page is added to the menu. Crews_<Id>.png is still
                                        // passed to CopyIfNew further down.
                                        if (Init.ExportOptions.GetAttributeValue("DontCareCrews")!="True")
                                        {
                                            ImgCrews = Dessin.MakeScreenVideoCrews(rVideo, Dessin.TypeArrow.End);
                                            ImgCrews.Save(ficCrews, System.Drawing.Imaging.ImageFormat.Png);
                                        }
                                        
                                        Scanne.FenetreInfo.progressBarInfo2Value = Scanne.FenetreInfo.progressBarInfo2Value + 1;

                                        //Création des Pages pour les persons
                                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Generating the screen for Persons");
                                        Application.DoEvents();
                                        // Runs only on a redraw. The person page block below reads
                                        // PersonBase_Film_<Id>.jpg and the Film_<Id>_PersonCast
                                        // and PersonCrew images from FolderCacheExportPeopleFilms,
                                        // and MakeSD also forces that block to run.
                                        Dessin.MakeScreenFilmPersonsAndPersonInFilm(rVideo);

                                        //Dispose
                                        ExtensionsMethode.DisposeAndNull(ImgBase); ImgBase = null;
                                        // Each image is disposed once saved, so the full-screen
                                        // bitmaps of one film are released before the next film is
                                        // drawn.
                                        ExtensionsMethode.DisposeAndNull(ImgOverview); ImgOverview = null;
                                        ExtensionsMethode.DisposeAndNull(ImgActors);
                                        ExtensionsMethode.DisposeAndNull(ImgCrews); ImgCrews = null;
                                        ExtensionsMethode.DisposeAndNull(ImgIcon); ImgIcon = null;
                                    }
                                    else
                                    {
                                        //Affichage image...
                                        if (Fichiers.Exists(ficIcon)) Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(Dessin.ImageFromFile(ficIcon));
                                        // When nothing is redrawn, the cached icon, if present, is
                                        // still shown as the preview, and the step label is
                                        // cleared.
                                        Scanne.FenetreInfo.labelInfo2Text = "";
                                        Application.DoEvents();
                                    }
                                    
                                    //Test date pour les trailers	
                                    string FilmTrailerCache = Init.FolderCacheFilmsTrailers + @"\" + rVideo.Id.ToString() + @"_Trailers_Youtube.mp4";
                                    // The trailer cache holds <Id>_Trailers_Youtube.mp4. Its copy
                                    // goes into a Trailers folder beside the film file: a film in
                                    // X\Film with Id 603 gets
                                    // X\Film\Trailers\603_Trailers_Youtube.mp4.
                                    string FilmTrailerDest = Path.GetDirectoryName(rVideo.FullPath) + @"\Trailers" + @"\" + rVideo.Id.ToString() + @"_Trailers_Youtube.mp4";

                                    // The trailer page is drawn when a cached trailer exists,
                                    // trailer export is on and the film's folder exists, and the
                                    // copy beside the film is not there yet. The second test adds
                                    // the case where the film's pages were just redrawn. The file
                                    // copy itself happens later, when the trailer item is added to
                                    // the menu.
                                    if (File.Exists(FilmTrailerCache) && !File.Exists(FilmTrailerDest) && Init.ExportOptions.GetAttributeValue("ExportTrailers")=="True" && Directory.Exists(Path.GetDirectoryName(rVideo.FullPath)))
                                    {
                                        CopyTrailer = true;
                                    }
                                    if (MakeSD == true && File.Exists(FilmTrailerCache) && Init.ExportOptions.GetAttributeValue("ExportTrailers")=="True" && Directory.Exists(Path.GetDirectoryName(rVideo.FullPath)))
                                    {    
                                        CopyTrailer = true;
                                    }

                                    //Copie Fichiers
                                    if (CopyTrailer==true && Init.ExportOptions.GetAttributeValue("ExportTrailers")=="True")
                                    {
                                        // The trailer page is drawn only when CopyTrailer was set
                                        // above; otherwise any Trailers_<Id>.png from an earlier
                                        // run stays in the cache and is reused.
                                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Generating trailer of the film");
                                        
                                        // The trailer page comes after the actors page and gets
                                        // End only when crews are left out, because otherwise the
                                        // crew page follows it.
                                        Dessin.TypeArrow TypeAuto = Dessin.TypeArrow.Middle;
                                        if (Init.ExportOptions.GetAttributeValue("DontCareCrews") == "True")
                                        {
                                            TypeAuto = Dessin.TypeArrow.End;
                                        }
                                        ImgTrailers=Dessin.MakeScreenVideoTrailers(rVideo, TypeAuto);
                                        // MakeScreenVideoTrailers can return null, and then no new
                                        // Trailers_<Id>.png is written. The trailer item below
                                        // depends on that file existing in the cache, possibly
                                        // from an earlier run.
                                        if (ImgTrailers != null) 
                                        {
                                            ImgTrailers.Save(ficTrailers, System.Drawing.Imaging.ImageFormat.Png);
                                        }
                                        ExtensionsMethode.DisposeAndNull(ImgTrailers); ImgTrailers = null;
                                    }
                                    Application.DoEvents();

                                    //Fichier de ref pour Les persons
                                    string FolderFilmsMenus = RootFolderToExportMenus + @"\" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString();
                                    // FolderFilmsMenus is this version's own menu folder.
                                    // FolderFilmsMenusPersons uses index 0 in every case, so all
                                    // versions of one Id share a single Persons.file page.
                                    string FolderFilmsMenusPersons = RootFolderToExportMenus + @"\" + rVideo.Id.ToString() + @"_0\Persons.file";
                                    Tools.CreateDirectories(FolderFilmsMenus); 
                                    
                                    //Créer le Menu pour cette film
                                    DuneFolder FolderFilms = new DuneFolder();
                                    // The film menu is one cell covering 1920 by 1080 with no
                                    // padding, no selection box and no content box background, so
                                    // each page image fills the whole content area. Paths are
                                    // relative to Films.file\<Id>_<Id_Index>, two levels below
                                    // Films.Dir, hence ../../Films/.
                                    FolderFilms._background_path = @"../../Films/Base_" + rVideo.Id.ToString() + "_" + rVideo.Id_Index.ToString() + ".jpg";
                                    FolderFilms._content_box_height = 1080;
                                    FolderFilms._content_box_padding_bottom = 0;
                                    FolderFilms._content_box_padding_left = 0;
                                    FolderFilms._content_box_padding_right = 0;
                                    FolderFilms._content_box_padding_top = 0;
                                    FolderFilms._content_box_width = 1920;
                                    FolderFilms._content_box_x = 0;
                                    FolderFilms._content_box_y = 0;
                                    FolderFilms._num_cols = 1;
                                    FolderFilms._num_rows = 1;
                                    FolderFilms._paint_icon_selection_box = "no";
                                    FolderFilms._paint_content_box_background = "no";

                                    //Play du film
                                    DuneFolder.Item item = new DuneFolder.Item(@"../../Films/Overview_" + rVideo.Id.ToString() + ".png");
                                    item.media_url = rVideo.PathDune;
                                    // The overview page is the play item: it points at the film's
                                    // Dune path, and ask_user is stored as its media_action in the
                                    // saved menu.
                                    item.media_action = @"ask_user";
                                    // For a multi-part film the item plays AllCD.pls instead.
                                    // Every num in the MultiCD group is looked up, stamped with
                                    // LastExport and added in group order with its title and the
                                    // duration of its first video stream. Example: nums [10, 11]
                                    // give a two-entry playlist.
                                    if (AddToList==true)
                                    {
                                        MultiCD multicd = BaseDeDonnees.Find_MultiCD(rVideo);
                                        if (multicd!=null)
                                        {
                                            if (multicd.Nums.Contains(rVideo.num))
                                            {
                                                Playlist multicdpls = new Playlist();
                                                for (int iNum = 0; iNum < multicd.Nums.Count; iNum++)
                                                {
                                                    //Ajoute dans la playlist
                                                    Video rVideo2 = BaseDeDonnees.FindVideo(multicd.Nums[iNum]);
                                                    // The later parts are skipped by the film loop, so
                                                    // this is where their LastExport stamp is written.
                                                    rVideo2.Extra.LastExport = DateTime.Now;
                                                    BaseDeDonnees.UpdateVideo(rVideo2, "", "", "");

                                                    //Ajoute à la playlist
                                                    multicdpls.AddItem(new Playlist.Item(rVideo2.PathDune, rVideo2.Title.Trim(),rVideo2.InfosVideo.Videos[0].DurationS, rVideo2.num.ToString()));
                                                }
                                                //Sauvegarde
                                                multicdpls.Save(FolderFilmsMenus + @"\AllCD.pls");

                                                // The playlist is saved in this film's own menu
                                                // folder, so the file name alone is enough as
                                                // media_url.
                                                item.media_url = "AllCD.pls";
                                            }
                                        }
                                    }
                                    FolderFilms.AddItem(item);

                                    //Acteurs
                                    item = new DuneFolder.Item(@"../../Films/Actors_" + rVideo.Id.ToString() + ".png");
                                    // The actors and crew pages both open the shared person page.
                                    // From Films.file\<Id>_<Id_Index>, ../../ climbs to Films.Dir
                                    // and then goes down into Films.file/<Id>_0/Persons.file.
                                    item.media_url = @"../../Films.file" + @"/" + rVideo.Id.ToString() + @"_0/Persons.file";
                                    FolderFilms.AddItem(item);

                                    //Trailers en visu direct.
                                    if (Init.ExportOptions.GetAttributeValue("ExportTrailers")=="True" && Fichiers.Exists(Init.FolderCacheExportFilms + @"\Trailers_" + rVideo.Id.ToString() + ".png"))
                                    {
                                        item = new DuneFolder.Item(@"../../Films/Trailers_" + rVideo.Id.ToString() + ".png");
                                        // The Dune path of the local trailer is PathDune with
                                        // RealFileName removed, followed by
                                        // Trailers/<Id>_Trailers_Youtube.mp4. It is set whenever
                                        // the cache file exists, even if the film's folder was not
                                        // found for the copy.
                                        if (File.Exists(FilmTrailerCache))
                                        {
                                            if (Directory.Exists(Path.GetDirectoryName(rVideo.FullPath)))
                                            {
                                                //Création du dossier
                                                if (Directory.Exists(Path.GetDirectoryName(rVideo.FullPath) + @"\Trailers")==false)   Tools.CreateDirectories(Path.GetDirectoryName(rVideo.FullPath) + @"\Trailers");

                                                //On copie le fichier s'il n'existe pas
                                                if (Fichiers.DestinationIsNew(FilmTrailerCache, FilmTrailerDest)==true)
                                                {
                                                    Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Copy trailer of the film");
                                                    Fichiers.CopyIfNew(FilmTrailerCache, FilmTrailerDest);
                                                }
                                                Scanne.FenetreInfo.labelInfo2Text = "";
                                            }
                                            //Lecture Box local
                                            item.media_url = rVideo.PathDune.Replace(rVideo.RealFileName, "") + @"Trailers/" + rVideo.Id.ToString() + @"_Trailers_Youtube.mp4";
                                        }
                                        else
                                        {
                                            //Lecture Youtube
                                            item.media_url = @"www://http://www.youtube.com/watch?v=" + rVideo.Trailer.Replace("http://www.youtube.com/watch?v=", "");
                                        }
                                        // The trailer item plays at once rather than browsing,
                                        // unlike the overview item, which is marked ask_user.
                                        item.media_action = @"play";
                                        FolderFilms.AddItem(item); 
                                    }

                                    //crews
                                    if (Init.ExportOptions.GetAttributeValue("DontCareCrews")!="True")
                                    {
                                        // The crew page is added only when DontCareCrews is off,
                                        // and it links to the same shared person page as the
                                        // actors page.
                                        item = new DuneFolder.Item(@"../../Films/Crews_" + rVideo.Id.ToString() + ".png");
                                        item.media_url = @"../../Films.file" + @"/" + rVideo.Id.ToString() + @"_0/Persons.file";
                                        FolderFilms.AddItem(item);
                                    }


                                    // The menu is saved here, before the icon fields are set for
                                    // the not-seen copy below, so the copy in Films.file carries
                                    // no icon settings.
                                    FolderFilms.Save(FolderFilmsMenus);
                                    
                                    Application.DoEvents();

                                    //Gère le cas au cas où il serait plus considéré comme non vu.
                                    if (rVideo.Extra.LastExport!=new DateTime() && rVideo.Extra.NonVu==true && Directory.Exists(RootFolderToExportNonVuFilm)==false & rVideo.Extra.LastNonVu<rVideo.Extra.LastExport)
                                    {
                                        // A film is taken as seen when four things hold: it has
                                        // been exported before, it is still flagged NonVu, its
                                        // NonVu folder is gone, and it was marked not-seen before
                                        // that last export. The flag is then cleared and saved. A
                                        // film marked not-seen after its last export keeps the
                                        // flag, and its folder is recreated below.
                                        rVideo.Extra.NonVu = false;
                                        BaseDeDonnees.UpdateVideo(rVideo, "", "", "");
                                    }

                                    if (rVideo.Extra.NonVu == true)
                                    {
                                        // Not-seen films get a copy of the same menu in
                                        // NonVu\<Id>_<Id_Index>, this time with the film icon and
                                        // the not-seen area's scale factors. From there,
                                        // ../../Films resolves to Films.Dir\Films, just as it does
                                        // from Films.file.
                                        Tools.CreateDirectories(RootFolderToExportNonVuFilm);

                                        FolderFilms._icon_path=@"../../Films/Icon_" + rVideo.Id.ToString()+"_"+ rVideo.Id_Index.ToString() + ".png";
                                        FolderFilms._icon_scale_factor=Templates.LesMenu.FilmsNoSeen.area.icon_scale_factor;
                                        FolderFilms._icon_sel_scale_factor=Templates.LesMenu.FilmsNoSeen.area.icon_sel_scale_factor;

                                        FolderFilms.Save(RootFolderToExportNonVuFilm);
                                    }
                                    else
                                    {
                                        //Détruit le répertoire/Fichier du Non vu si besoin
                                        if (Directory.Exists(RootFolderToExportNonVuFilm))
                                        {
                                            // Directory.Delete without the recursive flag removes
                                            // only an empty directory, so the files are deleted
                                            // first.
                                            Fichiers.DeleteFiles(RootFolderToExportNonVuFilm, "*.*");
                                            Directory.Delete(RootFolderToExportNonVuFilm);
                                        }
                                    }
                                    
                                    Application.DoEvents();

                                    //Affichage du film dans la liste
                                    item = new DuneFolder.Item("Icon_" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString() + ".png");
                                    // folderAll is saved in Films.Dir\Films, next to the icons, so
                                    // the icon needs no path and the link climbs one level to
                                    // reach Films.file.
                                    item.media_url = @"../Films.file/" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString();
                                    item.icon_scale_factor = Templates.LesMenu.FilmsAll.area.icon_scale_factor;
                                    item.icon_sel_scale_factor = Templates.LesMenu.FilmsAll.area.icon_sel_scale_factor;
                                    // The caption is shown only when the FilmsAll area's
                                    // paint_captions reads yes in any letter case; a null setting
                                    // means no caption.
                                    if (Templates.LesMenu.FilmsAll.area.paint_captions != null && Templates.LesMenu.FilmsAll.area.paint_captions.ToUpper() == "YES")
                                    {
                                        item.caption = rVideo.Title.Trim();
                                    }

                                    folderAll.AddItem(item);


                                    Application.DoEvents();


                                    //Export person
                                    string ficBase_ = RootFolderToExport + @"\Base_" + rVideo.Id.ToString() + "_" + rVideo.Id_Index.ToString() + ".jpg";
                                    // Every cached page is passed to CopyIfNew into
                                    // Films.Dir\Films, including crews and trailers whether or not
                                    // they were drawn this time. The film, genre and not-seen
                                    // menus all refer to these copies by relative path.
                                    string ficOverview_ = RootFolderToExport + @"\Overview_" + rVideo.Id.ToString() + ".png";
                                    string ficActors_ = RootFolderToExport + @"\Actors_" + rVideo.Id.ToString() + ".png";
                                    string ficCrews_ = RootFolderToExport + @"\Crews_" + rVideo.Id.ToString() + ".png";
                                    string ficTrailers_ = RootFolderToExport + @"\Trailers_" + rVideo.Id.ToString() + ".png";
                                    string ficIcon_ = RootFolderToExport + @"\Icon_" + rVideo.Id.ToString() + "_" + rVideo.Id_Index.ToString() + ".png";

                                    Fichiers.CopyIfNew(ficBase, ficBase_);
                                    Fichiers.CopyIfNew(ficOverview, ficOverview_);
                                    Fichiers.CopyIfNew(ficActors, ficActors_);
                                    Fichiers.CopyIfNew(ficCrews, ficCrews_);
                                    Fichiers.CopyIfNew(ficTrailers, ficTrailers_);
                                    Fichiers.CopyIfNew(ficIcon, ficIcon_);

                                    //Export person s'il n'existe pas...
                                    if ((Directory.Exists(FolderFilmsMenusPersons) == false || MakeSD == true) && 
                                        Fichiers.Exists(Init.FolderCacheExportPeopleFilms + @"\PersonBase_Film_" + rVideo.Id.ToString() + ".jpg"))
                                    {
                                        // The person page is rebuilt when its folder does not
                                        // exist yet or the film was just redrawn, and only if
                                        // PersonBase_Film_<Id>.jpg exists in the people cache.
                                        // Credits are read only when _ManualInfos is 0. Otherwise
                                        // rCredits stays null and the page is saved with its
                                        // background and no person tiles.
                                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Export the persons for this movie");
                                        Application.DoEvents();
                                        //Création du dossier
                                        Tools.CreateDirectories(FolderFilmsMenusPersons);

                                        //Copie fichier
                                        Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + @"\PersonBase_Film_" + rVideo.Id.ToString() + ".jpg", FolderFilmsMenusPersons + @"\PersonBase_Film_" + rVideo.Id.ToString() + ".jpg");

                                        //Cast et crew
                                        MovieCreditsClass rCredits = null;
                                        if ( rVideo.Extra._ManualInfos == 0)
                                        {
                                            rCredits = BaseDeDonnees.FindCredits((int)rVideo.Id);
                                        }
                                        
                                        //Créer le menu pour cette page d'acteurs et de tecniciens
                                        DuneFolder folderPerson = new DuneFolder(Templates.ScreenFilms.PageInfoPerson.Area);
                                        // The page background is the PersonBase_Film image copied
                                        // into the same folder just above, and the page uses the
                                        // PageInfoPerson area of the film screens with a
                                        // scrollbar.
                                        folderPerson._background_path = "PersonBase_Film_" + rVideo.Id.ToString() + ".jpg";
                                        folderPerson._paint_scrollbar = "yes";

                                        Scanne.FenetreInfo.progressBarInfo2Value = 0;
                                        Application.DoEvents();

                                        // A cast member gets a tile only if CreationFichePersonne
                                        // returns a path. That requires an Id above 0, a person
                                        // record, and a Person_<Id>.jpg in the cache. With
                                        // ExportOnlyPersonPicture on, members without a
                                        // ProfilePath are not passed to it at all.
                                        if (rCredits!= null && rCredits.Credits != null && rCredits.Credits.Cast.Count > 0)
                                        {
                                            for (int j = 0; j < rCredits.Credits.Cast.Count; j++)
                                            {
                                                Application.DoEvents();
                                                string iPath = null;
                                                
                                                //Multiexport...
                                                if ((ExportOnlyPersonPicture == true && rCredits.Credits.Cast[j].ProfilePath != null) || (ExportOnlyPersonPicture==false))
                                                {
                                                    //Créer la fiche
                                                    iPath = CreationFichePersonne(rCredits.Credits.Cast[j].Id);
                                                }
                                                
                                                // The tile images are named from the film Id, the
                                                // person Id and the position j, for example
                                                // Film_603_PersonCast_42_Index_3.png, with a _Sel_
                                                // variant for the selected state. Skipped members
                                                // keep their positions, so the numbering is not
                                                // compacted.
                                                if (iPath!=null)
                                                {
                                                    string photo = "Film_" + rVideo.Id.ToString() + "_PersonCast_" + rCredits.Credits.Cast[j].Id.ToString() + "_Index_" + j.ToString() + ".png";
                                                    string photo2 = "Film_" + rVideo.Id.ToString() + "_PersonCast_" + rCredits.Credits.Cast[j].Id.ToString() + "_Sel_Index_" + j.ToString() + ".png";

                                                    //Copie Fichiers
                                                    Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + @"\" + photo, FolderFilmsMenusPersons + @"\" + photo);
                                                    Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + @"\" + photo2, FolderFilmsMenusPersons + @"\" + photo2);

                                                    //Affichage icon
                                                    item = new DuneFolder.Item(photo);
                                                    item.icon_scale_factor = Templates.ScreenFilms.PageInfoPerson.Area.icon_scale_factor;
                                                    item.icon_sel_scale_factor = Templates.ScreenFilms.PageInfoPerson.Area.icon_sel_scale_factor;
                                                    item.icon_sel_path = photo2;
                                                    // The tile opens the person page through the
                                                    // relative path CreationFichePersonne returned,
                                                    // which climbs from this Persons.file folder back to
                                                    // Films.Dir.
                                                    item.media_url = iPath;
                                                    folderPerson.AddItem(item);
                                                }							
                                                Application.DoEvents();
                                                //Fin multiexport
                                            }
                                        }
                                        Application.DoEvents();
                                        // The crew loop mirrors the cast loop with PersonCrew file
                                        // names, and it is skipped entirely when DontCareCrews is
                                        // on.
                                        if (Init.ExportOptions.GetAttributeValue("DontCareCrews")!="True" && rCredits != null && rCredits.Credits != null && rCredits.Credits.Crew.Count > 0)
                                        {
                                            for (int j = 0; j < rCredits.Credits.Crew.Count; j++)
                                            {
                                                Application.DoEvents();
                                                string iPath = null;
                                                
                                                //Multiexport...
                                                if ((ExportOnlyPersonPicture == true && rCredits.Credits.Crew[j].ProfilePath != null) || (ExportOnlyPersonPicture==false))
                                                {
                                                    //Créer la fiche
                                                    iPath = CreationFichePersonne(rCredits.Credits.Crew[j].Id);
                                                }

                                                if (iPath!=null)
                                                {
                                                    string photo = "Film_" + rVideo.Id.ToString() + "_PersonCrew_" + rCredits.Credits.Crew[j].Id.ToString() + "_Index_" + j.ToString() + ".png";
                                                    string photo2 = "Film_" + rVideo.Id.ToString() + "_PersonCrew_" + rCredits.Credits.Crew[j].Id.ToString() + "_Sel_Index_" + j.ToString() + ".png";

                                                    //Copie Fichiers
                                                    Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + @"\" + photo, FolderFilmsMenusPersons + @"\" + photo);
                                                    Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + @"\" + photo2, FolderFilmsMenusPersons + @"\" + photo2);

                                                    //Affichage icon
                                                    item = new DuneFolder.Item(photo);
                                                    item.icon_scale_factor = Templates.ScreenFilms.PageInfoPerson.Area.icon_scale_factor;
                                                    item.icon_sel_scale_factor = Templates.ScreenFilms.PageInfoPerson.Area.icon_sel_scale_factor;
                                                    item.icon_sel_path = photo2;
                                                    item.media_url = iPath;
                                                    folderPerson.AddItem(item);
                                                }
                                                Application.DoEvents();
                                                //Fin multiexport
                                            }
                                        }
                                        // The page is saved into the shared <Id>_0\Persons.file
                                        // folder, which the actors and crew items of every version
                                        // of this film open.
                                        folderPerson.Save(FolderFilmsMenusPersons);

                                        Scanne.FenetreInfo.labelInfo2Text = "";
                                        Application.DoEvents();
                                    }
                                    Application.DoEvents();

                                    //S'il a de la 3D
                                    Application.DoEvents();
                                    // 3D films are listed in a 3D.file folder under FilmsGenres.
                                    // The wallpaper and icon come from VideoGenreFanart when the
                                    // template has 3D versions, and otherwise fall back to the
                                    // genres wallpaper and Other-icon.png.
                                    if (rVideo._3D > 0)
                                    {
                                        //Folder
                                        string RootFolderToExportGenres3D = RootFolderToExportGenres + @"\3D.file";
                                        Tools.CreateDirectories(RootFolderToExportGenres3D);
                                        //Wallpaper
                                        if (Fichiers.Exists(Templates.PathTemplate + @"\VideoGenreFanart\3D.jpg"))
                                            Fichiers.CopyIfNew(Templates.PathTemplate + @"\VideoGenreFanart\3D.jpg", RootFolderToExportGenres3D + @"\3D.jpg");
                                        else
                                            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsGenres.Wallpaper, RootFolderToExportGenres3D + @"\3D.jpg");
                                        
                                        // The folder and its browse tile in the genres menu are
                                        // created for the first 3D film only. Every later 3D film
                                        // just adds its item to the same DuneFolder.
                                        if (Index3D == 0 & Genre3DAdded == false)
                                        {
                                            Genre3DAdded = true;
                                            LesFolderGenres.Add(new DuneFolder(Templates.LesMenu.FilmsGenresLevel2.area));
                                            LesFolderGenres[LesFolderGenres.Count - 1]._background_path = @"3D.jpg";
                                            Index3D = LesFolderGenres.Count - 1;

                                            //Icon 
                                            if (Fichiers.Exists(Templates.PathTemplate + @"\VideoGenreFanart\3D-icon.png"))
                                                Fichiers.CopyIfNew(Templates.PathTemplate + @"\VideoGenreFanart\3D-icon.png", RootFolderToExportGenres3D + @"\icon.png");
                                            else
                                                Fichiers.CopyIfNew(Templates.PathTemplate + @"\VideoGenreFanart\Other-icon.png", RootFolderToExportGenres3D + @"\icon.png");

                                            //Affichage
                                            DuneFolder.Item item3 = new DuneFolder.Item(@"3D.file/icon.png");
                                            item3.caption = @"3D";
                                            item3.icon_scale_factor = Templates.LesMenu.FilmsGenresLevel2.area.icon_scale_factor;
                                            item3.icon_sel_scale_factor = Templates.LesMenu.FilmsGenresLevel2.area.icon_sel_scale_factor;
                                            item3.media_url = @"3D.file";
                                            item3.media_action = @"browse";
                                            MenuGenres.AddItem(item3);

                                        }

                                        // Items in a genre folder climb two levels, from
                                        // FilmsGenres\<name>.file to Films.Dir, to reach the icon
                                        // in Films and the menu in Films.file. The scale factors
                                        // come from the Films area.
                                        DuneFolder.Item DuneItem = new DuneFolder.Item(@"../../Films/Icon_" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString() + ".png");
                                        DuneItem.icon_scale_factor = Templates.LesMenu.Films.area.icon_scale_factor;
                                        DuneItem.icon_sel_scale_factor = Templates.LesMenu.Films.area.icon_sel_scale_factor;
                                        DuneItem.media_url = @"../../Films.file/" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString();
                                        // The 3D folder is saved again after each 3D film rather
                                        // than once after the loop.
                                        LesFolderGenres[Index3D].AddItem(DuneItem);

                                        //Sauvegarde FolderGenres
                                        LesFolderGenres[Index3D].Save(RootFolderToExportGenres3D);
                                    }

                                    //Video Adult
                                    if (rVideo.Adult==true)
                                    {
                                        //Folder
                                        string RootFolderToExportGenresAdlt = RootFolderToExportGenres + @"\Adult.file";
                                        // Adult films get the same treatment in Adult.file, with
                                        // the caption XXX and Adult fanart. Only films that passed
                                        // the adult gate reach this point, so this folder is
                                        // written only when adult export is on.
                                        Tools.CreateDirectories(RootFolderToExportGenresAdlt);
                                        //Wallpaper
                                        if (Fichiers.Exists(Templates.PathTemplate + @"\VideoGenreFanart\Adult.jpg"))
                                            Fichiers.CopyIfNew(Templates.PathTemplate + @"\VideoGenreFanart\Adult.jpg", RootFolderToExportGenresAdlt + @"\Adult.jpg");
                                        else
                                            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsGenres.Wallpaper, RootFolderToExportGenresAdlt + @"\Adult.jpg");

                                        if (IndexAdult == 0 & GenreAdultAdded == false)
                                        {
                                            GenreAdultAdded = true;
                                            LesFolderGenres.Add(new DuneFolder(Templates.LesMenu.FilmsGenresLevel2.area));
                                            LesFolderGenres[LesFolderGenres.Count - 1]._background_path = @"Adult.jpg";
                                            IndexAdult = LesFolderGenres.Count - 1;

                                            //Icon 
                                            if (Fichiers.Exists(Templates.PathTemplate + @"\VideoGenreFanart\Adult-icon.png"))
                                                Fichiers.CopyIfNew(Templates.PathTemplate + @"\VideoGenreFanart\Adult-icon.png", RootFolderToExportGenresAdlt + @"\icon.png");
                                            else
                                                Fichiers.CopyIfNew(Templates.PathTemplate + @"\VideoGenreFanart\Other-icon.png", RootFolderToExportGenresAdlt + @"\icon.png");

                                            //Affichage
                                            DuneFolder.Item itemAdlt = new DuneFolder.Item(@"Adult.file/icon.png");
                                            itemAdlt.caption = @"XXX";
                                            itemAdlt.icon_scale_factor = Templates.LesMenu.FilmsGenresLevel2.area.icon_scale_factor;
                                            itemAdlt.icon_sel_scale_factor = Templates.LesMenu.FilmsGenresLevel2.area.icon_sel_scale_factor;
                                            itemAdlt.media_url = @"Adult.file";
                                            itemAdlt.media_action = @"browse";
                                            MenuGenres.AddItem(itemAdlt);

                                        }

                                        DuneFolder.Item DuneItemAdlt = new DuneFolder.Item(@"../../Films/Icon_" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString() + ".png");
                                        DuneItemAdlt.icon_scale_factor = Templates.LesMenu.Films.area.icon_scale_factor;
                                        DuneItemAdlt.icon_sel_scale_factor = Templates.LesMenu.Films.area.icon_sel_scale_factor;
                                        DuneItemAdlt.media_url = @"../../Films.file/" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString();
                                        LesFolderGenres[IndexAdult].AddItem(DuneItemAdlt);

                                        //Sauvegarde FolderGenres
                                        LesFolderGenres[IndexAdult].Save(RootFolderToExportGenresAdlt);
                                    }

                                    Application.DoEvents();
                                    //GENRES
                                    if (rVideo.GenresId!=null)
                                    {
                                        // Each genre id is first named through
                                        // TMDb.GenreIdToStringEn. An empty result means the id is
                                        // not a TMDb genre, and it is then looked up as a personal
                                        // genre. Ids that neither source names are skipped. The
                                        // folder is named by the numeric id, for example
                                        // FilmsGenres\28.file.
                                        for ( int j = 0 ; j < rVideo.GenresId.Count ; j++ )
                                        {
                                            //Variable
                                            bool GenrePerso = false;
                                            Genre _genPerso = null;

                                            string TmdbGenre = TMDb.GenreIdToStringEn(rVideo.GenresId[j]);
                                            if ( TmdbGenre == "" )
                                            {
                                                //Regardé en genre perso
                                                _genPerso = BaseDeDonnees.Find_GenrePerso(rVideo.GenresId[j]);
                                                if (_genPerso != null)
                                                {
                                                    TmdbGenre = _genPerso.Name;
                                                    GenrePerso = true;
                                                }
                                            }

                                            if (TmdbGenre != "")
                                            {
                                                //Copie du wallpaper
                                                string FolderFilmsGenres= RootFolderToExportGenres + @"\" + rVideo.GenresId[j].ToString() + ".file";
                                                // The English or personal name picks the fanart
                                                // VideoGenreFanart\<name>.jpg, which is copied into
                                                // the genre folder as its wallpaper under that name.
                                                // When the template lacks it, the genres wallpaper
                                                // is copied instead under the same name.
                                                Tools.CreateDirectories(FolderFilmsGenres);

                                                if (Fichiers.Exists(Templates.PathTemplate + @"\VideoGenreFanart\" + TmdbGenre + ".jpg"))
                                                    Fichiers.CopyIfNew(Templates.PathTemplate + @"\VideoGenreFanart\" + TmdbGenre + ".jpg", FolderFilmsGenres + @"\" + TmdbGenre + ".jpg");
                                                else                                                
                                                    Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsGenres.Wallpaper, FolderFilmsGenres + @"\" + TmdbGenre + ".jpg");

                                                //Un nouveau genre ?
                                                bool NewGenre=false;
                                                int GenreIndex=0;
                                                // A genre seen for the first time gets a DuneFolder,
                                                // a GenresUsed entry, an icon and a browse tile in
                                                // the genres menu. Later films with that id only add
                                                // their item to the existing folder.
                                                if (GenresUsed.ContainsKey(rVideo.GenresId[j])==false)
                                                {
                                                    NewGenre=true;                                                
                                                }
                                                else
                                                {
                                                    GenreIndex = GenresUsed[rVideo.GenresId[j]];
                                                }

                                                if (NewGenre==true)
                                                {
                                                    string GenreName="";
                                                    if (GenrePerso==false)
                                                    {
                                                        // The tile caption comes from TMDb.GenreIdToString
                                                        // for TMDb genres or from the personal genre's
                                                        // record. ReplaceDiacriticsFirstCaratere is then
                                                        // applied to it.
                                                        GenreName = TMDb.GenreIdToString(rVideo.GenresId[j]);
                                                    }
                                                    else
                                                    {
                                                        GenreName = BaseDeDonnees.Find_GenrePerso(_genPerso.Id).Name;
                                                    }    
                                                    //Replace des accents
                                                    GenreName = Tools.ReplaceDiacriticsFirstCaratere(GenreName);
                                                    
                                                    if ( GenreName != "" )
                                                    {
                                                        LesFolderGenres.Add(new DuneFolder(Templates.LesMenu.FilmsGenresLevel2.area));
                                                        // Storing Count after the Add is what keeps each
                                                        // GenresUsed value one above the folder's index,
                                                        // hence GenreIndex - 1 wherever the folder is used.
                                                        GenresUsed.Add(rVideo.GenresId[j], LesFolderGenres.Count);
                                                        GenreIndex = GenresUsed[rVideo.GenresId[j]];
                                                        // The background is the file copied into this genre
                                                        // folder above, named from the English or personal
                                                        // name with .jpg.
                                                        LesFolderGenres[GenreIndex - 1]._background_path = TmdbGenre + ".jpg";

                                                        //Icon 
                                                        if (Fichiers.Exists(Templates.PathTemplate + @"\VideoGenreFanart\" + TmdbGenre + "-icon.png"))
                                                            Fichiers.CopyIfNew(Templates.PathTemplate + @"\VideoGenreFanart\" + TmdbGenre + "-icon.png", FolderFilmsGenres + @"\icon.png");
                                                        else
                                                            Fichiers.CopyIfNew(Templates.PathTemplate + @"\VideoGenreFanart\Other-icon.png", FolderFilmsGenres + @"\icon.png");
                                                        
                                                        //Affichage
                                                        DuneFolder.Item item2 = new DuneFolder.Item(rVideo.GenresId[j].ToString() + ".file/icon.png");
                                                        item2.caption = GenreName;
                                                        item2.icon_scale_factor = Templates.LesMenu.FilmsGenresLevel2.area.icon_scale_factor;
                                                        item2.icon_sel_scale_factor = Templates.LesMenu.FilmsGenresLevel2.area.icon_sel_scale_factor;
                                                        item2.media_url = rVideo.GenresId[j].ToString() + ".file";
                                                        item2.media_action=@"browse";
                                                        MenuGenres.AddItem(item2);
                                                    }
                                                }

                                                DuneFolder.Item DuneItem = new DuneFolder.Item(@"../../Films/Icon_" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString() + ".png");
                                                DuneItem.icon_scale_factor = Templates.LesMenu.Films.area.icon_scale_factor;
                                                DuneItem.icon_sel_scale_factor = Templates.LesMenu.Films.area.icon_sel_scale_factor;
                                                DuneItem.media_url = @"../../Films.file/" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString();
                                                // The genre folder is saved again after every film
                                                // added to it, into the folder named by the genre
                                                // id.
                                                LesFolderGenres[GenreIndex - 1].AddItem(DuneItem);								
                                                LesFolderGenres[GenreIndex - 1].Save(FolderFilmsGenres);
                                            }
                                        }
                                    }
                                }

                                //Update de la fiche du film
                                rVideo.Extra.LastExport = DateTime.Now;
                                // Every film that passed the three gates and is not a later CD
                                // part gets LastExport stamped, including films with Id 0. The
                                // not-seen test above compares against this stamp on the next run.
                                BaseDeDonnees.UpdateVideo(rVideo, "", "", "");

                                //Cancel Operation
                                if (Scanne.FenetreInfo.CancelRequette == true) { break; }
                            }
                            else if (Directory.Exists(RootFolderToExportNonVuFilm))
                            {
                                // These two branches delete the not-seen folder of a film that is
                                // now excluded, by its NoExport flag here and by the adult setting
                                // in the next one, so it drops out of the not-seen list.
                                Fichiers.DeleteFiles(RootFolderToExportNonVuFilm, "*.*");
                                Directory.Delete(RootFolderToExportNonVuFilm);
                            }
                        }
                        else if (Directory.Exists(RootFolderToExportNonVuFilm))
                        {
                            Fichiers.DeleteFiles(RootFolderToExportNonVuFilm, "*.*");
                            Directory.Delete(RootFolderToExportNonVuFilm);
                        }
                    }
                }
                
                //Sauvegarde du Folder Genre
                MenuGenres.Save(RootFolderToExportGenres);
                // The genres menu is saved after the loop, so it holds every genre, 3D and Adult
                // tile found. Its icon is copied only if the template folder has it.
                if (Fichiers.Exists(Templates.PathTemplate + @"\" + MenuGenres._icon_path))
                {
                    Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + MenuGenres._icon_path, RootFolderToExportGenres + @"\" + MenuGenres._icon_path);
                }

                //Sauvegarde FolderNoSeen         
                if (Directory.Exists(RootFolderToExportNonVu))
                {
                    // The not-seen, find-films and find-persons menus are saved from their
                    // templates, with the icon and wallpaper copied beside each.
                    folderNoVu.Save(RootFolderToExportNonVu);
                    Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsNoSeen.Icon.Image, RootFolderToExportNonVu + @"\" + Templates.LesMenu.FilmsNoSeen.Icon.Image);
                    Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsNoSeen.Wallpaper, RootFolderToExportNonVu + @"\" + Templates.LesMenu.FilmsNoSeen.Wallpaper);
                }

                //Sauvegarde folderFindFilm
                if (Directory.Exists(RootFolderToExportFindFilms))
                {
                    folderFindFilms.Save(RootFolderToExportFindFilms);
                    Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsFindFilms.Icon.Image, RootFolderToExportFindFilms + @"\" + Templates.LesMenu.FilmsFindFilms.Icon.Image);
                    Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsFindFilms.Wallpaper, RootFolderToExportFindFilms + @"\" + Templates.LesMenu.FilmsFindFilms.Wallpaper);
                }

                //Sauvegarde folderFindPerson
                if (Directory.Exists(RootFolderToExportFindPersonsInFilms))
                {
                    folderFindPersons.Save(RootFolderToExportFindPersonsInFilms);
                    Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsFindPerson.Icon.Image, RootFolderToExportFindPersonsInFilms + @"\" + Templates.LesMenu.FilmsFindPerson.Icon.Image);
                    Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsFindPerson.Wallpaper, RootFolderToExportFindPersonsInFilms + @"\" + Templates.LesMenu.FilmsFindPerson.Wallpaper);
                }


                //Copie les icon default du folder exporté
                Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.Films.Wallpaper, RootFolderToExport + @"\" + Templates.LesMenu.Films.Wallpaper);
		
                // The Films folder receives the template's Films wallpaper and icon before
                // folderAll is saved there.
                Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.Films.Icon.Image, RootFolderToExport + @"\" + Templates.LesMenu.Films.Icon.Image);
                //Sauvegarde du folder All
                folderAll.Save(RootFolderToExport);

                //Force le "/Films.Dir"
                DateTime dDateStop = DateTime.Now;
                // The Films.Dir subfolders get write times one minute apart, from six minutes
                // before the end for Films to one minute before for NonVu. This sets their order
                // in the mtime-sorted Films.Dir menu regardless of which was written last. A
                // failure here is ignored because the export is already written.
                try
                {
                    System.IO.Directory.SetLastWriteTime(RootFolderToExport, dDateStop.AddMinutes(-6));
                    System.IO.Directory.SetLastWriteTime(RootFolderToExportGenres, dDateStop.AddMinutes(-5));
                    System.IO.Directory.SetLastWriteTime(RootFolderToExportMenus, dDateStop.AddMinutes(-4));
                    System.IO.Directory.SetLastWriteTime(RootFolderToExportFindFilms, dDateStop.AddMinutes(-3));
                    System.IO.Directory.SetLastWriteTime(RootFolderToExportFindPersonsInFilms, dDateStop.AddMinutes(-2));
                    System.IO.Directory.SetLastWriteTime(RootFolderToExportNonVu, dDateStop.AddMinutes(-1));
                }
                catch { }
            }


            // Returns false when there were no films or none passed the gates; ExportAll then
            // skips the film alphabet.
            return TrailerDownloaded;
        }

        /// <summary>
        /// Export l'alphabet des films
        /// </summary>
        private static void ExportFilmsAlphabet()
        {
            //Variables
            string RootFolderToExportFindFilms = Init.ExportOptions.Value + @"\Films.Dir\FindFilms";
            // Builds a three-level browse tree under FindFilms. For each prefix in Alphabet, the
            // matching films are sorted into X_.Dir, XY_.Dir and XYZ_.Dir folders by the first
            // one, two and three characters of their cleaned title. The root menu gets one tile
            // per prefix that placed at least one film.
            Tools.CreateDirectories(RootFolderToExportFindFilms);

            //Variables
            string tEtape = Dico.Trad("Finding films with the title, starting by : ");
            // The same adult rule as the film export applies. ShowAllThumbnails only decides
            // whether each film's cached icon is shown as the preview.
            bool bExpAdultFilm = Init.ExportOptions.GetAttributeValue("ExportAdultFilms")=="True";
            bool ShowAllThumbnails = Init.ExportOptions.GetAttributeValue("ShowAllThumbnails") == "True";
            
            
            // MenuFind is the root FindFilms menu. It collects one tile per prefix and is saved
            // once after the prefix loop, so after a cancel it is still written with the prefixes
            // done so far.
            DuneFolder MenuFind = new DuneFolder(Templates.LesMenu.FilmsFindFilms.area);
            MenuFind._background_path = Templates.LesMenu.FilmsFindFilms.Wallpaper;
            MenuFind._icon_path = Templates.LesMenu.FilmsFindFilms.Icon.Image;
            MenuFind.PathToSave = RootFolderToExportFindFilms;


            //Affichage fenêtre de chargement
            Scanne.FenetreInfo.progressBarInfo2Value = 0;
            Scanne.FenetreInfo.progressBarInfo1Value = 0;
            // The first bar's maximum is the number of films with a non-empty title. It is raised
            // once for each film returned by each prefix query, before any gate is applied.
            Scanne.FenetreInfo.progressBarInfo1Maximum = BaseDeDonnees.FindCollectionVideos(VideoBasic.LeType.Film, "Title <>''").Length;
            Scanne.FenetreInfo.progressBarInfo1Visible = true;
            Scanne.FenetreInfo.progressBarInfo2Visible = true;
            Scanne.FenetreInfo.labelInfo1Visible = true;
            Scanne.FenetreInfo.labelInfo2Visible = true;
            Scanne.FenetreInfo.labelInfo1Text = "";
            Scanne.FenetreInfo.labelInfo2Text = "";
            Scanne.FenetreInfo.labelInfoGeneralText = Dico.Trad("Export for finding the films");
            Scanne.FenetreInfo.Show();


            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsFindFilms.Wallpaper, RootFolderToExportFindFilms + @"\" + Templates.LesMenu.FilmsFindFilms.Wallpaper);
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsFindFilms.Icon.Image, RootFolderToExportFindFilms + @"\" + Templates.LesMenu.FilmsFindFilms.Icon.Image);


            // The query is built as Title Like followed by the prefix and a trailing *. For the
            // doubled quote entry the doubled quote stays escaped inside the filter, so the
            // pattern is a single quote followed by *.
            for (int l = 1; l < Alphabet.Length; l++)
            {
                //Variables
                string L0 = Alphabet[l];
                string NameDir = L0.ToUpper() + "_.Dir";

                // path1 climbs from a first-level X_.Dir back to Films.Dir. The second and third
                // levels put one or two more ../ in front of it.
                string path1 = @"../../";
                string path2 = @"../";

                if (L0 != "")
                {
                    //Définition du sql
                    string sql = "Title Like '" + L0 + "*'";
                    
                    //Créer la liste des vidéos en fonction du sql
                    VideoBasic[] FilmsList = BaseDeDonnees.FindCollectionVideos(VideoBasic.LeType.Film, sql);

                    if (FilmsList != null && FilmsList.Length != 0)
                    {
                        // TrouveUne becomes true once a film of this prefix is placed in the tree,
                        // and only then is the prefix tile added to MenuFind.
                        bool TrouveUne = false;
                        
                        //Listes des FolderFyles, pour finir les index
                        DuneFolder FolderAll = new DuneFolder(Templates.LesMenu.FilmsFindFilms);
                        FolderAll._icon_path = "letter.png";
                        FolderAll._background_path = path2 + Templates.LesMenu.FilmsFindFilms.Wallpaper;
                        
                        //Params lettre
                        DuneFolder.Item[] DuneFile_2 = new DuneFolder.Item[0];
                        DuneFolder.Item[] DuneFile_3 = new DuneFolder.Item[0];

                        //Progressbar
                        string FolderToExport = RootFolderToExportFindFilms + @"\" + NameDir.Replace("''", "'");
                        // The second bar counts the films of this prefix; it is set to the film's
                        // position plus one, but only for films that pass the gates.
                        Scanne.FenetreInfo.progressBarInfo2Value = 0;
                        Scanne.FenetreInfo.progressBarInfo2Maximum = FilmsList.Length;

                        // For each prefix, films_4, films_2 and films_3 collect the film items for
                        // the first, second and third level. letter_2 and letter_3 hold the
                        // subfolder tiles keyed by their two- and three-character prefix, and
                        // folder_4, folder_2 and folder_3 hold the DuneFolders keyed the same way.
                        // All are gathered first and saved after the film loop, because a folder's
                        // contents depend on every film of the prefix.
                        Dictionary<string, DuneFolder> folder_2 = new Dictionary<string, DuneFolder>();
                        Dictionary<string, DuneFolder> folder_3 = new Dictionary<string, DuneFolder>();
                        Dictionary<string, DuneFolder> folder_4 = new Dictionary<string, DuneFolder>();
                        List<DuneFolder.Item> films_2 = new List<DuneFolder.Item>();
                        List<DuneFolder.Item> films_3 = new List<DuneFolder.Item>();
                        List<DuneFolder.Item> films_4 = new List<DuneFolder.Item>();
                        Dictionary<string, DuneFolder.Item> letter_1 = new Dictionary<string, DuneFolder.Item>();
                        Dictionary<string, DuneFolder.Item> letter_2 = new Dictionary<string, DuneFolder.Item>();
                        Dictionary<string, DuneFolder.Item> letter_3 = new Dictionary<string, DuneFolder.Item>();

                        for (int iFilm = 0; iFilm < FilmsList.Length; iFilm++)
                        {
                            Scanne.FenetreInfo.progressBarInfo1Value = Scanne.FenetreInfo.progressBarInfo1Value + 1;
                            
                            //Check IsExportable
                            // A film is exportable when a checked folder holds it, by the same rule
                            // as every other export.
                            bool IsExportableMedia = IsExportableByPath(FilmsList[iFilm].FullPath);

                            //Check Adult
                            if (IsExportableMedia==true)
                            {
                                // A film outside the checked folders, or an adult film while adult
                                // export is off, is left out of the tree but has already moved the
                                // first progress bar.
                                if ((FilmsList[iFilm].Adult==true && bExpAdultFilm==true)|| (FilmsList[iFilm].Adult==false))
                                {
                                    IsExportableMedia=true;
                                }
                                else
                                {
                                    IsExportableMedia=false;
                                }
                            }
                            
                            if (IsExportableMedia == true)
                            {
                                Scanne.FenetreInfo.progressBarInfo2Value = iFilm + 1;
                                Scanne.FenetreInfo.labelInfo2Text = FilmsList[iFilm].Title.Trim();
                                
                                //Find Film by Id
                                Video rVideo = BaseDeDonnees.FindVideo(FilmsList[iFilm].num);
                                
                                //Test IsNoExport
                                if (rVideo.Extra.NoExport==false)
                                {
                                    // Here AddToList is set only for a file that belongs to a
                                    // MultiCD group and is not its first num. Such files stay out
                                    // of the tree, so a multi-part film appears once, through its
                                    // first part.
                                    bool AddToList=false;
                                    //Ingore les multicds
                                    if (rVideo.RealFileName.ToUpper().IndexOf("CD") > -1)
                                    {
                                        for (int iCD=1;iCD<10;iCD++)
                                        {
                                            string cd = "CD" + iCD.ToString();
                                            if (rVideo.RealFileName.ToUpper().IndexOf(cd)>-1) 
                                            {
                                                MultiCD multicd = BaseDeDonnees.Find_MultiCD(rVideo);
                                                if (multicd != null)
                                                {
                                                    if (multicd.Nums.Contains(rVideo.num))
                                                    {
                                                        if (rVideo.num != multicd.Nums[0])
                                                        {
                                                            AddToList = true;
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }

                                    // A film with NoExport set, or a later CD part, reaches
                                    // neither the tree nor TrouveUne.
                                    if (AddToList == false)
                                    {
                                        TrouveUne = true;

                                        //Décale la fenêtre de rename
                                        Scanne.FenetreInfo.labelInfo1Text = tEtape + L0.Replace("''", "'").ToUpper();
                                        
                                        //Affichage...
                                        if (ShowAllThumbnails == true)
                                        {
                                            // The preview is shown only with ShowAllThumbnails on
                                            // and only when the film's cached icon exists.
                                            if (Fichiers.Exists(Init.FolderCacheExportFilms + @"\Icon_" + rVideo.Id.ToString() + "_" + rVideo.Id_Index.ToString() + ".png"))
                                            {
                                                Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(Dessin.ImageFromFile(Init.FolderCacheExportFilms + @"\Icon_" + rVideo.Id.ToString() + "_" + rVideo.Id_Index.ToString() + ".png"));
                                            }
                                        }

                                        //Pour les films
                                        string cutName = Tools.ValideFileName(FilmsList[iFilm].Title.Trim());

                                        // cutName is the title after Tools.ValideFileName, and its
                                        // first one, two and three characters, upper-cased, name
                                        // the folders. Example: Alien gives A, AL and ALI, so the
                                        // film lands in FindFilms\A_.Dir\AL_.Dir\ALI_.Dir. A
                                        // two-character title stops at the second level and a
                                        // one-character title at the first.
                                        string firstChar = "";
                                        string twoFirstChar="";
                                        string threeFirstChar="";
                                        string Folder_1_ = "";
                                        string Folder_2_ = "";
                                        string Folder_3_ = "";
                                        
                                        if (cutName.Length > 0)
                                        {
                                            firstChar = cutName.Substring(0, 1).ToUpper();
                                            Folder_1_ = RootFolderToExportFindFilms + @"\" + firstChar + "_.Dir".Replace("''", "'");
                                            // Each level folder gets a letter.png showing its
                                            // prefix, drawn with the LettersFindFilm template. The
                                            // drawing is cached as LettersFindFilm_<prefix>.png in
                                            // the film cache and reused on later films and later
                                            // runs, so it is drawn only when that file is missing.
                                            Tools.CreateDirectories(Folder_1_);
                                            //Icoon pour first
                                            if (Fichiers.Exists(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + firstChar.Replace("''","'").ToUpper() + ".png"))
                                            {
                                                Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + firstChar.Replace("''","'").ToUpper() + ".png", Folder_1_ + @"\" + "letter.png");
                                            }
                                            else
                                            {
                                                Image imgLetter = Dessin.MakeImageTextInfo(firstChar.Replace("''","'").ToUpper(), Templates.ScreenFilms.LettersFindFilm);
                                                imgLetter.Save(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + firstChar.Replace("''","'").ToUpper() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                                imgLetter.DisposeAndNull();
                                                Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + firstChar.Replace("''","'").ToUpper() + ".png", Folder_1_ + @"\" + "letter.png");
                                            }
                                        }
                                        if (cutName.Length > 1)
                                        {
                                            twoFirstChar = cutName.Substring(0, 2).ToUpper();
                                            // Folder_2_ nests the two-character folder inside the
                                            // one-character folder, and Folder_3_ nests the
                                            // three-character folder inside that.
                                            Folder_2_ = RootFolderToExportFindFilms + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'");
                                            Tools.CreateDirectories(Folder_2_);
                                            //Icoon pour second
                                            if (Fichiers.Exists(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png"))
                                            {
                                                Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_2_ + @"\" + "letter.png");
                                            }
                                            else
                                            {
                                                Image imgLetter = Dessin.MakeImageTextInfo(twoFirstChar.Replace("''", "'").ToUpper(), Templates.ScreenFilms.LettersFindFilm);
                                                imgLetter.Save(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                                imgLetter.DisposeAndNull();
                                                Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_2_ + @"\" + "letter.png");
                                            }
                                        }
                                        if (cutName.Length > 2)
                                        {
                                            threeFirstChar = cutName.Substring(0, 3).ToUpper();
                                            Folder_3_ = RootFolderToExportFindFilms + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'") + @"\" + threeFirstChar + "_.Dir".Replace("''", "'");
                                            Tools.CreateDirectories(Folder_3_);
                                            //Icoon pour troisième
                                            if (Fichiers.Exists(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png"))
                                            {
                                                Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_3_ + @"\" + "letter.png");
                                            }
                                            else
                                            {
                                                Image imgLetter = Dessin.MakeImageTextInfo(threeFirstChar.Replace("''", "'").ToUpper(), Templates.ScreenFilms.LettersFindFilm);
                                                imgLetter.Save(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                                imgLetter.DisposeAndNull();
                                                Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_3_ + @"\" + "letter.png");
                                            }
                                        }


                                        //Enregistrement du film dans le folder [3]
                                        if (threeFirstChar!="")
                                        {
                                            //Pour alphabet 3
                                            DuneFolder.Item DuneFile;
                                            DuneFile = new DuneFolder.Item();

                                            // Third-level items climb four levels to Films.Dir:
                                            // ../../ plus path1 gives
                                            // ../../../../Films/Icon_<Id>_<Id_Index>.png. The item
                                            // opens the film's menu in Films.file, and the
                                            // selected icon is the same image.
                                            DuneFile.icon_path = "../../" + path1 + @"Films/Icon_" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString() + ".png";
                                            DuneFile.icon_sel_path = "../../" + path1 + @"Films/Icon_" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString() + ".png";
                                            DuneFile.caption = rVideo.Title.Trim();
                                            DuneFile.media_url = "../../" + path1 + @"Films.file/" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString();

                                            DuneFile.icon_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                                            DuneFile.icon_sel_scale_factor= Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                                            DuneFile.icon_valign=@"center";
                                            DuneFile.media_action=@"browse";
                                            
                                            // The item is only collected here; which third-level
                                            // folder receives it is decided after the loop by
                                            // comparing its caption with the folder key.
                                            films_3.Add(DuneFile);

                                            //Pour ajouter les folderX au 2
                                            if (letter_3.ContainsKey(threeFirstChar)==false)
                                            {
                                                // letter_3 holds one tile per three-character
                                                // prefix. Its path XYZ_.Dir/letter.png is relative
                                                // to the second-level folder where the tile will be
                                                // listed, and the first film with that prefix
                                                // creates it.
                                                DuneFolder.Item DuneFile_3_fold;
                                                DuneFile_3_fold = new DuneFolder.Item();
                                                
                                                DuneFile_3_fold.icon_path = threeFirstChar + "_.Dir/letter.png";
                                                DuneFile_3_fold.icon_scale_factor=Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                                                DuneFile_3_fold.icon_sel_scale_factor=Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                                                DuneFile_3_fold.icon_valign=@"center";
                                                DuneFile_3_fold.media_url = threeFirstChar + "_.Dir";
                                                DuneFile_3_fold.media_action=@"browse";
                                                DuneFile_3_fold.caption = threeFirstChar;

                                                //Ajout liste 3
                                                letter_3.Add(threeFirstChar, DuneFile_3_fold);
                                            }

                                            //Folder
                                            if (folder_3.ContainsKey(threeFirstChar)==false)
                                            {
                                                // The third-level DuneFolder is created once per
                                                // prefix with its PathToSave set, so the later
                                                // Save() calls need no path. Its wallpaper is found
                                                // three levels up, in FindFilms.
                                                DuneFolder FolderFile3 = new DuneFolder(Templates.LesMenu.FilmsFindFilms);
                                                FolderFile3._icon_path = "letter.png";
                                                FolderFile3._background_path = @"../../../" + Templates.LesMenu.FilmsFindFilms.Wallpaper;
                                                FolderFile3.PathToSave = RootFolderToExportFindFilms + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''","'") + @"\" + threeFirstChar + "_.Dir".Replace("''","'");

                                                folder_3.Add(threeFirstChar, FolderFile3);
                                            }
                                        }

                                        //Enregistrement du film dans le folder [2]
                                        if (twoFirstChar != "")
                                        {
                                            //Pour alphabet 2
                                            DuneFolder.Item DuneFile;
                                            DuneFile = new DuneFolder.Item();

                                            // Second-level items climb three levels: ../ plus
                                            // path1.
                                            DuneFile.icon_path = "../" + path1 + @"Films/Icon_" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString() + ".png";
                                            DuneFile.icon_sel_path = "../" + path1 + @"Films/Icon_" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString() + ".png";
                                            DuneFile.caption = rVideo.Title.Trim();
                                            DuneFile.media_url = "../" + path1 + @"Films.file/" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString();

                                            DuneFile.icon_scale_factor=Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                                            DuneFile.icon_sel_scale_factor= Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                                            DuneFile.icon_valign= @"center";
                                            DuneFile.media_action=@"browse";

                                            // Collected for the second level; the folder whose key
                                            // matches the first two caption characters takes it
                                            // after the loop.
                                            films_2.Add(DuneFile);
                                            
                                            //Pour ajouter les folderX au 1
                                            if (letter_2.ContainsKey(twoFirstChar) == false)
                                            {
                                                DuneFolder.Item DuneFile_2_fold;
                                                DuneFile_2_fold = new DuneFolder.Item();

                                                DuneFile_2_fold.icon_path = twoFirstChar + "_.Dir/letter.png";
                                                DuneFile_2_fold.icon_scale_factor=Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                                                DuneFile_2_fold.icon_sel_scale_factor=Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                                                DuneFile_2_fold.icon_valign=@"center";
                                                DuneFile_2_fold.media_url = twoFirstChar + "_.Dir";
                                                DuneFile_2_fold.media_action=@"browse";
                                                DuneFile_2_fold.caption = twoFirstChar;

                                                //Ajout liste 2
                                                letter_2.Add(twoFirstChar, DuneFile_2_fold);
                                            }

                                            //Folder
                                            if (folder_2.ContainsKey(twoFirstChar) == false)
                                            {
                                                DuneFolder FolderFile2 = new DuneFolder(Templates.LesMenu.FilmsFindFilms);
                                                FolderFile2._icon_path = "letter.png";
                                                FolderFile2._background_path = @"../../" + Templates.LesMenu.FilmsFindFilms.Wallpaper;
                                                FolderFile2.PathToSave = RootFolderToExportFindFilms + @"\" + firstChar + "_.Dir".Replace("''","'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'");

                                                folder_2.Add(twoFirstChar, FolderFile2);
                                            }
                                            
                                        }

                                        //Enregistrement du film dans le folder [1]
                                        if (firstChar != "")
                                        {
                                            //Pour alphabet 1
                                            DuneFolder.Item item;
                                            item = new DuneFolder.Item();

                                            // First-level items climb two levels with path1 alone.
                                            item.icon_path = path1 + @"Films/Icon_" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString() + ".png";
                                            item.icon_sel_path = path1 + @"Films/Icon_" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString() + ".png";
                                            item.caption = rVideo.Title.Trim();
                                            item.media_url = path1 + @"Films.file/" + rVideo.Id.ToString() + @"_" + rVideo.Id_Index.ToString();

                                            item.icon_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                                            item.icon_sel_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                                            item.icon_valign= @"center";
                                            item.media_action=@"browse";
                                            
                                            films_4.Add(item);

                                            //Folder
                                            if (folder_4.ContainsKey(firstChar) == false)
                                            {
                                                // The first-level folder is keyed by the upper-cased
                                                // first character; its wallpaper is one level up in
                                                // FindFilms.
                                                DuneFolder FolderFile1 = new DuneFolder(Templates.LesMenu.FilmsFindFilms);
                                                FolderFile1._icon_path = "letter.png";
                                                FolderFile1._background_path = @"../" + Templates.LesMenu.FilmsFindFilms.Wallpaper;
                                                FolderFile1.PathToSave = RootFolderToExportFindFilms + @"\" + firstChar + "_.Dir".Replace("''", "'");

                                                folder_4.Add(firstChar, FolderFile1);
                                            }
                                        }
                                    }

                                    //Cancel Operation
                                    if (Scanne.FenetreInfo.CancelRequette == true) { break; }
                                }
                            }

                            //Cancel Operation
                            if (Scanne.FenetreInfo.CancelRequette == true) { break; }
                        }

                        //Génération des menus 1 et 2
                        foreach (DuneFolder f1 in folder_4.Values)
                        {
                            // Each first-level folder receives every entry of letter_2 and films_4
                            // gathered for this prefix, without filtering by its key.
                            foreach (DuneFolder.Item ccd in letter_2.Values)
                            {
                                f1.AddItem(ccd);
                            }

                            foreach (DuneFolder.Item ccd2 in films_4)
                            {
                                f1.AddItem(ccd2);
                            }
                            // Each folder is saved to the PathToSave set when it was created.
                            f1.Save();
                        }
                        //Menu2
                        foreach (string fkey2 in folder_2.Keys)
                        {
                            //Menu3
                            foreach (string fkey3 in letter_3.Keys)
                            {
                                // A second-level folder takes the three-character tiles whose
                                // first two characters, cleaned by ValideFileName, equal its key.
                                // It then takes the second-level films whose caption starts with
                                // that key.
                                if (fkey2 == Tools.ValideFileName(fkey3.Substring(0,2)))
                                {
                                    folder_2[fkey2].AddItem(letter_3[fkey3]);
                                }
                            }
                            //films dans menu2
                            foreach (DuneFolder.Item d2 in films_2)
                            {
                                // The caption is the trimmed title before cleaning, so its first
                                // two characters are cleaned and upper-cased here to compare with
                                // keys built from cutName. For key AL, the caption Alien matches.
                                if (fkey2 == Tools.ValideFileName(d2.caption.Substring(0,2)).ToUpper())
                                {
                                    folder_2[fkey2].AddItem(d2);
                                }
                            }
                            folder_2[fkey2].Save();
                        }

                        //Menu3
                        foreach (string fkey3 in folder_3.Keys)
                        {
                            foreach (DuneFolder.Item d3 in films_3)
                            {
                                // Third-level folders take the films whose first three caption
                                // characters, cleaned and upper-cased, equal their key.
                                if (fkey3 == Tools.ValideFileName(d3.caption.Substring(0,3)).ToUpper())
                                {
                                    folder_3[fkey3].AddItem(d3);
                                }
                            }
                            folder_3[fkey3].Save();
                        }


                        //Affichage liste des films dans les folderX
                        if (TrouveUne == true)
                        {
                            //Ajout des menu au folder père
                            DuneFolder.Item DuneFile_1 = new DuneFolder.Item(L0.ToUpper() + "_.Dir/letter.png");
                            // The prefix tile is named and linked from L0.ToUpper() and points at
                            // the X_.Dir folder that received this prefix's films and its
                            // letter.png.
                            DuneFile_1.icon_scale_factor=Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                            DuneFile_1.icon_sel_scale_factor=Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                            DuneFile_1.icon_valign=@"center";
                            DuneFile_1.media_url = L0.ToUpper() + "_.Dir";
                            DuneFile_1.media_action=@"browse";
                            DuneFile_1.caption = L0.ToUpper();
                            MenuFind.AddItem(DuneFile_1);
                        }
                    }
                }
                
                //Cancel Operation
                if (Scanne.FenetreInfo.CancelRequette == true) { break; }
            }
            MenuFind.Save();
        }

        /// <summary>
        /// Export les series
        /// </summary>
        private static void ExportSeries()
        {
            // A cancel returns at once, before any series folder is created.
            Application.DoEvents();
            if (Scanne.FenetreInfo.CancelRequette == true) { return; }
            
            //Variable
            bool ShowAllThumbnails = Init.ExportOptions.GetAttributeValue("ShowAllThumbnails") == "True";

            string FolderToExport = Init.ExportOptions.Value + @"\Series.Dir";
            string FolderToExportImages = FolderToExport + @"\Images.file";
            string FolderToExportSeries = FolderToExport + @"\Series.file";
            string FolderToExportGenres = FolderToExport + @"\Genres.file";

            //Création du dossier
            Tools.CreateDirectories(FolderToExport);
            // Images.file, Series.file and Genres.file are created inside Series.Dir before the
            // main series menu is built.
            Tools.CreateDirectories(FolderToExportImages);
            Tools.CreateDirectories(FolderToExportSeries);
            Tools.CreateDirectories(FolderToExportGenres);

            #region Export Menu Series
            //Affiche fenêtre info
            Scanne.FenetreInfo.labelInfo1Visible=true;
            Scanne.FenetreInfo.labelInfo2Visible=true;
            Scanne.FenetreInfo.labelInfoGeneralVisible=true;
            Scanne.FenetreInfo.progressBarInfo1Visible=true;
            Scanne.FenetreInfo.progressBarInfo2Visible=true;
            Scanne.FenetreInfo.Show();
            
            //Créer le menu principal
            List<ShowXML> ShowExist0=null;
            List<ShowXML> ShowExist=null;
            try
            {
                // Series_MakeScreenForMainMenuSeries returns the list used for the main series
                // menu, and through ShowExist the list later passed to the series alphabet. Any
                // exception leaves both null, and the whole series export, alphabet included, is
                // skipped.
                ShowExist0 = Dessin.Series_MakeScreenForMainMenuSeries(out ShowExist); 
            }
            catch {}

            // folderSeries is one cell covering 1920 by 1080 with no padding or selection box,
            // like the film menus. Each show is a single full image named <Id>_MainMenu.jpg,
            // copied from the series cache into Series.Dir.
            if (ShowExist0!=null && ShowExist0.Count>0)
            {	
                Scanne.FenetreInfo.progressBarInfo1Value = 0;
                // The first bar counts shows, set to the loop index, so its maximum is Count - 1.
                Scanne.FenetreInfo.progressBarInfo1Maximum = ShowExist0.Count - 1;

                //Créer le menu principal
                DuneFolder folderSeries = new DuneFolder();
                folderSeries.PathToSave = FolderToExport;

                folderSeries._content_box_x=0;
                folderSeries._content_box_y=0;
                folderSeries._content_box_width=1920;
                folderSeries._content_box_height=1080;
                folderSeries._content_box_padding_bottom=0;
                folderSeries._content_box_padding_left=0;
                folderSeries._content_box_padding_right=0;
                folderSeries._content_box_padding_top=0;
                folderSeries._paint_icon_selection_box="no";
                folderSeries._num_cols=1;
                folderSeries._num_rows=1;

                Scanne.FenetreInfo.labelInfoGeneralText = Dico.Trad("Export series");
                Application.DoEvents();

                //Series
                Scanne.FenetreInfo.progressBarInfo1Value = 0;
                DuneFolder.Item DuneFile=default;
                for ( int i = 0 ; i < ShowExist0.Count ; i++ )
                {
                    Application.DoEvents();
                    // The cancel check comes at the top of each show, so a cancel finishes the
                    // show in progress and then saves the series menu and runs the alphabet, which
                    // returns at once.
                    if (Scanne.FenetreInfo.CancelRequette == true) { break; }
                    try
                    {
                        Scanne.FenetreInfo.progressBarInfo1Value = i ;
                        Scanne.FenetreInfo.labelInfo1Text = ShowExist0[i].Name;
                        // Both bars follow the show index here; the second is reassigned later to
                        // count episodes of a season.
                        Scanne.FenetreInfo.progressBarInfo2Value = i ;
                        Scanne.FenetreInfo.progressBarInfo2Maximum = ShowExist0.Count - 1;
                        Scanne.FenetreInfo.progressBarInfo2Value = i;
                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Screen for main menu of:") + ShowExist0[i].Name;
                    }
                    catch {}

                    TVTools.PeupleInfosImageShow(ShowExist0[i].Id);
                    try
                    {
                        //Recharge le Banner courrant
                        string PathBanner = "";
                        // The banner is only a preview for the info window. The selected banner is
                        // used, or else the first one listed. A path containing \Import_ is read
                        // from FolderCacheSeriesHD; any other is treated as a URL and fetched
                        // through DownloadImageSerie. Errors are ignored so a bad banner does not
                        // stop the export.
                        if (ShowExist0[i].Images_BannerSelected != null)
                        {
                            PathBanner = ShowExist0[i].Images_BannerSelected;
                        }
                        else
                        {
                            if (ShowExist0[i].Images_Banners != null && ShowExist0[i].Images_Banners.Count > 0)
                            {
                                PathBanner = ShowExist0[i].Images_Banners[0];
                            }
                        }

                        if (PathBanner != "" && Scanne.FenetreInfo!=null)
                        {
                            Image bdImage = null;

                            if (PathBanner.IndexOf(@"\Import_") > -1)
                            {
                                bdImage = Dessin.ImageFromFile(Init.FolderCacheSeriesHD + PathBanner);
                            }
                            else
                            {
                                bool DownloadedBanner_ = false;
                                bdImage = Dessin.ImageFromFile(TVTools.DownloadImageSerie(ShowExist0[i].Id, new Uri(PathBanner), TVTools.TypeImageSerie.Banner, out DownloadedBanner_));
                            }
                            
                            if (bdImage!=null)
                            {
                                Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(bdImage);
                                bdImage.DisposeAndNull();bdImage=null;
                            }
                        }
                    }
                    catch {}
                    
                    Fichiers.CopyIfNew(Init.FolderCacheExportSeries + @"\" + ShowExist0[i].Id.ToString() + @"_MainMenu.jpg", FolderToExport + @"\" + ShowExist0[i].Id.ToString() + @"_MainMenu.jpg");
                    DuneFile = new DuneFolder.Item(ShowExist0[i].Id.ToString() + @"_MainMenu.jpg");
                    // An Id of -1 marks the search entry. Its tile opens FindSerie.file, built by
                    // ExportSeriesAlphabet, and no show folder is written for it. Any other Id
                    // opens Series.file\<Id>.
                    if (ShowExist0[i].Id!=-1)
                    {
                        DuneFile.media_url = "Series.file/" + ShowExist0[i].Id.ToString();
                    }
                    else
                    {
                        DuneFile.media_url = "FindSerie.file"; 
                    }
                    DuneFile.caption = ShowExist0[i].Name;
                    folderSeries.AddItem(DuneFile);

                    //Contenu du folder
                    if (ShowExist0[i].Id!=-1)
                    {
                        Tools.CreateDirectories(FolderToExportSeries + @"\" + ShowExist0[i].Id.ToString());
                        
                        //Les icons
                        string ficBase=Init.FolderCacheExportSeries + @"\" + ShowExist0[i].Id.ToString() + "_Base.jpg";
                        string ficOverview=Init.FolderCacheExportSeries + @"\" + ShowExist0[i].Id.ToString() + "_Overview.png";
                        string ficActors=Init.FolderCacheExportSeries + @"\" + ShowExist0[i].Id.ToString() + "_Actors.png";

                        string _ficBase=FolderToExportImages + @"\" + ShowExist0[i].Id.ToString() + "_Base.jpg";
                        string _ficOverview = FolderToExportImages + @"\" + ShowExist0[i].Id.ToString() + "_Overview.png";
                        string _ficActors = FolderToExportImages + @"\" + ShowExist0[i].Id.ToString() + "_Actors.png";

                        string ficPoster=Init.FolderCacheExportSeries + @"\" + ShowExist0[i].Id.ToString() + "_Poster.png";
                        string _ficPoster = FolderToExportImages + @"\" + ShowExist0[i].Id.ToString() + "_Poster.png";
                         
                        //Utile une fois de plus pour la gestion du poster avec Crop si l'http basique est utilisé
                        if (Fichiers.Exists(ficPoster)==false)
                        {
                            // The poster in the series cache is redrawn when missing, or when the
                            // show was edited after it or the template is newer than it, with the
                            // template test again neutralised by IsSameTemplates. It is then
                            // copied into Images.file, where the alphabet menus and person pages
                            // use it.
                            Image image = Dessin.Series_MakeIconForSerie(ShowExist0[i]);
                            if (image!=null) image.Save(ficPoster,System.Drawing.Imaging.ImageFormat.Png);
                            
                            image.DisposeAndNull(); image=null;
                        }
                        else
                        {
                            DateTime dTemplate = File.GetLastWriteTime(Templates.FullPathTemplateFile);
                            DateTime dPoster = File.GetLastWriteTime(ficPoster);
                            if (Templates.IsSameTemplates() == true) dTemplate = dPoster;
                            if (ShowExist0[i].LastEdit > dPoster || dPoster < dTemplate)
                            {
                                Image image = Dessin.Series_MakeIconForSerie(ShowExist0[i]);
                                if (image != null) image.Save(ficPoster, System.Drawing.Imaging.ImageFormat.Png);

                                image.DisposeAndNull(); image = null;
                            }
                        }
                        // The poster is copied even when it was not redrawn, so Images.file
                        // receives it on the first export to a new path.
                        Fichiers.CopyIfNew(ficPoster,_ficPoster);

                        
                        //Génération des images pour les personnes si non existant
                        if (ShowExist0[i].ActorsInfos!=null)
                        {
                            for (int j=0;j<ShowExist0[i].ActorsInfos.Count;j++)
                            {
                                // Only actors with a TMDbId above 0 are linked to a person record.
                                // A person missing from the database is fetched from TMDb.
                                if (ShowExist0[i].ActorsInfos[j].TMDbId>0)
                                {   
                                    PersonClass personTMDB = BaseDeDonnees.Person_Find(ShowExist0[i].ActorsInfos[j].TMDbId);
                                    if (personTMDB.Person==null)
                                    {
                                        // If the TMDb fetch yields Id 0, a local record is built
                                        // from the show's actor entry. Its image is downloaded and
                                        // saved to both people caches as
                                        // Import_<ShowId>_<ActorId>.jpg, ProfilePath is set to
                                        // that name with a leading backslash, and the person is
                                        // added. Errors in this path are ignored.
                                        personTMDB = TMDb.FindInfoPeople(ShowExist0[i].ActorsInfos[j].TMDbId);
                                        if (personTMDB.Id == 0)
                                        {
                                            //Création
                                            try
                                            {
                                                personTMDB.Id = ShowExist0[i].ActorsInfos[j].TMDbId;
                                                personTMDB.Person = new TMDbLib.Objects.People.Person();
                                                personTMDB.Person.Adult = false;
                                                personTMDB.Person.Name = ShowExist0[i].ActorsInfos[j].Name;
                                                personTMDB.Person.Id=ShowExist0[i].ActorsInfos[j].TMDbId;
                                                
                                                //Download
                                                bool DownloadedActor_ = false;
                                                Image imageActor = Dessin.ImageFromFile(TVTools.DownloadImageSerie(ShowExist0[i].ActorsInfos[j].Id, new Uri(ShowExist0[i].ActorsInfos[j].Image), TVTools.TypeImageSerie.Actor, out DownloadedActor_));
                                                imageActor.Save(Init.FolderCachePeopleHD + @"\Import_" + ShowExist0[i].Id.ToString() + "_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                                                imageActor.Save(Init.FolderCachePeopleSD + @"\Import_" + ShowExist0[i].Id.ToString() + "_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                                                imageActor.DisposeAndNull();
                                                imageActor = null;

                                                //Recherche en base
                                                personTMDB.Person.ProfilePath = @"\Import_" + ShowExist0[i].Id.ToString() + "_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + ".jpg";
                                                // The imported name is the form the \Import_ tests
                                                // elsewhere look for, which keeps it from being
                                                // treated as a TMDb path.
                                                BaseDeDonnees.Person_Add(personTMDB.Person);
                                            }
                                            catch { }
                                        }
                                        else
                                        {
                                            // A person found on TMDb without a profile picture
                                            // takes the show's actor image in the same way, and
                                            // the record is updated.
                                            if (personTMDB.Person.ProfilePath==null && ShowExist0[i].ActorsInfos[j].Image!=null)
                                            {
                                                //Download
                                                bool DownloadedActor_ = false;
                                                Image imageActor = Dessin.ImageFromFile(TVTools.DownloadImageSerie(ShowExist0[i].ActorsInfos[j].Id, new Uri(ShowExist0[i].ActorsInfos[j].Image), TVTools.TypeImageSerie.Actor, out DownloadedActor_));
                                                if (imageActor != null)
                                                {
                                                    imageActor.Save(Init.FolderCachePeopleHD + @"\Import_" + ShowExist0[i].Id.ToString() + "_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                                                    imageActor.Save(Init.FolderCachePeopleSD + @"\Import_" + ShowExist0[i].Id.ToString() + "_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                                                    imageActor.DisposeAndNull();
                                                    imageActor = null;

                                                    //Recherche en base
                                                    personTMDB.Person.ProfilePath = @"\Import_" + ShowExist0[i].Id.ToString() + "_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + ".jpg";
                                                    BaseDeDonnees.Person_Update(personTMDB, false);
                                                }
                                            }
                                        }
                                    }
                                    // An actor entry without an image takes the person's picture:
                                    // an imported name as is, otherwise the TMDb base value and
                                    // URLHD_Profile from the options followed by ProfilePath.
                                    // Stamping the show's LastEdit here makes its screens stale
                                    // for the test below, so they are redrawn with the new
                                    // picture.
                                    if (ShowExist0[i].ActorsInfos[j].Image==null && personTMDB.Person.ProfilePath!=null)
                                    {
                                        if (personTMDB.Person.ProfilePath.IndexOf(@"\Import_")>-1)
                                        {
                                            ShowExist0[i].ActorsInfos[j].Image = personTMDB.Person.ProfilePath;
                                        }
                                        else
                                        {
                                            ShowExist0[i].ActorsInfos[j].Image = Init.OptionsTMDb.Value + Init.OptionsTMDb.GetAttributeValue("URLHD_Profile") + personTMDB.Person.ProfilePath;
                                        }
                                        ShowExist0[i].LastEdit = DateTime.Now;
                                        BaseDeDonnees.ShowXML_Update(ShowExist0[i]);
                                    }
                                }                       
                            }
                        }
                        
                        //Créer les screens s'il n'existent pas...
                        bool RecreateImages=false;
                        // _ModelSerie starts as the template file's date. It is overwritten with
                        // the cached file's own date whenever IsSameTemplates is true, for the
                        // show screens here and for the season and episode images below; the
                        // staleness rule is the one used for films.
                        DateTime _ModelSerie = File.GetLastWriteTime(Templates.FullPathTemplateFile);
                        if (Fichiers.Exists(ficBase) && Fichiers.Exists(ficOverview))
                        {
                            DateTime dBase = File.GetLastWriteTime(ficBase); 
                            if (Templates.IsSameTemplates() == true) _ModelSerie = dBase;

                            if (ShowExist0[i].LastEdit > dBase || dBase < _ModelSerie)
                            {
                                RecreateImages=true;
                            }
                        }
                        else
                        {
                            RecreateImages = true;
                        }
                        if (RecreateImages==true)
                        {
                            Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Creating the screen for main menu of:") + ShowExist0[i].Name;
                            // The show screen, overview and actors pages are redrawn together.
                            // LastEdit is stamped and saved before the files are written, so their
                            // write times end up after it.
                            Image imgCache=Dessin.Series_MakeScreenSeries(ShowExist0[i]);
                            if (Fichiers.Exists(ficBase)) File.Delete(ficBase);
                            ShowExist0[i].LastEdit=DateTime.Now;
                            BaseDeDonnees.ShowXML_Update(ShowExist0[i]);
                            
                            imgCache.Save(ficBase,System.Drawing.Imaging.ImageFormat.Jpeg);
                            imgCache.DisposeAndNull();imgCache=null;

                            // The overview is the first page of the show folder and the actors
                            // page the last, hence Start and End.
                            Image imgCacheOverview=Dessin.Series_MakeScreenSeriesOverview(ShowExist0[i], Dessin.TypeArrow.Start);
                            imgCacheOverview.Save(ficOverview, System.Drawing.Imaging.ImageFormat.Png);
                            imgCacheOverview.DisposeAndNull(); imgCacheOverview = null;
                            
                            Image imgCacheActors = Dessin.Series_MakeScreenSeriesActors(ShowExist0[i], Dessin.TypeArrow.End);
                            imgCacheActors.Save(ficActors, System.Drawing.Imaging.ImageFormat.Png);
                            imgCacheActors.DisposeAndNull(); imgCacheActors = null;

                            //Creation des images des persons
                            Dessin.Series_MakeScreenSeriesPersonsInSerie(ShowExist0[i]);
                        }
                        // The cached pages are copied into Images.file whether or not they were
                        // redrawn.
                        Fichiers.CopyIfNew(ficBase, _ficBase);
                        Fichiers.CopyIfNew(ficOverview, _ficOverview);
                        Fichiers.CopyIfNew(ficActors, _ficActors);
                        
                        //Créer le folder d'entrée
                        Tools.CreateDirectories(FolderToExportSeries + @"\" + ShowExist0[i].Id.ToString() + @"\AllSeason.file");
                        DuneFolder folderSeriesBaseFolder = new DuneFolder();
                        Tools.CreateDirectories(FolderToExportSeries + @"\" + ShowExist0[i].Id.ToString());
                        folderSeriesBaseFolder.PathToSave = FolderToExportSeries + @"\" + ShowExist0[i].Id.ToString();

                        // Show folder paths climb from Series.file\<Id> to Series.Dir with ..\..\
                        // to reach Images.file. The folder has two items: the overview opens
                        // AllSeason.file and the actors page opens AllActors.file.
                        folderSeriesBaseFolder._background_path=@"..\..\Images.file\" + ShowExist0[i].Id.ToString() + "_Base.jpg";
                        DuneFile = new DuneFolder.Item(@"..\..\Images.file\" + ShowExist0[i].Id.ToString() + "_Overview.png");
                        DuneFile.media_url = "AllSeason.file";
                        folderSeriesBaseFolder.AddItem(DuneFile);
                        DuneFile = new DuneFolder.Item(@"..\..\Images.file\" + ShowExist0[i].Id.ToString() + "_Actors.png");
                        DuneFile.media_url = "AllActors.file";
                        folderSeriesBaseFolder.AddItem(DuneFile);
                        folderSeriesBaseFolder.Save();
                        
                        //Créer le folder des personnes
                        string FolderSeriesPersondDSeriesFormat =  FolderToExportSeries + @"\" + ShowExist0[i].Id.ToString() + @"\AllActors.file";
                        // AllActors.file holds one tile per actor, on the
                        // Serie_<Id>_Person_Screen.jpg background copied from the people cache.
                        Tools.CreateDirectories(FolderSeriesPersondDSeriesFormat);
                        DuneFolder folderSeriesPerson = new DuneFolder(Templates.ScreenSeries.PageInfoPerson.Area);
                        folderSeriesPerson._background_path = @"Serie_" + ShowExist0[i].Id.ToString() + @"_Person_Screen.jpg";
                        folderSeriesPerson._paint_scrollbar = @"yes";
                        folderSeriesPerson.PathToSave = FolderSeriesPersondDSeriesFormat;

                        string FicSeriePersonPicture = Init.FolderCacheExportPeopleFilms + @"\Serie_" + ShowExist0[i].Id.ToString() + @"_Person_Screen.jpg";
                        string _FicSeriePersonPicture = FolderSeriesPersondDSeriesFormat + @"\Serie_" + ShowExist0[i].Id.ToString() + @"_Person_Screen.jpg";
                        Fichiers.CopyIfNew(FicSeriePersonPicture, _FicSeriePersonPicture);

                        if (ShowExist0[i].ActorsInfos != null && ShowExist0[i].ActorsInfos.Count > 0)
                        {
                            string tstAllActor = @"Serie_" + ShowExist0[i].Id.ToString() + @"_Actor_*.png";
                            DirectoryInfo di = new DirectoryInfo(Init.FolderCacheExportPeopleFilms);
                            // The actor images of a show are redrawn only when no
                            // Serie_<Id>_Actor_*.png exists in the people cache at all; a single
                            // leftover file is enough to skip the redraw.
                            if (di.GetFiles(tstAllActor, SearchOption.TopDirectoryOnly).Length == 0)
                            {
                                Dessin.Series_MakeScreenSeriesPersonsInSerie(ShowExist0[i]);
                            }

                            for (int j = 0; j < ShowExist0[i].ActorsInfos.Count; j++)
                            {
                                // Each actor has a plain and a _Selected image in the people
                                // cache, and both are copied into AllActors.file.
                                string ficPerson = Init.FolderCacheExportPeopleFilms + @"\Serie_" + ShowExist0[i].Id.ToString() + @"_Actor_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + @"_Selected.png";
                                string ficPersonSel = Init.FolderCacheExportPeopleFilms + @"\Serie_" + ShowExist0[i].Id.ToString() + @"_Actor_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + ".png";

                                string ficPerson_ = FolderSeriesPersondDSeriesFormat + @"\Serie_" + ShowExist0[i].Id.ToString() + @"_Actor_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + @"_Selected.png";
                                string ficPersonSel_ = FolderSeriesPersondDSeriesFormat + @"\Serie_" + ShowExist0[i].Id.ToString() + @"_Actor_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + ".png";

                                Fichiers.CopyIfNew(ficPerson, ficPerson_);
                                Fichiers.CopyIfNew(ficPersonSel, ficPersonSel_);

                                string ficPerson_long = @"Serie_" + ShowExist0[i].Id.ToString() + @"_Actor_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + ".png";
                                string ficPersonSel_long = @"Serie_" + ShowExist0[i].Id.ToString() + @"_Actor_" + ShowExist0[i].ActorsInfos[j].Id.ToString() + @"_Selected.png";

                                // An actor tile is added only when both copied images exist and
                                // the actor's TMDbId is not -1. Its link climbs four levels, from
                                // Series.Dir\Series.file\<Id>\AllActors.file to the export root,
                                // and opens Films.Dir/Persons.file/<TMDbId>, the page
                                // CreationFichePersonne writes.
                                if (Fichiers.Exists(ficPersonSel_) && Fichiers.Exists(ficPerson_))
                                {
                                    DuneFile = new DuneFolder.Item(ficPerson_long);
                                    DuneFile.icon_scale_factor = Templates.ScreenSeries.PageInfoPerson.Area.icon_scale_factor;
                                    DuneFile.icon_sel_scale_factor = Templates.ScreenSeries.PageInfoPerson.Area.icon_sel_scale_factor;
                                    DuneFile.icon_sel_path = ficPersonSel_long;
                                    //Check une fiche
                                    if (ShowExist0[i].ActorsInfos[j].TMDbId!=-1)
                                    {
                                        string Chemin = @"../../../../Films.Dir/Persons.file/";
                                        DuneFile.media_url = Chemin + ShowExist0[i].ActorsInfos[j].TMDbId.ToString();
                                        folderSeriesPerson.AddItem(DuneFile);
                                    }
                                    Application.DoEvents();
                                }
                            }
                        }
                        folderSeriesPerson.Save();
                        

                        //Seasons / Episodes
                        int Count = TVTools.NumbersOfSeason(ShowExist0[i].Id);
                        // Season tiles are made for seasons 1 to Count that have files. Each opens
                        // SeasonN.file inside AllSeason.file and shows <ShowId>_Season_<N>.jpg
                        // from Images.file.
                        string FolderSeasons = FolderToExportSeries + @"\" + ShowExist0[i].Id.ToString() + @"\AllSeason.file";
                        Tools.CreateDirectories(FolderSeasons);

                        DuneFolder folderSSSeasons = new DuneFolder();
                        folderSSSeasons.PathToSave = FolderSeasons;
                        for (int ii = 1; ii < Count+1; ii++ )
                        {
                            if (BaseDeDonnees.FileSerieTV_Find_FilesOfSeason(ShowExist0[i].Id, ii) != null)
                            {
                                //Images des saisons... Web + Maison
                                SeasonXML TmdbImage = TVTools.Season_Find_InfoSeason(ShowExist0[i].Id, ii);
                                string ficSeasonBase=Init.FolderCacheExportSeries + @"\" + ShowExist0[i].Id.ToString() + "_Season_" + ii.ToString() + ".jpg";
                                string _ficSeasonBase = FolderToExportImages + @"\" + ShowExist0[i].Id.ToString() + "_Season_" + ii.ToString() + ".jpg";
                                
                                // RecreateImageSeason starts true, so a missing season image is
                                // drawn; an existing one is redrawn only when stale.
                                bool RecreateImageSeason=true;
                                if (Fichiers.Exists(ficSeasonBase))
                                {
                                    DateTime dSeason = File.GetLastWriteTime(ficSeasonBase); 
                                    if (Templates.IsSameTemplates() == true) _ModelSerie = dSeason;

                                    if (TmdbImage.LastEdit > dSeason || dSeason < _ModelSerie)
                                    {
                                        RecreateImageSeason=true;
                                        TmdbImage.LastEdit=DateTime.Now;
                                    }
                                    else
                                    {
                                        RecreateImageSeason=false;
                                    }
                                }
                                
                                if (RecreateImageSeason==true)
                                {
                                    Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Creating the screen for season number:") + " " + TmdbImage.SeasonNumber.ToString();
                                    TmdbImage.LastEdit = DateTime.Now;
                                    System.Threading.Thread.Sleep(20);
                                    Image imgCacheBase=Dessin.Series_MakeScreenSeason(TmdbImage);
                                    imgCacheBase.Save(ficSeasonBase, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    imgCacheBase.DisposeAndNull(); imgCacheBase = null;
                                    // A redrawn season screen also deletes the season's cached
                                    // episode base, so the episode screens below rebuild it.
                                    // Example: season 2 of show 1234 removes
                                    // 1234_S02_BaseEpisode.jpg.
                                    string FicBaseCache = Init.FolderCacheExportSeries + @"\" + ShowExist0[i].Id.ToString() + "_S" + ii.ToString("00") + "_BaseEpisode.jpg";
                                    try
                                    {
                                        if (Fichiers.Exists(FicBaseCache))
                                        {
                                            File.Delete(FicBaseCache);
                                        }
                                    }
                                    catch { }
                                }
                                Fichiers.CopyIfNew(ficSeasonBase, _ficSeasonBase);

                                // Season images are reached three levels up, from AllSeason.file
                                // to Series.Dir.
                                DuneFile = new DuneFolder.Item(@"..\..\..\Images.file\" + ShowExist0[i].Id.ToString() + "_Season_" + ii.ToString() + ".jpg");
                                DuneFile.media_url = "Season" + ii.ToString() + ".file";
                                folderSSSeasons.AddItem(DuneFile); 
                            }
                        }
                        folderSSSeasons.Save();
                        
                        //Episodes /screen... en search pour la progression
                        bool PlayEpisodesFollowing = Init.SeriesOptions.GetAttributeValue("PlayEpisodesFollowing") == "True";
                        bool ShowOverviewBeforePlayNextEpisode = Init.SeriesOptions.GetAttributeValue("ShowOverviewBeforePlayNextEpisode") == "True";

                        // The episode pass starts at season 0, so a Season0.file folder is written
                        // when season 0 has files, while the season tiles above start at 1.
                        for ( int j = 0 ; j < Count + 1 ; j++ )
                        {
                            FileSerieTV[] files = BaseDeDonnees.FileSerieTV_Find_FilesOfSeason(ShowExist0[i].Id, j);
                            if (files != null)
                            {
                                Scanne.FenetreInfo.progressBarInfo2Value = 0;
                                Scanne.FenetreInfo.progressBarInfo2Maximum = files.Length - 1;

                                //Créer le Menu pour cette saison
                                string RootFolderSeasonForSeries = FolderSeasons + @"\Season" + j.ToString() + ".file";
                                // Old playlists in the season folder are deleted before new ones
                                // are written, because each is named from the episode's position
                                // in this run.
                                Tools.CreateDirectories(RootFolderSeasonForSeries);
                                //Purge les playlist dans ce dossier
                                Fichiers.DeleteFiles(RootFolderSeasonForSeries, "*.pls");

                                DuneFolder FolderSeasons_ = new DuneFolder();
                                FolderSeasons_.PathToSave = RootFolderSeasonForSeries;

                                for ( int k = 0 ; k < files.Length ; k++ )
                                {
                                    Scanne.FenetreInfo.progressBarInfo2Value = k;

                                    EpisodeXML episodeSeries = BaseDeDonnees.Episode_Find(files[k].ShowId, files[k].SeasonNumber, files[k].EpisodeNumber);
                                    if (episodeSeries!=null)
                                    {
                                        // Episode images are named
                                        // <ShowId>_S<season>E<episode>.jpg with two-digit numbers:
                                        // show 1234, season 2, episode 5 gives 1234_S02E05.jpg.
                                        // All episodes of a season share the base
                                        // <ShowId>_S02_BaseEpisode.jpg.
                                        string ficSeasonEpisode=Init.FolderCacheExportSeries + @"\" + files[k].ShowId.ToString() + "_S" + files[k].SeasonNumber.ToString("00") + "E" + files[k].EpisodeNumber.ToString("00") + ".jpg";
                                        string ficBaseEpisode=Init.FolderCacheExportSeries + @"\" + files[k].ShowId.ToString() + "_S" + files[k].SeasonNumber.ToString("00") + "_BaseEpisode.jpg";
                                        string _ficSeasonEpisode=FolderToExportImages + @"\" + files[k].ShowId.ToString() + "_S" + files[k].SeasonNumber.ToString("00") + "E" + files[k].EpisodeNumber.ToString("00") + ".jpg";


                                        //Chargement des personnages liés à ce séries
                                        if (episodeSeries.GuestStarsId!=null)
                                        {
                                            // Guest stars missing from the database are fetched
                                            // from TMDb; the result is not used further in this
                                            // loop.
                                            for ( int kk = 0 ; kk < episodeSeries.GuestStarsId.Count ; kk++ )
                                            {
                                                if (episodeSeries.GuestStarsId[kk] > 0)
                                                {
                                                    PersonClass cPerson = BaseDeDonnees.Person_Find(episodeSeries.GuestStarsId[kk]);
                                                    if (cPerson.Person==null)
                                                    {
                                                        cPerson = TMDb.FindInfoPeople(episodeSeries.GuestStarsId[kk]);
                                                    }
                                                }
                                            }
                                        }
                                        
                                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Screen for:") + " " + Dico.Trad("Season") + " " + files[k].SeasonNumber.ToString() + ", " + Dico.Trad("Episode") + " " + files[k].EpisodeNumber.ToString() ;
                                        // An episode with an image but no selected fanart takes
                                        // that image as its fanart and is saved.
                                        if (episodeSeries.EpisodeImage != null && episodeSeries.Image_FanartSelected==null)
                                        {
                                            episodeSeries.Image_FanartSelected=episodeSeries.EpisodeImage;
                                            BaseDeDonnees.Episode_Update(episodeSeries);
                                        }

                                        //Charge la dernière image
                                        if (episodeSeries.Image_FanartSelected!="" && episodeSeries.Image_FanartSelected != "http://thetvdb.com/banners/" && episodeSeries.EpisodeImage != null && episodeSeries.EpisodeImage.IndexOf(@"\Export") > -1)
                                        {
                                            // The preview runs only for episodes whose
                                            // EpisodeImage contains \Export. With
                                            // ShowAllThumbnails on, the SD cache copy is shown.
                                            // Otherwise the image goes through DownloadImageSerie
                                            // and is shown only when a fresh download is reported.
                                            if (ShowAllThumbnails == true)
                                            {
                                                Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(Dessin.ImageFromFile(Init.FolderCacheSeriesSD + episodeSeries.EpisodeImage));
                                            }
                                            else if (episodeSeries.EpisodeImage != "" && episodeSeries.EpisodeImage != "http://thetvdb.com/banners/")
                                            {
                                                try
                                                {
                                                    bool DownloadedImagePoster=false;
                                                    string im = TVTools.DownloadImageSerie(ShowExist0[i].Id, new Uri(episodeSeries.EpisodeImage), TVTools.TypeImageSerie.Poster, out DownloadedImagePoster);
                                                    if (ShowAllThumbnails==true) 
                                                    {
                                                        Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(Dessin.ImageFromFile(im));
                                                    }
                                                    else
                                                    {
                                                        if (DownloadedImagePoster==true)
                                                        {
                                                            Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(Dessin.ImageFromFile(im));
                                                        }
                                                    }
                                                }
                                                catch {}
                                            }
                                        }

                                        //Créer le cache si non existant
                                        bool MakeSD = false;
                                        // The episode screen is redrawn when missing or stale, by
                                        // the same rule as the show screens.
                                        if (Fichiers.Exists(ficSeasonEpisode))
                                        {
                                             DateTime dBase = File.GetLastWriteTime(ficSeasonEpisode);
                                             if (Templates.IsSameTemplates() == true) _ModelSerie = dBase;

                                             if (episodeSeries.LastEdit > dBase || dBase < _ModelSerie)
                                             {
                                                 MakeSD=true;
                                             }
                                             
                                        }
                                        else
                                        {
                                             MakeSD = true;
                                        }
                                        
                                        //Il faut Creer
                                        if (MakeSD == true)
                                        {
                                            Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Creating the screen for:") + " " + Dico.Trad("Season") + " " + files[k].SeasonNumber.ToString() + ", " + Dico.Trad("Episode") + " " + files[k].EpisodeNumber.ToString() ;
                                            Image ImageEpisodeBase = null;
                                            Image ImageEpisodeDetails = null;
                                            Image ImageEpisodeAll = null;
                                            Image ImageEpisodeMiddle = null;
                                            Image ImageEpisodeOverview = null;

                                            Application.DoEvents();
                                            //Faire un gestion de cache sur la base
                                            bool GenerateEpisode = false;
                                            // The season base is drawn once and cached. Later
                                            // episodes of the season load it from disk and draw
                                            // only their details and overview, each laid on top at
                                            // offset 0,0, so the final image stacks base, details
                                            // and overview.
                                            if (!Fichiers.Exists(ficBaseEpisode))
                                            {
                                                GenerateEpisode=true;
                                            }
                                            if (GenerateEpisode==true)
                                            {
                                                ImageEpisodeBase = Dessin.Series_MakeScreenEpisodeBase(episodeSeries);
                                                ImageEpisodeBase.Save(ficBaseEpisode,System.Drawing.Imaging.ImageFormat.Jpeg);
                                            }
                                            else
                                            {
                                                ImageEpisodeBase = Dessin.ImageFromFile(ficBaseEpisode);
                                            }
                                                 
                                            ImageEpisodeDetails = Dessin.Series_MakeScreenEpisodeSpecific(episodeSeries);
                                            ImageEpisodeMiddle = Dessin.AddImageToAnother(ImageEpisodeBase,ImageEpisodeDetails,0,0,0,0);
                                            ImageEpisodeOverview = Dessin.Series_MakeScreenEpisodeOverview(episodeSeries);
                                            ImageEpisodeAll = Dessin.AddImageToAnother(ImageEpisodeMiddle,ImageEpisodeOverview,0,0,0,0);
                                                 
                                            // The old file is deleted and LastEdit stamped before
                                            // the save, which keeps the file's write time after
                                            // the record's.
                                            if (Fichiers.Exists(ficSeasonEpisode)) File.Delete(ficSeasonEpisode);
                                            episodeSeries.LastEdit=DateTime.Now;
                                            ImageEpisodeAll.Save(ficSeasonEpisode, System.Drawing.Imaging.ImageFormat.Jpeg);

                                            //A faire qu'une fois
                                            if (ShowOverviewBeforePlayNextEpisode==true)
                                            {
                                                // The overview video length comes from
                                                // DurationShowOverviewBeforePlayNextEpisode. When
                                                // the value is missing or not a number, int.Parse
                                                // throws and the length falls back to 10.
                                                int tmpTime = 10;
                                                try
                                                {
                                                    tmpTime = int.Parse(Init.SeriesOptions.GetAttributeValue("DurationShowOverviewBeforePlayNextEpisode"));
                                                }
                                                catch
                                                {
                                                    tmpTime = 10;
                                                }
                                            
                                                // The overview video of an episode is made here on
                                                // every redraw. The playlist code below makes it for
                                                // a following episode only when its file is missing.
                                                ToolsVideo.MakeVideoFormImage(ficSeasonEpisode, Init.FolderCacheExportSeries, tmpTime, "");
                                            }

                                            BaseDeDonnees.Episode_Update(episodeSeries);
                                         
                                            ImageEpisodeBase.DisposeAndNull(); ImageEpisodeBase=null;
                                            ImageEpisodeDetails.DisposeAndNull(); ImageEpisodeDetails=null;
                                            ImageEpisodeAll.DisposeAndNull(); ImageEpisodeAll=null;
                                            ImageEpisodeMiddle.DisposeAndNull(); ImageEpisodeMiddle=null;
                                            ImageEpisodeOverview.DisposeAndNull(); ImageEpisodeOverview=null;
                                        }
                                        // The episode image is copied into Images.file whether or
                                        // not it was redrawn.
                                        Fichiers.CopyIfNew(ficSeasonEpisode, _ficSeasonEpisode);
                                        //Saisi l'export dans la table
                                        episodeSeries.Extra.LastExport = DateTime.Now;
                                        // Every episode found in the database is stamped with
                                        // LastExport and saved, whether or not its screen was
                                        // redrawn.
                                        BaseDeDonnees.Episode_Update(episodeSeries);

                                        //Créer la playlist pour passer automatiquement à la suite
                                        string FPath="";
                                        if (PlayEpisodesFollowing==true)
                                        {
                                            // With PlayEpisodesFollowing, each episode plays a
                                            // playlist running from itself to the end of the
                                            // season, saved as Playlist_<k+1>.pls with two digits.
                                            // With overview videos on, each following episode is
                                            // preceded by its overview video, and cc numbers the
                                            // entries. Example: three episodes and k = 0 give
                                            // episode 1, overview 2, episode 2, overview 3,
                                            // episode 3, numbered 0 to 4 in Playlist_01.pls.
                                            Playlist Multipls = new Playlist();

                                            int cc = 0;
                                            for ( int kk = k ; kk < files.Length ; kk++ )
                                            {
                                                //Voir si on ajoute l'overview en vidéo
                                                if (ShowOverviewBeforePlayNextEpisode==true && kk>k)
                                                {
                                                    string OverviewFic=Init.FolderCacheExportSeries + @"\" + files[kk].ShowId.ToString() + "_S" + files[kk].SeasonNumber.ToString("00") + "E" + files[kk].EpisodeNumber.ToString("00") + ".jpg";
                                                    if (Fichiers.Exists(OverviewFic))
                                                    {
                                                        //Vidéo overview
                                                        string OverviewFicVideo = Init.FolderCacheExportSeries + @"\" + Path.GetFileNameWithoutExtension(OverviewFic) + "_Overview_Video.mp4";
                                                        if (Fichiers.Exists(OverviewFicVideo)==false)
                                                        {
                                                            int tmpTime = 10;
                                                            try
                                                            {
                                                                tmpTime = int.Parse(Init.SeriesOptions.GetAttributeValue("DurationShowOverviewBeforePlayNextEpisode"));
                                                            }
                                                            catch {
                                                                tmpTime = 10;
                                                            }

                                                            ToolsVideo.MakeVideoFormImage(OverviewFic, Init.FolderCacheExportSeries, tmpTime, ": " + Dico.Trad("Season") + " " + files[kk].SeasonNumber.ToString() + " " + Dico.Trad("Episode") + " " + files[kk].EpisodeNumber.ToString());
                                                        }

                                                        if (Fichiers.Exists(OverviewFicVideo))
                                                        {
                                                            //Create folder
                                                            string FolderVid = Path.GetDirectoryName(files[kk].FullPath) + @"\Overviews_Videos";
                                                            // The overview video is copied into an
                                                            // Overviews_Videos folder beside the episode file,
                                                            // so the playlist can reach it under the same Dune
                                                            // path as the episode.
                                                            Tools.CreateDirectories(FolderVid);

                                                            //Copy
                                                            string OverviewFicVideoUsed = FolderVid + @"\" + Path.GetFileNameWithoutExtension(OverviewFic) + "_Overview_Video.mp4" ;
                                                            Fichiers.CopyIfNew(OverviewFicVideo, OverviewFicVideoUsed);

                                                            //Ajout à la playlist
                                                            string VideoFicPath = OverviewFicVideoUsed.Replace(Path.GetDirectoryName(files[kk].FullPath),files[kk].PathDune.Substring(0,files[kk].PathDune.Length-(Path.GetFileName(files[kk].FullPath).Length+1)));
                                                            VideoFicPath = VideoFicPath.Replace("\\", "/");
                                                            // The overview entry is given duration 0 and a
                                                            // caption ending in _Overview; cc++ uses the current
                                                            // number before raising it.
                                                            Multipls.AddItem(new Playlist.Item(VideoFicPath,	files[kk].Name + " S" + files[kk].SeasonNumber.ToString("00") + "E" + files[kk].EpisodeNumber.ToString("00") + "_Overview" , 0,cc++.ToString()));
                                                        }
                                                    }
                                                }

                                                Multipls.AddItem(new Playlist.Item(files[kk].PathDune, files[kk].Name + " S" + files[kk].SeasonNumber.ToString("00") + "E" + files[kk].EpisodeNumber.ToString("00"),0,cc++.ToString()));
                                            }
                                    
                                            Multipls.Save(RootFolderSeasonForSeries + @"\Playlist_" + (k+1).ToString("00") + ".pls");
                                            FPath = "Playlist_" + (k + 1).ToString("00") + ".pls";
                                        }
                                        else
                                        {
                                            // Without following play, the item plays the episode
                                            // file directly through its Dune path.
                                            FPath = files[k].PathDune;
                                        }

                                        //Ajout dans le menu...
                                        DuneFolder.Item item = new DuneFolder.Item("../../../../Images.file/" + files[k].ShowId.ToString() + "_S" + files[k].SeasonNumber.ToString("00") + "E" + files[k].EpisodeNumber.ToString("00") + ".jpg");
                                        // Episode images are reached four levels up, from
                                        // SeasonN.file to Series.Dir, and then in Images.file.
                                        item.media_url = FPath;
                                        item.caption = episodeSeries.Title;
                                        item.media_action = "play";
                                        FolderSeasons_.AddItem(item);
                                    }

                                    Application.DoEvents();
                                    if (Scanne.FenetreInfo.CancelRequette==true) { break; }
                                }
                                // Each season folder is saved after its episode loop, so a cancel
                                // still writes the episodes added so far.
                                FolderSeasons_.Save();
                            }
                        }
                    }

                    Application.DoEvents();
                    if (Scanne.FenetreInfo.CancelRequette == true) { break; }
                }

                // The main series menu is saved after the show loop, so a cancel still writes the
                // shows handled so far. The alphabet then receives the ShowExist list and returns
                // at once if the run was cancelled.
                folderSeries.Save();

                //Création des Series suivant alphabet
                ExportSeriesAlphabet(ShowExist);
            }
            #endregion		      
        }

        public static List<ShowXML> BannerRemoveShowAllSeen(List <ShowXML> ShowExist)
        {
            // The first show is kept unconditionally, so the list must not be empty. Each later
            // show is added when any episode is flagged NotSeen and ExistFileForThisEpisode finds
            // a file for it; the first such episode is enough. An exception ends the scan and
            // returns the shows kept so far.
            List<ShowXML> iShowExist = new List<ShowXML>() { ShowExist[0] };

            #region Les series non vus ne sont pas affiché dans le bannière!

            try
            {
                for (int i = 1; i < ShowExist.Count; i++)
                {
                    if (ShowExist[i].Episodes != null)
                    {
                        for (int j = 0; j < ShowExist[i].Episodes.Count; j++)
                        {
                            if (ShowExist[i].Episodes[j].Extra != null && ShowExist[i].Episodes[j].Extra.NotSeen == true)
                            {
                                // A throwaway EpisodeXML carrying only the show, season and
                                // episode numbers is enough for the file lookup, and a non-empty
                                // result means a file exists.
                                if (TVTools.ExistFileForThisEpisode(new EpisodeXML() { ShowId = ShowExist[i].Episodes[j].ShowId, SeasonNumber = ShowExist[i].Episodes[j].SeasonNumber, EpisodeNumber = ShowExist[i].Episodes[j].EpisodeNumber }) != "")
                                {
                                    iShowExist.Add(ShowExist[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch { }


            #endregion

           return iShowExist;
        }

        /// <summary>
        /// Export series
        /// </summary>
        private static void ExportSeriesAlphabet(List<ShowXML> ShowExist)
        {
            // Builds the FindSerie.file browse tree for shows the way ExportFilmsAlphabet does for
            // films, but from the list in memory. ShowExistWithLetter picks the shows for each
            // prefix, and each is placed without path, adult or multi-part checks. Items show the
            // show's poster from Images.file and open Series.file\<Id>. The film letter images and
            // the FilmsFindFilms template are reused.
            if (Scanne.FenetreInfo.CancelRequette == true) { return; }
                  
            //Créer le menu principal
            string RootFolderToExportSeries = Init.ExportOptions.Value + @"\Series.Dir";
            string RootFolderToExportSeriesBase = RootFolderToExportSeries + @"\FindSerie.file";
            
            Tools.CreateDirectories(RootFolderToExportSeries);
            Tools.CreateDirectories(RootFolderToExportSeriesBase);

            //Série suivant alphabet
            string tEtape = Dico.Trad("Finding series with the title, starting by:");
            bool bExpAdultFilm = Init.ExportOptions.GetAttributeValue("ExportAdultFilms") == "True";
            bool ShowAllThumbnails = Init.ExportOptions.GetAttributeValue("ShowAllThumbnails") == "True";

            DuneFolder MenuFind = new DuneFolder(Templates.LesMenu.FilmsFindFilms.area);
            MenuFind._background_path = Templates.LesMenu.FilmsFindFilms.Wallpaper;
            MenuFind._icon_path = Templates.LesMenu.FilmsFindFilms.Icon.Image;
            MenuFind.PathToSave = RootFolderToExportSeriesBase;

            //Affichage fenêtre de chargement
            Scanne.FenetreInfo.progressBarInfo2Value = 0;
            Scanne.FenetreInfo.progressBarInfo1Value = 0;
            // The first bar's maximum is the number of shows, and it is raised once per show for
            // each prefix that matches it.
            Scanne.FenetreInfo.progressBarInfo1Maximum = ShowExist.Count;
            Scanne.FenetreInfo.progressBarInfo1Visible = true;
            Scanne.FenetreInfo.progressBarInfo2Visible = true;
            Scanne.FenetreInfo.labelInfo1Visible = true;
            Scanne.FenetreInfo.labelInfo2Visible = true;
            Scanne.FenetreInfo.labelInfo1Text = "";
            Scanne.FenetreInfo.labelInfo2Text = "";
            Scanne.FenetreInfo.labelInfoGeneralText = Dico.Trad("Export for finding the series");
            Scanne.FenetreInfo.Show();

            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsFindFilms.Wallpaper, RootFolderToExportSeriesBase + @"\" + Templates.LesMenu.FilmsFindFilms.Wallpaper);
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsFindFilms.Icon.Image, RootFolderToExportSeriesBase + @"\" + Templates.LesMenu.FilmsFindFilms.Icon.Image);

            for (int l = 1; l < Alphabet.Length; l++)
            {
                //Variables
                string L0 = Alphabet[l];
                string NameDir = L0.ToUpper() + "_.Dir";

                string path1 = @"../../";
                string path2 = @"../";

                if (L0 != "")
                {
                    //Définition du sql
                    string sql = "Title Like '" + L0 + "*'";
                    
                    // Shows are matched in memory by ShowExistWithLetter, which leaves out the
                    // search entry with Id -1.
                    List<ShowXML> ShowExistLetter = ShowExistWithLetter(ShowExist, L0);
					
                    //Créer la liste des vidéos en fonction du sql
                    if (ShowExistLetter != null && ShowExistLetter.Count>0)
                    {
                        bool TrouveUne = false;
                        
                        //Listes des FolderFyles, pour finir les index
                        DuneFolder FolderAll = new DuneFolder(Templates.LesMenu.FilmsFindFilms);
                        FolderAll._icon_path = "letter.png";
                        FolderAll._background_path = path2 + Templates.LesMenu.FilmsFindFilms.Wallpaper;
                        
                        //Params lettre
                        DuneFolder.Item[] DuneFile_2 = new DuneFolder.Item[0];
                        DuneFolder.Item[] DuneFile_3 = new DuneFolder.Item[0];

                        //Progressbar
                        string FolderToExport = RootFolderToExportSeriesBase + @"\" + NameDir.Replace("''", "'");
                        Scanne.FenetreInfo.progressBarInfo2Value = 0;
                        Scanne.FenetreInfo.progressBarInfo2Maximum = ShowExistLetter.Count;

                        Dictionary<string, DuneFolder> folder_2 = new Dictionary<string, DuneFolder>();
                        Dictionary<string, DuneFolder> folder_3 = new Dictionary<string, DuneFolder>();
                        Dictionary<string, DuneFolder> folder_4 = new Dictionary<string, DuneFolder>();
                        List<DuneFolder.Item> films_2 = new List<DuneFolder.Item>();
                        List<DuneFolder.Item> films_3 = new List<DuneFolder.Item>();
                        List<DuneFolder.Item> films_4 = new List<DuneFolder.Item>();
                        Dictionary<string, DuneFolder.Item> letter_1 = new Dictionary<string, DuneFolder.Item>();
                        Dictionary<string, DuneFolder.Item> letter_2 = new Dictionary<string, DuneFolder.Item>();
                        Dictionary<string, DuneFolder.Item> letter_3 = new Dictionary<string, DuneFolder.Item>();

                        for (int iFilm = 0; iFilm < ShowExistLetter.Count; iFilm++)
                        {
                            Scanne.FenetreInfo.progressBarInfo1Value = Scanne.FenetreInfo.progressBarInfo1Value + 1;
                            Scanne.FenetreInfo.progressBarInfo2Value = iFilm + 1;
                            // Every show of the prefix counts as found, so the prefix tile is
                            // added whenever ShowExistWithLetter returned at least one show.
                            Scanne.FenetreInfo.labelInfo2Text = ShowExistLetter[iFilm].Name.Trim();

                            //Check IsExportable
                            TrouveUne = true;
                            //Décale la fenêtre de rename
                            Scanne.FenetreInfo.labelInfo1Text = tEtape + " " + L0.Replace("''", "'").ToUpper();

                            //Affichage...
                            if (Fichiers.Exists(Init.FolderCacheExportSeries + @"\" + ShowExistLetter[iFilm].Id.ToString() + "_Poster.png"))
                            {
                                // The preview uses the show's cached poster, and only with
                                // ShowAllThumbnails on.
                                if (ShowAllThumbnails == true)
                                {
                                    Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(Dessin.ImageFromFile(Init.FolderCacheExportSeries + @"\" + ShowExistLetter[iFilm].Id.ToString() + "_Poster.png"));
                                }
                            }

                            //Pour les films
                            string cutName = Tools.ValideFileName(ShowExistLetter[iFilm].Name.Trim());

                            string firstChar = "";
                            string twoFirstChar = "";
                            string threeFirstChar = "";
                            string Folder_1_ = "";
                            string Folder_2_ = "";
                            string Folder_3_ = "";

                            if (cutName.Length > 0)
                            {
                                firstChar = cutName.Substring(0, 1).ToUpper();
                                Folder_1_ = RootFolderToExportSeriesBase + @"\" + firstChar + "_.Dir".Replace("''", "'");
                                // Letter images come from the same LettersFindFilm cache the film
                                // alphabet uses, so a prefix drawn for films is reused here.
                                Tools.CreateDirectories(Folder_1_);
                                //Icoon pour first
                                if (Fichiers.Exists(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + firstChar.Replace("''", "'").ToUpper() + ".png"))
                                {
                                    Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + firstChar.Replace("''", "'").ToUpper() + ".png", Folder_1_ + @"\" + "letter.png");
                                }
                                else
                                {
                                    Image imgLetter = Dessin.MakeImageTextInfo(firstChar.Replace("''", "'").ToUpper(), Templates.ScreenFilms.LettersFindFilm);
                                    imgLetter.Save(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + firstChar.Replace("''", "'").ToUpper() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                    imgLetter.DisposeAndNull();
                                    Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + firstChar.Replace("''", "'").ToUpper() + ".png", Folder_1_ + @"\" + "letter.png");
                                }
                            }
                            if (cutName.Length > 1)
                            {
                                twoFirstChar = cutName.Substring(0, 2).ToUpper();
                                Folder_2_ = RootFolderToExportSeriesBase + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'");
                                Tools.CreateDirectories(Folder_2_);
                                //Icoon pour second
                                if (Fichiers.Exists(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png"))
                                {
                                    Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_2_ + @"\" + "letter.png");
                                }
                                else
                                {
                                    Image imgLetter = Dessin.MakeImageTextInfo(twoFirstChar.Replace("''", "'").ToUpper(), Templates.ScreenFilms.LettersFindFilm);
                                    imgLetter.Save(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                    imgLetter.DisposeAndNull();
                                    Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_2_ + @"\" + "letter.png");
                                }
                            }
                            if (cutName.Length > 2)
                            {
                                threeFirstChar = cutName.Substring(0, 3).ToUpper();
                                Folder_3_ = RootFolderToExportSeriesBase + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'") + @"\" + threeFirstChar + "_.Dir".Replace("''", "'");
                                Tools.CreateDirectories(Folder_3_);
                                //Icoon pour troisième
                                if (Fichiers.Exists(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png"))
                                {
                                    Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_3_ + @"\" + "letter.png");
                                }
                                else
                                {
                                    Image imgLetter = Dessin.MakeImageTextInfo(threeFirstChar.Replace("''", "'").ToUpper(), Templates.ScreenFilms.LettersFindFilm);
                                    imgLetter.Save(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                    imgLetter.DisposeAndNull();
                                    Fichiers.CopyIfNew(Init.FolderCacheExportFilms + "\\" + "LettersFindFilm_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_3_ + @"\" + "letter.png");
                                }
                            }


                            //Enregistrement de la série dans le folder [3]
                            if (threeFirstChar != "")
                            {
                                //Pour alphabet 3
                                DuneFolder.Item DuneFile;
                                DuneFile = new DuneFolder.Item();

                                // Third-level items climb four levels, from
                                // FindSerie.file\X_.Dir\XY_.Dir\XYZ_.Dir to Series.Dir, to reach
                                // the poster in Images.file and the show folder in Series.file.
                                DuneFile.icon_path = "../../" + path1 + @"Images.file/" + ShowExistLetter[iFilm].Id.ToString() + "_Poster.png";
                                DuneFile.icon_sel_path = "../../" + path1 + @"Images.file/" + ShowExistLetter[iFilm].Id.ToString() + "_Poster.png";
                                DuneFile.caption = ShowExistLetter[iFilm].Name.Trim();
                                DuneFile.media_url = "../../" + path1 + @"Series.file/" + ShowExistLetter[iFilm].Id.ToString();

                                DuneFile.icon_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                                DuneFile.icon_sel_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                                DuneFile.icon_valign = @"center";
                                DuneFile.media_action = @"browse";

                                films_3.Add(DuneFile);

                                //Pour ajouter les folderX au 2
                                if (letter_3.ContainsKey(threeFirstChar) == false)
                                {
                                    DuneFolder.Item DuneFile_3_fold;
                                    DuneFile_3_fold = new DuneFolder.Item();

                                    DuneFile_3_fold.icon_path = threeFirstChar + "_.Dir/letter.png";
                                    DuneFile_3_fold.icon_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                                    DuneFile_3_fold.icon_sel_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                                    DuneFile_3_fold.icon_valign = @"center";
                                    DuneFile_3_fold.media_url = threeFirstChar + "_.Dir";
                                    DuneFile_3_fold.media_action = @"browse";
                                    DuneFile_3_fold.caption = threeFirstChar;

                                    //Ajout liste 3
                                    letter_3.Add(threeFirstChar, DuneFile_3_fold);
                                }

                                //Folder
                                if (folder_3.ContainsKey(threeFirstChar) == false)
                                {
                                    DuneFolder FolderFile3 = new DuneFolder(Templates.LesMenu.FilmsFindFilms);
                                    FolderFile3._icon_path = "letter.png";
                                    FolderFile3._background_path = @"../../../" + Templates.LesMenu.FilmsFindFilms.Wallpaper;
                                    FolderFile3.PathToSave = RootFolderToExportSeriesBase + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'") + @"\" + threeFirstChar + "_.Dir".Replace("''", "'");

                                    folder_3.Add(threeFirstChar, FolderFile3);
                                }
                            }

                            //Enregistrement de la série dans le folder [2]
                            if (twoFirstChar != "")
                            {
                                //Pour alphabet 2
                                DuneFolder.Item DuneFile;
                                DuneFile = new DuneFolder.Item();

                                // Second-level items climb three levels.
                                DuneFile.icon_path = "../" + path1 + @"Images.file/" + ShowExistLetter[iFilm].Id.ToString() + "_Poster.png";
                                DuneFile.icon_sel_path = "../" + path1 + @"Images.file/" + ShowExistLetter[iFilm].Id.ToString() + "_Poster.png";
                                DuneFile.caption = ShowExistLetter[iFilm].Name.Trim();
                                DuneFile.media_url = "../" + path1 + @"Series.file/" + ShowExistLetter[iFilm].Id.ToString();

                                DuneFile.icon_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                                DuneFile.icon_sel_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                                DuneFile.icon_valign = @"center";
                                DuneFile.media_action = @"browse";

                                films_2.Add(DuneFile);

                                //Pour ajouter les folderX au 1
                                if (letter_2.ContainsKey(twoFirstChar) == false)
                                {
                                    DuneFolder.Item DuneFile_2_fold;
                                    DuneFile_2_fold = new DuneFolder.Item();

                                    DuneFile_2_fold.icon_path = twoFirstChar + "_.Dir/letter.png";
                                    DuneFile_2_fold.icon_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                                    DuneFile_2_fold.icon_sel_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                                    DuneFile_2_fold.icon_valign = @"center";
                                    DuneFile_2_fold.media_url = twoFirstChar + "_.Dir";
                                    DuneFile_2_fold.media_action = @"browse";
                                    DuneFile_2_fold.caption = twoFirstChar;

                                    //Ajout liste 2
                                    letter_2.Add(twoFirstChar, DuneFile_2_fold);
                                }

                                //Folder
                                if (folder_2.ContainsKey(twoFirstChar) == false)
                                {
                                    DuneFolder FolderFile2 = new DuneFolder(Templates.LesMenu.FilmsFindFilms);
                                    FolderFile2._icon_path = "letter.png";
                                    FolderFile2._background_path = @"../../" + Templates.LesMenu.FilmsFindFilms.Wallpaper;
                                    FolderFile2.PathToSave = RootFolderToExportSeriesBase + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'");

                                    folder_2.Add(twoFirstChar, FolderFile2);
                                }

                            }

                            //Enregistrement de la série dans le folder [1]
                            if (firstChar != "")
                            {
                                //Pour alphabet 1
                                DuneFolder.Item item;
                                item = new DuneFolder.Item();

                                // First-level items climb two levels with path1.
                                item.icon_path = path1 + @"Images.file/" + ShowExistLetter[iFilm].Id.ToString() + "_Poster.png";
                                item.icon_sel_path = path1 + @"Images.file/" + ShowExistLetter[iFilm].Id.ToString() + "_Poster.png";
                                item.caption = ShowExistLetter[iFilm].Name.Trim();
                                item.media_url = path1 + @"Series.file/" + ShowExistLetter[iFilm].Id.ToString();

                                item.icon_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                                item.icon_sel_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                                item.icon_valign = @"center";
                                item.media_action = @"browse";

                                films_4.Add(item);

                                //Folder
                                if (folder_4.ContainsKey(firstChar) == false)
                                {
                                    DuneFolder FolderFile1 = new DuneFolder(Templates.LesMenu.FilmsFindFilms);
                                    FolderFile1._icon_path = "letter.png";
                                    FolderFile1._background_path = @"../" + Templates.LesMenu.FilmsFindFilms.Wallpaper;
                                    FolderFile1.PathToSave = RootFolderToExportSeriesBase + @"\" + firstChar + "_.Dir".Replace("''", "'");

                                    folder_4.Add(firstChar, FolderFile1);
                                }
                            }

                            // A cancel ends this prefix's show loop; the folders gathered so far
                            // are still filled and saved below before the prefix loop stops.
                            if (Scanne.FenetreInfo.CancelRequette == true || Scanne.FenetreInfo.CancelRequette == true) { break; }
                        }

                        //Génération des menus 1 et 2
                        foreach (DuneFolder f1 in folder_4.Values)
                        {
                            // Each first-level folder receives every two-character tile and every
                            // first-level show of this prefix.
                            foreach (DuneFolder.Item ccd in letter_2.Values)
                            {
                                f1.AddItem(ccd);
                            }

                            foreach (DuneFolder.Item ccd2 in films_4)
                            {
                                f1.AddItem(ccd2);
                            }
                            f1.Save();
                        }
                        //Menu2
                        foreach (string fkey2 in folder_2.Keys)
                        {
                            //Menu3
                            foreach (string fkey3 in letter_3.Keys)
                            {
                                // Second-level folders take the three-character tiles and the
                                // shows whose first two characters match their key, as in the film
                                // alphabet.
                                if (fkey2 == Tools.ValideFileName(fkey3.Substring(0, 2)))
                                {
                                    folder_2[fkey2].AddItem(letter_3[fkey3]);
                                }
                            }
                            //films dans menu2
                            foreach (DuneFolder.Item d2 in films_2)
                            {
                                if (fkey2 == Tools.ValideFileName(d2.caption.Substring(0, 2)).ToUpper())
                                {
                                    folder_2[fkey2].AddItem(d2);
                                }
                            }
                            folder_2[fkey2].Save();
                        }

                        //Menu3
                        foreach (string fkey3 in folder_3.Keys)
                        {
                            foreach (DuneFolder.Item d3 in films_3)
                            {
                                // Third-level folders take the shows whose first three caption
                                // characters, cleaned and upper-cased, equal their key.
                                if (fkey3 == Tools.ValideFileName(d3.caption.Substring(0, 3)).ToUpper())
                                {
                                    folder_3[fkey3].AddItem(d3);
                                }
                            }
                            folder_3[fkey3].Save();
                        }


                        //Affichage liste des films dans les folderX
                        if (TrouveUne == true)
                        {
                            //Ajout des menu au folder père
                            DuneFolder.Item DuneFile_1 = new DuneFolder.Item(L0.ToUpper() + "_.Dir/letter.png");
                            DuneFile_1.icon_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor;
                            DuneFile_1.icon_sel_scale_factor = Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor;
                            DuneFile_1.icon_valign = @"center";
                            DuneFile_1.media_url = L0.ToUpper() + "_.Dir";
                            DuneFile_1.media_action = @"browse";
                            DuneFile_1.caption = L0.ToUpper();
                            MenuFind.AddItem(DuneFile_1);
                        }
                    }
                }

                //Cancel Operation
                if (Scanne.FenetreInfo.CancelRequette == true) { break; }
            }
            // Saved after the loop, so a cancel keeps the prefixes done so far.
            MenuFind.Save();
        }
        

        /// <summary>
        /// Returns the shows whose upper-cased name starts with Letter, leaving out the search
        /// entry (Id -1). A doubled quote in Letter is compared as a single quote.
        /// </summary>
        private static List<ShowXML> ShowExistWithLetter(List<ShowXML> ShowExist, string Letter)
        {
            List<ShowXML> iShowExist = new List<ShowXML>();
            for (int i = 0; i < ShowExist.Count;i++)
            {
                // StartsWith is ordinal on both upper-cased strings, so the match is exact by
                // character: a show named Élan falls under the é entry and not under e.
                if (ShowExist[i].Id != -1 && ShowExist[i].Name.ToUpper().StartsWith(Letter.Replace("''", "'").ToUpper(), StringComparison.Ordinal))
                {
                    iShowExist.Add(ShowExist[i]);
                }
            }
            return iShowExist;
        }

        
        /// <summary>
        /// Génère les fiches des personnes
        /// </summary>
        /// <param name="idPerson"></param>
        private static string CreationFichePersonne(int idPerson)
        {
            // Returns null for an Id of 0 or below, for a person found neither in the database nor
            // on TMDb, and when Person_<Id>.jpg is missing from the people cache. Otherwise it
            // returns ../../../Persons.file/<Id>, which resolves from a film's person page in
            // Films.file\<Id>_0\Persons.file, three levels below Films.Dir.
            string ReturnPath = null;
            if (idPerson > 0)
            {
                try
                {
                    // The person's own screen is generated first, with errors ignored; whether
                    // Person_<Id>.jpg then exists in the cache decides if the page is written.
                    Dessin.GenereFichePersonne(idPerson);
                }
                catch { }

                //Créer une ref
                string FolderPersons = Init.ExportOptions.Value + @"\Films.Dir\Persons.file";
                Tools.CreateDirectories(FolderPersons);

                string FolderPersonId = Init.ExportOptions.Value + @"\Films.Dir\Persons.file\" + idPerson.ToString();
                // The page folder is created even when the method later returns null.
                Tools.CreateDirectories(FolderPersonId);

                //Chargement infos person
                PersonClass personTMDB = null;
                // A person missing from the database is fetched from TMDb, with errors ignored; a
                // record that still has no Person ends the method with null.
                personTMDB = BaseDeDonnees.Person_Find(idPerson);
                if (personTMDB.Person == null)
                {
                    try
                    {
                        personTMDB = TMDb.FindInfoPeople(idPerson);
                    }
                    catch { }
                }
                if (personTMDB.Person == null) return ReturnPath;

                //Les photos
                if (Fichiers.Exists(Init.FolderCacheExportPeopleFilms + @"\Person_" + (idPerson).ToString() + ".jpg"))
                {	
                    //Chemin
                    ReturnPath = "../../../Persons.file/" + idPerson.ToString();
				
                    //Déjà fait...
                    if (Directory.Exists(FolderPersonId) && File.Exists(FolderPersonId + @"\dune_folder.txt") && personTMDB.LastExport>Export.DateStartExportFilms)
                    {
                        // A page already written in this run is not rebuilt: its folder and
                        // dune_folder.txt exist, and the person's LastExport, stamped at the end
                        // of this method, is later than DateStartExportFilms. A person appearing
                        // in many films is therefore built once per run, while a page from an
                        // earlier run is rebuilt.
                        return ReturnPath;
                    }

                    //Copy fichier base
                    Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + @"\Person_" + (idPerson).ToString() + ".jpg",	FolderPersonId 	 +  @"\Person_" + (idPerson).ToString() + ".jpg");
                    DuneFolder folderPersons = new DuneFolder(Templates.ScreenPerson.Area);
                    // The page uses the ScreenPerson area with Person_<Id>.jpg as background.
                    // Tiles follow in this order: homepage, films as cast, films as crew, shows as
                    // actor, then episodes as guest.
                    folderPersons._background_path = @"Person_" + (idPerson).ToString() + ".jpg";

                    #region Generic Infos
                    
                    //Menu home
                    DuneFolder.Item itemSerie = default;
                    try
                    {
                        if (personTMDB.Person.Homepage != null && personTMDB.Person.Homepage != "")
                        {
                            if (Fichiers.Exists(Templates.PathTemplate + @"\Internet.png"))
                            {
                                if (Fichiers.Exists(FolderPersons + @"\Internet.png") == false)
                                {
                                    //Adjustment pour qu'il soit carré
                                    ObsaVik.Photo picone = new ObsaVik.Photo(Templates.PathTemplate + @"\Internet.png", int.Parse(Templates.LesMenu.FilmsAll.Icon.Width), int.Parse(Templates.LesMenu.FilmsAll.Icon.Height), true, true);
                                    // Internet.png is resized to the FilmsAll icon width and
                                    // height and written once into Persons.file. Every person page
                                    // shares it through ../Internet.png, and the homepage tile is
                                    // added only if that file exists.
                                    picone.Save(FolderPersons + @"\Internet.png", System.Drawing.Imaging.ImageFormat.Png);
                                    picone.DisposeAndNull();
                                }
                                //Copy
                                if (Fichiers.Exists(FolderPersons + @"\Internet.png"))
                                {
                                    itemSerie = new DuneFolder.Item(@"../Internet.png");
                                    itemSerie.icon_scale_factor = Templates.ScreenPerson.Area.icon_scale_factor;
                                    itemSerie.icon_sel_scale_factor = Templates.ScreenPerson.Area.icon_sel_scale_factor;
                                    itemSerie.media_url = "www://" + personTMDB.Person.Homepage;
                                    itemSerie.caption = Dico.Trad("Homepage");
                                    folderPersons.AddItem(itemSerie);
                                }
                            }
                        }
                    }
                    catch {}

                    #endregion
					
                    //RECHERCHE DANS LES FILMS COMME ACTEUR
                    //Il faut que le character ne soit pas nul.
                    try
                    {
                        if (personTMDB.Person.Credits != null)
                        {
                            for (int j = 0; j < personTMDB.Person.Credits.Cast.Count; j++)
                            {
                                // Only cast entries with a Character, even an empty one, are
                                // considered, and an empty role becomes Unknown role. Local films
                                // are found by OriginalTitle and then kept only when their Id
                                // equals the credit's Id, so another film sharing the title is not
                                // linked.
                                if (personTMDB.Person.Credits.Cast[j].Character != null)
                                {
                                    if (personTMDB.Person.Credits.Cast[j].Character == "")
                                    {
                                        personTMDB.Person.Credits.Cast[j].Character = Dico.Trad("Unknown role");
                                    }
									
                                    if (personTMDB.Person.Credits.Cast[j].Character != "")
                                    {
                                        Video[] FindThis = BaseDeDonnees.FindVideoByOriginalTitle(personTMDB.Person.Credits.Cast[j].OriginalTitle);

                                        if (FindThis!=null)
                                        {
                                            for (int jj = 0; jj < FindThis.Length; jj++)
                                            {
                                                if (FindThis[jj].Id == personTMDB.Person.Credits.Cast[j].Id)
                                                {
                                                    //Créer l'item panel
                                                    try
                                                    {
                                                        // A matching film gets a tile only if it is in a
                                                        // checked folder, is not a later part of a
                                                        // multi-part film, and its icon exists in the film
                                                        // cache. The tile shows
                                                        // ../../Films/Icon_<Id>_<Id_Index>.png and opens
                                                        // that film's menu, both two levels up from
                                                        // Persons.file\<Id> in Films.Dir.
                                                        if (IsExportableByPath(FindThis[jj].FullPath))
                                                        {
                                                            //Ignore les cds != 1
                                                            bool fileCD1Exist = false;
                                                            if (FindThis[jj].RealFileName.ToUpper().IndexOf("CD") > -1)
                                                            {
                                                                for (int iCD = 1; iCD < 10; iCD++)
                                                                {
                                                                    string cd = "CD" + iCD.ToString();
                                                                    if (FindThis[jj].RealFileName.ToUpper().IndexOf(cd) > -1)
                                                                    {
                                                                        MultiCD multicd = BaseDeDonnees.Find_MultiCD(FindThis[jj]);
                                                                        if (multicd != null)
                                                                        {
                                                                            if (multicd.Nums.Contains(FindThis[jj].num))
                                                                            {
                                                                                if (FindThis[jj].num != multicd.Nums[0])
                                                                                {
                                                                                    fileCD1Exist = true;
                                                                                }
                                                                            }
                                                                        }
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            if (fileCD1Exist==false)
                                                            {
                                                                if (Fichiers.Exists(Init.FolderCacheExportFilms + @"\Icon_" + FindThis[jj].Id.ToString() + @"_" + FindThis[jj].Id_Index.ToString() + ".png"))
                                                                {
                                                                    //Append File Infos
                                                                    itemSerie = new DuneFolder.Item(@"../../Films/Icon_" + FindThis[jj].Id.ToString() + @"_" + FindThis[jj].Id_Index.ToString() + ".png");
                                                                    itemSerie.icon_scale_factor = Templates.ScreenPerson.Area.icon_scale_factor;
                                                                    itemSerie.icon_sel_scale_factor = Templates.ScreenPerson.Area.icon_sel_scale_factor;
                                                                    itemSerie.media_url = @"../../Films.file/" + FindThis[jj].Id.ToString() + @"_" + FindThis[jj].Id_Index.ToString();
                                                                    // The caption is the character played, after the
                                                                    // empty-role replacement above.
                                                                    itemSerie.caption = personTMDB.Person.Credits.Cast[j].Character;
                                                                    folderPersons.AddItem(itemSerie);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch {}
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch {}

                    //RECHERCHE DANS LES FILMS COMME TECHNICIEN
                    //Il faut que le job ne soit pas nul.
                    try
                    {
                        // The crew search works the same way, with the Job translated by Dico.Trad
                        // as caption, and is skipped when DontCareCrews is on.
                        if (Init.ExportOptions.GetAttributeValue("DontCareCrews") != "True" && personTMDB.Person.Credits != null)
                        {
                            for (int j = 0; j < personTMDB.Person.Credits.Crew.Count; j++)
                            {
                                if (personTMDB.Person.Credits.Crew[j].Job != null)
                                {
                                    if (personTMDB.Person.Credits.Crew[j].Job == "")
                                    {
                                        personTMDB.Person.Credits.Crew[j].Job = Dico.Trad("Unknown job");
                                    }
									
                                    if (personTMDB.Person.Credits.Crew[j].Job != "")
                                    {
                                        Video[] FindThis = BaseDeDonnees.FindVideoByOriginalTitle(personTMDB.Person.Credits.Crew[j].OriginalTitle);
                                        if (FindThis!=null)
                                        {	
                                            for (int jj = 0; jj < FindThis.Length; jj++)
                                            {
                                                if (FindThis[jj].Id == personTMDB.Person.Credits.Crew[j].Id)
                                                {
                                                    //Créer l'item panel
                                                    try
                                                    {	
                                                        if (IsExportableByPath(FindThis[jj].FullPath))
                                                        {   
                                                            //Ignore les cds != 1
                                                            bool fileCD1Exist = false;
                                                            if (FindThis[jj].RealFileName.ToUpper().IndexOf("CD") > -1)
                                                            {
                                                                for (int iCD = 1; iCD < 10; iCD++)
                                                                {
                                                                    string cd = "CD" + iCD.ToString();
                                                                    if (FindThis[jj].RealFileName.ToUpper().IndexOf(cd) > -1)
                                                                    {
                                                                        MultiCD multicd = BaseDeDonnees.Find_MultiCD(FindThis[jj]);
                                                                        if (multicd != null)
                                                                        {
                                                                            if (multicd.Nums.Contains(FindThis[jj].num))
                                                                            {
                                                                                if (FindThis[jj].num != multicd.Nums[0])
                                                                                {
                                                                                    fileCD1Exist = true;
                                                                                }
                                                                            }
                                                                        }
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            if (fileCD1Exist == false)
                                                            {
                                                                if (Fichiers.Exists(Init.FolderCacheExportFilms + @"\Icon_" + FindThis[jj].Id.ToString() + @"_" + FindThis[jj].Id_Index.ToString() + ".png"))
                                                                {
                                                                    //Append file infos
                                                                    itemSerie = new DuneFolder.Item(@"../../Films/Icon_" + FindThis[jj].Id.ToString() + @"_" + FindThis[jj].Id_Index.ToString() + ".png");
                                                                    itemSerie.icon_scale_factor = Templates.ScreenPerson.Area.icon_scale_factor;
                                                                    itemSerie.icon_sel_scale_factor = Templates.ScreenPerson.Area.icon_sel_scale_factor;
                                                                    itemSerie.media_url = @"../../Films.file/" + FindThis[jj].Id.ToString() + @"_" + FindThis[jj].Id_Index.ToString();
                                                                    itemSerie.caption = Dico.Trad(personTMDB.Person.Credits.Crew[j].Job);
                                                                    folderPersons.AddItem(itemSerie);
                                                                }
                                                            }                                                            
                                                        }
                                                    }
                                                    catch {}
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch {}
					
                    //RECHERCHE DANS LES SERIES
                    String PathDir = Init.ExportOptions.Value + @"\Series.Dir";
                    String FolderToExportImages = PathDir + @"\Images.file";
					
                    // A show where the person acts gets a tile if a file of the show is in a
                    // checked folder. The poster is redrawn when missing or stale, as in the
                    // series export, and copied into Series.Dir\Images.file. The tile climbs three
                    // levels to the export root to reach it.
                    ShowXML[] FindShows = BaseDeDonnees.ShowXML_WithActorId(idPerson);
                    if (FindShows != null && FindShows.Length != 0)
                    {
                        //Créer l'item panel
                        for (int j = 0; j < FindShows.Length; j++)
                        {
                            try
                            {
                                if (IsExportableByPath(TVTools.ExistFileForThisShow(FindShows[j].Id)))
                                {
                                    //Fiche poster
                                    string ficPoster = Init.FolderCacheExportSeries + @"\" + FindShows[j].Id.ToString() + "_Poster.png";
                                    string _ficPoster = FolderToExportImages + @"\" + FindShows[j].Id.ToString() + "_Poster.png";

                                    //Utile une fois de plus pour la gestion du poster avec Crop si l'http basique est utilisé
                                    if (Fichiers.Exists(ficPoster) == false)
                                    {
                                        Image image = Dessin.Series_MakeIconForSerie(FindShows[j]);
                                        if (image != null) image.Save(ficPoster, System.Drawing.Imaging.ImageFormat.Png);
                                    }
                                    else
                                    {
                                        DateTime dTemplate = File.GetLastWriteTime(Templates.FullPathTemplateFile);
                                        DateTime dPoster = File.GetLastWriteTime(ficPoster);
                                        if (Templates.IsSameTemplates() == true) dTemplate = dPoster;
                                        if (FindShows[j].LastEdit > dPoster || dPoster < dTemplate)
                                        {
                                            Image image = Dessin.Series_MakeIconForSerie(FindShows[j]);
                                            if (image != null) image.Save(ficPoster, System.Drawing.Imaging.ImageFormat.Png);
                                        }
                                    }
                                    Fichiers.CopyIfNew(ficPoster, _ficPoster);

                                    itemSerie = new DuneFolder.Item(@"../../../Series.Dir/Images.file/" + FindShows[j].Id.ToString() + "_Poster.png");
                                    itemSerie.icon_scale_factor = Templates.ScreenPerson.Area.icon_scale_factor;
                                    itemSerie.icon_sel_scale_factor = Templates.ScreenPerson.Area.icon_sel_scale_factor;
                                    itemSerie.media_url = @"../../../Series.Dir/Series.file/" + FindShows[j].Id.ToString();
                                    // The caption is the person's role in the show as
                                    // GetRoleInThisShow returns it.
                                    itemSerie.caption = TVTools.GetRoleInThisShow(FindShows[j], idPerson);
                                    folderPersons.AddItem(itemSerie);
                                }
                            }
                            catch {}
                        }
                    }
					
                    //RECHERCHE DES GUESTES
                    //Recheche d'épisode qui match avec ce gars là...
                    EpisodeXML[] episodes = BaseDeDonnees.Episode_WithGuestStarId(idPerson);
                    // Guest appearances add one tile per episode whose file is in a checked
                    // folder. The tile shows the show's poster and opens that season's folder
                    // under AllSeason.file.
                    if (episodes!=null)
                    {
                        //Créer l'item panel
                        for (int j = 0; j < episodes.Length; j++)
                        {
                            try
                            {
                                if (IsExportableByPath(TVTools.ExistFileForThisEpisode(episodes[j])))
                                {
                                    //Fiche poster
                                    string ficPoster = Init.FolderCacheExportSeries + @"\" + episodes[j].ShowId.ToString() + "_Poster.png";
                                    string _ficPoster = FolderToExportImages + @"\" + episodes[j].ShowId.ToString() + "_Poster.png";
                                    ShowXML ssChoisie = BaseDeDonnees.Show_Find(episodes[j].ShowId);

                                    //Utile une fois de plus pour la gestion du poster avec Crop si l'http basique est utilisé
                                    if (Fichiers.Exists(ficPoster) == false)
                                    {
                                        Image image = Dessin.Series_MakeIconForSerie(ssChoisie);
                                        if (image != null) image.Save(ficPoster, System.Drawing.Imaging.ImageFormat.Png);
                                    }
                                    else
                                    {
                                        DateTime dTemplate = File.GetLastWriteTime(Templates.FullPathTemplateFile);
                                        DateTime dPoster = File.GetLastWriteTime(ficPoster);
                                        if (Templates.IsSameTemplates() == true) dTemplate = dPoster;
                                        if (ssChoisie.LastEdit > dPoster || dPoster < dTemplate)
                                        {
                                            Image image = Dessin.Series_MakeIconForSerie(ssChoisie);
                                            if (image != null) image.Save(ficPoster, System.Drawing.Imaging.ImageFormat.Png);
                                        }
                                    }
                                    Fichiers.CopyIfNew(ficPoster, _ficPoster);

                                    itemSerie = new DuneFolder.Item(@"../../../Series.Dir/Images.file/" + ssChoisie.Id.ToString() + "_Poster.png");
                                    itemSerie.icon_scale_factor = Templates.ScreenPerson.Area.icon_scale_factor;
                                    itemSerie.icon_sel_scale_factor = Templates.ScreenPerson.Area.icon_sel_scale_factor;
                                    itemSerie.media_url = @"../../../Series.Dir/Series.file/" + ssChoisie.Id.ToString() + "/AllSeason.file/Season" + episodes[j].SeasonNumber.ToString() + ".file";
                                    // The caption reads Guests Stars in S2E5: followed by the
                                    // title, with season and episode numbers unpadded.
                                    itemSerie.caption = Dico.Trad("Guests Stars in") + " S" + episodes[j].SeasonNumber.ToString() + "E" + episodes[j].EpisodeNumber.ToString() + ": " + episodes[j].Title;
                                    folderPersons.AddItem(itemSerie);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    // The page is saved before LastExport is stamped. That stamp is what the
                    // already-done test above compares with DateStartExportFilms.
                    folderPersons.Save(FolderPersonId);
				
                    //Save Person 
                    personTMDB.LastExport = DateTime.Now;
                    BaseDeDonnees.Person_Update(personTMDB , true);                
                }
            }
            return ReturnPath;
        }
		
		
        /// <summary>
        /// Génère les fiches par lettres
        /// </summary>
        private static void ExportPersonsAlphabet()
        {
            //Variables
            bool MediaTrouvable = false;
            // Builds the FindPersons browse tree from the persons in the database, by the first
            // one, two and three characters of their SurName, and writes the person pages it links
            // to. With ExportOnlyPersonPicture on, a person needs a profile picture. Every listed
            // person also needs an exportable film as cast or crew, a show as actor, or an episode
            // as guest.
            bool bExpAdultFilm = Init.ExportOptions.GetAttributeValue("ExportAdultFilms") == "True";
            bool bExpOnlyPicture = Init.ExportOptions.GetAttributeValue("ExportOnlyPersonPicture") == "True";
            bool ShowAllThumbnails = Init.ExportOptions.GetAttributeValue("ShowAllThumbnails") == "True";
			
            //Répertoire 
            string RootFolderToExportFindPersonsInFilms = Init.ExportOptions.Value + @"\Films.Dir\FindPersons";
            string FolderToExport = Init.ExportOptions.Value + @"\Films.Dir\Persons.file";
			
            //Export
            Tools.CreateDirectories(RootFolderToExportFindPersonsInFilms);
            //Copie les icon default du folder exporté
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsFindPerson.Wallpaper, RootFolderToExportFindPersonsInFilms + @"\" + Templates.LesMenu.FilmsFindPerson.Wallpaper);
            Fichiers.CopyIfNew(Templates.PathTemplate + @"\" + Templates.LesMenu.FilmsFindPerson.Icon.Image, RootFolderToExportFindPersonsInFilms + @"\" + Templates.LesMenu.FilmsFindPerson.Icon.Image);
			
            //Into progressbar
            Scanne.FenetreInfo.progressBarInfo1Maximum = Alphabet.Length * Alphabet.Length * Alphabet.Length;
			
            //Envoie progressbar
            Scanne.FenetreInfo.progressBarInfo1Visible = true;
            // The bars and labels are reset and the window shown again, since the previous step
            // left its own values there.
            Scanne.FenetreInfo.progressBarInfo2Visible = true;
            Scanne.FenetreInfo.progressBarInfo2Value = 0;
            Scanne.FenetreInfo.labelInfo1Visible = true;
            Scanne.FenetreInfo.labelInfo2Visible = true;
            Scanne.FenetreInfo.labelInfo1Text = "";
            Scanne.FenetreInfo.labelInfo2Text = "";
            Scanne.FenetreInfo.labelInfoGeneralText = Dico.Trad("Export for finding the Persons");
            Scanne.FenetreInfo.Show();
            // A 1 by 1 bitmap replaces the preview left by the previous export step.
            Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(1, 1);
			
            //Folder Alphabet
            DuneFolder folder_1 = new DuneFolder(Templates.LesMenu.FilmsFindPerson.area);
            folder_1._background_path = Templates.LesMenu.FilmsFindPerson.Wallpaper;
            folder_1._icon_path = Templates.LesMenu.FilmsFindPerson.Icon.Image;
            folder_1.PathToSave = RootFolderToExportFindPersonsInFilms;

            //Lancement de la boucle
            Scanne.FenetreInfo.progressBarInfo1Value = 0;

            #region Médiathèque
            // The first bar's maximum is replaced by the number of persons whose num is non-zero.
            // The loop raises it once per person, or by a whole prefix's count when the prefix is
            // skipped.
            Scanne.FenetreInfo.progressBarInfo1Maximum = BaseDeDonnees.Person_FindAll("num <> 0 ").Length;
            if (Scanne.FenetreInfo.CancelRequette==false)
            {   
                //Export séries persos...
                for (int l = 1; l < Alphabet.Length; l++)
                {	
                    //Initialisation
                    string L0 = Alphabet[l] ;
                	
                    //Liste les PersonsAlpha
                    PersonClass[] PersonsAlpha = BaseDeDonnees.Person_FindAll("SurName Like '" + L0 + "*'");
                    if (PersonsAlpha!=null && PersonsAlpha.Length!=0)
                    {
                        bool tstMovies = false;
                        bool FindPerso = false;

                        //Teste si sa fait déjà en Base
                        LetterPersonExport LetterFilmDone = BaseDeDonnees.Letter_Find(L0);
                        // A whole prefix is redone when it has no stored record, when its
                        // LastExport is not after its LastEdit, when it was last exported to
                        // another path, or when ExportPersonsIncremental is off. Example: exported
                        // at 10:00, edited at 09:00, same path and incremental on means the prefix
                        // is skipped.
                        if (LetterFilmDone != null)
                        {
                            if (LetterFilmDone.LastExport <= LetterFilmDone.LastEdit)
                            {
                                tstMovies = true; 
                            }
                            if (LetterFilmDone.PathExport != Init.ExportOptions.Value)
                            {
                                tstMovies = true;
                            }
                        }
                        else
                        {
                            LetterFilmDone = new LetterPersonExport(L0);
                            tstMovies = true; 
                        }

                        if (Init.ExportOptions.GetAttributeValue("ExportPersonsIncremental") != "True")
                        {
                            tstMovies = true; 
                        }

                        Scanne.FenetreInfo.labelInfo1Text = Dico.Trad("Persons with the name starting by") + " " + L0.ToUpper();
                        if (tstMovies == true)
                        {
                            Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Something is new") + "... :-)";
                            Application.DoEvents();

                            FindPerso = false;
                            Scanne.FenetreInfo.progressBarInfo2Value = 0;
                            Scanne.FenetreInfo.progressBarInfo2Maximum = PersonsAlpha.Length;

                            Dictionary<string, DuneFolder> folder_2 = new Dictionary<string, DuneFolder>();
                            Dictionary<string, DuneFolder> folder_3 = new Dictionary<string, DuneFolder>();
                            Dictionary<string, DuneFolder> folder_4 = new Dictionary<string, DuneFolder>();
                            List<DuneFolder.Item> films_2 = new List<DuneFolder.Item>();
                            List<DuneFolder.Item> films_3 = new List<DuneFolder.Item>();
                            List<DuneFolder.Item> films_4 = new List<DuneFolder.Item>();
                            Dictionary<string, DuneFolder.Item> letter_1 = new Dictionary<string, DuneFolder.Item>();
                            Dictionary<string, DuneFolder.Item> letter_2 = new Dictionary<string, DuneFolder.Item>();
                            Dictionary<string, DuneFolder.Item> letter_3 = new Dictionary<string, DuneFolder.Item>();

                            // Inside a redone prefix, the three-character prefix of each SurName
                            // is tracked with its own record. CurrentLetterIsWellDone set true
                            // means that prefix needs its pages rebuilt: it has no record, has not
                            // been exported since its last edit, or went to another path. When the
                            // surname moves to a new prefix while the flag is true, the previous
                            // prefix's record is stamped and the flag reset. Surnames of two
                            // characters or fewer keep the previous state.
                            string CurrentLetter = "";
                            bool CurrentLetterIsWellDone = false;
                            LetterPersonExport LetterDone = null;
                            for (int i = 0; i < PersonsAlpha.Length; i++)
                            {
                                //Charge les changements
                                Scanne.FenetreInfo.progressBarInfo1Value = Scanne.FenetreInfo.progressBarInfo1Value + 1;
                                Scanne.FenetreInfo.progressBarInfo2Value = i;

                                if (PersonsAlpha[i].SurName.Length > 2)
                                {
                                    if (CurrentLetterIsWellDone == true && CurrentLetter != PersonsAlpha[i].SurName.Substring(0, 3).ToUpper())
                                    {
                                        //Alors pas besoin de les refaire, ca marche tout seul...
                                        if (LetterDone != null)
                                        {
                                            LetterDone.LastExport = DateTime.Now;
                                            LetterDone.PathExport = Init.ExportOptions.Value;
                                            BaseDeDonnees.Letter_Update(LetterDone);
                                        }												
                                        CurrentLetterIsWellDone = false;
                                    }
                                    // The record is looked up for every person, not only on a
                                    // prefix change. Within one prefix the flag can only become
                                    // true, never be reset.
                                    CurrentLetter = PersonsAlpha[i].SurName.Substring(0, 3).ToUpper();
                                    LetterDone = BaseDeDonnees.Letter_Find(CurrentLetter);
                                    if (LetterDone != null)
                                    {
                                        if (LetterDone.LastExport <= LetterDone.LastEdit)
                                        {
                                            CurrentLetterIsWellDone = true;
                                        }
                                        if (LetterDone.PathExport != Init.ExportOptions.Value)
                                        {
                                            CurrentLetterIsWellDone = true;
                                        }
                                    }
                                    else
                                    {
                                        LetterDone = new LetterPersonExport(CurrentLetter);
                                        CurrentLetterIsWellDone = true; 
                                    }
                                }
                                
                                //Y-a-til un film chargé..						
                                try
                                {
                                    // MediaTrouvable starts true only so the picture test can
                                    // clear it. It is then reset, and only a matching exportable
                                    // title sets it again.
                                    MediaTrouvable = true;


                                    try
                                    {
                                        if (bExpOnlyPicture == true && PersonsAlpha[i].Person.ProfilePath == null)
                                        {
                                            MediaTrouvable = false;
                                        }
                                        if (MediaTrouvable == true)
                                        {
                                            MediaTrouvable = false;

                                            // Credits are matched to local films by OriginalTitle
                                            // and Id, and the film must be in a checked folder;
                                            // adult films count only with adult export on. The
                                            // first match ends the search.
                                            if (PersonsAlpha[i].Person.Credits != null)
                                            {
                                                for (int j = 0; j < PersonsAlpha[i].Person.Credits.Cast.Count; j++)
                                                {
                                                    #region Cast
                                                    Video[] FindThis = BaseDeDonnees.FindVideoByOriginalTitle(PersonsAlpha[i].Person.Credits.Cast[j].OriginalTitle);

                                                    if (FindThis != null)
                                                    {
                                                        for (int jj = 0; jj < FindThis.Length; jj++)
                                                        {
                                                            if (FindThis[jj].Id == PersonsAlpha[i].Person.Credits.Cast[j].Id && IsExportableByPath(FindThis[jj].FullPath))
                                                            {
                                                                if (bExpAdultFilm == true) { MediaTrouvable = true; break; }
                                                                else
                                                                {
                                                                    if (FindThis[jj].Adult == false) { MediaTrouvable = true; break; }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (MediaTrouvable == true) break;
                                                    #endregion
                                                }
                                            }
                                            
                                            //RECHERCHE DANS LES FILMS COMME CREW
                                            //Il faut que le job ne soit pas nul.
                                            if ( Init.ExportOptions.GetAttributeValue("DontCareCrews")!="True" && MediaTrouvable == false && PersonsAlpha[i].Person.Credits != null)
                                            {
                                                //Ref nom de film et pour chaque on recupere ou pas le personnage
                                                for ( int j = 0 ; j < PersonsAlpha[i].Person.Credits.Crew.Count ; j++ )
                                                {
                                                    Video[] FindThis = BaseDeDonnees.FindVideoByOriginalTitle(PersonsAlpha[i].Person.Credits.Crew[j].OriginalTitle);
                                                    if (FindThis != null)
                                                    {
                                                        for (int jj = 0; jj < FindThis.Length; jj++)
                                                        {
                                                            if (FindThis[jj].Id == PersonsAlpha[i].Person.Credits.Crew[j].Id && IsExportableByPath(FindThis[jj].FullPath))
                                                            {
                                                                if (bExpAdultFilm == true) { MediaTrouvable = true; break; }
                                                                else
                                                                {
                                                                    if (FindThis[jj].Adult == false) { MediaTrouvable = true; break; }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (MediaTrouvable == true) break;
                                                }
                                            }
                                            
                                            //RECHERCHE DANS LES SERIES
                                            if (MediaTrouvable == false) 
                                            {
                                                // Shows and guest episodes are searched only when no
                                                // film matched, and they need a file in a checked
                                                // folder; no adult test applies to them.
                                                ShowXML[] FindShows = BaseDeDonnees.ShowXML_WithActorId(PersonsAlpha[i].Id);
                                                if (FindShows!=null && FindShows.Length != 0)
                                                {
                                                    for (int j = 0; j < FindShows.Length; j++)
                                                    {
                                                        if (IsExportableByPath(TVTools.ExistFileForThisShow(FindShows[j].Id)))
                                                        {
                                                            MediaTrouvable = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
											
                                            //RECHERCHE DES GUESTES
                                            //Recherche d'épisode qui match avec ce gars là...
                                            if (MediaTrouvable == false)
                                            {
                                                EpisodeXML[] episodes = BaseDeDonnees.Episode_WithGuestStarId(PersonsAlpha[i].Id);
                                                if (episodes != null && episodes.Length != 0)
                                                {
                                                    for (int j = 0; j < episodes.Length; j++)
                                                    {
                                                        if (IsExportableByPath(TVTools.ExistFileForThisEpisode(episodes[j])))
                                                        {
                                                            MediaTrouvable = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch {}
                                    
                                    //S'il passe c'est qu'il a des films à lui dans la collection
                                    if (MediaTrouvable == true)
                                    {
                                        // FindPerso marks that this prefix has at least one listed
                                        // person, which decides whether its tile is added to the
                                        // root menu.
                                        FindPerso = true;
                                        
                                        #region Export de la fiche de la personne
                                        //Créer fichier fiche
                                        bool MakeCache = false;

                                        // MakeCache is true when Person_<Id>.jpg is missing, is
                                        // older than the person's LastEdit, or is older than the
                                        // template file; no IsSameTemplates test applies here. It
                                        // only chooses which preview is shown below.
                                        string ficBase = Init.FolderCacheExportPeopleFilms + @"\Person_" + (PersonsAlpha[i].Id).ToString() + ".jpg";
                                        if (Fichiers.Exists(ficBase))
                                        {
                                            DateTime dTemplate = File.GetLastWriteTime(Templates.FullPathTemplateFile);
                                            DateTime dBase = File.GetLastWriteTime(ficBase);
                                            if (PersonsAlpha[i].LastEdit > dBase || dBase < dTemplate)
                                            {
                                                MakeCache = true;
                                            }
                                        }
                                        else
                                        {
                                            MakeCache = true;
                                        }

                                        //Créer si besoin le folder fiche
                                        if (Directory.Exists(FolderToExport + @"\" + PersonsAlpha[i].Id.ToString()) == false)
                                        {
                                            //ProgressBar
                                            CreationFichePersonne(PersonsAlpha[i].Id);
                                            MakeCache = true;
                                        }

                                        // A missing page folder has its page built just above.
                                        // With incremental export off, every listed person is
                                        // rebuilt below as well. A second call in the same run
                                        // returns early through CreationFichePersonne's
                                        // already-done test once the first call has saved the
                                        // page.
                                        if (Init.ExportOptions.GetAttributeValue("ExportPersonsIncremental") != "True")
                                        {
                                            CurrentLetterIsWellDone = true;
                                        }

                                        //Export
                                        if (CurrentLetterIsWellDone == true)
                                        {
                                            CreationFichePersonne(PersonsAlpha[i].Id);
                                        }

                                        Image imgPhotos;
                                        Image imgPhotosSec;
                                        // The preview loads Person_Image_<Id>.png only when the
                                        // person has a ProfilePath. With ShowAllThumbnails off, it
                                        // loads only for persons whose cache was stale.
                                        if (PersonsAlpha[i].Person.ProfilePath != null && Fichiers.Exists(Init.FolderCacheExportPeopleFilms + @"\Person_Image_" + (PersonsAlpha[i].Id).ToString() + ".png"))
                                        {
                                            if (ShowAllThumbnails == true && MakeCache == false)
                                            {
                                                imgPhotos = Dessin.ImageFromFile(Init.FolderCacheExportPeopleFilms + @"\Person_Image_" + (PersonsAlpha[i].Id).ToString() + ".png");
                                                Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(imgPhotos);
                                                imgPhotos.DisposeAndNull();imgPhotos=null;
                                            }
                                            else if (MakeCache == true)
                                            {
                                                imgPhotosSec = Dessin.ImageFromFile(Init.FolderCacheExportPeopleFilms + @"\Person_Image_" + (PersonsAlpha[i].Id).ToString() + ".png");
                                                Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new Bitmap(imgPhotosSec);
                                                imgPhotosSec.DisposeAndNull(); imgPhotosSec = null;
                                            }
                                        }
                                        
                                        //Affichage...
                                        Scanne.FenetreInfo.labelInfo2Text = PersonsAlpha[i].SurName;
                                        Application.DoEvents();
                                        
                                        //Faire un gestion de cache sur la base des images....
                                        if (Fichiers.Exists(FolderToExport + @"\" + PersonsAlpha[i].Id.ToString() + @"\Person_Image_" + PersonsAlpha[i].Person.Id + ".png")==false)
                                        {
                                            //Transform font on Image
                                            ObsaVik.Photo photoPersonBase = null; 
                                            // Two tile images per person are made in the people
                                            // cache when missing: Person_Image_<Id>.png is the
                                            // bare photo, and Person_Image_Sel_<Id>.png has the
                                            // name drawn centred on it for the selected state.
                                            // Both are then copied into the person's page folder.
                                            // The name offset is half the photo size minus half
                                            // the text size in integer division: a 200 by 300
                                            // photo and a 120 by 40 name give 40, 130.
                                            Image photoPersonImage = null;
                                            if (Fichiers.Exists(Init.FolderCacheExportPeopleFilms + @"\Person_Image_" + (PersonsAlpha[i].Person.Id).ToString()+ ".png")==false)
                                            {
                                                //Image Personne
                                                Dessin.MakeImagePerson(out photoPersonBase, PersonsAlpha[i].Person.ProfilePath);
                                                photoPersonBase.Save(Init.FolderCacheExportPeopleFilms + @"\Person_Image_" + (PersonsAlpha[i].Person.Id).ToString() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                                
                                                //Ajout Fonction
                                                photoPersonImage = Dessin.MakeImageTextInfo(PersonsAlpha[i].Person.Name, Templates.ScreenPerson.Name);
                                                Bitmap newBitmap = new Bitmap(photoPersonBase.Image);
                                                photoPersonImage = Dessin.AddImageToAnother(newBitmap, photoPersonImage, photoPersonBase.Image.Width / 2 - photoPersonImage.Width / 2, photoPersonBase.Image.Height / 2 - photoPersonImage.Height / 2, 0, 0);
                                                //Image Personne
                                                photoPersonImage.Save(Init.FolderCacheExportPeopleFilms + @"\Person_Image_Sel_" + (PersonsAlpha[i].Person.Id).ToString()+ ".png", System.Drawing.Imaging.ImageFormat.Png);
                                                
                                                //Libère la mémoire
                                                newBitmap.DisposeAndNull();
                                                photoPersonImage.DisposeAndNull(); photoPersonImage = null;
                                                photoPersonBase.DisposeAndNull(); photoPersonBase = null; 
                                            }
                                            // The page folder is named by the record's Id and the
                                            // image files by Person.Id, the same pairing the tree
                                            // items below use.
                                            Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + @"\Person_Image_" + (PersonsAlpha[i].Person.Id).ToString() + ".png", FolderToExport + @"\" + PersonsAlpha[i].Id.ToString() + @"\Person_Image_" + (PersonsAlpha[i].Person.Id).ToString() + ".png");
                                            Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + @"\Person_Image_Sel_" + (PersonsAlpha[i].Person.Id).ToString() + ".png", FolderToExport + @"\" + PersonsAlpha[i].Id.ToString() + @"\Person_Image_Sel_" + (PersonsAlpha[i].Person.Id).ToString() + ".png");
                                        }
                                        

                                        //Création de lien
                                        string cutName = Tools.ValideFileName(PersonsAlpha[i].SurName.Trim());

                                        string firstChar = "";
                                        string twoFirstChar = "";
                                        string threeFirstChar = "";
                                        string Folder_1_ = "";
                                        string Folder_2_ = "";
                                        string Folder_3_ = "";

                                        if (cutName.Length > 0)
                                        {
                                            firstChar = cutName.Substring(0, 1).ToUpper();
                                            Folder_1_ = folder_1.PathToSave + @"\" + firstChar + "_.Dir".Replace("''", "'");
                                            // Person letter images use the LettersFindPerson
                                            // template and their own
                                            // LettersFindPersons_<prefix>.png cache in the people
                                            // folder.
                                            Tools.CreateDirectories(Folder_1_);
                                            //Icoon pour first
                                            if (Fichiers.Exists(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + firstChar.Replace("''", "'").ToUpper() + ".png"))
                                            {
                                                Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + firstChar.Replace("''", "'").ToUpper() + ".png", Folder_1_ + @"\" + "letter.png");
                                            }
                                            else
                                            {
                                                Image imgLetter = Dessin.MakeImageTextInfo(firstChar.Replace("''", "'").ToUpper(), Templates.ScreenFilms.LettersFindPerson);
                                                imgLetter.Save(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + firstChar.Replace("''", "'").ToUpper() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                                imgLetter.DisposeAndNull();
                                                Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + firstChar.Replace("''", "'").ToUpper() + ".png", Folder_1_ + @"\" + "letter.png");
                                            }
                                        }
                                        if (cutName.Length > 1)
                                        {
                                            twoFirstChar = cutName.Substring(0, 2).ToUpper();
                                            Folder_2_ = folder_1.PathToSave + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'");
                                            Tools.CreateDirectories(Folder_2_);
                                            //Icoon pour second
                                            if (Fichiers.Exists(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png"))
                                            {
                                                Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_2_ + @"\" + "letter.png");
                                            }
                                            else
                                            {
                                                Image imgLetter = Dessin.MakeImageTextInfo(twoFirstChar.Replace("''", "'").ToUpper(), Templates.ScreenFilms.LettersFindPerson);
                                                imgLetter.Save(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                                imgLetter.DisposeAndNull();
                                                Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + twoFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_2_ + @"\" + "letter.png");
                                            }
                                        }
                                        if (cutName.Length > 2)
                                        {
                                            threeFirstChar = cutName.Substring(0, 3).ToUpper();
                                            Folder_3_ = folder_1.PathToSave + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'") + @"\" + threeFirstChar + "_.Dir".Replace("''", "'");
                                            Tools.CreateDirectories(Folder_3_);
                                            //Icoon pour troisième
                                            if (Fichiers.Exists(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png"))
                                            {
                                                Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_3_ + @"\" + "letter.png");
                                            }
                                            else
                                            {
                                                Image imgLetter = Dessin.MakeImageTextInfo(threeFirstChar.Replace("''", "'").ToUpper(), Templates.ScreenFilms.LettersFindPerson);
                                                imgLetter.Save(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png", System.Drawing.Imaging.ImageFormat.Png);
                                                imgLetter.DisposeAndNull();
                                                Fichiers.CopyIfNew(Init.FolderCacheExportPeopleFilms + "\\" + "LettersFindPersons_" + threeFirstChar.Replace("''", "'").ToUpper() + ".png", Folder_3_ + @"\" + "letter.png");
                                            }
                                        }

                                        //Enregistrement de la personne dans le folder [3]
                                        if (threeFirstChar != "")
                                        {
                                            //Pour alphabet 3
                                            DuneFolder.Item DuneFile;
                                            DuneFile = new DuneFolder.Item();

                                            // The list names are shifted here: third-level items
                                            // go into films_4, second-level into films_3 and
                                            // first-level into films_2, and the folders are filled
                                            // from those same lists below. Third-level items climb
                                            // four levels from FindPersons\X_.Dir\XY_.Dir\XYZ_.Dir
                                            // to Films.Dir to reach Persons.file.
                                            DuneFile.icon_path = @"../../../../Persons.file/" + PersonsAlpha[i].Id.ToString() + @"/Person_Image_" + (PersonsAlpha[i].Person.Id).ToString() + ".png";
                                            DuneFile.icon_sel_path = @"../../../../Persons.file/" + PersonsAlpha[i].Id.ToString() + @"/Person_Image_Sel_" + (PersonsAlpha[i].Person.Id).ToString() + ".png";
                                            DuneFile.caption = PersonsAlpha[i].SurName.Trim();
                                            DuneFile.media_url = @"../../../../Persons.file/" + PersonsAlpha[i].Id.ToString();

                                            DuneFile.icon_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_scale_factor;
                                            DuneFile.icon_sel_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_sel_scale_factor;
                                            DuneFile.icon_valign = @"center";
                                            DuneFile.media_action = @"browse";

                                            films_4.Add(DuneFile);

                                            //Pour ajouter les folderX au 2
                                            if (letter_3.ContainsKey(threeFirstChar) == false)
                                            {
                                                DuneFolder.Item DuneFile_3_fold;
                                                DuneFile_3_fold = new DuneFolder.Item();

                                                DuneFile_3_fold.icon_path = threeFirstChar + "_.Dir/letter.png";
                                                DuneFile_3_fold.icon_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_scale_factor;
                                                DuneFile_3_fold.icon_sel_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_sel_scale_factor;
                                                DuneFile_3_fold.icon_valign = @"center";
                                                DuneFile_3_fold.media_url = threeFirstChar + "_.Dir";
                                                DuneFile_3_fold.media_action = @"browse";
                                                DuneFile_3_fold.caption = threeFirstChar;

                                                //Ajout liste 3
                                                letter_3.Add(threeFirstChar, DuneFile_3_fold);
                                            }

                                            //Folder
                                            if (folder_3.ContainsKey(threeFirstChar) == false)
                                            {
                                                // The third-level folder's wallpaper is found three
                                                // levels up, in FindPersons.
                                                DuneFolder FolderFile3 = new DuneFolder(Templates.LesMenu.FilmsFindPerson);
                                                FolderFile3._icon_path = "letter.png";
                                                FolderFile3._background_path = "../../../" + Templates.LesMenu.FilmsFindPerson.Wallpaper;
                                                FolderFile3.PathToSave = folder_1.PathToSave + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'") + @"\" + threeFirstChar + "_.Dir".Replace("''", "'");

                                                folder_3.Add(threeFirstChar, FolderFile3);
                                            }
                                        }

                                        //Enregistrement de la personne dans le folder [2]
                                        if (twoFirstChar != "")
                                        {
                                            //Pour alphabet 2
                                            DuneFolder.Item DuneFile;
                                            DuneFile = new DuneFolder.Item();

                                            // Second-level items climb three levels to Films.Dir.
                                            DuneFile.icon_path = @"../../../Persons.file/" + PersonsAlpha[i].Id.ToString() + @"/Person_Image_" + (PersonsAlpha[i].Person.Id).ToString() + ".png";
                                            DuneFile.icon_sel_path = @"../../../Persons.file/" + PersonsAlpha[i].Id.ToString() + @"/Person_Image_Sel_" + (PersonsAlpha[i].Person.Id).ToString() + ".png";
                                            DuneFile.caption = PersonsAlpha[i].SurName.Trim();
                                            DuneFile.media_url = @"../../../Persons.file/" + PersonsAlpha[i].Id.ToString();

                                            DuneFile.icon_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_scale_factor;
                                            DuneFile.icon_sel_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_sel_scale_factor;
                                            DuneFile.icon_valign = @"center";
                                            DuneFile.media_action = @"browse";

                                            films_3.Add(DuneFile);

                                            //Pour ajouter les folderX au 1
                                            if (letter_2.ContainsKey(twoFirstChar) == false)
                                            {
                                                DuneFolder.Item DuneFile_2_fold;
                                                DuneFile_2_fold = new DuneFolder.Item();

                                                DuneFile_2_fold.icon_path = twoFirstChar + "_.Dir/letter.png";
                                                DuneFile_2_fold.icon_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_scale_factor;
                                                DuneFile_2_fold.icon_sel_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_sel_scale_factor;
                                                DuneFile_2_fold.icon_valign = @"center";
                                                DuneFile_2_fold.media_url = twoFirstChar + "_.Dir";
                                                DuneFile_2_fold.media_action = @"browse";
                                                DuneFile_2_fold.caption = twoFirstChar;

                                                //Ajout liste 2
                                                letter_2.Add(twoFirstChar, DuneFile_2_fold);
                                            }

                                            //Folder
                                            if (folder_2.ContainsKey(twoFirstChar) == false)
                                            {
                                                DuneFolder FolderFile2 = new DuneFolder(Templates.LesMenu.FilmsFindPerson);
                                                FolderFile2._icon_path = "letter.png";
                                                FolderFile2._background_path = "../../" + Templates.LesMenu.FilmsFindPerson.Wallpaper;
                                                FolderFile2.PathToSave = folder_1.PathToSave + @"\" + firstChar + "_.Dir".Replace("''", "'") + @"\" + twoFirstChar + "_.Dir".Replace("''", "'");

                                                folder_2.Add(twoFirstChar, FolderFile2);
                                            }

                                        }

                                        //Enregistrement de la personne dans le folder [1]
                                        if (firstChar != "")
                                        {
                                            //Pour alphabet 1
                                            DuneFolder.Item item;
                                            item = new DuneFolder.Item();

                                            // First-level items climb two levels to Films.Dir.
                                            item.icon_path = @"../../Persons.file/" + PersonsAlpha[i].Id.ToString() + @"/Person_Image_" + (PersonsAlpha[i].Person.Id).ToString() + ".png";
                                            item.icon_sel_path = @"../../Persons.file/" + PersonsAlpha[i].Id.ToString() + @"/Person_Image_Sel_" + (PersonsAlpha[i].Person.Id).ToString() + ".png";
                                            item.caption = PersonsAlpha[i].SurName.Trim();
                                            item.media_url = @"../../Persons.file/" + PersonsAlpha[i].Id.ToString();

                                            item.icon_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_scale_factor;
                                            item.icon_sel_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_sel_scale_factor;
                                            item.icon_valign = @"center";
                                            item.media_action = @"browse";

                                            films_2.Add(item);

                                            //Folder
                                            if (folder_4.ContainsKey(firstChar) == false)
                                            {
                                                DuneFolder FolderFile1 = new DuneFolder(Templates.LesMenu.FilmsFindPerson);
                                                FolderFile1._icon_path = "letter.png";
                                                FolderFile1._background_path = "../" + Templates.LesMenu.FilmsFindPerson.Wallpaper;
                                                FolderFile1.PathToSave = folder_1.PathToSave + @"\" + firstChar + "_.Dir".Replace("''", "'");

                                                folder_4.Add(firstChar, FolderFile1);
                                            }
                                        }
                                        #endregion
                                    }

                                    //Cancel Operation
                                    if (Scanne.FenetreInfo.CancelRequette == true) { break; }
                                }
                                catch { }
                            }

                            #region Generation Folders
                            
                            //1er alphabet
                            foreach (DuneFolder f1 in folder_4.Values)
                            {
                                // First-level folders get every two-character tile and every
                                // first-level person item, held in films_2, gathered for this
                                // prefix.
                                foreach (DuneFolder.Item ccd in letter_2.Values)
                                {
                                    f1.AddItem(ccd);
                                }

                                foreach (DuneFolder.Item ccd2 in films_2)
                                {
                                    f1.AddItem(ccd2);
                                }
                            
                                f1.Save();
                            }

                            //Alphabet2
                            foreach (string fkey2 in folder_2.Keys)
                            {
                                //alphabet3
                                foreach (string fkey3 in letter_3.Keys)
                                {
                                    if (fkey2 == Tools.ValideFileName(fkey3.Substring(0,2)))
                                    {
                                        folder_2[fkey2].AddItem(letter_3[fkey3]);
                                    }
                                }
                                //personnes dans folder2
                                foreach (DuneFolder.Item d2 in films_3)
                                {
                                    // Second-level folders take the persons from films_3 whose
                                    // surname caption, cleaned and upper-cased, starts with their
                                    // key.
                                    if (fkey2 == Tools.ValideFileName(d2.caption.Substring(0,2)).ToUpper())
                                    {
                                        folder_2[fkey2].AddItem(d2);
                                    }
                                }
                                folder_2[fkey2].Save();
                            }

                            //Alphabet3
                            foreach (string fkey3 in folder_3.Keys)
                            {
                                // Third-level folders take the persons from films_4 whose first
                                // three caption characters match their key.
                                foreach (DuneFolder.Item d3 in films_4)
                                {
                                    if (fkey3 == Tools.ValideFileName(d3.caption.Substring(0,3)).ToUpper())
                                    {
                                        folder_3[fkey3].AddItem(d3);
                                    }
                                }
                                folder_3[fkey3].Save();
                            }
                            #endregion

                            //Sauvegarde
                            if (Scanne.FenetreInfo.CancelRequette==false)
                            {
                                // The prefix record is stamped only when the run was not
                                // cancelled, so a cancelled prefix is redone next time.
                                LetterFilmDone.LastExport=DateTime.Now;
                                LetterFilmDone.PathExport=Init.ExportOptions.Value;
                                BaseDeDonnees.Letter_Update(LetterFilmDone);
                            }
                        } //Fin if (tstMovies==true)
                        else  //ELSE pour voir s'il a déjà fait la lettre
                        {
                            Scanne.FenetreInfo.labelInfo2Text = L0.ToUpper() + " " + Dico.Trad("Already done, before") + "... :-)";
                            // A skipped prefix still advances the first bar by its person count
                            // and sets FindPerso, so its tile stays in the root menu and points at
                            // the folders an earlier export wrote.
                            Scanne.FenetreInfo.progressBarInfo1Value = Scanne.FenetreInfo.progressBarInfo1Value + PersonsAlpha.Length;												
                            Application.DoEvents();
                            FindPerso = true;
                            System.Threading.Thread.Sleep(100);							
                        }
						
							
                        //S'il y a quelque chose d'exportable, on ajoute la lettre
                        if (FindPerso == true)
                        {
                            // The tile links to L0.ToUpper() followed by _.Dir and shows that
                            // folder's letter.png.
                            DuneFolder.Item item = new DuneFolder.Item(L0.ToUpper() + "_.Dir/letter.png");
                            item.icon_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_scale_factor;
                            item.icon_sel_scale_factor = Templates.LesMenu.FilmsFindPerson.area.icon_sel_scale_factor;
                            item.icon_valign = @"center";
                            item.media_url = L0.ToUpper() + "_.Dir";
                            item.media_action = @"browse";
                            item.caption = L0.ToUpper();

                            folder_1.AddItem(item);
                        }
                    }

                    //Fin
                    if (Scanne.FenetreInfo.CancelRequette==true) break;
                }
                // folder_1 is saved once after the prefix loop, including after a cancel, so it
                // lists the prefixes handled so far.
                folder_1.Save();
            }
            #endregion		      
        }

        /// <summary>
        /// Export les films persos
        /// </summary>
        private static void ExportFilmsPerso()
        {
            //Variables
            string RootFolderToExportPersos = Init.ExportOptions.Value + @"\FilmsPerso.Dir";

            // Only makes sure FilmsPerso.Dir exists; no menu is written into it here.
            Chrono chrono = new Chrono();

            //Créer le dossier exportation si non existant
            Tools.CreateDirectories(RootFolderToExportPersos);
        }        

        /// <summary>
        /// Retourne si ce file doit être exporté en fonction de son path et des dossiers cochés
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static bool IsExportableByPath(string Path)
        {
            bool ReturnValue = false;
            // DossiersOptions.Value holds the number of configured folders and is read with
            // int.Parse, so a non-numeric value throws. Their settings are Path1 and Checked1 up
            // to that count. Example: with Path1 D:\Films checked, D:\Films\A\a.mkv is exportable,
            // while D:\FilmsOld\b.mkv is not, because the added separator stops a match on a
            // longer folder name.
            for (int i = 1; i < int.Parse(Init.DossiersOptions.Value) + 1; i++)
            {
                string PathDossier = Init.DossiersOptions.GetAttributeValue("Path" + i.ToString());
                bool IsChecked = Init.DossiersOptions.GetAttributeValue("Checked" + i.ToString()) == "True";
                // The first checked folder found inside Path, with its separator, makes the file
                // exportable. Folders that are not checked are ignored, and an empty Path matches
                // nothing.
                if (Path.IndexOf(PathDossier.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar) > -1)
                {
                    if (IsChecked)
                    {
                        ReturnValue = true;
                        break;
                    }
                }
            }
            return ReturnValue;
        }
        #endregion

    }
}
