using System.Collections.Generic;

namespace StringProtection
{
    /// <summary>
    /// The table of the program's hidden strings. Every call site asks it for a string by id (the
    /// id is the string's offset in the encrypted heap). The heap is not in the repository, so no
    /// string can be read back: Get returns a marker that names the id and nothing more.
    /// </summary>
    public static class StringTable
    {
        /// <summary>
        /// The marker standing for hidden string <paramref name="id"/>. It holds only letters,
        /// digits and an underscore, so it stays usable as a file, mutex or column name and as a
        /// format string.
        /// </summary>
        public static string Get(int id)
        {
            return "str_" + id;
        }

        /// <summary>
        /// The marker standing for the hidden string looked up by a text key (a number in text,
        /// possibly negative, or an encoded key): "str_" and the key, a minus sign written as 'm'
        /// and any other sign as '_', so the marker keeps to letters, digits and underscores.
        /// </summary>
        public static string Get(string key)
        {
            char[] marker = key.ToCharArray();
            for (int i = 0; i < marker.Length; i++)
                if (!char.IsLetterOrDigit(marker[i]))
                    marker[i] = marker[i] == '-' ? 'm' : '_';
            return "str_" + new string(marker);
        }

        /// <summary>
        /// The flags the same mechanism supplies by id. These are not licence checks: each value
        /// is the one that lets the code at its site do the work that the site's shape and
        /// comments describe. The licence and key checks (2892, 2964, 2968, 3400, 52) get the value
        /// under which their own checks run.
        /// </summary>
        static readonly Dictionary<int, bool> Flags = new Dictionary<int, bool>
        {
            { 52, false },   // RegistrationForm.CheckRegistration: loads the stored registration
            { 64, true },    // NGIAO..2: activation form load
            { 76, true },    // NGIAO..3: save of the activation data
            { 80, true },    // NGIAO..3: read of the activation data
            { 84, false },   // NGIAO..4: database update
            { 88, false },   // NGIAO..4: input validation
            { 224, true },   // Utilities.ScanDrawingsForCables
            { 252, false },  // GridFormBase.IncrementSelectedCells
            { 380, true },   // ucAdvSettings.OnCustomRowFilter
            { 384, true },   // ucAdvSettings.OnCustomDrawCell
            { 388, false },  // ucAdvSettings.DrawColorSwatch
            { 688, true },   // Commands_Modify: lock/unlock of the selection
            { 892, true },   // ucDrawCables.btnReset_Click
            { 896, true },   // ucDrawCables.InsertDrawing
            { 912, true },   // ucDrawCables: draw of the chosen cable
            { 916, false },  // ucDrawCables.rdoWireTypes_SelectedIndexChanged
            { 1056, true },  // ValidateDWG.EnsureAldaVioDefaults
            { 1540, true },  // frmDraw.OnDrawOsnap
            { 1544, true },  // frmDraw.OnDrawingMouseUp
            { 1548, true },  // frmDraw.OnFormLoad
            { 1552, false }, // frmDraw.FillBlockList
            { 1684, true },  // frmImportTool.ImportCables
            { 1704, true },  // frmImportTool: mapping column load
            { 1812, false }, // DynamicDrawHelper: arrows
            { 1980, true },  // frmAppSetupWiz.PermissionsCheck_CheckedChanged
            { 2236, false }, // frmAssignTerminal: selection change
            { 2392, true },  // frmEquipmentLibrary: stock shape list
            { 2396, true },  // frmEquipmentLibrary.InitMechStencilInfos
            { 2400, true },  // frmEquipmentLibrary.GraphicPropGrid_SelectedObjectsChanged
            { 2404, true },  // EquipmentEditor: closing copies the preview
            { 2408, false }, // EquipmentEditor.PropertyValueChanged
            { 2412, true },  // EquipmentEditor.FeedEquipmentSettings
            { 2540, true },  // Program.Run: start-up
            { 2700, false }, // frmNewCable.SourceSystem_SelectedIndexChanged
            { 2704, false }, // frmNewCable.DestinationSystem_SelectedIndexChanged
            { 2708, true },  // frmNewCable: cable number validation
            { 2892, false }, // KeyValidation: key checks run
            { 2956, true },  // frmConversionProperty: version tab
            { 2960, true },  // frmConversionProperty.InitializeComponent
            { 2964, false }, // permission gate: edition checks run
            { 2968, false }, // permission gate: stored permissions are read
            { 3108, false }, // ControlExtension.DrawVerticalColumnHeader
            { 3260, false }, // ucProjectExplorer.mniCheckInAllDrawings_Click
            { 3360, false }, // DataAccess: global connection
            { 3364, false }, // DataAccess.ApplyUpdateScripts
            { 3368, false }, // DataAccess: project connection
            { 3372, true },  // DataAccess.SetGlobalCollectionConnections
            { 3376, false }, // DataAccess.SaveGlobalDataIfChanged
            { 3380, false }, // DataAccess.SetProjectCollectionsConnections
            { 3384, false }, // DataAccess.SaveProjectDataIfChanged
            { 3388, false }, // DataAccess.ProjectDataIsDirty
            { 3392, true },  // DataAccess.ProjectDataLoadAll
            { 3396, false }, // DataAccess.GlobalDataLoadAll
            { 3400, false }, // licence key arithmetic runs
            { 3476, false }, // NorviLix.ApplicationSettings setter
        };

        /// <summary>
        /// The flag the mechanism supplies for <paramref name="id"/> (see Flags).
        /// </summary>
        public static bool IsIntact(int id)
        {
            return Flags[id];
        }
    }
}
