namespace AldaVio
{
    /// <summary>
    /// Drawing-wide state the cable commands test before they run.
    /// </summary>
    public static class DmwcApplication
    {
        public static class SystemVariables
        {
            /// <summary>
            /// True when a drawing is active: the program's drawings are cable schematics (no
            /// other drawing kind is recorded for a drawing).
            /// </summary>
            public static bool IsSchematicDrawing()
            {
                return Workspace.Current != null && Workspace.Current.ActiveDrawing != null;
            }
        }
    }

    /// <summary>
    /// Names of the system merge (terminal groups).
    /// </summary>
    public static class WCSysMrg
    {
        public static class Parser
        {
            // block name of a terminal group (looked up lower-cased)
            public const string TermGroup = "TermGroup";
        }
    }

    /// <summary>
    /// Command-line messages of the edit commands.
    /// </summary>
    public static class ConstantParameters
    {
        public const string CMD_CLIPOARD = "The clipboard holds nothing that can be pasted.";
    }
}
