/*
 * Tests, in the shared "Program" collection so they never run in parallel with one another, the
 * export's building blocks: writing a Dune folder file, drawing framed and fitted pictures,
 * choosing exportable paths, extracting thumbnails, pulling the main video out of an ISO, and
 * cleaning names. Each test works in its own fresh folder under the fixture root. Inputs are built
 * on the spot: bitmaps by Filled, clips by Media.Video and a disc image by DiscUtils' CDBuilder.
 * Tests that change a global option restore it in a finally block, so later tests see the original
 * value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DiscUtils.Iso9660;
using Xunit;

namespace MyDuneVideo.Tests
{
    /// <summary>
    /// The rules the export and the scan rest on: menus, framed pictures, frames from videos,
    /// videos inside discs, names.
    /// </summary>
    [Collection("Program")]
    public class ExportRulesTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own GUID-named folder
        /// and never sees another test's files.
        /// </summary>
        readonly string Dir = Path.Combine(ProgramFixture.Root, "Rules", Guid.NewGuid().ToString("N"));
        public ExportRulesTests(ProgramFixture Program) { Directory.CreateDirectory(Dir); }

        [Fact]
        public void ADuneFolderIsWrittenAndRewrittenOnlyWhenItChanges()
        {
            DuneFolder Folder = new DuneFolder { PathToSave = Dir, _background_path = "menu.jpg" };
            Folder.AddItem(new DuneFolder.Item(@"..\Films\Icon_1.png") { media_url = "Films.file/1_0", caption = "Un film" });
            string File_ = Path.Combine(Dir, "dune_folder.txt");
            // Save answers true when it writes the file; the dune_folder.txt name and the CRLF
            // line ends are checked through the expected text.
            Assert.True(Folder.Save());
            string Text = File.ReadAllText(File_);
            Assert.Contains("\r\nbackground_path=menu.jpg\r\n", Text);
            // The backslashes of the icon path are written as forward slashes, and
            // media_action=browse is added though the item never sets it.
            Assert.Contains("\r\nitem.0.icon_path=../Films/Icon_1.png\r\n", Text);
            Assert.Contains("\r\nitem.0.media_url=Films.file/1_0\r\nitem.0.media_action=browse\r\nitem.0.caption=Un film\r\n", Text);

            // Backdating the file is what proves the next Save leaves it alone: if Save rewrote
            // it, the year would no longer be 2001.
            File.SetLastWriteTimeUtc(File_, new DateTime(2001, 1, 1));
            Assert.False(Folder.Save());
            Assert.Equal(2001, File.GetLastWriteTimeUtc(File_).Year);

            // Adding an item changes the content, so Save writes again and numbers the new item 1.
            Folder.AddItem(new DuneFolder.Item("Icon_2.png"));
            Assert.True(Folder.Save());
            Assert.Contains("\r\nitem.1.icon_path=Icon_2.png\r\n", File.ReadAllText(File_));
        }

        [Fact]
        public void AFramedPictureIsDrawnCentredOnItsPoint()
        {
            ObsaVik.Photo Picture = new ObsaVik.Photo(Filled(100, 50, Color.Red));
            // A 120x70 frame whose opening is 100x50 at 10,10.
            Picture.SetFramework(new ObsaVik.Photo.Framework { Frame = Filled(120, 70, Color.Transparent), X = "10", Y = "10", Width = "100", Height = "50" });
            using (Bitmap Canvas = new Bitmap(400, 400))
            {
                // The frame is centred on 200,200 (120x70 gives 140..260 x 165..235), and the
                // picture sits at the opening's 10,10 offset.
                using (Graphics G = Graphics.FromImage(Canvas)) Picture.DrawImage(G, 200, 200);
                // The frame covers 140..260 x 165..235, the picture 150..250 x 175..225.
                Assert.Equal(Color.Red.ToArgb(), Canvas.GetPixel(155, 180).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), Canvas.GetPixel(245, 220).ToArgb());
                // This point lies inside the frame but outside its opening; the frame was filled
                // with Transparent, so alpha stays 0.
                Assert.Equal(0, Canvas.GetPixel(145, 170).A);
            }
        }

        [Fact]
        public void AFittedPictureKeepsItsRatioAndIsDrawnCentred()
        {
            // 200x100 into 100x100: 100x50 once the bars are cut, drawn over 150..250 x 175..225.
            ObsaVik.Photo Picture = new ObsaVik.Photo(Filled(200, 100, Color.Red));
            // 200x100 scaled to fit 100 wide gives 100x50.
            Picture.Resize(100, 100, true, false);
            Assert.Equal(new Size(100, 50), Picture.Image.Size);
            using (Bitmap Canvas = new Bitmap(400, 400))
            {
                using (Graphics G = Graphics.FromImage(Canvas)) Picture.DrawImage(G, 200, 200);
                Assert.Equal(Color.Red.ToArgb(), Canvas.GetPixel(200, 220).ToArgb());
                // y 170 is above the picture's top edge at 175, so nothing is drawn there.
                Assert.Equal(0, Canvas.GetPixel(200, 170).A);
            }
            // As much room to spare in width as in height, another ratio: still fitted.
            Assert.Equal(new Size(200, 100), new ObsaVik.Photo(Filled(100, 50, Color.Red), 200, 150, true).Image.Size);
            // The ratio not kept: stretched to the size asked.
            Assert.Equal(new Size(100, 100), new ObsaVik.Photo(Filled(200, 100, Color.Red), 100, 100, false).Image.Size);
            // A picture that could not be read takes no frame.
            ObsaVik.Photo Missing = new ObsaVik.Photo(Path.Combine(Dir, "Missing.png"));
            // Image stays null after SetFramework; the frame is not drawn in place of the missing
            // picture.
            Missing.SetFramework(new ObsaVik.Photo.Framework { Frame = Filled(10, 10, Color.Red), X = "0", Y = "0", Width = "10", Height = "10" });
            Assert.Null(Missing.Image);
        }

        /// <summary>
        /// The caller owns the returned bitmap.
        /// </summary>
        static Bitmap Filled(int Width, int Height, Color Colour)
        {
            Bitmap B = new Bitmap(Width, Height);
            using (Graphics G = Graphics.FromImage(B)) G.Clear(Colour);
            return B;
        }

        [Fact]
        public void AVideoIsExportedWhenACheckedFolderHoldsIt()
        {
            string Films = Init.DossiersOptions.GetAttributeValue("Path1");
            Assert.True(Export.IsExportableByPath(Path.Combine(Films, "Film.mkv")));
            // A sibling folder whose name starts the same is another folder.
            Assert.False(Export.IsExportableByPath(Path.Combine(Films + " HD", "Film.mkv")));
        }

        [Fact]
        public void ThumbnailsOfAVideoGoToBothCacheFolders()
        {
            string Video = Path.Combine(Dir, "Clip.mkv"), HD = Path.Combine(Dir, "HD"), SD = Path.Combine(Dir, "SD");
            Media.Video(Video, 4, "eng");
            Directory.CreateDirectory(HD);
            Directory.CreateDirectory(SD);
            // The old value is put back in finally, even when extraction throws.
            string Was = Init.FilmsOptions.GetAttributeValue("NbThumbnailsFilms");
            Init.FilmsOptions.SetAttributeValue("NbThumbnailsFilms", "3");
            List<string> Names;
            try { Names = ToolsVideo.ExtractThumbnail(Video, HD, SD, "Clip", 4, 0); }
            finally { Init.FilmsOptions.SetAttributeValue("NbThumbnailsFilms", Was); }

            // The names come back with a leading backslash, and one name is made for each of the 3
            // thumbnails asked for.
            Assert.Equal(new[] { @"\Extract_Clip_0.jpg", @"\Extract_Clip_1.jpg", @"\Extract_Clip_2.jpg" }, Names);
            foreach (string Name in Names)
            {
                // Substring(1) drops the leading backslash, because a rooted second argument would
                // make Path.Combine ignore HD. The HD copy must be 1920 wide and the SD copy 720.
                using (Image Big = Image.FromFile(Path.Combine(HD, Name.Substring(1)))) Assert.Equal(1920, Big.Width);
                using (Image Small = Image.FromFile(Path.Combine(SD, Name.Substring(1)))) Assert.Equal(720, Small.Width);
            }
        }

        [Fact]
        public void TheMainVideoOfAnIsoIsGivenAsATemporaryFile()
        {
            string Video = Path.Combine(Dir, "Main.mkv"), Iso = Path.Combine(Dir, "Disc.iso");
            Media.Video(Video, 2, "eng");
            byte[] Bytes = File.ReadAllBytes(Video);
            CDBuilder Disc = new CDBuilder { UseJoliet = true };
            // A small zeroed VOB sits beside the real one; the copy must equal VTS_01_1.VOB.
            Disc.AddFile(@"VIDEO_TS\VIDEO_TS.VOB", new byte[4096]);
            Disc.AddFile(@"VIDEO_TS\VTS_01_1.VOB", Bytes);
            Disc.Build(Iso);

            string Copy = Fichiers.RedirectISO(Iso);
            try { Assert.Equal(Bytes, File.ReadAllBytes(Copy)); }
            finally { File.Delete(Copy); }
            // A plain video file, not an ISO, gives null.
            Assert.Null(Fichiers.RedirectISO(Video));
        }

        [Fact]
        public void NamesWithAccentsAndForbiddenCharacters()
        {
            // Export cuts the cleaned titles into A-Z folders: each cut of a cleaned name is the
            // cleaned cut.
            string Title = "Alien: Résurrection? <a|b>";
            // Each of : ? < | > becomes '-', while the accent on é is kept.
            Assert.Equal("Alien- Résurrection- -a-b-", Tools.ValideFileName(Title));
            // Cutting then cleaning equals cleaning then cutting: "Alien:" gives "Alien-", the
            // first 6 characters of the cleaned title.
            Assert.Equal(Tools.ValideFileName(Title.Substring(0, 6)), Title.ValideFileName().Substring(0, 6));
            Assert.Equal("a-b-c-d", "a\\b/c*d".ValideFileName());
            // TMDb compares names without accents; TheTVDB's guests also without ligatures.
            Assert.Equal("ELODIE MARCHE", Tools.RemoveDiacritics("ÉLODIE MARCHÉ"));
            // Œ becomes "OE" and à becomes "a".
            Assert.Equal("OEdipe a Cologne", Tools.ReplaceDiacritics("Œdipe à Cologne"));
            // A genre folder loses the accent of its first letter only.
            Assert.Equal("Epouvante-Horreur é", Tools.ReplaceDiacriticsFirstCaratere("Épouvante-Horreur é"));
            // An empty string comes back empty.
            Assert.Equal("", Tools.ReplaceDiacriticsFirstCaratere(""));
        }
    }
}
