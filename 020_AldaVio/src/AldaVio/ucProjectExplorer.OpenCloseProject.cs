/*
 * Builds and tears down the Project Explorer tree for the workspace's current project. OpenProject
 * rebuilds the libraries branch from wsp.CurrentProjectLocation: the current project's folders,
 * its scanned drawings, a header node with one branch per related project connection, then the
 * recent-projects list and status captions. CloseProject runs in the reverse direction: it
 * optionally closes document windows, raises the project-changing event while the old location is
 * still set, clears the location and the tree, and re-initializes an empty tree. Both methods
 * share the wsp workspace and the currentProjectNode field, and both raise events so subscribers
 * can add or drop their own nodes.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

using AldaVio;
using AldaVio.Delegates;
using AldaVio.ProjectFileFunctions;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class ucProjectExplorer : XtraUserControl
    {
        #region Project level

        /// <summary>
        /// Used to open/load project in the workspace and create related nodes in the Project Explorer
        /// </summary>
        public void OpenProject(string Path)
        {
            // The libraries branch is emptied before the null check, so even a refused open leaves
            // it blank. Path is only tested against null; the tree is built from
            // wsp.CurrentProjectLocation.
            this.librariesNode.Nodes.Clear();
            if (Path == null)
            {
                XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(806576)));
                return;
            }

            Console.WriteLine(wsp.CurrentProjectLocation.ProjectPath + StringProtection.StringTable.Get(806654), wsp);
            // Loads wsp.RelatedProjectsConnections, which the loop further down walks.
            wsp.Commands.GetRelatedProjectsConnecitons(wsp);

            //append the current project nodes
            this.currentProjectNode = CreateProjectNodes(wsp.CurrentProjectLocation, this.librariesNode);
            // Drawings are scanned into the node returned by CreateProjectNodes, which is the
            // relations folder rather than the project node itself.
            ScanDrawings(wsp.CurrentProjectLocation.ProjectPath, this.currentProjectNode);
            if (this.currentProjectNode != null)
                this.currentProjectNode.Expanded = true;
            // Expands the whole libraries branch, including every folder CreateProjectNodes just
            // added.
            this.librariesNode.ExpandAll();

            // The header node for related projects is a sibling of the current project under
            // librariesNode, and it is added before any related branch is registered.
            TreeListNode root = this.tlProjectExplorer.AppendNode(new object[] { AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(806674)) }, this.librariesNode);
            wsp.DataAccess.RelatedProjectsCollection.LoadAll();

            // The collection is loaded and counted here, but the loop walks
            // RelatedProjectsConnections, loaded earlier by GetRelatedProjectsConnecitons; the
            // count only gates whether the loop runs.
            if (wsp.DataAccess.RelatedProjectsCollection.Count > 0)
            {
                foreach (ProjectLocatorConnectionElement rlf in wsp.RelatedProjectsConnections)
                {
                    // Each pass overwrites currentProjectNode, so after the loop it holds the node
                    // for the last connection, or the relations folder when there are none;
                    // CloseProject later hides whichever node that is.
                    this.currentProjectNode = RegisterMainNode(rlf, root);
                    AddDrawingNodes(
                       rlf.Plf.ProjectPath,
                       this.currentProjectNode,
                       rlf);
                }
            }

            // Raised after the tree is complete so subscribers can attach their own nodes under
            // rootNode.
            if (queryProjectExplorerNodes != null)
                queryProjectExplorerNodes(this, new QueryProjectExplorerNodes(this.rootNode, wsp));

            // The recent entry is the project file: the project path joined with the file name.
            if (wsp.CurrentProjectLocation != null)
                wsp.MainForm.AddMRUItem(
                    System.IO.Path.Combine(wsp.CurrentProjectLocation.ProjectPath, wsp.CurrentProjectLocation.FileName),
                    wsp.CurrentProjectLocation.ProjectName);

            // Rebuilds the recent-projects list from the MRU, so it includes the entry just added.
            FillRecentProjects(wsp.MainForm.GetMRUItems());

            // Puts the project name into the current-project combo box.
            this.imcboCurrProj.EditValue = wsp.CurrentProjectLocation.ProjectName;

            // This reads CurrentProjectLocation.ProjectName without the null check used above, so a null
            // project location throws here.
            wsp.MainForm.ProjectStatusItem.Caption =
                AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(806734)) + wsp.CurrentProjectLocation.ProjectName;
        }

        /// <summary>
        /// Used to close/unload a project in the workspace
        /// </summary>
        /// <param name="showWarnings">If true, the user is warned and the open document windows are closed</param>
        /// <returns>If project succeeded to close</returns>
        public bool CloseProject(bool showWarnings)
        {
            // Detects the start-up window so that a workspace showing only that window does not
            // trigger the warning.
            bool startUpOpen = false;
            foreach (Form f in wsp.MainForm.MdiChildren)
            {
                if (f is frmStartUp)
                    startUpOpen = true;
            }

            if (showWarnings)
            {
                // For example, one MDI child that is the start-up form gives true; a start-up form
                // plus one drawing gives false, so a warning is shown.
                bool onlyStartUp = wsp.MainForm.MdiChildren.Length == 1 && startUpOpen;
                if (!onlyStartUp && wsp.MainForm.MdiChildren.Length > 0)
                {
                    XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(806776)));

                    // MdiChildren returns an array, and it is captured before the loop, so closing
                    // forms does not disturb the iteration. Every child is closed, including the
                    // start-up form.
                    Form[] forms = wsp.MainForm.MdiChildren;
                    foreach (Form form in forms)
                        form.Close();
                }
            }

            // The event is raised before the location is cleared, so handlers receive the old
            // location and null as the new one.
            wsp.OnProjectChanging(new WCProjectChangingEventArgs(wsp.CurrentProjectLocation, null));
            wsp.CurrentProjectLocation = null;
            wsp.MainForm.ProjectStatusItem.Caption = string.Empty;

            //clear the project explorer nodes, then show the tree as it stands without a project
            this.tlProjectExplorer.Nodes.Clear();
            // Re-creates the base tree after Clear, with no project loaded.
            Initialize(StringProtection.StringTable.Get(805010));

            // Passes a null root because the project nodes no longer exist.
            if (projectNodesCleared != null)
                projectNodesCleared(this, new QueryProjectExplorerNodes(null, wsp));

            ShowNodeProperties(null);
            this.tlProjectExplorer.Refresh();

            if (this.currentProjectNode != null)
                this.currentProjectNode.Visible = false;

            // The method always reports success; no step here can veto the close.
            return true;
        }

        /// <summary>
        /// Shows the node's tag in the main window's property grid; null empties the grid.
        /// </summary>
        private void ShowNodeProperties(TreeListNode node)
        {
            // Clears the grid on close so it stops showing an object from the removed tree.
            wsp.MainForm.MainPropGrid.SelectedObject = node == null ? null : node.Tag;
        }

        private TreeListNode CreateProjectNodes(ProjectLocatorFile loc, TreeListNode parent)
        {
            // Anything other than a true CheckedOut value on the first ProjectInfo record,
            // including an empty collection, counts as not checked out.
            bool isCheckedOut = false;
            if (wsp.DataAccess.ProjectInfoCollection.Count > 0)
                isCheckedOut = ((esProjectInfo)((esProjectInfoCollection)wsp.DataAccess.ProjectInfoCollection)[0]).CheckedOut == true;

            TreeListNode projectNode;
            TreeListNode result;
            TreeListNode projElem;

            if (isCheckedOut)
            {
                // When checked out, a string-table prefix goes before the name; the project path
                // fills the sixth column in both branches.
                projectNode = this.tlProjectExplorer.AppendNode(
                    new object[] { StringProtection.StringTable.Get(806846) + loc.ProjectName, null, null, null, null, loc.ProjectPath },
                    parent);

                //append relations' folder
                result = this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(806880)), StringProtection.StringTable.Get(806940), projectNode, 0, 0);

                // The element folder's caption and key depend on whether the project uses a
                // file-based database.
                if (loc.UseFileBasedDatabase)
                    projElem = this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(806976)), StringProtection.StringTable.Get(807038), projectNode, 0, 0);
                else
                    projElem = this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807076)), StringProtection.StringTable.Get(807146), projectNode, 0, 0);
            }
            else
            {
                projectNode = this.tlProjectExplorer.AppendNode(
                    new object[] { loc.ProjectName, null, null, null, null, loc.ProjectPath },
                    parent);

                result = this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807184)), StringProtection.StringTable.Get(807220), projectNode, 0, 0);

                if (loc.UseFileBasedDatabase)
                    projElem = this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807256)), StringProtection.StringTable.Get(807294), projectNode, 0, 0);
                else
                    projElem = this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807332)), StringProtection.StringTable.Get(807378), projectNode, 0, 0);
            }

            // The element folder always receives the two children added at 173 and 176. The child
            // at 175 is added only when the project is not checked out.
            this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807416)), StringProtection.StringTable.Get(807434), projElem, 26, 26);
            if (!isCheckedOut)
                this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807482)), StringProtection.StringTable.Get(807514), projElem, 27, 27);
            this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807580)), StringProtection.StringTable.Get(807596), projElem, 26, 26);

            //if Project is not checked out the remaining elements are appended too
            if (!isCheckedOut)
            {
                // When not checked out, the element folder gets five more children (eight in all),
                // and the relations folder gets two.
                this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807642)), StringProtection.StringTable.Get(807684), projElem, 27, 27);
                this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807746)), StringProtection.StringTable.Get(807766), projElem, 26, 26);
                this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807802)), StringProtection.StringTable.Get(807828), projElem, 26, 26);
                this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807868)), StringProtection.StringTable.Get(807892), projElem, 26, 26);
                this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(807920)), StringProtection.StringTable.Get(807950), projElem, 26, 26);
                this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(808004)), StringProtection.StringTable.Get(808036), result, 36, 36);
                this.RegisterChildNode(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(808060)), StringProtection.StringTable.Get(808094), result, 37, 37);
            }

            // Returns the relations folder, not projectNode; OpenProject stores it as
            // currentProjectNode and scans drawings into it.
            return result;
        }
        #endregion
    }
}
