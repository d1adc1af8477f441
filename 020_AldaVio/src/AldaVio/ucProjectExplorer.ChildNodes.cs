using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using AldaVio.Common;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio
{
	public partial class ucProjectExplorer : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Initializes project tree control.
		/// </summary>
		private void Initialize(string path)
		{
			string projectFilePath = null;
			#region Register Comm/Child Nodes

            // The root node has no cell values; every section node below hangs off it, so it must
            // be created before them.
            rootNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)tlProjectExplorer.AppendNode(null, null);
            trashNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)tlProjectExplorer.AppendNode(new object[] {xlate.TR("Trash")}, rootNode, 0, 1, -1);

            // This node holds a command name string, not a CommandInfo, unlike the nodes made by
            // RegisterChildNode.
            trashNode.Tag = "CommCommand_ShowTrash";

            // "Activate the project", "Open Project" and "Project Settings" all resolve to the
            // same broker command, so they run the same action.
            RegisterChildNode(xlate.TR("Activate the project"), "OpenProject", trashNode, 39, 39);
            RegisterChildNode(xlate.TR("New Project"), "NewProjectWizard", trashNode, 26, 26);
            RegisterChildNode(xlate.TR("Open Project"), "OpenProject", trashNode, 26, 26);
            RegisterChildNode(xlate.TR("Close Project"), "CloseActiveProject", trashNode, 26, 26);
            RegisterChildNode(xlate.TR("Project Settings"), "OpenProject", trashNode, 26, 26);
            RegisterChildNode(xlate.TR("New Folder"), "CommCommand_LibraryNewLibraryFolder", trashNode, 26, 26);
            RegisterChildNode(xlate.TR("Import Project"), "CommCommand_ImportProjectFromFile", trashNode, 26, 26);
            RegisterChildNode(xlate.TR("Empty Trash"), "CommCommand_EmptyTrash", trashNode, 26, 26);

            // "Libraries" is not passed through xlate.TR, so it shows untranslated in every
            // language.
            librariesNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)tlProjectExplorer.AppendNode(new object[] {"Libraries"}, rootNode, 0, 1, -1);
            noProjectNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)tlProjectExplorer.AppendNode(new object[] { xlate.TR("No active Project") }, rootNode, 0, 1, -1);

            RegisterChildNode(xlate.TR("Network Settings"), "CommCommand_ShowConnect", noProjectNode, 33, 33);
            RegisterChildNode(xlate.TR("Trash"), "CommCommand_ShowTrash", noProjectNode, 33, 33);

            // Drawings are scanned from the folder containing the path argument (a bare file name is
            // taken in the working folder).
            projectFilePath = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path));
            ScanDrawings(projectFilePath, noProjectNode);

            #endregion

        }
        /// <summary>
        /// Registers child nodes to the main tree.
        /// </summary>
        /// <param name="NodeDisplayText">Node display text</param>
        /// <param name="CommandName">Node's command. Should be a registered name on Command brocker</param>
        /// <param name="ParentNode">Parent node. Please send NULL value for Root</param>
        public TreeListNode RegisterChildNode(string NodeDisplayText, string CommandName, DevExpress.XtraTreeList.Nodes.TreeListNode ParentNode, int ImagelistIndex, int SelectedImageIndex)
        {

            // The trailing -1 is passed as the parent image index; each caller supplies its own
            // normal and selected image indexes.
            TreeListNode cNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)tlProjectExplorer.AppendNode(new object[] { NodeDisplayText},ParentNode,ImagelistIndex,SelectedImageIndex,-1);

            //Get the command from the command broker.
            CommandInfo ci = (CommandInfo)wsp.Commands[CommandName];
            //assign the command to the node.
            cNode.Tag = ci;

            return cNode;
        }

        /// <summary>
        /// Registers child nodes to the main tree.
        /// </summary>
        /// <param name="NodeDisplayText">Node display text</param>
        /// <param name="ParentNode">Parent node. Please send NULL value for Root</param>
        /// <param name="ci">Command assigned to the node</param>
        public TreeListNode RegisterChildNode(string NodeDisplayText, DevExpress.XtraTreeList.Nodes.TreeListNode ParentNode, int ImagelistIndex, int SelectedImageIndex,CommandInfo ci)
        {
            TreeListNode cNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)tlProjectExplorer.AppendNode(new object[] { NodeDisplayText},ParentNode,ImagelistIndex,SelectedImageIndex,-1);
            cNode.Tag = ci;

            return cNode;
        }

        /// <summary>
        /// UnRegisters child node from the tree.
        /// </summary>
        /// <param name="node">Node to unRegister.</param>
        public void UnregisterChildNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            int p;
            if(node != null)
            {
                // The node is looked up in the collection that holds it, top-level or under its parent.
                p = (node.Owner.IndexOf(node));
                if(p >= 0)
                    node.Owner.Remove(node);
            }
        }

		private void ScanDrawings(string path,TreeListNode ParentNode)
		{
			DirectoryInfo di = new DirectoryInfo(path);
            AldaVio.ProjectFile.DAL.DrawingsCollection drCollection;
            AldaVio.ProjectFile.DAL.Drawings dr;
            TreeListNode lNode;
            string fullPath;
			
			System.IO.DirectoryInfo[] dirs = di.GetDirectories();
			System.IO.FileInfo[] fl = di.GetFiles("*.dwg");

            foreach (System.IO.DirectoryInfo sd in dirs)
            {
                // A subfolder named exactly "sheets" is skipped with its whole subtree; the
                // comparison is case-sensitive.
                if (sd.ToString() != @"sheets")
                {
                    // Folders are appended before files, so under each parent the subfolders are
                    // listed first.
                    TreeListNode dirNode = (TreeListNode)tlProjectExplorer.AppendNode(new object[] { sd.ToString() }, ParentNode.Id, 0, 1, -1);
                    dirNode.Tag = new DrawingFolderInfo(sd.ToString());
                    ScanDrawings(sd.FullName, dirNode);
                }
            }
	
			foreach(System.IO.FileInfo  f in fl) 
			{
				CommandInfo cInfo ;
				// Besides the "*.dwg" filter, these names are dropped: default.dwg and
				// alertedprojectdrawing.dwg in any case, and names ending .dwl, .dwl2 or .dcl.
				if(f.ToString().ToLower() =="default.dwg" ||f.ToString().EndsWith(".dwl") || f.ToString().EndsWith(".dwl2")|| f.ToString().ToLower().EndsWith(".dcl") || f.ToString().ToLower() == "alertedprojectdrawing.dwg")
				{
					continue;
				}
				fullPath = f.FullName;
				//Check for drawing entry.
				drCollection = wsp.DataAccess.DrawingsCollection;
				drCollection.QueryReset();
				drCollection.Query.Where(drCollection.Query.DrawingPath == fullPath);
				
				// A file with no matching FullName row in the drawings table gets no node; the
				// match is by exact path.
				if(drCollection.Query.Load() ==false  || drCollection.Count==0)
					continue;

				// When several rows share a path, the one with the lowest ChildIndex is shown.
				drCollection.Sort = "ChildIndex";
				dr = drCollection[0];
                // Image 35 marks a checked-out drawing and 34 one that is not checked out.
                if (dr.CheckedOut == true)
                {
                    lNode = (TreeListNode)tlProjectExplorer.AppendNode(new object[] { dr.DrawingName, dr.DrawingPath, dr.CheckedOut, dr.DrawingShort, dr.CurrentRevision, dr.DrawingGUID }, ParentNode.Id, 35, 35, -1);
                }
                else
                {
                    lNode = (TreeListNode)tlProjectExplorer.AppendNode(new object[] { dr.DrawingName, dr.DrawingPath, dr.CheckedOut, dr.DrawingShort, dr.CurrentRevision, dr.DrawingGUID }, ParentNode.Id, 34, 34, -1);
                }
                cInfo = new CommandInfo();
                cInfo.CommandLongName = xlate.TR("Open Project Drawing");
                // The open command receives the owning object, the drawing GUID and the check-out
                // state as read during this scan.
                cInfo.Args = new object[] { wsp, dr.DrawingGUID, dr.CheckedOut};
                cInfo.ExtraInfo = dr;
                lNode.Tag = cInfo;

			}
		}
	}
}
