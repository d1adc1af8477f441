using System;
using System.Linq;
using System.IO;
using AldaVio.Translation;
using AldaVio.ProjectFileFunctions;
using System.Reflection;
using System.Data;

namespace AldaVio.CommonPaths
{
    public class Paths
    {
        /// <summary>
        /// Support path ids of the folders the file dialogs start in.
        /// </summary>
        public static class ExportDirectory
        {
            public const string OpenProjectFile = "OpenProjectFile";
        }

        /// <summary>
        /// Open-dialog filter for the UCS/UZS documents.
        /// </summary>
        public static string Shape3FileOpenFilter()
        {
            return xlate.TR("UCS files") + " (*.ucx;*.ucs;*.uzs)|*.ucx;*.ucs;*.uzs|" + xlate.TR("All files") + " (*.*)|*.*";
        }

        /// <summary>
        /// Get path of app that contains empty project's...
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string AppDir() 
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Get's the path of a certain support directory
        /// </summary>
        /// <param name="ID">identifier</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetSupportPath(string ID)
        {
            DataTable paths;
            string path=null;
            string ret=null;
            foreach (DataRow row in (paths = GetSupportPaths()).Rows)
            {
                Console.WriteLine(row.ItemArray[4].ToString());
                // Column 4 holds the identifier and column 1 the folder path. Lookup is an exact,
                // case-sensitive match and the first row found wins, so duplicate identifiers
                // after it are ignored.
                if (row.ItemArray[4].ToString() == ID)
                {
                    path = row.ItemArray[1].ToString();
                    ret = row.ItemArray[2].ToString();
                    break;
                }
            }
            // If the ID is missing or its path column is empty, the user sees an error and the
            // value of column 2 is returned instead, which is null when no row matched. Callers
            // must handle a null result.
            if (string.IsNullOrEmpty(path))
            {
                AldaVio.Workspace.Current.ShowErrorMessage(string.Format("ID {0} not found. Please check if the software is correctly installed", ID));
                return ret;
            }
            // Also when the folder does not exist on disk, column 2 is returned rather than the
            // stored path.
            if (!Directory.Exists(path))
            {
                AldaVio.Workspace.Current.ShowErrorMessage(string.Format("Support {0} not found. Aborting...", ID));
                return ret;
            }
            return path;
        }

        /// <summary>
        /// Sets the path od a certain support directory
        /// </summary>
        /// <param name="Path">Path</param>
        /// <param name="ID">Identifier</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetSupportPath(string ID, string Path)
        {
            DataTable dt = GetSupportPaths();
            foreach (DataRow row in dt.Rows)
            {
                if (row.ItemArray[4].ToString() == ID)
                {
                    row.SetField(1, Path);
                    // The whole table is written back with its schema so that ReadXml can load it
                    // again with the same columns.
                    dt.WriteXml(GetSupportPathFilePath(), XmlWriteMode.WriteSchema);
                    return;
                }
            }
            // An ID that is not in the table is never added; it throws instead.
            throw new Exception(xlate.TR("Could not find Path"));
        }
        /// <summary>
        /// Loads the Support Paths in a DataTable
        /// </summary>
        /// <returns>Returns the table of support paths</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataTable GetSupportPaths()
        {
            DataTable SupportPathTable = new DataTable();
            try
            {
                SupportPathTable.ReadXml(Paths.GetSupportPathFilePath());
                return SupportPathTable;
            }
            catch (FileNotFoundException)
            {
                // A missing file and any other load failure both become a plain Exception, so
                // callers cannot tell the cause from the exception type.
                throw new Exception(xlate.TR("Support Path File not Found!"));
            }
            catch (Exception)
            {
                throw new Exception(xlate.TR("Could not load Support Paths"));
            }
        }

        /// <summary>
        /// Get's the SupportPaths XML File
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetSupportPathFilePath() => string.Format(@"{0}{1}{2}", GetAppDataDir(), Path.DirectorySeparatorChar, xlate.TR("SupportPaths.xml", null, null));
        /// <summary>
        /// Get application data directory for AldaVio
        /// </summary>
        /// <returns>Returns the Application Data Directory</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetAppDataDir()
        {
            string sepstr;
            char Sep = Path.DirectorySeparatorChar;
            sepstr = Sep.ToString();
            // The company name is inserted twice, the second time with "AldaVio" appended and no
            // separator, for example <CommonDocuments>\N\NAldaVio when the name is N.
            string[] path = { Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), sepstr, ManagedClass.ManagedName(), sepstr, ManagedClass.ManagedName(), "AldaVio" };
            return string.Concat(path);
        }

