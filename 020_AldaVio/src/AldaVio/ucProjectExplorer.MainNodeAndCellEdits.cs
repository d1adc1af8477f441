/*
 * Builds the project branch of the explorer tree and handles inline renames of drawing and folder
 * nodes. RegisterMainNode appends a project node with a translated Drawings folder, and two
 * subfolders whose tags hold a CommandInfo with a method name and its arguments. The cell-change
 * handler picks its path from the node tag. A CommandInfo tag is treated as a drawing, which is
 * renamed on disk and in the database, can be re-referenced in other drawings, and has its cable
 * sheet names updated. A DrawingFolderInfo tag is treated as a folder, which is moved on disk
 * before its drawings are updated.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EntitySpaces.Interfaces;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using AldaVio.Common;
using AldaVio.Delegates;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraLayout.Utils;

namespace AldaVio
    {
      public partial class ucProjectExplorer : DevExpress.XtraEditors.XtraUserControl
    {

        
        #region Private Methods

        /// <summary>
        /// Returns the new project node so the caller can add more under it; the two subfolders sit
        /// under Drawings, not directly under the project.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode RegisterMainNode(AldaVio.ProjectFileFunctions.ProjectLocatorConnectionElement project, DevExpress.XtraTreeList.Nodes.TreeListNode topNode)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode projectNode;
            CommandInfo cmdInfo;
            DevExpress.XtraTreeList.Nodes.TreeListNode drawingsFolderNode;
            DevExpress.XtraTreeList.Nodes.TreeListNode childNode;

            // The six values fill the tree columns in order, with the project name first, the
            // project path last and four empty columns between.
            projectNode = this.tlProjectExplorer.AppendNode(new object[] { project.Plf.ProjectName, null, null, null, null, project.Plf.ProjectPath }, topNode);

            drawingsFolderNode = RegisterChildNode(AldaVio.Translation.xlate.TR("Drawings"), "RegisterDrawingsFolder", projectNode, 0, 0);

            childNode = RegisterChildNode(AldaVio.Translation.xlate.TR("BOM's"), "RegisterBOMsFolder", drawingsFolderNode, 38, 38);
            // The tag carries the method name and its arguments, the workspace first and the
            // project second, so each folder node holds what is needed to fill it.
            cmdInfo = new CommandInfo();
            cmdInfo.MethodName = "RegisterBOMsFolder";
            cmdInfo.Args = new object[] { this.wsp, project };
            childNode.Tag = cmdInfo;

            childNode = RegisterChildNode(AldaVio.Translation.xlate.TR("Physical Connectivity"), "RegisterPhysicalConnectivityFolder", drawingsFolderNode, 38, 38);
            cmdInfo = new CommandInfo();
            cmdInfo.MethodName = "RegisterPhysicalConnectivityFolder";
            cmdInfo.Args = new object[] { this.wsp, project };
            childNode.Tag = cmdInfo;

            return projectNode;
        }

        /// <summary>
        /// Writes the event text to the main form's command line; the rename handler subscribes it
        /// to the utilities' SBMessage event.
        /// </summary>
        void DataAccessObject_ErrorMessage(object sender, AldaVio.Delegates.WCGenericEventArgs e)
        {
            this.wsp.MainForm.CommandLine.WriteLine(e.Value);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs after a cell edit is committed, with e.Value holding the new text for a drawing or
        /// a folder.
        /// </summary>
        void tlFileTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            DrawingFolderInfo di;
            CommandInfo cmd;
            AldaVio.ProjectFile.DAL.Drawings dl;
            AldaVio.ProjectFile.DAL.Drawings renamed;
            string oldName;
            string newName;
            Utilities util;
            string failedFiles;
            string caption;
            string message;
            AldaVio.ProjectFile.DAL.CablesCollection cablesCollection;

            if (e.Node.Tag is CommandInfo) //Drawings
            {
                cmd = (CommandInfo)e.Node.Tag;
                dl = (AldaVio.ProjectFile.DAL.Drawings)cmd.ExtraInfo;
                // The collection is reloaded so the lookup sees current rows; cmd.Args[1] holds
                // the drawing key, while dl keeps the old name and path.
                this.wsp.DataAccess.DrawingsCollection.LoadAll();
                renamed = (AldaVio.ProjectFile.DAL.Drawings)this.wsp.DataAccess.DrawingsCollection.FindByPrimaryKey(cmd.Args[1].ToString());

                // If the record is gone, the node text goes back to the old name and nothing is
                // changed on disk.
                if (renamed == null)
                {
                    this.wsp.ShowErrorMessage(AldaVio.Translation.xlate.TR("The drawing could not be found."));
                    e.Node.SetValue(0, dl.DrawingName);
                    return;
                }

                oldName = dl.DrawingPath;
                // The new path comes from swapping the old name for the new one inside the old
                // path, for example C:\P\A1.vcd with A1 renamed to B2 gives C:\P\B2.vcd.
                renamed.DrawingPath = dl.DrawingPath.Replace(dl.DrawingName, e.Value.ToString());
                renamed.DrawingName = e.Value.ToString();
                EventLogging.DrawingEventLog.LogDrawingEvent(renamed, e.Column.FieldName.ToString(), EventLogging.DrawingEventLog.DrawingEvents.Rename, new object[] { e.Value });
                try
                {
                    // The drawing record held in the tag gives the current full path of the
                    // drawing file, the source of the move.
                    File.Move(oldName, renamed.DrawingPath);
                    e.Node.SetValue("Path", renamed.DrawingPath);
                }
                catch (Exception ex)
                {
                    this.wsp.ShowErrorMessage(ex.Message);
                    // On a failed move the node text is reset to the old drawing name, and the
                    // pending name and path changes are discarded before the save below.
                    e.Node.SetValue(0, dl.DrawingName);
                    renamed.RejectChanges();
                }
                // The save runs on both paths; after a rejected change it writes the record's
                // original values.
                renamed.Save();

                // The tag is updated so a later rename of this node starts from the new path and
                // the reloaded record; the open command reads the drawing GUID from cmd.Args[1].
                cmd.Args[1] = renamed.DrawingGUID;
                cmd.ExtraInfo = renamed;
                e.Node.Tag = cmd;
                // Both names are cut down to bare file names, the form passed to the
                // re-referencing and compared with cable sheets.
                newName = Path.GetFileName(renamed.DrawingPath);
                oldName = Path.GetFileName(oldName);

                message = AldaVio.Translation.xlate.TR("Do you want to update the references to this drawing in the other drawings?");
                caption = AldaVio.Translation.xlate.TR("Please Confirm");
                if (DialogResult.Yes == MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo))
                {
                    util = new Utilities(this.wsp);
                    util.SBMessage += new AldaVio.Delegates.WCGenericEventHandler(DataAccessObject_ErrorMessage);
                    // Failures come back as one newline-separated string, and each non-empty line
                    // is written to the command line.
                    failedFiles = util.ReReferencePointersInAllDrawings(oldName, newName);
                    if (!string.IsNullOrEmpty(failedFiles))
                    {
                        string[] all = failedFiles.Split(new char[] { '\n' });
                        for (int n = 0; n < all.Length; n++)
                        {
                            if (!string.IsNullOrEmpty(all[n]))
                                this.wsp.MainForm.CommandLine.WriteLine(all[n]);
                        }
                    }
                }
                // The command line is reset whether or not the user chose to update references.
                this.wsp.MainForm.CommandLine.InitCommandLine();

                cablesCollection = new AldaVio.ProjectFile.DAL.CablesCollection();
                // Binding the collection to the current project's connection name makes the query
                // run against that project's database.
                cablesCollection.es.Connection.Name = this.wsp.CurrentProjectConnection.Name;

                cablesCollection.Query.Where(cablesCollection.Query.Sheet == oldName);
                // Load reports whether any rows matched, and only then is every cable on the old
                // sheet given the new name and saved in one call.
                if (cablesCollection.Query.Load())
                {
                    foreach (AldaVio.ProjectFile.DAL.Cables cable in cablesCollection)
                    {
                        cable.Sheet = newName;
                    }
                    cablesCollection.Save();
                }
            }
            else if (e.Node.Tag is DrawingFolderInfo) //Folders
            {
                di = e.Node.Tag as DrawingFolderInfo;
                // The folder name is split off at the last backslash, for example C:\P\Old renamed
                // to New gives oldfolderName Old and newFolderPath C:\P\New.
                int slashIndex = di.Path.LastIndexOf(@"\");
                string oldfolderName = di.Path.Substring(slashIndex + 1);
                DirectoryInfo oldf = new DirectoryInfo(di.Path);
                string newFolderPath = System.IO.Path.Combine(di.Path.Substring(0, slashIndex), e.Value.ToString());
                try
                {
                    // The tag path and the folder's drawings are updated only after the directory
                    // move succeeds, and a failure resets the node text to the old folder name.
                    oldf.MoveTo(newFolderPath);
                    di.Path = newFolderPath;
                    e.Node.Tag = di;
                    DrawingFolderFunctions.UpdateFolderDrawings(di.Path, this.wsp);
                    this.wsp.RefreshDrawings();
                }
                catch (Exception ex)
                {
                    this.wsp.ShowErrorMessage(ex.Message);
                    e.Node.SetValue(0, oldfolderName);
                }
                // The drawings collection is saved whether or not the move succeeded.
                this.wsp.DataAccess.DrawingsCollection.Save();
            }
        }

        void tlFileTree_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
        }

        void tlFileTree_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
        }

        void tlFileTree_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        /// <summary>
        /// Reads the node stored under its type name in the drag data; the as cast yields null when
        /// no such node is present.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode GetDragNode(System.Windows.Forms.IDataObject data)
        {
            return data.GetData("DevExpress.XtraTreeList.Nodes.TreeListNode") as DevExpress.XtraTreeList.Nodes.TreeListNode;
        }
        #endregion
    }
}
