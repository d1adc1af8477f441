using System;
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
        /// for each path token that Paths.GetFullPathFromSupportPath knows, the database folder,
        /// the settings centre's paths and every other id the program asks GetSupportPath for; and
        /// puts the shipped reserved file names beside it.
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
            // the other ids the program asks for: the folders shipped under Support, the folder the open-project
            // dialog starts in (the documents folder, where the new project wizard puts projects)
            string support = Path.Combine(Paths.AppDir(), "Support");
            AddPath(table, "Blocks library", Path.Combine(support, "Blocks"), "%BLOCKS%");
            AddPath(table, "Cable connector symbols", Path.Combine(support, "Cabcnec"), AldaVio.SymbolSubPaths.Cabcnec);
            AddPath(table, "Manufacturer Logos", Path.Combine(support, "Manufacturer Logos"), "Manufacturer Logos");
            AddPath(table, "Report designers", Path.Combine(support, "Reports", "ReportDesigners"), @"Reports\ReportDesigners");
            AddPath(table, "Wizards", Path.Combine(support, "Wizards"), "Wizards");
            AddPath(table, "Project database script", Path.Combine(support, "Database"), AldaVioVersionNumber.NorviLix.ToString());
            AddPath(table, "Start page", support, "demo.aspx");
            AddPath(table, "Departments", support, "Department.xml");
            AddPath(table, "Projects", Environment.GetFolderPath(Environment.SpecialFolder.Personal), Paths.ExportDirectory.OpenProjectFile);
            Directory.CreateDirectory(Path.GetDirectoryName(Paths.GetSupportPathFilePath()));
            table.WriteXml(Paths.GetSupportPathFilePath(), XmlWriteMode.WriteSchema);
            // beside it the reserved file names that pack-up reads from the application data folder
            string reserved = Path.Combine(Paths.GetAppDataDir(), "vecReservedFileNames.xml");
            if (!File.Exists(reserved))
                File.Copy(Path.Combine(support, "vecReservedFileNames.xml"), reserved);
        }

        static void AddPath(DataTable table, string name, string path, string id)
        {
            table.Rows.Add(name, path, path, name, id);
        }
    }
}
