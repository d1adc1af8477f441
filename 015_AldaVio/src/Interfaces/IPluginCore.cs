namespace AldaVio.Interfaces
{
    public interface IPluginCore
    {
        /// <summary>
        /// Called every time the plugin is loaded
        /// </summary>
        void Load(IWorkspace ws);

        /// <summary>
        /// Called on AldaVio close
        /// </summary>
        void Unload(IWorkspace ws);

        /// <summary>
        /// Checked against the user's identity to decide whether the plugin may run.
        /// </summary>
        bool HasPermissionToRun(IWorkspace ws, Identity id);
    }
}
