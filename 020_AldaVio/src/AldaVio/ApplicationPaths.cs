using System.IO;
using System.Reflection;

namespace AldaVio
{
    /// <summary>
    /// The folders the program works in, per version: the common AldaVio folder (the per-version
    /// folder under the common application data folder, which the installation provides) and the
    /// user's settings folder (under the user data folder).
    /// </summary>
    public static class ApplicationPaths
    {
        public static string GetCommonAldaVioFolderPath(AldaVioVersionNumber ver)
        {
            return Path.Combine(CommonPaths.Paths.GetAppDataDir(), ver.ToString());
        }

        public static string GetUserAppSettingsFolderPath(AldaVioVersionNumber ver)
        {
            return Path.Combine(CommonPaths.Paths.GetUserDataDir(), ver.ToString());
        }

        /// <summary>
        /// The current version's user settings folder.
        /// </summary>
        public static string AppSettingsDir
        {
            get { return GetUserAppSettingsFolderPath(AldaVioVersionNumber.NorviLix); }
        }

        /// <summary>
        /// The folder the program's assembly was loaded from.
        /// </summary>
        public static string GetAssemblyPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// The folder of drawings exchanged with other programs, in the common AldaVio folder.
        /// </summary>
        public static string GetExchangeDWGFolder()
        {
            return Path.Combine(GetCommonAldaVioFolderPath(AldaVioVersionNumber.NorviLix), "ExchangeDWG");
        }
    }
}
