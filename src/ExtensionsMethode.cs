using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyDuneVideo
{
    public static class ExtensionsMethode
    {
        /// <summary>
        /// Disposes the image; null is accepted. The caller sets its own variable to null.
        /// </summary>
        public static void DisposeAndNull(this Image image)
        {
            if (image != null) image.Dispose();
        }

        /// <summary>
        /// Sets the value kept within Minimum..Maximum, so a value out of range does not throw.
        /// </summary>
        public static void ValueVerified(this ProgressBar p, int value)
        {
            p.Value = Math.Max(p.Minimum, Math.Min(p.Maximum, value));
        }
    }
}
