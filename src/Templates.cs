/*
 * Keeps a display template in memory as static struct fields, and loads and saves it as XML
 * through a DataSet. Each DataSet table holds a single row, and each of its columns stores one
 * whole struct. Charge_Template builds the schema and either reads the file or writes a new one
 * from the current field values. It then copies the rows into the static fields and compares the
 * file's write time with a stored attribute to decide whether to clear the export cache.
 * Sauve_Template runs the other way, pushing the fields back into the rows before writing the
 * file. GetAllTemplates and ReadInfoTemplate scan the template folders on their own, reading only
 * the InfoTemplate nodes with XmlDocument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;

namespace MyDuneVideo
{
    /// <summary>
    /// Gestion du Template
    /// </summary>
    public class Templates
    {
        /// <summary>
        /// Set at the very start of Charge_Template. Every Get/Update method, and Sauve_Template,
        /// calls Charge_Template first while this is false, so the DataSet is built before any
        /// table is touched.
        /// </summary>
        private static Boolean BDDChargee = false;

        /// <summary>
        /// Descriptive header of the active template, filled from the first row of the InfoTemplate
        /// table.
        /// </summary>
        public struct InfoTemplate
        {
            public string Name;
            public string Author;
            public string Version;
            public string Preview;
        }

        /// <summary>
        /// Same header fields plus the full path of the Template.xml it was read from, as returned
        /// by the folder scan.
        /// </summary>
        public struct InfoTemplatePlus
        {
            public string Name;
            public string Author;
            public string Version;
            public string Preview;
            public string Path;
        }
        /// <summary>
        /// Holds four tables (InfoTemplate, Menus, ScreensVideos, Screens) that mirror the static
        /// fields below. Charge_Template replaces it with a new instance before declaring the
        /// schema.
        /// </summary>
        private static DataSet BDD_Template  = new DataSet("Template");

        /// <summary>
        /// Static initializers run once, so both paths are fixed to the Original subfolder of
        /// Init.FolderTemplates as it stood at type initialization.
        /// </summary>
        public static string FullPathTemplateFile  = Init .FolderTemplates + "\\Original\\Template.xml";
        public static string PathTemplate = Init.FolderTemplates + "\\Original";

        /// <summary>
        /// Copied out of and back into the InfoTemplate table by GetInfoTemplate and
        /// UpdateInfoTemplate.
        /// </summary>
        public static InfoTemplate InfosTemplate = new InfoTemplate();
        public struct ImageBase
        {
            public string Image;
            public int X;
            public int Y;
        }

        /// <summary>
        /// Layout and font settings for one piece of drawn text: a box, alignments, font, colour,
        /// shadow offset and the effects applied.
        /// </summary>
        public struct TextInfo
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;
            
            public string Alignment;
            public string LineAlignment;
            public string Font;
            public int FontSize;
            public string Style;
            public string Color;
            public int Shadow_X;
            public int Shadow_Y;
            public string Shadow_Color;
            public Effects Effects;
        }
        /// <summary>
        /// Optional rendering effects shared by images, texts and icons, all held as strings as
        /// they appear in the template.
        /// </summary>
        public struct Effects
        {
            public string Background;
            public FrameWork Framework;
            public string Rotation;
            public Perspective Perspective;
            public string DrawReflection;
        }
        /// <summary>
        /// Frame and mask images with their placement, all kept as strings rather than numbers.
        /// </summary>
        public struct FrameWork
        {
            public string Frame;
            public string Mask;

            public string X;
            public string Y;
            public string Width;
            public string Height;
        }

        public struct Perspective
        {
            public string Shift_Top_Left_X;
            public string Shift_Top_Left_Y;
            public string Shift_Top_Right_X;
            public string Shift_Top_Right_Y;

            public string Shift_Bottom_Left_X;
            public string Shift_Bottom_Left_Y;
            public string Shift_Bottom_Right_X;
            public string Shift_Bottom_Right_Y;
        }

        public struct ArrowsScreen
        {
            public ImageBase Previous;
            public ImageBase Next;
        }
        public struct ImageInfos
        {
            public string ImageDefault;
            public int X;
            public int Y;
            public int Width;
            public int Height;
            public Effects Effects;
        }

        public struct ImageBaseWithSize
        {
            public string Image;
            public int X;
            public int Y;
            public int Width;
            public int Height;
        }

        /// <summary>
        /// Grid layout for a list of people: the maximum cell size, the starting point, and the
        /// step between cells on each axis.
        /// </summary>
        public struct InfoPersonForPageInfoPersonne
        {
            public int Width_Max;
            public int Height_Max;
            public int X_Start;
            public int Y_Start;
            public int X_Step;
            public int Y_Step;
            public TextInfo Name;
            public TextInfo Role;
            public Effects Effects;
        }

        public struct PageInfoPersonne
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;
            public Effects Effects;
            public InfoPersonForPageInfoPersonne BasePerson;
        }

        public struct PageInfoPersonOnFilm
        {
            public string Wallpaper;
            public ImageInfos FanArt;
            public TextInfo Title;

            public area Area;

            public IconInfos Icons;

            public TextInfo Name;
            public TextInfo Role;
        }

        public struct Streams
        {
            public StreamVideo StreamVideo;
            public StreamAudio StreamAudio;
        }
        /// <summary>
        /// The Point fields hold positions for where each stream property is drawn.
        /// </summary>
        public struct StreamVideo
        {
            public Point Format;
            public Point Size;
            public Point Duration;
            public _Font FontDuration;
        }

        public struct _Font
        {
            public string Font;
            public int FontSize;
            public string Style;
            public string Color;
            public int Shadow_X;
            public int Shadow_Y;
            public string Shadow_Color;
        }

        /// <summary>
        /// IncPosition and Direction give the offset between successive audio items.
        /// </summary>
        public struct StreamAudio
        {
            public int IncPosition;
            public string Direction;
            public Point Channels;
            public Point Languages;
            public Point Format;
        }

        /// <summary>
        /// Informations sur les Stars
        /// </summary>
        public struct Stars
        {
            public StarImage Star_Image;
            public StarPosition Stars_Position;
        }

        /// <summary>
        /// Position des Stars
        /// </summary>
        public struct StarPosition
        {
            public string X;
            public string Y;
            public string Width;
            public string Height;
        }

        /// <summary>
        /// Modele des Stars
        /// </summary>
        public struct StarImage
        {
            public string ImageOn;
            public string ImageOff;
            public string Width;
            public string Height;
            public Effects Effects;
        }

        /// <summary>
        /// Stamp images for 3D and adult titles, plus a start point, increment and direction for
        /// laying out genre items.
        /// </summary>
        public struct Genres
        {

            public string ThreeD;
            public string Adult;

            public int IncPosition;
            public string Direction;

            public Point Start;
        }


        /// <summary>
        /// All layout settings of the film detail screen. The whole struct is stored in the Films
        /// column of the ScreensVideos table.
        /// </summary>
        public struct Films
        {
            public string Wallpaper;

            public TextInfo Title;
            public TextInfo Tagline;

            public TextInfo Year;

            public ImageInfos Poster;
            public ImageInfos FanArt;
            public PageTrailers Trailers;
            public Streams Streams;

            public TextInfo Overview;

            public PageInfoPersonne Actors;
            public PageInfoPersonne Crews;

            public TextInfo LettersFindFilm;
            public TextInfo LettersFindPerson;

            public Genres Genres;
            
            public ArrowsScreen Arrows;

            public PageInfoPersonOnFilm PageInfoPerson;
            
            public ImageBaseWithSize Stamp3DFromCenter;
            public ImageBaseWithSize StampAdultFromCenter;

            public ImageBaseWithSize MultiCD;

            public Stars Stars;

        }

        public struct PageTrailers
        {
            public ImageBase LogoTrailers;
            public int X;
            public int Y;
            public int Width;
            public int Height;
            public Effects Effects;
        }

        public struct Screen
        {
            public ImageInfos Image;
            
            public Effects Effects;

            public TextInfo Name;

            public TextInfo Info;
            public area Area;
        }
        public static Screen ScreenPerson = new Screen();

        public static Films ScreenFilms = new Films();

        /// <summary>
        /// Layout settings of the series screens, including episode and season pages. It is stored
        /// next to Films in the same ScreensVideos row.
        /// </summary>
        public struct Series
        {
            public string Wallpaper;

            public TextInfo Title;

            public TextInfo Year;

            public ImageInfos Poster;
            public ImageInfos FanArt;
            public PageInfoPersonOnFilm PageInfoPerson;
            public ArrowsScreen Arrows;

            public TextInfo Overview;
            public PageInfoPersonne Actors;
            public Stars Stars;

            public Episodes Episodes;

            public BannersMenu BannersMenu;

            public Season SeasonPoster;
            public Season SeasonWide;
        }

        public struct Season
        {
            public string Wallpaper;
            public ImageInfos FanArt;

            public area area;
            public ImageInfos Season_Image;

            public ListEpisodes ListEpisodes;

        }

        public struct BannersMenu
        {
            public List<Banner> Banners;
            public string Wallpaper;
        }

        /// <summary>
        /// OrderPrint is an ordering key for one banner drawn inside Rectangle.
        /// </summary>
        public struct Banner
        {
            public int OrderPrint;
            public System.Drawing.Rectangle Rectangle;
            public Effects Effects;
        }

        public struct ListEpisodes
        {
            public Effects Effects;
            public System.Drawing.Rectangle Size;
            public TextInfo Normal;
            public TextInfo NotSee;
            public TextInfo Missing;
        }

        public struct Episodes
        {
            public string Wallpaper;

            public TextInfo Title;
            public TextInfo Year;

            public ImageInfos EpisodeImage;
            public ImageInfos FanArt;

            public ImageInfos ImageSeasonPoster;
            public ImageInfos ImageSeasonWide;


            public Streams Streams;

            public TextInfo Overview;

            public PageInfoPersonne Actors;

            public Stars Stars;
        }
        public static Series ScreenSeries = new Series();
        /// <summary>
        /// Grid description: rows, columns, origin, padding, size, selection and background images,
        /// icon scale factors for normal and selected states, and caption/scrollbar flags kept as
        /// strings.
        /// </summary>
        public struct area
        {
            public int rows;
            public int cols;

            public int x;
            public int y;

            public int padding_left;
            public int padding_right;
            public int padding_top;
            public int padding_bottom;

            public int width;
            public int height;

            public string selection_box;
            public string box_background;

            public float icon_scale_factor;
            public float icon_sel_scale_factor;

            public string paint_captions;
            public string paint_scrollbar;
        }


        public struct IconSeason
        {
            public string Width;
            public string Height;

            public string icon_scale_factor;
            public string icon_sel_scale_factor;

            public Effects Effects;
        }

        public struct IconInfos
        {
            public string Image;
            public string Width;
            public string Height;

            public string icon_scale_factor;
            public string icon_sel_scale_factor;

            public Effects Effects;
        }

        public struct Menu
        {
            public string Wallpaper;
            public IconInfos Icon;
            public area area;
        }

        /// <summary>
        /// One Menu layout per menu screen. The whole set is stored in the single Menu column of
        /// the Menus table.
        /// </summary>
        public struct Menus
        {
            public Menu MainMenu;
            public Menu MainFilms;
            public Menu Films;
            public Menu FilmsNoSeen;
            public Menu FilmsFindFilms;
            public Menu FilmsFindPerson;
            public Menu FilmsAll;
            public Menu FilmsGenres;
            public Menu FilmsGenresLevel2;
        }
        public static Menus LesMenu = new Menus();

        /// <summary>
        /// Reloads everything from disk. The flag is raised first because the missing-file branch
        /// calls Sauve_Template, whose Update methods call Charge_Template again while the flag is
        /// false, which would otherwise recurse forever.
        /// </summary>
        public static void Charge_Template()
        {
            BDDChargee = true;

            // A fresh DataSet is needed because DeclarationShema adds tables by name, and adding a
            // name that already exists throws.
            BDD_Template = new DataSet("Template");

            if (File.Exists(FullPathTemplateFile))
            {

                // The schema must exist before ReadXml so the struct-typed columns are known when
                // the rows are read.
                DeclarationShema();
                BDD_Template.ReadXml(FullPathTemplateFile);
            }
            else
            {
                // When no file exists, Sauve_Template adds rows from the current (default) static
                // values and writes them out, so the Get calls below read those same values back.
                DeclarationShema();

                Sauve_Template();
            }

            GetInfoTemplate();
            GetScreens();
            GetFilms();
            GetMenus();

            // The file is guaranteed to exist here, because it was either found or just written.
            // The round trip through a string gives F the same precision as the stored DateModif
            // text, so the two compare as equal when nothing has changed.
            DateTime F = DateTime.Parse(File.GetLastWriteTime(FullPathTemplateFile).ToString());
            // On the first load, the stored date is seeded with the file's own date, so no cache
            // clearing happens.
            if (Init.TemplateActive.GetAttributeValue("DateModif") == null) Init.TemplateActive.SetAttributeValue("DateModif", F.ToString());
            DateTime D = DateTime.Parse(Init.TemplateActive.GetAttributeValue("DateModif").ToString());
            // If the template is byte-identical to the last exported copy, F is forced to equal D,
            // which skips cache clearing even when the write time moved.
            if (IsSameTemplates()) F = D;
            if (F != D )
            {
                // If DeleteCacheExport throws, DateModif keeps its old value, so the next load
                // sees the difference again and retries.
                try
                {
                    Init.DeleteCacheExport();
                    Init.TemplateActive.SetAttributeValue("DateModif", F.ToString());
                }
                catch { }

            }

            Init.TemplateActive.SetAttributeValue("LastRead", DateTime.Now.ToString());

            // Persists the DateModif and LastRead attributes set above on Init.TemplateActive.
            Init.TemplateActive.UpdateNode();
        }

       

        /// <summary>
        /// Copies each static struct into its table row (updating or adding it) and then serializes
        /// the whole DataSet to the template file.
        /// </summary>
        public static void Sauve_Template()
        {
            if (!BDDChargee) Charge_Template();

            UpdateScreens();
            UpdateFilms();
            UpdateInfoTemplate();
            UpdateMenus();

            BDD_Template.WriteXml(FullPathTemplateFile);
            // Rewrites the file with this exact xsi/xsd namespace declaration text removed. Only
            // that literal string is matched, so any other spacing or ordering of those attributes
            // is left in place.
            File.WriteAllText(FullPathTemplateFile, File.ReadAllText(FullPathTemplateFile).Replace("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", ""));


        }

        /// <summary>
        /// Keeps a copy of the current template as Template_LastExport.xml in the data folder,
        /// overwriting any earlier copy. Any I/O error is ignored. Charge_Template later uses this
        /// copy through IsSameTemplates.
        /// </summary>
        public static void SaveLastTemplateUsed()
        {
           try
           {
                if (File.Exists(FullPathTemplateFile))
                    File.Copy(FullPathTemplateFile, Init.FolderDatas + "\\Template_LastExport.xml", true);
            }
            catch { }
        }

        /// <summary>
        /// True only when both the template and the last-export copy exist and their bytes match.
        /// If either file is missing, the answer is false, and Charge_Template falls back to
        /// comparing dates.
        /// </summary>
        public static Boolean IsSameTemplates()
        {
            return ((File.Exists(FullPathTemplateFile)) && (File.Exists(Init.FolderDatas + "\\Template_LastExport.xml")) && (FileCompare(FullPathTemplateFile,Init.FolderDatas + "\\Template_LastExport.xml") ));

        }
        /// <summary>
        /// Identical path strings count as equal without opening anything. Otherwise the files are
        /// equal only if their lengths match and every byte matches.
        /// </summary>
        private static Boolean FileCompare(string file1, string file2)
        {
            if (file1 == file2) return true;
            FileStream fs1 = new FileStream(file1, FileMode.Open, FileAccess.Read);
            FileStream fs2 = new FileStream(file2, FileMode.Open, FileAccess.Read);
          
            // Different lengths return false at once. This check also guarantees below that both
            // streams reach end of file together.
            if (fs1.Length != fs2.Length)
            {
                fs1.Close();
                fs2.Close();
                return false;
            }
            int file1byte;
            int file2byte;
            // The loop stops at the first differing pair or when both streams return -1. For "AB"
            // against "AC" it reads 65/65, then 66/67, stops, and 66-67 is non-zero, so the result
            // is false.
            do
            {
                file1byte = fs1.ReadByte();
                file2byte = fs2.ReadByte();

            }while(file1byte == file2byte && file1byte != -1);

            fs1.Close();
            fs2.Close();

            // Zero only when the loop ended with both streams at end of file (-1 minus -1).
            return ((file1byte - file2byte) == 0);
        }
        /// <summary>
        /// Declares the four tables. Every column except those in InfoTemplate is typed as a whole
        /// struct, so each cell holds a boxed copy of the struct.
        /// </summary>
        private static void DeclarationShema()
        {

            DataTable table = BDD_Template.Tables.Add("InfoTemplate");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Author", typeof(string));
            table.Columns.Add("Version", typeof(string));
            table.Columns.Add("Preview", typeof(string));


            table = BDD_Template.Tables.Add("Menus");
            table.Columns.Add("Menu", typeof(Menus));

            table = BDD_Template.Tables.Add("ScreensVideos");
            table.Columns.Add("Films", typeof(Films));
            table.Columns.Add("Series", typeof(Series));


            table = BDD_Template.Tables.Add("Screens");
            table.Columns.Add("Person", typeof(Screen));

        }

        /// <summary>
        /// Only the first row is used. With no rows, InfosTemplate keeps its previous values.
        /// </summary>
        public static void GetInfoTemplate()
        {
            if (!BDDChargee) Charge_Template();

            DataRow[] rows = BDD_Template.Tables["InfoTemplate"].Select();
            if (rows.Length != 0)
            {

                // The `as string` cast yields null for a DBNull or non-string cell, and does not
                // throw.
                InfosTemplate.Name  = rows[0]["Name"] as string;
                InfosTemplate.Author = rows[0]["Author"] as string;
                InfosTemplate.Version = rows[0]["Version"] as string;
                InfosTemplate.Preview = rows[0]["Preview"] as string;
            }
        }
        /// <summary>
        /// Called only when the table is empty, so the table still holds at most one row
        /// afterwards.
        /// </summary>
        private static void AddInfoTemplate()
        {
            DataRow row = BDD_Template.Tables["InfoTemplate"].NewRow();
            row["Name"]  = InfosTemplate.Name;
            row["Author"] = InfosTemplate.Author;
            row["Version"] = InfosTemplate.Version;
            row["Preview"] = InfosTemplate.Preview;

            BDD_Template.Tables["InfoTemplate"].Rows.Add(row);
        }
        /// <summary>
        /// Same one-row rule as the other Update methods: overwrite row 0 if present, otherwise add
        /// it.
        /// </summary>
        private static void UpdateInfoTemplate()
        {
            if (!BDDChargee) Charge_Template();

            DataRow[] rows = BDD_Template.Tables["InfoTemplate"].Select();
            if (rows.Length != 0)
            {
                rows[0]["Name"] = InfosTemplate.Name;
                rows[0]["Author"] = InfosTemplate.Author;
                rows[0]["Version"] = InfosTemplate.Version;
                rows[0]["Preview"] = InfosTemplate.Preview;
            }
            else
            {
                AddInfoTemplate();
            }
        }

        /// <summary>
        /// Unboxes the Person cell into ScreenPerson. The direct cast throws if the cell does not
        /// hold a Screen, since no catch surrounds it here.
        /// </summary>
        public static void GetScreens()
        {
            if (!BDDChargee) Charge_Template();

            DataRow[] rows = BDD_Template.Tables["Screens"].Select();
            if (rows.Length != 0)
            {
                ScreenPerson   = (Screen)rows[0]["Person"];
            }
        }
        private static void AddScreens()
        {
            DataRow row = BDD_Template.Tables["Screens"].NewRow();

            // Because Screen is a struct, the row stores a copy. Later edits to ScreenPerson reach
            // the DataSet only through UpdateScreens.
            row["Person"] = ScreenPerson;

            BDD_Template.Tables["Screens"].Rows.Add(row);
        }
        private static void UpdateScreens()
        {
            if (!BDDChargee) Charge_Template();

            DataRow[] rows = BDD_Template.Tables["Screens"].Select();
            if (rows.Length != 0)
            {
                rows[0]["Person"] = ScreenPerson;
            }
            else
            {
                AddScreens();
            }
        }

        /// <summary>
        /// Reads both video layouts from row 0. A failing cast is swallowed: if Films unboxes but
        /// Series does not, ScreenFilms is updated and ScreenSeries keeps its old value.
        /// </summary>
        public static void GetFilms()
        {
            if (!BDDChargee) Charge_Template();

            DataRow[] rows = BDD_Template.Tables["ScreensVideos"].Select();
            if (rows.Length != 0)
            {
                try
                {
                    ScreenFilms = (Films)rows[0]["Films"];
                    ScreenSeries = (Series)rows[0]["Series"];
                }
                catch { }
            }
        }
        private static void AddFilms()
        {
            DataRow row = BDD_Template.Tables["ScreensVideos"].NewRow();

            row["Films"] = ScreenFilms;
            row["Series"] = ScreenSeries;

            BDD_Template.Tables["ScreensVideos"].Rows.Add(row);
        }
        /// <summary>
        /// Writes both structs into the single ScreensVideos row, creating it if the table is
        /// empty.
        /// </summary>
        private static void UpdateFilms()
        {
            if (!BDDChargee) Charge_Template();

            DataRow[] rows = BDD_Template.Tables["ScreensVideos"].Select();
            if (rows.Length != 0)
            {
                rows[0]["Films"] = ScreenFilms;
                rows[0]["Series"] = ScreenSeries;
            }
            else
            {
                AddFilms();
            }
        }

        /// <summary>
        /// Replaces LesMenu with the stored set. With no row, the in-memory menus are left
        /// unchanged.
        /// </summary>
        public static void GetMenus()
        {
            if (!BDDChargee) Charge_Template();

            DataRow[] rows = BDD_Template.Tables["Menus"].Select();
            if (rows.Length != 0)
            {
                LesMenu = (Menus)rows[0]["Menu"];
            }
        }
        private static void AddMenus()
        {
            DataRow row = BDD_Template.Tables["Menus"].NewRow();
            row["Menu"] = LesMenu;

            BDD_Template.Tables["Menus"].Rows.Add(row);
        }
        /// <summary>
        /// Keeps the Menus table at one row holding the current LesMenu copy.
        /// </summary>
        private static void UpdateMenus()
        {
            if (!BDDChargee) Charge_Template();

            DataRow[] rows = BDD_Template.Tables["Menus"].Select();
            if (rows.Length != 0)
            {
                rows[0]["Menu"] = LesMenu;
            }
            else
            {
                AddMenus();
            }
        }

        /// <summary>
        /// Scans only the immediate subfolders of Init.FolderTemplates and keeps those that contain
        /// a Template.xml. No matching folder gives an empty array.
        /// </summary>
        public static InfoTemplatePlus[] GetAllTemplates()
        {
            InfoTemplatePlus[] AllTemplates = new InfoTemplatePlus[0];
            string[] Folders = System.IO.Directory.GetDirectories(Init.FolderTemplates);

            foreach(string Folder in Folders)
            {
                if (System.IO.File.Exists(Folder + "\\Template.xml"))
                {
                    InfoTemplatePlus Info = ReadInfoTemplate(Folder + "\\Template.xml");
                    
                    // Grows the array by one slot per match and fills the last slot, so results
                    // follow the order in which the directories are returned.
                    Array.Resize(ref AllTemplates, AllTemplates.Length + 1);

                    System.IO.DirectoryInfo DI = new System.IO.DirectoryInfo(Folder);

                    // The folder name replaces the Name read from the XML, so the returned name
                    // always matches the folder.
                    Info.Name = DI.Name;

                    AllTemplates[AllTemplates.Length - 1] = Info;
                }
            }
            return AllTemplates;
        }

        /// <summary>
        /// Parses the file with XmlDocument rather than the DataSet, so it can read any template
        /// folder without touching the loaded one. A malformed file makes Load throw to the caller.
        /// </summary>
        public static InfoTemplatePlus ReadInfoTemplate(string FullPath)
        {
            XmlDocument Template = new XmlDocument();
            InfoTemplatePlus Info = new InfoTemplatePlus();

            Template.Load(FullPath);
            
            // The leading // matches a Template element at any depth. The first match wins, and a
            // missing node yields an empty string instead of null.
            XmlNode MyNode = Template.SelectSingleNode("//Template/InfoTemplate/Name");
            Info.Name = MyNode?.InnerText ?? "";
            MyNode = Template.SelectSingleNode("//Template/InfoTemplate/Version");
            Info.Version = MyNode?.InnerText ?? "";
            MyNode = Template.SelectSingleNode("//Template/InfoTemplate/Author");
            Info.Author = MyNode?.InnerText ?? "";
            MyNode = Template.SelectSingleNode("//Template/InfoTemplate/Preview");
            Info.Preview = MyNode?.InnerText ?? "";

            Info.Path = FullPath;

            return Info;

        }
    }
}
