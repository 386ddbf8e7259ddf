/*
 * Holds one GDI+ bitmap and edits it in place for compositing. The constructors copy or load a
 * source into a bitmap that this instance owns. Most operations (resize, crop, rotate,
 * perspective, background, frame with mask, reflection) draw onto a fresh 32-bit ARGB canvas,
 * dispose the old Image, then store a copy of the canvas as the new Image. After most changes,
 * Width, Height and the CenterImage fields are refreshed from the new bitmap, and DrawImage uses
 * the center to place the picture around a point. Every canvas uses the three static quality
 * settings at the end of the class, and template assets are read from paths joined to
 * Templates.PathTemplate with a backslash.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using MyDuneVideo;

namespace ObsaVik
{
    public class Photo
    {
        #region Variables standards

        /// <summary>
        /// Half of Width and Height by integer division, so a 201-pixel width gives 100. DrawImage
        /// subtracts these values so that the given point lands on the picture's middle. They are
        /// set to -1 after DisposeAndNull.
        /// </summary>
        public int CenterImageX;
        public int CenterImageY;
        /// <summary>
        /// These mirror the size of Image after most edits. They stay 0 when a constructor skips
        /// loading, and they become -1 after DisposeAndNull.
        /// </summary>
        public int Width;
        public int Height;
        /// <summary>
        /// This instance owns the bitmap: each edit disposes it and replaces it. Any reference
        /// taken from outside points to a disposed object after the next edit.
        /// </summary>
        public Image Image;

        /// <summary>
        /// en-US number format with user overrides turned off, so rotation strings are read with a
        /// dot decimal on any machine, e.g. "12.5" gives 12.5.
        /// </summary>
        public static NumberFormatInfo cultureNumberFormat = new CultureInfo("en-US", false).NumberFormat;

        #endregion

        #region Constructeurs avec images

        #region Constructeur

        /// <summary>
        /// Copies the argument into a new Bitmap, so the caller keeps ownership of the one it
        /// passed. A null argument leaves Image null and every size at 0.
        /// </summary>
        public Photo(Image BaseImage)
        {
            if (BaseImage != null)
            {
                Image = new Bitmap(BaseImage);
                Width = Image.Width;
                Height = Image.Height;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
            }
        }

        #endregion

        #region Constructeur (Bitmap)

        /// <summary>
        /// Same steps as the Image overload; Bitmap-typed arguments bind to this more specific
        /// overload.
        /// </summary>
        public Photo(Bitmap BaseImage)
        {
            if (BaseImage != null)
            {
                Image = new Bitmap(BaseImage);
                Width = Image.Width;
                Height = Image.Height;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
            }
        }

        #endregion

        #region Constructeur (Path image clickez sur open)

        /// <summary>
        /// Loads only when Fichiers.Exists accepts the path. Any decoding exception is caught and
        /// leaves an empty Photo (Image null, sizes 0), so callers must test Image before using it.
        /// </summary>
        public Photo(string PathImage)
        {
            if (Fichiers.Exists(PathImage))
            {
                try
                {
                    Image = new Bitmap(PathImage);
                    if (Image != null)
                    {
                        Width = Image.Width;
                        Height = Image.Height;
                        CenterImageX = Width / 2;
                        CenterImageY = Height / 2;
                    }
                }
                catch
                {
                    return;
                }
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// The Width and Height parameters shadow the fields. The fields are first filled from the
        /// copied source, then Resize stretches the picture to the requested size and rewrites the
        /// fields and the center. A null image or a non-positive size leaves an empty Photo.
        /// </summary>
        public Photo(Image BaseImage, int Width, int Height)
        {
            if (BaseImage != null && Width > 0 && Height > 0)
            {
                Image = new Bitmap(BaseImage);
                this.Width = Image.Width;
                this.Height = Image.Height;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
                Resize(Width, Height);
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Same as the constructor above, but delegates to the proportion-aware Resize; for
        /// example, 800×600 into 1920×1080 with proportions kept and no border gives 1440×1080.
        /// </summary>
        public Photo(Image BaseImage, int Width, int Height, bool Conserveproportion, bool WithBorder = false)
        {
            if (BaseImage != null && Width > 0 && Height > 0)
            {
                Image = new Bitmap(BaseImage);
                this.Width = Image.Width;
                this.Height = Image.Height;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
                Resize(Width, Height, Conserveproportion, WithBorder);
            }
        }

        #endregion

        #region Constructeur (Path image selon resize)

        /// <summary>
        /// The load is not inside a try here, unlike the single-argument path constructor, so an
        /// unreadable file throws instead of giving an empty Photo. A missing file or a
        /// non-positive size still leaves it empty.
        /// </summary>
        public Photo(string PathImage, int Width, int Height)
        {
            if (PathImage != null && Width > 0 && Height > 0 && Fichiers.Exists(PathImage))
            {
                Image = new Bitmap(PathImage);
                this.Width = Image.Width;
                this.Height = Image.Height;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
                Resize(Width, Height);
            }
        }

        #endregion

        #region Constructeur (Path image selon resize + conserveproportion + withborder)

        public Photo(string PathImage, int Width, int Height, bool Conserveproportion, bool WithBorder = false)
        {
            if (PathImage != null && Width > 0 && Height > 0 && Fichiers.Exists(PathImage))
            {
                Image = new Bitmap(PathImage);
                this.Width = Image.Width;
                this.Height = Image.Height;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
                Resize(Width, Height, Conserveproportion, WithBorder);
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Creates a blank 32-bit ARGB canvas of the given size. The Bitmap constructor throws
        /// ArgumentException for non-positive sizes, so this constructor never yields an empty
        /// Photo.
        /// </summary>
        public Photo(int Width, int Height)
        {
            Image = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Graphics g;
            g = System.Drawing.Graphics.FromImage(Image);
            g.CompositingQuality = CompositingQuality;
            g.InterpolationMode = InterpolationMode;
            g.SmoothingMode = SmoothingMode;
            // Cleared to transparent so that areas left undrawn stay see-through when the picture
            // is composited later.
            g.Clear(System.Drawing.Color.Transparent);
            g.Dispose();
            if (Image != null)
            {
                this.Width = Image.Width;
                this.Height = Image.Height;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
            }
        }

        #endregion

        #endregion

        #region Disposes

        #region DisposeAndNull
        // Permet de completement aneantir une image
        public void DisposeAndNull()
        {
            // Acts only when an image is present. Sizes and center are set to -1 to mark a
            // disposed Photo, which differs from the 0 of a Photo that never loaded.
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
                CenterImageX = -1;
                CenterImageY = -1;
                Width = -1;
                Height = -1;
            }
        }
        #endregion

        #region DisposeAndNull (Image)
        // Permet de completement aneantir une seconde image
        private void DisposeAndNull(Image TheImage)
        {
            // Assigning null changes only this parameter, so the caller's variable still refers to
            // the disposed object.
            if (TheImage != null)
            {
                TheImage.Dispose();
                TheImage = null;
            }
        }
        #endregion

        #region DipsoseAndNull (Bitmap)
        // Permet de completement aneantir une seconde image
        private void DisposeAndNull(Bitmap TheImage)
        {
            // Same as the Image overload; this one is chosen for Bitmap-typed arguments.
            if (TheImage != null)
            {
                TheImage.Dispose();
                TheImage = null;
            }
        }
        #endregion

        #endregion

        #region Resizes / Crops

        #region Resize2  --> Resize en forcant l'image a etre mise a la taille sepcifiée (ne calcul pas des ratios)
        /// <summary>
        /// Returns a new 32-bit canvas with the source stretched to exactly Width×Height, aspect
        /// ignored. Returns null for a null source or a non-positive size. The caller owns the
        /// result; SetFramework uses it to scale the frame and the mask.
        /// </summary>
        private static Image Resize(Image ImageBase, int Width, int Height)
        {
            if (ImageBase != null && Width > 0 && Height > 0)
            {
                Bitmap NewBitmap = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                System.Drawing.Graphics g;
                g = System.Drawing.Graphics.FromImage(NewBitmap);
                g.CompositingQuality = CompositingQuality;
                g.InterpolationMode = InterpolationMode;
                g.SmoothingMode = SmoothingMode;
                g.Clear(System.Drawing.Color.Transparent);
                g.DrawImage(ImageBase, 0, 0, Width, Height);
                g.Dispose();
                return NewBitmap;
            }
            return null;
        }
        #endregion

        #region Resize3 --> Resize en forcant l'image a etre mise a la taille sepcifiée de l'instance
        /// <summary>
        /// Stretches the instance's picture to exactly the given size, so 800×600 to 400×400
        /// squashes it horizontally. Invalid sizes or a missing image leave everything unchanged.
        /// </summary>
        public void Resize(int Width, int Height)
        {
            if (Image != null && Width > 0 && Height > 0)
            {
                Image NewBitmap = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                System.Drawing.Graphics g;
                g = System.Drawing.Graphics.FromImage(NewBitmap);
                g.CompositingQuality = CompositingQuality;
                g.InterpolationMode = InterpolationMode;
                g.SmoothingMode = SmoothingMode;
                g.Clear(System.Drawing.Color.Transparent);
                // The old image must still be alive here, because DrawImage reads its pixels; it
                // is disposed only afterward.
                g.DrawImage(Image, 0, 0, Width, Height);
                g.Dispose();
                // Swaps Image for a copy of the canvas and releases the canvas. The other methods
                // use the same sequence to replace Image.
                DisposeAndNull(Image);
                Image = new Bitmap(NewBitmap);
                DisposeAndNull(NewBitmap);
                this.Width = Width;
                this.Height = Height;
                CenterImageX = this.Width / 2;
                CenterImageY = this.Height / 2;
            }
        }
        #endregion

        #region Resize4 --> Resize en conservant les proportions selon un längth max (mais sans ajouter de bordure)
        /// <summary>
        /// Scales so that the longer side becomes SizeMax and the other side follows the ratio,
        /// truncated. For 800×600 with 400, Ratio is 1.333 and the result is 400×300; for 600×800,
        /// Ratio is 0.75 and the result is 300×400. A square takes the first branch. SizeMax is not
        /// compared with the current size, so this can also enlarge.
        /// </summary>
        public void Resize(int SizeMax)
        {
            if (Image != null && SizeMax > 0)
            {
                int NewWidht;
                int NewHeight;
                double Ratio = (double)Image.Width / (double)Image.Height;
                if (Ratio >= 1)
                {
                    NewWidht = SizeMax;
                    // The cast truncates: 1000×333 with SizeMax 500 gives Ratio 3.003, and 500 /
                    // 3.003 = 166.5 becomes 166.
                    NewHeight = (int)(SizeMax / Ratio);
                }
                else
                {
                    NewHeight = SizeMax;
                    NewWidht = (int)(SizeMax * Ratio);
                }
                Bitmap NewBitmap = new Bitmap(NewWidht, NewHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                System.Drawing.Graphics g;
                g = System.Drawing.Graphics.FromImage(NewBitmap);
                g.CompositingQuality = CompositingQuality;
                g.InterpolationMode = InterpolationMode;
                g.SmoothingMode = SmoothingMode;
                g.Clear(System.Drawing.Color.Transparent);
                g.DrawImage(Image, 0, 0, NewWidht, NewHeight);
                g.Dispose();
                DisposeAndNull(Image);
                Image = new Bitmap(NewBitmap);
                DisposeAndNull(NewBitmap);
                Width = NewWidht;
                Height = NewHeight;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
            }
        }
        #endregion

        #region Resize5 --> Resize en conservant les proportions avec bordure optionelle ajouté afin d'atteindre les bonnes proportions
        /// <summary>
        /// Fits the picture into WidthAsk×HeightAsk. Without Conserveproportion it stretches. With
        /// it, one side is scaled to fill its target and the picture is centered along the other
        /// axis, leaving transparent bars. WithBorder false then crops the bars away, so only the
        /// scaled picture remains.
        /// </summary>
        public void Resize(int WidthAsk, int HeightAsk, bool Conserveproportion, bool WithBorder = false)
        {
            bool ForWidthPriority = true;
            if (Image != null && WidthAsk > 0 && HeightAsk > 0)
            {
                // The canvas always has the full requested size; bars keep the transparency from
                // Clear.
                Image NewBitmap = new Bitmap(WidthAsk, HeightAsk, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                System.Drawing.Graphics g;
                g = System.Drawing.Graphics.FromImage(NewBitmap);
                g.CompositingQuality = CompositingQuality;
                g.InterpolationMode = InterpolationMode;
                g.SmoothingMode = SmoothingMode;
                g.Clear(System.Drawing.Color.Transparent);
                // BorderOne and BorderTwo are the spare width and spare height. If both are equal
                // and the ratios are the same, or the ratio is not to be kept, the image is
                // stretched straight to the target.
                int BorderOne = (WidthAsk) - Image.Width;
                int BorderTwo = (HeightAsk) - Image.Height;
                // When the target is larger in both directions, the two spares are swapped, so
                // BorderOne holds the height spare. For 800×600 into 1920×1080: BorderOne = 480
                // and BorderTwo = 1120.
                if (WidthAsk > Image.Width && HeightAsk > Image.Height)
                {
                    BorderTwo = (WidthAsk) - Image.Width;
                    BorderOne = (HeightAsk) - Image.Height;
                }
                // Bordure records where the scaled picture sits on the canvas; its size is filled
                // in just before the crop. In the stretch branch it stays at 0,0 with the full
                // size, so the crop keeps the whole canvas.
                Rectangle Bordure = new Rectangle();
                int FinalWidth = WidthAsk;
                int FinalHeight = HeightAsk;
                double ImageRatio = (double)Image.Width / (double)Image.Height;
                double ResizeRatio = (double)WidthAsk / (double)HeightAsk;
                bool Larger = true;
                bool Horizontal = true;
                // The ratio test is an exact double comparison, so the stretch path with
                // proportions kept needs identical ratios and equal spares.
                if ((BorderOne == BorderTwo && ImageRatio == ResizeRatio) || Conserveproportion == false)
                {
                    g.DrawImage(Image, 0, 0, FinalWidth, FinalHeight);
                }
                else
                {
                    // Larger chooses which side is fitted first. For a square target it depends on
                    // whether both sides grow. The orientation tests then override it: true when
                    // image and target are both landscape or both portrait, false when they
                    // differ. Finally, a target flatter than the image forces true. Example:
                    // 800×600 to 1920×1080 gives true, since both are landscape and 1.778 is not
                    // below 1.333.
                    if (ResizeRatio == 1)
                    {
                        if (WidthAsk > Image.Width && HeightAsk > Image.Height) { Larger = true; }
                        else { Larger = false; }
                    }
                    if (ImageRatio > 1 && ResizeRatio > 1) { Larger = true; }
                    if (ImageRatio < 1 && ResizeRatio < 1) { Larger = true; }
                    if (ImageRatio < 1 && ResizeRatio > 1) { Larger = false; }
                    if (ImageRatio > 1 && ResizeRatio < 1) { Larger = false; }
                    if (ResizeRatio < ImageRatio) { Larger = true; }
                    if (Larger)
                    {
                        if (Larger == ForWidthPriority)
                        {
                            // With Larger, a bigger BorderOne fits the width; otherwise the height
                            // is fitted. Horizontal records the fitted axis and flips when the
                            // computed other side overflows the target.
                            if (BorderOne > BorderTwo)
                            {
                                FinalWidth = WidthAsk;
                                FinalHeight = (int)(FinalWidth / ImageRatio);
                                Horizontal = false;
                                // Example with 2000×500 into 1920×1080: BorderOne = -80 and
                                // BorderTwo = 580, so the height is fitted first (4320×1080).
                                // Since 4320 > 1920, Horizontal ends up false and the width fit
                                // below is used.
                                if (FinalHeight > HeightAsk) { Horizontal = !Horizontal; }
                            }
                            else
                            {
                                FinalHeight = HeightAsk;
                                FinalWidth = (int)(FinalHeight * ImageRatio);
                                Horizontal = true;
                                if (FinalWidth > WidthAsk) { Horizontal = !Horizontal; }
                            }
                        }
                    }
                    else
                    {
                        // When Larger is false the choice is reversed: a bigger BorderOne fits the
                        // height.
                        if (BorderOne > BorderTwo)
                        {
                            FinalHeight = HeightAsk;
                            FinalWidth = (int)(FinalHeight * ImageRatio);
                            Horizontal = true;
                            if (FinalWidth > WidthAsk) { Horizontal = !Horizontal; }
                        }
                        else
                        {
                            FinalWidth = WidthAsk;
                            FinalHeight = (int)(FinalWidth / ImageRatio);
                            Horizontal = false;
                            if (FinalHeight > HeightAsk) { Horizontal = !Horizontal; }
                        }
                    }

                    // The height fills the target and the picture is centered horizontally. For
                    // 800×600 into 1920×1080: 1440×1080 drawn at X = 960 - 720 = 240.
                    if (Horizontal)
                    {
                        if (Horizontal == ForWidthPriority)
                        {
                            FinalHeight = HeightAsk;
                            FinalWidth = (int)(FinalHeight * ImageRatio);
                            Bordure.X = (WidthAsk / 2) - (FinalWidth / 2);
                            Bordure.Y = 0;
                            g.DrawImage(Image, (WidthAsk / 2) - (FinalWidth / 2), 0, FinalWidth, FinalHeight);
                        }
                    }
                    else
                    {
                        // The width fills the target and the picture is centered vertically. For
                        // 2000×500: 1920×480 drawn at Y = 540 - 240 = 300.
                        FinalWidth = WidthAsk;
                        FinalHeight = (int)(FinalWidth / ImageRatio);
                        Bordure.X = 0;
                        Bordure.Y = (HeightAsk / 2) - (FinalHeight / 2);
                        g.DrawImage(Image, 0, (HeightAsk / 2) - (FinalHeight / 2), FinalWidth, FinalHeight);
                    }
                }
                g.Dispose();
                DisposeAndNull(Image);
                Image = new Bitmap(NewBitmap);
                DisposeAndNull(NewBitmap);
                // Without a border, the canvas is cropped to Bordure, e.g. the 1440×1080 block
                // starting at X 240. With a border, the full requested size is kept, bars
                // included.
                if (WithBorder == false)
                {
                    Bordure.Height = FinalHeight;
                    Bordure.Width = FinalWidth;
                    NewBitmap = (Bitmap)Crop(Image, Bordure);
                    DisposeAndNull(Image);
                    Image = new Bitmap(NewBitmap);
                    DisposeAndNull(NewBitmap);
                }
                Width = Image.Width;
                Height = Image.Height;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
            }
        }
        #endregion

        #region Resize full HD
        /// <summary>
        /// Keeps the aspect ratio without bars, so the result fits inside 1920×1080 with at least
        /// one side at its limit; for example, 800×600 becomes 1440×1080.
        /// </summary>
        public void ResizeToFullHD()
        {
            Resize(1920, 1080, true, false);
        }
        #endregion

        #endregion

        #region Background and Details

        #region SetBackground (via chemin)
        /// <summary>
        /// The name is relative to Templates.PathTemplate. With a current image, the loaded file is
        /// composited beneath it and then disposed. Without one, the file itself becomes the
        /// picture. A null or empty name does nothing.
        /// </summary>
        public void SetBackground(string PathBackground)
        {
            if (PathBackground != null && PathBackground != "")
            {
                if (Image != null)
                {
                    Image Background = new Bitmap(Templates.PathTemplate + "\\" + PathBackground);
                    SetBackground(Background);
                    Background.Dispose();
                }
                else
                {
                    //Si pas d'image alors ce sera le fond...
                    Image = new Bitmap(Templates.PathTemplate + "\\" + PathBackground);
                    Width = Image.Width;
                    Height = Image.Height;
                    CenterImageX = Width / 2;
                    CenterImageY = Height / 2;
                }
            }
        }
        #endregion

        #region SetBackground (via image)
        /// <summary>
        /// The background is stretched to the current size and drawn first, then the current image
        /// is drawn over it, so the background shows only through transparent or partly transparent
        /// pixels. The size does not change, so Width and Height are left as they are.
        /// </summary>
        public void SetBackground(Image Background)
        {
            if (Image != null && Background != null)
            {
                Image NewBitmap = new Bitmap(Image.Width, Image.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                System.Drawing.Graphics g;
                g = System.Drawing.Graphics.FromImage(NewBitmap);
                g.CompositingQuality = CompositingQuality;
                g.InterpolationMode = InterpolationMode;
                g.SmoothingMode = SmoothingMode;
                g.Clear(System.Drawing.Color.Transparent);
                g.DrawImage(Background, 0, 0, Image.Width, Image.Height);
                g.DrawImage(Image, 0, 0, Image.Width, Image.Height);
                DisposeAndNull(Image);
                Image = new Bitmap(NewBitmap);
                DisposeAndNull(NewBitmap);
            }
            else
            {
                Image = new Bitmap(Background);
                Width = Image.Width;
                Height = Image.Height;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
            }
        }
        #endregion

        #endregion

        #region SetRotate
        /// <summary>
        /// Turns the degree count into text and goes through the string overload.
        /// </summary>
        public void SetRotate(int Degres)
        {
            SetRotate(Degres.ToString());
        }
        /// <summary>
        /// Accepts a fixed angle in degrees ("15", "-7.5") or "RANDOM:max" for a random angle in
        /// [-max, max). Parse errors are swallowed and leave the angle at 0; the image is then
        /// still redrawn onto a new canvas.
        /// </summary>
        public void SetRotate(string InfoRotation)
        {
            if (InfoRotation != null && InfoRotation != "")
            {
                float Rotate = 0;
                try
                {
                    // The prefix match ignores case. Substring(7) drops the seven characters of
                    // "RANDOM:", so the text must begin with it.
                    if (InfoRotation.ToUpper().IndexOf("RANDOM:") > -1)
                    {
                        float Max = float.Parse(InfoRotation.Substring(7), cultureNumberFormat);
                        // Example "RANDOM:10": NextDouble 0.8 becomes 0.3 after the shift, then
                        // 0.3 × 10 × 2 = 6 degrees.
                        Rotate = (float)(new Random()).NextDouble();
                        Rotate -= 0.5f;
                        Rotate = Rotate * Max * 2;
                    }
                    else
                    {
                        Rotate = float.Parse(InfoRotation, cultureNumberFormat);
                    }
                }
                catch { }
                if (Image != null)
                {
                    //Calcul des nouvelles dimentions ...
                    // We want to rotate around the center of the picture, so we need to move it there first.
                    Matrix matrix = new Matrix();
                    // The halves use integer division, so a 201-pixel width moves by -100.
                    matrix.Translate(-Image.Width / 2, -Image.Height / 2, MatrixOrder.Append);

                    // Then rotate it around the origin by the specified angle.
                    matrix.RotateAt(Rotate, new Point(0, 0), MatrixOrder.Append);
                    using (GraphicsPath gp = new GraphicsPath())  // transform image points by rotation matrix
                    {
                        // Upper-left, upper-right and lower-left corners, the three-point form
                        // that DrawImage(Image, PointF[]) takes. Once transformed, they hold the
                        // rotated corners relative to the image center.
                        gp.AddPolygon(new Point[] { new Point(0, 0), new Point(Image.Width, 0), new Point(0, Image.Height) });
                        gp.Transform(matrix);
                        PointF[] points = gp.PathPoints;

                        // Figure out how big we need to make our image.
                        Rectangle bounds = boundingBox(Image, matrix);

                        // Draw our picture offset by our boundary amount. The image will get clipped otherwise.
                        Bitmap target = new Bitmap(bounds.Width, bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        // This sets only the resolution metadata; the pixel size comes from
                        // bounds. Example: 200×100 at 30 degrees has corners at ±100,±50, which
                        // rotate to bounds of about 223.2×186.6, rounded to 223×187.
                        target.SetResolution(300, 300);
                        using (Graphics graphics = Graphics.FromImage(target))
                        {
                            graphics.CompositingQuality = CompositingQuality;
                            graphics.InterpolationMode = InterpolationMode;
                            graphics.SmoothingMode = SmoothingMode;
                            Matrix matrix2 = new Matrix();
                            // Moving by half the target size puts the rotated corners, centered on
                            // the origin, into the middle of the new canvas.
                            matrix2.Translate(target.Width / 2, target.Height / 2, MatrixOrder.Append);
                            // libgdiplus leaves the world transform out of DrawImage with points: the points are moved.
                            matrix2.TransformPoints(points);
                            graphics.DrawImage(Image, points);
                            gp.Dispose();
                            graphics.Dispose();
                            // The old image is disposed only after the draw that reads it.
                            DisposeAndNull(Image);
                            Image = new Bitmap(target);
                            DisposeAndNull(target);
                            Width = Image.Width;
                            Height = Image.Height;
                            CenterImageX = Width / 2;
                            CenterImageY = Height / 2;
                        }
                    }
                }
            }
        }
        #endregion

        #region BoundingBox
        /// <summary>
        /// Builds a four-corner path from the image rectangle, applies the same matrix and returns
        /// its axis-aligned bounds, rounded. Because the matrix centers the image first, X and Y
        /// come out negative; SetRotate uses only Width and Height.
        /// </summary>
        private Rectangle boundingBox(Image img, Matrix matrix)
        {
            System.Drawing.GraphicsUnit units = GraphicsUnit.World;
            Rectangle bounds = Rectangle.Round(img.GetBounds(ref units));
            Point[] destPara = {    new Point(bounds.Left, bounds.Top),
                                new Point(bounds.Right, bounds.Top),
                                new Point(bounds.Right, bounds.Bottom),
                                new Point(bounds.Left, bounds.Bottom)
                               };
            // One Start followed by three Line types, one per corner, so the path runs through all
            // four corners.
            byte[] pathTypes = { (byte)PathPointType.Start, (byte)PathPointType.Line, (byte)PathPointType.Line, (byte)PathPointType.Line };
            GraphicsPath gp = new GraphicsPath(destPara, pathTypes);
            gp.Transform(matrix);
            return Rectangle.Round(gp.GetBounds());
        }


        #endregion

        #region SetFramework
        /// <summary>
        /// Frame is drawn over the photo and Mask is optional. X, Y, Width and Height give, as
        /// text, the window in the frame's pixel coordinates; SetFramework parses them with
        /// int.Parse, so non-integer text throws FormatException.
        /// </summary>
        public struct Framework
        {
            public Image Frame;
            public Image Mask;
            public string X;
            public string Y;
            public string Width;
            public string Height;
        }

        /// <summary>
        /// Loads Frame and Mask from the template folder into a Framework, delegates to the
        /// overload below, then disposes both loaded bitmaps. A null Frame does nothing; a null
        /// Mask is ignored by DisposeAndNull.
        /// </summary>
        public void SetFramework(Templates.FrameWork TheFramework)
        {
            if (TheFramework.Frame != null)
            {
                Framework F;
                F = new Framework();
                F.Frame = new Bitmap(Templates.PathTemplate + "\\" + TheFramework.Frame);
                if (TheFramework.Mask != null)
                {
                    F.Mask = new Bitmap(Templates.PathTemplate + "\\" + TheFramework.Mask);
                }
                F.X = TheFramework.X;
                F.Y = TheFramework.Y;
                F.Width = TheFramework.Width;
                F.Height = TheFramework.Height;
                SetFramework(F);
                DisposeAndNull(F.Frame);
                DisposeAndNull(F.Mask);
            }
        }

        /// <summary>
        /// Scales the whole frame so that its window matches the photo's own size, draws the photo
        /// (masked if a mask is given) into the window, then draws the frame on top. The result
        /// takes the frame's scaled size. Example: a 400×300 window at (50,40) in a 500×400 frame,
        /// with an 800×600 photo, gives ratios of 2, a window of 800×600 at (100,80), and a
        /// 1000×800 output.
        /// </summary>
        public void SetFramework(Framework TheFrameWork)
        {
            if (TheFrameWork.Frame != null && Image != null)
            {
                int X = int.Parse(TheFrameWork.X);
                int Y = int.Parse(TheFrameWork.Y);
                int Width = int.Parse(TheFrameWork.Width);
                int Height = int.Parse(TheFrameWork.Height);

                //Calcul des proportions...
                double ImageWidthRatio = (double)Image.Width / (double)Width;
                // The two ratios can differ, so the frame is stretched unevenly when the photo's
                // aspect differs from the window's.
                double ImageHeightRatio = (double)Image.Height / (double)Height;

               // Adaptation des proportion...
                X = (int)(X * ImageWidthRatio);
                Y = (int)(Y * ImageHeightRatio);
                Width = (int)(Width * ImageWidthRatio);
                Height = (int)(Height * ImageHeightRatio);

                //Redimentionne le cadre...
                Image FrameImage = Resize(TheFrameWork.Frame, (int)(TheFrameWork.Frame.Width * ImageWidthRatio), (int)(TheFrameWork.Frame.Height * ImageHeightRatio));
                // The canvas below takes the scaled frame's size, which fixes the final output
                // size.
                Bitmap FrameImageCorrige = new Bitmap(FrameImage);
                DisposeAndNull(FrameImage);

                // Création de l'image de travail 
                Bitmap NewBitmap = new Bitmap(FrameImageCorrige.Width, FrameImageCorrige.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                System.Drawing.Graphics g;
                g = System.Drawing.Graphics.FromImage(NewBitmap);
                g.CompositingQuality = CompositingQuality;
                g.InterpolationMode = InterpolationMode;
                g.SmoothingMode = SmoothingMode;
                g.Clear(System.Drawing.Color.Transparent);

                // Gestion des masques...
                if (TheFrameWork.Mask != null)
                {
                    //Clone du masque d'origine...
                    Bitmap OriginalImage = new Bitmap(Image);

                    //Redimentionne le masque...
                    Image MaskImage = Resize(TheFrameWork.Mask, (int)(TheFrameWork.Mask.Width * ImageWidthRatio), (int)(TheFrameWork.Mask.Height * ImageHeightRatio));
                    // The mask is scaled by the same ratios, so it stays aligned with the frame
                    // and the window.
                    Bitmap MaskImageCorrige = new Bitmap(MaskImage);
                    DisposeAndNull(MaskImage);

                    // Decoupe le masque pour qu'il colle parfaitement a l'image...
                    Bitmap MaskImageDecoupe = DecoupeMask(MaskImageCorrige, X, Y, Width, Height);

                    // Applique le masque à l'image...
                    Mask.loadedImage = OriginalImage;
                    // The inputs are assigned to Mask before PrepareMaskImage is called, and
                    // maskedImage is read only after it; the masked result is drawn into the
                    // window.
                    Mask.originalMaskImage = MaskImageDecoupe;
                    Mask.PrepareMaskImage();
                    g.DrawImage(Mask.maskedImage, X, Y, Width, Height);

                    // Libération des objets
                    DisposeAndNull(MaskImageCorrige);
                    DisposeAndNull(MaskImageDecoupe);
                    DisposeAndNull(Mask.loadedImage);
                    DisposeAndNull(Mask.originalMaskImage);
                    DisposeAndNull(Mask.maskedImage);
                    DisposeAndNull(OriginalImage);
                }
                else
                {
                    // Image sans masque...
                    g.DrawImage(Image, X, Y, Width, Height);
                }

                // Dessin du cadre sur l'image... 
                g.DrawImage(FrameImageCorrige, 0, 0, NewBitmap.Width, NewBitmap.Height);

                // Libération des objets
                DisposeAndNull(FrameImageCorrige);
                // The old image is disposed only after both the photo and the frame have been
                // drawn.
                g.Dispose();
                DisposeAndNull(Image);

                // Image finale...
                Image = new Bitmap(NewBitmap);
                DisposeAndNull(NewBitmap);
                // this is needed here because the parsed locals Width and Height shadow the
                // fields.
                this.Width = Image.Width;
                this.Height = Image.Height;
                CenterImageX = this.Width / 2;
                CenterImageY = this.Height / 2;
            }
        }
        #endregion

        #region DecoupeMask
        /// <summary>
        /// Cuts the Width×Height region of the scaled mask starting at (X,Y). Drawing at (-X,-Y)
        /// puts mask pixel (X,Y) at the canvas origin, so with X=100 and Y=80 that pixel lands at
        /// (0,0). Parts outside the canvas are clipped, and areas the mask does not cover stay
        /// transparent.
        /// </summary>
        private Bitmap DecoupeMask(Bitmap Mask, int X, int Y, int Width, int Height)
        {
            Bitmap FinalImage = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Graphics g;
            g = System.Drawing.Graphics.FromImage(FinalImage);
            g.CompositingQuality = CompositingQuality;
            g.InterpolationMode = InterpolationMode;
            g.SmoothingMode = SmoothingMode;
            g.Clear(System.Drawing.Color.Transparent);
            g.DrawImage(Mask, -X, -Y, Mask.Width, Mask.Height);
            g.Dispose();
            return FinalImage;
        }
        #endregion

        #region SetPerspective
        /// <summary>
        /// Each argument is a pixel offset added to one corner: upper-left, upper-right,
        /// lower-right, lower-left. For example, (20,0) for upper-left and (-20,0) for upper-right
        /// move the top corners to x = 20 and x = Width - 20, narrowing the top edge by 40.
        /// </summary>
        public void SetPerspective(System.Drawing.PointF Decal_Up_Left, System.Drawing.PointF Decal_Up_Right, System.Drawing.PointF Decal_Down_Right, System.Drawing.PointF Decal_Down_Left)
        {
            if (Image != null)
            {
                YLScsDrawing.Imaging.Filters.FreeTransform F;
                F = new YLScsDrawing.Imaging.Filters.FreeTransform();
                // The transform works on a copy, so Image stays intact until it is replaced below.
                F.Bitmap = new Bitmap(Image);
                PointF Up_Left = new PointF(0, 0);
                PointF Up_Right = new PointF(Image.Width, 0);
                PointF Down_Right = new PointF(Image.Width, Image.Height);
                PointF Down_Left = new PointF(0, Image.Height);
                PointF Up_Left_F = new PointF(Up_Left.X + Decal_Up_Left.X, Up_Left.Y + Decal_Up_Left.Y);
                PointF Up_Right_F = new PointF(Up_Right.X + Decal_Up_Right.X, Up_Right.Y + Decal_Up_Right.Y);
                PointF Down_Right_F = new PointF(Down_Right.X + Decal_Down_Right.X, Down_Right.Y + Decal_Down_Right.Y);
                PointF Down_Left_F = new PointF(Down_Left.X + Decal_Down_Left.X, Down_Left.Y + Decal_Down_Left.Y);
                F.FourCorners = new PointF[] { Up_Left_F, Up_Right_F, Down_Right_F, Down_Left_F };
                F.IsBilinearInterpolation = true;
                // The result is read back from FreeTransform's Bitmap after the corners are set,
                // and the size is then taken from it rather than from the old image.
                Bitmap B = F.Bitmap;
                DisposeAndNull(Image);
                Image = new Bitmap(B);
                DisposeAndNull(B);
                Width = Image.Width;
                Height = Image.Height;
                CenterImageX = Width / 2;
                CenterImageY = Height / 2;
            }
        }
        #endregion

        #region SetReflection
        /// <summary>
        /// Same steps as SetReflection, but the pixels are read and written with the Bitmap's own
        /// GetPixel and SetPixel instead of LockBitmap.
        /// </summary>
        public void SetReflectionOld(string HeightReflectionAsk)
        {
            if (HeightReflectionAsk != null && HeightReflectionAsk != "")
            {
                if (HeightReflectionAsk.ToUpper() == "FALSE")
                {
                    return;
                }
                int HeightReflection = 0;
                if (HeightReflectionAsk.ToUpper() == "TRUE")
                {
                    // "TRUE" gives a quarter of the height; any other text is parsed as a row
                    // count, and the value is clamped to the image height.
                    HeightReflection = Image.Height / 4;
                }
                else
                {
                    HeightReflection = int.Parse(HeightReflectionAsk);
                }
                if (HeightReflection > Image.Height) { HeightReflection = Image.Height; }
                int NewImageHeight = Image.Height + HeightReflection;
                Bitmap NewBitmap = new Bitmap(Image.Width, NewImageHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                System.Drawing.Graphics g;
                g = System.Drawing.Graphics.FromImage(NewBitmap);
                g.CompositingQuality = CompositingQuality;
                g.InterpolationMode = InterpolationMode;
                g.SmoothingMode = SmoothingMode;
                g.Clear(System.Drawing.Color.Transparent);
                g.DrawImage(Image, 0, 0, Image.Width, Image.Height);
                double Diff = 255d / HeightReflection;
                if ((int)Diff < 1) { Diff = Diff + 1; }
                double NewTransparency = (double)255;
                for (int Counter = 0; Counter < HeightReflection; Counter++)
                {
                    NewTransparency = NewTransparency - Diff;
                    if (NewTransparency < 0)
                    {
                        NewTransparency = 0;
                    }
                    for (int Width = 0; Width < Image.Width; Width++)
                    {
                        byte A = NewBitmap.GetPixel(Width, Image.Height - 1 - Counter).A;
                        byte R = NewBitmap.GetPixel(Width, Image.Height - 1 - Counter).R;
                        byte V = NewBitmap.GetPixel(Width, Image.Height - 1 - Counter).G;
                        byte B = NewBitmap.GetPixel(Width, Image.Height - 1 - Counter).B;
                        if (A < NewTransparency)
                        {
                            NewBitmap.SetPixel(Width, Image.Height - 1 + Counter, System.Drawing.Color.FromArgb((int)A, (int)R, (int)V, (int)B));
                        }
                        else
                        {
                            NewBitmap.SetPixel(Width, Image.Height - 1 + Counter, System.Drawing.Color.FromArgb((int)NewTransparency, (int)R, (int)V, (int)B));
                        }
                    }
                }
                g.Dispose();
                Image FinalBitmap = new Bitmap(NewBitmap);
                DisposeAndNull(NewBitmap);
                DisposeAndNull(Image);
                Image = new Bitmap(FinalBitmap);
                DisposeAndNull(FinalBitmap);
                Width = Image.Width;
                Height = Image.Height;
            }
        }

        /// <summary>
        /// Adds a fading mirror below the picture: the canvas grows by HeightReflection rows, and
        /// each row Counter steps below the last original row copies the row Counter steps above
        /// it, with its alpha capped by a limit that falls row by row. "FALSE" in any case leaves
        /// the picture unchanged.
        /// </summary>
        public void SetReflection(string HeightReflectionAsk)
        {
            if (HeightReflectionAsk != null && HeightReflectionAsk != "")
            {
                if (HeightReflectionAsk.ToUpper() == "FALSE")
                {
                    return;
                }
                int HeightReflection = 0;
                if (HeightReflectionAsk.ToUpper() == "TRUE")
                {
                    HeightReflection = Image.Height / 4;
                }
                else
                {
                    HeightReflection = int.Parse(HeightReflectionAsk);
                }
                if (HeightReflection > Image.Height) { HeightReflection = Image.Height; }
                int NewImageHeight = Image.Height + HeightReflection;
                Bitmap NewBitmap = new Bitmap(Image.Width, NewImageHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                System.Drawing.Graphics g;
                g = System.Drawing.Graphics.FromImage(NewBitmap);
                g.CompositingQuality = CompositingQuality;
                g.InterpolationMode = InterpolationMode;
                g.SmoothingMode = SmoothingMode;
                g.Clear(System.Drawing.Color.Transparent);
                g.DrawImage(Image, 0, 0, Image.Width, Image.Height);
                g.Dispose();
                // All pixel reads and writes go through LockBitmap between LockBits and
                // UnlockBits, and NewBitmap is copied only after UnlockBits.
                LockBitmap NewBitmapLockBits = new LockBitmap(NewBitmap);
                NewBitmapLockBits.LockBits();
                // Diff is the drop in alpha per row. A 400-high image with "TRUE" gets 100 rows,
                // Diff 2.55, and limits of 252.45, 249.9 and so on down to 0. With 400 rows, Diff
                // is 0.6375, which truncates below 1 and becomes 1.6375, so the limit hits 0 after
                // about 156 rows and the rest is clamped fully transparent.
                double Diff = 255d / HeightReflection;
                if ((int)Diff < 1) { Diff = Diff + 1; }
                double NewTransparency = (double)255;
                for (int Counter = 0; Counter < HeightReflection; Counter++)
                {
                    NewTransparency = NewTransparency - Diff;
                    if (NewTransparency < 0)
                    {
                        NewTransparency = 0;
                    }
                    for (int Width = 0; Width < Image.Width; Width++)
                    {
                        byte A = NewBitmapLockBits.GetPixel(Width, Image.Height - 1 - Counter).A;
                        byte R = NewBitmapLockBits.GetPixel(Width, Image.Height - 1 - Counter).R;
                        byte V = NewBitmapLockBits.GetPixel(Width, Image.Height - 1 - Counter).G;
                        byte B = NewBitmapLockBits.GetPixel(Width, Image.Height - 1 - Counter).B;
                        // A pixel keeps its own alpha when that is already lower than the limit,
                        // so transparent areas of the picture stay transparent in the mirror.
                        if (A < NewTransparency)
                        {
                            // Rows are read at Image.Height - 1 - Counter and written at
                            // Image.Height - 1 + Counter, so the first write, at Counter 0, lands
                            // on the last original row.
                            NewBitmapLockBits.SetPixel(Width, Image.Height - 1 + Counter, System.Drawing.Color.FromArgb((int)A, (int)R, (int)V, (int)B));
                        }
                        else
                        {
                            NewBitmapLockBits.SetPixel(Width, Image.Height - 1 + Counter, System.Drawing.Color.FromArgb((int)NewTransparency, (int)R, (int)V, (int)B));
                        }
                    }
                }
                NewBitmapLockBits.UnlockBits();
                Image FinalBitmap = new Bitmap(NewBitmap);
                DisposeAndNull(NewBitmap);
                DisposeAndNull(Image);
                Image = new Bitmap(FinalBitmap);
                DisposeAndNull(FinalBitmap);
                Width = Image.Width;
                Height = Image.Height;
            }
        }
        #endregion

        #region Crop
        /// <summary>
        /// Redraws the source onto a same-size 32-bit canvas and clones the rectangle from it, so
        /// the result is 32-bit ARGB whatever the source format was. CropLocation must lie inside
        /// the image, or Clone throws.
        /// </summary>
        private Image Crop(Image Image, Rectangle CropLocation)
        {
            Bitmap ToCrop = new Bitmap(Image.Width, Image.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics img = Graphics.FromImage(ToCrop);
            img.CompositingQuality = CompositingQuality;
            img.InterpolationMode = InterpolationMode;
            img.SmoothingMode = SmoothingMode;
            img.DrawImage(Image, 0, 0, Image.Width, Image.Height);

            var Cropped = ToCrop.Clone(CropLocation, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            
            ToCrop.DisposeAndNull();
            ToCrop = null;
            img.Dispose();
            return Cropped;
        }
        #endregion

        #region Save
        /// <summary>
        /// Passes straight to Image.Save with the caller's format, which does not have to match the
        /// file extension. Does nothing when there is no image.
        /// </summary>
        public void Save(string Path, System.Drawing.Imaging.ImageFormat Format)
        {
            if (Image != null)
            {
                Image.Save(Path, Format);
            }
        }
        #endregion

        #region Draw
        /// <summary>
        /// Draws at natural size, centered on (X,Y): a 200×100 picture at (500,300) gets its
        /// top-left corner at (400,250).
        /// </summary>
        public void DrawImage(Graphics TheGFX, int X, int Y)
        {
            if (Image != null)
            {
                TheGFX.DrawImage(Image,X - CenterImageX ,Y - CenterImageY,Image.Width,Image.Height);
            }
        }
        #endregion

        #region Parametres Graphiques
        /// <summary>
        /// Static, so every canvas in every instance uses these settings; changing one affects all
        /// later operations.
        /// </summary>
        private static CompositingQuality CompositingQuality = CompositingQuality.AssumeLinear;
        private static InterpolationMode InterpolationMode = InterpolationMode.HighQualityBicubic;
        private static SmoothingMode SmoothingMode = SmoothingMode.HighQuality;
        #endregion
    }
}
