using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using VectorDraw.Professional.ActionUtility;
using VectorDraw.Professional.UndoRedo;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;

using DevExpress.XtraEditors;

using AldaVio.Interfaces;
using AldaVio.CommonPaths;
using AldaVio.Translation;

namespace AldaVio
{
    #region Cables
    public partial class ucDrawCables : XtraUserControl, IGlobalDrawingSettingsChanged
    {
        // cables
        private void SearchSymbols(string startPath)
        {
            // A null start path means the scan begins at the cable support folder; recursive calls
            // always pass a real path.
            if (startPath == null)
            {
                startPath = CommonPaths.Paths.GetSupportPath(SymbolSubPaths.Cabcnec);
            }
            // The rest of this method needs the DirectoryInfo; GetDirectories throws if the folder
            // does not exist.
            DirectoryInfo rootPath = new DirectoryInfo(startPath);
            // retrieve the root folders within the navigated path
            DirectoryInfo[] rootFolders = rootPath.GetDirectories();

            // itterate through each folder
            foreach (DirectoryInfo folder in rootFolders)
            {
                // recursive search
                SearchSymbols(folder.FullName);
            }

            // only the known folders are added to the views
            if (rootPath.Name.ToLower() != xlate.TR("cables"))
            {
                // Folder names are lower-cased before the comparison, so a translation that
                // returns mixed case never matches and that folder is skipped.
                if (!(rootPath.Name.ToLower() == xlate.TR("templates") || rootPath.Name.ToLower() == xlate.TR("symbols")))
                    return;
            }

            // fill the listviews with groups
            listView2.Groups.Add(rootPath.Name, xlate.TR(rootPath.Name));
            // Groups are added only after the recursion returns, so subfolder groups are created
            // before their parent's. Groups are keyed by the folder name alone, so two folders
            // with the same name share one key, and Groups[name] returns the first of them.
            listView1.Groups.Add(rootPath.Name, xlate.TR(rootPath.Name));

            // only add to the prompt for the prompt folder
            bool PromptMode = false;
            if (rootPath.Name.ToLower() == xlate.TR("prompt"))
                PromptMode = true;

            // retrieve the cable templates from current folder
            FileInfo[] templatefiles = rootPath.GetFiles("*.vdcbl");
            // itterate through each cable file
            for (int i = 0; i < templatefiles.Length; i++)
            {
                // retrieve current file data
                FileInfo fileInfo = templatefiles[i];

                Image previewImage = OpenVDF.ConversionUtilities.OpenVdf_FilePreview(fileInfo.FullName);
                // if there was a problem reading the file, continue without adding the file to the template view
                if (previewImage == null)
                    continue;
                // add the preview image to the imagelist
                imageList2.Images.Add(fileInfo.FullName, previewImage);
                // add the item with the specified group.
                ListViewItem lvi = listView1.Items.Add(fileInfo.FullName, fileInfo.Name, fileInfo.FullName);
                lvi.Group = listView1.Groups[rootPath.Name];
            }

            // these files are added to both views
            FileInfo[] cablefiles = rootPath.GetFiles("*.cbl");
            for (int i = 0; i < cablefiles.Length; i++)
            {
                FileInfo fileInfo = cablefiles[i];

                Image previewImage = OpenVDF.ConversionUtilities.OpenVdf_FilePreview(fileInfo.FullName);
                // if there was a problem reading the file, continue without adding the file to the cable view
                if (previewImage == null)
                    continue;
                // The full path is the key for both image lists and both list views, so each item
                // finds its preview under the same key it was added with.
                var key = fileInfo.FullName;
                // add the preview image to the imagelist
                imageList2.Images.Add(key, previewImage);
                // add the item to the listview
                ListViewItem lvi = listView1.Items.Add(key, fileInfo.Name, key);
                lvi.Group = listView1.Groups[rootPath.Name];

                imageList1.Images.Add(key, previewImage);
                ListViewItem WTRlvi = listView2.Items.Add(key, fileInfo.Name, key);
                WTRlvi.Group = listView2.Groups[rootPath.Name];
            }

            FileInfo[] symbolfiles = rootPath.GetFiles("*.wtr");
            for (int i = 0; i < symbolfiles.Length; i++)
            {
                FileInfo fileInfo = symbolfiles[i];

                // only add to the prompt when the folder is the prompt folder (specified by the PromptMode variable)
                if (PromptMode) comboBoxEdit1.Properties.Items.Add(fileInfo);

                Image previewImage = OpenVDF.ConversionUtilities.OpenVdf_FilePreview(fileInfo.FullName);
                if (previewImage == null)
                    continue;
                imageList1.Images.Add(fileInfo.FullName, previewImage);
                ListViewItem WTRlvi = listView2.Items.Add(fileInfo.FullName, fileInfo.Name, fileInfo.FullName);
                WTRlvi.Group = listView2.Groups[rootPath.Name];
            }
        }

