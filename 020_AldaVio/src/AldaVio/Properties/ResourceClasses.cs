// Resource classes the code reads whose .resx files are not in the repository. No .resources
// ship with the program: every string here is empty.
namespace AldaVio
{
    internal static class strings
    {
        internal static string presskeyonfocusoutfornewkits => string.Empty;
        internal static string characterlimit => string.Empty;
        internal static string NewkitNameExistsAForThisManufacturer => string.Empty;
        internal static string CantDeleteEquipmentFromLibraryTableUseEquipmentImporter => string.Empty;
        internal static string YouDontHaveAuthorization => string.Empty;
    }

    internal static class ResourceAldaVio
    {
        internal static string MacroPath_Empty => string.Empty;
    }

    internal static class MyResources
    {
        internal static string TargetNotDef => string.Empty;
    }

    // Its member is named by a hidden-string id: it reads the string table, which gives the id's marker.
    internal static class LangResources
    {
        internal static string _278534 => StringProtection.StringTable.Get(278534);
    }

    // Settings of the pop-up grids.
    internal sealed class popUpSettings
    {
        private static readonly popUpSettings defaultInstance = new popUpSettings();

        public static popUpSettings Default => defaultInstance;

        public string UnsavedFormHeaderSuffix => string.Empty;
    }
}
