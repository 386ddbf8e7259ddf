/*
 * Renders the 1920x1080 transparent ARGB screens, menu icons and cached PNG/JPEG files that
 * present films, series, seasons, episodes and people. Every position, size, font, color and
 * effect comes from the Templates settings. Each screen method creates a Bitmap and draws its
 * layers in a fixed order (wallpaper, fanart, poster, text, stream badges, stars, arrows) using
 * the shared quality settings, then returns the bitmap or saves it under the Init export folders.
 * Text layers come from MakeImageTextInfo and picture layers from ImageFromFile or Photo; most of
 * them pass through EffectsApply for resizing, background, frame, rotation, perspective and
 * reflection. Metadata is read from BaseDeDonnees, and images are downloaded into local caches
 * through TMDb and TVTools before they are loaded. Most template points are centers, so a layer w
 * pixels wide is drawn at X - w/2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using ObsaVik;
using System.IO;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using MediaInfoNET;
using TMDbLib.Objects.Search;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace MyDuneVideo
{
    /// <summary>
    /// All members are static. The class keeps no per-instance state, only the shared render
    /// settings and the out-flag field declared below.
    /// </summary>
    public class Dessin
    {
        /// <summary>
        /// Fixed en-US number format for the int and double parses of the star-rating template
        /// strings, so their sizes and positions do not depend on the machine's current culture.
        /// </summary>
        public static NumberFormatInfo cultureNumberFormat = new CultureInfo("en-US", false).NumberFormat;

           
        /// <summary>
        /// Copied onto every Graphics object created in this class, so all layers are composited,
        /// scaled and anti-aliased the same way. Changing one of these three settings changes every
        /// screen, icon and cached image produced here.
        /// </summary>
        private static CompositingQuality CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
        private static InterpolationMode InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        private static SmoothingMode SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        /// <summary>
        /// Receives the out flag of every TVTools.DownloadImageSerie call. The flag is never read
        /// here, and because the field is shared, it only ever holds the result of the last
        /// download.
        /// </summary>
        private static bool DummyBool = false;

        #region Persons       - Genere FicheActeur -
        /// <summary>
        /// Builds the full screen of one person: background, overview text, photo and name. Returns
        /// null when BaseDeDonnees has no such person. As side effects it may store a fetched
        /// overview in the database and write two cached photo PNGs.
        /// </summary>
        public static Image MakeScreenFilmPerson(int idPerson)
        {
            // The result is checked by Id below. An Id of 0 or less means nothing was found, and
            // the method then returns a null bitmap without drawing anything.
            PersonClass unePerson = BaseDeDonnees.Person_Find(idPerson);
            Bitmap BitmapBase = null;
            if (unePerson.Id > 0)                                           // we found it
            {
                // The canvas is created only for a found person. DrawBase is disposed at the end
                // of the block, while the bitmap itself is handed to the caller, who owns and
                // disposes it.
                BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
                Graphics DrawBase = Graphics.FromImage(BitmapBase);
                DrawBase.CompositingQuality = CompositingQuality;
                DrawBase.InterpolationMode = InterpolationMode;
                DrawBase.SmoothingMode = SmoothingMode;
                // Clearing to Transparent leaves alpha at 0 wherever no layer is drawn on the
                // 32-bit ARGB canvas.
                DrawBase.Clear(Color.Transparent);

                Image SubImage = null;

            //--
            //Background
                SubImage = GenereBackground(Templates.ScreenPerson.Effects, 1920, 1080);
                // GenereBackground builds the layer from the ScreenPerson effects: either a
                // template image or a blank canvas, then a frame. It is stretched over the whole
                // 1920x1080 canvas and disposed right after drawing.
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, 0, 0, 1920, 1080);                       // we draw our background on screen
                    SubImage.DisposeAndNull();
                    SubImage = null;
                }
            //-- 
            //Info

                string Texte = "";
                // A null Overview means none was ever looked up. Tools.GetOverviewFromPerson
                // supplies one, and it is written back to the person and saved with Person_Update
                // so later screens reuse it. An empty string is not null, so it is kept as is and
                // never looked up again.
                if (unePerson.Overview == null)                                       // search of the different language if not exist
                {
                    Texte = Tools.GetOverviewFromPerson(unePerson);
                    unePerson.Overview = Texte;
                    BaseDeDonnees.Person_Update(unePerson, false);
                }
                else
                {
                    Texte = unePerson.Overview;
                }
                // Every backslash is removed from the overview before layout, so the drawn text
                // never contains one.
                Texte = Texte.Replace("\\", "");
                Texte = Texte.Replace("\\\"", "\"");

                SubImage = MakeImageTextInfo(Texte, Templates.ScreenPerson.Info);
                if (SubImage != null)
                {
                    // Any exception while drawing the overview is swallowed, so a bad text layer
                    // does not stop the photo and name layers from being drawn.
                    try
                    {
                        // Info.X and Info.Y give the center of the text block. For example, with
                        // Info.X = 960 and an 800-pixel-wide text image, the left edge is 960 -
                        // 400 = 560.
                        DrawBase.DrawImage(SubImage, Templates.ScreenPerson.Info.X - (SubImage.Width / 2), Templates.ScreenPerson.Info.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);    // we draw the text of information of the person on screen
                    }
                    catch
                    {
                    }
                    SubImage.DisposeAndNull();
                    SubImage = null;
                }
            //-- 
            //Image of Person
                Photo   PersonPhoto = null;
                // Person photos are cached per TMDb person id as Person_Image_<id>.png in the
                // people export folder. When that file exists it is loaded directly, and the
                // download, the effects and the name-overlay variant are all skipped.
                if (!Fichiers.Exists(Init.FolderCacheExportPeopleFilms + "\\Person_Image_" + unePerson.Person.Id.ToString() + ".png"))
                {
                    // MakeImagePerson downloads the HD profile picture, or falls back to the
                    // template's default image. It applies the ScreenPerson.Image effects and
                    // size, and hands back null if anything throws.
                    Dessin.MakeImagePerson(out PersonPhoto, unePerson.Person.ProfilePath);
                    if (PersonPhoto != null && PersonPhoto.Image != null)
                    {
                        PersonPhoto.Save(Init.FolderCacheExportPeopleFilms + "\\Person_Image_" + unePerson.Person.Id.ToString() + ".png", ImageFormat.Png);
                    //Save the same image with the name of person
                        Image ImageWithText = MakeImageTextInfo(unePerson.Person.Name, Templates.ScreenPerson.Name);
                        // A second copy with the name centered on it is saved as
                        // Person_Image_Sel_<id>.png. For example, a 300x450 photo and a 280x60
                        // name image put the name at (10, 195). AddImageToAnother draws into
                        // TempoBitmap and returns that same object, so ImageWithText and
                        // TempoBitmap now refer to one bitmap.
                        Bitmap TempoBitmap = new Bitmap(PersonPhoto.Image);
                        ImageWithText = Dessin.AddImageToAnother(TempoBitmap, ImageWithText, (PersonPhoto.Image.Width / 2) - ImageWithText.Width / 2, (PersonPhoto.Image.Height / 2) -(ImageWithText.Height / 2), 0, 0);
                        ImageWithText.Save(Init.FolderCacheExportPeopleFilms + "\\Person_Image_Sel_" + unePerson.Person.Id.ToString() + ".png", ImageFormat.Png);
                        ImageWithText.DisposeAndNull();
                        ImageWithText = null;
                        TempoBitmap.DisposeAndNull();
                    }
                }
                else
                {
                    // On a cache hit, the stored PNG already has its effects and size applied, so
                    // it is drawn as it is.
                    PersonPhoto = new Photo(Init.FolderCacheExportPeopleFilms + "\\Person_Image_" + unePerson.Person.Id.ToString() + ".png");
                }
                PersonPhoto.DrawImage(DrawBase, Templates.ScreenPerson.Image.X, Templates.ScreenPerson.Image.Y);       // we draw the images of actor on screen
                PersonPhoto.DisposeAndNull();
                SubImage.DisposeAndNull();
                SubImage = null;


            //-- 
            //Name

                SubImage = MakeImageTextInfo(unePerson.Person.Name, Templates.ScreenPerson.Name);
                // The name is drawn last, so it sits above both the photo and the overview text.
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, Templates.ScreenPerson.Name.X - (SubImage.Width / 2), Templates.ScreenPerson.Name.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);      // we draw the Name of the person on screen
                    SubImage.DisposeAndNull();
                    SubImage = null;
                }
            //--

                DrawBase.Dispose();
            }

            // Null when no person was found; otherwise the caller owns and must dispose the
            // returned bitmap.
            return BitmapBase;
        }
        #endregion

        #region Video       - Genere FicheFilm -
        /// <summary>
        /// Builds the main film screen. Layers are drawn in order, so later ones (title, year,
        /// tagline, stream badges, genre stamps, stars) cover earlier ones (wallpaper, fanart,
        /// poster). The Video passed in is modified: an empty BackdropPathSelect or
        /// PosterPathSelect is filled with the first path in its list.
        /// </summary>
        public static Image MakeScreenVideo(Video LaVideo)
        {
            Image SubImage = null;
            Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);
            //-- 
            //Wallpaper
            if (Templates.ScreenFilms.Wallpaper != null)
            {
                // The wallpaper path is relative to Templates.PathTemplate. ImageFromFile returns
                // null for a missing or unreadable file, and the layer is then simply skipped.
                SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Wallpaper);
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, 0, 0, 1920, 1080);                       // we draw our background on screen
                    SubImage.DisposeAndNull();
                    SubImage = null;
                }
            }
            //-- 
            //BackdropPath
            if ((LaVideo.BackdropPathSelect == null) && (LaVideo.BackdropPath != null) && (LaVideo.BackdropPath.Count > 0))
            {
                // When no backdrop has been chosen, the first one in the list becomes the
                // selection and stays stored on the video object, so later screens use the same
                // picture.
                LaVideo.BackdropPathSelect = LaVideo.BackdropPath[0];
            }
            if (LaVideo.BackdropPathSelect != null)
            {
            //Fanart
            // the background image and not the primary pure form thumb !!
                TMDb.DownloadImageFilms_HD(LaVideo.BackdropPathSelect, TMDb.TypeImageTMDb.Backdrop, 0, 0);
                // The backdrop is read from the HD film cache after DownloadImageFilms_HD, with
                // the forward slashes of the stored path turned into Windows separators.
                Photo BackDropPath = new Photo(Init.FolderCacheFilmsHD + "\\" + LaVideo.BackdropPathSelect.Replace("/", "\\"));
                // EffectsApply on a Photo works in place. Because both sizes are nonzero, it first
                // resizes to the FanArt width and height, then adds background, frame, rotation,
                // perspective and reflection before the photo is drawn at the template point.
                EffectsApply(BackDropPath, Templates.ScreenFilms.FanArt.Effects, Templates.ScreenFilms.FanArt.Width, Templates.ScreenFilms.FanArt.Height);
                BackDropPath.DrawImage(DrawBase, Templates.ScreenFilms.FanArt.X, Templates.ScreenFilms.FanArt.Y); // we draw the background image
                BackDropPath.DisposeAndNull();
            }
            //-- 
            //Poster
            //
            if ((LaVideo.PosterPathSelect == null) && (LaVideo.PosterPath != null) && (LaVideo.PosterPath.Count > 0))
            {
                LaVideo.PosterPathSelect = LaVideo.PosterPath[0];
            }
            // Same selection rule as the backdrop: the first poster becomes the stored selection
            // when none is chosen. It is then downloaded, run through the Poster effects and
            // drawn.
            if (LaVideo.PosterPathSelect != null)
            {
                TMDb.DownloadImageFilms_HD(LaVideo.PosterPathSelect, TMDb.TypeImageTMDb.Poster, 0, 0);
                Photo PosterPath = new Photo(Init.FolderCacheFilmsHD + "\\" + LaVideo.PosterPathSelect.Replace("/", "\\"));
                EffectsApply(PosterPath, Templates.ScreenFilms.Poster.Effects, Templates.ScreenFilms.Poster.Width, Templates.ScreenFilms.Poster.Height);
                PosterPath.DrawImage(DrawBase, Templates.ScreenFilms.Poster.X, Templates.ScreenFilms.Poster.Y); // we draw the the primary pure form thumb/Poster
                PosterPath.DisposeAndNull();
            }
            //-- 
            //Name
            string Texte = "";
            // The title falls back to the file name when no title is stored. Both are trimmed, so
            // surrounding spaces do not shift the centered text.
            if (LaVideo.Title != null){Texte = LaVideo.Title.Trim();} else {Texte = LaVideo.NameFile.Trim();}

            // MakeImageTextInfo always returns a bitmap, even for empty text, which is why the
            // title is drawn without a null check.
            SubImage = MakeImageTextInfo(Texte, Templates.ScreenFilms.Title);
            DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Title.X - (SubImage.Width / 2), Templates.ScreenFilms.Title.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);      // we draw the Name of the movie on screen
            SubImage.DisposeAndNull();
            SubImage = null;

            //-- 
            //Year
            if ((LaVideo.ReleaseDate != null) && (LaVideo.ReleaseDate != new DateTime()))
            {
                // The year is drawn only when the date is neither null nor the default DateTime
                // value, so an unset date does not print year 1.
                DateTime LaDate = (DateTime) LaVideo.ReleaseDate;
                SubImage = MakeImageTextInfo(LaDate.Year.ToString(), Templates.ScreenFilms.Year);
                DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Year.X - (SubImage.Width / 2), Templates.ScreenFilms.Year.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);      // we draw the year of the movie on screen
                SubImage.DisposeAndNull();
                SubImage = null;
            }

            //-- 
            //Tagline
            if ((LaVideo.Tagline != null) && (LaVideo.Tagline != ""))
            {
                // The tagline is drawn only when it is neither null nor empty.
                SubImage = MakeImageTextInfo(LaVideo.Tagline, Templates.ScreenFilms.Tagline);
                DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Tagline.X - (SubImage.Width / 2), Templates.ScreenFilms.Tagline.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);      // we draw the tagline of the movie on screen
                SubImage.DisposeAndNull();
                SubImage = null;
            }

            //-- 
            //Streams
            int X = 0;
            int Y = 0;
            // Stream badges use only the first video stream: its Format picks the codec badge, its
            // size picks the resolution badge, and its duration is the fallback for the time text.
            // Any further video streams are not drawn.
            SubImage.DisposeAndNull();
            SubImage = null;
            if ((LaVideo.InfosVideo != null) && (LaVideo.InfosVideo.Videos != null) && (LaVideo.InfosVideo.Videos.Count > 0))
            {
                X = Templates.ScreenFilms.Streams.StreamVideo.Format.X;
                Y = Templates.ScreenFilms.Streams.StreamVideo.Format.Y;
                // The badge file is Videos\<Format>.png, taken straight from the stream's Format
                // string. A format with no matching PNG in the template draws no codec badge.
                SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\" + LaVideo.InfosVideo.Videos[0].Format + ".png");
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                }

                X = Templates.ScreenFilms.Streams.StreamVideo.Size.X;
                Y = Templates.ScreenFilms.Streams.StreamVideo.Size.Y;

                int H = LaVideo.InfosVideo.Videos[0].Height;
                int W = LaVideo.InfosVideo.Videos[0].Width;

                // The resolution badge is considered only when both width and height are nonzero.
                if ((LaVideo.InfosVideo.Videos[0].Width != 0) && (LaVideo.InfosVideo.Videos[0].Height != 0))
                {
                    // Ratio is compared for exact equality with 16.0/9.0. Both 1920x1080 and
                    // 1280x720 divide to exactly that double, while 1920x800 gives 2.4 and counts
                    // as non-16:9.
                    double Ratio = (double)LaVideo.InfosVideo.Videos[0].Width / (double)LaVideo.InfosVideo.Videos[0].Height;

                    SubImage.DisposeAndNull();
                    SubImage = null;

                    // Badges are tried from highest to lowest, and a badge whose PNG fails to load
                    // lets the next test run. Since && binds tighter than ||, this test is true
                    // for a 16:9 picture of at least 1920x1080, for a non-16:9 picture wider than
                    // 1280, or for any height above 817. Example: 1920x1080 gives 1080.png, but
                    // 1280x720 fails because it is 16:9 and 720 is not above 817.
                    if ((((Ratio == (16.0 / 9.0)) && (W >= 1920) && (H >= 1080)) || ((Ratio != (16.0 / 9.0)) && (W > 1280) || (H > 817))))
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\1080.png");
                    }
                    if (SubImage == null)
                    {
                        // The 720 badge covers a 16:9 picture of at least 1280x720, a non-16:9
                        // picture wider than 720 and taller than 544, or any width of 1280 or
                        // more. Example: 1280x720 gives 720.png, while 720x576 (ratio 1.25) fails
                        // because 720 is not above 720.
                        if ((((Ratio == (16.0 / 9.0)) && (W >= 1280) && (H >= 720)) || ((Ratio != (16.0 / 9.0)) && (W > 720) && (H > 544)) || (W >= 1280)))
                        {
                            SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\720.png");
                        }
                    }
                    // The remaining cases fall through by size. 720x576 reaches 576.png; 640x480
                    // gets 480.png because both sides exceed 320x240; 320x240 ends at 288.png
                    // because both dimensions are simply nonzero.
                    if ((SubImage == null) && (H >= 576))
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\576.png");
                    }
                    if ((SubImage == null) && ((W > 320) && (H > 240)))
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\480.png");
                    }
                    if ((SubImage == null) && ((W != 0) && (H != 0)))
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\288.png");
                    }
                    if (SubImage != null)
                    {
                        // A drawing failure is swallowed and the badge disposed, so the rest of
                        // the screen still renders.
                        try
                        {
                            DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                            SubImage.DisposeAndNull();
                            SubImage = null;
                        }
                        catch
                        {
                            SubImage.DisposeAndNull();
                            SubImage = null;
                        }
                    }
                }

                X = Templates.ScreenFilms.Streams.StreamVideo.Duration.X;
                Y = Templates.ScreenFilms.Streams.StreamVideo.Duration.Y;
                // The duration badge is drawn first and then reused as the text box. The time is
                // written centered inside the badge's rectangle, made 3 pixels taller than the
                // badge.
                SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\duration.png");
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);

                    string Text = "";
                    // The container duration is preferred; when it is 0, the first video stream's
                    // duration is used instead. Both are converted to text by
                    // ToolsVideo.SecondesToTimecode_HMM.
                    if (LaVideo.InfosVideo.GeneralInfo.DurationS != 0)
                    {
                        Text = ToolsVideo.SecondesToTimecode_HMM(LaVideo.InfosVideo.GeneralInfo.DurationS);
                    }
                    else
                    {
                        Text = ToolsVideo.SecondesToTimecode_HMM(LaVideo.InfosVideo.Videos[0].DurationS);
                    }
            // if it's a Multi CD we take the duration of all the movie
                    MultiCD unMultiCD = BaseDeDonnees.Find_MultiCD(LaVideo);
                    // When the multi-CD entry found for this video lists this file's num, the
                    // shown time becomes the entry's DurationSTotal. The MultiCD stamp is then
                    // drawn centered on its template point and stretched to the template width and
                    // height.
                    if ((unMultiCD != null) && (unMultiCD.Nums.Contains(LaVideo.num)))
                    {
                        Text = ToolsVideo.SecondesToTimecode_HMM(unMultiCD.DurationSTotal);
            // we draw new "MultiCD" image
                        Image MultiCDImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.MultiCD.Image);

                        if (MultiCDImage != null)
                        {
                            DrawBase.DrawImage(MultiCDImage, Templates.ScreenFilms.MultiCD.X - (MultiCDImage.Width / 2), Templates.ScreenFilms.MultiCD.Y - (MultiCDImage.Height / 2), Templates.ScreenFilms.MultiCD.Width, Templates.ScreenFilms.MultiCD.Height);

                            MultiCDImage.DisposeAndNull();
                            MultiCDImage = null;
                        }
                    }
            
                    // The text rectangle is the badge's own rectangle: top-left is the center
                    // minus half the badge size, so the text and the badge share one box.
                    int x = X - (SubImage.Width / 2);
                    int y = Y - (SubImage.Height / 2);
                    int ikebox = SubImage.Width;
                    int iheight = SubImage.Height + 3;

            // Draw Text
                    PrivateFontCollection pfc = new PrivateFontCollection();
                    // A fresh font collection is loaded from the template folder on every call and
                    // disposed at the end of this block; the font is built from the name of a
                    // family found in it.
                    pfc = ChargeFonts();
                    //find index of font
                    FontStyle aqFontStyle = FontStyle.Regular;
                    // Style names are matched without regard to case, and an unknown style keeps
                    // Regular.
                    switch (Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Style.ToUpper())
                    {
                        case "REGULAR": aqFontStyle = FontStyle.Regular;
                            break;
                        case "BOLD": aqFontStyle = FontStyle.Bold;
                            break;
                        case "ITALIC": aqFontStyle = FontStyle.Italic;
                            break;
                        case "STRIKEOUT": aqFontStyle = FontStyle.Strikeout;
                            break;
                        case "UNDERLINE": aqFontStyle = FontStyle.Underline;
                            break;
                    }
                    // FindIndexFont looks for the exact family name first, then for its first
                    // word. The family found there, the template point size and the style together
                    // build the font.
                    System.Drawing.Font aqFont = new System.Drawing.Font(pfc.Families[FindIndexFont(pfc, Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Font)].Name, (float)Templates.ScreenFilms.Streams.StreamVideo.FontDuration.FontSize, aqFontStyle);
                    // Colors are hex strings such as "#FFFFFFFF", parsed into a 32-bit value with
                    // alpha first. "#80000000" is half-transparent black, and a six-digit value
                    // leaves alpha at 0, so the text drawn with it is invisible.
                    SolidBrush aqBrush = new SolidBrush(Color.FromArgb(int.Parse(Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Color.Replace("#", ""), NumberStyles.AllowHexSpecifier)));

                    SolidBrush GrayBurushbrush = new SolidBrush(Color.FromArgb(int.Parse(Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Shadow_Color.Replace("#", ""), NumberStyles.AllowHexSpecifier)));

                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    // The shadow rectangle is the text rectangle moved by Shadow_X and Shadow_Y.
                    // It is drawn first, so the main text lands on top of it.
                    Rectangle aqRectangleGray = new Rectangle(x + Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Shadow_X, y + Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Shadow_Y, ikebox, iheight);
                    Rectangle aqRectangle = new Rectangle(x, y, ikebox, iheight);

                    DrawBase.DrawString(Text, aqFont, GrayBurushbrush, aqRectangleGray, stringFormat);
                    DrawBase.DrawString(Text, aqFont, aqBrush, aqRectangle, stringFormat);

                    SubImage.DisposeAndNull();
                    SubImage = null;
                    pfc.Dispose();
                    aqBrush.Dispose();
                    GrayBurushbrush.Dispose();
                    aqFont.Dispose();
                    stringFormat.Dispose();
                }
            }

            // Audio icons are drawn in three separate passes (channels, languages, formats). Each
            // pass starts at its own template point and moves by IncPosition per audio track in
            // the template Direction.
            X = Templates.ScreenFilms.Streams.StreamAudio.Channels.X;
            Y = Templates.ScreenFilms.Streams.StreamAudio.Channels.Y;
            if ((LaVideo.InfosVideo != null) && (LaVideo.InfosVideo.Audios != null))
            {
                int i = 0;
                while (i < LaVideo.InfosVideo.Audios.Count)
                {
                    // A channel count of -1 or less draws no icon, but the position still advances
                    // below. This keeps the channel, flag and format icons of one track at the
                    // same step index in all three rows.
                    if (LaVideo.InfosVideo.Audios[i].Channels > -1)
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + @"\Audios\" + LaVideo.InfosVideo.Audios[i].Channels.ToString() + ".png");
                        if (SubImage != null)
                            DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }
                    // Direction is matched case-sensitively. With a start X of 1200, "Right" and
                    // an IncPosition of 60, the tracks are drawn at 1200, 1260 and 1320. Any other
                    // string leaves X and Y unchanged, so all icons land on one point.
                    switch (Templates.ScreenFilms.Streams.StreamAudio.Direction)
                    {
                        case "Left":
                            X -= Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        case "Right":
                            X += Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        case "Up":
                            Y -= Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        case "Down":
                            Y += Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        default:
                            break;
                    }
                    i++;
                }
            }
            SubImage.DisposeAndNull();
            SubImage = null;

            X = Templates.ScreenFilms.Streams.StreamAudio.Languages.X;
            Y = Templates.ScreenFilms.Streams.StreamAudio.Languages.Y;
            if ((LaVideo.InfosVideo != null) && (LaVideo.InfosVideo.Audios != null))
            {
                int i = 0;
                while (i < LaVideo.InfosVideo.Audios.Count)
                {
                    // The flag file name is the translator's language identifier, with "zh-CN"
                    // shortened to "cn". GetShortCountry matches the track language against the
                    // English names of installed cultures. Only when it finds a match is the
                    // identifier used and Flags\<id>.png drawn; otherwise this track gets no flag.
                    string Extract2 = RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifier(LaVideo.InfosVideo.Audios[i].Language);
                    if (Extract2 == "zh-CN"){Extract2 = "cn";}
                    string Extract = GetShortCountry(LaVideo.InfosVideo.Audios[i].Language);
                    if (Extract != "") Extract = Extract2;
                    if (Extract != "")
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + @"\Flags\" + Extract + ".png");
                        if (SubImage != null)
                        {
                            DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                            SubImage.DisposeAndNull();
                            SubImage = null;
                        }
                    }
                    switch (Templates.ScreenFilms.Streams.StreamAudio.Direction)
                    {
                        case "Left":
                            X -= Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        case "Right":
                            X += Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        case "Up":
                            Y -= Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        case "Down":
                            Y += Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        default:
                            break;
                    }
                    i++;
                }
            }
            SubImage.DisposeAndNull();
            SubImage = null;

            X = Templates.ScreenFilms.Streams.StreamAudio.Format.X;
            Y = Templates.ScreenFilms.Streams.StreamAudio.Format.Y;
            if ((LaVideo.InfosVideo != null) && (LaVideo.InfosVideo.Audios != null))
            {
                int i = 0;
                while (i < LaVideo.InfosVideo.Audios.Count)
                {
                    // Format icons are looked up by the raw audio Format string, in the same
                    // Audios folder as the channel icons.
                    SubImage = ImageFromFile(Templates.PathTemplate + @"\Audios\" + LaVideo.InfosVideo.Audios[i].Format + ".png");
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }
                    switch (Templates.ScreenFilms.Streams.StreamAudio.Direction)
                    {
                        case "Left":
                            X -= Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        case "Right":
                            X += Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        case "Up":
                            Y -= Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        case "Down":
                            Y += Templates.ScreenFilms.Streams.StreamAudio.IncPosition;
                            break;
                        default:
                            break;
                    }
                    i++;
                }
            }
            SubImage.DisposeAndNull();
            SubImage = null;



            //-- 
            //Genres
            X = Templates.ScreenFilms.Genres.Start.X;
            // Genre stamps are placed by their top-left corner, unlike the centered stream icons.
            // The position advances only when a stamp image actually loaded.
            Y = Templates.ScreenFilms.Genres.Start.Y;
            // A _3D value greater than 0 adds the 3D stamp. Adult adds its stamp next, one step
            // further along the Genres direction when both are present.
            if (LaVideo._3D > 0)
            {
                SubImage = ImageFromFile(Templates.PathTemplate + @"\" + Templates.ScreenFilms.Genres.ThreeD);
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, X, Y, SubImage.Width, SubImage.Height);
                    SubImage.DisposeAndNull();
                    SubImage = null;

                    switch (Templates.ScreenFilms.Genres.Direction)
                    {
                        case "Left":
                            X -= Templates.ScreenFilms.Genres.IncPosition;
                            break;
                        case "Right":
                            X += Templates.ScreenFilms.Genres.IncPosition;
                            break;
                        case "Up":
                            Y -= Templates.ScreenFilms.Genres.IncPosition;
                            break;
                        case "Down":
                            Y += Templates.ScreenFilms.Genres.IncPosition;
                            break;
                        default:
                            break;
                    }
                }
            }
            if (LaVideo.Adult == true)
            {
                SubImage = ImageFromFile(Templates.PathTemplate + @"\" + Templates.ScreenFilms.Genres.Adult);
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, X, Y, SubImage.Width, SubImage.Height);
                    SubImage.DisposeAndNull();
                    SubImage = null;

                    switch (Templates.ScreenFilms.Genres.Direction)
                    {
                        case "Left":
                            X -= Templates.ScreenFilms.Genres.IncPosition;
                            break;
                        case "Right":
                            X += Templates.ScreenFilms.Genres.IncPosition;
                            break;
                        case "Up":
                            Y -= Templates.ScreenFilms.Genres.IncPosition;
                            break;
                        case "Down":
                            Y += Templates.ScreenFilms.Genres.IncPosition;
                            break;
                        default:
                            break;
                    }
                    SubImage.DisposeAndNull();
                    SubImage = null;
                }
            }

            //-- 
            //Notation
            SubImage = Notation(LaVideo.VoteAverage);
            // Notation returns null for a rating of 0 or less, or when a star image is missing,
            // and then no stars are drawn. The strip is centered on Stars_Position X and Y, parsed
            // with the en-US format.
            if (SubImage != null)
            {
                DrawBase.DrawImage(SubImage, int.Parse(Templates.ScreenFilms.Stars.Stars_Position.X, cultureNumberFormat) - (SubImage.Width / 2), int.Parse(Templates.ScreenFilms.Stars.Stars_Position.Y, cultureNumberFormat) - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                SubImage.DisposeAndNull();
                SubImage = null;
            }


            // Only the Graphics is disposed here; the caller owns the returned bitmap.
            DrawBase.Dispose();
            return BitmapBase;
        }
        #endregion

        /// <summary>
        /// Writes files instead of returning an image. It saves a base page
        /// PersonBase_Film_&lt;id&gt;.jpg, and for each exported cast or crew member a plain icon
        /// PNG, a labelled icon PNG, and that person's own sheet through GenereFichePersonne.
        /// Nothing is produced when no credits are found.
        /// </summary>
        public static void MakeScreenFilmPersonsAndPersonInFilm(Video LaVideo)
        {
            MovieCreditsClass unCredit = null;

            // Credits are looked up only when _ManualInfos is 0; otherwise unCredit stays null and
            // the method draws and saves nothing.
            if(LaVideo.Extra._ManualInfos == 0)
            {
                unCredit = BaseDeDonnees.FindCredits((int)LaVideo.Id);
            }
            Image SubImage = null;
            Bitmap BitmapBase = null;
            // Cast and Crew are combined with |, so the page is made when either list exists.
            if ((unCredit != null) && (unCredit.Credits != null) && ((unCredit.Credits.Cast != null) | (unCredit.Credits.Crew != null)))  // we have the list of the actors
            {//on ne feras la fiche que si le film à des acteurs !!!
            //we created the cast of actor of our film
                Graphics DrawBase = null;

            // We generate the screen of the list of actor
                    BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
                    DrawBase = Graphics.FromImage(BitmapBase);
                    DrawBase.CompositingQuality = CompositingQuality;
                    DrawBase.InterpolationMode = InterpolationMode;
                    DrawBase.SmoothingMode = SmoothingMode;
                    DrawBase.Clear(Color.Transparent);

            //-- 
            //Wallpaper
                    if (Templates.ScreenFilms.PageInfoPerson.Wallpaper != null)
                    {
                        // The wallpaper is drawn over the full canvas; its path is relative to the
                        // template folder.
                        SubImage = ImageFromFile(Templates.PathTemplate + @"\" + Templates.ScreenFilms.PageInfoPerson.Wallpaper);
                        DrawBase.DrawImage(SubImage, 0, 0, 1920, 1080);                       // we draw our background on screen
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }
            //-- 
            //BackdropPath
                    if ((LaVideo.BackdropPathSelect == null) && (LaVideo.BackdropPath != null) && (LaVideo.BackdropPath.Count > 0))
                    {
                        LaVideo.BackdropPathSelect = LaVideo.BackdropPath[0];
                    }
                    // Backdrop handling matches the main film screen, but uses the PageInfoPerson
                    // fanart position, size and effects.
                    if (LaVideo.BackdropPathSelect != null)
                    {
            //Fanart
                // the background image and not the primary pure form thumb !!
                        TMDb.DownloadImageFilms_HD(LaVideo.BackdropPathSelect, TMDb.TypeImageTMDb.Backdrop, 0, 0);
                        Photo BackDropPath = new Photo(Init.FolderCacheFilmsHD + "\\" + LaVideo.BackdropPathSelect.Replace("/", "\\"));
                        EffectsApply(BackDropPath, Templates.ScreenFilms.PageInfoPerson.FanArt.Effects, Templates.ScreenFilms.PageInfoPerson.FanArt.Width, Templates.ScreenFilms.PageInfoPerson.FanArt.Height);
                        BackDropPath.DrawImage(DrawBase, Templates.ScreenFilms.PageInfoPerson.FanArt.X, Templates.ScreenFilms.PageInfoPerson.FanArt.Y); // we draw the background image
                        BackDropPath.DisposeAndNull();
                    }
            //-- 
            //Name
                    string Texte = "";
                    if (LaVideo.Title != null) { Texte = LaVideo.Title.Trim(); } else { Texte = LaVideo.NameFile.Trim(); }

                    SubImage = MakeImageTextInfo(Texte, Templates.ScreenFilms.PageInfoPerson.Title);
                    DrawBase.DrawImage(SubImage, Templates.ScreenFilms.PageInfoPerson.Title.X - (SubImage.Width / 2), Templates.ScreenFilms.PageInfoPerson.Title.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);      // we draw the Name of the movie on screen
                    SubImage.DisposeAndNull();
                    SubImage = null;
            //-- 
            //On sauvegarde l'image fond
                    string NomFichier = Init.FolderCacheExportPeopleFilms + "\\PersonBase_Film_" + LaVideo.Id.ToString() + ".jpg";
                    // The base page is saved once per film as JPEG, which keeps no alpha channel,
                    // and the bitmap is disposed right away. The person icons below are separate
                    // files.
                    BitmapBase.Save(NomFichier, ImageFormat.Jpeg);
                    BitmapBase.DisposeAndNull();
                    DrawBase.Dispose();

            // we generate the name of actors of this movie
                bool ExportOnlyPersonPicture = Init.ExportOptions.GetAttributeValue("ExportOnlyPersonPicture") != "True";
                // ExportOnlyPersonPicture is true when the option is anything other than "True";
                // in that case people without a profile picture get the template icon, otherwise
                // they are skipped. MaxPersonExport must parse as an integer; 0 becomes 99999999,
                // which acts as no limit.
                int MaxPersonExport = int.Parse(Init.ExportOptions.GetAttributeValue("MaxPersonExport"));
                if (MaxPersonExport == 0){MaxPersonExport = 99999999;}
                // The counter counts only people actually exported, meaning those with an image.
                // It is reset before the crew, so cast and crew can each reach MaxPersonExport on
                // their own.
                int CompteurActeur = 0;
                if ((unCredit != null) && (unCredit.Credits != null) && (unCredit.Credits.Cast.Count > 0))// actor of movie
                {
                    int i;
                    for (i = 0; i < unCredit.Credits.Cast.Count; i++)               //Search the effects cast with image
                    {
                        Image ActorImage = null;
                        if (unCredit.Credits.Cast[i].ProfilePath != null)
                        {
                            // The profile picture is downloaded into the HD people cache first.
                            // The local path is FolderCachePeopleHD followed by the profile path
                            // with slashes turned into backslashes.
                            TMDb.DownloadImagePerson_HD(unCredit.Credits.Cast[i].ProfilePath, TMDb.TypeImageTMDb.Profile);
                            ActorImage = ImageFromFile(Init.FolderCachePeopleHD + unCredit.Credits.Cast[i].ProfilePath.Replace("/", "\\"));
                        }
                        else
                        {
                            if (ExportOnlyPersonPicture == true)
                            {
                                ActorImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.PageInfoPerson.Icons.Image);
                            }
                        }

                        // People with neither a profile picture nor the fallback icon are skipped
                        // entirely, including their person sheet.
                        if(ActorImage != null)          // only persons with an image
                        {
                        //I crates the screen of every Person !
                            GenereFichePersonne(unCredit.Credits.Cast[i].Id);                       // we create the picture arround the card

                            SubImage.DisposeAndNull();
                            SubImage = null;
                            // The icon is scaled so its longer side equals the larger of
                            // Icons.Width and Icons.Height; for example, a 500x750 profile with
                            // 200x300 icons becomes 200x300. Each step copies into a new Bitmap
                            // and disposes the previous one, so only one copy stays alive.
                            SubImage = ResizeImage(ActorImage, Math.Max(int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Width), int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Height)));
                            ActorImage.DisposeAndNull();
                            ActorImage = null;
                            ActorImage = new Bitmap(SubImage);
                            SubImage.DisposeAndNull();
                            SubImage = null;
                            // EffectsApply disposes the image it receives and returns a new one.
                            // That is why ActorImage is replaced by a copy of the result rather
                            // than reused.
                            SubImage = EffectsApply(ActorImage, Templates.ScreenFilms.Actors.BasePerson.Effects);
                            ActorImage.DisposeAndNull();
                            ActorImage = null;
                            ActorImage = new Bitmap(SubImage);
                            SubImage.DisposeAndNull();
                            SubImage = null;

                            // ActorImageSel becomes the labelled variant, while the plain icon
                            // stays in ActorImage for the unlabelled file saved further down.
                            Image ActorImageSel = new Bitmap(ActorImage);
                            DrawBase = Graphics.FromImage(ActorImageSel);
                            DrawBase.CompositingQuality = CompositingQuality;
                            DrawBase.InterpolationMode = InterpolationMode;
                            DrawBase.SmoothingMode = SmoothingMode;

                            Image ImageText1 = MakeImageTextInfo(unCredit.Credits.Cast[i].Name, Templates.ScreenFilms.PageInfoPerson.Name);
                            // Name and role are centered on the icon and then shifted by the
                            // template offsets. For a 200x300 icon, a 180x40 name image and Name.Y
                            // = 120, the top edge is 150 - 20 + 120 = 250.
                            DrawBase.DrawImage(ImageText1, ActorImageSel.Width / 2 - ImageText1.Width / 2 + Templates.ScreenFilms.PageInfoPerson.Name.X, ActorImageSel.Height / 2 - ImageText1.Height / 2 + Templates.ScreenFilms.PageInfoPerson.Name.Y, ImageText1.Width, ImageText1.Height);     // we draw the name on screen
                            ImageText1.DisposeAndNull();
                            ImageText1 = null;

                            Image ImageText2 = MakeImageTextInfo(unCredit.Credits.Cast[i].Character, Templates.ScreenFilms.PageInfoPerson.Role);
                            DrawBase.DrawImage(ImageText2, ActorImageSel.Width / 2 - ImageText2.Width / 2 + Templates.ScreenFilms.PageInfoPerson.Role.X, ActorImageSel.Height / 2 - ImageText2.Height / 2 + Templates.ScreenFilms.PageInfoPerson.Role.Y, ImageText2.Width, ImageText2.Height);     // we draw the Character image on screen
                            ImageText2.DisposeAndNull();
                            ImageText2 = null;

                            // The labelled icon is resized to the same longest side and saved as
                            // ..._Sel_Index_<i>.png. Here i is the position in the cast list, not
                            // the export count, so skipped people leave gaps in the numbering.
                            SubImage = ResizeImage(ActorImageSel, Math.Max(int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Width), int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Height)));       //+200 persons selected
                            SubImage.Save(Init.FolderCacheExportPeopleFilms + "\\Film_" + LaVideo.Id.ToString() + "_PersonCast_" + unCredit.Credits.Cast[i].Id.ToString() + "_Sel_Index_" + i.ToString() + ".png", ImageFormat.Png);
                            ActorImageSel.DisposeAndNull();
                            ActorImageSel = null;
                            SubImage.DisposeAndNull();
                            SubImage = null;
                            DrawBase.Dispose();

                            Image ImageBase = ResizeImage(ActorImage, Math.Max(int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Width), int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Height)));
                            // While the progress window is open, it is given a separate copy of
                            // the current icon and the name of the person being processed.
                            if (Scanne.FenetreInfo != null)
                            {
                                if (ImageBase != null){Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new System.Drawing.Bitmap(ImageBase);}
                                Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Creating the screen for:") + unCredit.Credits.Cast[i].Name;
                            }
                            ActorImage.DisposeAndNull();
                            ActorImage = null;
                            // The unlabelled icon is saved as ..._Index_<i>.png next to its _Sel_
                            // variant. Both names are built from the film id, the person id and
                            // the cast index.
                            ImageBase.Save(Init.FolderCacheExportPeopleFilms + "\\Film_" + LaVideo.Id.ToString() + "_PersonCast_" + unCredit.Credits.Cast[i].Id.ToString() + "_Index_" + i.ToString() + ".png", ImageFormat.Png);
                            ImageBase.DisposeAndNull();
                            ImageBase = null;

                            CompteurActeur ++;
                            // Export of the cast stops once MaxPersonExport people have been
                            // written.
                            if(CompteurActeur == MaxPersonExport)
                            {
                                break;
                            }
                        }
                    }
                }

                CompteurActeur = 0;
                // Crew export is skipped only when DontCareCrews is exactly "True".
                if (Init.ExportOptions.GetAttributeValue("DontCareCrews") != "True")
                {
            // we generate the name of the crews of this movie
                    if ((unCredit != null) && (unCredit.Credits.Crew.Count > 0))// crew of movie
                    {
                        int i;
                        for (i = 0; i < unCredit.Credits.Crew.Count; i++)               //Search the effects cast with image
                        {
                            Image ActorImage = null;
                            if (unCredit.Credits.Crew[i].ProfilePath != null)
                            {
                                TMDb.DownloadImagePerson_HD(unCredit.Credits.Crew[i].ProfilePath, TMDb.TypeImageTMDb.Profile);
                                ActorImage = ImageFromFile(Init.FolderCachePeopleHD + unCredit.Credits.Crew[i].ProfilePath.Replace("/", "\\"));
                            }
                            else
                            {
                                if (ExportOnlyPersonPicture == true)
                                {
                                    ActorImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.PageInfoPerson.Icons.Image);
                                }
                            }

                            if (ActorImage != null)
                            {
                            //I crates the screen of every Person !
                                GenereFichePersonne(unCredit.Credits.Crew[i].Id);                       // we create the picture arround the card

                                SubImage.DisposeAndNull();
                                SubImage = null;
                                SubImage = ResizeImage(ActorImage, Math.Max(int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Width), int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Height)));
                                ActorImage.DisposeAndNull();
                                ActorImage = null;
                                ActorImage = new Bitmap(SubImage);
                                SubImage.DisposeAndNull();
                                SubImage = null;
                                SubImage = EffectsApply(ActorImage, Templates.ScreenFilms.Crews.BasePerson.Effects);
                                ActorImage.DisposeAndNull();
                                ActorImage = null;
                                ActorImage = new Bitmap(SubImage);
                                SubImage.DisposeAndNull();
                                SubImage = null;

                                Image ActorImageSel = new Bitmap(ActorImage);
                                DrawBase = Graphics.FromImage(ActorImageSel);
                                DrawBase.CompositingQuality = CompositingQuality;
                                DrawBase.InterpolationMode = InterpolationMode;
                                DrawBase.SmoothingMode = SmoothingMode;

                                Image ImageText1 = MakeImageTextInfo(unCredit.Credits.Crew[i].Name, Templates.ScreenFilms.PageInfoPerson.Name);
                                DrawBase.DrawImage(ImageText1, ActorImageSel.Width / 2 - ImageText1.Width / 2 + Templates.ScreenFilms.PageInfoPerson.Name.X, ActorImageSel.Height / 2 - ImageText1.Height / 2 + Templates.ScreenFilms.PageInfoPerson.Name.Y, ImageText1.Width, ImageText1.Height);     // we draw the name on screen
                                ImageText1.DisposeAndNull();
                                ImageText1 = null;

                                // For crew, the role text is the job translated through Dico.Trad
                                // rather than a character name.
                                Image ImageText2 = MakeImageTextInfo(Dico.Trad(unCredit.Credits.Crew[i].Job), Templates.ScreenFilms.PageInfoPerson.Role);
                                DrawBase.DrawImage(ImageText2, ActorImageSel.Width / 2 - ImageText2.Width / 2 + Templates.ScreenFilms.PageInfoPerson.Role.X, ActorImageSel.Height / 2 - ImageText2.Height / 2 + Templates.ScreenFilms.PageInfoPerson.Role.Y, ImageText2.Width, ImageText2.Height);     // we draw the job on screen
                                ImageText2.DisposeAndNull();
                                ImageText2 = null;

                                SubImage = ResizeImage(ActorImageSel, Math.Max(int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Width), int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Height)));       //+200 persons selected
                                // Crew files use _PersonCrew_ where the cast uses _PersonCast_, so
                                // the indexes of the two lists never share a file name.
                                SubImage.Save(Init.FolderCacheExportPeopleFilms + "\\Film_" + LaVideo.Id.ToString() + "_PersonCrew_" + unCredit.Credits.Crew[i].Id.ToString() + "_Sel_Index_" + i.ToString() + ".png", ImageFormat.Png);
                                ActorImageSel.DisposeAndNull();
                                ActorImageSel = null;
                                SubImage.DisposeAndNull();
                                SubImage = null;
                                DrawBase.Dispose();

                                Image ImageBase = ResizeImage(ActorImage, Math.Max(int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Width), int.Parse(Templates.ScreenFilms.PageInfoPerson.Icons.Height)));
                                if (Scanne.FenetreInfo != null)
                                {
                                    if (ImageBase != null) { Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new System.Drawing.Bitmap(ImageBase); }
                                    Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Creating the screen for:") + unCredit.Credits.Crew[i].Name;
                                }
                                ActorImage.DisposeAndNull();
                                ActorImage = null;
                                ImageBase.Save(Init.FolderCacheExportPeopleFilms + "\\Film_" + LaVideo.Id.ToString() + "_PersonCrew_" + unCredit.Credits.Crew[i].Id.ToString() + "_Index_" + i.ToString() + ".png", ImageFormat.Png);
                                ImageBase.DisposeAndNull();
                                ImageBase = null;

                                CompteurActeur++;
                                if (CompteurActeur == MaxPersonExport)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                SubImage.DisposeAndNull();
                SubImage = null;
                if (DrawBase != null) DrawBase.Dispose();
            }

            return;
        }

        #region Video       - Overview  -
        /// <summary>
        /// Builds the film overview page: the overview text block centered at the Overview template
        /// point, plus navigation arrows chosen by Arrow.
        /// </summary>
        public static Image MakeScreenVideoOverview(Video LaVideo, TypeArrow Arrow)
        {
            Image SubImage = null;
            Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);
            //-- 
            //Overview
            string Texte = "";
            // A null overview is replaced by the file name, a blank line and a translated notice,
            // so the page is never empty. Backslashes are stripped from a stored overview.
            if ((LaVideo.Overview != null))
            {
                Texte = LaVideo.Overview;
                Texte = Texte.Replace("\\","");
            }
            else
            {
                Texte = LaVideo.NameFile + "\r\n\r\n" + Dico.Trad("The overview is missing !!!");
            }
            SubImage = MakeImageTextInfo(Texte, Templates.ScreenFilms.Overview);
            DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Overview.X - (SubImage.Width / 2), Templates.ScreenFilms.Overview.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
            SubImage.DisposeAndNull();
            SubImage = null;

            //-- 
            //Arrows
            switch (Arrow)
            {
                    // Start shows only the Next arrow, Middle shows Previous and Next, and End
                    // shows only Previous. Arrows are placed by their top-left corner at the
                    // template X and Y.
                    case TypeArrow.Start:
                    SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Next.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Next.X, Templates.ScreenFilms.Arrows.Next.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }

                break;
                    case TypeArrow.Middle:
                    SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Previous.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Previous.X, Templates.ScreenFilms.Arrows.Previous.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }
                    SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Next.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Next.X, Templates.ScreenFilms.Arrows.Next.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }

                break;
                    case TypeArrow.End:
                    SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Previous.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Previous.X, Templates.ScreenFilms.Arrows.Previous.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }

                break;
            }
            SubImage.DisposeAndNull();
            SubImage = null;
            DrawBase.Dispose();
            return BitmapBase;
        }
        #endregion

        #region Video      - Actors -
        /// <summary>
        /// Builds the cast page. The grid comes from MakeVideoActors and is run through the Actors
        /// effects at the Actors size; that call disposes the grid and returns a new image.
        /// </summary>
        public static Image MakeScreenVideoActors(Video LaVideo, TypeArrow Arrow)
        {
            Image SubImage = null;
            Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);
            //-- 
            //Actors
            SubImage = MakeVideoActors(LaVideo);
            SubImage = EffectsApply(SubImage, Templates.ScreenFilms.Actors.Effects, Templates.ScreenFilms.Actors.Width, Templates.ScreenFilms.Actors.Height);
            // The processed grid is placed by its top-left corner at Actors.X and Actors.Y.
            DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Actors.X, Templates.ScreenFilms.Actors.Y, SubImage.Width, SubImage.Height);
            SubImage.DisposeAndNull();
            SubImage = null;
            //-- 
            //Arrows
            switch (Arrow)
            {
                    // Arrow handling is the same as on the overview page.
                    case TypeArrow.Start:
                    SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Next.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Next.X, Templates.ScreenFilms.Arrows.Next.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }

                break;
                    case TypeArrow.Middle:
                    SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Previous.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Previous.X, Templates.ScreenFilms.Arrows.Previous.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }
                    SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Next.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Next.X, Templates.ScreenFilms.Arrows.Next.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }

                break;
                    case TypeArrow.End:
                    SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Previous.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Previous.X, Templates.ScreenFilms.Arrows.Previous.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }

                break;
            }
            SubImage.DisposeAndNull();
            SubImage = null;
            DrawBase.Dispose();
            return BitmapBase;
        }

        /// <summary>
        /// Lays out cast members on a canvas of the Actors template size, left to right and then
        /// row by row, until the canvas is full or MaxPersonExport is reached. Pictures come from
        /// the SD people cache. An empty transparent canvas is returned when there are no credits.
        /// </summary>
        private static Image MakeVideoActors(Video LaVideo)
        {
            Bitmap BitmapBase = new Bitmap(Templates.ScreenFilms.Actors.Width, Templates.ScreenFilms.Actors.Height, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);

            MovieCreditsClass unCredit = null;
            if(LaVideo.Extra._ManualInfos == 0)
            {
                unCredit = BaseDeDonnees.FindCredits((int) LaVideo.Id);
            }

            int X = Templates.ScreenFilms.Actors.BasePerson.X_Start;
            int Y = Templates.ScreenFilms.Actors.BasePerson.Y_Start;
        //Boolean
            bool ExportOnlyPersonPicture = Init.ExportOptions.GetAttributeValue("ExportOnlyPersonPicture") != "True";
            // MaxPersonExport is not remapped here, but because the count is at least 1 when
            // compared, a value of 0 also never stops the loop.
            int MaxPersonExport = int.Parse(Init.ExportOptions.GetAttributeValue("MaxPersonExport"));

            int CompteurActeur = 0;
            if ((unCredit != null) && (unCredit.Credits != null) && (unCredit.Credits.Cast.Count > 0))// actor of movie
            {
                int i;
                for (i = 0; i < unCredit.Credits.Cast.Count; i++)               //Search the effects cast with image
                {
                    Photo ActorPhoto = null;
                    if (unCredit.Credits.Cast[i].ProfilePath != null)
                    {
                        TMDb.DownloadImagePerson_SD(unCredit.Credits.Cast[i].ProfilePath, TMDb.TypeImageTMDb.Profile);
                        ActorPhoto = new Photo(Init.FolderCachePeopleSD + unCredit.Credits.Cast[i].ProfilePath.Replace("/", "\\"));
                    }
                    else
                    {
                        if (ExportOnlyPersonPicture == true)
                        {
                            ActorPhoto = new Photo(Templates.PathTemplate + @"\" + Templates.ScreenPerson.Image.ImageDefault);
                        }
                    }
                    if(ActorPhoto != null)
                    {
                        // The effects first size the photo to Width_Max x Height_Max; Resize then
                        // sets its longer side to the larger of the two.
                        EffectsApply(ActorPhoto, Templates.ScreenFilms.Actors.BasePerson.Effects, Templates.ScreenFilms.Actors.BasePerson.Width_Max, Templates.ScreenFilms.Actors.BasePerson.Height_Max);
                        ActorPhoto.Resize(Math.Max(Templates.ScreenFilms.Actors.BasePerson.Width_Max, Templates.ScreenFilms.Actors.BasePerson.Height_Max));
                        ActorPhoto.DrawImage(DrawBase, X, Y);     // we draw the images of actor on screen
                        ActorPhoto.DisposeAndNull();

                        Image ActorImage = MakeImageTextInfo(unCredit.Credits.Cast[i].Name, Templates.ScreenFilms.Actors.BasePerson.Name);
                        // Name and role are centered on the slot point X, Y and then shifted by
                        // the template offsets.
                        DrawBase.DrawImage(ActorImage, X - (ActorImage.Width / 2) + Templates.ScreenFilms.Actors.BasePerson.Name.X, Y - (ActorImage.Height / 2) + Templates.ScreenFilms.Actors.BasePerson.Name.Y, ActorImage.Width, ActorImage.Height);     // we draw the name of actor on screen
                        ActorImage.DisposeAndNull();
                        ActorImage = null;
                        ActorImage = MakeImageTextInfo(unCredit.Credits.Cast[i].Character, Templates.ScreenFilms.Actors.BasePerson.Role);
                        DrawBase.DrawImage(ActorImage, X - (ActorImage.Width / 2) + Templates.ScreenFilms.Actors.BasePerson.Role.X, Y - (ActorImage.Height / 2) + Templates.ScreenFilms.Actors.BasePerson.Role.Y, ActorImage.Width, ActorImage.Height);     // we draw the Character image on screen
                        ActorImage.DisposeAndNull();
                        ActorImage = null;

                        //On met à jour les positions du prochain acteur
                        if(X + Templates.ScreenFilms.Actors.BasePerson.X_Step + ActorPhoto.Width / 2 > BitmapBase.Width)
                        {
                            // Wrap rule: if the next X plus half a photo width would pass the
                            // canvas width, the next slot starts a new row at X_Start, Y_Step
                            // lower. Example with width 1600, X_Start 100, X_Step 300 and
                            // 200-pixel photos: slots sit at 100, 400, 700, 1000 and 1300, then
                            // 1300 + 300 + 100 = 1700 > 1600 wraps to a new row.
                            X = Templates.ScreenFilms.Actors.BasePerson.X_Start;
                            Y = Y + Templates.ScreenFilms.Actors.BasePerson.Y_Step;
                        }
                        else
                        {
                            X = X + Templates.ScreenFilms.Actors.BasePerson.X_Step;
                        }

                        // Layout stops once the lower half of a photo at the new Y would fall
                        // below the canvas, so no row is drawn partly cut off.
                        if (Y + ActorPhoto.Height / 2 > BitmapBase.Height)
                        {
                            break;
                        }

                        CompteurActeur ++;
                        if(CompteurActeur == MaxPersonExport)
                        {
                            break;
                        }
                    }
                }
            }

            DrawBase.Dispose();
            return BitmapBase;
        }
        #endregion

        #region Video       - Notation  -
        /// <summary>
        /// Builds a star strip of Stars_Position width and height: a row of "off" stars, with a
        /// narrower row of "on" stars drawn over its left part. The lit width is the rating's share
        /// of 10, so a rating of 10 fills the strip. Returns null for a rating of 0 or less, or
        /// when either star image is missing.
        /// </summary>
        private static Image Notation(double Note)
        {
            if (Note > 0)
            {
                Image BitmapBase = new Bitmap(int.Parse(Templates.ScreenFilms.Stars.Stars_Position.Width, cultureNumberFormat), int.Parse(Templates.ScreenFilms.Stars.Stars_Position.Height, cultureNumberFormat), PixelFormat.Format32bppArgb);
                // The lit width is the total width / (10 / Note), which is width x Note / 10
                // truncated. For a 200-pixel strip, a rating of 5 gives 200 / 2 = 100 pixels,
                // lighting the left half.
                Image BitmapBaseBlanch = new Bitmap((int)(double.Parse(Templates.ScreenFilms.Stars.Stars_Position.Width, cultureNumberFormat) / (10.0 / Note)), int.Parse(Templates.ScreenFilms.Stars.Stars_Position.Height, cultureNumberFormat), PixelFormat.Format32bppArgb);
                Graphics DrawBase = Graphics.FromImage(BitmapBase);
                DrawBase.CompositingQuality = CompositingQuality;
                DrawBase.InterpolationMode = InterpolationMode;
                DrawBase.SmoothingMode = SmoothingMode;
                DrawBase.Clear(Color.Transparent);

                Graphics DrawBaseBlanch = Graphics.FromImage(BitmapBaseBlanch);
                DrawBaseBlanch.CompositingQuality = CompositingQuality;
                DrawBaseBlanch.InterpolationMode = InterpolationMode;
                DrawBaseBlanch.SmoothingMode = SmoothingMode;
                DrawBaseBlanch.Clear(Color.Transparent);

                Image TempoOff = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Stars.Star_Image.ImageOff);
                Image TempoOn = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Stars.Star_Image.ImageOn);

                if ((TempoOff == null) | (TempoOn == null))
                {
                    BitmapBase.DisposeAndNull();
                    BitmapBase = null;
                    BitmapBaseBlanch.DisposeAndNull();
                    BitmapBaseBlanch = null;
                    return null;
                }

                int i = 0;
                // Stars are tiled every Star_Image.Width pixels from 0 until the strip width is
                // reached. The narrower lit bitmap cuts its last tile at its own edge, which
                // produces a partly lit star.
                while(i < int.Parse(Templates.ScreenFilms.Stars.Stars_Position.Width, cultureNumberFormat))
                {
                    DrawBase.DrawImage(TempoOff, i, 0, int.Parse(Templates.ScreenFilms.Stars.Star_Image.Width, cultureNumberFormat), int.Parse(Templates.ScreenFilms.Stars.Star_Image.Height, cultureNumberFormat));
                    i += int.Parse(Templates.ScreenFilms.Stars.Star_Image.Width, cultureNumberFormat);
                }
                int j = 0;
                while (j < int.Parse(Templates.ScreenFilms.Stars.Stars_Position.Width, cultureNumberFormat))
                {
                    DrawBaseBlanch.DrawImage(TempoOn, j, 0, int.Parse(Templates.ScreenFilms.Stars.Star_Image.Width, cultureNumberFormat), int.Parse(Templates.ScreenFilms.Stars.Star_Image.Height, cultureNumberFormat));
                    j += int.Parse(Templates.ScreenFilms.Stars.Star_Image.Width, cultureNumberFormat);
                }
                // The lit strip is drawn left-aligned at its own width over the unlit row.
                DrawBase.DrawImage(BitmapBaseBlanch, 0, 0, BitmapBaseBlanch.Width, BitmapBaseBlanch.Height);
                DrawBase.Dispose();
                DrawBaseBlanch.Dispose();

                TempoOff.DisposeAndNull();
                TempoOff = null;
                TempoOn.DisposeAndNull();
                TempoOn = null;
                BitmapBaseBlanch.DisposeAndNull();
                BitmapBaseBlanch = null;

            //DrawRepresentation and Rotation, but not create the problem, and add 2-3 secondes at the big treatment
                if ((Templates.ScreenFilms.Stars.Star_Image.Effects.DrawReflection != null) && (Templates.ScreenFilms.Stars.Star_Image.Effects.Rotation != null))
                {
                    // Star effects are applied only when both DrawReflection and Rotation are set;
                    // otherwise the strip is copied unchanged. Either way a new bitmap is returned
                    // and the working one is disposed.
                    BitmapBaseBlanch = EffectsApply(BitmapBase, Templates.ScreenFilms.Stars.Star_Image.Effects);
                    BitmapBase.DisposeAndNull();
                    BitmapBase = null;
                }
                else
                {
                    BitmapBaseBlanch = new Bitmap(BitmapBase);
                    BitmapBase.DisposeAndNull();
                    BitmapBase = null;
                }
                return BitmapBaseBlanch;
            }
            return null;
        }
        #endregion
        
        #region Video      - Crews -
        /// <summary>
        /// Builds the crew page. The grid comes from MakeVideoCrews and gets the Crews effects and
        /// size; arrows follow the same Start, Middle and End rule as the other pages.
        /// </summary>
        public static Image MakeScreenVideoCrews(Video LaVideo, TypeArrow Arrow)
        {
            Image SubImage = null;
            Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);
            //-- 
            //Crews
            SubImage = MakeVideoCrews(LaVideo);
            // EffectsApply disposes the grid bitmap and returns the processed copy, which is then
            // drawn by its top-left corner at Crews.X and Crews.Y.
            SubImage = EffectsApply(SubImage, Templates.ScreenFilms.Crews.Effects, Templates.ScreenFilms.Crews.Width, Templates.ScreenFilms.Crews.Height);
            DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Crews.X, Templates.ScreenFilms.Crews.Y, SubImage.Width, SubImage.Height);
            SubImage.DisposeAndNull();
            SubImage = null;
            //-- 
            //Arrows
            switch (Arrow)
            {
                    case TypeArrow.Start:
                    SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Next.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Next.X, Templates.ScreenFilms.Arrows.Next.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }

                break;
                    case TypeArrow.Middle:
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Previous.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Previous.X, Templates.ScreenFilms.Arrows.Previous.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }
                    SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Next.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Next.X, Templates.ScreenFilms.Arrows.Next.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }

                break;
                    case TypeArrow.End:
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Previous.Image);
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Previous.X, Templates.ScreenFilms.Arrows.Previous.Y, SubImage.Width, SubImage.Height);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                    }

                break;
            }
            SubImage.DisposeAndNull();
            SubImage = null;
            DrawBase.Dispose();
            return BitmapBase;
        }

        /// <summary>
        /// Same grid layout as MakeVideoActors, applied to the crew list. Each photo is drawn
        /// centered on its slot point, and the role text is the translated job.
        /// </summary>
        private static Image MakeVideoCrews(Video LaVideo)
        {
            Image SubImage = null;
            Bitmap BitmapBase = new Bitmap(Templates.ScreenFilms.Crews.Width, Templates.ScreenFilms.Crews.Height, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);

            MovieCreditsClass unCredit = null;
            if (LaVideo.Extra._ManualInfos == 0)
            {
                unCredit = BaseDeDonnees.FindCredits((int)LaVideo.Id);
            }

            int X = Templates.ScreenFilms.Crews.BasePerson.X_Start;
            int Y = Templates.ScreenFilms.Crews.BasePerson.Y_Start;
            bool ExportOnlyPersonPicture = Init.ExportOptions.GetAttributeValue("ExportOnlyPersonPicture") != "True";
            // As on the cast grid, a MaxPersonExport of 0 never equals the count, so it sets no
            // limit.
            int MaxPersonExport = int.Parse(Init.ExportOptions.GetAttributeValue("MaxPersonExport"));

            int CompteurActeur = 0;
            if ((unCredit != null) && (unCredit.Credits != null) && (unCredit.Credits.Crew.Count > 0)) // crew of movie
            {
                for (int i = 0; i < unCredit.Credits.Crew.Count; i++)               //Search the effects cast with image
                {
                    Image ActorImage = null;
                    if (unCredit.Credits.Crew[i].ProfilePath != null)
                    {
                        TMDb.DownloadImagePerson_SD(unCredit.Credits.Crew[i].ProfilePath, TMDb.TypeImageTMDb.Profile);
                        ActorImage = ImageFromFile(Init.FolderCachePeopleSD + unCredit.Credits.Crew[i].ProfilePath.Replace("/", "\\"));
                    }
                    else
                    {
                        if (ExportOnlyPersonPicture)
                        {
                            ActorImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenPerson.Image.ImageDefault);
                        }
                    }
                    if (ActorImage != null)
                    {
                        // Effects are applied before the resize here; the longer side is then set
                        // to the larger of Width_Max and Height_Max.
                        SubImage = EffectsApply(ActorImage, Templates.ScreenFilms.Crews.BasePerson.Effects);
                        ActorImage.DisposeAndNull();
                        ActorImage = null;
                        ActorImage = new Bitmap(SubImage);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                        SubImage = ResizeImage(ActorImage, Math.Max(Templates.ScreenFilms.Crews.BasePerson.Width_Max, Templates.ScreenFilms.Crews.BasePerson.Height_Max));
                        ActorImage.DisposeAndNull();
                        ActorImage = null;
                        ActorImage = new Bitmap(SubImage);
                        SubImage.DisposeAndNull();
                        SubImage = null;
                        DrawBase.DrawImage(ActorImage, X - (ActorImage.Width / 2), Y - (ActorImage.Height / 2), ActorImage.Width, ActorImage.Height);     // we draw the images of actor on screen

                        Image ImageTextTemp = null;
                        ImageTextTemp = MakeImageTextInfo(unCredit.Credits.Crew[i].Name, Templates.ScreenFilms.Crews.BasePerson.Name);
                        DrawBase.DrawImage(ImageTextTemp, X - (ImageTextTemp.Width / 2) + Templates.ScreenFilms.Crews.BasePerson.Name.X, Y - (ImageTextTemp.Height / 2) + Templates.ScreenFilms.Crews.BasePerson.Name.Y, ImageTextTemp.Width, ImageTextTemp.Height);     // we draw the name of actor on screen
                        ImageTextTemp.DisposeAndNull();
                        ImageTextTemp = null;
                        ImageTextTemp = MakeImageTextInfo(Dico.Trad(unCredit.Credits.Crew[i].Job), Templates.ScreenFilms.Crews.BasePerson.Role);
                        DrawBase.DrawImage(ImageTextTemp, X - (ImageTextTemp.Width / 2) + Templates.ScreenFilms.Crews.BasePerson.Role.X, Y - (ImageTextTemp.Height / 2) + Templates.ScreenFilms.Crews.BasePerson.Role.Y, ImageTextTemp.Width, ImageTextTemp.Height);     // we draw the job on screen
                        ImageTextTemp.DisposeAndNull();
                        ImageTextTemp = null;

                        //On met à jour les positions du prochain acteur
                        if (X + Templates.ScreenFilms.Crews.BasePerson.X_Step + ActorImage.Width / 2 > BitmapBase.Width)
                        {
                            X = Templates.ScreenFilms.Crews.BasePerson.X_Start;
                            Y = Y + Templates.ScreenFilms.Crews.BasePerson.Y_Step;
                        }
                        else
                        {
                            X = X + Templates.ScreenFilms.Crews.BasePerson.X_Step;
                        }

                        if (Y + ActorImage.Height / 2 > BitmapBase.Height)
                        {
                            break;
                        }

                        ActorImage.DisposeAndNull();
                        ActorImage = null;
                        CompteurActeur++;
                        if (CompteurActeur == MaxPersonExport)
                        {
                            break;
                        }
                    }
                }
            }

            DrawBase.Dispose();
            return BitmapBase;
        }
        #endregion

        #region Video      - Trailers -
        /// <summary>
        /// Builds the trailer page from the video's thumbnail. Returns null when there is no
        /// trailer string or when no thumbnail could be loaded.
        /// </summary>
        public static Image MakeScreenVideoTrailers(Video LaVideo, TypeArrow Arrow)
        {
            if (LaVideo.Trailer != null)
            {
                Image SubImage = null;
                Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
                Graphics DrawBase = Graphics.FromImage(BitmapBase);
                DrawBase.CompositingQuality = CompositingQuality;
                DrawBase.InterpolationMode = InterpolationMode;
                DrawBase.SmoothingMode = SmoothingMode;
                DrawBase.Clear(Color.Transparent);
                //-- 
                //Trailers
                //->  transform youTube trailer URL to image and recup !
                string NewUrl = LaVideo.Trailer.Replace(@"http://www.youtube.com/watch?v=", "");
                // The http and https watch prefixes and the short-link prefix are removed, leaving
                // the video id. That id names the cached thumbnail <id>.jpg; any other URL form is
                // kept whole and used as that name.
                NewUrl = NewUrl.Replace(@"https://www.youtube.com/watch?v=", "");
                NewUrl = NewUrl.Replace(@"http://youtu.be/", "");
                // The full-size thumbnail (0.jpg) is tried first, from the base address in the
                // UrlYoutubeImg option. Only when no file appears is the small default.jpg tried
                // from UrlYtimg.
                TMDb.DownloadImage(Init.OthersOptions.GetAttributeValue("UrlYoutubeImg") + "/vi/" + NewUrl + "/0.jpg", Init.FolderCacheFilmsThumbnails + "\\" + NewUrl + ".jpg");     // replacing the name on the link !
                // on télécharge l'image DEFAULT du trailer
                if (!Fichiers.Exists(Init.FolderCacheFilmsThumbnails + "\\" + NewUrl + ".jpg"))
                {
                TMDb.DownloadImage(string.Format(Init.OthersOptions.GetAttributeValue("UrlYtimg") + "/vi/{0}/default.jpg", YouTube_Downloader.YouTubeDownloader.GetVideoIDFromUrl("http://www.youtube.com/watch?v=" + NewUrl)), Init.FolderCacheFilmsThumbnails + "\\" + NewUrl + ".jpg");     // replacing the name on the link !
                }
                Photo TrailerPhoto = new Photo(Init.FolderCacheFilmsThumbnails + "\\" + NewUrl + ".jpg");
                // Photo.Image is null when the thumbnail could not be loaded; that branch disposes
                // the photo and the Graphics and returns null.
                if (TrailerPhoto.Image != null)
                {
                    // The thumbnail is fitted to the Trailers size first, and the effects are then
                    // applied at that size.
                    TrailerPhoto.Resize(Templates.ScreenFilms.Trailers.Width, Templates.ScreenFilms.Trailers.Height, true, false);
                    EffectsApply(TrailerPhoto, Templates.ScreenFilms.Trailers.Effects, Templates.ScreenFilms.Trailers.Width, Templates.ScreenFilms.Trailers.Height);
                    TrailerPhoto.DrawImage(DrawBase, Templates.ScreenFilms.Trailers.X, Templates.ScreenFilms.Trailers.Y); // we draw the background image
                    TrailerPhoto.DisposeAndNull();

                    // The trailer logo is optional and placed at its template X and Y.
                    if (Templates.ScreenFilms.Trailers.LogoTrailers.Image != null)
                    {
                        TrailerPhoto = new Photo(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Trailers.LogoTrailers.Image);
                        if (TrailerPhoto.Image != null)
                        {
                            TrailerPhoto.DrawImage(DrawBase, Templates.ScreenFilms.Trailers.LogoTrailers.X, Templates.ScreenFilms.Trailers.LogoTrailers.Y);
                        }
                    }
                    TrailerPhoto.DisposeAndNull();

                    //-- 
                    //Arrows
                    switch (Arrow)
                    {
                        case TypeArrow.Start:
                            SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Next.Image);
                            if (SubImage != null)
                            {
                                DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Next.X, Templates.ScreenFilms.Arrows.Next.Y, SubImage.Width, SubImage.Height);
                                SubImage.DisposeAndNull();
                                SubImage = null;
                            }

                            break;
                        case TypeArrow.Middle:
                            SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Previous.Image);
                            if (SubImage != null)
                            {
                                DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Previous.X, Templates.ScreenFilms.Arrows.Previous.Y, SubImage.Width, SubImage.Height);
                                SubImage.DisposeAndNull();
                                SubImage = null;
                            }
                            SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Next.Image);
                            if (SubImage != null)
                            {
                                DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Next.X, Templates.ScreenFilms.Arrows.Next.Y, SubImage.Width, SubImage.Height);
                                SubImage.DisposeAndNull();
                                SubImage = null;
                            }

                            break;
                        case TypeArrow.End:
                            SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Arrows.Previous.Image);
                            if (SubImage != null)
                            {
                                DrawBase.DrawImage(SubImage, Templates.ScreenFilms.Arrows.Previous.X, Templates.ScreenFilms.Arrows.Previous.Y, SubImage.Width, SubImage.Height);
                                SubImage.DisposeAndNull();
                                SubImage = null;
                            }

                            break;
                    }

                    DrawBase.Dispose();
                    return BitmapBase;
                }
                else
                {
                    TrailerPhoto.DisposeAndNull();
                    DrawBase.Dispose();
                    return null;
                }
            }
            return null;
        }
        #endregion

        #region ImageUtilitaire     -BasketImage-
        /// <summary>
        /// Makes a film's menu icon from its poster, choosing and storing the first poster when
        /// none is selected, or from the template's Unknown.png when the video has no poster path
        /// at all. If a poster path exists but its file does not load, null is returned rather than
        /// the Unknown image.
        /// </summary>
        public static Image MakeIconForVideo(Video LaVideo)
        {
            Image SubImage = null;
            if ((LaVideo.PosterPathSelect == null) && (LaVideo.PosterPath != null) && (LaVideo.PosterPath.Count > 0))
            {
                LaVideo.PosterPathSelect = LaVideo.PosterPath[0];
            }
            if (LaVideo.PosterPathSelect != null)
            {
                 // The poster is downloaded with the FilmsAll icon width and height passed to the
                 // download; these template strings must parse as integers.
                 TMDb.DownloadImageFilms_HD(LaVideo.PosterPathSelect, TMDb.TypeImageTMDb.Poster, int.Parse(Templates.LesMenu.FilmsAll.Icon.Width), int.Parse(Templates.LesMenu.FilmsAll.Icon.Height));
                 SubImage = ImageFromFile(Init.FolderCacheFilmsHD + "\\" + LaVideo.PosterPathSelect.Replace("/", "\\"));
                if (SubImage != null)
                {
                    bool MultiCD = LaVideo.Is_MultiCD == "";
                    // The 3D and adult flags are passed on so their stamps can be drawn on the
                    // icon; SubImage is disposed after the icon is built.
                    Image RetourSub = MakeImageIconFilms(SubImage, Templates.LesMenu.FilmsAll.Icon, LaVideo._3D > 0, LaVideo.Adult, MultiCD);

                    SubImage.DisposeAndNull();
                    SubImage = null;
                    return RetourSub;
                }
                else
                {
                    return SubImage;
                }
            }

            bool MultiCD1 = LaVideo.Is_MultiCD == "";
            SubImage = ImageFromFile(Templates.PathTemplate + @"\Unknown.png");
            Image Retour = MakeImageIconFilms(SubImage, Templates.LesMenu.FilmsAll.Icon, LaVideo._3D > 0, LaVideo.Adult, MultiCD1);
            SubImage.DisposeAndNull();
            SubImage = null;
            return Retour;
        }
        /// <summary>
        /// Fits an image into the icon template's width and height (template strings that must
        /// parse as integers), adds the optional 3D and adult stamps, then applies the template
        /// effects. Returns null when ImBase is null.
        /// </summary>
        public static Image MakeImageIconFilms(Image ImBase, Templates.IconInfos Template, bool Is3D = false, bool IsAdult = false, bool MultiCD = false)
        {
            Photo PhotoBase = null;
            int H = int.Parse(Template.Height);
            int W = int.Parse(Template.Width);
            if (ImBase != null)
            {
                // The image is wrapped in a Photo at W x H. The callers dispose ImBase themselves
                // once this method returns.
                PhotoBase = new Photo(ImBase, W, H, true, false);

                if (Is3D && Templates.ScreenFilms.Stamp3DFromCenter.Image != null)
                {
                    Image ImagePlus = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.Stamp3DFromCenter.Image);
                    // Stamps are positioned relative to the icon center. On a 200x300 icon with X
                    // = 40 and Y = -100, the stamp's top-left is at (140, 50), drawn at the
                    // stamp's template width and height, or at its own size when either of those
                    // is 0.
                    PhotoBase.Image = AddImageToAnother(PhotoBase.Image, ImagePlus, PhotoBase.Image.Width / 2 + Templates.ScreenFilms.Stamp3DFromCenter.X, PhotoBase.Image.Height / 2 + Templates.ScreenFilms.Stamp3DFromCenter.Y, Templates.ScreenFilms.Stamp3DFromCenter.Width, Templates.ScreenFilms.Stamp3DFromCenter.Height);
                    ImagePlus.DisposeAndNull();
                    ImagePlus = null;
                }
                if (IsAdult && Templates.ScreenFilms.Stamp3DFromCenter.Image != null)
                {
                    Image ImagePlus = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenFilms.StampAdultFromCenter.Image);
                    PhotoBase.Image = AddImageToAnother(PhotoBase.Image, ImagePlus, PhotoBase.Image.Width / 2 + Templates.ScreenFilms.StampAdultFromCenter.X, PhotoBase.Image.Height / 2 + Templates.ScreenFilms.StampAdultFromCenter.Y, Templates.ScreenFilms.StampAdultFromCenter.Width, Templates.ScreenFilms.StampAdultFromCenter.Height);
                    ImagePlus.DisposeAndNull();
                    ImagePlus = null;
                }

                EffectsApply(PhotoBase, Template.Effects, W, H);
            }
            if ((PhotoBase != null) && (PhotoBase.Image != null))
            {
                return PhotoBase.Image;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Series      - Genere FicheSerie -
        /// <summary>
        /// Main series screen: wallpaper, fanart, poster, name, first-aired year and rating stars,
        /// each placed from the ScreenSeries template.
        /// </summary>
        public static Image Series_MakeScreenSeries(ShowXML TheShow)
        {
            string Text = "";
            Image Thumbs = null;
            Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);
            //-- 
            //Wallpaper
            if (Templates.ScreenFilms.Wallpaper != null)
            {
                Thumbs = ImageFromFile(Templates.PathTemplate + @"\" + Templates.ScreenFilms.Wallpaper);
                DrawBase.DrawImage(Thumbs, 0, 0, 1920, 1080);                       // we draw our background on screen
                Thumbs.DisposeAndNull();
                Thumbs = null;
            }
            //-- 
            //Fanart
            if (TheShow.Fanart != null)
            {
                // we load the original SD picture !
                if (TheShow.Image_FanartSelected != null)
                {
                    // A selected fanart takes priority over the show's default Fanart.
                    Text = TheShow.Image_FanartSelected;
                }
                else
                {
                    Text = TheShow.Fanart;
                }
                Photo FanArtPath = null;
                // Paths containing \Import_ are local files relative to FolderCacheSeriesHD.
                // Anything else is passed to new Uri, so it must be an absolute address; it is
                // downloaded through TVTools.DownloadImageSerie and the returned path is loaded.
                if (Text.IndexOf(@"\Import_") > -1)
                {
                    FanArtPath = new Photo(Init.FolderCacheSeriesHD + Text);
                }
                else
                {
                    FanArtPath = new Photo(TVTools.DownloadImageSerie(TheShow.Id, new Uri(Text), TVTools.TypeImageSerie.Fanart, out DummyBool));
                }
                EffectsApply(FanArtPath, Templates.ScreenSeries.FanArt.Effects, Templates.ScreenSeries.FanArt.Width, Templates.ScreenSeries.FanArt.Height);
                FanArtPath.DrawImage(DrawBase, Templates.ScreenSeries.FanArt.X, Templates.ScreenSeries.FanArt.Y);  // we draw the background card image
                FanArtPath.DisposeAndNull();
            }
            //-- 
            //Poster  5 cm
            if (TheShow.Poster != null)
            {
                Photo PosterPath = null;
                // The poster follows the same rule: the selected poster first, then local import
                // or download.
                if (TheShow.Images_PosterSelected != null)
                {
                    Text = TheShow.Images_PosterSelected;
                }
                else
                {
                    Text = TheShow.Poster;
                }
                if (Text.IndexOf(@"\Import_") > -1)
                {
                    PosterPath = new Photo(Init.FolderCacheSeriesHD + Text);
                }
                else
                {
                    PosterPath = new Photo(TVTools.DownloadImageSerie(TheShow.Id, new Uri(Text), TVTools.TypeImageSerie.Poster, out DummyBool));
                }
                EffectsApply(PosterPath, Templates.ScreenSeries.Poster.Effects, Templates.ScreenSeries.Poster.Width, Templates.ScreenSeries.Poster.Height);
                PosterPath.DrawImage(DrawBase, Templates.ScreenSeries.Poster.X, Templates.ScreenSeries.Poster.Y);    // we draw the picture part
                PosterPath.DisposeAndNull();
            }
            //-- 
            //Name
            Text = "";
            if (TheShow.Name != null) { Text = TheShow.Name.Trim(); } else { Text = TheShow.Name.Trim(); }
            Thumbs = MakeImageTextInfo(Text, Templates.ScreenSeries.Title);
            DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Title.X - (Thumbs.Width / 2), Templates.ScreenSeries.Title.Y - (Thumbs.Height / 2), Thumbs.Width, Thumbs.Height);      // we draw the Name of the serie on screen
            Thumbs.DisposeAndNull();
            Thumbs = null;
            //-- 
            //Year 
            if (TheShow.FirstAired != null)
            {
                // FirstAired is cast to DateTime, and only its year is printed.
                Thumbs = MakeImageTextInfo(((DateTime)TheShow.FirstAired).Year.ToString(), Templates.ScreenSeries.Year);                       // we put the year               -> Use MakeImageTextInfo 
                DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Year.X - (Thumbs.Width / 2), Templates.ScreenSeries.Year.Y - (Thumbs.Height / 2), Thumbs.Width, Thumbs.Height);
                Thumbs.DisposeAndNull();
                Thumbs = null;
            }
            //-- 
            //Notes     
            try      // to avoid error
            {
                // Any exception from the rating cast or the star drawing is ignored, so the screen
                // is still returned, just without stars.
                Thumbs = Notation((double)TheShow.Rating);
                if (Thumbs != null)
                {
                    DrawBase.DrawImage(Thumbs, int.Parse(Templates.ScreenSeries.Stars.Stars_Position.X, cultureNumberFormat) - (Thumbs.Width / 2), int.Parse(Templates.ScreenSeries.Stars.Stars_Position.Y, cultureNumberFormat) - (Thumbs.Height / 2), Thumbs.Width, Thumbs.Height);
                    Thumbs.DisposeAndNull();
                    Thumbs = null;
                }
            }
            catch
            {
            }
            DrawBase.Dispose();
            return BitmapBase;
        }
        #endregion

        #region Series      - Overview  -
        /// <summary>
        /// Series overview page: the description text centered at the Overview point, plus arrows
        /// by position.
        /// </summary>
        public static Image Series_MakeScreenSeriesOverview(ShowXML TheShow, TypeArrow Arrow)
        {
            Image Thumbs = null;
            Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);
            //-- 
            //Overview
            string Texte = "";
            // A null description falls back to the show name, a blank line and a translated
            // notice; backslashes are stripped from a stored description.
            if (TheShow.Description != null)
            {
                Texte = TheShow.Description;
                Texte = Texte.Replace("\\", "");
            }
            else
            {
                Texte = TheShow.Name + "\r\n\r\n" + Dico.Trad("Overview missing !!!");
            }
            Thumbs = MakeImageTextInfo(Texte, Templates.ScreenSeries.Overview);
            DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Overview.X - (Thumbs.Width / 2), Templates.ScreenSeries.Overview.Y - (Thumbs.Height / 2), Thumbs.Width, Thumbs.Height);
            Thumbs.DisposeAndNull();
            Thumbs = null;
            //-- 
            //Arrows
            switch (Arrow)
            {
                // Arrows are chosen as on the film pages, but from the series arrow template.
                case TypeArrow.Start:
                    Thumbs = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenSeries.Arrows.Next.Image);
                    if (Thumbs != null)
                    {
                        DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Arrows.Next.X, Templates.ScreenSeries.Arrows.Next.Y, Thumbs.Width, Thumbs.Height);
                        Thumbs.DisposeAndNull();
                        Thumbs = null;
                    }

                    break;
                case TypeArrow.Middle:
                    Thumbs = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenSeries.Arrows.Previous.Image);
                    if (Thumbs != null)
                    {
                        DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Arrows.Previous.X, Templates.ScreenSeries.Arrows.Previous.Y, Thumbs.Width, Thumbs.Height);
                        Thumbs.DisposeAndNull();
                        Thumbs = null;
                    }
                    Thumbs = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenSeries.Arrows.Next.Image);
                    if (Thumbs != null)
                    {
                        DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Arrows.Next.X, Templates.ScreenSeries.Arrows.Next.Y, Thumbs.Width, Thumbs.Height);
                        Thumbs.DisposeAndNull();
                        Thumbs = null;
                    }

                    break;
                case TypeArrow.End:
                    Thumbs = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenSeries.Arrows.Previous.Image);
                    if (Thumbs != null)
                    {
                        DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Arrows.Previous.X, Templates.ScreenSeries.Arrows.Previous.Y, Thumbs.Width, Thumbs.Height);
                        Thumbs.DisposeAndNull();
                        Thumbs = null;
                    }

                    break;
            }
            DrawBase.Dispose();
            return BitmapBase;
        }
        #endregion
        
        #region Series      - Actors -
        /// <summary>
        /// Series cast page: the actor grid gets the Actors effects and size, then arrows are added
        /// by position.
        /// </summary>
        public static Image Series_MakeScreenSeriesActors(ShowXML TheShow, TypeArrow Arrow)
        {
            Image Thumbs = null;
            Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);
            //-- 
            //Actors
            Thumbs = Series_MakeSeriesActorsForScreenSeriesActors(TheShow);
            // EffectsApply disposes the grid bitmap and returns a new one at the Actors size.
            Thumbs = EffectsApply(Thumbs, Templates.ScreenSeries.Actors.Effects, Templates.ScreenSeries.Actors.Width, Templates.ScreenSeries.Actors.Height);
            DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Actors.X, Templates.ScreenSeries.Actors.Y, Thumbs.Width, Thumbs.Height);
            Thumbs.DisposeAndNull();
            Thumbs = null;
            //-- 
            //Arrows
            switch (Arrow)
            {
                case TypeArrow.Start:
                    Thumbs = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenSeries.Arrows.Next.Image);
                    if (Thumbs != null)
                    {
                        DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Arrows.Next.X, Templates.ScreenSeries.Arrows.Next.Y, Thumbs.Width, Thumbs.Height);
                        Thumbs.DisposeAndNull();
                        Thumbs = null;
                    }

                    break;
                case TypeArrow.Middle:
                    Thumbs = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenSeries.Arrows.Previous.Image);
                    if (Thumbs != null)
                    {
                        DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Arrows.Previous.X, Templates.ScreenSeries.Arrows.Previous.Y, Thumbs.Width, Thumbs.Height);
                        Thumbs.DisposeAndNull();
                        Thumbs = null;
                    }
                    Thumbs = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenSeries.Arrows.Next.Image);
                    if (Thumbs != null)
                    {
                        DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Arrows.Next.X, Templates.ScreenSeries.Arrows.Next.Y, Thumbs.Width, Thumbs.Height);
                        Thumbs.DisposeAndNull();
                        Thumbs = null;
                    }

                    break;
                case TypeArrow.End:
                    Thumbs = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenSeries.Arrows.Previous.Image);
                    if (Thumbs != null)
                    {
                        DrawBase.DrawImage(Thumbs, Templates.ScreenSeries.Arrows.Previous.X, Templates.ScreenSeries.Arrows.Previous.Y, Thumbs.Width, Thumbs.Height);
                        Thumbs.DisposeAndNull();
                        Thumbs = null;
                    }

                    break;
            }
            DrawBase.Dispose();
            return BitmapBase;
        }
        #endregion  

        #region Serie      - BasketImage -
        /// <summary>
        /// Series icon built with the film icon template and no stamps, using only the selected
        /// poster; without a selection it uses Unknown.png.
        /// </summary>
        public static Image Series_MakeIconForSerie(ShowXML TheShow)
        {
            Image SubImage = null;
            if (TheShow.Images_PosterSelected != null)
            {
                // The poster is loaded from the local import or downloaded, as on the series
                // screen. A selected poster that fails to load returns null instead of
                // Unknown.png.
                if (TheShow.Images_PosterSelected.IndexOf(@"\Import_") > -1)
                {
                    SubImage = ImageFromFile(Init.FolderCacheSeriesHD + TheShow.Images_PosterSelected);
                }
                else
                {
                    SubImage = ImageFromFile(TVTools.DownloadImageSerie(TheShow.Id, new Uri(TheShow.Images_PosterSelected), TVTools.TypeImageSerie.Poster, out DummyBool));
                }
                if (SubImage != null)
                {
                    Image RetourSub = MakeImageIconFilms(SubImage, Templates.LesMenu.FilmsAll.Icon);

                    SubImage.DisposeAndNull();
                    SubImage = null;
                    return RetourSub;
                }
                else
                {
                    return SubImage;
                }
            }
            SubImage = ImageFromFile(Templates.PathTemplate + @"\Unknown.png");
            Image Retour = MakeImageIconFilms(SubImage, Templates.LesMenu.FilmsAll.Icon);
            SubImage.DisposeAndNull();
            SubImage = null;
            return Retour;
        }
        #endregion
        
        #region Series      - Genere FicheArtisteSerie -
        /// <summary>
        /// Writes files for the series cast: a base page, then for each exported actor a person
        /// sheet, a labelled icon and a plain icon. Uses the same option rules as the film version.
        /// </summary>
        public static void Series_MakeScreenSeriesPersonsInSerie(ShowXML Show)
        {
            Image SubImage = null;
            Image ActorImageSel = null;
            Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);
            //-- 
            //Wallpaper
            if (Templates.ScreenSeries.PageInfoPerson.Wallpaper != null)
            {
                SubImage = ImageFromFile(Templates.PathTemplate + @"\" + Templates.ScreenSeries.PageInfoPerson.Wallpaper);
                DrawBase.DrawImage(SubImage, 0, 0, 1920, 1080);                       // we draw our background on screen
                SubImage.DisposeAndNull();
                SubImage = null;
            }

            // Fanart
            if (Show.Image_FanartSelected != null)
            {
                // Fanart is drawn here only when one is selected. The path always goes through new
                // Uri and the download, so a local \Import_ path is not handled on this page.
                Photo FanArtPath = new Photo(TVTools.DownloadImageSerie(Show.Id, new System.Uri(Show.Image_FanartSelected), TVTools.TypeImageSerie.Fanart, out DummyBool));
                EffectsApply(FanArtPath, Templates.ScreenSeries.PageInfoPerson.FanArt.Effects, Templates.ScreenSeries.PageInfoPerson.FanArt.Width, Templates.ScreenSeries.PageInfoPerson.FanArt.Height);
                FanArtPath.DrawImage(DrawBase, Templates.ScreenSeries.PageInfoPerson.FanArt.X, Templates.ScreenSeries.PageInfoPerson.FanArt.Y); // we draw the image
                FanArtPath.DisposeAndNull();
            }
            //-- 
            //Name
            SubImage = MakeImageTextInfo(Show.Name, Templates.ScreenSeries.PageInfoPerson.Title);
            DrawBase.DrawImage(SubImage, Templates.ScreenSeries.PageInfoPerson.Title.X - (SubImage.Width / 2), Templates.ScreenSeries.PageInfoPerson.Title.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);      // we draw the Name of the serie on screen
            SubImage.DisposeAndNull();
            SubImage = null;

            // The base page is saved as Serie_<showId>_Person_Screen.jpg before any actor is
            // processed.
            string NomFichier = Init.FolderCacheExportPeopleFilms + "\\Serie_" + Show.Id.ToString() + "_Person_Screen.jpg";
            BitmapBase.Save(NomFichier, ImageFormat.Jpeg);
            BitmapBase.DisposeAndNull();
            DrawBase.Dispose();

            bool ExportOnlyPersonPicture = Init.ExportOptions.GetAttributeValue("ExportOnlyPersonPicture") != "True";
            int MaxPersonExport = int.Parse(Init.ExportOptions.GetAttributeValue("MaxPersonExport"));
            // A value of 0 from the options means no limit.
            if (MaxPersonExport == 0) { MaxPersonExport = 99999999; }
            int CompteurActeur = 0;
            if ((Show.ActorsInfos != null) && (Show.ActorsInfos.Count > 0))
            {
                for (int i = 0; i < Show.ActorsInfos.Count; i++)
                {
                    Image ActorImage = null;
                    // An empty image string leaves no picture, and that actor is skipped. Only a
                    // null image falls back to the template icon, and only when
                    // ExportOnlyPersonPicture is true.
                    if (Show.ActorsInfos[i].Image != null)
                    {
                        if (Show.ActorsInfos[i].Image != "")
                        {
                            if (Show.ActorsInfos[i].Image.IndexOf(@"\Import_") > -1)
                            {
                                // Imported actor pictures sit under FolderCachePeopleHD, with a
                                // separator added; all other pictures are downloaded by the
                                // actor's own Id.
                                ActorImage = ImageFromFile(Init.FolderCachePeopleHD + "\\" + Show.ActorsInfos[i].Image);
                            }
                            else
                            {
                                ActorImage = ImageFromFile(TVTools.DownloadImageSerie(Show.ActorsInfos[i].Id, new System.Uri(Show.ActorsInfos[i].Image), TVTools.TypeImageSerie.Actor, out DummyBool));
                            }
                        }
                    }
                    else
                    {
                        if (ExportOnlyPersonPicture)
                        {
                            ActorImage = ImageFromFile(Templates.PathTemplate + @"\" + Templates.ScreenSeries.PageInfoPerson.Icons.Image);
                        }
                    }
                    if (ActorImage != null)
                    {
                        //I crates the screen of every Person !
                        GenereFichePersonne(Show.ActorsInfos[i].TMDbId);     // we create the picture arround the card

                        // The person sheet above is keyed by the actor's TMDbId, while the icon
                        // files below use the series actor Id.
                        SubImage.DisposeAndNull();
                        SubImage = null;
                        SubImage = ResizeImage(ActorImage, Math.Max(int.Parse(Templates.ScreenSeries.PageInfoPerson.Icons.Width), int.Parse(Templates.ScreenSeries.PageInfoPerson.Icons.Height)));

                        ActorImage.DisposeAndNull();
                        ActorImage = null;
                        ActorImage = new Bitmap(SubImage);

                        SubImage.DisposeAndNull();
                        SubImage = null;
                        SubImage = EffectsApply(ActorImage, Templates.ScreenSeries.Actors.BasePerson.Effects);
                        ActorImage.DisposeAndNull();
                        ActorImage = null;
                        ActorImage = new Bitmap(SubImage);

                        SubImage.DisposeAndNull();
                        SubImage = null;

                        ActorImageSel = new Bitmap(ActorImage);
                        DrawBase = Graphics.FromImage(ActorImageSel);
                        DrawBase.CompositingQuality = CompositingQuality;
                        DrawBase.InterpolationMode = InterpolationMode;
                        DrawBase.SmoothingMode = SmoothingMode;
                        Image ImageText1 = MakeImageTextInfo(Show.ActorsInfos[i].Name, Templates.ScreenSeries.PageInfoPerson.Name);
                        DrawBase.DrawImage(ImageText1, ActorImageSel.Width / 2 - ImageText1.Width / 2 + Templates.ScreenSeries.PageInfoPerson.Name.X, ((ActorImageSel.Height / 2) - (ImageText1.Height / 2)) + Templates.ScreenSeries.PageInfoPerson.Name.Y, ImageText1.Width, ImageText1.Height);     // we draw the name on screen

                        ImageText1.DisposeAndNull();
                        ImageText1 = null;

                        Image ImageText2 = MakeImageTextInfo(Show.ActorsInfos[i].Role, Templates.ScreenSeries.PageInfoPerson.Role);
                        DrawBase.DrawImage(ImageText2, ActorImageSel.Width / 2 - ImageText2.Width / 2 + Templates.ScreenSeries.PageInfoPerson.Role.X, ((ActorImageSel.Height / 2) - (ImageText2.Height / 2)) + Templates.ScreenSeries.PageInfoPerson.Role.Y, ImageText2.Width, ImageText2.Height);     // we draw the Character image on screen

                        ImageText2.DisposeAndNull();
                        ImageText2 = null;


                        SubImage = ResizeImage(ActorImageSel, Math.Max(int.Parse(Templates.ScreenSeries.PageInfoPerson.Icons.Width), int.Parse(Templates.ScreenSeries.PageInfoPerson.Icons.Height)));       //+200 persons selected
                        // The labelled icon is saved as
                        // Serie_<showId>_Actor_<actorId>_Selected.png, and the plain icon follows
                        // without the suffix. Unlike the film version, no list index is part of
                        // the name, so one actor listed twice overwrites the same files.
                        SubImage.Save(Init.FolderCacheExportPeopleFilms + "\\Serie_" + Show.Id.ToString() + "_Actor_" + Show.ActorsInfos[i].Id.ToString() + "_Selected.png", ImageFormat.Png);

                        ActorImageSel.DisposeAndNull();
                        ActorImageSel = null;
                        SubImage.DisposeAndNull();
                        SubImage = null;
                        DrawBase.Dispose();

                        SubImage = ResizeImage(ActorImage, Math.Max(int.Parse(Templates.ScreenSeries.PageInfoPerson.Icons.Width), int.Parse(Templates.ScreenSeries.PageInfoPerson.Icons.Height)));
                        if (Scanne.FenetreInfo != null)
                        {
                            if (SubImage != null){Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new System.Drawing.Bitmap(SubImage);}
                            Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Creating the screen for:") + Show.ActorsInfos[i].Name;
                        }

                        ActorImage.DisposeAndNull();
                        ActorImage = null;
                        SubImage.Save(Init.FolderCacheExportPeopleFilms + "\\Serie_" + Show.Id.ToString() + "_Actor_" + Show.ActorsInfos[i].Id.ToString() + ".png", ImageFormat.Png);
                        SubImage.DisposeAndNull();
                        SubImage = null;

                        CompteurActeur ++;
                        if (CompteurActeur == MaxPersonExport)
                        {
                            break;
                        }
                    }
                }
            }

            DrawBase.Dispose();
            return;
        }

        /// <summary>
        /// Grid of series actors on a canvas of the Actors template size, using the same wrap and
        /// stop rules as the film cast grid. Each photo is drawn centered on its slot point.
        /// </summary>
        private static Image Series_MakeSeriesActorsForScreenSeriesActors(ShowXML Show_Find)
        {
            Image SubImage = null;

            Image BitmapBase = new Bitmap(Templates.ScreenSeries.Actors.Width, Templates.ScreenSeries.Actors.Height, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);

            int X = Templates.ScreenSeries.Actors.BasePerson.X_Start;
            int Y = Templates.ScreenSeries.Actors.BasePerson.Y_Start;
            bool ExportOnlyPersonPicture = Init.ExportOptions.GetAttributeValue("ExportOnlyPersonPicture") != "True";
            int MaxPersonExport = int.Parse(Init.ExportOptions.GetAttributeValue("MaxPersonExport"));
            int CompteurActeur = 0;
            // Only actors with an image string are drawn; this page uses no template fallback
            // icon.
            if (Show_Find.ActorsInfos != null)                  // we recup the icons of the actors of the serie
            {
                int i;
                for (i = 0; i < Show_Find.ActorsInfos.Count; i++)
                {
                    Image OneActor = null;
                    if (Show_Find.ActorsInfos[i].Image != null)
                    {
                        if (Show_Find.ActorsInfos[i].Image.IndexOf(@"\Import_") > -1)
                        {
                            OneActor = ImageFromFile(Init.FolderCachePeopleHD + "\\" + Show_Find.ActorsInfos[i].Image);
                        }
                        else
                        {
                            OneActor = ImageFromFile(TVTools.DownloadImageSerie(Show_Find.Id, new Uri(Show_Find.ActorsInfos[i].Image), TVTools.TypeImageSerie.Actor, out DummyBool));
                        }
                    }

                    if (OneActor != null)
                    {
                        // Effects are applied at Width_Max x Height_Max, and the longer side is
                        // then set to the larger of the two.
                        OneActor = EffectsApply(OneActor, Templates.ScreenSeries.Actors.BasePerson.Effects, Templates.ScreenSeries.Actors.BasePerson.Width_Max, Templates.ScreenSeries.Actors.BasePerson.Height_Max);

                        SubImage = ResizeImage(OneActor, Math.Max(Templates.ScreenSeries.Actors.BasePerson.Width_Max, Templates.ScreenSeries.Actors.BasePerson.Height_Max));

                        OneActor.DisposeAndNull();
                        OneActor = null;
                        OneActor = new Bitmap(SubImage);
                        SubImage.DisposeAndNull();
                        SubImage = null;

                        DrawBase.DrawImage(OneActor, X - (OneActor.Width / 2), Y - (OneActor.Height / 2), OneActor.Width, OneActor.Height);     // we draw the images of actor on screen

                        Image ActorImage = MakeImageTextInfo(Show_Find.ActorsInfos[i].Name, Templates.ScreenSeries.Actors.BasePerson.Name);
                        DrawBase.DrawImage(ActorImage, X - (ActorImage.Width / 2) + Templates.ScreenSeries.Actors.BasePerson.Name.X, Y - (ActorImage.Height / 2) + Templates.ScreenSeries.Actors.BasePerson.Name.Y, ActorImage.Width, ActorImage.Height);     // we draw the name of actor on screen
                        ActorImage.DisposeAndNull();
                        ActorImage = null;
                        ActorImage = MakeImageTextInfo(Show_Find.ActorsInfos[i].Role, Templates.ScreenSeries.Actors.BasePerson.Role);
                        DrawBase.DrawImage(ActorImage, X - (ActorImage.Width / 2) + Templates.ScreenSeries.Actors.BasePerson.Role.X, Y - (ActorImage.Height / 2) + Templates.ScreenSeries.Actors.BasePerson.Role.Y, ActorImage.Width, ActorImage.Height);     // we draw the Character image on screen
                        ActorImage.DisposeAndNull();
                        ActorImage = null;

                    //On met à jour les positions du prochain acteur
                        if (X + Templates.ScreenSeries.Actors.BasePerson.X_Step + OneActor.Width / 2 > BitmapBase.Width)
                        {
                            X = Templates.ScreenSeries.Actors.BasePerson.X_Start;
                            Y = Y + Templates.ScreenSeries.Actors.BasePerson.Y_Step;
                        }
                        else
                        {
                            X = X + Templates.ScreenSeries.Actors.BasePerson.X_Step;
                        }
                        // Stops when the new row's photos would cross the bottom edge of the
                        // canvas.
                        if (Y + OneActor.Height / 2 > BitmapBase.Height)
                        {
                            break;
                        }

                        OneActor.DisposeAndNull();
                        OneActor = null;

                        CompteurActeur ++;
                        if (CompteurActeur == MaxPersonExport)
                        {
                            break;
                        }
                    }
                }
            }

            DrawBase.Dispose();
            return BitmapBase;
        }
        #endregion
        #region EpisodeScreen
        #region SeriesScreenBase      - SaisonBanner            -
        /// <summary>
        /// Background layer shared by an episode's screens: wallpaper, a fanart and the season
        /// image. The show and season are read from BaseDeDonnees, with a fallback to TVTools when
        /// the season is not stored. An auto-chosen season image is recorded on the season object.
        /// </summary>
        public static Image Series_MakeScreenEpisodeBase(EpisodeXML TheEpisode)
        {
            Image SubImage = null;
            Image Picture = null;
            Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);

//Créé image fond
            if (Templates.ScreenSeries.Episodes.Wallpaper != null)
            {
                SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenSeries.Episodes.Wallpaper);
                DrawBase.DrawImage(SubImage, 0, 0, 1920, 1080);                       // we draw our background on screen
                SubImage.DisposeAndNull();
                SubImage = null;
            }

            ShowXML UneSerieTV = BaseDeDonnees.Show_Find(TheEpisode.ShowId);
            SeasonXML UneSaison = BaseDeDonnees.Season_Find(TheEpisode.ShowId, TheEpisode.SeasonNumber);
            string FanArtPhoto = null;

            if (UneSaison == null)
            {
                UneSaison = TVTools.Season_Find_InfoSeason(TheEpisode.ShowId, TheEpisode.SeasonNumber);
            }

            // Fanart
            if (UneSaison != null)
            {
                // Fanart priority is the season's selected fanart, then the show's selected
                // fanart, then the show's first fanart. With none of these, no fanart is drawn.
                if (UneSaison.Image_FanartSelected == null)
                {
                    if (UneSerieTV.Image_FanartSelected != null)
                    {
                        FanArtPhoto = UneSerieTV.Image_FanartSelected;
                    }
                    else if ((UneSerieTV.Images_Fanarts != null) && (UneSerieTV.Images_Fanarts.Count > 0))
                    {
                        FanArtPhoto = UneSerieTV.Images_Fanarts[0];
                    }
                }
                else
                {
                    FanArtPhoto = UneSaison.Image_FanartSelected;
                }
            }

            if (UneSerieTV != null)
            {
                if (FanArtPhoto != null)
                {
                // we open the original picture !
                    Photo FanArtImage = null;
                    // An \Import_ path is loaded from the HD series cache; otherwise the fanart is
                    // downloaded for this show, season and episode.
                    if (FanArtPhoto.IndexOf(@"\Import_") > -1)
                    {
                        FanArtImage = new Photo(Init.FolderCacheSeriesHD + FanArtPhoto);
                    }
                    else
                    {
                        FanArtImage = new Photo(TVTools.DownloadImageSerie(TheEpisode.ShowId, TheEpisode.SeasonNumber, TheEpisode.EpisodeNumber, new Uri(FanArtPhoto), TVTools.TypeImageSerie.Fanart, out DummyBool));
                    }
                    EffectsApply(FanArtImage, Templates.ScreenSeries.Episodes.FanArt.Effects, Templates.ScreenSeries.Episodes.FanArt.Width, Templates.ScreenSeries.Episodes.FanArt.Height);
                    FanArtImage.DrawImage(DrawBase, Templates.ScreenSeries.Episodes.FanArt.X, Templates.ScreenSeries.Episodes.FanArt.Y);  // we draw the background card image
                    FanArtImage.DisposeAndNull();
                }
            }

            //SEASON IMAGE
            //Create the base !!!
            SeasonXML SaisonSeries = BaseDeDonnees.Season_Find(TheEpisode.ShowId, TheEpisode.SeasonNumber);
            TVTools.TypeScreenSaison TypeScreen = TVTools.TypeScreenSaison.Poster;
            // GetTypeBannerSaisonForEpisode returns the template slot and sets TypeScreen. That
            // type selects which kind of season image files are listed next.
            Templates.ImageInfos Template = TVTools.GetTypeBannerSaisonForEpisode(SaisonSeries, out TypeScreen);

            //Create the list of thumbs

            //On recup l'url de l'image sélectionnée
            List<string> AllImages = null;
            AllImages = TVTools.Season_Find_FilesImagesSeason(TheEpisode.ShowId, TheEpisode.SeasonNumber, TypeScreen);
            string Text = "";
            if (SaisonSeries != null)
            {
            //We clean the head if exist "http://thetvdb.com/banners/"
                if (SaisonSeries.ImageSeason_Selected == "http://thetvdb.com/banners/"){SaisonSeries.ImageSeason_Selected = null;}

                // A selection equal to the bare banner base address has just been cleared, so it
                // counts as no selection. TVTools.AutoSelectImageSeason then picks one from the
                // list, and the choice is kept on SaisonSeries.
                if (SaisonSeries.ImageSeason_Selected != null)
                {
                    Text = SaisonSeries.ImageSeason_Selected;
                }
                else
                {
                    if (AllImages != null)
                    {
                        Text = TVTools.AutoSelectImageSeason(AllImages);
                        SaisonSeries.ImageSeason_Selected = Text;
                    }
                }
            }

            if ((Text != null) && (Text != ""))
            {
            //download a new picture
                if (Text.IndexOf(@"\Import_") > -1)
                {
                    SubImage = ImageFromFile(Init.FolderCacheSeriesHD + Text);
                }
                else
                {
                    SubImage = ImageFromFile(TVTools.DownloadImageSerie(TheEpisode.ShowId, new Uri(Text), TVTools.TypeImageSerie.Season, out DummyBool));
                }
                if (SubImage != null)
                {
                //Pasté dans le template !
                    Picture = EffectsApply(SubImage, Template.Effects, Template.Width, Template.Height);
                    // The effect result is copied into a new Bitmap and the intermediate disposed,
                    // leaving SubImage as the only live copy; EffectsApply already disposed its
                    // input.
                    SubImage = new Bitmap(Picture); // We create Bitmap for effects... 
                    Picture.DisposeAndNull();
                    Picture = null;

                }
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, Template.X, Template.Y, SubImage.Width, SubImage.Height); // we draw 
                }
            }
            SubImage.DisposeAndNull();
            SubImage = null;
            Picture.DisposeAndNull();
            Picture = null;

            DrawBase.Dispose();
            return BitmapBase;
        }
        #endregion
        #region SeriesScreenBase      - EpisodeInformation            -
        /// <summary>
        /// Episode details layer: the episode image, "number: title", year, stream badges from the
        /// episode's first stored file, and rating stars.
        /// </summary>
        public static Image Series_MakeScreenEpisodeSpecific(EpisodeXML TheEpisode)
        {
            Image SubImage = null;
            Bitmap AffichPhoto_One = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(AffichPhoto_One);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);

            //we take the episode image as default selection
            if ((TheEpisode.EpisodeImage != null) && (TheEpisode.Image_FanartSelected == null))
            {
                // The episode's own image becomes the default selection and is saved with
                // Episode_Update, so the choice persists.
                TheEpisode.Image_FanartSelected = TheEpisode.EpisodeImage;
                BaseDeDonnees.Episode_Update(TheEpisode);
            }
            // An empty selection draws no episode image.
            if (TheEpisode.Image_FanartSelected != null && TheEpisode.Image_FanartSelected != "")
            {
                Photo AffichPhoto = null;
                // Selections containing \Extract are local files under the SD series cache;
                // anything else is downloaded from the episode image address.
                if (TheEpisode.Image_FanartSelected.IndexOf(@"\Extract") > -1)
                {
                    AffichPhoto = new Photo(Init.FolderCacheSeriesSD + TheEpisode.Image_FanartSelected);// Cherche image Fanart SD
                }
                else
                {
                    AffichPhoto = new Photo(TVTools.DownloadImageSerie(TheEpisode.ShowId, TheEpisode.SeasonNumber, TheEpisode.EpisodeNumber, new Uri(TheEpisode.EpisodeImage), TVTools.TypeImageSerie.EpisodeImage, out DummyBool));
                }
                EffectsApply(AffichPhoto, Templates.ScreenSeries.Episodes.EpisodeImage.Effects, Templates.ScreenSeries.Episodes.EpisodeImage.Width, Templates.ScreenSeries.Episodes.EpisodeImage.Height);
               
                AffichPhoto.DrawImage(DrawBase, Templates.ScreenSeries.Episodes.EpisodeImage.X, Templates.ScreenSeries.Episodes.EpisodeImage.Y);     // font of the card
                AffichPhoto.DisposeAndNull();
            }

            //-- 
            //Name
            string Texte = "";
            // The title text is the episode number, a colon and the trimmed title. A null title
            // leaves just the number and colon, such as "5: ".
            Texte = TheEpisode.EpisodeNumber.ToString() + ": ";
            if (TheEpisode.Title != null) { Texte += TheEpisode.Title.Trim(); }

            SubImage = MakeImageTextInfo(Texte, Templates.ScreenSeries.Episodes.Title);
            DrawBase.DrawImage(SubImage, Templates.ScreenSeries.Episodes.Title.X - (SubImage.Width / 2), Templates.ScreenSeries.Episodes.Title.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);      // we draw the Name of the episode on screen
            SubImage.DisposeAndNull();
            SubImage = null;

            //-- 
            //Year
            if (TheEpisode.FirstAired != null)
            {
                SubImage = MakeImageTextInfo(((DateTime)TheEpisode.FirstAired).Year.ToString(), Templates.ScreenSeries.Episodes.Year);
                DrawBase.DrawImage(SubImage, Templates.ScreenSeries.Episodes.Year.X - (SubImage.Width / 2), Templates.ScreenSeries.Episodes.Year.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);      // we draw the year of the episode on screen
                SubImage.DisposeAndNull();
                SubImage = null;
            }

            //-- 
            //Streams
            int X = 0;
            int Y = 0;
            // Only the first stored file of the episode supplies stream data.
            FileSerieTV[] MesFichiers = BaseDeDonnees.FileSerieTV_Find_FilesOfEpisode(TheEpisode);
            FileSerieTV UnFichier = null;
            if(MesFichiers != null)
            {
                UnFichier = MesFichiers[0];
            }

            SubImage.DisposeAndNull();
            SubImage = null;
            if ((UnFichier.InfoStreamOfVideo.Videos != null) && (UnFichier.InfoStreamOfVideo.Videos.Count > 0))
            {
                X = Templates.ScreenSeries.Episodes.Streams.StreamVideo.Format.X;
                Y = Templates.ScreenSeries.Episodes.Streams.StreamVideo.Format.Y;
                SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\" + UnFichier.InfoStreamOfVideo.Videos[0].Format + ".png");
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                    SubImage.Dispose();
                    SubImage = null;
                }

                X = Templates.ScreenSeries.Episodes.Streams.StreamVideo.Size.X;
                Y = Templates.ScreenSeries.Episodes.Streams.StreamVideo.Size.Y;

                int H = UnFichier.InfoStreamOfVideo.Videos[0].Height;
                int W = UnFichier.InfoStreamOfVideo.Videos[0].Width;

                if ((UnFichier.InfoStreamOfVideo.Videos[0].Width != 0) && (UnFichier.InfoStreamOfVideo.Videos[0].Height != 0))
                {
                    double Ratio = (double)UnFichier.InfoStreamOfVideo.Videos[0].Width / (double)UnFichier.InfoStreamOfVideo.Videos[0].Height;
                    // Here every test runs in ascending order and each match replaces SubImage, so
                    // the highest matching badge wins. For 1280x720, the badge becomes 288, then
                    // 480, 576 and finally 720.png, and the 1080 test fails. The tests match the
                    // film screen, which instead tries from the top and stops at the first badge
                    // that loads.
                    if ((W != 0) && (H != 0))
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\288.png");
                    }
                    if ((W > 320) && (H > 240))
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\480.png");
                    }
                    if (H >= 576)
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\576.png");
                    }
                    if (((Ratio == (16.0 / 9.0)) && (W >= 1280) && (H >= 720)) || ((Ratio != (16.0 / 9.0)) && (W > 720) && (H > 544)) || (W >= 1280))
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\720.png");
                    }
                    if (((Ratio == (16.0 / 9.0)) && (W >= 1920) && (H >= 1080)) || ((Ratio != (16.0 / 9.0)) && (W > 1280) || (H > 817)))
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\1080.png");
                    }
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                        SubImage.Dispose();
                        SubImage = null;
                    }
                }

                X = Templates.ScreenSeries.Episodes.Streams.StreamVideo.Duration.X;
                Y = Templates.ScreenSeries.Episodes.Streams.StreamVideo.Duration.Y;
                SubImage = ImageFromFile(Templates.PathTemplate + "\\Videos\\duration.png");
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);

                    string Text = "";
                    // The container duration is preferred; when it is 0, the first video stream's
                    // duration is used.
                    if (UnFichier.InfoStreamOfVideo.GeneralInfo.DurationS != 0)
                    {
                        Text = ToolsVideo.SecondesToTimecode_HMM(UnFichier.InfoStreamOfVideo.GeneralInfo.DurationS);
                    }
                    else
                    {
                        Text = ToolsVideo.SecondesToTimecode_HMM(UnFichier.InfoStreamOfVideo.Videos[0].DurationS);
                    }
                    int x = X - (SubImage.Width / 2);
                    int y = Y - (SubImage.Height / 2);
                    int ikebox = SubImage.Width;
                    int iheight = (SubImage.Height + 3);

            // Draw Text
                    PrivateFontCollection pfc = new PrivateFontCollection();
                    // A new font collection is loaded for each duration label; the font, brushes
                    // and string format are disposed at the end of the block.
                    pfc = ChargeFonts();

                    //find index of font
                    FontStyle aqFontStyle = FontStyle.Regular;
                    switch (Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Style.ToUpper())
                    {
                        case "REGULAR": aqFontStyle = FontStyle.Regular;
                            break;
                        case "BOLD": aqFontStyle = FontStyle.Bold;
                            break;
                        case "ITALIC": aqFontStyle = FontStyle.Italic;
                            break;
                        case "STRIKEOUT": aqFontStyle = FontStyle.Strikeout;
                            break;
                        case "UNDERLINE": aqFontStyle = FontStyle.Underline;
                            break;
                    }

                    System.Drawing.Font aqFont = new System.Drawing.Font(pfc.Families[FindIndexFont(pfc, Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Font)].Name,
                        (float)Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.FontSize, aqFontStyle);
                    SolidBrush aqBrush = new SolidBrush(Color.FromArgb(int.Parse(Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Color.Replace("#", ""), NumberStyles.AllowHexSpecifier)));

                    SolidBrush GrayBurushbrush = new SolidBrush(Color.FromArgb(int.Parse(Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Shadow_Color.Replace("#", ""), NumberStyles.AllowHexSpecifier)));

                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    // The shadow copy of the duration is drawn first, offset by Shadow_X and
                    // Shadow_Y, with the main text on top.
                    Rectangle aqRectangleGray = new Rectangle(x + Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Shadow_X, y + Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Shadow_Y, ikebox, iheight);
                    Rectangle aqRectangle = new Rectangle(x, y, ikebox, iheight);

                    DrawBase.DrawString(Text, aqFont, GrayBurushbrush, aqRectangleGray, stringFormat);
                    DrawBase.DrawString(Text, aqFont, aqBrush, aqRectangle, stringFormat);

                    SubImage.DisposeAndNull();
                    SubImage = null;
                    pfc.Dispose();
                    aqBrush.Dispose();
                    GrayBurushbrush.Dispose();
                    aqFont.Dispose();
                    stringFormat.Dispose();
                }
            }

            X = Templates.ScreenSeries.Episodes.Streams.StreamAudio.Channels.X;
            Y = Templates.ScreenSeries.Episodes.Streams.StreamAudio.Channels.Y;
            if (UnFichier.InfoStreamOfVideo.Audios != null)
            {
                int i = 0;
                while (i < UnFichier.InfoStreamOfVideo.Audios.Count)
                {
                    // A channel icon is drawn only for counts above -1, but the position advances
                    // for every track, keeping the three audio rows aligned per track.
                    if (UnFichier.InfoStreamOfVideo.Audios[i].Channels > -1)
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + @"\Audios\" + UnFichier.InfoStreamOfVideo.Audios[i].Channels.ToString() + ".png");
                        if (SubImage != null)
                            DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                    }
                    switch (Templates.ScreenSeries.Episodes.Streams.StreamAudio.Direction)
                    {
                        case "Left":
                            X -= Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                        case "Right":
                            X += Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                        case "Up":
                            Y -= Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                        case "Down":
                            Y += Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                    }

                    if (SubImage != null)
                    {
                        SubImage.Dispose();
                        SubImage = null;
                    }
                    i++;
                }
            }

            X = Templates.ScreenSeries.Episodes.Streams.StreamAudio.Languages.X;
            Y = Templates.ScreenSeries.Episodes.Streams.StreamAudio.Languages.Y;
            if (UnFichier.InfoStreamOfVideo.Audios != null)
            {
                int i = 0;
                while (i < UnFichier.InfoStreamOfVideo.Audios.Count)
                {
                    // The flag rule matches the film screen: the translator identifier, with
                    // "zh-CN" turned into "cn", is used only when GetShortCountry recognizes the
                    // language name.
                    string Extract2 = RavSoft.GoogleTranslator.Translator.LanguageEnumToIdentifier(UnFichier.InfoStreamOfVideo.Audios[i].Language);
                    if (Extract2 == "zh-CN"){Extract2 = "cn";}
                    string Extract = GetShortCountry(UnFichier.InfoStreamOfVideo.Audios[i].Language);
                    if (Extract != "") Extract = Extract2;
                    if (Extract != "")
                    {
                        SubImage = ImageFromFile(Templates.PathTemplate + @"\Flags\" + Extract + ".png");
                        if (SubImage != null)
                        {
                            DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                            SubImage.Dispose();
                            SubImage = null;
                        }
                    }
                    switch (Templates.ScreenSeries.Episodes.Streams.StreamAudio.Direction)
                    {
                        case "Left":
                            X -= Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                        case "Right":
                            X += Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                        case "Up":
                            Y -= Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                        case "Down":
                            Y += Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                    }
                    i++;
                }
            }
            if (SubImage != null)
            {
                SubImage.Dispose();
                SubImage = null;
            }

            X = Templates.ScreenSeries.Episodes.Streams.StreamAudio.Format.X;
            Y = Templates.ScreenSeries.Episodes.Streams.StreamAudio.Format.Y;
            if (UnFichier.InfoStreamOfVideo.Audios != null)
            {
                int i = 0;
                while (i < UnFichier.InfoStreamOfVideo.Audios.Count)
                {
                    // Format icons come from Audios\<Format>.png and are disposed after each step.
                    SubImage = ImageFromFile(Templates.PathTemplate + @"\Audios\" + UnFichier.InfoStreamOfVideo.Audios[i].Format + ".png");
                    if (SubImage != null)
                    {
                        DrawBase.DrawImage(SubImage, X - (SubImage.Width / 2), Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                    }
                    switch (Templates.ScreenSeries.Episodes.Streams.StreamAudio.Direction)
                    {
                        case "Left":
                            X -= Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                        case "Right":
                            X += Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                        case "Up":
                            Y -= Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                        case "Down":
                            Y += Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition;
                            break;
                    }
                    if (SubImage != null)
                    {
                        SubImage.Dispose();
                        SubImage = null;
                    }
                    i++;
                }
            }



            //-- 
            //Notation
            if (TheEpisode.Rating != null)
            {
                // Stars are drawn only when the episode has a rating, centered on the episode
                // Stars_Position parsed with the en-US format.
                SubImage = Notation(((double)TheEpisode.Rating));                       //fonction         Note de la série 
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, int.Parse(Templates.ScreenSeries.Episodes.Stars.Stars_Position.X, cultureNumberFormat) - (SubImage.Width / 2), int.Parse(Templates.ScreenSeries.Episodes.Stars.Stars_Position.Y, cultureNumberFormat) - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
                    SubImage.DisposeAndNull();
                    SubImage = null;
                }
            }

        DrawBase.Dispose();
        return AffichPhoto_One;
    }
        #endregion
        #region SeriesScreenBase      - EpisodeOverview            -
        /// <summary>
        /// Episode overview layer: the description centered on the Overview point. A null
        /// description becomes the title, a blank line and a translated notice.
        /// </summary>
        public static Image Series_MakeScreenEpisodeOverview(EpisodeXML TheEpisode)
        {
           Image SubImage = null;
           Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);
           Graphics DrawBase = Graphics.FromImage(BitmapBase);
           DrawBase.CompositingQuality = CompositingQuality;
           DrawBase.InterpolationMode = InterpolationMode;
           DrawBase.SmoothingMode = SmoothingMode;
           DrawBase.Clear(Color.Transparent);

            //DrawOverview
           string Texte = "";
           if (TheEpisode.Description != null)
           {
               Texte = TheEpisode.Description;
               Texte = Texte.Replace("\\", "");
           }
           else
           {
               Texte = TheEpisode.Title + "\r\n\r\n" + Dico.Trad("Overview missing !!!");
           }

           SubImage = MakeImageTextInfo(Texte, Templates.ScreenSeries.Episodes.Overview);
           DrawBase.DrawImage(SubImage, Templates.ScreenSeries.Episodes.Overview.X - (SubImage.Width / 2), Templates.ScreenSeries.Episodes.Overview.Y - (SubImage.Height / 2), SubImage.Width, SubImage.Height);
           SubImage.DisposeAndNull();
           SubImage = null;


        DrawBase.Dispose();
        return BitmapBase;
    }
        #endregion
        #region SeriesScreenBase      - Saison            -
        /// <summary>
        /// Season screen: a season-specific template chosen by TVTools.GetTypeBannerSaison, then
        /// wallpaper, fanart, the season image and the list of the season's episodes.
        /// </summary>
        public static Image Series_MakeScreenSeason(SeasonXML TheSeason)
        {
            ShowXML UneSerieTV = BaseDeDonnees.Show_Find(TheSeason.ShowId);
            Bitmap BitmapBase = new Bitmap(1920, 1080, PixelFormat.Format32bppArgb);

            string Text = "";
    //We get image saison and template
            TVTools.TypeScreenSaison TheType = TVTools.TypeScreenSaison.Poster;
            // The template returned depends on the season's image type, and that same type is
            // reused below when listing candidate season images.
            Templates.Season Template = TVTools.GetTypeBannerSaison(TheSeason, out TheType);

    //Create the images
            Image SubImage = null;
            Graphics DrawBase = Graphics.FromImage(BitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);

            //-- 
            //Wallpaper
            SubImage = ImageFromFile(Templates.PathTemplate + "\\" + Template.Wallpaper);
            if (SubImage != null)
            {
                DrawBase.DrawImage(SubImage, 0, 0, 1920, 1080);                       // we draw our background on screen
                SubImage.DisposeAndNull();
                SubImage = null;
            }

            //-- 
            //Fanart
            if (TheSeason.Image_FanartSelected != null)
            {
                // The season's selected fanart is used first, otherwise the show's first fanart.
                // With neither, Text stays empty and no fanart is drawn.
                Text = TheSeason.Image_FanartSelected;
            }
            else if ((UneSerieTV.Images_Fanarts != null) && (UneSerieTV.Images_Fanarts.Count > 0))
            {
                Text = UneSerieTV.Images_Fanarts[0];
            }

            if (Text != "")      //Banner (*.*)
            {
            // we open the original picture !
                Photo FanArt = null;
                if (Text.IndexOf(@"\Import_") > -1)
                {
                    FanArt = new Photo(Init.FolderCacheSeriesHD + Text);
                }
                else
                {
                    FanArt = new Photo(TVTools.DownloadImageSerie(UneSerieTV.Id, new Uri(Text), TVTools.TypeImageSerie.Fanart, out DummyBool));
                }
                EffectsApply(FanArt, Template.FanArt.Effects, Template.FanArt.Width, Template.FanArt.Height);
                FanArt.DrawImage(DrawBase, Template.FanArt.X, Template.FanArt.Y);  // we draw the background card image
                FanArt.DisposeAndNull();
            }


            //-- 
            //Saison Image
            //Create the base !!!

    //We extract the list of season images
            List<string> AllImages = null;
            AllImages = TVTools.Season_Find_FilesImagesSeason(UneSerieTV.Id, TheSeason.SeasonNumber, TheType);

            //On recup l'url de l'image sélectionnée
            if (TheSeason.ImageSeason_Selected != null)
            {
                // A stored season image wins; otherwise one is auto-selected from the candidates
                // and recorded on TheSeason.
                Text = TheSeason.ImageSeason_Selected;
            }
            else if (AllImages != null)
            {
                Text = TVTools.AutoSelectImageSeason(AllImages);
                TheSeason.ImageSeason_Selected = Text;
            }

            if ((Text != null) && (Text != ""))
            {
            //download a new picture
                if (Text.IndexOf(@"\Import_") > -1)
                {
                    SubImage = ImageFromFile(Init.FolderCacheSeriesHD + Text);
                }
                else
                {
                    SubImage = ImageFromFile(TVTools.DownloadImageSerie(UneSerieTV.Id, new Uri(Text), TVTools.TypeImageSerie.Season, out DummyBool));
                }
                if (SubImage != null)
                {
            //Pasté dans le template !
                    Image Picture = EffectsApply(SubImage, Template.Season_Image.Effects, Template.Season_Image.Width, Template.Season_Image.Height);
                    
                    // The effect result is copied into a new Bitmap and the intermediate disposed;
                    // EffectsApply already disposed the loaded image.
                    SubImage = new Bitmap(Picture); // We create Bitmap for effects... 
                    Picture.DisposeAndNull();
            }
                if (SubImage != null)
                {
                    DrawBase.DrawImage(SubImage, Template.Season_Image.X, Template.Season_Image.Y, SubImage.Width, SubImage.Height); // we draw 
                }
                if (SubImage != null)
                {
                    SubImage.DisposeAndNull();
                    SubImage = null;
                }
            }

            // MakeListEpisode returns a Photo of the ListEpisodes size. Its effects are applied in
            // place, and it is drawn at ListEpisodes.Size X and Y.
            Photo ListEpisode = MakeListEpisode(TheSeason, Template);
            EffectsApply(ListEpisode, Template.ListEpisodes.Effects);
            DrawBase.DrawImage(ListEpisode.Image, Template.ListEpisodes.Size.X, Template.ListEpisodes.Size.Y);     // we draw 
            ListEpisode.DisposeAndNull();
            DrawBase.Dispose();
            return BitmapBase;
        }
        /// <summary>
        /// Draws one text line per episode of the season, in episode-number order, styled by
        /// availability. A file that has been seen uses Normal, a file not yet seen uses NotSee,
        /// and an episode with no file uses Missing.
        /// </summary>
        private static Photo MakeListEpisode(SeasonXML TheSeason, Templates.Season TheTemplateSeason)
        {
            Photo ListEpisode = new Photo(TheTemplateSeason.ListEpisodes.Size.Width, TheTemplateSeason.ListEpisodes.Size.Height);
            Graphics DrawBase = Graphics.FromImage(ListEpisode.Image);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);
            int Y = 0;
            int X = 0;
            Photo OneTitle = null;

            ShowXML UneSerieTV = BaseDeDonnees.Show_Find(TheSeason.ShowId);
            // Sorting reorders the show's Episodes list in place by EpisodeNumber.
            UneSerieTV.Episodes.Sort(delegate(EpisodeXML x, EpisodeXML y)
                                                         { return x.EpisodeNumber.CompareTo(y.EpisodeNumber); });
            if (UneSerieTV != null)
            {
                int i;
                for (i = 0; i < UneSerieTV.Episodes.Count; i++)          //search all episodes
                {
                    if (UneSerieTV.Episodes[i].SeasonNumber == TheSeason.SeasonNumber)      // Episode of this season ?
                    {
                        EpisodeXML oneEpisode = BaseDeDonnees.Episode_Find(UneSerieTV.Episodes[i].ShowId, UneSerieTV.Episodes[i].SeasonNumber, UneSerieTV.Episodes[i].EpisodeNumber);
                        if (oneEpisode != null)
                        {
                            // A non-empty result from ExistFileForThisEpisode means a file is
                            // present for the episode.
                            if (TVTools.ExistFileForThisEpisode(oneEpisode) != "")
                            {
                                if (oneEpisode.Extra.NotSeen == false)      // we se this episode
                                {
                                    // Numbers are zero-padded to two digits, so episode 3 reads
                                    // "03 - <title>".
                                    OneTitle = new Photo(MakeImageTextInfo(oneEpisode.EpisodeNumber.ToString("00") + " - " + oneEpisode.Title, TheTemplateSeason.ListEpisodes.Normal));
                                }
                                else                                        //we not see this title
                                {
                                    OneTitle = new Photo(MakeImageTextInfo(oneEpisode.EpisodeNumber.ToString("00") + " - " + oneEpisode.Title, TheTemplateSeason.ListEpisodes.NotSee));
                                }
                                DrawBase.DrawImage(OneTitle.Image, X, Y);     // we draw list of episode on screen
                                // Lines stack downwards. When another line of the same height
                                // would pass the list height, the next line starts a new column
                                // one line-width to the right at Y = 0. With a 400-pixel list and
                                // 40-pixel lines, ten lines fit, the last at Y = 360, before the
                                // column changes.
                                Y += OneTitle.Height;
                                if (Y + OneTitle.Height > TheTemplateSeason.ListEpisodes.Size.Height)
                                {
                                    X += OneTitle.Width;
                                    Y = 0;
                                }
                                OneTitle.DisposeAndNull();
                            }
                            else
                            {
                                OneTitle = new Photo(MakeImageTextInfo(oneEpisode.EpisodeNumber.ToString("00") + " - " + oneEpisode.Title, TheTemplateSeason.ListEpisodes.Missing));
                                DrawBase.DrawImage(OneTitle.Image, X, Y);     // we draw list of episode on screen
                                Y += OneTitle.Height;
                                if (Y + OneTitle.Height > TheTemplateSeason.ListEpisodes.Size.Height)
                                {
                                    X += OneTitle.Width;
                                    Y = 0;
                                }
                                OneTitle.DisposeAndNull();
                            }
                        }
                    }
                }
            }
            DrawBase.Dispose();
            return ListEpisode;
        }
        #endregion
        #endregion
        #region FindAll     -AllBanner-
        /// <summary>
        /// Builds one main-menu picture per series, with that series' banner in the center slot and
        /// neighboring series in the other slots. A synthetic "find all" series with Id -1 is put
        /// first. The out parameter receives the full list, and the returned list drops series
        /// already fully seen when ScreenExportAll is "False".
        /// </summary>
        public static List<ShowXML> Series_MakeScreenForMainMenuSeries(out List<ShowXML> ShowExistForAllFind)
        {
            ShowExistForAllFind = null;
            FileSerieTV[] TheEpisode = BaseDeDonnees.FileSerieTV_Find_All();
            List<int> ShowExist = new List<int>();
            List<ShowXML> AllAccessibleShow = new List<ShowXML>();
            string Text = "";
            if (TheEpisode != null)
            {
                int i;
                for (i = 0; i < TheEpisode.Length; i++)
                {
                    // ShowExist remembers ids already taken, so each series is added once however
                    // many files it has. A series is kept only if it exists, its file path is
                    // exportable, and its banner is neither empty nor the bare banner base
                    // address.
                    if (ShowExist.IndexOf(TheEpisode[i].ShowId) == -1)
                    {
                        ShowXML TheShow = BaseDeDonnees.Show_Find(TheEpisode[i].ShowId);
                        if ((TheShow != null) && (Export.IsExportableByPath(TheEpisode[i].FullPath)) && (TheShow.Banner != "") && (TheShow.Banner != "http://thetvdb.com/banners/"))
                        {
                            AllAccessibleShow.Add(TheShow);
                            ShowExist.Add(TheEpisode[i].ShowId);
                        }
                    }
                }
            }
            if (AllAccessibleShow.Count > 0)
            {
            // Now generate a list !
            //We create a special serie...
                ShowXML SerieFindAll = BannerForFindAll(AllAccessibleShow);
            // We insert it into it first position...
                List<ShowXML> Temp = new List<ShowXML> { SerieFindAll };
                Temp.AddRange(AllAccessibleShow);

                AllAccessibleShow = Temp;
            // We want to see the series which not seen ?, I save a backup first
                ShowExistForAllFind = AllAccessibleShow;
                if (Init.SeriesOptions.GetAttributeValue("ScreenExportAll") == "False")
                {
                    AllAccessibleShow = Export.BannerRemoveShowAllSeen(ShowExistForAllFind);
                }

                // The progress bars run from 0 to Count - 1, since the loop index i is used as
                // their value.
                Scanne.FenetreInfo.progressBarInfo1Value = 0;
                Scanne.FenetreInfo.progressBarInfo1Maximum = AllAccessibleShow.Count - 1;
                Scanne.FenetreInfo.progressBarInfo2Value = 0;
                Scanne.FenetreInfo.progressBarInfo2Maximum = AllAccessibleShow.Count - 1;

                //Read the wallpaper
                Image WallPaper = ImageFromFile(Templates.PathTemplate + "\\" + Templates.ScreenSeries.BannersMenu.Wallpaper);

                // For each series i, the center banner is the selected banner, else the first
                // banner of the list, else Banner, which is then recorded as selected.
                for (int i = 0; i < AllAccessibleShow.Count; i++)
                {
        //now extracting the banner picture !
                    if (AllAccessibleShow[i].Images_BannerSelected != null)
                    {
                        Text = AllAccessibleShow[i].Images_BannerSelected;
                    }
                    else if (AllAccessibleShow[i].Images_Banners != null)
                    {
                        if (AllAccessibleShow[i].Images_Banners.Count > 0)
                        {
                            Text = AllAccessibleShow[i].Images_Banners[0];
                        }
                        else if (AllAccessibleShow[i].Banner != null)
                        {
                            AllAccessibleShow[i].Images_BannerSelected = AllAccessibleShow[i].Banner;
                            Text = AllAccessibleShow[i].Banner;
                        }
                    }
                    else if (AllAccessibleShow[i].Banner != null)
                    {
                        AllAccessibleShow[i].Images_BannerSelected = AllAccessibleShow[i].Banner;
                        Text = AllAccessibleShow[i].Banner;
                    }

                    Image SubImage = null;
                    if (Text != "")
                    {
                        // The synthetic series with Id -1 stores a full file path as its selected
                        // banner, so it is loaded from that path directly.
                        if (AllAccessibleShow[i].Id == -1)
                        {
                            if (Text.IndexOf(@"\Import_") > -1)
                            {
                                SubImage = ImageFromFile(Init.FolderCacheSeriesHD + AllAccessibleShow[i].Images_BannerSelected);
                            }
                            else
                            {
                                SubImage = ImageFromFile(AllAccessibleShow[i].Images_BannerSelected);
                            }
                        }
                        else
                        {
                            if (Text.IndexOf(@"\Import_") > -1)
                            {
                                SubImage = ImageFromFile(Init.FolderCacheSeriesHD + Text);
                            }
                            else
                            {
                                SubImage = ImageFromFile(TVTools.DownloadImageSerie(AllAccessibleShow[i].Id, new Uri(Text), TVTools.TypeImageSerie.Banner, out DummyBool));
                            }
                        }
                    }

                    if (Scanne.FenetreInfo != null)
                    {
                        if (SubImage != null) { Scanne.FenetreInfo.pictureBoxInfoBackgroundImage = new System.Drawing.Bitmap(SubImage); }
                        Scanne.FenetreInfo.labelInfo1Text = AllAccessibleShow[i].Name;
                        Scanne.FenetreInfo.progressBarInfo1Value = i;
                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Generate banner for main screen of:") + AllAccessibleShow[i].Name;
                        Scanne.FenetreInfo.progressBarInfo2Value = i;
                    }

                    // Each menu picture starts from a copy of the shared wallpaper, which is
                    // disposed only after all series are done.
                    Image BitmapBase = new Bitmap(WallPaper);

                    Image TempoBitmap = null;
            //We write all others...
                    Templates.Banner Back = default(Templates.Banner);

                    // Slots are sorted by OrderPrint: negative values show earlier series, 0 is
                    // the current one, and positive values show later ones. The sort runs for
                    // every series and reorders the template list in place.
                    Templates.ScreenSeries.BannersMenu.Banners.Sort(delegate(Templates.Banner p1, Templates.Banner p2)
                                                                        { return p1.OrderPrint.CompareTo(p2.OrderPrint); });

                    int j = 0;
                    // The first pass walks up from the most negative slot and stops at OrderPrint
                    // 0, which is remembered as Back. i - -OrderPrint equals i + OrderPrint: for i
                    // = 3, slot -2 shows series 1 and slot -1 shows series 2. At i = 0 or 1, slot
                    // -2 is skipped because no series lies that far back.
                    for(j = 0; j < Templates.ScreenSeries.BannersMenu.Banners.Count; j ++)
                    {
                        if (Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint == 0)
                        {
                            Back = Templates.ScreenSeries.BannersMenu.Banners[j];
                            break;
                        }

                        //i move to next if
                        if (i >= -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)
                        {
                            if (AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Images_BannerSelected != null)
                            {
                                Text = AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Images_BannerSelected;
                            }
                            else if (AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Images_Banners != null)
                            {
                                if (AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Images_Banners.Count > 0)
                                {
                                    Text = AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Images_Banners[0];
                                }
                                else if (AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Banner != null)
                                {
                                    Text = AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Banner;
                                    AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Images_BannerSelected = AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Banner;
                                }
                            }
                            else if (AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Banner != null)
                            {
                                Text = AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Banner;
                                AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Images_BannerSelected = AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Banner;
                            }

                            // Slot banners are cached per series id and OrderPrint as
                            // BannerExport_<id>_<order>.png, with the slot's effects and size
                            // already applied. The Id -1 series is always rebuilt from its file.
                            if (!Fichiers.Exists(Init.FolderCacheExportSeries + "\\BannerExport_" + AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Id.ToString() + "_" + Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint + ".png") || (AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Id == -1))
                            {
                                if(AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Id == -1)
                                {
                                    TempoBitmap = ImageFromFile(AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Images_BannerSelected);
                                }
                                else
                                {
                                    if (Text.IndexOf(@"\Import_") > -1)
                                    {
                                        TempoBitmap = ImageFromFile(Init.FolderCacheSeriesHD + Text);
                                    }
                                    else
                                    {
                                        TempoBitmap = ImageFromFile(TVTools.DownloadImageSerie(AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Id, new Uri(Text), TVTools.TypeImageSerie.Banner, out DummyBool));
                                    }
                                }
                                System.Drawing.Image SavSub = TempoBitmap;
                                TempoBitmap = EffectsApply(SavSub, Templates.ScreenSeries.BannersMenu.Banners[j].Effects, Templates.ScreenSeries.BannersMenu.Banners[j].Rectangle.Width, Templates.ScreenSeries.BannersMenu.Banners[j].Rectangle.Height);
                                System.Drawing.Image SavSub2 = TempoBitmap;
                                SavSub2.Save(Init.FolderCacheExportSeries + "\\BannerExport_" + AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Id.ToString() + "_" + Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint + ".png", ImageFormat.Png);
                            }
                            else
                            {
                                TempoBitmap = new Bitmap(Init.FolderCacheExportSeries + "\\BannerExport_" + AllAccessibleShow[(i - -Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint)].Id.ToString() + "_" + Templates.ScreenSeries.BannersMenu.Banners[j].OrderPrint + ".png");
                            }

                            // AddImageToAnother draws into BitmapBase and returns it. The result
                            // is copied through TempoBitmap into a fresh BitmapBase, so each slot
                            // leaves exactly one live bitmap.
                            Image PhotoFin = AddImageToAnother(BitmapBase, TempoBitmap, Templates.ScreenSeries.BannersMenu.Banners[j].Rectangle.X, Templates.ScreenSeries.BannersMenu.Banners[j].Rectangle.Y, TempoBitmap.Width, TempoBitmap.Height);
                            TempoBitmap.DisposeAndNull();
                            TempoBitmap = null;
                            TempoBitmap = new Bitmap(PhotoFin);
                            BitmapBase.DisposeAndNull();
                            BitmapBase = null;
                            BitmapBase = new Bitmap(TempoBitmap);
                            PhotoFin.DisposeAndNull();
                            TempoBitmap.DisposeAndNull();
                            TempoBitmap = null;
                        }
                    }
                    // The second pass walks down from the largest OrderPrint to the 0 slot. Slot k
                    // shows series i + k and is skipped when that would pass the end: with 6
                    // series, i = 4 and OrderPrint 2, 4 >= 6 - 2 leaves the slot empty.
                    for (int k = Templates.ScreenSeries.BannersMenu.Banners.Count - 1; k > 0; k--)
                    {
                        if (Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint == 0)
                        {
                            break;
                        }
                        if (i >= AllAccessibleShow.Count - Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)
                        {
                            continue;
                        }

                        if (AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Images_BannerSelected != null)
                        {
                            Text = AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Images_BannerSelected;
                        }
                        else if (AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Images_Banners != null)
                        {
                            if (AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Images_Banners.Count > 0)
                            {
                                Text = AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Images_Banners[0];
                            }
                            else if (AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Banner != null)
                            {
                                Text = AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Banner;
                                AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Images_BannerSelected = AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Banner;
                            }
                        }
                        else if (AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Banner != null)
                        {
                            Text = AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Banner;
                            AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Images_BannerSelected = AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Banner;
                        }

                        if (!Fichiers.Exists(Init.FolderCacheExportSeries + "\\BannerExport_" + AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Id.ToString() + "_" + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint + ".png") || (AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Id == -1))
                        {
                            if(AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Id == -1)
                            {
                                TempoBitmap = ImageFromFile(AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Images_BannerSelected);
                            }
                            else
                            {
                                if (Text.IndexOf(@"\Import_") > -1)
                                {
                                    TempoBitmap = ImageFromFile(Init.FolderCacheSeriesHD + Text);
                                }
                                else
                                {
                                    TempoBitmap = ImageFromFile(TVTools.DownloadImageSerie(AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Id, new Uri(Text), TVTools.TypeImageSerie.Banner, out DummyBool));
                                }
                            }
                            System.Drawing.Image SavSub = TempoBitmap;
                            TempoBitmap = EffectsApply(SavSub, Templates.ScreenSeries.BannersMenu.Banners[k].Effects, Templates.ScreenSeries.BannersMenu.Banners[k].Rectangle.Width, Templates.ScreenSeries.BannersMenu.Banners[k].Rectangle.Height);
                            System.Drawing.Image SavSub2 = TempoBitmap;
                            SavSub2.Save(Init.FolderCacheExportSeries + "\\BannerExport_" + AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Id.ToString() + "_" + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint + ".png", ImageFormat.Png);
                        }
                        else
                        {
                            TempoBitmap = new Bitmap(Init.FolderCacheExportSeries + "\\BannerExport_" + AllAccessibleShow[(i + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint)].Id.ToString() + "_" + Templates.ScreenSeries.BannersMenu.Banners[k].OrderPrint + ".png");
                        }

                        Image PhotoFin = AddImageToAnother(BitmapBase, TempoBitmap, Templates.ScreenSeries.BannersMenu.Banners[k].Rectangle.X, Templates.ScreenSeries.BannersMenu.Banners[k].Rectangle.Y, TempoBitmap.Width, TempoBitmap.Height);
                        TempoBitmap.DisposeAndNull();
                        TempoBitmap = null;
                        TempoBitmap = new Bitmap(PhotoFin);
                        BitmapBase.DisposeAndNull();
                        BitmapBase = null;
                        BitmapBase = new Bitmap(TempoBitmap);
                        PhotoFin.DisposeAndNull();
                        TempoBitmap.DisposeAndNull();
                        TempoBitmap = null;
                    }
                    // The current series' banner uses Back's effects and size and is cached as
                    // BannerExport_<id>.png. It is pasted last, above the neighboring slots, and
                    // the finished picture is saved as <id>_MainMenu.jpg.
                    if (!Fichiers.Exists(Init.FolderCacheExportSeries + "\\BannerExport_" + AllAccessibleShow[i].Id.ToString() + ".png") || (AllAccessibleShow[i].Id == -1))
                    {
                        SubImage = EffectsApply(SubImage, Back.Effects, Back.Rectangle.Width, Back.Rectangle.Height);
                        SubImage.Save(Init.FolderCacheExportSeries + "\\BannerExport_" + AllAccessibleShow[i].Id.ToString() + ".png", ImageFormat.Png);
                    }
                    else
                    {
                        SubImage = new Bitmap(Init.FolderCacheExportSeries + "\\BannerExport_" + AllAccessibleShow[i].Id.ToString() + ".png");
                    }
                    Image PhotoFin2 = AddImageToAnother(BitmapBase, SubImage, Back.Rectangle.X, Back.Rectangle.Y, SubImage.Width, SubImage.Height);

                    PhotoFin2.Save(Init.FolderCacheExportSeries + "\\" + AllAccessibleShow[i].Id.ToString() + "_MainMenu.jpg", ImageFormat.Jpeg);
                    SubImage.DisposeAndNull();
                    SubImage = null;
                    PhotoFin2.DisposeAndNull();
                    PhotoFin2 = null;
                }
                WallPaper.DisposeAndNull();
                WallPaper = null;
            }
            // Returns the possibly filtered list. Without any accessible series, the list is empty
            // and the out list stays null.
            return AllAccessibleShow;
        }
        /// <summary>
        /// Creates the synthetic "Find Series" entry with Id -1. Its banner is a 758x140 collage of
        /// every given series' banner over the FilmsFindFilms wallpaper, each banner turned -45
        /// degrees and shrunk to 140 pixels on its longer side. The collage is saved as
        /// AllBanner.jpg in the series export folder, and that path becomes the entry's selected
        /// banner.
        /// </summary>
        private static ShowXML BannerForFindAll(List<ShowXML> ShowExist)
        {
            string Text = "";
            ShowXML TheShowFindAll = new ShowXML();
            TheShowFindAll.Id = -1;     
            TheShowFindAll.Images_BannerSelected = Init.FolderCacheExportSeries + "\\AllBanner.jpg";
            TheShowFindAll.Name = Dico.Trad("Find Series");
            Photo Tempo2 = new Photo(758, 140);
            Image Wallpaper = new Bitmap(Templates.PathTemplate + "\\" + Templates.LesMenu.FilmsFindFilms.Wallpaper);
            Tempo2.Image = AddImageToAnother(Tempo2.Image, Wallpaper, 0, 0, 758, 140);
            Wallpaper.DisposeAndNull();
            Wallpaper = null;
            int X = -100;

int H = 50;

            // The start X depends on the count: more than 17 series start at -100, 14 to 16 at
            // -40, fewer than 14 at 0, and exactly 17 keeps the initial -100. With 10 series, the
            // banners start at 0, 50, and so on up to 450.
            if (ShowExist.Count > 17)
            {
                X = (-100);
            }
            if (ShowExist.Count < 17)
            {
                X = (-40);
            }
            if (ShowExist.Count < 14)
            {
                X = 0;
            }

            for (int i = 0; i < ShowExist.Count; i++)
            {
                // Banner choice follows the same order as the menu: the selected banner, then the
                // first in the list, then Banner, which is recorded as selected.
                if (ShowExist[i].Images_BannerSelected != null)
                {
                    Text = ShowExist[i].Images_BannerSelected;
                }
                else if (ShowExist[i].Images_Banners != null)
                {
                    if (ShowExist[i].Images_Banners.Count > 0)
                    {
                        Text = ShowExist[i].Images_Banners[0];
                    }
                    else if (ShowExist[i].Banner != null)
                    {
                        ShowExist[i].Images_BannerSelected = ShowExist[i].Banner;
                        Text = ShowExist[i].Banner;
                    }
                }
                else if (ShowExist[i].Banner != null)
                {
                    ShowExist[i].Images_BannerSelected = ShowExist[i].Banner;
                    Text = ShowExist[i].Banner;
                }

                Image Pictures = null;
                if (Text != "")
                {
                    if (Text.IndexOf(@"\Import_") > -1)
                    {
                        Pictures = ImageFromFile(Init.FolderCacheSeriesHD + Text);
                    }
                    else
                    {
                        Pictures = ImageFromFile(TVTools.DownloadImageSerie(ShowExist[i].Id, new Uri(Text), TVTools.TypeImageSerie.Banner, out DummyBool));
                    }
                }
                if (Pictures != null)
                {
                    Photo SubImage = new Photo(Pictures);
                    SubImage.SetRotate(-45);
                    SubImage.Resize(140);

                    Tempo2.Image = AddImageToAnother(Tempo2.Image, SubImage.Image, X, 0, 0, 0);
                    Pictures.DisposeAndNull();
                    Pictures = null;
                    SubImage.DisposeAndNull();
                    // X advances by H = 50 only for banners actually drawn, and the loop ends once
                    // X passes 758, the collage width.
                    X += H;
                    if (X > 758)
                    {
                        break;
                    }
                }
            }
            // The collage is saved as JPEG, which keeps no alpha channel.
            Tempo2.Save(TheShowFindAll.Images_BannerSelected, ImageFormat.Jpeg);
            Tempo2.DisposeAndNull();
            return TheShowFindAll;
        }
        #endregion

        #region FileMaker
        /// <summary>
        /// Génère la fiche acteur  , bassée sur le template choisis
        /// </summary>
        /// <param name="idPerson"></param>  l'identifiant de la personne
        public static string GenereFichePersonne(int idPerson)
        {
            // Yields to the Windows Forms message loop so the progress window can repaint during
            // long exports. The person sheet Person_<id>.jpg is then rebuilt only when out of
            // date. Its path is returned in every case, even when no file was made.
            System.Windows.Forms.Application.DoEvents();

            // The template file's write time is part of the freshness test, so editing the
            // template makes every older person sheet out of date.
            DateTime FileChanged = File.GetLastWriteTime(Templates.FullPathTemplateFile);
            PersonClass TheActor = BaseDeDonnees.Person_Find(idPerson);
            string NomFichier = Init.FolderCacheExportPeopleFilms + "\\Person_" + idPerson.ToString() + ".jpg";

        //Create the image data !
            if (TheActor.Person != null)
            {
                //Create the image only if doesn't exist !
                bool Replace = false;
                if (Fichiers.Exists(NomFichier))
                {
                    DateTime ImageChanged = File.GetLastWriteTime(NomFichier);
                    // The sheet is rebuilt when the person was edited after the image was written,
                    // or when the image is older than the template file. A missing file is always
                    // built.
                    if (TheActor.LastEdit > ImageChanged || ImageChanged < FileChanged)
                    {
                        Replace = true;
                    }
                }
                else
                {
                    Replace = true;
                }
                if (Replace)
                {
                    if (Scanne.FenetreInfo != null)
                    {
                        if (TheActor.Person.ProfilePath != null)
                        {
                            // Download failures are ignored; MakeScreenFilmPerson then works from
                            // whatever is cached or from the default image.
                            try
                            {
                                TMDb.DownloadImagePerson_HD(TheActor.Person.ProfilePath, TMDb.TypeImageTMDb.Profile);
                            }
                            catch
                            {
                            }
                        }
                        Scanne.FenetreInfo.labelInfo2Text = Dico.Trad("Creating the screen for:") + TheActor.SurName;
                    }

                    Image BitmapBase = MakeScreenFilmPerson(idPerson);
                    if (BitmapBase != null)
                    {
                        if (Fichiers.Exists(NomFichier))
                        {
                            System.IO.File.Delete(NomFichier);
                        }
                        // LastEdit is set just before the save, so it stays earlier than the
                        // file's write time and the next call does not rebuild the same sheet.
                        // Person_Update stores the new value.
                        TheActor.LastEdit = DateTime.Now;
                        BitmapBase.Save(NomFichier, ImageFormat.Jpeg);
                        //Update LastEdit !!!
                        BaseDeDonnees.Person_Update(TheActor, false);
                        BitmapBase.DisposeAndNull();
                        BitmapBase = null;
                    }
                }
            }

            return NomFichier;
        }

        /// <summary>
        /// Loads a person's HD profile picture, downloading it first, or the template default
        /// image, then applies the ScreenPerson.Image effects and fits it to that size. The profile
        /// path is appended to FolderCachePeopleHD as given, without slash conversion. Any
        /// exception leaves UnePhoto null.
        /// </summary>
        public static void MakeImagePerson(out Photo UnePhoto, string ProfilePath)
        {
            //Parfois les acteurs n'ont pas d'image dans TMDb.org
            try
            {
                if (ProfilePath != null)
                {
                    TMDb.DownloadImagePerson_HD(ProfilePath, TMDb.TypeImageTMDb.Profile);
                    if (Fichiers.Exists(Init.FolderCachePeopleHD + ProfilePath))
                    {
                        UnePhoto = new Photo(Init.FolderCachePeopleHD + ProfilePath);
                    }
                    else
                    {
                        UnePhoto = new Photo(Templates.PathTemplate + @"\" + Templates.ScreenPerson.Image.ImageDefault);
                    }
                }
                else
                {
                    UnePhoto = new Photo(Templates.PathTemplate + @"\" + Templates.ScreenPerson.Image.ImageDefault);
                }
                EffectsApply(UnePhoto, Templates.ScreenPerson.Image.Effects, Templates.ScreenPerson.Image.Width, Templates.ScreenPerson.Image.Height);
                UnePhoto.Resize(Templates.ScreenPerson.Image.Width, Templates.ScreenPerson.Image.Height, true, false);
            }
            catch
            {
                UnePhoto = null;
            }
            return;
        }
        #endregion

        #region Utilitaire
/// <summary>
        /// On génère une image avec le texte et les paramètres utiles
        /// </summary>
        /// <param name="LeText">Le texte qu'on va écrire</param>
        /// <param name="Template">Template where's the write the text</param>
        public static Image MakeImageTextInfo(string LeText, Templates.TextInfo Template)
        {
            // Text is laid out inside a transparent Template.Width x Template.Height box starting
            // at (0, 0). The result always exists, even for null or empty text, and has the
            // template effects applied, so callers draw it without null checks.
            int IKEbox = 0;
            int iHeight = 0;
            int FWidth = Template.Width;
            int FHeight = Template.Height;
            Image LetBitmapBase = new Bitmap(Template.Width, Template.Height, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(LetBitmapBase);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);
            // Draw Text
            PrivateFontCollection pfc = new PrivateFontCollection();
            // A new font collection is loaded from every .ttf file under the template folder on
            // each call.
            pfc = ChargeFonts();
            //find index of font

            FontStyle aqFontStyle = FontStyle.Underline;
            // Style names are matched without regard to case. Unknown names give Regular, so the
            // Underline initial value never survives the switch.
            switch (Template.Style.ToUpper())
            {
                case "REGULAR": aqFontStyle = FontStyle.Regular;
                    break;
                case "BOLD": aqFontStyle = FontStyle.Bold;
                    break;
                case "ITALIC": aqFontStyle = FontStyle.Italic;
                    break;
                case "STRIKEOUT": aqFontStyle = FontStyle.Strikeout;
                    break;
                case "UNDERLINE": aqFontStyle = FontStyle.Underline;
                    break;
                default: aqFontStyle = FontStyle.Regular;
                    break;
            }

            System.Drawing.Font aqFont;
            try
            {
                // If the named family is absent, or creating the font fails, the first family of
                // the collection is used at the template size with the default style.
                if (FindIndexFont(pfc, Template.Font) != -1)
                {
                    aqFont = new System.Drawing.Font(pfc.Families[FindIndexFont(pfc, Template.Font)].Name, (float)Template.FontSize, aqFontStyle);
                }
                else
                {
                    aqFont = new System.Drawing.Font(pfc.Families[0].Name, (float)Template.FontSize);
                }
            }
            catch
            {
                aqFont = new System.Drawing.Font(pfc.Families[0].Name, (float)Template.FontSize);
            }

            // Null or empty text skips drawing, leaving a transparent box of the template size
            // that still gets the effects.
            if ((LeText != null) && (LeText != ""))
            {

                SolidBrush aqBrush = new SolidBrush(Color.FromArgb(int.Parse(Template.Color.Replace("#", ""), NumberStyles.AllowHexSpecifier)));
                SolidBrush GrayBurushbrush = new SolidBrush(Color.FromArgb(int.Parse(Template.Shadow_Color.Replace("#", ""), NumberStyles.AllowHexSpecifier)));
                StringFormat stringFormat = new StringFormat();
                // Alignment and LineAlignment accept CENTER, FAR or NEAR in any case. A null value
                // keeps StringFormat's default, and any other value means Near.
                if (Template.Alignment != null)
                {
                    switch (Template.Alignment.ToUpper())
                    {
                        case "CENTER": stringFormat.Alignment = StringAlignment.Center;
                            break;
                        case "FAR": stringFormat.Alignment = StringAlignment.Far;
                            break;
                        case "NEAR": stringFormat.Alignment = StringAlignment.Near;
                            break;
                        default: stringFormat.Alignment = StringAlignment.Near;
                            break;
                    }
                }
                if (Template.LineAlignment != null)
                {
                    switch (Template.LineAlignment.ToUpper())
                    {
                        case "CENTER": stringFormat.LineAlignment = StringAlignment.Center;
                            break;
                        case "FAR": stringFormat.LineAlignment = StringAlignment.Far;
                            break;
                        case "NEAR": stringFormat.LineAlignment = StringAlignment.Near;
                            break;
                        default: stringFormat.LineAlignment = StringAlignment.Near;
                            break;
                    }
                }

                // IKEbox and iHeight are both 0, so the text box is the whole bitmap. The shadow
                // uses the same box moved by Shadow_X and Shadow_Y and is drawn first, beneath the
                // text; the parts pushed past the edge are cut off.
                Rectangle aqRectangleGray = new Rectangle(IKEbox + Template.Shadow_X, iHeight + Template.Shadow_Y, FWidth, FHeight);
                Rectangle aqRectangle = new Rectangle(IKEbox, iHeight, FWidth, FHeight);

                DrawBase.DrawString(LeText, aqFont, GrayBurushbrush, aqRectangleGray, stringFormat);
                DrawBase.DrawString(LeText, aqFont, aqBrush, aqRectangle, stringFormat);

                aqBrush.Dispose();
                GrayBurushbrush.Dispose();
                stringFormat.Dispose();
            }
            aqFont.Dispose();

            DrawBase.Dispose();
            // EffectsApply resizes to the template size, adds the effects, disposes the drawn
            // bitmap and returns a new one.
            LetBitmapBase = EffectsApply(LetBitmapBase, Template.Effects, Template.Width, Template.Height);      // we apply the effects of the template
            return LetBitmapBase;
        }
        #endregion
        #region Overlay     -Fond d'écran-
        /// <summary>
        /// Façonner le background de base
        /// </summary>
        /// <param name="Template"></param> hauteur et largeur et couleur de fond  00000000
        public static Image GenereBackground(Templates.Effects Template, int Width, int Height)
        {
            // Background layer of Width x Height. It is the template's Background file (relative
            // to the template folder), resized, or a blank Photo when Background is null or empty.
            // The template frame is added in both cases, and the Photo's image is returned.
            Photo LeBackData = null;
            if (Template.Background != null)
            {
                if (Template.Background != "")
                {
                    LeBackData = new Photo(Templates.PathTemplate + "\\" + Template.Background, Width, Height);
                    LeBackData.Resize(Width, Height);
                }
                else
                {
                    LeBackData = new Photo(Width, Height);
                }
            }
            else
            {
                LeBackData = new Photo(Width, Height);
            }
            LeBackData.SetFramework(Template.Framework);
            return LeBackData.Image;
        }
        #endregion

        #region Apply Effects

        /// <summary>
        /// Applies a template's effects to an Image and returns a new Bitmap. The Image passed in
        /// is disposed, so callers must keep only the returned one. When the Photo has no image,
        /// the source is returned untouched. The order is resize, background, frame, rotation,
        /// perspective, reflection.
        /// </summary>
        public static Image EffectsApply(Image ImSource, Templates.Effects Effects, int Width = 0, int Height = 0)
        {
            Photo LaPhoto = new Photo(ImSource);
            if (LaPhoto.Image != null)
            {
                // Resizing happens only when both sizes are nonzero; the default of 0 keeps the
                // current size.
                if (Width != 0 && Height != 0)
                {
                    LaPhoto.Resize(Width, Height, true, false);
                }
                //--
                // Background
                //--
                LaPhoto.SetBackground(Effects.Background);
                //--
                // Framework
                //--
                LaPhoto.SetFramework(Effects.Framework);
                //--
                // Rotation
                //--
                LaPhoto.SetRotate(Effects.Rotation);
                //--
                // Perspective
                //--
                if ((Effects.Perspective.Shift_Top_Left_X != null) ||
                    (Effects.Perspective.Shift_Top_Left_Y != null) ||
                    (Effects.Perspective.Shift_Top_Right_X != null) ||
                    (Effects.Perspective.Shift_Top_Right_Y != null) ||
                    (Effects.Perspective.Shift_Bottom_Right_X != null) ||
                    (Effects.Perspective.Shift_Bottom_Right_Y != null) ||
                    (Effects.Perspective.Shift_Bottom_Left_X != null) ||
                    (Effects.Perspective.Shift_Bottom_Left_Y != null))
                {
                    // Once any corner shift is set, the missing ones are written as "0" into the
                    // shared template Effects object, so later calls find them already set. The
                    // shifts are parsed with float.Parse under the current culture.
                    if (Effects.Perspective.Shift_Top_Left_X == null) { Effects.Perspective.Shift_Top_Left_X = "0"; };
                    if (Effects.Perspective.Shift_Top_Left_Y == null) { Effects.Perspective.Shift_Top_Left_Y = "0"; };
                    if (Effects.Perspective.Shift_Top_Right_X == null) { Effects.Perspective.Shift_Top_Right_X = "0"; };
                    if (Effects.Perspective.Shift_Top_Right_Y == null) { Effects.Perspective.Shift_Top_Right_Y = "0"; };
                    if (Effects.Perspective.Shift_Bottom_Right_X == null) { Effects.Perspective.Shift_Bottom_Right_X = "0"; };
                    if (Effects.Perspective.Shift_Bottom_Right_Y == null) { Effects.Perspective.Shift_Bottom_Right_Y = "0"; };
                    if (Effects.Perspective.Shift_Bottom_Left_X == null) { Effects.Perspective.Shift_Bottom_Left_X = "0"; };
                    if (Effects.Perspective.Shift_Bottom_Left_Y == null) { Effects.Perspective.Shift_Bottom_Left_Y = "0"; };
                    // The four points are the shifts of the top-left, top-right, bottom-right and
                    // bottom-left corners, in that order.
                    LaPhoto.SetPerspective(new PointF(float.Parse(Effects.Perspective.Shift_Top_Left_X), float.Parse(Effects.Perspective.Shift_Top_Left_Y)),
                        new PointF(float.Parse(Effects.Perspective.Shift_Top_Right_X), float.Parse(Effects.Perspective.Shift_Top_Right_Y)),
                        new PointF(float.Parse(Effects.Perspective.Shift_Bottom_Right_X), float.Parse(Effects.Perspective.Shift_Bottom_Right_Y)),
                        new PointF(float.Parse(Effects.Perspective.Shift_Bottom_Left_X), float.Parse(Effects.Perspective.Shift_Bottom_Left_Y)));
                }
                //--
                // Reflection
                //--
                LaPhoto.SetReflection(Effects.DrawReflection);

                ImSource.DisposeAndNull();
                ImSource = null;
                // The result is copied out of the Photo before the Photo is disposed, so the
                // returned bitmap does not depend on it.
                ImSource = new Bitmap(LaPhoto.Image);
                LaPhoto.DisposeAndNull();
            }
            return ImSource;
        }

        /// <summary>
        /// Photo variant of the same steps: the Photo is changed in place and nothing is returned
        /// or disposed. A Photo without an image is left as it is.
        /// </summary>
        public static void EffectsApply(Photo UnePhoto, Templates.Effects Effects, int Width = 0, int Height = 0)
        {
            if (UnePhoto.Image != null)
            {
                // & on two bools evaluates both sides but gives the same result as &&.
                if (Width != 0 & Height != 0)
                {
                    UnePhoto.Resize(Width, Height, true, false);
                }
                //--
                // Background
                //--
                UnePhoto.SetBackground(Effects.Background);
                //--
                // Framework
                //--
                UnePhoto.SetFramework(Effects.Framework);
                //--
                // Rotation
                //--
                UnePhoto.SetRotate(Effects.Rotation);
                //--
                // Perspective
                //--
                    if ((Effects.Perspective.Shift_Top_Left_X != null) ||
                        (Effects.Perspective.Shift_Top_Left_Y != null) ||
                        (Effects.Perspective.Shift_Top_Right_X != null) ||
                        (Effects.Perspective.Shift_Top_Right_Y != null) ||
                        (Effects.Perspective.Shift_Bottom_Right_X != null) ||
                        (Effects.Perspective.Shift_Bottom_Right_Y != null) ||
                        (Effects.Perspective.Shift_Bottom_Left_X != null) ||
                        (Effects.Perspective.Shift_Bottom_Left_Y != null))
                    {
                        if (Effects.Perspective.Shift_Top_Left_X == null) { Effects.Perspective.Shift_Top_Left_X = "0"; };
                        if (Effects.Perspective.Shift_Top_Left_Y == null) { Effects.Perspective.Shift_Top_Left_Y = "0"; };
                        if (Effects.Perspective.Shift_Top_Right_X == null) { Effects.Perspective.Shift_Top_Right_X = "0"; };
                        if (Effects.Perspective.Shift_Top_Right_Y == null) { Effects.Perspective.Shift_Top_Right_Y = "0"; };
                        if (Effects.Perspective.Shift_Bottom_Right_X == null) { Effects.Perspective.Shift_Bottom_Right_X = "0"; };
                        if (Effects.Perspective.Shift_Bottom_Right_Y == null) { Effects.Perspective.Shift_Bottom_Right_Y = "0"; };
                        if (Effects.Perspective.Shift_Bottom_Left_X == null) { Effects.Perspective.Shift_Bottom_Left_X = "0"; };
                        if (Effects.Perspective.Shift_Bottom_Left_Y == null) { Effects.Perspective.Shift_Bottom_Left_Y = "0"; };
                        UnePhoto.SetPerspective(new PointF(float.Parse(Effects.Perspective.Shift_Top_Left_X), float.Parse(Effects.Perspective.Shift_Top_Left_Y)),
                            new PointF(float.Parse(Effects.Perspective.Shift_Top_Right_X), float.Parse(Effects.Perspective.Shift_Top_Right_Y)),
                            new PointF(float.Parse(Effects.Perspective.Shift_Bottom_Right_X), float.Parse(Effects.Perspective.Shift_Bottom_Right_Y)),
                            new PointF(float.Parse(Effects.Perspective.Shift_Bottom_Left_X), float.Parse(Effects.Perspective.Shift_Bottom_Left_Y)));
                    }
                //--
                // Reflection
                //--
                UnePhoto.SetReflection(Effects.DrawReflection);
            }
        }
        #endregion

        #region Opération sur images
        /// <summary>
        /// Loads an image file into a standalone Bitmap, or returns null when the file is missing
        /// or cannot be decoded. Landscape or square images wider than 1920, and portrait images
        /// taller than 1080, are scaled down on their longer side; for example, 3840x2160 becomes
        /// 1920x1080.
        /// </summary>
        public static Image ImageFromFile(string Path)
        {
            Image BaseImage = null;
            Image Retour = null;
            if (Fichiers.Exists(Path))
            {
                try
                {
                    // new Bitmap(path) keeps the file locked while that bitmap lives. The final
                    // copy into a new Bitmap, followed by disposing BaseImage, releases the lock,
                    // so the returned image does not hold the file.
                    BaseImage = new Bitmap(Path);
                    BaseImage = Set96DPI(BaseImage);
                    if ((double)BaseImage.Width / (double)BaseImage.Height >= 1) // Horizontal format
                    {
                        if (BaseImage.Width > 1920)
                        {
                            Retour = ResizeImage(BaseImage, 1920);
                            BaseImage.DisposeAndNull();
                            BaseImage = null;
                            BaseImage = new Bitmap(Retour);
                            Retour.DisposeAndNull();
                            Retour = null;
                        }
                    }
                    else // Vertical format
                    {
                        if (BaseImage.Height > 1080)
                        {
                            Retour = ResizeImage(BaseImage, 1080);
                            BaseImage.DisposeAndNull();
                            BaseImage = null;
                            BaseImage = new Bitmap(Retour);
                            Retour.DisposeAndNull();
                            Retour = null;
                        }
                    }
                }
                catch
                {
                    // A file that fails to load or resize is deleted and null is returned; errors
                    // while deleting are ignored.
                    try
                    {
                        if (Fichiers.Exists(Path))
                        {
                            File.Delete(Path);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Miniature is externalize to Bitmap
            if (BaseImage != null)
            {
                Retour = new Bitmap(BaseImage);
                BaseImage.DisposeAndNull();
                BaseImage = null;
            }
            return Retour;
        }

        public static Image Set96DPI(Image Source)
        {
            // The image is redrawn only when neither resolution truncates to 96 or 95 dpi. GDI+
            // DrawImage overloads that take only a position scale by the stored dpi, and redrawing
            // onto a new bitmap stops the file's dpi from being carried over. The source is
            // disposed when redrawn.
            if (((int)Source.HorizontalResolution != 96) && ((int)Source.VerticalResolution != 96) && ((int)Source.HorizontalResolution != 95) && ((int)Source.VerticalResolution != 95))
            {
                Bitmap BitmapDrawing = new Bitmap(Source.Width, Source.Height, PixelFormat.Format32bppArgb);
                Graphics DrawBase = Graphics.FromImage(BitmapDrawing);
                DrawBase.CompositingQuality = CompositingQuality;
                DrawBase.InterpolationMode = InterpolationMode;
                DrawBase.SmoothingMode = SmoothingMode;
                DrawBase.DrawImage(Source, 0, 0, BitmapDrawing.Width, BitmapDrawing.Height);

                Source.DisposeAndNull();
                Source = null;
                Source = new Bitmap(BitmapDrawing);
                BitmapDrawing.DisposeAndNull();
                BitmapDrawing = null;
                return Source;
            }
            return Source;
        }

        /// <summary>
        /// Method that resizes the given image to new size and returns the newly sized image.
        /// </summary>
        /// <param name="ImageBase">The image that will be used as base image for resizing.</param>
        /// <param name="TailleMax">The new size of the longest side of the image.</param>
        /// <returns>The new resized image.</returns>
        public static Image ResizeImage(Image ImageBase, int TailleMax)
        {
            int w;
            int h;

            // The longest side becomes TailleMax, and the other side is scaled by the aspect ratio
            // and truncated: 1000x500 with 200 gives 200x100, and 500x1000 gives 100x200. Smaller
            // images are enlarged the same way. The source is not disposed.
            double Ratio = (double)ImageBase.Width / (double)ImageBase.Height;
            if (Ratio >= 1)
            {
                w = TailleMax;
                h = (int)(TailleMax / Ratio);
            }
            else
            {
                h = TailleMax;
                w = (int)(TailleMax * Ratio);
            }
            Bitmap ImageRetour = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(ImageRetour);
            DrawBase.CompositingQuality = CompositingQuality;
            DrawBase.InterpolationMode = InterpolationMode;
            DrawBase.SmoothingMode = SmoothingMode;
            DrawBase.Clear(Color.Transparent);

            DrawBase.DrawImage(ImageBase, 0, 0, w, h);

            DrawBase.Dispose();
            return ImageRetour;
        }

        public static Image AddImageToAnother(Image ImageBase, Image ToAdd, int X = 0, int Y = 0, int Width = 0, int Height = 0)
        {
            // Draws ToAdd onto ImageBase itself and returns that same object, not a copy. A Width
            // or Height of 0 draws ToAdd at its own size, and ToAdd is not disposed.
            Graphics DrawingTempo = Graphics.FromImage(ImageBase);
            DrawingTempo.CompositingQuality = CompositingQuality;
            DrawingTempo.InterpolationMode = InterpolationMode;
            DrawingTempo.SmoothingMode = SmoothingMode;

            if (Width != 0 & Height != 0)
            {
                DrawingTempo.DrawImage(ToAdd, X, Y, Width, Height);
            }
            else
            {
                DrawingTempo.DrawImage(ToAdd, X, Y, ToAdd.Width, ToAdd.Height);
            }
            DrawingTempo.Dispose();
            return ImageBase;
        }

        public static Image Crop(Image ImageBase, Rectangle CropLocation)
        {
            // Copies ImageBase into a 32-bit ARGB bitmap and clones the crop rectangle from that
            // copy.
            Bitmap BitmapDrawing = new Bitmap(ImageBase.Width, ImageBase.Height, PixelFormat.Format32bppArgb);
            Graphics DrawBase = Graphics.FromImage(BitmapDrawing);
            DrawBase.DrawImage(ImageBase, 0, 0, ImageBase.Width, ImageBase.Height);
            //Traitement d'erreurs
            if (CropLocation.Width > ImageBase.Width)
            {
                // A width larger than the image becomes the image width minus X; for example, an
                // 800-pixel-wide image with X = 100 and width 900 is cut at width 700. Height is
                // limited the same way using Y.
                CropLocation.Width = ImageBase.Width - CropLocation.X;
            }
            if (CropLocation.Height > ImageBase.Height)
            {
                CropLocation.Height = ImageBase.Height - CropLocation.Y;
            }

            Bitmap bmp = BitmapDrawing.Clone(CropLocation, PixelFormat.Format32bppArgb);
            BitmapDrawing.DisposeAndNull();
            DrawBase.Dispose();
            return bmp;
        }
        #endregion
        #region Utilitaire

        /// <summary>
        /// Load the TrueType fonts found in the template folder
        /// (libgdiplus draws a family of this collection as empty boxes: fonts are made from the family name)
        /// </summary>
        /// <returns></returns>
        private static PrivateFontCollection ChargeFonts()
        {
            // Each call builds a new collection from every .ttf file in the template folder and
            // its subfolders; the caller disposes it.
            PrivateFontCollection ppcr = new PrivateFontCollection();
            DirectoryInfo dinfo = new DirectoryInfo(Templates.PathTemplate);

            foreach (FileInfo indFiles in dinfo.GetFiles("*.ttf", SearchOption.AllDirectories))
            {
                ppcr.AddFontFile(indFiles.FullName);
            }
            return ppcr;
        }
        /// <summary>
        /// Find the index of a font in the collection, -1 if not found
        /// </summary>
        /// <param name="fontCollection"></param>
        /// <returns></returns>
        private static int FindIndexFont(PrivateFontCollection fontCollection, string NameFont)
        {
            // The exact family name is tried first. If it is absent, the first word of the name is
            // tried, so "Arial Black" can match a family named "Arial". Returns -1 when neither
            // matches, including for an empty collection.
            int theCount = -1;
            for (theCount = 0; theCount < fontCollection.Families.Length; theCount++)
            {
                if (fontCollection.Families[theCount].Name == NameFont)
                {
                    break;
                }
            }
            if (theCount == fontCollection.Families.Length)
            {
                string[] Trans = NameFont.Split(' ');
                if (Trans.Length > 0)
                {
                    NameFont = Trans[0] ;
                    for (theCount = 0; theCount < fontCollection.Families.Length; theCount++)
                    {
                        if (fontCollection.Families[theCount].Name == NameFont)
                        {
                            break;
                        }
                    }
                }
            }
                      
            if(theCount == fontCollection.Families.Length)
            {
                theCount = -1;
            }
            return theCount;
        }

        /// <summary>
        /// Find ShortCountry in .NET from English Name
        /// </summary>
        /// <param name="LongCountry"></param>
        /// <returns></returns>
        private static string GetShortCountry(string LongCountry = "English")
        {
            // Compares the name, ignoring case, with the English name of each specific and
            // installed culture, and returns the first match's two-letter ISO language code.
            // Returns an empty string when nothing matches.
            CultureInfo[] getCultureInfo = CultureInfo.GetCultures(CultureTypes.SpecificCultures | CultureTypes.InstalledWin32Cultures);
            for (int i = 0; i < getCultureInfo.Length; i++)
            {
                if(getCultureInfo[i].EnglishName.ToUpper() == LongCountry.ToUpper())
                {
                    return getCultureInfo[i].TwoLetterISOLanguageName;
                }
            }
            return "";
        }
        #endregion

        /// <summary>
        /// A page's place in a sequence: Start draws only the Next arrow, Middle draws both arrows,
        /// and End draws only the Previous arrow.
        /// </summary>
        public enum TypeArrow {Start, Middle, End}
    }
}
