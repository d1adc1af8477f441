/*
 * Builds a list of full paths to every .sql file under a starting directory, walking each
 * subdirectory recursively.
 */
using System.Collections.Generic;

using System.IO;
namespace AldaVio.DAL
{
    class GeneralDBFileAnalyzer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> GetSqlFiles(string beg)
        {
            List<string> l = new List<string>();
            System.IO.DirectoryInfo _di = new System.IO.DirectoryInfo(beg);
            // Subdirectories are searched before this folder's own files, so nested files come
            // earlier in the returned list.
            foreach (System.IO.DirectoryInfo di in _di.GetDirectories())
                l.AddRange(GetSqlFiles(di.FullName));
            foreach (System.IO.FileInfo fi in _di.GetFiles("*.sql"))
                l.Add(fi.FullName);
            return l;
        }
    }
}
