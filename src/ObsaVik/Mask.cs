using System.Drawing;
using System.Drawing.Imaging;
using MyDuneVideo;

namespace ObsaVik
{
    /// <summary>
    /// Cuts an image through a mask: where the mask is white and opaque the image stays, where it
    /// is black or transparent the image becomes transparent.
    /// </summary>
    public static class Mask
    {
        public static Bitmap loadedImage { get; set; }
        public static Bitmap originalMaskImage { get; set; }
        public static Image maskedImage { get; set; }

        /// <summary>
        /// Builds maskedImage, the size of loadedImage, from loadedImage and originalMaskImage
        /// stretched to that size. Each pixel's alpha is multiplied by the mask's alpha and
        /// brightness.
        /// </summary>
        public static void PrepareMaskImage()
        {
            int Width = loadedImage.Width;
            int Height = loadedImage.Height;
            Bitmap Result = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(Result)) g.DrawImage(loadedImage, 0, 0, Width, Height);
            Bitmap TheMask = new Bitmap(originalMaskImage, Width, Height);

            LockBitmap R = new LockBitmap(Result);
            LockBitmap M = new LockBitmap(TheMask);
            R.LockBits();
            M.LockBits();
            for (int y = 0; y < Height; y++)
                for (int x = 0; x < Width; x++)
                {
                    Color C = R.GetPixel(x, y);
                    Color K = M.GetPixel(x, y);
                    int Alpha = C.A * K.A * (K.R + K.G + K.B) / (3 * 255 * 255);
                    R.SetPixel(x, y, Color.FromArgb(Alpha, C));
                }
            M.UnlockBits();
            R.UnlockBits();
            TheMask.Dispose();
            maskedImage = Result;
        }
    }
}
