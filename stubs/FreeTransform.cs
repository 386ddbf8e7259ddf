// Stand-in for YLScsDrawing.Imaging.Filters.FreeTransform: warps a bitmap onto four corners (upper-left,
// upper-right, lower-right, lower-left) by the projective mapping of its rectangle onto that quad. The
// result is sized to the corners' bounding box; what lies outside the quad stays transparent.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace YLScsDrawing.Imaging.Filters
{
    public class FreeTransform
    {
        Bitmap src;
        public PointF[] FourCorners { get; set; }
        public bool IsBilinearInterpolation { get; set; }

        /// <summary>Set: the source (corners reset to its rectangle). Get: a new warped bitmap.</summary>
        public Bitmap Bitmap
        {
            get { return Warp(); }
            set
            {
                src = value;
                FourCorners = new[] { new PointF(0, 0), new PointF(value.Width, 0), new PointF(value.Width, value.Height), new PointF(0, value.Height) };
            }
        }

        Bitmap Warp()
        {
            PointF[] p = FourCorners;
            float minX = p[0].X, minY = p[0].Y, maxX = minX, maxY = minY;
            foreach (PointF q in p) { minX = Math.Min(minX, q.X); minY = Math.Min(minY, q.Y); maxX = Math.Max(maxX, q.X); maxY = Math.Max(maxY, q.Y); }
            int w = Math.Max(1, (int)Math.Ceiling(maxX - minX)), h = Math.Max(1, (int)Math.Ceiling(maxY - minY));

            // Unit square (u,v) -> quad: x = (a u + b v + c) / (g u + h v + 1), y = (d u + e v + f) / (g u + h v + 1).
            double x0 = p[0].X, y0 = p[0].Y, x1 = p[1].X, y1 = p[1].Y, x2 = p[2].X, y2 = p[2].Y, x3 = p[3].X, y3 = p[3].Y;
            double dx1 = x1 - x2, dx2 = x3 - x2, dx3 = x0 - x1 + x2 - x3, dy1 = y1 - y2, dy2 = y3 - y2, dy3 = y0 - y1 + y2 - y3;
            double det = dx1 * dy2 - dx2 * dy1;
            double G = (dx3 * dy2 - dx2 * dy3) / det, H = (dx1 * dy3 - dx3 * dy1) / det;
            double A = x1 - x0 + G * x1, B = x3 - x0 + H * x3, C = x0, D = y1 - y0 + G * y1, E = y3 - y0 + H * y3, F = y0;
            // Its inverse (adjugate), quad -> unit square.
            double ia = E - F * H, ib = C * H - B, ic = B * F - C * E, id = F * G - D, ie = A - C * G, iff = C * D - A * F, ig = D * H - E * G, ih = B * G - A * H, ii = A * E - B * D;

            int sw = src.Width, sh = src.Height;
            int[] s = Pixels(src, sw, sh, null);
            int[] d = new int[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    double X = x + 0.5 + minX, Y = y + 0.5 + minY, W = ig * X + ih * Y + ii;
                    double u = (ia * X + ib * Y + ic) / W, v = (id * X + ie * Y + iff) / W;
                    if (!(u >= 0 && u <= 1 && v >= 0 && v <= 1)) continue;
                    double sx = u * sw - 0.5, sy = v * sh - 0.5;
                    if (!IsBilinearInterpolation) { d[y * w + x] = s[Clamp((int)Math.Round(sy), sh) * sw + Clamp((int)Math.Round(sx), sw)]; continue; }
                    int fx = (int)Math.Floor(sx), fy = (int)Math.Floor(sy);
                    double tx = sx - fx, ty = sy - fy;
                    int ax = Clamp(fx, sw), bx = Clamp(fx + 1, sw), ay = Clamp(fy, sh) * sw, by = Clamp(fy + 1, sh) * sw;
                    int c00 = s[ay + ax], c10 = s[ay + bx], c01 = s[by + ax], c11 = s[by + bx], r = 0;
                    for (int sh8 = 0; sh8 < 32; sh8 += 8)
                    {
                        double top = ((c00 >> sh8) & 255) * (1 - tx) + ((c10 >> sh8) & 255) * tx;
                        double bot = ((c01 >> sh8) & 255) * (1 - tx) + ((c11 >> sh8) & 255) * tx;
                        r |= (int)(top * (1 - ty) + bot * ty + 0.5) << sh8;
                    }
                    d[y * w + x] = r;
                }
            Bitmap res = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            Pixels(res, w, h, d);
            return res;
        }

        static int Clamp(int i, int n) { return i < 0 ? 0 : i >= n ? n - 1 : i; }

        // Reads the 32bpp ARGB pixels of b, or writes them when data is given.
        static int[] Pixels(Bitmap b, int w, int h, int[] data)
        {
            bool read = data == null;
            if (read) data = new int[w * h];
            BitmapData bd = b.LockBits(new Rectangle(0, 0, w, h), read ? ImageLockMode.ReadOnly : ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
            {
                IntPtr line = bd.Scan0 + y * bd.Stride;
                if (read) Marshal.Copy(line, data, y * w, w);
                else Marshal.Copy(data, y * w, line, w);
            }
            b.UnlockBits(bd);
            return data;
        }
    }
}
