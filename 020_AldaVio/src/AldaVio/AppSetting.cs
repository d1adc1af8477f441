namespace AldaVio
{
    /// <summary>
    /// Names of application settings the setup wizard reads under SettingsPaths.Application.
    /// </summary>
    internal static class AppSetting
    {
        public const string UseFormattingStandard = "UseFormattingStandard";
        public const string NumberFormatDisplay = "NumberFormatDisplay";
    }

    /// <summary>
    /// Name of the environment variable holding the runtime folder the setup wizard offers as its
    /// "Environment runtime path" choice; an application setting names it.
    /// </summary>
    internal static class EnvironmentPath
    {
        internal static string Path()
        {
            return SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "RuntimeEnvironmentVariable", "ProgramFiles");
        }
    }
}
