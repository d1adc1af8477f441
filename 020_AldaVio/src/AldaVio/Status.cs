namespace AldaVio
{
    /// <summary>
    /// State checks made before a form reads the global library (frmIncomingSignalTypes).
    /// </summary>
    public static class Status
    {
        /// <summary>True when the running workspace has its data access; caller names the asking method.</summary>
        public static bool DataAccessIsConnected(string caller)
        {
            return Workspace.Current != null && Workspace.Current.DataAccess != null;
        }
    }
}
