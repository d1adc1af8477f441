/*
 * Builds and refreshes the project explorer tree and handles its toolbar actions. A refresh clears
 * the library and no-project branches and re-registers fixed entries. It then lists backup files
 * and brings the current project's drawings table in line with its folder. Last, it appends
 * drawing nodes for every related project. Folder walks recurse depth-first, creating each folder
 * node before its contents so children can attach to its Id. Leaf nodes carry a CommandInfo in Tag
 * for later actions to use.
 */
using System;
using System.Data;


using AldaVio.CommonPaths;
using AldaVio;
using AldaVio.Delegates;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;


namespace AldaVio
{
    public partial class ucProjectExplorer : DevExpress.XtraEditors.XtraUserControl
    {
        #region
        /// <summary>
        /// Walks one related project's folder tree. A .swp file gets a node only when that
        /// project's drawings table holds a row whose DrawingPath equals the file's full path.
        /// Files with no row are left out of the tree. A null connection returns before any node is
        /// added.
        /// </summary>
        private void AddDrawingNodes(string path, DevExpress.XtraTreeList.Nodes.TreeListNode parentNode, ProjectLocatorConnectionElement connection)
        {
            System.IO.DirectoryInfo folder, subFolder;
            DevExpress.XtraTreeList.Nodes.TreeListNode folderNode;
            System.IO.FileInfo file;
            DrawingsCollection drawings;
            Drawings drawing;
            DevExpress.XtraTreeList.Nodes.TreeListNode drawingNode;
            CommandInfo command;
            if (connection == null)
            {
                return;
            }

            folder = new System.IO.DirectoryInfo(path);
            System.IO.DirectoryInfo[] subFolders = folder.GetDirectories();
            for (int folderIndex = 0; folderIndex < subFolders.Length; folderIndex++)
            {
                subFolder = subFolders[folderIndex];
                // IndexOf is case-sensitive here, so "_BAK" and "_bak" folders and all their
                // subtrees are skipped, while a name such as "x_Bak" is still shown.
                if (subFolder.ToString().IndexOf("_BAK") < 0 && subFolder.ToString().IndexOf("_bak") < 0)
                {
                    // The node is appended before recursing, so the recursive call can attach this
                    // folder's children to its Id.
                    folderNode = tlProjectExplorer.AppendNode(new object[] { subFolder.ToString() }, parentNode.Id, 0, 1, -1);
                    folderNode.Tag = new DrawingFolderInfo(subFolder.FullName);
                    AddDrawingNodes(subFolder.FullName, folderNode, connection);
                }
            }

            System.IO.FileInfo[] files = folder.GetFiles("*.swp");
            for (int fileIndex = 0; fileIndex < files.Length; fileIndex++)
            {
                file = files[fileIndex];
                // A fresh collection per file, bound by name to the related project's connection,
                // makes the query run against that project's database.
                drawings = new DrawingsCollection();
                drawings.es.Connection.Name = connection.ConnectionElement.Name;
                drawings.Clear();
                drawings.Query.Where(drawings.Query.DrawingPath.Equal(file.FullName));
                // Load returns false when no row matches; when several rows share the path, only
                // the first one is used.
                if (drawings.Query.Load())
                {
                    drawing = (Drawings)drawings[0];
                    // Column values in order: name, a fixed "OpenedByOtherSwitch" marker, an empty
                    // cell, short name, long name, path; image index 35 for both states.
                    drawingNode = tlProjectExplorer.AppendNode(new object[] { drawing.DrawingName, "OpenedByOtherSwitch", string.Empty, drawing.DrawingShort, drawing.DrawingLong, drawing.DrawingPath }, parentNode.Id, 35, 35, -1);
                    command = new CommandInfo();
                    command.CommandLongName = "Opendrawingintab";
                    command.Args = new object[] { wsp, drawing.DrawingPath, true };
                    command.ExtraInfo = drawing;
                    drawingNode.Tag = command;
                }
            }
        }

        /// <summary>
        /// Mirrors AddDrawingNodes for the backup folder, with three differences: it does no folder
        /// filtering, it lists *.drw files, and it does no database lookup. Every file found gets a
        /// node whose Tag holds a restore command.
        /// </summary>
        private void AddBackupFileNodes(string path, DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            System.IO.DirectoryInfo folder, subFolder;
            DevExpress.XtraTreeList.Nodes.TreeListNode folderNode, fileNode;
            CommandInfo command;
            System.IO.DirectoryInfo[] subFolders;
            folder = new System.IO.DirectoryInfo(path);
            subFolders = folder.GetDirectories();
            int folderIndex;
            for (folderIndex = 0; folderIndex < subFolders.Length; folderIndex++)
            {
                subFolder = subFolders[folderIndex];
                folderNode = tlProjectExplorer.AppendNode(new object[] { subFolder.ToString() }, Convert.ToInt32(parentNode.Id), 0, 1, -1);
                AddBackupFileNodes(subFolder.FullName, folderNode);
            }
            System.IO.FileInfo[] files = folder.GetFiles("*.drw");

            for (int fileIndex = 0; fileIndex < files.Length; fileIndex++)
            {
                System.IO.FileInfo file = files[fileIndex];
                fileNode = tlProjectExplorer.AppendNode(new object[] { file.Name }, parentNode.Id, 28, 28, -1);
                // The restore command receives the workspace and the backup file's full path.
                command = new CommandInfo("CommandCaption_RestoreBackupFile", string.Empty, new object[] { wsp, file.FullName });
                fileNode.Tag = command;
            }
        }
        #endregion

