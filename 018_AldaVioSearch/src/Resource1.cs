using System.Drawing;

namespace AldaVio.Search
{
    /// <summary>
    /// The plug-in's resources. No image files exist, so each is a blank placeholder.
    /// </summary>
    internal class Resource1
    {
        internal static Bitmap Find_24x24
        {
            get { return new Bitmap(24, 24); }
        }
    }
}