        private void tilListView1_DragEnter(object sender, ItemDragEventArgs e)
        {
            frmDraw frm = null;

            //  this is so that you can use it with the cablebrowser
            if (((Form)parentform).ActiveMdiChild == null) return;

            // Only a drawing window can take the drop; any other MDI child ends the drag here.
            if (((Form)parentform).ActiveMdiChild is frmDraw)
                frm = (frmDraw)((Form)parentform).ActiveMdiChild;
            if (frm == null) return;

            DraggingItem = (ListViewItem)e.Item;
            listView2.Cursor = Cursors.No;

            // auto connect terminal
            frm.dynamicDrawHelper.Mode = DynamicDrawHelper.DrawType.wcAutoPlaceDestSys;
            frm.dynamicDrawHelper.AutoPlaceSrcSysBlockName = DraggingItem.Name;
            // set dynamic prompt
            frm.dynamicDrawHelper.AutoPlaceDestDist = (double)spinEdit11.Value;

            gPoint startPoint = null;
            // Ortho mode is turned off so the picked start point is not snapped to an axis.
            frm.vdScrollableControl1.BaseControl.ActiveDocument.OrthoMode = false;
            frm.vdScrollableControl1.BaseControl.ActiveDocument.ActiveLayOut.ActionUtility.getUserRefPoint(
                new gPoint(0, 0),
                out startPoint);

            // The source block name only drives the dynamic preview during the point pick, so it
            // is cleared right after, before the cancel check, and a cancelled pick does not leave
            // it set.
            frm.dynamicDrawHelper.AutoPlaceSrcSysBlockName = "";

            // the user cancelled the point selection
            if (startPoint == null)
            {
                frm.dynamicDrawHelper.Mode = DynamicDrawHelper.DrawType.wcDrawNone;
                return;
            }

            // The cable and the inserted block are grouped, so one undo removes both.
            frm.vdScrollableControl1.BaseControl.ActiveDocument.UndoHistory.StoreUndoGroup(true, "InsertCable");

            // The cable runs horizontally to the right by the default length, e.g. start (10, 5)
            // with length 20 gives an end of (30, 5).
            gPoint point = new gPoint(startPoint.x + (double)spinEdit11.Value, startPoint.y);

            DrawCableFunctions dcf = new DrawCableFunctions(workspace);
            // Events are frozen so the four property changes below do not each raise a change
            // notification; they are released once all are set.
            cableInfo.FreezePropertyChangedEvent(true);
            cableInfo.CableRelationship = DrawCableInfo.CableRelationships.OneToOne;
            cableInfo.EndPoint = point;
            cableInfo.StartPoint = startPoint;
            cableInfo.CableBubbleDrawMode = DrawCableInfo.CableBubbleDrawModes.Normal;
            cableInfo.FreezePropertyChangedEvent(false);

            vdPolyline polyline1 = (vdPolyline)dcf.DrawCableEx(xlate.TR("Cable"), cableInfo, null, null, workspace.ActiveDrawing);

            // The polyline gets a document before setDocumentDefaults, which needs a document to
            // take its defaults from, and before it is added to the layout.
            polyline1.SetUnRegisterDocument(workspace.ActiveDrawing);
            polyline1.setDocumentDefaults();
            workspace.ActiveDrawing.ActiveLayOut.Entities.AddItem(polyline1);
            polyline1.Invalidate();

            // insert the dragged block at the end of the cable
            string blockName = Path.GetFileNameWithoutExtension(DraggingItem.Name);
            frm.vdScrollableControl1.BaseControl.ActiveDocument.CommandAction.CmdInsert(blockName, point, 1d, 1d, 0d);

            // For a .vdcbl template only the inserted block should stay visible, so the temporary
            // cable's vertices are removed; the emptied polyline stays in the layout.
            if (DraggingItem.Name.ToLower().EndsWith(".vdcbl"))
            {
                polyline1.VertexList.RemoveAll();
                polyline1.Update();
            }

            frm.vdScrollableControl1.BaseControl.ActiveDocument.UndoHistory.StoreUndoGroup(false, "InsertCables");
            frm.dynamicDrawHelper.Mode = DynamicDrawHelper.DrawType.wcDrawNone;
        }

        void listView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
        }

        void listView2_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            
        }
    }
    #endregion
}
