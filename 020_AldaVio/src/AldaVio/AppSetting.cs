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
}
