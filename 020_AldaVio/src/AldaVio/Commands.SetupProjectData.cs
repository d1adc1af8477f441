namespace AldaVio
{
    public partial class Commands
    {
        /// <summary>
        /// Points the project collections at the workspace's project connection and loads the
        /// project data (the data steps of OpenProject).
        /// </summary>
        public void SetupProjectData(Workspace ws)
        {
            ws.DataAccess.SetProjectCollectionsConnections(ws.CurrentProjectConnection);
            ws.DataAccess.ProjectDataLoadAll();
        }
    }
}
