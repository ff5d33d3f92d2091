using System.Drawing;

namespace LanmeRia.SelfUpdate
{
    /// <summary>
    /// The updater's pictures. The art is missing: each is a blank placeholder of its size.
    /// </summary>
    internal static class Images
    {
        internal static Bitmap _300250_web_download
        {
            get { return new Bitmap(48, 48); }
        }
    }
}
