/*
 * Builds the equipment library's shape lists by walking a symbol folder tree on disk.
 * LoadAllDevices recursively collects .vdml files from folders named Equipment into _stockShapes.
 * PrepareTreeView recursively adds a tree node per subfolder under one shared root node, collects
 * the .vdml files of every folder into _legacyShapes, and binds both lists to their grids.
 * Focusing a legacy shape row pushes its path into the property grid and, unless suppressed or
 * switched off, refreshes the preview. The CopyData overloads copy selected pin rows between the
 * input and output collections, turning the preview off first and refreshing the pin grids last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CSScriptLibrary;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using VectorDraw.Actions;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using WinMsgMannager;
using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    ///  view symbologies
    /// </summary>
    public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Loads all devices
        /// </summary>
        /// <param name="Path"></param>
        private void LoadAllDevices(string Path)
        {
            // Null marks the top-level call; recursive calls always pass a full folder name, so
            // the default library path is resolved only once.
            if (Path == null)
            {
                Path = CommonPaths.Paths.GetSupportPath(@"WCCSymbols\VectorDrawShapesLib");
            }

            DirectoryInfo dirInfo = new DirectoryInfo(Path);
            // Subfolders are scanned before this folder's own files, so deeper Equipment folders
            // add their files to the list first.
            foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
            {
                DirectoryInfo d = subDir;
                LoadAllDevices(d.FullName);
            }
            int i;
            // Only folders named "Equipment" contribute files, matched case-insensitively either
            // to the translated word or to the English one. Other folders are only walked
            // through.
            if (string.Equals(dirInfo.Name.ToLower(), xlate.TR("Equipment").ToLower()) || dirInfo.Name.ToLower() == "Equipment".ToLower())
            {
                var files = dirInfo.GetFiles("*.vdml");
                for (i = 0; i <= files.Length - 1; i++)
                {
                    var fileInfo = files[i];
                    ShapeFileInfo shapeInfo = new ShapeFileInfo();
                    Image shapeImage = null;
                    try
                    {
                        // Any failure to load the file as an image is swallowed, and the shape
                        // gets the default image instead of stopping the scan.
                        shapeImage = Image.FromFile(fileInfo.FullName);
                    }
                    catch
                    {
                        shapeImage = null;
                    }
                    if (shapeImage != null)
                    {
                        shapeInfo.ShapeImage = shapeImage;
                    }
                    else
                    {
                        shapeInfo.ShapeImage = GetDefaultShapeImage();
                    }
                    shapeInfo.Path = fileInfo.FullName;
                    shapeInfo.Folder = fileInfo.Directory.Name;
                    // _stockShapes accumulates across all recursive calls and is not cleared here,
                    // so a second top-level call appends the same files again.
                    _stockShapes.Add(shapeInfo);
                }
            }


        }
        /// <summary>
        /// Prepare the Tree Nodes. If the node belongs to the VDF then it will have a parent node assigned to it
        /// </summary>
        /// <param name="Path"></param>
        private void PrepareTreeView(string Path)
        {
            // The bindings are set at the start of every recursive call, not only the outermost
            // one.
            stockShapeFilesBindingSource.DataSource = _stockShapes;
            stockShapeFilesGridControl.DataSource = stockShapeFilesBindingSource;

            if (Path == null)
            {
                // Only the top-level call creates _shapesRootNode, so every subfolder node is
                // registered against this single root.
                Path = System.IO.Path.Combine(CommonPaths.Paths.GetSupportPath(@"WCCSymbols\VectorDrawShapesLib"), "Presets.30");
                _shapesRootNode = tlEquipment.AppendNode(null, null);
            }

            DirectoryInfo dirInfo = new DirectoryInfo(Path);
            foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
            {
                DirectoryInfo d = subDir;
                // Each subfolder is registered with its parent folder's name before recursing into
                // it, so a folder's node exists before the nodes of its children.
                RegisterChildNode(d.Parent.Name, d.Name, _shapesRootNode, 7, 12, tlEquipment);
                PrepareTreeView(d.FullName);
            }

            // Unlike LoadAllDevices, every folder visited contributes its .vdml files here, not
            // only folders named Equipment.
            var files = dirInfo.GetFiles("*.vdml");
            for (int i = 0; i < files.Length; i++)
            {
                var fileInfo = files[i];
                ShapeFileInfo shapeInfo = new ShapeFileInfo();
                Image shapeImage = null;
                try
                {
                    shapeImage = Image.FromFile(fileInfo.FullName);
                }
                catch
                {
                    shapeImage = null;
                }
                if (shapeImage != null)
                {
                    shapeInfo.ShapeImage = shapeImage;
                }
                else
                {
                    shapeInfo.ShapeImage = GetDefaultShapeImage();
                }
                shapeInfo.Path = fileInfo.FullName;
                shapeInfo.Folder = fileInfo.Directory.Name;
                _legacyShapes.Add(shapeInfo);
            }

            // This is reassigned after each level's files are added, and the outermost call
            // finishes last, so the grid ends up bound to the complete list.
            legacyShapesBindingSource.DataSource = _legacyShapes;
            legacyShapesGridControl.DataSource = legacyShapesBindingSource;
        }

        #region Events

        private void layoutControl4_Resize(object sender, EventArgs e)
        {
        }

        private void gridView2_FocusedRowChanged(object sender, EventArgs e)
        {
            // This requires the property grid to hold a DisplayPropertyInfo and the current
            // binding item to be a ShapeFileInfo; otherwise the casts throw.
            DisplayPropertyInfo display = (DisplayPropertyInfo)equipmentLibraryLookPropertyGrid.SelectedObject;
            ShapeFileInfo info = (ShapeFileInfo)legacyShapesBindingSource.Current;
            display.ShapePath = info.Path;
            equipmentLibraryLookPropertyGrid.Refresh();
            // The shape path is updated in the property grid even when the preview refresh is
            // suppressed or disabled.
            if (_suppressPreview == true)
            {
                return;
            }
            if (chkShowPreview.Checked == false)
            {
                return;
            }
            UpdatePreview(equipmentLibraryPreviewScrollableControl.ActiveDocument);
        }

        private void buttonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }

        private void buttonEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }

        private void spinEdit1_Spin(object sender, SpinEventArgs e)
        {
            // Both spin editors share SpinGridRow and differ only in which pin grid view they
            // pass.
            SpinGridRow(gridViewPinsInput, e);
        }

        private void spinEdit2_Spin(object sender, SpinEventArgs e)
        {
            SpinGridRow(gridViewPinsOutput, e);
        }

        #endregion

        private void CopyData(GridView grid, OutputsCollection output)
        {
            // The preview is switched off before any rows are copied.
            chkShowPreview.Checked = false;
            List<int> indices = new List<int>();
            // Every row is visited, but only selected rows are copied. Each copy is saved right
            // after it is added, so a failure partway leaves the earlier copies saved.
            for (int i = 0; i <= grid.RowCount - 1; i++)
            {
                if (grid.IsRowSelected(i) == false)
                {
                    continue;                }
                Inputs inputObject = (Inputs)grid.GetRow(i);
                Outputs outputObject = (Outputs)output.AddNew();
                outputObject.Name = inputObject.Name;
                outputObject.Type = inputObject.Type;
                outputObject.PinType = inputObject.PinType;
                outputObject.Conn = inputObject.Conn;
                // The foreign key is spelled FKEquip on Inputs and FkEquipment on Outputs.
                outputObject.FkEquipment = inputObject.FKEquip;
                output.Save();
            }
            RefreshPinGrids();
        }
        /// <summary>
        /// This mirrors the overload above in the opposite direction: selected output rows become
        /// new Inputs.
        /// </summary>
        private void CopyData(GridView grid, InputsCollection input)
        {
            chkShowPreview.Checked = false;
            List<int> indices = new List<int>();
            for (int i = 0; i <= grid.RowCount - 1; i++)
            {
                if (grid.IsRowSelected(i) == false)
                {
                    continue;                }
                Outputs outputObject = (Outputs)grid.GetRow(i);
                Inputs inputObject = input.AddNew();
                inputObject.Name = outputObject.Name;
                inputObject.Conn = outputObject.Conn;
                inputObject.Type = outputObject.Type;
                inputObject.FKEquip = outputObject.FkEquipment;
                inputObject.PinType = outputObject.PinType;
                input.Save();
            }

            // The pin grids are refreshed once after the loop, whether or not any row was
            // selected.
            RefreshPinGrids();
        }
    }
}
