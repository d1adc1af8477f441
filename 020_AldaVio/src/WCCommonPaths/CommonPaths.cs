using System.Data;
using System.IO;
using AldaVio;
using Paths = AldaVio.CommonPaths.Paths;

namespace WCCommonPaths
{
    /// <summary>
    /// Create-if-missing helpers for the settings files and the support path file. A settings
    /// file is a data set "Settings" with one table "Settings" (SettingName, SettingValue),
    /// written with its schema so that SettingsUtilities reads it back with the same columns.
    /// </summary>
    public static class CommonPaths
    {
        public static void CreateApplicationDataDirIfNotFound(string path) { CreateSettingsFileIfNotFound(path); }
        public static void CreateProjectDataDirIfNotFound(string path) { CreateSettingsFileIfNotFound(path); }
        public static void CreateDrawingSettingsDirIfNotFound(string path) { CreateSettingsFileIfNotFound(path); }
        public static void CreateUserDataDirIfNotFound(string path) { CreateSettingsFileIfNotFound(path); }

        static void CreateSettingsFileIfNotFound(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (File.Exists(path))
                return;
            DataSet ds = new DataSet("Settings");
            DataTable table = ds.Tables.Add("Settings");
            table.Columns.Add("SettingName", typeof(string));
            table.Columns.Add("SettingValue", typeof(string));
            ds.WriteXml(path, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Writes the support path table (Name, Path, DefaultPath, Description, ID) with one row
        /// for each path token that Paths.GetFullPathFromSupportPath knows, the database folder and
        /// the settings centre's paths.
        /// </summary>
        public static void createDefaultSupportPathFile()
        {
            DataTable table = new DataTable("SupportPaths");
            foreach (string column in new[] { "Name", "Path", "DefaultPath", "Description", "ID" })
                table.Columns.Add(column, typeof(string));
            AddPath(table, "Application", Paths.AppDir(), "%APPDIR%");
            AddPath(table, "Application data", Paths.GetAppDataDir(), "%APPDATADIR%");
            AddPath(table, "Current project", "", "%CURRENTPROJDIR%");
            AddPath(table, "User data", Paths.GetUserDataDir(), "%USERDATADIR%");
            AddPath(table, "Library", Path.Combine(Paths.GetAppDataDir(), "Library"), "%LIBRARYDIR%");
            AddPath(table, "Temporary files", Path.GetTempPath(), "%TEMPDIR%");
            // the databases the program ships (Global.vdb3, Permissions.vdb3: DataAccess opens them from here)
            AddPath(table, "Database", Path.Combine(Paths.AppDir(), "Support", "Database"), "Database");
            // the seven paths of the settings centre's support path panel, under the ids it reads (hidden names)
            foreach (int id in new[] { 787066, 787086, 787106, 787124, 787150, 787180, 787202 })
                AddPath(table, StringProtection.StringTable.Get(id), Path.Combine(Paths.AppDir(), "Support"), StringProtection.StringTable.Get(id));
            // the drawing backups the project explorer lists (*.drw)
            AddPath(table, "Backup", Directory.CreateDirectory(Path.Combine(Paths.GetUserDataDir(), "Backup")).FullName, "Backup");
            AddPath(table, "Shapes library", Path.Combine(Paths.AppDir(), "Support", "WCCSymbols", "VectorDrawShapesLib"), @"WCCSymbols\VectorDrawShapesLib");
            Directory.CreateDirectory(Path.GetDirectoryName(Paths.GetSupportPathFilePath()));
            table.WriteXml(Paths.GetSupportPathFilePath(), XmlWriteMode.WriteSchema);
        }

        static void AddPath(DataTable table, string name, string path, string id)
        {
            table.Rows.Add(name, path, path, name, id);
        }
    }
}
