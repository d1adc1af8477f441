namespace AldaVio.SettingsForm
{
    /// <summary>
    /// Names of the start-up settings the application settings panel stores under
    /// SettingsPaths.Application.
    /// </summary>
    internal static class AldaVioSettings
    {
        public const string AutoDetectNewRemoteDB = "AutoDetectNewRemoteDB";
        public const string OpenLastProjectAutomatically = "OpenLastProjectAutomatically";
    }
}
