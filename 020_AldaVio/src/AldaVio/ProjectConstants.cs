namespace AldaVio
{
    /// <summary>
    /// Names the print commands store on drawings: the extended properties of a drawing format,
    /// the layers they use and the command names given to actions and undo groups.
    /// </summary>
    public static class ProjectConstants
    {
        public const string DefaultLayerName = "0";

        public static class PrintSettings
        {
            public const string Partial = "Partial";
            public const string ScaleToFit = "ScaleToFit";
            public const string ShowPrintArea = "ShowPrintArea";
        }

        public static class BoundingBox
        {
            public const string Tag = "BoundingBox";
        }

        public static class CableErrorCheck
        {
            public const string BoundingBox = "CableErrorCheckBoundingBox";
        }

        public static class CommandNames
        {
            public const string Select = "Select";
            public const string Move = "Move";
            public const string PrintPreviewEx = "PrintPreviewEx";
            public const string CopyIgnoreCables = "CopyIgnoreCables";
            public const string SysFormatSysNames = "SysFormatSysNames";
        }
    }
}
