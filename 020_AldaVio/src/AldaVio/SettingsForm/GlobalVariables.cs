namespace AldaVio.SettingsForm
{
    /// <summary>
    /// Names of the application settings the application settings panel stores; each name is the
    /// key under SettingsPaths.Application.
    /// </summary>
    internal static class GlobalVariables
    {
        public const string ApplicationModeIndex = "ApplicationModeIndex";
        public const string RemoteClientReadOnly = "RemoteClientReadOnly";
        public const string RemoteDatabaseSetting = "RemoteDatabaseSetting";
        public const string AllowRemoteConnecting = "AllowRemoteConnecting";
        public const string AllowUnauthorizedUsersToViewDrawings = "AllowUnauthorizedUsersToViewDrawings";
        // No remote database is named until the user gives one.
        public const string DefaultRemoteDatabaseSetting = "";
    }
}
