namespace AldaVio.Plugins
{
    /// <summary>
    /// Where plug-in descriptors are looked for and the names of the plug-in manager's methods the
    /// rescan command invokes by reflection.
    /// </summary>
    public static class FilePaths
    {
        public static class PluginMethodNames
        {
            // a rescan starts by unloading what is loaded
            public const string INITIALIZE = "UnloadPlugins";
            // LoadPlugins(string path, Workspace ws)
            public const string LOAD = "LoadPlugins";
        }

        public static class PluginDirectory
        {
            /// <summary>
            /// The folder scanned for *.plugin.dll descriptors (the workspace's plug-ins path).
            /// </summary>
            public static string GetPath(Workspace ws)
            {
                return ws.PluginsPath;
            }
        }
    }
}
