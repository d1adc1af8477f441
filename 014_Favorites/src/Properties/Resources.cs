using System.Drawing;

namespace Favorites.Properties
{
    /// <summary>
    /// The plug-in's resources. No image files exist, so each is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap asterisk
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
