using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace AldaVio
{
    /// <summary>
    /// Path helpers shared by the project forms.
    /// </summary>
    public static class Pathing
    {
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        static extern int WNetGetConnection(string localName, StringBuilder remoteName, ref int length);

        /// <summary>
        /// The network form (\\server\share\...) of a path on a mapped drive; any other path
        /// (already UNC, local drive, or no drive mapping on this system) comes back unchanged.
        /// </summary>
        public static string GetUNCPath(string path)
        {
            if (string.IsNullOrEmpty(path) || path.StartsWith(@"\\") || path.Length < 2 || path[1] != ':')
                return path;
            try
            {
                StringBuilder remote = new StringBuilder(512);
                int length = remote.Capacity;
                if (WNetGetConnection(path.Substring(0, 2), remote, ref length) != 0)
                    return path;
                return remote.ToString().TrimEnd('\\') + path.Substring(2);
            }
            catch (DllNotFoundException)
            {
                return path;
            }
            catch (EntryPointNotFoundException)
            {
                return path;
            }
        }
    }
}