        /// <summary>
        /// Gets the user working dir for AldaVio...
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetUserDataDir()
        {
            string sepstr;
            char Sep = Path.DirectorySeparatorChar;
            sepstr = Sep.ToString();
            // Same layout as GetAppDataDir, but under the per-user local application data folder.
            string[] path = { Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), sepstr, ManagedClass.ManagedName(), sepstr, ManagedClass.ManagedName(), "AldaVio" };
            return string.Concat(path);
        }

        /// <summary>
        /// Gets a full file path, replacing path tokens with the current OS custom paths
        /// </summary>
        /// <param name="PathWithSupportPath"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetFullPathFromSupportPath(string PathWithSupportPath)
        {
            string PathToken=null;
            if (PathWithSupportPath != null)
            {
                // Only the first token found in this order is replaced; any other token in the
                // same string is left as it is. Each token string is also the ID looked up in the
                // support path table.
                if (PathWithSupportPath.Contains(@"%APPDIR%"))
                {
                    PathToken = @"%APPDIR%";
                    return PathWithSupportPath.Replace(PathToken, GetSupportPath(PathToken));
                }
                if (PathWithSupportPath.Contains(@"%APPDATADIR%"))
                {
                    PathToken = @"%APPDATADIR%";
                    return PathWithSupportPath.Replace(PathToken, GetSupportPath(PathToken));
                }
                if (PathWithSupportPath.Contains(@"%CURRENTPROJDIR%"))
                {
                    PathToken = @"%CURRENTPROJDIR%";
                    return PathWithSupportPath.Replace(PathToken, GetSupportPath(PathToken));
                }
                if (PathWithSupportPath.Contains(@"%USERDATADIR%"))
                {
                    PathToken = @"%USERDATADIR%";
                    return PathWithSupportPath.Replace(PathToken, GetSupportPath(PathToken));
                }
                if (PathWithSupportPath.Contains(@"%LIBRARYDIR%"))
                {
                    PathToken = @"%LIBRARYDIR%";
                    return PathWithSupportPath.Replace(PathToken, GetSupportPath(PathToken));
                }
                if (PathWithSupportPath.Contains(@"%TEMPDIR%"))
                {
                    PathToken = @"%TEMPDIR%";
                    return PathWithSupportPath.Replace(PathToken, GetSupportPath(PathToken));
                }
            }
            else
                return null;
            // A path with no known token is already a full path and is returned unchanged.
            return PathWithSupportPath;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsFileInProjectDirectoryTree(string FileOrFolderToSearchFor)
        {
            string[] FilesInCurFolder;
            string[] FolderInCurFolder;
            // Throws NullReferenceException rather than returning false when no project is open,
            // so callers must check for an open project first or catch it.
            if (!Commands.IsActiveProject(AldaVio.Workspace.Current, false)) throw new NullReferenceException("No project is currently open");
            // IsFolder reads the file system attributes, so the path must already exist or this
            // throws.
            bool IsFolderCheck = IsFolder(FileOrFolderToSearchFor);
            string FileOrFolderToSearchForName=Path.GetFileName(FileOrFolderToSearchFor);
            //Check if the file resides in the project root dir
            if (!IsFolderCheck)
            {
                FilesInCurFolder = Directory.GetFiles(AldaVio.Workspace.Current.CurrentProjectLocation.ProjectPath);
                foreach (string file in FilesInCurFolder)
                {
                    // Matches compare full paths case-insensitively, so the argument must be an
                    // absolute path written the same way Directory.GetFiles returns it. A relative
                    // path or a bare file name never matches.
                    if (file.ToLower() == FileOrFolderToSearchFor.ToLower()) return true;
                }
            }
            //search some folders down...
            FolderInCurFolder = Directory.GetDirectories(AldaVio.Workspace.Current.CurrentProjectLocation.ProjectPath);
            // Only the project root and its direct subfolders are searched; a file two or more
            // levels down is never found and the method returns false.
            for (int i = 0; i < FolderInCurFolder.Length; ++i)
            {
                // A folder is matched only among the direct subfolders of the project root, never
                // the root itself.
                if (IsFolderCheck && FolderInCurFolder[i].ToLower() == FileOrFolderToSearchFor.ToLower()) return true;//it's a folder we are searching for...
                FilesInCurFolder = Directory.GetFiles(FolderInCurFolder[i]);
                foreach (string file in FilesInCurFolder)
                {
                    if (file.ToLower() == FileOrFolderToSearchFor.ToLower()) return true;//it's a file we are searching...
                }
            }
            
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsFolder(string path) {
            // Throws if the path does not exist.
            return (File.GetAttributes(path) & FileAttributes.Directory)
             == FileAttributes.Directory;
        }
    }
}
