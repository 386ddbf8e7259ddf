using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace MyDuneVideo
{
    /// <summary>
    /// Fast pixel access: LockBits copies the pixels (as 32 bpp ARGB) into an array, GetPixel and
    /// SetPixel work on that array, UnlockBits writes it back into the bitmap.
    /// </summary>
    public class LockBitmap
    {
        private Bitmap source;
        private BitmapData data;
        private byte[] pixels;

        public LockBitmap(Bitmap newBitmap)
        {
            source = newBitmap;
        }

        public void LockBits()
        {
            data = source.LockBits(new Rectangle(0, 0, source.Width, source.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            pixels = new byte[data.Stride * source.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
        }

        public void UnlockBits()
        {
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            source.UnlockBits(data);
        }

        public Color GetPixel(int x, int y)
        {
            int i = y * data.Stride + x * 4;
            return Color.FromArgb(pixels[i + 3], pixels[i + 2], pixels[i + 1], pixels[i]);
        }

        public void SetPixel(int x, int y, Color color)
        {
            int i = y * data.Stride + x * 4;
            pixels[i] = color.B;
            pixels[i + 1] = color.G;
            pixels[i + 2] = color.R;
            pixels[i + 3] = color.A;
        }
    }
}
