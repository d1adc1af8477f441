using System.Runtime.CompilerServices;

namespace AldaVio
{
    /// <summary>
    /// class that holds info about the drawing folder (used to save location of folder)
    /// </summary>
    public class DrawingFolderInfo
    {
        /// <summary>
        /// Full location of the drawing folder; there is no check that it exists.
        /// </summary>
        public string Path;

        public DrawingFolderInfo(string path)
        {
            Path = path;
        }
    }
}
