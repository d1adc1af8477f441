namespace AldaVio
{
    // Names the cable drawing code uses for selections, path tokens and XProperties. Their original
    // values are not in the repository: each holds its own name, so the names stay distinct and
    // what one piece writes the other reads.

    /// <summary>
    /// Pointer insertion (DrawCableFunctions.PointersAndFlags): the selection that picks the last inserted pointer,
    /// and the path tokens swapped when a pointer style is combined under the insert folder.
    /// </summary>
    internal static class Definitions
    {
        internal const string SelectionName = "SelectionName";
        internal const string WorkingPath = "WorkingPath";
        internal const string RelativePath = "RelativePath";
    }

    /// <summary>
    /// XProperty name of the inline-joint entries ("a|b" vertex index pairs) on a cable polyline.
    /// </summary>
    internal static class ConstantsDAL
    {
        internal const string XDATA_APP_NAME = "XDATA_APP_NAME";
    }

    /// <summary>
    /// XProperty name of the vertex-count entries ("segment|count") on a cable polyline, and the
    /// delimiter between the two parts (the readers split on '|').
    /// </summary>
    internal static class wdblConstantes
    {
        internal const string WCDB_VERTICES = "WCDB_VERTICES";
        internal const string WCDB_PROP_DELIMITER = "|";
    }

    /// <summary>
    /// Name of the selection SheetPointerFunctions reuses to find the cable at a pointer.
    /// </summary>
    internal static class SelectName
    {
        internal static string GetName() { return "SelectName"; }
    }
}