        #region
        private void CustomizeColumnsClick(object sender, EventArgs e) => tlProjectExplorer.ColumnsCustomization();

        private void OpenProjectFolderClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (wsp.CurrentProjectLocation == null)
            {
                return;
            }
            System.Diagnostics.Process.Start(wsp.CurrentProjectLocation.ProjectPath);
        }

        private void ProjectInfoClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmProjectInfoGrid projectInfo;
            if (wsp.CurrentProjectLocation == null)
            {
                return;
            }
            projectInfo = new frmProjectInfoGrid(wsp);
            projectInfo.MdiParent = wsp.MainForm;
            projectInfo.Show();
        }

        private void RefreshClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) => RefreshNodes(false);

        /// <summary>
        /// Reads the user's "BypassCheck" setting, which defaults to "False". TryParse leaves
        /// bypass false for text it can't parse. For example, "True" skips the refresh entirely,
        /// while "yes" parses to false and the refresh runs.
        /// </summary>
        public void RefreshNodes()
        {
            string bypassSetting;
            bool bypass;

            bypass = false;
            bypassSetting = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "BypassCheck", false.ToString());
            bool.TryParse(bypassSetting, out bypass);
            RefreshNodes(bypass);
        }

        /// <summary>
        /// When bypass is true the tree is left exactly as it was.
        /// </summary>
        public void RefreshNodes(bool bypass)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode openDrawingNode;
            string backupPath;
            if (bypass)
            {
                return;
            }

            // With no project open, only the libraries branch is cleared and noProjectNode keeps
            // its children. Both events are still raised so that subscribers can repopulate their
            // parts of the tree.
            if (wsp.CurrentProjectLocation == null)
            {
                librariesNode.Nodes.Clear();
                if (projectNodesCleared != null)
                {
                    projectNodesCleared(this, new QueryProjectExplorerNodes(librariesNode, wsp));
                }
                if (queryProjectExplorerNodes != null)
                {
                    queryProjectExplorerNodes(this, new QueryProjectExplorerNodes(rootNode, wsp));
                }
                return;
            }

            // Explorer settings come from the project's "ProjectExplorer" folder and are loaded
            // before the project state is refreshed.
            ProjectExplorerSettings.Load(System.IO.Path.Combine(wsp.CurrentProjectLocation.ProjectPath, "ProjectExplorer"), wsp);
            wsp.RefreshProjectState();
            // Clearing both branches first keeps repeated refreshes from duplicating nodes.
            librariesNode.Nodes.Clear();
            noProjectNode.Nodes.Clear();
            if (projectNodesCleared != null)
            {
                projectNodesCleared(this, new QueryProjectExplorerNodes(librariesNode, wsp));
            }
            RegisterChildNode(Properties.Resources.LocalizationHelper.GetString("Pendingtransferdrawings"), "TransferDrawingProjectExplorerPending", noProjectNode, 33, 33);
            RegisterChildNode(Properties.Resources.LocalizationHelper.GetString("Backupfiles"), "RestoreBackupProjectExplorerBackup", noProjectNode, 33, 33);

            backupPath = (string)AldaVio.CommonPaths.Paths.GetSupportPath("Backup");
            AddBackupFileNodes(backupPath, noProjectNode);

            currentProjectNode = CreateProjectNodes((AldaVio.ProjectFileFunctions.ProjectLocatorFile)wsp.CurrentProjectLocation, librariesNode);
            // The project's drawings table is brought in line with its folder (drawings found on disk
            // added, missing ones dropped) before the drawing nodes are built from it.
            ScanForAndAddDrawings(GetProjectPath(wsp.CurrentProjectLocation), wsp);
            RemoveMissingDrawings(wsp);
            ScanDrawings((string)wsp.CurrentProjectLocation.ProjectPath, currentProjectNode);
            // The cached drawings collection is reloaded after the sync so it reflects rows that
            // were added or removed.
            wsp.DataAccess.DrawingsCollection.Clear();
            wsp.DataAccess.DrawingsCollection.LoadAll();

            // This node parents one branch per related project.
            openDrawingNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)tlProjectExplorer.AppendNode(new object[] { Properties.Resources.LocalizationHelper.GetString("Selectdrawingtoopen") }, librariesNode);
            wsp.DataAccess.RelatedProjectsCollection.LoadAll();
            // The loop runs only when the related projects table has rows, and then it iterates
            // the workspace's related connections.
            if (wsp.DataAccess.RelatedProjectsCollection.Count > 0)
            {
                foreach (ProjectLocatorConnectionElement connection in wsp.RelatedProjectsConnections)
                {
                    // currentProjectNode is overwritten here, so after the loop it points at the
                    // last related project's node rather than the current project's.
                    currentProjectNode = RegisterMainNode(connection, openDrawingNode);
                    AddDrawingNodes((string)connection.Plf.ProjectPath, currentProjectNode, connection);
                }
            }

            if (queryProjectExplorerNodes != null)
            {
                queryProjectExplorerNodes(this, new QueryProjectExplorerNodes(rootNode, wsp));
            }

            librariesNode.ExpandAll();
            // Connections are detached only after every query and every node addition above has
            // finished.
            wsp.DataAccess.DetackAllConnections();
        }

        /// <summary>
        /// On load the whole tree is expanded and in-place editing of nodes is enabled.
        /// </summary>
        private void ProjectExplorerLoad(object sender, EventArgs e)
        {
            AldaVio.CommonPaths.Paths.GetSupportPath("demo.aspx");
            tlProjectExplorer.ExpandAll();
            tlProjectExplorer.OptionsBehavior.Editable = true;
        }
        #endregion
    }
}
