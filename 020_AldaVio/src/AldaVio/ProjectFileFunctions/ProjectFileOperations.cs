/*
 * Reads and writes project locator files as XML, creates new ones, and keeps a workspace's drawing
 * table in line with the drawing files on disk. LoadFromFile deserializes a locator and, if the
 * file was moved or renamed, rebuilds its location fields and writes it back through Save, which
 * first keeps a .bak copy. CreateNew writes its first copy through SaveAs. ScanforAndAddDrawings
 * and RemoveMissingDrawings both reset and reload the workspace's DrawingsCollection, so they read
 * and change that shared collection's query and filter state. IsFileInProjectDrawingsFolder walks
 * a folder tree on its own and touches no shared state.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFileFunctions
{
    [Serializable()]
    public static class ProjectFileOperations
    {
        private static bool m_scanAborted;

        public static ProjectLocatorFile LoadFromFile(string fileName)
        {
            // A null name returns null rather than throwing, so callers must check the result; a
            // name that does not exist on disk throws instead.
            if (fileName == null)
            {
                return null;
            }
            if (File.Exists(fileName) == false)
            {
                throw new FileNotFoundException("File Not Found");
            }

            XmlSerializer s = new XmlSerializer(typeof(ProjectLocatorFile));
            TextReader r = new StreamReader(fileName);
            // The reader is closed on success and on both failure paths before the exception is
            // rethrown, so a bad or unreadable XML file does not leave the locator file locked.
            try
            {
                ProjectLocatorFile loaded = (ProjectLocatorFile)s.Deserialize(r);
                r.Close();
                // If the stored folder or file name differs from where the file was actually
                // opened, the project was moved or renamed. The locator fields are then rebuilt
                // from the real location and saved again. For example, opening C:\Jobs\A\A.wcad
                // gives ProjectPath C:\Jobs\A, DatabasePath C:\Jobs\A\Database (the folder the
                // new-project wizard makes for the database file) and ProjectName A.
                if (!loaded.ProjectPath.Equals(Path.GetDirectoryName(fileName)) || 
                    !loaded.FileName.Equals(Path.GetFileName(fileName)))
                {
                    loaded.ProjectPath = Path.GetDirectoryName(fileName);
                    loaded.DatabasePath = Path.Combine(loaded.ProjectPath, "Database");
                    loaded.FileName = Path.GetFileName(fileName);
                    loaded.ProjectName = Path.GetFileNameWithoutExtension(loaded.FileName);
                    Save(loaded);
                }
                
                return loaded;
            }

            catch (FileNotFoundException)
            {
                r.Close();
                throw;
            }
            
            catch (Exception)
            {
                r.Close();
                throw;
            }
        }

        public static void SaveAs(String filename, ProjectLocatorFile item)
        {
            XmlSerializer s = new XmlSerializer(typeof(ProjectLocatorFile));
            TextWriter w = new StreamWriter(filename);
            try
            {
                s.Serialize(w, item);
                w.Close();
            }
            catch (Exception)
            {
                w.Close();
                throw;
            }

        }

        /// <summary>
        /// Writes to the locator's own FullName. Any existing file is first copied to FullName plus
        /// ".bak", and that copy is overwritten each time, so only the state before the latest save
        /// is kept.
        /// </summary>
        public static void Save(ProjectLocatorFile item)
        {
            
            XmlSerializer s = new XmlSerializer(typeof(ProjectLocatorFile));
            if (File.Exists(item.FullName))
            {
                File.Copy(item.FullName, item.FullName + ".bak", true);
            }
            // StreamWriter truncates the target file at this point, which is why the backup copy
            // has to come first.
            TextWriter w = new StreamWriter(item.FullName);
            try
            {
                s.Serialize(w, item);
                w.Close();
            }
            catch (Exception) 
            {
                w.Close();
                throw;
            }
            
        }

        /// <summary>
        /// With CreateIfNotFound false, a missing folder throws DirectoryNotFoundException; with it
        /// true, the folder is created. For example, CreateNew(@"C:\Jobs\A", "A", true) writes
        /// C:\Jobs\A\A.wcad with a fresh GUID. Only ProjectPath, FileName and GUID are set here,
        /// and SaveAs is used, so no backup is made.
        /// </summary>
        public static ProjectLocatorFile CreateNew(string filePath, string fileName, bool CreateIfNotFound)
        {
            ProjectLocatorFile newFile = new ProjectLocatorFile();
            if (CreateIfNotFound == false)
            {
                if (!Directory.Exists(filePath))
                {
                    throw new DirectoryNotFoundException("Path Not Found " + filePath);
                }
            }
            else
            {
                if (!Directory.Exists(filePath))
                {
                    try
                    {
                        Directory.CreateDirectory(filePath);

                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }

            newFile.ProjectPath = filePath;
            newFile.FileName = fileName + ".wcad";
            newFile.GUID = Guid.NewGuid();
            SaveAs(Path.Combine(filePath, fileName + ".wcad"), newFile);
            return newFile;
        }
        
        /// <summary>
        /// Recurses depth-first, so subfolder drawings are added before those in the current
        /// folder. Each matching file is added once, keyed by its UNC path, and existing rows are
        /// left as they are.
        /// </summary>
        public static void ScanforAndAddDrawings(string Path, Workspace ws)
        {
            DirectoryInfo driSearchMe;
            DirectoryInfo driDir;
            FileInfo flleInfo;
            string strPath;
            bool fail;
            AldaVio.ProjectFile.DAL.Drawings f;

            DirectoryInfo[] driArray;
            FileInfo[] flleArray;

            // The full drawing table is loaded once per call so that each file can be checked with
            // an in-memory Filter instead of a database query.
            ws.DataAccess.DrawingsCollection.QueryReset();
            ws.DataAccess.DrawingsCollection.LoadAll();
            #region Check for subfolders, check if any files exist in the database which equal the path, and then insert.
            driSearchMe = new DirectoryInfo(@Path);
            driArray = driSearchMe.GetDirectories();

            for (int i = 0; i < driArray.Length; i++)
            {
                driDir = driArray[i];

                if (driDir.Name.ToLower().EndsWith("SKIP_FOLDER_SUFFIX_1") ||
                    driDir.Name.ToLower().EndsWith("SKIP_FOLDER_SUFFIX_2"))
                {
                    continue;
                }

                // Each recursive call reloads the whole collection, so the filter work in this
                // folder always starts from a fresh full load.
                ScanforAndAddDrawings(driDir.FullName, ws);
            }

            flleArray = driSearchMe.GetFiles();

            for (int j = 0; j < flleArray.Length; j++)
            {
                flleInfo = flleArray[j];
                if (flleInfo.ToString().ToLower().EndsWith(".wcad") || flleInfo.ToString().ToLower().EndsWith(".dwg") ||
                    flleInfo.ToString().ToLower().EndsWith(".dxf") || flleInfo.ToString().ToLower().EndsWith("DRAWING_EXTENSION_4") ||
                    flleInfo.ToString().ToLower().EndsWith("DRAWING_EXTENSION_5"))
                {
                    strPath = Pathing.GetUNCPath(flleInfo.FullName);
                    fail = false;
                    try
                    {
                        ws.DataAccess.DrawingsCollection.Filter = null;
                        // Single quotes are doubled so that a path such as \\srv\O'Brien\x.dwg
                        // becomes a valid filter literal. The filter is cleared first so the new
                        // expression applies to the full loaded set.
                        ws.DataAccess.DrawingsCollection.Filter = string.Format("DrawingPath = '{0}'", (strPath ?? string.Empty).Replace("'", "''"));
                    }
                    catch
                    {
                        fail = true;
                    }
                    // If the filter cannot be applied, the collection is replaced by a database
                    // query for this one path. The same Count test then works on that query's
                    // result.
                    if (fail)
                    {
                        ws.DataAccess.DrawingsCollection.QueryReset();
                        ws.DataAccess.DrawingsCollection.Query.Where(ws.DataAccess.DrawingsCollection.Query.DrawingPath == strPath);
                        ws.DataAccess.DrawingsCollection.Query.Load();
                    }
                    if (ws.DataAccess.DrawingsCollection.Count <= 0)
                    {
                        f = new AldaVio.ProjectFile.DAL.Drawings();
                        f.DrawingName = flleInfo.Name;
                        f.DrawingPath = strPath;
                        f.CheckedOut = false;
                        // Takes the project ID from the first ProjectInfo row, so the workspace
                        // must already hold one.
                        f.ProjectID = ((AldaVio.ProjectFile.DAL.ProjectInfo)ws.DataAccess.ProjectInfoCollection[0]).ProejctInfoGUID;
                        ws.DataAccess.DrawingsCollection.AttachEntity(f);
                        ws.DataAccess.DrawingsCollection.Save();
                    }
                    // After the fallback query, the full table is reloaded so the next file's
                    // filter again searches all drawings.
                    if (fail)
                    {
                        ws.DataAccess.DrawingsCollection.QueryReset();
                        ws.DataAccess.DrawingsCollection.LoadAll();
                    }
                }
            }
            #endregion Check for subfolders, check if any files exist in the database which equal the path, and then insert.
        }
        /// <summary>
        /// Marks for deletion every drawing whose stored path no longer exists, then saves once.
        /// </summary>
        public static void RemoveMissingDrawings(Workspace ws)
        {
            int i = 0;
            m_scanAborted = false;
            ws.DataAccess.DrawingsCollection.QueryReset();
            ws.DataAccess.DrawingsCollection.Filter = null;
            ws.DataAccess.DrawingsCollection.LoadAll();
            // Walks from the last index down to 0 so that marking rows deleted does not shift the
            // indexes still to be visited.
            i = ws.DataAccess.DrawingsCollection.Count - 1;
            while (i >= 0)
            {
                // Pumps the Windows message loop on each row so the UI stays responsive during a
                // long file-existence check over network paths.
                Application.DoEvents();
                if (!File.Exists(ws.DataAccess.DrawingsCollection[i].DrawingPath))
                {
                    ws.DataAccess.DrawingsCollection[i].MarkAsDeleted();
                }
                i--;
            }

            // Any error from the final save is swallowed, so the caller is never told whether the
            // deletions reached the database.
            try
            {
                ws.DataAccess.DrawingsCollection.Save();
            }
            catch
            {
                 
            }
        }

        /// <summary>
        /// Compares full paths without regard to case, so fileName must be a full path, not a bare
        /// name. Subfolders are searched depth-first before the folder's own files, and the walk
        /// stops at the first match.
        /// </summary>
        public static bool IsFileInProjectDrawingsFolder(string pathToProjectDrawings, string fileName)
        {
            DirectoryInfo searchMe = new DirectoryInfo(pathToProjectDrawings);
            DirectoryInfo[] dirs = searchMe.GetDirectories();
            FileInfo[] fileo;
            for (int i = 0; i < dirs.Length; i++)
            {
                if (IsFileInProjectDrawingsFolder(dirs[i].FullName, fileName))
                {
                    return true;
                }
            }
            fileo = searchMe.GetFiles();

            for (int j = 0; j < fileo.Length; j++)
            {
                if (fileo[j].FullName.ToLower() == fileName.ToLower())
                {
                    return true;
                }
            }
            return false;
        }
    }


}
