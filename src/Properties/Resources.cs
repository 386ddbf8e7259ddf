using System.Drawing;

namespace MyDuneVideo.Properties
{
    /// <summary>
    /// The donation menu images. No artwork ships, so both are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap donateOut { get; } = new Bitmap(92, 26);
        internal static Bitmap donateIn { get; } = new Bitmap(92, 26);
    }
}
