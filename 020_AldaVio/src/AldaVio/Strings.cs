// Resource strings the AldaVio forms read as Strings.<name> (frmProjectInfoGrid, frmFormatSysNames.LoadAndToolbar, frmFormatCableNumbers.MasksAndRowMoves, NewDocHelper, frmDraw).
// No .resx exists for them: each is a blank placeholder.
namespace AldaVio
{
    /// <summary>
    /// Every property is an expression-bodied getter with no backing field, so each read is
    /// evaluated again and nothing can assign a value at run time.
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// The forms read these by name as they stand, so a rename has to be repeated in every
        /// caller.
        /// </summary>
        internal static string aldaVio_CheckIn => string.Empty;
        internal static string aldaVio_CheckOut => string.Empty;
        internal static string aldaVio_Error_onSave => string.Empty;
        internal static string CMD_New_Drawing => string.Empty;
        internal static string Connect => string.Empty;
        internal static string SysNameFormatNotSelected => string.Empty;
        internal static string msg_cable_no_format_prev => string.Empty;
        internal static string msg_cable_no_length => string.Empty;
        internal static string wCAD_AddNewProjectInfoNotAllowed => string.Empty;
        internal static string wCAD_LocatorFileNotSelected => string.Empty;
        internal static string wCAD_ProjectNotCheckedOut => string.Empty;
        internal static string wCAD_SelectLocationFromFilesDefault => string.Empty;
        internal static string wCAD_SelectLocationFromFilesPrompt => string.Empty;
        internal static string wCAD_SelectLocationFromFilesTitle => string.Empty;
        internal static string wCAD_userLockReleaseHead => string.Empty;
        internal static string wCAD_userLockReleaseSysHead => string.Empty;
        internal static string wCAD_userReReleaseLock => string.Empty;
        internal static string wCAD_userReReleaseLockSys => string.Empty;
    }
}
