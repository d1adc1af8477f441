/*
 * Wraps the Windows shell function SHGetFolderPath from shfolder.dll to get a special folder's
 * path from its numeric folder id. It passes no owner window, no token and no flags.
 */
using System;

using System.Text;



namespace SystemFolders
{

    internal class FolderPaths
    {

        [System.Runtime.InteropServices.DllImport("shfolder.dll", EntryPoint = "SHGetFolderPath", CharSet = System.Runtime.InteropServices.CharSet.Auto)]

        internal static extern int SHGetFolderPath(IntPtr hwndOwner, int folder, IntPtr token, int flags, System.Text.StringBuilder path);



[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetFolderPath(int folder)

        {

            // The 260-character buffer matches the Windows MAX_PATH length that SHGetFolderPath
            // writes into.
            System.Text.StringBuilder path = new System.Text.StringBuilder(260);

            SHGetFolderPath(IntPtr.Zero, folder, IntPtr.Zero, 0, path);

            return path.ToString();

        }



[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FolderPaths()

        {

        }

    }

}
