using System;
using System.Linq;
using System.Data;
using AldaVio.Translation;

namespace MIREBEX.MYApp
{
    public class CommonPaths
    {    /// <summary>
        /// returns the directory of the executable file
        /// </summary>
        /// <returns></returns>
        public static string AppDir()
        {
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// gets the relative path of the file given the ID of the path from the ProjectSupportPaths.xml
        /// </summary>
        /// <param name="ID">The ID of the relative path</param>
        /// <returns>Returns the relative path of the specified path or state else it throws an Exception</returns>
        public static String GetSupportPath(String ID)
        {
            //open file containing paths
            DataTable dt = GetSupportPaths();
            foreach (DataRow r in dt.Rows)
            {
                // Column 4 holds the ID and column 1 the path. The first row whose ID matches
                // wins, so later duplicates are never read.
                Object obj = r.ItemArray.GetValue(4);
                Console.WriteLine(r.ItemArray.GetValue(4).ToString());
                if (obj.ToString() == ID)
                {
                    return r.ItemArray[1].ToString();
                }
            }

            // An unknown ID always throws rather than returning null, so callers need not check
            // the result.
            throw new Exception(xlate.TR("Could not get the specified project path !"));

        }

        /// <summary>
        /// Sets the new support path for the given ID
        /// </summary>
        /// <param name="ID">The ID of the relative path</param>
        public static void SetSupportPath(String ID, String Path)
        {
            //open file containing paths
            DataTable dt  = GetSupportPaths();
            foreach (DataRow r in dt.Rows)
            {
                // Rows are matched the same way as in GetSupportPath, using column 4 for the ID
                // and column 1 for the path.
                if(r.ItemArray[4].ToString() == ID)
                {
                    r[1] = Path;
                    dt.WriteXml(CommonPaths.GetSupportPathFilePath(), XmlWriteMode.WriteSchema);
                    return;
                }

            }
            // An unknown ID throws with the same message as GetSupportPath.
            throw new Exception(xlate.TR("Could not get the specified project path !"));
        }


        /// <summary>
        /// Returns a datatable containing the Project Paths
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSupportPaths()
        {
            DataTable dt = new DataTable();
            try
            {
                // The file is read again on every call, so nothing is cached between lookups.
                dt.ReadXml(CommonPaths.GetSupportPathFilePath());
                return dt;
            }
            catch (System.IO.FileNotFoundException uae1)
            {

                // Both handlers throw a new exception with a translated message and drop the
                // original exception.
                throw new Exception(xlate.TR("Can not load path list : file out of use or not existing !"));
            }
            catch (Exception uae)
            {
                throw new Exception(xlate.TR("Unknow error when loading path list !"));
            }
        }
        /// <summary>
        /// Gets the full path of the ProjectSupportPaths.xml
        /// </summary>
        /// <returns></returns>
         public static string GetSupportPathFilePath()
        {
          
           
                // GetAppDataDir has no trailing separator, so one is added here. The relative part
                // also goes through translation.
                return String.Format("{0}{1}{2}", GetAppDataDir(), System.IO.Path.DirectorySeparatorChar, xlate.TR("Interface\\Configuration\\ProjectSupportPaths.xml", null, null));
            
            
        }

         public static string GetAppDataDir()
         {

             string separator = System.IO.Path.DirectorySeparatorChar.ToString();
             // If ProductName is "X", this gives <CommonDocuments>\X\XExport Dir.
             String dirname = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + separator + System.Windows.Forms.Application.ProductName + separator + System.Windows.Forms.Application.ProductName + "Export Dir";
            
             return dirname;
         }
         /// <summary>
         /// returns the user Dat directory
         /// </summary>
         /// <returns></returns>
         public static string GetUserDataDir()
         {

             string separator = System.IO.Path.DirectorySeparatorChar.ToString();
             // This uses the same layout as GetAppDataDir, but it is rooted in the per-user local
             // application data folder.
             String dirname = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + separator + System.Windows.Forms.Application.ProductName + separator + System.Windows.Forms.Application.ProductName + "Export Dir";

             return dirname;
         }
        /// <summary>
        /// returns the FullPath Of a Path given the Path Without path support, 
        /// eg: PathWithSupportPath="[CONFIGURATION]reports" will be replced by 
        ///  GetSupportPath(CONFIGURATION_FOLDER_KEY)
        /// </summary>
        /// <param name="PathWithSupportPath">the Path With Support Path in it</param>
        /// <returns></returns>
        public static string GetFullPathFromSupportPath(string PathWithSupportPath)
        {
            string Key=null;
            if (PathWithSupportPath == null)
            {
                // A null argument throws here instead of failing later inside Contains.
                throw new System.NullReferenceException("PathWithSupportPath MUST be Not Null");
            }


            // Only the first token found in this order is expanded, and every occurrence of it is
            // replaced. Any other token stays as written. "[CONFIGURATION]" is not a substring of
            // "[CONFIGURATION_FOLDER_KEY]", so each check matches only its own token.
            if (PathWithSupportPath.Contains("[CONFIGURATION_FOLDER_KEY]"))
            {
                Key = GetSupportPath("CONFIGURATION_FOLDER_KEY");
                return PathWithSupportPath.Replace("[CONFIGURATION_FOLDER_KEY]", Key);
            }
            else if (PathWithSupportPath.Contains("[CONFIGURATION]"))
            {
                Key = GetSupportPath("CONFIGURATION_FOLDER_KEY");
                return PathWithSupportPath.Replace("[CONFIGURATION]", Key);
            }
            else if (PathWithSupportPath.Contains("[...]"))
            {
                Key = GetSupportPath("DOWNLOAD_FOLDER_KEY"); 
                return PathWithSupportPath.Replace("[...]", Key);
            }
            else if (PathWithSupportPath.Contains("[DOWNLOAD]"))
            {
                Key = GetSupportPath("DOWNLOAD_FOLDER_KEY");
                return PathWithSupportPath.Replace("[DOWNLOAD]", Key);
            }
            else if (PathWithSupportPath.Contains("[EXPORT]"))
            {
                Key = GetSupportPath("EXPORT_FOLDER_KEY");
                return PathWithSupportPath.Replace("[EXPORT]", Key);
            }
            else if (PathWithSupportPath.Contains("[TEMPLATE]"))
            {
                Key = GetSupportPath("TEMPLATE_FOLDER_KEY");
                return PathWithSupportPath.Replace("[TEMPLATE]", Key);
            }

            // A path with no known token returns null, not the input unchanged.
            return null;

        }
        
    }
}
