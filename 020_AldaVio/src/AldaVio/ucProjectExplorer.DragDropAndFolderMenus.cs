using System;
using AldaVio.Properties;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using AldaVio.ProjectFile.DAL;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Localization;
using System.Data.Sql;
using System.Data;

namespace AldaVio
{
    public partial class ucProjectExplorer : DevExpress.XtraEditors.XtraUserControl

    {

        private void trlFiles_DragDrop(object sender, DragEventArgs e)
        {
            AldaVio.ProjectFile.DAL.Drawings myDrawing;

            TreeListNode myDropToNode;//the node to which the dragable node is to be dropped.


            List<AldaVio.ProjectFile.DAL.Drawings> DrawingsList;

            #region Validate the dragged node

            TreeList tmpTrlFiles = (TreeList)sender;
            if (tmpTrlFiles == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }



            TreeListNode trlSourceNode;
            //Only a node of a tree list can be dropped here
            System.Windows.Forms.IDataObject MyIDataObject = (System.Windows.Forms.IDataObject)e.Data;
            // Only a TreeListNode payload is accepted. Data from other sources yields null and the
            // drop is refused.
            trlSourceNode = (TreeListNode)MyIDataObject.GetData(typeof(TreeListNode));
            if (trlSourceNode == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }




            //========== Check that the element being dropped is a drawing ============
            CommandInfo tmpCommand = trlSourceNode.Tag as CommandInfo;
            if (tmpCommand == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // Both folder nodes and drawing nodes can carry tags, but only a CommandInfo whose
            // GUID holds a Drawings object is movable.
            myDrawing = tmpCommand.ExtraInfo as AldaVio.ProjectFile.DAL.Drawings;
            if (myDrawing == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            Utilities myUtilities = new AldaVio.Utilities(wsp);


            //Check which Drawings are opened
            DrawingsList = myUtilities.GetOpenDrawingsList();
            //check if the Drawing being moved is opened
            foreach (AldaVio.ProjectFile.DAL.Drawings drw in DrawingsList)
            {
                // Open drawings are matched by path. An open drawing cannot be moved, and the
                // command line tells the user why.
                if (drw.DrawingPath == myDrawing.DrawingPath)
                {   
                //Set the command Line accordingly
                ((frmMain)wsp.MainForm).CommandLine.Text = Resources.frmMain_ucProjectExplorer_trlFiles_DragDrop_CommandLine;
                    
                    //desable dragdrop
                    e.Effect = DragDropEffects.None;

                //Cancel operation
                return;

                }
            }

            #endregion


            //Variables used for Dragdrop event types
            DrawingFolderInfo myNodeFolderInfo;
            System.IO.FileInfo myDrawingFileInfo;
            AldaVio.ProjectFile.DAL.Drawings myDrawingNewFolder;


            // Target of Drop Operation
            myDropToNode = tlProjectExplorer.CalcHitInfo(tlProjectExplorer.PointToClient(new Point(e.X, e.Y))).Node;

            //If the new destination is not a Folder, 
            // the file cannot be dropped and the operation will be cancelled
            if (myDropToNode == null || !(myDropToNode.Tag is DrawingFolderInfo))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            //Create files and directories for source and destination.
            myNodeFolderInfo = myDropToNode.Tag as DrawingFolderInfo;
            if (myNodeFolderInfo == null)
            {
                return;
            }
            // This FileInfo is built from the path held before the move. The database row gets the
            // new path only after the file has been moved.
            myDrawingFileInfo = new System.IO.FileInfo(myDrawing.DrawingPath);

            try
            {
                //Reload the database so that the drawing is looked up in its current state.
                wsp.DataAccess.DrawingsCollection.LoadAll();

                // The drawing is looked up again after LoadAll, so the object returned is a
                // different row instance from the one held in the node's tag.
                myDrawingNewFolder = wsp.DataAccess.DrawingsCollection.FindByPrimaryKey(myDrawing.DrawingGUID.Value) as AldaVio.ProjectFile.DAL.Drawings;
                if (myDrawingNewFolder == null)
                {
                    MessageBox.Show(this, "The drawing could not be found in the project database.");
                    e.Effect = DragDropEffects.None;
                    return;
                }


                //Physically move the file
                myDrawingFileInfo.MoveTo(Path.Combine(myNodeFolderInfo.Path, Path.GetFileName(myDrawing.DrawingPath)));

                //Database Action ========================
                //set Folder for ExtraInfo
                myDrawingNewFolder.DrawingPath = Path.Combine(myNodeFolderInfo.Path, Path.GetFileName(myDrawing.DrawingPath));
                // Saving through the row's own collection writes the new DrawingPath for the
                // reloaded row.
                myDrawingNewFolder.Collection.Save();




                //Set the value and the tag of the dragged node to the reloaded drawing because it is 
                //a different DataBase Row!!
                trlSourceNode.SetValue("Value", myDrawingNewFolder.DrawingName);
                // The tag is pointed at the reloaded row so later operations on this node use the
                // saved instance rather than the stale one.
                tmpCommand.ExtraInfo = myDrawingNewFolder;

                //Reload Treelist
                tlProjectExplorer.Refresh();
            }


            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

                return;
            }

        }
        

        private void RenameItemMenuEvent(object sender, ItemClickEventArgs e)
        {

        }

        private void DeleteItemMenuEvent(object sender, System.EventArgs e)
        {
            TreeListNode mySelectedNode = tlProjectExplorer.FocusedNode;;

            if (mySelectedNode == null)
            {
                return;
            }
            
            if (!(mySelectedNode.Tag is CommandInfo))
            { 
                return; 
            }
            
            // This cast cannot fail because the tag type was checked just above.
            CommandInfo myCInfo =    (CommandInfo)(mySelectedNode).Tag;
            AldaVio.ProjectFile.DAL.Drawings myDrawTemp =         myCInfo.ExtraInfo as AldaVio.ProjectFile.DAL.Drawings;
            if (myDrawTemp == null)
            {
                return;
            }
    
            // The user must answer Yes, or nothing is deleted from disk or the database.
            if (MessageBox.Show(this,
                        String.Concat("Delete: ", 
                        myDrawTemp.DrawingName,
                    "Are you sure you want to delete this drawing?"
                    ),
                "Delete Drawing",
                    MessageBoxButtons.YesNo
                    ) != DialogResult.Yes)
            {
                return;
            }

            FileInfo myDrawingFileInfo = new System.IO.FileInfo(myDrawTemp.DrawingPath);
            try
            {
                
                myDrawingFileInfo.Delete();



                // The parent is captured before the row is deleted so the node can be detached
                // from its folder afterwards.
                TreeListNode myFolder = mySelectedNode.ParentNode;

                //Delete from the Database
                myDrawTemp.MarkAsDeleted();
                // The row is marked deleted, then saved, so the deletion reaches the project
                // database.
                myDrawTemp.Collection.Save();

                myFolder.Nodes.Remove(mySelectedNode);

                //Refresh the Project
                wsp.bSelectionInfoDirty = true;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        private void SetContextMenu(object sender, DevExpress.XtraTreeList.TreeListMenuEventArgs e)
        {

        }
        private void TrlFiles_FilterNode(object sender, DevExpress.XtraTreeList.FilterNodeEventArgs e)
        {

        }



        private void AddContextMenu_Click(object b, EventArgs c)
        {

        }

        private void RefreshTreelist_Click(object b, EventArgs c)
        {
            // Refreshing here only expands every node. It does not reload folders from disk.
            tlProjectExplorer.ExpandAll();
        }


        private void NewFolderCreateMenuEvent(object sender, EventArgs e)
        {
            TreeListNode node = null;
            DrawingFolderInfo info;
            DirectoryInfo directoryInfo;
            String sNewPath;

            //Check that we are in a correct node
            if (tlProjectExplorer.FocusedNode.Tag is DrawingFolderInfo)
            {
                //Retrieve a valid Folder Info Object to extract the Path
                info = tlProjectExplorer.FocusedNode.Tag as DrawingFolderInfo;
                if (info == null)
                {
                    return;
                }

                //The folder of the focused node must exist on disk
                if (!Directory.Exists(info.Path))
                {
                    return;
                }

                try
                {
                    //Call the create derectory function
                    sNewPath = CreateDirectory(info.Path,
                    Resources.CreateDirecory_new_Folder);



                    //Create the New Folder
                    directoryInfo = Directory.CreateDirectory(Path.Combine(info.Path, sNewPath));



                    // The new node is added as a child of the focused folder node, labelled with
                    // the unique name.
                    node = tlProjectExplorer.AppendNode(new object[] { sNewPath }, tlProjectExplorer.FocusedNode.Id, 0, 1, -1);
                    // The new node is tagged as a folder so that drawings can be dropped onto it.
                    node.Tag = new DrawingFolderInfo(directoryInfo.FullName);



                    // Focus is moved to the new node before the rename call, so the new folder is
                    // the one focused.
                    tlProjectExplorer.FocusedNode = node;

                    //call Rename
                    RenameItemMenuEvent(null, null);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());

                }
            }
        }


        //########## Create Directory in treelist given a path #################
        private string CreateDirectory(string myPath, string myFolderName)
        {
            #region Create Directory

            int iFolder1;
            int iFolder2;
            iFolder1 = 0;
            // iFolder2 holds the suffix being replaced, and iFolder1 holds the one replacing it.
            iFolder2 = iFolder1;

            // The loop only ends on a name with no existing directory under myPath. The returned
            // value is a bare folder name, not a full path.
            while (Directory.Exists(Path.Combine(myPath, myFolderName)))
            {
                // Numbering example: if "New Folder" exists, the first pass gives "New Folder 0".
                // If that exists too, the name now ends in " 0", so the counter goes to 1 and " 0"
                // becomes " 1", giving "New Folder 1". This repeats until a name is not on disk.
                if (!myFolderName.EndsWith(" " + iFolder1.ToString()))
                {
                    //Number the folder name
                    myFolderName = myFolderName + " " + iFolder1.ToString();
                }
                else
                {
                    iFolder2 = iFolder1;
                    iFolder1 = iFolder1 + 1;


                    myFolderName =
                        myFolderName.Replace(" " + iFolder2.ToString(), " " + iFolder1.ToString());
                }
            }

            return myFolderName;

            #endregion

        }

    }
}
