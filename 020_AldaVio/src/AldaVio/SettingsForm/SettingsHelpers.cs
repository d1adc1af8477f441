using System.Data;
using System.IO;

namespace AldaVio.SettingsForm
{
    // Helpers the advanced settings panel (ucAdvSettings) calls, declared nowhere in the tree: written from their callers.

    /// <summary>
    /// Application-wide state the settings panel asks about. In restricted mode the folder lists
    /// are not bound; nothing sets it, so the program runs unrestricted.
    /// </summary>
    internal static class WCApplication
    {
        internal static bool IsRestrictedMode { get; set; }
    }

    /// <summary>
    /// The settings store the template folder list comes from.
    /// </summary>
    internal sealed class Settings
    {
        internal static readonly Settings Instance = new Settings();

        /// <summary>
        /// Template folders with the columns of the directory list (Active, SearchPattern, Path,
        /// FilterTitle), read from TemplatePaths.xml in the user settings folder when it exists.
        /// </summary>
        internal DataTable GetTemlatePaths()
        {
            DataTable dt = new DataTable("TemplatePaths");
            dt.Columns.Add("Active", typeof(bool));
            dt.Columns.Add("SearchPattern");
            dt.Columns.Add("Path");
            dt.Columns.Add("FilterTitle");
            string file = Path.Combine(ApplicationPaths.GetUserAppSettingsFolderPath(AldaVioVersionNumber.NorviLix), "TemplatePaths.xml");
            if (File.Exists(file))
                dt.ReadXml(file);
            return dt;
        }
    }

    /// <summary>
    /// Value rules of the settings grids: a value is valid when it holds text; the additional
    /// settings grid accepts any value that is present, the empty text included.
    /// </summary>
    internal static class SettingsValueCheck
    {
        internal static bool IsValid(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        internal static bool IsAccepted(string value)
        {
            return value != null;
        }
    }
}
