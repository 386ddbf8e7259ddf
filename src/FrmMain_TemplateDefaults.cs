/*
 * Fills the shared Templates object with one complete set of hard-coded layout defaults and then
 * hands it to Templates.Sauve_Template. All of the work happens in a single click handler, which
 * writes in a fixed order: template identity, the menu grids under LesMenu, the film detail
 * screen, the person screen, and then the series screens with their banner list, season pages and
 * episode page. Almost every value is a literal. The exception is the episode-list row widths,
 * which are computed from the list width assigned just before them. The save call comes after
 * every assignment, so it sees the finished set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Timer = System.Windows.Forms.Timer;

namespace MyDuneVideo
{
  #region UnSeenInfo

  public partial class FrmMain : Form
  {
    /// <summary>
    /// Ignores sender and e and rewrites the template each time it runs. Fields are assigned one by
    /// one on objects reached through Templates, so any field this handler never names keeps
    /// whatever it held before the click. The banner list is the exception: further down it is
    /// replaced with a new list rather than edited. Running the handler twice gives the same
    /// template as running it once.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      // Identity block: a display name, an author, a version and a preview image file name. The
      // version is held as text, so "1.0" is stored exactly as written and is never treated as a
      // number.
      Templates.InfosTemplate.Name = "Original";
      Templates.InfosTemplate.Author = "Alex Martin";
      Templates.InfosTemplate.Version = "1.0";
      Templates.InfosTemplate.Preview = "preview.jpg";

      // Main menu layout: a single cell (1 row by 1 column) in a 400 by 400 area whose top-left
      // corner is at (1090, 180). The icon and the wallpaper are file names only; nothing here
      // checks that the files exist.
      Templates.LesMenu.MainMenu.Wallpaper = "MenuMain.jpg";
      Templates.LesMenu.MainMenu.Icon.Image = "MyDuneVideo.png";
      Templates.LesMenu.MainMenu.area.rows = 1;
      Templates.LesMenu.MainMenu.area.cols = 1;
      Templates.LesMenu.MainMenu.area.x = 1090;
      Templates.LesMenu.MainMenu.area.y = 180;
      Templates.LesMenu.MainMenu.area.width = 400;
      Templates.LesMenu.MainMenu.area.height = 400;
      // Both scale factors are 0.6. Selected and unselected icons therefore get the same factor,
      // unlike most film grids below, where the selected factor is the larger one.
      Templates.LesMenu.MainMenu.area.icon_scale_factor = 0.6f;
      Templates.LesMenu.MainMenu.area.icon_sel_scale_factor = 0.6f;
      // All four paddings are written as 0 here. Every other area in this handler does the same,
      // so no grid depends on what its padding fields held before the click.
      Templates.LesMenu.MainMenu.area.padding_bottom = 0;
      Templates.LesMenu.MainMenu.area.padding_left = 0;
      Templates.LesMenu.MainMenu.area.padding_right = 0;
      Templates.LesMenu.MainMenu.area.padding_top = 0;
      // selection_box and box_background take the strings "yes" or "no", not booleans. Films is
      // the only area in this handler that sets selection_box to "yes"; every other area sets
      // "no".
      Templates.LesMenu.MainMenu.area.selection_box = "no";
      Templates.LesMenu.MainMenu.area.box_background = "no";
      // FilmsAll is a 3-row by 5-column grid, which gives 15 cells. Its area starts at (50, 50)
      // and, with width 1820 and height 980, ends at x 1870 and y 1030. Most full-screen grids
      // below share this same box.
      Templates.LesMenu.FilmsAll.Wallpaper = "menu.jpg";
      Templates.LesMenu.FilmsAll.Icon.Image = "camera.png";
      // Icon width and height are strings, unlike the numeric area fields, so they are quoted. The
      // icon is 220 by 300, while the frame parameters that follow declare 392 by 521 at an 18, 56
      // offset.
      Templates.LesMenu.FilmsAll.Icon.Width = "220";
      Templates.LesMenu.FilmsAll.Icon.Height = "300";
      // This frame file and its 18, 56, 392, 521 values appear again for the film detail poster
      // and for the series poster. Changing the poster frame image therefore means editing all
      // three blocks together.
      Templates.LesMenu.FilmsAll.Icon.Effects.Framework.Frame = "poster_Film.png";
      Templates.LesMenu.FilmsAll.Icon.Effects.Framework.X = "18";
      Templates.LesMenu.FilmsAll.Icon.Effects.Framework.Y = "56";
      Templates.LesMenu.FilmsAll.Icon.Effects.Framework.Width = "392";
      Templates.LesMenu.FilmsAll.Icon.Effects.Framework.Height = "521";
      // Rotation and reflection are stored as plain strings. "Random:5" and "50" are kept exactly
      // as written; nothing in this handler parses or checks them.
      Templates.LesMenu.FilmsAll.Icon.Effects.Rotation = "Random:5";
      Templates.LesMenu.FilmsAll.Icon.Effects.DrawReflection = "50";
      // Rows and columns are integers. The cell count follows from their product, so 3 by 5 here
      // gives 15.
      Templates.LesMenu.FilmsAll.area.rows = 3;
      Templates.LesMenu.FilmsAll.area.cols = 5;
      Templates.LesMenu.FilmsAll.area.x = 50;
      Templates.LesMenu.FilmsAll.area.y = 50;
      Templates.LesMenu.FilmsAll.area.width = 1820;
      Templates.LesMenu.FilmsAll.area.height = 980;
      // The selected factor (1.0) is larger than the normal one (0.8). Most grids below follow
      // this pattern; MainMenu, MainFilms and both PageInfoPerson areas use equal factors instead.
      Templates.LesMenu.FilmsAll.area.icon_scale_factor = 0.8f;
      Templates.LesMenu.FilmsAll.area.icon_sel_scale_factor = 1.0f;
      Templates.LesMenu.FilmsAll.area.padding_bottom = 0;
      Templates.LesMenu.FilmsAll.area.padding_left = 0;
      Templates.LesMenu.FilmsAll.area.padding_right = 0;
      Templates.LesMenu.FilmsAll.area.padding_top = 0;
      Templates.LesMenu.FilmsAll.area.selection_box = "no";
      Templates.LesMenu.FilmsAll.area.box_background = "no";
      // FilmsAll sets paint_scrollbar but never paint_captions. That field therefore keeps its
      // earlier value for this menu, while Films and FilmsGenres set it to "yes" explicitly.
      Templates.LesMenu.FilmsAll.area.paint_scrollbar = "yes";
      // MainFilms is another single-cell area, 550 by 330 at (210, 185), and it reuses the main
      // menu icon file. Like MainMenu, it assigns neither paint_scrollbar nor paint_captions, so
      // both fields keep whatever values they already had.
      Templates.LesMenu.MainFilms.Wallpaper = "FilmsMenu.jpg";
      Templates.LesMenu.MainFilms.Icon.Image = "MyDuneVideo.png";
      Templates.LesMenu.MainFilms.area.rows = 1;
      Templates.LesMenu.MainFilms.area.cols = 1;
      Templates.LesMenu.MainFilms.area.x = 210;
      Templates.LesMenu.MainFilms.area.y = 185;
      Templates.LesMenu.MainFilms.area.width = 550;
      Templates.LesMenu.MainFilms.area.height = 330;
      Templates.LesMenu.MainFilms.area.icon_scale_factor = 1.0f;
      Templates.LesMenu.MainFilms.area.icon_sel_scale_factor = 1f;
      Templates.LesMenu.MainFilms.area.padding_bottom = 0;
      Templates.LesMenu.MainFilms.area.padding_left = 0;
      Templates.LesMenu.MainFilms.area.padding_right = 0;
      Templates.LesMenu.MainFilms.area.padding_top = 0;
      Templates.LesMenu.MainFilms.area.selection_box = "no";
      Templates.LesMenu.MainFilms.area.box_background = "no";
      // Films is one row of three cells. Its area starts at y 530 and is 500 high, so its bottom
      // edge is 530 + 500 = 1030, the same bottom edge as the full-height grids that start at y 50
      // with height 980.
      Templates.LesMenu.Films.Wallpaper = "menu.jpg";
      Templates.LesMenu.Films.Icon.Image = "camera.png";
      Templates.LesMenu.Films.area.rows = 1;
      Templates.LesMenu.Films.area.cols = 3;
      Templates.LesMenu.Films.area.x = 50;
      Templates.LesMenu.Films.area.y = 530;
      Templates.LesMenu.Films.area.width = 1820;
      Templates.LesMenu.Films.area.height = 500;
      Templates.LesMenu.Films.area.icon_scale_factor = 0.80f;
      Templates.LesMenu.Films.area.icon_sel_scale_factor = 1f;
      Templates.LesMenu.Films.area.padding_bottom = 0;
      Templates.LesMenu.Films.area.padding_left = 0;
      Templates.LesMenu.Films.area.padding_right = 0;
      Templates.LesMenu.Films.area.padding_top = 0;
      // This is the only "yes" for selection_box in the handler, and this strip also turns
      // captions on. Together with the 0.8 and 1 scale pair, it is the only menu configured to
      // both box and caption its entries.
      Templates.LesMenu.Films.area.selection_box = "yes";
      Templates.LesMenu.Films.area.box_background = "no";
      Templates.LesMenu.Films.area.paint_scrollbar = "yes";
      Templates.LesMenu.Films.area.paint_captions = "yes";
      // FilmsNoSeen sets two separate scale pairs. The icon-level pair is written as strings
      // ("0.9"), and the area-level pair as floats (1.2 and 1.5). They are different fields of
      // different types, so a resize has to consider both.
      Templates.LesMenu.FilmsNoSeen.Wallpaper = "menu.jpg";
      Templates.LesMenu.FilmsNoSeen.Icon.Image = "camera-Not Seen.png";
      Templates.LesMenu.FilmsNoSeen.Icon.icon_scale_factor = "0.9";
      Templates.LesMenu.FilmsNoSeen.Icon.icon_sel_scale_factor = "0.9";
      // The grid is 2 rows by 4 columns, giving 8 cells in the same 1820 by 980 box used by
      // FilmsAll. Fewer cells in the same space is consistent with the larger 1.2 and 1.5 area
      // factors.
      Templates.LesMenu.FilmsNoSeen.area.rows = 2;
      Templates.LesMenu.FilmsNoSeen.area.cols = 4;
      Templates.LesMenu.FilmsNoSeen.area.x = 50;
      Templates.LesMenu.FilmsNoSeen.area.y = 50;
      Templates.LesMenu.FilmsNoSeen.area.width = 1820;
      Templates.LesMenu.FilmsNoSeen.area.height = 980;
      Templates.LesMenu.FilmsNoSeen.area.icon_scale_factor = 1.2f;
      Templates.LesMenu.FilmsNoSeen.area.icon_sel_scale_factor = 1.5f;
      Templates.LesMenu.FilmsNoSeen.area.padding_bottom = 0;
      Templates.LesMenu.FilmsNoSeen.area.padding_left = 0;
      Templates.LesMenu.FilmsNoSeen.area.padding_right = 0;
      Templates.LesMenu.FilmsNoSeen.area.padding_top = 0;
      Templates.LesMenu.FilmsNoSeen.area.selection_box = "no";
      Templates.LesMenu.FilmsNoSeen.area.box_background = "no";
      Templates.LesMenu.FilmsNoSeen.area.paint_scrollbar = "yes";
      Templates.LesMenu.FilmsNoSeen.area.paint_captions = "no";
      // The @ prefix on these literals makes no difference here, because the file names contain no
      // backslashes or other escape sequences.
      Templates.LesMenu.FilmsFindFilms.Wallpaper = @"menuFindFilms.jpg";
      Templates.LesMenu.FilmsFindFilms.Icon.Image = @"camera-FindFilms.png";
      Templates.LesMenu.FilmsFindFilms.Icon.icon_scale_factor = "0.7";
      Templates.LesMenu.FilmsFindFilms.Icon.icon_sel_scale_factor = "0.9";
      // FilmsFindFilms is 3 rows by 6 columns, which gives 18 cells. That is the densest grid in
      // the handler, and its icon-level strings ("0.7" and "0.9") are smaller than those of
      // FilmsNoSeen.
      Templates.LesMenu.FilmsFindFilms.area.rows = 3;
      Templates.LesMenu.FilmsFindFilms.area.cols = 6;
      Templates.LesMenu.FilmsFindFilms.area.x = 50;
      Templates.LesMenu.FilmsFindFilms.area.y = 50;
      Templates.LesMenu.FilmsFindFilms.area.width = 1820;
      Templates.LesMenu.FilmsFindFilms.area.height = 980;
      Templates.LesMenu.FilmsFindFilms.area.icon_scale_factor = 0.8f;
      Templates.LesMenu.FilmsFindFilms.area.icon_sel_scale_factor = 1f;
      Templates.LesMenu.FilmsFindFilms.area.padding_bottom = 0;
      Templates.LesMenu.FilmsFindFilms.area.padding_left = 0;
      Templates.LesMenu.FilmsFindFilms.area.padding_right = 0;
      Templates.LesMenu.FilmsFindFilms.area.padding_top = 0;
      Templates.LesMenu.FilmsFindFilms.area.selection_box = "no";
      Templates.LesMenu.FilmsFindFilms.area.box_background = "no";
      Templates.LesMenu.FilmsFindFilms.area.paint_scrollbar = "yes";
      Templates.LesMenu.FilmsFindFilms.area.paint_captions = "no";
      // FilmsFindPerson matches FilmsFindFilms in wallpaper style, icon scale strings and area
      // box. It differs in column count (5 instead of 6) and in its image file names.
      Templates.LesMenu.FilmsFindPerson.Wallpaper = @"menuFindPersons.jpg";
      Templates.LesMenu.FilmsFindPerson.Icon.Image = @"camera-FindPersons.png";
      Templates.LesMenu.FilmsFindPerson.Icon.icon_scale_factor = "0.7";
      Templates.LesMenu.FilmsFindPerson.Icon.icon_sel_scale_factor = "0.9";
      Templates.LesMenu.FilmsFindPerson.area.rows = 3;
      Templates.LesMenu.FilmsFindPerson.area.cols = 5;
      Templates.LesMenu.FilmsFindPerson.area.x = 50;
      Templates.LesMenu.FilmsFindPerson.area.y = 50;
      Templates.LesMenu.FilmsFindPerson.area.width = 1820;
      Templates.LesMenu.FilmsFindPerson.area.height = 980;
      Templates.LesMenu.FilmsFindPerson.area.icon_scale_factor = 0.8f;
      Templates.LesMenu.FilmsFindPerson.area.icon_sel_scale_factor = 1f;
      Templates.LesMenu.FilmsFindPerson.area.padding_bottom = 0;
      Templates.LesMenu.FilmsFindPerson.area.padding_left = 0;
      Templates.LesMenu.FilmsFindPerson.area.padding_right = 0;
      Templates.LesMenu.FilmsFindPerson.area.padding_top = 0;
      Templates.LesMenu.FilmsFindPerson.area.selection_box = "no";
      Templates.LesMenu.FilmsFindPerson.area.box_background = "no";
      Templates.LesMenu.FilmsFindPerson.area.paint_scrollbar = "yes";
      Templates.LesMenu.FilmsFindPerson.area.paint_captions = "no";
      // FilmsGenres uses the largest area scale factors in the handler, 2 and 2.5, while its
      // icon-level strings stay at "0.8" and "1". Its captions are turned on.
      Templates.LesMenu.FilmsGenres.Wallpaper = "Films.jpg";
      Templates.LesMenu.FilmsGenres.Icon.Image = @"Genres.png";
      Templates.LesMenu.FilmsGenres.Icon.icon_scale_factor = "0.8";
      Templates.LesMenu.FilmsGenres.Icon.icon_sel_scale_factor = "1";
      Templates.LesMenu.FilmsGenres.area.rows = 3;
      Templates.LesMenu.FilmsGenres.area.cols = 5;
      Templates.LesMenu.FilmsGenres.area.x = 50;
      Templates.LesMenu.FilmsGenres.area.y = 50;
      Templates.LesMenu.FilmsGenres.area.width = 1820;
      Templates.LesMenu.FilmsGenres.area.height = 980;
      Templates.LesMenu.FilmsGenres.area.icon_scale_factor = 2f;
      Templates.LesMenu.FilmsGenres.area.icon_sel_scale_factor = 2.5f;
      Templates.LesMenu.FilmsGenres.area.padding_bottom = 0;
      Templates.LesMenu.FilmsGenres.area.padding_left = 0;
      Templates.LesMenu.FilmsGenres.area.padding_right = 0;
      Templates.LesMenu.FilmsGenres.area.padding_top = 0;
      Templates.LesMenu.FilmsGenres.area.selection_box = "no";
      Templates.LesMenu.FilmsGenres.area.box_background = "no";
      Templates.LesMenu.FilmsGenres.area.paint_scrollbar = "yes";
      Templates.LesMenu.FilmsGenres.area.paint_captions = "yes";
      // FilmsGenresLevel2 repeats FilmsGenres value for value, except that paint_captions is "no"
      // at the end of the block instead of "yes". Any other change to one genre level has to be
      // copied to the other by hand.
      Templates.LesMenu.FilmsGenresLevel2.Wallpaper = "Films.jpg";
      Templates.LesMenu.FilmsGenresLevel2.Icon.Image = @"Genres.png";
      Templates.LesMenu.FilmsGenresLevel2.Icon.icon_scale_factor = "0.8";
      Templates.LesMenu.FilmsGenresLevel2.Icon.icon_sel_scale_factor = "1";
      Templates.LesMenu.FilmsGenresLevel2.area.rows = 3;
      Templates.LesMenu.FilmsGenresLevel2.area.cols = 5;
      Templates.LesMenu.FilmsGenresLevel2.area.x = 50;
      Templates.LesMenu.FilmsGenresLevel2.area.y = 50;
      Templates.LesMenu.FilmsGenresLevel2.area.width = 1820;
      Templates.LesMenu.FilmsGenresLevel2.area.height = 980;
      Templates.LesMenu.FilmsGenresLevel2.area.icon_scale_factor = 2f;
      Templates.LesMenu.FilmsGenresLevel2.area.icon_sel_scale_factor = 2.5f;
      Templates.LesMenu.FilmsGenresLevel2.area.padding_bottom = 0;
      Templates.LesMenu.FilmsGenresLevel2.area.padding_left = 0;
      Templates.LesMenu.FilmsGenresLevel2.area.padding_right = 0;
      Templates.LesMenu.FilmsGenresLevel2.area.padding_top = 0;
      Templates.LesMenu.FilmsGenresLevel2.area.selection_box = "no";
      Templates.LesMenu.FilmsGenresLevel2.area.box_background = "no";
      Templates.LesMenu.FilmsGenresLevel2.area.paint_scrollbar = "yes";
      Templates.LesMenu.FilmsGenresLevel2.area.paint_captions = "no";

      // The previous and next arrows share X 1800 and differ only in Y: 20 for previous, 960 for
      // next. The series screen sets the same image names and coordinates later in this handler.
      Templates.ScreenFilms.Arrows.Previous.Image = "ArrowUpOriginalOmbre.png";
      Templates.ScreenFilms.Arrows.Previous.X = 1800;
      Templates.ScreenFilms.Arrows.Previous.Y = 20;
      Templates.ScreenFilms.Arrows.Next.Image = "ArrowDownOriginaOmbrel.png";
      Templates.ScreenFilms.Arrows.Next.X = 1800;
      Templates.ScreenFilms.Arrows.Next.Y = 960;

      Templates.ScreenFilms.Wallpaper = "Films.jpg";

      // The film poster box is 450 by 450 with its corner at (250, 300). The frame, rotation and
      // reflection strings below are the same as those used for the FilmsAll icons.
      Templates.ScreenFilms.Poster.X = 250;
      Templates.ScreenFilms.Poster.Y = 300;
      Templates.ScreenFilms.Poster.Width = 450;
      Templates.ScreenFilms.Poster.Height = 450;
      Templates.ScreenFilms.Poster.Effects.Framework.Frame = "poster_Film.png";
      Templates.ScreenFilms.Poster.Effects.Framework.X = "18";
      Templates.ScreenFilms.Poster.Effects.Framework.Y = "56";
      Templates.ScreenFilms.Poster.Effects.Framework.Width = "392";
      Templates.ScreenFilms.Poster.Effects.Framework.Height = "521";
      Templates.ScreenFilms.Poster.Effects.Rotation = "Random:5";
      Templates.ScreenFilms.Poster.Effects.DrawReflection = "50";

      // The two stamps share Y 75 and a 64 by 64 size, but their X values have opposite signs (30
      // and -40). Their image names, "3D.png" and "Adult.png", are assigned again as Genres.ThreeD
      // and Genres.Adult further down.
      Templates.ScreenFilms.Stamp3DFromCenter.Image = "3D.png";
      Templates.ScreenFilms.Stamp3DFromCenter.X = 30;
      Templates.ScreenFilms.Stamp3DFromCenter.Y = 75;
      Templates.ScreenFilms.Stamp3DFromCenter.Width = 64;
      Templates.ScreenFilms.Stamp3DFromCenter.Height = 64;

      Templates.ScreenFilms.StampAdultFromCenter.Image = "Adult.png";
      Templates.ScreenFilms.StampAdultFromCenter.X = -40;
      Templates.ScreenFilms.StampAdultFromCenter.Y = 75;
      Templates.ScreenFilms.StampAdultFromCenter.Width = 64;
      Templates.ScreenFilms.StampAdultFromCenter.Height = 64;

      // Title shows the layout shared by every text block in this handler: a box, a font name and
      // size, horizontal and vertical alignment strings, a text color, a shadow color with X and Y
      // offsets, and a style string.
      Templates.ScreenFilms.Title.X = 1060;
      Templates.ScreenFilms.Title.Y = 60;
      Templates.ScreenFilms.Title.Height = 100;
      Templates.ScreenFilms.Title.Width = 1200;
      Templates.ScreenFilms.Title.FontSize = 40;
      Templates.ScreenFilms.Title.Font = "Scout Regular";
      Templates.ScreenFilms.Title.Alignment = "Center";
      Templates.ScreenFilms.Title.LineAlignment = "Center";
      // Colors are strings of '#' followed by eight hex digits. White text, "#FFFFFFFF", with the
      // "#80000000" shadow is the common pairing. Year, the two letter tiles, NotSee and Missing
      // use different values.
      Templates.ScreenFilms.Title.Color = "#FFFFFFFF";
      Templates.ScreenFilms.Title.Shadow_Color = "#80000000";
      Templates.ScreenFilms.Title.Shadow_X = 2;
      Templates.ScreenFilms.Title.Shadow_Y = 2;
      Templates.ScreenFilms.Title.Style = "REGULAR";
      Templates.ScreenFilms.Title.Shadow_X = 5;
      Templates.ScreenFilms.Title.Shadow_Y = 5;

      // The tagline box is 800 by 90, anchored at (1860, 540). Its rotation string "90" is the
      // largest rotation assigned to any element in this handler.
      Templates.ScreenFilms.Tagline.X = 1860;
      Templates.ScreenFilms.Tagline.Y = 540;
      Templates.ScreenFilms.Tagline.Height = 90;
      Templates.ScreenFilms.Tagline.Width = 800;
      Templates.ScreenFilms.Tagline.FontSize = 28;
      Templates.ScreenFilms.Tagline.Font = "Scout Regular";
      Templates.ScreenFilms.Tagline.Alignment = "Center";
      Templates.ScreenFilms.Tagline.LineAlignment = "Center";
      Templates.ScreenFilms.Tagline.Color = "#FFFFFFFF";
      Templates.ScreenFilms.Tagline.Shadow_Color = "#80000000";
      Templates.ScreenFilms.Tagline.Shadow_X = 2;
      Templates.ScreenFilms.Tagline.Shadow_Y = 2;
      Templates.ScreenFilms.Tagline.Style = "REGULAR";
      Templates.ScreenFilms.Tagline.Shadow_X = 5;
      Templates.ScreenFilms.Tagline.Shadow_Y = -5;
      Templates.ScreenFilms.Tagline.Effects.Rotation = "90";


      // Overview text gets a background image and a frame. The frame values (9, 9, 700, 165) stay
      // the same on the film, series and episode overviews, even though those boxes measure 1400
      // by 275, 1700 by 390 and 1500 by 280.
      Templates.ScreenFilms.Overview.X = 1070;
      Templates.ScreenFilms.Overview.Y = 880;
      Templates.ScreenFilms.Overview.Width = 1400;
      Templates.ScreenFilms.Overview.Height = 275;
      Templates.ScreenFilms.Overview.FontSize = 35;
      Templates.ScreenFilms.Overview.Font = "Scout Regular";
      Templates.ScreenFilms.Overview.Color = "#FFFFFFFF";
      Templates.ScreenFilms.Overview.Shadow_Color = "#80000000";
      Templates.ScreenFilms.Overview.Shadow_X = 3;
      Templates.ScreenFilms.Overview.Shadow_Y = 3;
      Templates.ScreenFilms.Overview.Style = "REGULAR";
      Templates.ScreenFilms.Overview.Effects.Rotation = "-2";
      Templates.ScreenFilms.Overview.Effects.Background = "backgroundInfoText.png";
      Templates.ScreenFilms.Overview.Effects.Framework.Frame = "InfoFramework.png";
      Templates.ScreenFilms.Overview.Effects.Framework.X = "9";
      Templates.ScreenFilms.Overview.Effects.Framework.Y = "9";
      Templates.ScreenFilms.Overview.Effects.Framework.Width = "700";
      Templates.ScreenFilms.Overview.Effects.Framework.Height = "165";

      // Fan art is 1550 by 872. Its frame is declared as 1895 by 1262 at offset 0, 0. The series
      // screen and the episode page reuse this frame file with the same four numbers.
      Templates.ScreenFilms.FanArt.X = 1100;
      Templates.ScreenFilms.FanArt.Y = 500;
      Templates.ScreenFilms.FanArt.Width = 1550;
      Templates.ScreenFilms.FanArt.Height = 872;
      Templates.ScreenFilms.FanArt.Effects.Framework.Frame = "FrameFanArtFilms.png";
      Templates.ScreenFilms.FanArt.Effects.Framework.X = "0";
      Templates.ScreenFilms.FanArt.Effects.Framework.Y = "0";
      Templates.ScreenFilms.FanArt.Effects.Framework.Width = "1895";
      Templates.ScreenFilms.FanArt.Effects.Framework.Height = "1262";
      Templates.ScreenFilms.FanArt.Effects.Rotation = "2";

      // Year is a small 120 by 40 box. It uses a different font from the titles and the only
      // non-white text color among the film text blocks. Its reflection string is "True", while
      // poster and star blocks put numbers in the same field as text.
      Templates.ScreenFilms.Year.X = 1700;
      Templates.ScreenFilms.Year.Y = 115;
      Templates.ScreenFilms.Year.Height = 40;
      Templates.ScreenFilms.Year.Width = 120;
      Templates.ScreenFilms.Year.FontSize = 25;
      Templates.ScreenFilms.Year.Font = "Aeon Player CAPS";
      Templates.ScreenFilms.Year.Alignment = "Center";
      Templates.ScreenFilms.Year.LineAlignment = "Center";
      Templates.ScreenFilms.Year.Color = "#FFFFBE0F";
      Templates.ScreenFilms.Year.Shadow_Color = "#80000000";
      Templates.ScreenFilms.Year.Style = "REGULAR";
      Templates.ScreenFilms.Year.Shadow_X = 2;
      Templates.ScreenFilms.Year.Shadow_Y = 2;
      Templates.ScreenFilms.Year.Effects.Rotation = "2";
      Templates.ScreenFilms.Year.Effects.DrawReflection = "True";

      // Star_Image holds the on and off images at 32 by 32. Stars_Position gives the strip's box,
      // and its 160 width is exactly five 32-unit star widths. Every number in this block is a
      // string.
      Templates.ScreenFilms.Stars.Star_Image.ImageOff = "StarOff.png";
      Templates.ScreenFilms.Stars.Star_Image.ImageOn = "StarOn.png";
      Templates.ScreenFilms.Stars.Star_Image.Height = "32";
      Templates.ScreenFilms.Stars.Star_Image.Width = "32";
      Templates.ScreenFilms.Stars.Star_Image.Effects.DrawReflection = "16";
      Templates.ScreenFilms.Stars.Star_Image.Effects.Rotation = "2";
      // The strip's Y of 155 lies 40 below the Year box's Y of 115. The series screen keeps a
      // similar stacking with 105 and 140, a gap of 35.
      Templates.ScreenFilms.Stars.Stars_Position.X = "1750";
      Templates.ScreenFilms.Stars.Stars_Position.Y = "155";
      Templates.ScreenFilms.Stars.Stars_Position.Width = "160";
      Templates.ScreenFilms.Stars.Stars_Position.Height = "32";

      // The multi-disc badge is 64 by 64 with Y 300, the same Y as the poster. Its X of 280 is 30
      // past the poster's X of 250.
      Templates.ScreenFilms.MultiCD.Image = "MultiCD.png";
      Templates.ScreenFilms.MultiCD.X = 280;
      Templates.ScreenFilms.MultiCD.Y = 300;
      Templates.ScreenFilms.MultiCD.Width = 64;
      Templates.ScreenFilms.MultiCD.Height = 64;

      // Genres uses a direction string, a per-item increment of 95 and a start point of (30, 810).
      // StreamAudio below uses the same "Right" direction with a larger increment of 180.
      Templates.ScreenFilms.Genres.Direction = "Right";
      Templates.ScreenFilms.Genres.IncPosition = 95;
      Templates.ScreenFilms.Genres.Start.X = 30;
      Templates.ScreenFilms.Genres.Start.Y = 810;
      Templates.ScreenFilms.Genres.ThreeD = "3D.png";
      Templates.ScreenFilms.Genres.Adult = "Adult.png";

      // The three video labels share Y 910, and their X steps by exactly 100: format at 70, size
      // at 170, duration at 270. Only the duration gets its own font block.
      Templates.ScreenFilms.Streams.StreamVideo.Format.X = 70;
      Templates.ScreenFilms.Streams.StreamVideo.Format.Y = 910;
      Templates.ScreenFilms.Streams.StreamVideo.Size.X = 170;
      Templates.ScreenFilms.Streams.StreamVideo.Size.Y = 910;
      Templates.ScreenFilms.Streams.StreamVideo.Duration.X = 270;
      Templates.ScreenFilms.Streams.StreamVideo.Duration.Y = 910;
      Templates.ScreenFilms.Streams.StreamVideo.FontDuration.FontSize = 25;
      Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Font = "Aeon Player CAPS";
      Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Color = "#FFFFFFFF";
      Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Shadow_Color = "#80000000";
      Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Shadow_X = 2;
      Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Shadow_Y = 2;
      Templates.ScreenFilms.Streams.StreamVideo.FontDuration.Style = "REGULAR";

      // Audio format sits alone at (90, 980), while channels and languages share Y 1040 at X 50
      // and 130. These six coordinates, the increment and the direction are repeated unchanged for
      // the episode page.
      Templates.ScreenFilms.Streams.StreamAudio.IncPosition = 180;
      Templates.ScreenFilms.Streams.StreamAudio.Direction = "Right";
      Templates.ScreenFilms.Streams.StreamAudio.Format.X = 90;
      Templates.ScreenFilms.Streams.StreamAudio.Format.Y = 980;
      Templates.ScreenFilms.Streams.StreamAudio.Channels.X = 50;
      Templates.ScreenFilms.Streams.StreamAudio.Channels.Y = 1040;
      Templates.ScreenFilms.Streams.StreamAudio.Languages.X = 130;
      Templates.ScreenFilms.Streams.StreamAudio.Languages.Y = 1040;

      // The actor box is 1500 by 450 at (330, 600) with a -1.5 rotation. Crews uses the same box
      // and rotation; the two differ in their person frame and in the name label.
      Templates.ScreenFilms.Actors.Effects.Background = @"";
      Templates.ScreenFilms.Actors.Effects.Rotation = "-1.5";
      Templates.ScreenFilms.Actors.X = 330;
      Templates.ScreenFilms.Actors.Y = 600;
      Templates.ScreenFilms.Actors.Width = 1500;
      Templates.ScreenFilms.Actors.Height = 450;
      // The steps of 210 are 10 more than Width_Max and Height_Max of 200. Counting from the start
      // of 120, successive steps give 120, 330, 540 and so on along each axis.
      Templates.ScreenFilms.Actors.BasePerson.X_Start = 120;
      Templates.ScreenFilms.Actors.BasePerson.Y_Start = 120;
      Templates.ScreenFilms.Actors.BasePerson.X_Step = 210;
      Templates.ScreenFilms.Actors.BasePerson.Y_Step = 210;
      Templates.ScreenFilms.Actors.BasePerson.Height_Max = 200;
      Templates.ScreenFilms.Actors.BasePerson.Width_Max = 200;
      // PersonFrame.png with offsets 65, 20 and size 300 by 296 is the person frame used across
      // this handler: actors here, the PageInfoPerson icons, the person screen image and both
      // series actor blocks.
      Templates.ScreenFilms.Actors.BasePerson.Effects.Framework.Frame = "PersonFrame.png";
      Templates.ScreenFilms.Actors.BasePerson.Effects.Framework.X = "65";
      Templates.ScreenFilms.Actors.BasePerson.Effects.Framework.Y = "20";
      Templates.ScreenFilms.Actors.BasePerson.Effects.Framework.Width = "300";
      Templates.ScreenFilms.Actors.BasePerson.Effects.Framework.Height = "296";
      // Name and Role both keep X at 0 and a width of 200, which equals Width_Max. They differ on
      // Y, -80 for the name and 50 for the role, and only the role carries a rotation ("-5").
      Templates.ScreenFilms.Actors.BasePerson.Name.X = 0;
      Templates.ScreenFilms.Actors.BasePerson.Name.Y = -80;
      Templates.ScreenFilms.Actors.BasePerson.Name.Width = 200;
      Templates.ScreenFilms.Actors.BasePerson.Name.Height = 25;
      Templates.ScreenFilms.Actors.BasePerson.Name.Font = "Scout Regular";
      Templates.ScreenFilms.Actors.BasePerson.Name.FontSize = 18;
      Templates.ScreenFilms.Actors.BasePerson.Name.Alignment = "Center";
      Templates.ScreenFilms.Actors.BasePerson.Name.LineAlignment = "Center";
      Templates.ScreenFilms.Actors.BasePerson.Name.Style = "REGULAR";
      Templates.ScreenFilms.Actors.BasePerson.Name.Color = "#FFFFFFFF";
      Templates.ScreenFilms.Actors.BasePerson.Name.Shadow_Color = "#80000000";
      Templates.ScreenFilms.Actors.BasePerson.Name.Shadow_X = 3;
      Templates.ScreenFilms.Actors.BasePerson.Name.Shadow_Y = 3;
      Templates.ScreenFilms.Actors.BasePerson.Role.X = 0;
      Templates.ScreenFilms.Actors.BasePerson.Role.Y = 50;
      Templates.ScreenFilms.Actors.BasePerson.Role.Width = 200;
      Templates.ScreenFilms.Actors.BasePerson.Role.Height = 25;
      Templates.ScreenFilms.Actors.BasePerson.Role.Font = "Scout Regular";
      Templates.ScreenFilms.Actors.BasePerson.Role.FontSize = 18;
      Templates.ScreenFilms.Actors.BasePerson.Role.Alignment = "Center";
      Templates.ScreenFilms.Actors.BasePerson.Role.LineAlignment = "Center";
      Templates.ScreenFilms.Actors.BasePerson.Role.Style = "REGULAR";
      Templates.ScreenFilms.Actors.BasePerson.Role.Color = "#FFFFFFFF";
      Templates.ScreenFilms.Actors.BasePerson.Role.Shadow_Color = "#80000000";
      Templates.ScreenFilms.Actors.BasePerson.Role.Shadow_X = 3;
      Templates.ScreenFilms.Actors.BasePerson.Role.Shadow_Y = 3;
      Templates.ScreenFilms.Actors.BasePerson.Role.Effects.Rotation = "-5";

      // Crews differs from Actors in its frame (frame-Films.png at 20, 48 with size 274 by 260)
      // and in its name label: Y -60 with height 60, instead of Y -80 with height 25. The role
      // block is identical.
      Templates.ScreenFilms.Crews.Effects.Background = @"";
      Templates.ScreenFilms.Crews.Effects.Rotation = "-1.5";
      Templates.ScreenFilms.Crews.X = 330;
      Templates.ScreenFilms.Crews.Y = 600;
      Templates.ScreenFilms.Crews.Width = 1500;
      Templates.ScreenFilms.Crews.Height = 450;
      Templates.ScreenFilms.Crews.BasePerson.X_Start = 120;
      Templates.ScreenFilms.Crews.BasePerson.Y_Start = 120;
      Templates.ScreenFilms.Crews.BasePerson.X_Step = 210;
      Templates.ScreenFilms.Crews.BasePerson.Y_Step = 210;
      Templates.ScreenFilms.Crews.BasePerson.Height_Max = 200;
      Templates.ScreenFilms.Crews.BasePerson.Width_Max = 200;
      Templates.ScreenFilms.Crews.BasePerson.Effects.Framework.Frame = "frame-Films.png";
      Templates.ScreenFilms.Crews.BasePerson.Effects.Framework.X = "20";
      Templates.ScreenFilms.Crews.BasePerson.Effects.Framework.Y = "48";
      Templates.ScreenFilms.Crews.BasePerson.Effects.Framework.Width = "274";
      Templates.ScreenFilms.Crews.BasePerson.Effects.Framework.Height = "260";
      Templates.ScreenFilms.Crews.BasePerson.Name.X = 0;
      Templates.ScreenFilms.Crews.BasePerson.Name.Y = -60;
      Templates.ScreenFilms.Crews.BasePerson.Name.Width = 200;
      Templates.ScreenFilms.Crews.BasePerson.Name.Height = 60;
      Templates.ScreenFilms.Crews.BasePerson.Name.Font = "Scout Regular";
      Templates.ScreenFilms.Crews.BasePerson.Name.FontSize = 18;
      Templates.ScreenFilms.Crews.BasePerson.Name.Alignment = "Center";
      Templates.ScreenFilms.Crews.BasePerson.Name.LineAlignment = "Center";
      Templates.ScreenFilms.Crews.BasePerson.Name.Style = "REGULAR";
      Templates.ScreenFilms.Crews.BasePerson.Name.Color = "#FFFFFFFF";
      Templates.ScreenFilms.Crews.BasePerson.Name.Shadow_Color = "#80000000";
      Templates.ScreenFilms.Crews.BasePerson.Name.Shadow_X = 3;
      Templates.ScreenFilms.Crews.BasePerson.Name.Shadow_Y = 3;
      Templates.ScreenFilms.Crews.BasePerson.Role.X = 0;
      Templates.ScreenFilms.Crews.BasePerson.Role.Y = 50;
      Templates.ScreenFilms.Crews.BasePerson.Role.Width = 200;
      Templates.ScreenFilms.Crews.BasePerson.Role.Height = 25;
      Templates.ScreenFilms.Crews.BasePerson.Role.Font = "Scout Regular";
      Templates.ScreenFilms.Crews.BasePerson.Role.FontSize = 18;
      Templates.ScreenFilms.Crews.BasePerson.Role.Alignment = "Center";
      Templates.ScreenFilms.Crews.BasePerson.Role.LineAlignment = "Center";
      Templates.ScreenFilms.Crews.BasePerson.Role.Style = "REGULAR";
      Templates.ScreenFilms.Crews.BasePerson.Role.Color = "#FFFFFFFF";
      Templates.ScreenFilms.Crews.BasePerson.Role.Shadow_Color = "#80000000";
      Templates.ScreenFilms.Crews.BasePerson.Role.Shadow_X = 3;
      Templates.ScreenFilms.Crews.BasePerson.Role.Shadow_Y = 3;
      Templates.ScreenFilms.Crews.BasePerson.Role.Effects.Rotation = "-5";

      // The film-search letter tile is a landscape box, 240 by 160 at (0, 0), with size 60 text.
      // Its text color "#FF000000" differs from the white used by most text blocks here. It
      // carries its own frame and a fixed rotation of "3".
      Templates.ScreenFilms.LettersFindFilm.X = 0;
      Templates.ScreenFilms.LettersFindFilm.Y = 0;
      Templates.ScreenFilms.LettersFindFilm.Width = 240;
      Templates.ScreenFilms.LettersFindFilm.Height = 160;
      Templates.ScreenFilms.LettersFindFilm.FontSize = 60;
      Templates.ScreenFilms.LettersFindFilm.Font = "Scout Regular";
      Templates.ScreenFilms.LettersFindFilm.Alignment = "Center";
      Templates.ScreenFilms.LettersFindFilm.LineAlignment = "Center";
      Templates.ScreenFilms.LettersFindFilm.Color = "#FF000000";
      Templates.ScreenFilms.LettersFindFilm.Shadow_Color = "#80000000";
      Templates.ScreenFilms.LettersFindFilm.Shadow_X = 3;
      Templates.ScreenFilms.LettersFindFilm.Shadow_Y = 3;
      Templates.ScreenFilms.LettersFindFilm.Style = "REGULAR";
      Templates.ScreenFilms.LettersFindFilm.Effects.Framework.Frame = "LettersFrameFilms.png";
      Templates.ScreenFilms.LettersFindFilm.Effects.Framework.X = "92";
      Templates.ScreenFilms.LettersFindFilm.Effects.Framework.Y = "104";
      Templates.ScreenFilms.LettersFindFilm.Effects.Framework.Width = "444";
      Templates.ScreenFilms.LettersFindFilm.Effects.Framework.Height = "191";
      Templates.ScreenFilms.LettersFindFilm.Effects.Rotation = "3";

      // The person-search letter tile is portrait, 180 by 260, where the film tile is 240 by 160.
      // It adds Person.png as a background and uses the PersonFrame offset numbers with a
      // different frame file, LettersFrame.png.
      Templates.ScreenFilms.LettersFindPerson.X = 0;
      Templates.ScreenFilms.LettersFindPerson.Y = 0;
      Templates.ScreenFilms.LettersFindPerson.Width = 180;
      Templates.ScreenFilms.LettersFindPerson.Height = 260;
      Templates.ScreenFilms.LettersFindPerson.FontSize = 60;
      Templates.ScreenFilms.LettersFindPerson.Font = "Scout Regular";
      Templates.ScreenFilms.LettersFindPerson.Alignment = "Center";
      Templates.ScreenFilms.LettersFindPerson.LineAlignment = "Center";
      Templates.ScreenFilms.LettersFindPerson.Color = "#FF000000";
      Templates.ScreenFilms.LettersFindPerson.Shadow_Color = "#80808080";
      Templates.ScreenFilms.LettersFindPerson.Shadow_X = 3;
      Templates.ScreenFilms.LettersFindPerson.Shadow_Y = 3;
      Templates.ScreenFilms.LettersFindPerson.Style = "REGULAR";
      Templates.ScreenFilms.LettersFindPerson.Effects.Background = "Person.png";
      Templates.ScreenFilms.LettersFindPerson.Effects.Framework.Frame =
          "LettersFrame.png";
      Templates.ScreenFilms.LettersFindPerson.Effects.Framework.X = "65";
      Templates.ScreenFilms.LettersFindPerson.Effects.Framework.Y = "20";
      Templates.ScreenFilms.LettersFindPerson.Effects.Framework.Width = "300";
      Templates.ScreenFilms.LettersFindPerson.Effects.Framework.Height = "296";
      // Rotation here is "Random:2" instead of a fixed number, and reflection is "True"; the film
      // letter tile sets neither of these in the same form.
      Templates.ScreenFilms.LettersFindPerson.Effects.Rotation = "Random:2";
      Templates.ScreenFilms.LettersFindPerson.Effects.DrawReflection = "True";

      // The trailer logo has only an image and a position, (920, 600). The trailer box is 480 by
      // 360, a 4:3 shape (480 / 360 = 1.33), with its corner at (1300, 850).
      Templates.ScreenFilms.Trailers.LogoTrailers.Image = "youtube.png";
      Templates.ScreenFilms.Trailers.LogoTrailers.X = 920;
      Templates.ScreenFilms.Trailers.LogoTrailers.Y = 600;
      Templates.ScreenFilms.Trailers.X = 1300;
      Templates.ScreenFilms.Trailers.Y = 850;
      Templates.ScreenFilms.Trailers.Width = 480;
      Templates.ScreenFilms.Trailers.Height = 360;
      Templates.ScreenFilms.Trailers.Effects.Rotation = "-1.5";

      // The film PageInfoPerson page has its own wallpaper, a 1480 by 920 fan art with a random
      // rotation string, a title, a 4-column by 2-row grid of 8 person cells, and the name and
      // role label blocks.
      Templates.ScreenFilms.PageInfoPerson.Wallpaper = "Films.jpg";
      Templates.ScreenFilms.PageInfoPerson.FanArt.X = 960;
      Templates.ScreenFilms.PageInfoPerson.FanArt.Y = 540;
      Templates.ScreenFilms.PageInfoPerson.FanArt.Width = 1480;
      Templates.ScreenFilms.PageInfoPerson.FanArt.Height = 920;
      Templates.ScreenFilms.PageInfoPerson.FanArt.Effects.Framework.Frame = "FrameFanArtFilms.png";
      Templates.ScreenFilms.PageInfoPerson.FanArt.Effects.Framework.X = "0";
      Templates.ScreenFilms.PageInfoPerson.FanArt.Effects.Framework.Y = "0";
      Templates.ScreenFilms.PageInfoPerson.FanArt.Effects.Framework.Width = "1895";
      Templates.ScreenFilms.PageInfoPerson.FanArt.Effects.Framework.Height = "1262";
      Templates.ScreenFilms.PageInfoPerson.FanArt.Effects.Rotation = "Random:5";
      Templates.ScreenFilms.PageInfoPerson.Title.X = 960;
      Templates.ScreenFilms.PageInfoPerson.Title.Y = 50;
      Templates.ScreenFilms.PageInfoPerson.Title.Width = 1200;
      Templates.ScreenFilms.PageInfoPerson.Title.Height = 100;
      Templates.ScreenFilms.PageInfoPerson.Title.Font = "Scout Regular";
      Templates.ScreenFilms.PageInfoPerson.Title.FontSize = 40;
      Templates.ScreenFilms.PageInfoPerson.Title.Style = "REGULAR";
      Templates.ScreenFilms.PageInfoPerson.Title.Color = "#FFFFFFFF";
      Templates.ScreenFilms.PageInfoPerson.Title.Shadow_Color = "#80000000";
      Templates.ScreenFilms.PageInfoPerson.Title.Shadow_X = 2;
      Templates.ScreenFilms.PageInfoPerson.Title.Shadow_Y = 2;
      // cols is written before rows here, the reverse of the menu blocks. Each is a separate field
      // assignment, so the order has no effect.
      Templates.ScreenFilms.PageInfoPerson.Area.cols = 4;
      Templates.ScreenFilms.PageInfoPerson.Area.rows = 2;
      Templates.ScreenFilms.PageInfoPerson.Area.x = 50;
      Templates.ScreenFilms.PageInfoPerson.Area.y = 50;
      Templates.ScreenFilms.PageInfoPerson.Area.padding_left = 0;
      Templates.ScreenFilms.PageInfoPerson.Area.padding_right = 0;
      Templates.ScreenFilms.PageInfoPerson.Area.padding_top = 0;
      Templates.ScreenFilms.PageInfoPerson.Area.padding_bottom = 0;
      Templates.ScreenFilms.PageInfoPerson.Area.width = 1820;
      Templates.ScreenFilms.PageInfoPerson.Area.height = 980;
      Templates.ScreenFilms.PageInfoPerson.Area.selection_box = "no";
      Templates.ScreenFilms.PageInfoPerson.Area.box_background = "no";
      // Both scale factors are the integer literal 1, so selected and unselected person icons
      // share one factor, unlike most menu grids.
      Templates.ScreenFilms.PageInfoPerson.Area.icon_scale_factor = 1;
      Templates.ScreenFilms.PageInfoPerson.Area.icon_sel_scale_factor = 1;
      Templates.ScreenFilms.PageInfoPerson.Area.paint_captions = "yes";
      // Person icons are 420 by 420 with the PersonFrame values. The name and role boxes below are
      // 410 wide, 10 less than the icon width.
      Templates.ScreenFilms.PageInfoPerson.Icons.Image = "Person.png";
      Templates.ScreenFilms.PageInfoPerson.Icons.Width = "420";
      Templates.ScreenFilms.PageInfoPerson.Icons.Height = "420";
      Templates.ScreenFilms.PageInfoPerson.Icons.Effects.Framework.Frame = "PersonFrame.png";
      Templates.ScreenFilms.PageInfoPerson.Icons.Effects.Framework.X = "65";
      Templates.ScreenFilms.PageInfoPerson.Icons.Effects.Framework.Y = "20";
      Templates.ScreenFilms.PageInfoPerson.Icons.Effects.Framework.Width = "300";
      Templates.ScreenFilms.PageInfoPerson.Icons.Effects.Framework.Height = "296";
      // Name sits 200 above the reference point (Y -200) in a 150-high box. Role sits at Y 100 in
      // a 120-high box and carries the only rotation, "-7".
      Templates.ScreenFilms.PageInfoPerson.Name.X = 0;
      Templates.ScreenFilms.PageInfoPerson.Name.Y = -200;
      Templates.ScreenFilms.PageInfoPerson.Name.Width = 410;
      Templates.ScreenFilms.PageInfoPerson.Name.Height = 150;
      Templates.ScreenFilms.PageInfoPerson.Name.Font = "Scout Regular";
      Templates.ScreenFilms.PageInfoPerson.Name.FontSize = 40;
      Templates.ScreenFilms.PageInfoPerson.Name.Alignment = "Center";
      Templates.ScreenFilms.PageInfoPerson.Name.LineAlignment = "Center";
      Templates.ScreenFilms.PageInfoPerson.Name.Style = "REGULAR";
      Templates.ScreenFilms.PageInfoPerson.Name.Color = "#FFFFFFFF";
      Templates.ScreenFilms.PageInfoPerson.Name.Shadow_Color = "#80000000";
      Templates.ScreenFilms.PageInfoPerson.Name.Shadow_X = 3;
      Templates.ScreenFilms.PageInfoPerson.Name.Shadow_Y = 3;
      Templates.ScreenFilms.PageInfoPerson.Role.X = 0;
      Templates.ScreenFilms.PageInfoPerson.Role.Y = 100;
      Templates.ScreenFilms.PageInfoPerson.Role.Width = 410;
      Templates.ScreenFilms.PageInfoPerson.Role.Height = 120;
      Templates.ScreenFilms.PageInfoPerson.Role.Font = "Scout Regular";
      Templates.ScreenFilms.PageInfoPerson.Role.FontSize = 32;
      Templates.ScreenFilms.PageInfoPerson.Role.Alignment = "Center";
      Templates.ScreenFilms.PageInfoPerson.Role.LineAlignment = "Center";
      Templates.ScreenFilms.PageInfoPerson.Role.Style = "REGULAR";
      Templates.ScreenFilms.PageInfoPerson.Role.Color = "#FFFFFFFF";
      Templates.ScreenFilms.PageInfoPerson.Role.Shadow_Color = "#80000000";
      Templates.ScreenFilms.PageInfoPerson.Role.Shadow_X = 3;
      Templates.ScreenFilms.PageInfoPerson.Role.Shadow_Y = 3;
      Templates.ScreenFilms.PageInfoPerson.Role.Effects.Rotation = "-7";

      // The person screen sets a background image through Effects rather than a Wallpaper field.
      // Its default portrait is Person.png at 400 by 400 with its corner at (300, 300), framed
      // with the PersonFrame values.
      Templates.ScreenPerson.Effects.Background = "PersonBackground.jpg";
      Templates.ScreenPerson.Image.ImageDefault = @"Person.png";
      Templates.ScreenPerson.Image.X = 300;
      Templates.ScreenPerson.Image.Y = 300;
      Templates.ScreenPerson.Image.Width = 400;
      Templates.ScreenPerson.Image.Height = 400;
      Templates.ScreenPerson.Image.Effects.Framework.Frame = "PersonFrame.png";
      Templates.ScreenPerson.Image.Effects.Framework.X = "65";
      Templates.ScreenPerson.Image.Effects.Framework.Y = "20";
      Templates.ScreenPerson.Image.Effects.Framework.Width = "300";
      Templates.ScreenPerson.Image.Effects.Framework.Height = "296";
      Templates.ScreenPerson.Image.Effects.DrawReflection = "true";
      // The rotation string "Random:-5" carries a negative number after the prefix, while every
      // other "Random:" value in this handler is positive.
      Templates.ScreenPerson.Image.Effects.Rotation = "Random:-5";
      // The person name is a 300 by 50 box at (240, 470) on the shared text background image. The
      // shadow offsets and color are written last here, but each is a separate field, so the order
      // has no effect.
      Templates.ScreenPerson.Name.Effects.Background = "backgroundInfoText.png";
      Templates.ScreenPerson.Name.X = 240;
      Templates.ScreenPerson.Name.Y = 470;
      Templates.ScreenPerson.Name.Width = 300;
      Templates.ScreenPerson.Name.Height = 50;
      Templates.ScreenPerson.Name.Font = "Scout Regular";
      Templates.ScreenPerson.Name.FontSize = 25;
      Templates.ScreenPerson.Name.Alignment = "Center";
      Templates.ScreenPerson.Name.LineAlignment = "Center";
      Templates.ScreenPerson.Name.Style = "REGULAR";
      Templates.ScreenPerson.Name.Color = "#FFFFFFFF";
      Templates.ScreenPerson.Name.Shadow_X = 3;
      Templates.ScreenPerson.Name.Shadow_Y = 3;
      Templates.ScreenPerson.Name.Shadow_Color = "#80000000";
      // The biography box is 1400 by 650 at (1150, 380) with a 1.5 rotation. Its frame uses the
      // offsets 23, 23 and size 1400 by 1000, the same numbers later given to the season
      // episode-list frames.
      Templates.ScreenPerson.Info.X = 1150;
      Templates.ScreenPerson.Info.Y = 380;
      Templates.ScreenPerson.Info.Width = 1400;
      Templates.ScreenPerson.Info.Height = 650;
      Templates.ScreenPerson.Info.Effects.Rotation = "1.5";
      Templates.ScreenPerson.Info.Color = "#FFFFFFFF";
      Templates.ScreenPerson.Info.Font = "Scout Regular";
      Templates.ScreenPerson.Info.Style = "REGULAR";
      Templates.ScreenPerson.Info.Shadow_X = 3;
      Templates.ScreenPerson.Info.Shadow_Y = 3;
      Templates.ScreenPerson.Info.Shadow_Color = "#80000000";
      Templates.ScreenPerson.Info.FontSize = 25;
      Templates.ScreenPerson.Info.Effects.Background = "backgroundInfoText.png";
      Templates.ScreenPerson.Info.Effects.Framework.Frame = "ArtistInfoFramework.png";
      Templates.ScreenPerson.Info.Effects.Framework.X = "23";
      Templates.ScreenPerson.Info.Effects.Framework.Y = "23";
      Templates.ScreenPerson.Info.Effects.Framework.Width = "1400";
      Templates.ScreenPerson.Info.Effects.Framework.Height = "1000";
      // The person screen grid is one row of 5 cells starting at y 600 with height 480, so its
      // bottom edge is 1080, lower than the 1030 bottom of the other full-width grids.
      Templates.ScreenPerson.Area.rows = 1;
      Templates.ScreenPerson.Area.cols = 5;
      Templates.ScreenPerson.Area.x = 50;
      Templates.ScreenPerson.Area.y = 600;
      Templates.ScreenPerson.Area.padding_left = 0;
      Templates.ScreenPerson.Area.padding_right = 0;
      Templates.ScreenPerson.Area.padding_top = 0;
      Templates.ScreenPerson.Area.padding_bottom = 0;
      Templates.ScreenPerson.Area.width = 1820;
      Templates.ScreenPerson.Area.height = 480;
      Templates.ScreenPerson.Area.selection_box = "no";
      Templates.ScreenPerson.Area.box_background = "no";
      Templates.ScreenPerson.Area.icon_scale_factor = 0.8f;
      Templates.ScreenPerson.Area.icon_sel_scale_factor = 1.2f;
      Templates.ScreenPerson.Area.paint_captions = "yes";
      Templates.ScreenPerson.Area.paint_scrollbar = "yes";
      Templates.ScreenPerson.Area.paint_captions = "yes";


      // ******************************
      // Séries
      // Banners Menu
      Templates.ScreenSeries.BannersMenu.Wallpaper = "Room.jpg";
      // A new list is assigned here on every click, so banners from an earlier run are dropped
      // rather than appended to. The nine Add calls below therefore always leave exactly nine
      // entries.
      Templates.ScreenSeries.BannersMenu.Banners = new List<Templates.Banner>();
      // Each banner is a fresh instance before it is filled and added. If one instance were reused
      // without new, every list entry would refer to the same object and show only the last values
      // written.
      Templates.Banner B = new Templates.Banner();
      // OrderPrint runs from -4 through 4 across the nine banners, in the same order they are
      // added. The middle banner, at 0, is the only one with every perspective shift set to zero.
      B.OrderPrint = -4;
      // The first banner's rectangle is 758 by 140, exactly the size declared by the banner frame.
      // The frame values stay at 16, 16, 758, 140 on every banner even when the rectangle grows.
      B.Rectangle = new Rectangle(50, 80, 758, 140);
      B.Effects.Perspective.Shift_Top_Left_X = "0";
      B.Effects.Perspective.Shift_Top_Left_Y = "0";
      B.Effects.Perspective.Shift_Bottom_Left_X = "0";
      B.Effects.Perspective.Shift_Bottom_Left_Y = "0";
      // Banners with negative OrderPrint shift only their right-hand corners. X moves by -450 and
      // Y by +40 at the top and -40 at the bottom. The X shift shrinks toward the middle: -450,
      // -450, -400, then -300.
      B.Effects.Perspective.Shift_Top_Right_X = "-450";
      B.Effects.Perspective.Shift_Top_Right_Y = "40";
      B.Effects.Perspective.Shift_Bottom_Right_X = "-450";
      B.Effects.Perspective.Shift_Bottom_Right_Y = "-40";
      // All nine banners use BannersFramework.png with the same four frame numbers. Changing the
      // frame art therefore means editing nine identical blocks, plus ImageSeasonWide on the
      // episode page.
      B.Effects.Framework.Frame = "BannersFramework.png";
      B.Effects.Framework.X = "16";
      B.Effects.Framework.Y = "16";
      B.Effects.Framework.Width = "758";
      B.Effects.Framework.Height = "140";
      Templates.ScreenSeries.BannersMenu.Banners.Add(B);

      // The second banner copies the first banner's shifts and size exactly. Only its rectangle
      // origin moves, from (50, 80) to (250, 120).
      B = new Templates.Banner();
      B.OrderPrint = -3;
      B.Rectangle = new Rectangle(250, 120, 758, 140);
      B.Effects.Perspective.Shift_Top_Left_X = "0";
      B.Effects.Perspective.Shift_Top_Left_Y = "0";
      B.Effects.Perspective.Shift_Bottom_Left_X = "0";
      B.Effects.Perspective.Shift_Bottom_Left_Y = "0";
      B.Effects.Perspective.Shift_Top_Right_X = "-450";
      B.Effects.Perspective.Shift_Top_Right_Y = "40";
      B.Effects.Perspective.Shift_Bottom_Right_X = "-450";
      B.Effects.Perspective.Shift_Bottom_Right_Y = "-40";
      B.Effects.Framework.Frame = "BannersFramework.png";
      B.Effects.Framework.X = "16";
      B.Effects.Framework.Y = "16";
      B.Effects.Framework.Width = "758";
      B.Effects.Framework.Height = "140";
      Templates.ScreenSeries.BannersMenu.Banners.Add(B);

      B = new Templates.Banner();
      B.OrderPrint = -2;
      // The rectangle is about 1.1 times the base banner: 833 / 758 ≈ 1.099 and 154 / 140 = 1.1.
      // The shifts ease to -400 on X and ±35 on Y.
      B.Rectangle = new Rectangle(350, 200, 833, 154);
      B.Effects.Perspective.Shift_Top_Left_X = "0";
      B.Effects.Perspective.Shift_Top_Left_Y = "0";
      B.Effects.Perspective.Shift_Bottom_Left_X = "0";
      B.Effects.Perspective.Shift_Bottom_Left_Y = "0";
      B.Effects.Perspective.Shift_Top_Right_X = "-400";
      B.Effects.Perspective.Shift_Top_Right_Y = "35";
      B.Effects.Perspective.Shift_Bottom_Right_X = "-400";
      B.Effects.Perspective.Shift_Bottom_Right_Y = "-35";
      B.Effects.Framework.Frame = "BannersFramework.png";
      B.Effects.Framework.X = "16";
      B.Effects.Framework.Y = "16";
      B.Effects.Framework.Width = "758";
      B.Effects.Framework.Height = "140";
      Templates.ScreenSeries.BannersMenu.Banners.Add(B);

      B = new Templates.Banner();
      B.OrderPrint = -1;
      // The rectangle is about 1.33 times the base banner: 1008 / 758 ≈ 1.33 and 186 / 140 ≈ 1.33.
      // The X shift is -300 with ±25 on Y.
      B.Rectangle = new Rectangle(500, 300, 1008, 186);
      B.Effects.Perspective.Shift_Top_Left_X = "0";
      B.Effects.Perspective.Shift_Top_Left_Y = "0";
      B.Effects.Perspective.Shift_Bottom_Left_X = "0";
      B.Effects.Perspective.Shift_Bottom_Left_Y = "0";
      B.Effects.Perspective.Shift_Top_Right_X = "-300";
      B.Effects.Perspective.Shift_Top_Right_Y = "25";
      B.Effects.Perspective.Shift_Bottom_Right_X = "-300";
      B.Effects.Perspective.Shift_Bottom_Right_Y = "-25";
      B.Effects.Framework.Frame = "BannersFramework.png";
      B.Effects.Framework.X = "16";
      B.Effects.Framework.Y = "16";
      B.Effects.Framework.Width = "758";
      B.Effects.Framework.Height = "140";
      Templates.ScreenSeries.BannersMenu.Banners.Add(B);

      // This is the largest banner, 1226 by 226 at (347, 427), about 1.62 times the base size
      // (1226 / 758 ≈ 1.617). All eight shifts are "0". The corner fields are written in a
      // different order than in the other banners, which has no effect.
      B = new Templates.Banner();
      B.OrderPrint = 0;
      B.Rectangle = new Rectangle(347, 427, 1226, 226);
      B.Effects.Perspective.Shift_Top_Left_X = "0";
      B.Effects.Perspective.Shift_Top_Left_Y = "0";
      B.Effects.Perspective.Shift_Top_Right_X = "0";
      B.Effects.Perspective.Shift_Top_Right_Y = "0";
      B.Effects.Perspective.Shift_Bottom_Left_X = "0";
      B.Effects.Perspective.Shift_Bottom_Left_Y = "0";
      B.Effects.Perspective.Shift_Bottom_Right_X = "0";
      B.Effects.Perspective.Shift_Bottom_Right_Y = "0";
      B.Effects.Framework.Frame = "BannersFramework.png";
      B.Effects.Framework.X = "16";
      B.Effects.Framework.Y = "16";
      B.Effects.Framework.Width = "758";
      B.Effects.Framework.Height = "140";
      Templates.ScreenSeries.BannersMenu.Banners.Add(B);

      // This banner mirrors OrderPrint -1: the same 1008 by 186 size, with the shift moved to the
      // left-hand corners (+300 on X, +25 at the top and -25 at the bottom) and zeros on the
      // right.
      B = new Templates.Banner();
      B.OrderPrint = 1;
      B.Rectangle = new Rectangle(700, 650, 1008, 186);
      B.Effects.Perspective.Shift_Top_Left_X = "300";
      B.Effects.Perspective.Shift_Top_Left_Y = "25";
      B.Effects.Perspective.Shift_Bottom_Left_X = "300";
      B.Effects.Perspective.Shift_Bottom_Left_Y = "-25";
      B.Effects.Perspective.Shift_Top_Right_X = "0";
      B.Effects.Perspective.Shift_Top_Right_Y = "0";
      B.Effects.Perspective.Shift_Bottom_Right_X = "0";
      B.Effects.Perspective.Shift_Bottom_Right_Y = "0";
      B.Effects.Framework.Frame = "BannersFramework.png";
      B.Effects.Framework.X = "16";
      B.Effects.Framework.Y = "16";
      B.Effects.Framework.Width = "758";
      B.Effects.Framework.Height = "140";
      Templates.ScreenSeries.BannersMenu.Banners.Add(B);

      // OrderPrint 2 is not a mirror of -2. It returns to the base 758 by 140 size where -2 uses
      // 833 by 154, and its left-corner X shift is 250 where -2 shifts its right corners by -400.
      B = new Templates.Banner();
      B.OrderPrint = 2;
      B.Rectangle = new Rectangle(1000, 800, 758, 140);
      B.Effects.Perspective.Shift_Top_Left_X = "250";
      B.Effects.Perspective.Shift_Top_Left_Y = "35";
      B.Effects.Perspective.Shift_Bottom_Left_X = "250";
      B.Effects.Perspective.Shift_Bottom_Left_Y = "-35";
      B.Effects.Perspective.Shift_Top_Right_X = "0";
      B.Effects.Perspective.Shift_Top_Right_Y = "0";
      B.Effects.Perspective.Shift_Bottom_Right_X = "0";
      B.Effects.Perspective.Shift_Bottom_Right_Y = "0";
      B.Effects.Framework.Frame = "BannersFramework.png";
      B.Effects.Framework.X = "16";
      B.Effects.Framework.Y = "16";
      B.Effects.Framework.Width = "758";
      B.Effects.Framework.Height = "140";
      Templates.ScreenSeries.BannersMenu.Banners.Add(B);

      // OrderPrint 3 and 4 are identical except for their rectangle X, 1450 and 1600. Both use the
      // strongest left-corner shift in the list: 600 on X and ±50 on Y.
      B = new Templates.Banner();
      B.OrderPrint = 3;
      B.Rectangle = new Rectangle(1450, 850, 758, 140);
      B.Effects.Perspective.Shift_Top_Left_X = "600";
      B.Effects.Perspective.Shift_Top_Left_Y = "50";
      B.Effects.Perspective.Shift_Bottom_Left_X = "600";
      B.Effects.Perspective.Shift_Bottom_Left_Y = "-50";
      B.Effects.Perspective.Shift_Top_Right_X = "0";
      B.Effects.Perspective.Shift_Top_Right_Y = "0";
      B.Effects.Perspective.Shift_Bottom_Right_X = "0";
      B.Effects.Perspective.Shift_Bottom_Right_Y = "0";
      B.Effects.Framework.Frame = "BannersFramework.png";
      B.Effects.Framework.X = "16";
      B.Effects.Framework.Y = "16";
      B.Effects.Framework.Width = "758";
      B.Effects.Framework.Height = "140";
      Templates.ScreenSeries.BannersMenu.Banners.Add(B);

      B = new Templates.Banner();
      B.OrderPrint = 4;
      B.Rectangle = new Rectangle(1600, 850, 758, 140);
      B.Effects.Perspective.Shift_Top_Left_X = "600";
      B.Effects.Perspective.Shift_Top_Left_Y = "50";
      B.Effects.Perspective.Shift_Bottom_Left_X = "600";
      B.Effects.Perspective.Shift_Bottom_Left_Y = "-50";
      B.Effects.Perspective.Shift_Top_Right_X = "0";
      B.Effects.Perspective.Shift_Top_Right_Y = "0";
      B.Effects.Perspective.Shift_Bottom_Right_X = "0";
      B.Effects.Perspective.Shift_Bottom_Right_Y = "0";
      B.Effects.Framework.Frame = "BannersFramework.png";
      B.Effects.Framework.X = "16";
      B.Effects.Framework.Y = "16";
      B.Effects.Framework.Width = "758";
      B.Effects.Framework.Height = "140";
      Templates.ScreenSeries.BannersMenu.Banners.Add(B);

      // Liste des séries
      Templates.ScreenSeries.Wallpaper = "Series.jpg";

      // The series poster block copies the film poster block value for value: a 450 by 450 box at
      // (250, 300), the poster frame with 18, 56, 392, 521, "Random:5" and reflection "50".
      Templates.ScreenSeries.Poster.X = 250;
      Templates.ScreenSeries.Poster.Y = 300;
      Templates.ScreenSeries.Poster.Width = 450;
      Templates.ScreenSeries.Poster.Height = 450;
      Templates.ScreenSeries.Poster.Effects.Framework.Frame = "poster_Film.png";
      Templates.ScreenSeries.Poster.Effects.Framework.X = "18";
      Templates.ScreenSeries.Poster.Effects.Framework.Y = "56";
      Templates.ScreenSeries.Poster.Effects.Framework.Width = "392";
      Templates.ScreenSeries.Poster.Effects.Framework.Height = "521";
      Templates.ScreenSeries.Poster.Effects.Rotation = "Random:5";
      Templates.ScreenSeries.Poster.Effects.DrawReflection = "50";

      // The series title matches the film title block in every field, including the shadow offsets
      // written after the style.
      Templates.ScreenSeries.Title.X = 1060;
      Templates.ScreenSeries.Title.Y = 60;
      Templates.ScreenSeries.Title.Height = 100;
      Templates.ScreenSeries.Title.Width = 1200;
      Templates.ScreenSeries.Title.FontSize = 40;
      Templates.ScreenSeries.Title.Font = "Scout Regular";
      Templates.ScreenSeries.Title.Alignment = "Center";
      Templates.ScreenSeries.Title.LineAlignment = "Center";
      Templates.ScreenSeries.Title.Color = "#FFFFFFFF";
      Templates.ScreenSeries.Title.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Title.Shadow_X = 2;
      Templates.ScreenSeries.Title.Shadow_Y = 2;
      Templates.ScreenSeries.Title.Style = "REGULAR";
      Templates.ScreenSeries.Title.Shadow_X = 5;
      Templates.ScreenSeries.Title.Shadow_Y = 5;

      // The series Year sits at Y 105, 10 higher than the film Year's 115. Its other values match
      // the film version.
      Templates.ScreenSeries.Year.X = 1700;
      Templates.ScreenSeries.Year.Y = 105;
      Templates.ScreenSeries.Year.Height = 40;
      Templates.ScreenSeries.Year.Width = 120;
      Templates.ScreenSeries.Year.FontSize = 25;
      Templates.ScreenSeries.Year.Font = "Aeon Player CAPS";
      Templates.ScreenSeries.Year.Alignment = "Center";
      Templates.ScreenSeries.Year.LineAlignment = "Center";
      Templates.ScreenSeries.Year.Color = "#FFFFBE0F";
      Templates.ScreenSeries.Year.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Year.Style = "REGULAR";
      Templates.ScreenSeries.Year.Shadow_X = 2;
      Templates.ScreenSeries.Year.Shadow_Y = 2;
      Templates.ScreenSeries.Year.Effects.Rotation = "2";
      Templates.ScreenSeries.Year.Effects.DrawReflection = "True";

      // The series overview box is the largest of the three overviews, 1700 by 390 at (930, 800).
      // It still uses the 9, 9, 700, 165 frame values.
      Templates.ScreenSeries.Overview.X = 930;
      Templates.ScreenSeries.Overview.Y = 800;
      Templates.ScreenSeries.Overview.Width = 1700;
      Templates.ScreenSeries.Overview.Height = 390;
      Templates.ScreenSeries.Overview.FontSize = 35;
      Templates.ScreenSeries.Overview.Font = "Scout Regular";
      Templates.ScreenSeries.Overview.Color = "#FFFFFFFF";
      Templates.ScreenSeries.Overview.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Overview.Shadow_X = 3;
      Templates.ScreenSeries.Overview.Shadow_Y = 3;
      Templates.ScreenSeries.Overview.Style = "REGULAR";
      Templates.ScreenSeries.Overview.Effects.Rotation = "-2";
      Templates.ScreenSeries.Overview.Effects.Background = "backgroundInfoText.png";
      Templates.ScreenSeries.Overview.Effects.Framework.Frame = "InfoFramework.png";
      Templates.ScreenSeries.Overview.Effects.Framework.X = "9";
      Templates.ScreenSeries.Overview.Effects.Framework.Y = "9";
      Templates.ScreenSeries.Overview.Effects.Framework.Width = "700";
      Templates.ScreenSeries.Overview.Effects.Framework.Height = "165";

      // The series fan art reuses the film fan art numbers exactly, including the 1895 by 1262
      // frame and the "2" rotation.
      Templates.ScreenSeries.FanArt.X = 1100;
      Templates.ScreenSeries.FanArt.Y = 500;
      Templates.ScreenSeries.FanArt.Width = 1550;
      Templates.ScreenSeries.FanArt.Height = 872;
      Templates.ScreenSeries.FanArt.Effects.Framework.Frame = "FrameFanArtFilms.png";
      Templates.ScreenSeries.FanArt.Effects.Framework.X = "0";
      Templates.ScreenSeries.FanArt.Effects.Framework.Y = "0";
      Templates.ScreenSeries.FanArt.Effects.Framework.Width = "1895";
      Templates.ScreenSeries.FanArt.Effects.Framework.Height = "1262";
      Templates.ScreenSeries.FanArt.Effects.Rotation = "2";

      Templates.ScreenSeries.Stars.Star_Image.ImageOff = "StarOff.png";
      Templates.ScreenSeries.Stars.Star_Image.ImageOn = "StarOn.png";
      Templates.ScreenSeries.Stars.Star_Image.Height = "32";
      Templates.ScreenSeries.Stars.Star_Image.Width = "32";
      Templates.ScreenSeries.Stars.Star_Image.Effects.DrawReflection = "16";
      Templates.ScreenSeries.Stars.Star_Image.Effects.Rotation = "2";
      // The series stars sit at Y 140, 35 below the series Year at 105. Size, images and
      // reflection match the film strip.
      Templates.ScreenSeries.Stars.Stars_Position.X = "1750";
      Templates.ScreenSeries.Stars.Stars_Position.Y = "140";
      Templates.ScreenSeries.Stars.Stars_Position.Width = "160";
      Templates.ScreenSeries.Stars.Stars_Position.Height = "32";

      // The series arrows repeat the film arrow values exactly, including both image names.
      Templates.ScreenSeries.Arrows.Previous.Image = "ArrowUpOriginalOmbre.png";
      Templates.ScreenSeries.Arrows.Previous.X = 1800;
      Templates.ScreenSeries.Arrows.Previous.Y = 20;
      Templates.ScreenSeries.Arrows.Next.Image = "ArrowDownOriginaOmbrel.png";
      Templates.ScreenSeries.Arrows.Next.X = 1800;
      Templates.ScreenSeries.Arrows.Next.Y = 960;

      // Page Info & List Person
      Templates.ScreenSeries.PageInfoPerson.Wallpaper = "Films.jpg";
      // The series PageInfoPerson page matches the film version except for three values: Title Y
      // is 60 instead of 50, and Role sits at Y 120 with height 150 instead of Y 100 with height
      // 120.
      Templates.ScreenSeries.PageInfoPerson.FanArt.X = 960;
      Templates.ScreenSeries.PageInfoPerson.FanArt.Y = 540;
      Templates.ScreenSeries.PageInfoPerson.FanArt.Width = 1480;
      Templates.ScreenSeries.PageInfoPerson.FanArt.Height = 920;
      Templates.ScreenSeries.PageInfoPerson.FanArt.Effects.Framework.Frame = "FrameFanArtFilms.png";
      Templates.ScreenSeries.PageInfoPerson.FanArt.Effects.Framework.X = "0";
      Templates.ScreenSeries.PageInfoPerson.FanArt.Effects.Framework.Y = "0";
      Templates.ScreenSeries.PageInfoPerson.FanArt.Effects.Framework.Width = "1895";
      Templates.ScreenSeries.PageInfoPerson.FanArt.Effects.Framework.Height = "1262";
      Templates.ScreenSeries.PageInfoPerson.FanArt.Effects.Rotation = "Random:5";
      Templates.ScreenSeries.PageInfoPerson.Title.X = 960;
      Templates.ScreenSeries.PageInfoPerson.Title.Y = 60;
      Templates.ScreenSeries.PageInfoPerson.Title.Width = 1200;
      Templates.ScreenSeries.PageInfoPerson.Title.Height = 100;
      Templates.ScreenSeries.PageInfoPerson.Title.Font = "Scout Regular";
      Templates.ScreenSeries.PageInfoPerson.Title.FontSize = 40;
      Templates.ScreenSeries.PageInfoPerson.Title.Style = "REGULAR";
      Templates.ScreenSeries.PageInfoPerson.Title.Color = "#FFFFFFFF";
      Templates.ScreenSeries.PageInfoPerson.Title.Shadow_Color = "#80000000";
      Templates.ScreenSeries.PageInfoPerson.Title.Shadow_X = 2;
      Templates.ScreenSeries.PageInfoPerson.Title.Shadow_Y = 2;
      Templates.ScreenSeries.PageInfoPerson.Area.cols = 4;
      Templates.ScreenSeries.PageInfoPerson.Area.rows = 2;
      Templates.ScreenSeries.PageInfoPerson.Area.x = 50;
      Templates.ScreenSeries.PageInfoPerson.Area.y = 50;
      Templates.ScreenSeries.PageInfoPerson.Area.padding_left = 0;
      Templates.ScreenSeries.PageInfoPerson.Area.padding_right = 0;
      Templates.ScreenSeries.PageInfoPerson.Area.padding_top = 0;
      Templates.ScreenSeries.PageInfoPerson.Area.padding_bottom = 0;
      Templates.ScreenSeries.PageInfoPerson.Area.width = 1820;
      Templates.ScreenSeries.PageInfoPerson.Area.height = 980;
      Templates.ScreenSeries.PageInfoPerson.Area.selection_box = "no";
      Templates.ScreenSeries.PageInfoPerson.Area.box_background = "no";
      Templates.ScreenSeries.PageInfoPerson.Area.icon_scale_factor = 1;
      Templates.ScreenSeries.PageInfoPerson.Area.icon_sel_scale_factor = 1;
      Templates.ScreenSeries.PageInfoPerson.Area.paint_captions = "yes";
      Templates.ScreenSeries.PageInfoPerson.Icons.Image = "Person.png";
      Templates.ScreenSeries.PageInfoPerson.Icons.Width = "420";
      Templates.ScreenSeries.PageInfoPerson.Icons.Height = "420";
      Templates.ScreenSeries.PageInfoPerson.Icons.Effects.Framework.Frame = "PersonFrame.png";
      Templates.ScreenSeries.PageInfoPerson.Icons.Effects.Framework.X = "65";
      Templates.ScreenSeries.PageInfoPerson.Icons.Effects.Framework.Y = "20";
      Templates.ScreenSeries.PageInfoPerson.Icons.Effects.Framework.Width = "300";
      Templates.ScreenSeries.PageInfoPerson.Icons.Effects.Framework.Height = "296";
      Templates.ScreenSeries.PageInfoPerson.Name.X = 0;
      Templates.ScreenSeries.PageInfoPerson.Name.Y = -200;
      Templates.ScreenSeries.PageInfoPerson.Name.Width = 410;
      Templates.ScreenSeries.PageInfoPerson.Name.Height = 150;
      Templates.ScreenSeries.PageInfoPerson.Name.Font = "Scout Regular";
      Templates.ScreenSeries.PageInfoPerson.Name.FontSize = 40;
      Templates.ScreenSeries.PageInfoPerson.Name.Alignment = "Center";
      Templates.ScreenSeries.PageInfoPerson.Name.LineAlignment = "Center";
      Templates.ScreenSeries.PageInfoPerson.Name.Style = "REGULAR";
      Templates.ScreenSeries.PageInfoPerson.Name.Color = "#FFFFFFFF";
      Templates.ScreenSeries.PageInfoPerson.Name.Shadow_Color = "#80000000";
      Templates.ScreenSeries.PageInfoPerson.Name.Shadow_X = 3;
      Templates.ScreenSeries.PageInfoPerson.Name.Shadow_Y = 3;
      Templates.ScreenSeries.PageInfoPerson.Role.X = 0;
      Templates.ScreenSeries.PageInfoPerson.Role.Y = 120;
      Templates.ScreenSeries.PageInfoPerson.Role.Width = 410;
      Templates.ScreenSeries.PageInfoPerson.Role.Height = 150;
      Templates.ScreenSeries.PageInfoPerson.Role.Font = "Scout Regular";
      Templates.ScreenSeries.PageInfoPerson.Role.FontSize = 32;
      Templates.ScreenSeries.PageInfoPerson.Role.Alignment = "Center";
      Templates.ScreenSeries.PageInfoPerson.Role.LineAlignment = "Center";
      Templates.ScreenSeries.PageInfoPerson.Role.Style = "REGULAR";
      Templates.ScreenSeries.PageInfoPerson.Role.Color = "#FFFFFFFF";
      Templates.ScreenSeries.PageInfoPerson.Role.Shadow_Color = "#80000000";
      Templates.ScreenSeries.PageInfoPerson.Role.Shadow_X = 3;
      Templates.ScreenSeries.PageInfoPerson.Role.Shadow_Y = 3;
      Templates.ScreenSeries.PageInfoPerson.Role.Effects.Rotation = "-7";

      // Page Saisons Poster
      Templates.ScreenSeries.SeasonPoster.Wallpaper = "MainSeries.jpg";
      // The SeasonPoster grid repeats the FilmsAll area values exactly: 3 rows by 5 columns, the
      // 1820 by 980 box at (50, 50), factors 0.8 and 1.0, and the scrollbar on.
      Templates.ScreenSeries.SeasonPoster.area.rows = 3;
      Templates.ScreenSeries.SeasonPoster.area.cols = 5;
      Templates.ScreenSeries.SeasonPoster.area.x = 50;
      Templates.ScreenSeries.SeasonPoster.area.y = 50;
      Templates.ScreenSeries.SeasonPoster.area.width = 1820;
      Templates.ScreenSeries.SeasonPoster.area.height = 980;
      Templates.ScreenSeries.SeasonPoster.area.icon_scale_factor = 0.8f;
      Templates.ScreenSeries.SeasonPoster.area.icon_sel_scale_factor = 1.0f;
      Templates.ScreenSeries.SeasonPoster.area.padding_bottom = 0;
      Templates.ScreenSeries.SeasonPoster.area.padding_left = 0;
      Templates.ScreenSeries.SeasonPoster.area.padding_right = 0;
      Templates.ScreenSeries.SeasonPoster.area.padding_top = 0;
      Templates.ScreenSeries.SeasonPoster.area.selection_box = "no";
      Templates.ScreenSeries.SeasonPoster.area.box_background = "no";
      Templates.ScreenSeries.SeasonPoster.area.paint_scrollbar = "yes";
      // The season image is 400 by 578 at (50, 50), rotated "-5". Its frame declares 400 by 478 at
      // 23, 23. The episode page later uses the same image size and frame for ImageSeasonPoster.
      Templates.ScreenSeries.SeasonPoster.Season_Image.X = 50;
      Templates.ScreenSeries.SeasonPoster.Season_Image.Y = 50;
      Templates.ScreenSeries.SeasonPoster.Season_Image.Width = 400;
      Templates.ScreenSeries.SeasonPoster.Season_Image.Height = 578;
      Templates.ScreenSeries.SeasonPoster.Season_Image.Effects.Rotation = "-5";
      Templates.ScreenSeries.SeasonPoster.Season_Image.Effects.Framework.Frame = "FrameworkSeason.png";
      Templates.ScreenSeries.SeasonPoster.Season_Image.Effects.Framework.X = "23";
      Templates.ScreenSeries.SeasonPoster.Season_Image.Effects.Framework.Y = "23";
      Templates.ScreenSeries.SeasonPoster.Season_Image.Effects.Framework.Width = "400";
      Templates.ScreenSeries.SeasonPoster.Season_Image.Effects.Framework.Height = "478";
      // The season fan art is 1520 by 855 at (1050, 520) with rotation "5". Its reflection is the
      // string "False", and unlike the film fan art it sets no frame.
      Templates.ScreenSeries.SeasonPoster.FanArt.X = 1050;
      Templates.ScreenSeries.SeasonPoster.FanArt.Y = 520;
      Templates.ScreenSeries.SeasonPoster.FanArt.Width = 1520;
      Templates.ScreenSeries.SeasonPoster.FanArt.Height = 855;
      Templates.ScreenSeries.SeasonPoster.FanArt.Effects.Rotation = "5";
      Templates.ScreenSeries.SeasonPoster.FanArt.Effects.DrawReflection = "False";
      // The episode list box starts at (520, 150) and is 1320 by 700, so it ends at x 1840 and y
      // 850. The three row styles below take their width from this Size.Width.
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Size.X = 520;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Size.Y = 150;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Size.Width = 1320;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Size.Height = 700;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Effects.Background = "backgroundInfoText.png";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Effects.Framework.Frame = "SeasonInfoFramework.png";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Effects.Framework.X = "23";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Effects.Framework.Y = "23";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Effects.Framework.Width = "1400";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Effects.Framework.Height = "1000";
      // There are three row styles, Normal, NotSee and Missing. They share position, size, font
      // and alignment, and differ only in text or shadow color. The alignment strings here are
      // "NEAR", where the titles use "Center".
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.X = 0;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.Y = 0;
      // The row width is derived from Size.Width, so this line must stay after the Size.Width
      // assignment. Here it gives 1320 / 2 = 660. Moved above that assignment, it would halve
      // whatever width the field held before.
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.Width = Templates.ScreenSeries.SeasonPoster.ListEpisodes.Size.Width/2;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.Height = 38;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.Font = "Scout Regular";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.FontSize = 30;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.Alignment = "NEAR";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.LineAlignment = "NEAR";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.Style = "REGULAR";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.Color = "#FFFFFFFF";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.Shadow_Color = "#80000000";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.Shadow_X = 3;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Normal.Shadow_Y = 3;
      // NotSee repeats Normal except for its text color, "#FFC0FFFF" instead of "#FFFFFFFF". Its
      // width is again half of Size.Width, 660.
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.X = 0;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.Y = 0;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.Width = Templates.ScreenSeries.SeasonPoster.ListEpisodes.Size.Width/2;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.Height = 38;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.Font = "Scout Regular";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.FontSize = 30;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.Alignment = "NEAR";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.LineAlignment = "NEAR";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.Style = "REGULAR";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.Color = "#FFC0FFFF";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.Shadow_Color = "#80000000";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.Shadow_X = 3;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.NotSee.Shadow_Y = 3;
      // Missing repeats Normal except for its shadow color, "#80D24C4C". The text color stays
      // white, and the width is again 660.
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.X = 0;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.Y = 0;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.Width = Templates.ScreenSeries.SeasonPoster.ListEpisodes.Size.Width/2;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.Height = 38;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.Font = "Scout Regular";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.FontSize = 30;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.Alignment = "NEAR";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.LineAlignment = "NEAR";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.Style = "REGULAR";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.Color = "#FFFFFFFF";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.Shadow_Color = "#80D24C4C";
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.Shadow_X = 3;
      Templates.ScreenSeries.SeasonPoster.ListEpisodes.Missing.Shadow_Y = 3;

      // Page Saisons Wide
      Templates.ScreenSeries.SeasonWide.Wallpaper = "MainSeries.jpg";
      // The SeasonWide grid is identical to the SeasonPoster grid. Its season image is 758 by 140,
      // the base banner size, rotated "3" and with no frame. Its fan art is rotated "-5", the
      // opposite sign of SeasonPoster's "5".
      Templates.ScreenSeries.SeasonWide.area.rows = 3;
      Templates.ScreenSeries.SeasonWide.area.cols = 5;
      Templates.ScreenSeries.SeasonWide.area.x = 50;
      Templates.ScreenSeries.SeasonWide.area.y = 50;
      Templates.ScreenSeries.SeasonWide.area.width = 1820;
      Templates.ScreenSeries.SeasonWide.area.height = 980;
      Templates.ScreenSeries.SeasonWide.area.icon_scale_factor = 0.8f;
      Templates.ScreenSeries.SeasonWide.area.icon_sel_scale_factor = 1.0f;
      Templates.ScreenSeries.SeasonWide.area.padding_bottom = 0;
      Templates.ScreenSeries.SeasonWide.area.padding_left = 0;
      Templates.ScreenSeries.SeasonWide.area.padding_right = 0;
      Templates.ScreenSeries.SeasonWide.area.padding_top = 0;
      Templates.ScreenSeries.SeasonWide.area.selection_box = "no";
      Templates.ScreenSeries.SeasonWide.area.box_background = "no";
      Templates.ScreenSeries.SeasonWide.area.paint_scrollbar = "yes";
      Templates.ScreenSeries.SeasonWide.Season_Image.X = 50;
      Templates.ScreenSeries.SeasonWide.Season_Image.Y = 50;
      Templates.ScreenSeries.SeasonWide.Season_Image.Width = 758;
      Templates.ScreenSeries.SeasonWide.Season_Image.Height = 140;
      Templates.ScreenSeries.SeasonWide.Season_Image.Effects.Rotation = "3";
      Templates.ScreenSeries.SeasonWide.FanArt.X = 1050;
      Templates.ScreenSeries.SeasonWide.FanArt.Y = 520;
      Templates.ScreenSeries.SeasonWide.FanArt.Width = 1520;
      Templates.ScreenSeries.SeasonWide.FanArt.Height = 855;
      Templates.ScreenSeries.SeasonWide.FanArt.Effects.Rotation = "-5";
      Templates.ScreenSeries.SeasonWide.FanArt.Effects.DrawReflection = "False";
      // The wide layout's list box starts further left and lower, at (100, 250), and is 1650 by
      // 700, so it ends at x 1750 and y 950. The frame values stay at 23, 23, 1400, 1000.
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Size.X = 100;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Size.Y = 250;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Size.Width = 1650;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Size.Height = 700;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Effects.Background = "backgroundInfoText.png";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Effects.Framework.Frame = "SeasonInfoFramework.png";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Effects.Framework.X = "23";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Effects.Framework.Y = "23";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Effects.Framework.Width = "1400";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Effects.Framework.Height = "1000";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.X = 0;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.Y = 0;
      // The same half-width rule applies here: 1650 / 2 = 825. It must also follow the Size.Width
      // assignment just above.
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.Width = Templates.ScreenSeries.SeasonWide.ListEpisodes.Size.Width/2;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.Height = 38;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.Font = "Scout Regular";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.FontSize = 30;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.Alignment = "NEAR";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.LineAlignment = "NEAR";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.Style = "REGULAR";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.Color = "#FFFFFFFF";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.Shadow_Color = "#80000000";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.Shadow_X = 3;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Normal.Shadow_Y = 3;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.X = 0;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.Y = 0;
      // NotSee again differs from Normal only in text color, and its width is 825.
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.Width = Templates.ScreenSeries.SeasonWide.ListEpisodes.Size.Width/2;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.Height = 38;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.Font = "Scout Regular";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.FontSize = 30;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.Alignment = "NEAR";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.LineAlignment = "NEAR";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.Style = "REGULAR";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.Color = "#FFC0FFFF";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.Shadow_Color = "#80000000";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.Shadow_X = 3;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.NotSee.Shadow_Y = 3;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.X = 0;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.Y = 0;
      // Missing again differs only in shadow color, and its width is 825.
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.Width = Templates.ScreenSeries.SeasonWide.ListEpisodes.Size.Width/2;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.Height = 38;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.Font = "Scout Regular";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.FontSize = 30;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.Alignment = "NEAR";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.LineAlignment = "NEAR";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.Style = "REGULAR";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.Color = "#FFFFFFFF";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.Shadow_Color = "#80D24C4C";
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.Shadow_X = 3;
      Templates.ScreenSeries.SeasonWide.ListEpisodes.Missing.Shadow_Y = 3;

      // Page Episodes
      Templates.ScreenSeries.Episodes.Wallpaper = "Series.jpg";
      // The episode still is 550 by 550 at (320, 230), with the same random rotation and
      // reflection strings as the posters, but no frame.
      Templates.ScreenSeries.Episodes.EpisodeImage.X = 320;
      Templates.ScreenSeries.Episodes.EpisodeImage.Y = 230;
      Templates.ScreenSeries.Episodes.EpisodeImage.Width = 550;
      Templates.ScreenSeries.Episodes.EpisodeImage.Height = 550;
      Templates.ScreenSeries.Episodes.EpisodeImage.Effects.Rotation = "Random:5";
      Templates.ScreenSeries.Episodes.EpisodeImage.Effects.DrawReflection = "50";
      // The episode title repeats the series title block exactly.
      Templates.ScreenSeries.Episodes.Title.X = 1060;
      Templates.ScreenSeries.Episodes.Title.Y = 60;
      Templates.ScreenSeries.Episodes.Title.Height = 100;
      Templates.ScreenSeries.Episodes.Title.Width = 1200;
      Templates.ScreenSeries.Episodes.Title.FontSize = 40;
      Templates.ScreenSeries.Episodes.Title.Font = "Scout Regular";
      Templates.ScreenSeries.Episodes.Title.Alignment = "Center";
      Templates.ScreenSeries.Episodes.Title.LineAlignment = "Center";
      Templates.ScreenSeries.Episodes.Title.Color = "#FFFFFFFF";
      Templates.ScreenSeries.Episodes.Title.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Episodes.Title.Shadow_X = 2;
      Templates.ScreenSeries.Episodes.Title.Shadow_Y = 2;
      Templates.ScreenSeries.Episodes.Title.Style = "REGULAR";
      Templates.ScreenSeries.Episodes.Title.Shadow_X = 5;
      Templates.ScreenSeries.Episodes.Title.Shadow_Y = 5;
      // The episode Year repeats the series Year block exactly, at Y 105.
      Templates.ScreenSeries.Episodes.Year.X = 1700;
      Templates.ScreenSeries.Episodes.Year.Y = 105;
      Templates.ScreenSeries.Episodes.Year.Height = 40;
      Templates.ScreenSeries.Episodes.Year.Width = 120;
      Templates.ScreenSeries.Episodes.Year.FontSize = 25;
      Templates.ScreenSeries.Episodes.Year.Font = "Aeon Player CAPS";
      Templates.ScreenSeries.Episodes.Year.Alignment = "Center";
      Templates.ScreenSeries.Episodes.Year.LineAlignment = "Center";
      Templates.ScreenSeries.Episodes.Year.Color = "#FFFFBE0F";
      Templates.ScreenSeries.Episodes.Year.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Episodes.Year.Style = "REGULAR";
      Templates.ScreenSeries.Episodes.Year.Shadow_X = 2;
      Templates.ScreenSeries.Episodes.Year.Shadow_Y = 2;
      Templates.ScreenSeries.Episodes.Year.Effects.Rotation = "2";
      Templates.ScreenSeries.Episodes.Year.Effects.DrawReflection = "True";
      // The episode overview box is 1500 by 280 at (1130, 870), with the shared background and the
      // 9, 9, 700, 165 frame.
      Templates.ScreenSeries.Episodes.Overview.X = 1130;
      Templates.ScreenSeries.Episodes.Overview.Y = 870;
      Templates.ScreenSeries.Episodes.Overview.Width = 1500;
      Templates.ScreenSeries.Episodes.Overview.Height = 280;
      Templates.ScreenSeries.Episodes.Overview.FontSize = 35;
      Templates.ScreenSeries.Episodes.Overview.Font = "Scout Regular";
      Templates.ScreenSeries.Episodes.Overview.Color = "#FFFFFFFF";
      Templates.ScreenSeries.Episodes.Overview.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Episodes.Overview.Shadow_X = 3;
      Templates.ScreenSeries.Episodes.Overview.Shadow_Y = 3;
      Templates.ScreenSeries.Episodes.Overview.Style = "REGULAR";
      Templates.ScreenSeries.Episodes.Overview.Effects.Rotation = "-2";
      Templates.ScreenSeries.Episodes.Overview.Effects.Background = "backgroundInfoText.png";
      Templates.ScreenSeries.Episodes.Overview.Effects.Framework.Frame = "InfoFramework.png";
      Templates.ScreenSeries.Episodes.Overview.Effects.Framework.X = "9";
      Templates.ScreenSeries.Episodes.Overview.Effects.Framework.Y = "9";
      Templates.ScreenSeries.Episodes.Overview.Effects.Framework.Width = "700";
      Templates.ScreenSeries.Episodes.Overview.Effects.Framework.Height = "165";
      // The episode fan art is offset slightly from the series one, to (1080, 490) instead of
      // (1100, 500). Size, frame and rotation are unchanged.
      Templates.ScreenSeries.Episodes.FanArt.X = 1080;
      Templates.ScreenSeries.Episodes.FanArt.Y = 490;
      Templates.ScreenSeries.Episodes.FanArt.Width = 1550;
      Templates.ScreenSeries.Episodes.FanArt.Height = 872;
      Templates.ScreenSeries.Episodes.FanArt.Effects.Framework.Frame = "FrameFanArtFilms.png";
      Templates.ScreenSeries.Episodes.FanArt.Effects.Framework.X = "0";
      Templates.ScreenSeries.Episodes.FanArt.Effects.Framework.Y = "0";
      Templates.ScreenSeries.Episodes.FanArt.Effects.Framework.Width = "1895";
      Templates.ScreenSeries.Episodes.FanArt.Effects.Framework.Height = "1262";
      Templates.ScreenSeries.Episodes.FanArt.Effects.Rotation = "2";
      // The episode stars repeat the series star block, including the Y of 140.
      Templates.ScreenSeries.Episodes.Stars.Star_Image.ImageOff = "StarOff.png";
      Templates.ScreenSeries.Episodes.Stars.Star_Image.ImageOn = "StarOn.png";
      Templates.ScreenSeries.Episodes.Stars.Star_Image.Height = "32";
      Templates.ScreenSeries.Episodes.Stars.Star_Image.Width = "32";
      Templates.ScreenSeries.Episodes.Stars.Star_Image.Effects.DrawReflection = "16";
      Templates.ScreenSeries.Episodes.Stars.Star_Image.Effects.Rotation = "2";
      Templates.ScreenSeries.Episodes.Stars.Stars_Position.X = "1750";
      Templates.ScreenSeries.Episodes.Stars.Stars_Position.Y = "140";
      Templates.ScreenSeries.Episodes.Stars.Stars_Position.Width = "160";
      Templates.ScreenSeries.Episodes.Stars.Stars_Position.Height = "32";
      // The season poster on the episode page keeps the 400 by 578 size and the season frame, and
      // adds a perspective. The right corners move -200 on X. On Y, top-right is 90 below top-left
      // (0 to 90) and bottom-right is 90 above bottom-left (-100 to -190).
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.X = 50;
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Y = 360;
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Width = 400;
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Height = 578;
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Rotation = "0";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.DrawReflection = "False";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Framework.Frame = "FrameworkSeason.png";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Framework.X = "23";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Framework.Y = "23";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Framework.Width = "400";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Framework.Height = "478";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Perspective.Shift_Top_Left_X = "0";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Perspective.Shift_Top_Left_Y = "0";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Perspective.Shift_Top_Right_X = "-200";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Perspective.Shift_Top_Right_Y = "90";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Perspective.Shift_Bottom_Left_X = "0";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Perspective.Shift_Bottom_Left_Y = "-100";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Perspective.Shift_Bottom_Right_X = "-200";
      Templates.ScreenSeries.Episodes.ImageSeasonPoster.Effects.Perspective.Shift_Bottom_Right_Y = "-190";
      // The wide season image uses the base banner size of 758 by 140 and the same
      // BannersFramework values as the nine menu banners, rotated "-5" with reflection "False".
      Templates.ScreenSeries.Episodes.ImageSeasonWide.X = 50;
      Templates.ScreenSeries.Episodes.ImageSeasonWide.Y = 550;
      Templates.ScreenSeries.Episodes.ImageSeasonWide.Width = 758;
      Templates.ScreenSeries.Episodes.ImageSeasonWide.Height = 140;
      Templates.ScreenSeries.Episodes.ImageSeasonWide.Effects.Rotation = "-5";
      Templates.ScreenSeries.Episodes.ImageSeasonWide.Effects.DrawReflection = "False";
      Templates.ScreenSeries.Episodes.ImageSeasonWide.Effects.Framework.Frame = "BannersFramework.png";
      Templates.ScreenSeries.Episodes.ImageSeasonWide.Effects.Framework.X = "16";
      Templates.ScreenSeries.Episodes.ImageSeasonWide.Effects.Framework.Y = "16";
      Templates.ScreenSeries.Episodes.ImageSeasonWide.Effects.Framework.Width = "758";
      Templates.ScreenSeries.Episodes.ImageSeasonWide.Effects.Framework.Height = "140";
      // The episode video labels repeat the film stream layout exactly: Y 910 with X 70, 170 and
      // 270, and the same duration font block.
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.Format.X = 70;
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.Format.Y = 910;
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.Size.X = 170;
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.Size.Y = 910;
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.Duration.X = 270;
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.Duration.Y = 910;
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.FontSize = 25;
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Font = "Aeon Player CAPS";
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Color = "#FFFFFFFF";
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Shadow_X = 2;
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Shadow_Y = 2;
      Templates.ScreenSeries.Episodes.Streams.StreamVideo.FontDuration.Style = "REGULAR";

      // The episode audio block repeats the film audio layout and its increment of 180.
      Templates.ScreenSeries.Episodes.Streams.StreamAudio.IncPosition = 180;
      Templates.ScreenSeries.Episodes.Streams.StreamAudio.Direction = "Right";
      Templates.ScreenSeries.Episodes.Streams.StreamAudio.Format.X = 90;
      Templates.ScreenSeries.Episodes.Streams.StreamAudio.Format.Y = 980;
      Templates.ScreenSeries.Episodes.Streams.StreamAudio.Channels.X = 50;
      Templates.ScreenSeries.Episodes.Streams.StreamAudio.Channels.Y = 1040;
      Templates.ScreenSeries.Episodes.Streams.StreamAudio.Languages.X = 130;
      Templates.ScreenSeries.Episodes.Streams.StreamAudio.Languages.Y = 1040;
      // The episode actor block repeats the film Actors block value for value, including the
      // 200-wide name and role boxes.
      Templates.ScreenSeries.Episodes.Actors.Effects.Background = @"";
      Templates.ScreenSeries.Episodes.Actors.Effects.Rotation = "-1.5";
      Templates.ScreenSeries.Episodes.Actors.X = 330;
      Templates.ScreenSeries.Episodes.Actors.Y = 600;
      Templates.ScreenSeries.Episodes.Actors.Width = 1500;
      Templates.ScreenSeries.Episodes.Actors.Height = 450;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.X_Start = 120;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Y_Start = 120;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.X_Step = 210;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Y_Step = 210;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Height_Max = 200;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Width_Max = 200;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Effects.Framework.Frame = "PersonFrame.png";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Effects.Framework.X = "65";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Effects.Framework.Y = "20";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Effects.Framework.Width = "300";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Effects.Framework.Height = "296";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.X = 0;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.Y = -80;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.Width = 200;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.Height = 25;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.Font = "Scout Regular";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.FontSize = 18;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.Alignment = "Center";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.LineAlignment = "Center";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.Style = "REGULAR";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.Color = "#FFFFFFFF";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.Shadow_X = 3;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Name.Shadow_Y = 3;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.X = 0;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Y = 50;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Width = 200;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Height = 25;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Font = "Scout Regular";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.FontSize = 18;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Alignment = "Center";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.LineAlignment = "Center";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Style = "REGULAR";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Color = "#FFFFFFFF";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Shadow_X = 3;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Shadow_Y = 3;
      Templates.ScreenSeries.Episodes.Actors.BasePerson.Role.Effects.Rotation = "-5";

      // The series-level actor block differs from the episode one only in its label boxes. Name
      // and Role are 300 wide and 50 high instead of 200 by 25, so each label is wider than
      // Width_Max of 200.
      Templates.ScreenSeries.Actors.Effects.Background = @"";
      Templates.ScreenSeries.Actors.Effects.Rotation = "-1.5";
      Templates.ScreenSeries.Actors.X = 330;
      Templates.ScreenSeries.Actors.Y = 600;
      Templates.ScreenSeries.Actors.Width = 1500;
      Templates.ScreenSeries.Actors.Height = 450;
      Templates.ScreenSeries.Actors.BasePerson.X_Start = 120;
      Templates.ScreenSeries.Actors.BasePerson.Y_Start = 120;
      Templates.ScreenSeries.Actors.BasePerson.X_Step = 210;
      Templates.ScreenSeries.Actors.BasePerson.Y_Step = 210;
      Templates.ScreenSeries.Actors.BasePerson.Height_Max = 200;
      Templates.ScreenSeries.Actors.BasePerson.Width_Max = 200;
      Templates.ScreenSeries.Actors.BasePerson.Effects.Framework.Frame = "PersonFrame.png";
      Templates.ScreenSeries.Actors.BasePerson.Effects.Framework.X = "65";
      Templates.ScreenSeries.Actors.BasePerson.Effects.Framework.Y = "20";
      Templates.ScreenSeries.Actors.BasePerson.Effects.Framework.Width = "300";
      Templates.ScreenSeries.Actors.BasePerson.Effects.Framework.Height = "296";
      Templates.ScreenSeries.Actors.BasePerson.Name.X = 0;
      Templates.ScreenSeries.Actors.BasePerson.Name.Y = -80;
      Templates.ScreenSeries.Actors.BasePerson.Name.Width = 300;
      Templates.ScreenSeries.Actors.BasePerson.Name.Height = 50;
      Templates.ScreenSeries.Actors.BasePerson.Name.Font = "Scout Regular";
      Templates.ScreenSeries.Actors.BasePerson.Name.FontSize = 18;
      Templates.ScreenSeries.Actors.BasePerson.Name.Alignment = "Center";
      Templates.ScreenSeries.Actors.BasePerson.Name.LineAlignment = "Center";
      Templates.ScreenSeries.Actors.BasePerson.Name.Style = "REGULAR";
      Templates.ScreenSeries.Actors.BasePerson.Name.Color = "#FFFFFFFF";
      Templates.ScreenSeries.Actors.BasePerson.Name.Shadow_X = 3;
      Templates.ScreenSeries.Actors.BasePerson.Name.Shadow_Y = 3;
      Templates.ScreenSeries.Actors.BasePerson.Name.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Actors.BasePerson.Role.X = 0;
      Templates.ScreenSeries.Actors.BasePerson.Role.Y = 50;
      Templates.ScreenSeries.Actors.BasePerson.Role.Width = 300;
      Templates.ScreenSeries.Actors.BasePerson.Role.Height = 50;
      Templates.ScreenSeries.Actors.BasePerson.Role.Font = "Scout Regular";
      Templates.ScreenSeries.Actors.BasePerson.Role.FontSize = 18;
      Templates.ScreenSeries.Actors.BasePerson.Role.Alignment = "Center";
      Templates.ScreenSeries.Actors.BasePerson.Role.LineAlignment = "Center";
      Templates.ScreenSeries.Actors.BasePerson.Role.Style = "REGULAR";
      Templates.ScreenSeries.Actors.BasePerson.Role.Color = "#FFFFFFFF";
      Templates.ScreenSeries.Actors.BasePerson.Role.Shadow_Color = "#80000000";
      Templates.ScreenSeries.Actors.BasePerson.Role.Shadow_X = 3;
      Templates.ScreenSeries.Actors.BasePerson.Role.Shadow_Y = 3;
      Templates.ScreenSeries.Actors.BasePerson.Role.Effects.Rotation = "-5";


      {
        // Called once, after every assignment above, so the save sees the complete default set.
        // The surrounding braces form a plain block with no declarations and do not change when or
        // how the call runs.
        Templates.Sauve_Template();
      }
    }
  }
  #endregion
}
