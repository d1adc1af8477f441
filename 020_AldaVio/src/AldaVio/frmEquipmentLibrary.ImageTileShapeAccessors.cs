/*
 * Static one-line helpers that each take loosely typed object arguments, cast them to one concrete
 * type and do a single get, set, call or event subscription on it. They cover the form's resource
 * images, library tiles, shape display settings, DevExpress controls, grids and tree lists,
 * VectorDraw documents, equipment and system records, and file and path queries. Values leave most
 * getters typed as object, so the caller casts them back or passes them straight into another
 * helper here whose parameter expects that type. A wrong argument type throws InvalidCastException
 * at the cast. A null reference argument gets through the cast but throws NullReferenceException
 * at the member access. The NoInlining attribute stops the JIT from inlining these calls, so each
 * one keeps its own stack frame.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using AldaVio.Interfaces;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged
    {
        #region Resource Images

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLibImage9()
        {
            // The resource comes back typed as object. If a caller passes it to SetTileImage, the
            // object must really be a Bitmap or that cast throws.
            return AldaVio.Properties.Resources.frmLib_3_il128x1289;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLibImage11()
        {
            return AldaVio.Properties.Resources.frmLib_3_il128x12811;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLibImage12()
        {
            return AldaVio.Properties.Resources.frmLib_3_il128x12812;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLibImage13()
        {
            return AldaVio.Properties.Resources.frmLib_3_il128x12813;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLibImage14()
        {
            return AldaVio.Properties.Resources.frmLib_3_il128x12814;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLibImage15()
        {
            return AldaVio.Properties.Resources.frmLib_3_il128x12815;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRackEnclosureImage()
        {
            return AldaVio.Properties.Resources._3dRack_Enclosure128;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRackTrayImage()
        {
            return AldaVio.Properties.Resources._3d_rackTray128;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCubeImage()
        {
            return AldaVio.Properties.Resources._3d_cube128;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNoPreviewImage()
        {
            // This is the image returned when no preview is used. Because it is kept apart from
            // the numbered library images, callers can pick it without an index.
            return AldaVio.Properties.Resources.frmLib_3_ilNoPrev0;
        }

        #endregion //Resource Images

        #region Library Tiles

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTileTitle(object b, object c) => ((EquipmentLibraryUI.LibraryTile)b).SetTitle((string)c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTileSubtitle(object b, object c) => ((EquipmentLibraryUI.LibraryTile)b).SetSubtitle((string)c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTileImage(object b, object c) => ((EquipmentLibraryUI.LibraryTile)b).SetImage((Bitmap)c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTileDescription(object b, object c) => ((EquipmentLibraryUI.LibraryTile)b).SetDescription((string)c);

        #endregion //Library Tiles

        #region Shape Display Properties

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStockShapeNumber(object b, int value) => ((DisplayPropertyInfo)b).StockShapeNumber = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStockShapeNumber(object b) => ((DisplayPropertyInfo)b).StockShapeNumber;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBulgeBottom(object b) => ((StockShapesInfo)b).BulgeBottom;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBulgeLeft(object b) => ((StockShapesInfo)b).BulgeLeft;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBulgeTop(object b) => ((StockShapesInfo)b).BulgeTop;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBulgeRight(object b) => ((StockShapesInfo)b).BulgeRight;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetTearLeft(object b) => ((StockShapesInfo)b).TearLeft;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTearLeftSide(object b, bool value) => ((DisplayPropertyInfo)b).TearLeftSide = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetTearRight(object b) => ((StockShapesInfo)b).TearRight;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTearRightSide(object b, bool value) => ((DisplayPropertyInfo)b).TearRightSide = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetTearTop(object b) => ((StockShapesInfo)b).TearTop;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetForceCenter(object b) => ((StockShapesInfo)b).ForceCenter;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetTextOutside(object b) => ((StockShapesInfo)b).TextOutside;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextOutSide(object b, bool value) => ((DisplayPropertyInfo)b).TextOutSide = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMechanicalViewRule(object b, MechanicalViewRules value) => ((DisplayPropertyInfo)b).MechanicalViewRule = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FreezePropertyChanged(object b, bool freeze) => ((DisplayPropertyInfo)b).FreezePropertyChangedEvent(freeze);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapePath(object b, object c) => ((DisplayPropertyInfo)b).ShapePath = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPropertyChangedHandler(object b, object c) => ((DisplayPropertyInfo)b).PropertyChanged += (System.ComponentModel.PropertyChangedEventHandler)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeFilePath(object b, object c) => ((ShapeFileInfo)b).Path = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeFileFolder(object b, object c) => ((ShapeFileInfo)b).Folder = (string)c;

        #endregion //Shape Display Properties

        #region Controls

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPressedButton(object b) => ((DevExpress.XtraEditors.Controls.ButtonPressedEventArgs)b).Button;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object b) => ((Control)b).SuspendLayout();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object b) => ((Control)b).ResumeLayout();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object b, bool c) => ((Control)b).Visible = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabPage(object b, object c) => ((DevExpress.XtraTab.XtraTabControl)b).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedTabPage(object b) => ((DevExpress.XtraTab.XtraTabControl)b).SelectedTabPage;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageEnabled(object b, bool c) => ((DevExpress.XtraTab.XtraTabPage)b).PageEnabled = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object b, bool c) => ((CheckEdit)b).Checked = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsSpinUp(object b) => ((DevExpress.XtraEditors.Controls.SpinEventArgs)b).IsSpinUp;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseX(object b) => ((MouseEventArgs)b).X;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseY(object b) => ((MouseEventArgs)b).Y;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutVisibility(object b, DevExpress.XtraLayout.Utils.LayoutVisibility c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).Visibility = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveBindingFirst(object b) => ((BindingSource)b).MoveFirst();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object b)
        {
            // The box has only an OK button and blocks until it is closed. The DialogResult is
            // returned so the caller can still inspect it.
            return MessageBox.Show((string)b);
        }

        #endregion //Controls

        #region Drawing

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActiveLayout(object b, object c) => ((VectorDraw.Professional.vdObjects.vdDocument)b).ActiveLayOut = (VectorDraw.Professional.vdPrimaries.vdLayout)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntitiesEnumerator(object b) => ((VectorDraw.Professional.vdCollections.vdEntities)b).GetEnumerator();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneToDocument(object b, object c) => ((VectorDraw.Professional.vdObjects.vdPrimary)b).Clone((VectorDraw.Professional.vdObjects.vdDocument)c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomAction(object b, object c, object e, object f) => ((VectorDraw.Professional.ActionUtilities.vdCommandAction)b).Zoom(c, e, f);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RedrawDocument(object b, bool c) => ((VectorDraw.Professional.vdObjects.vdDocument)b).Redraw(c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorIndex(object b, short c) => ((VectorDraw.Professional.vdObjects.vdColor)b).ColorIndex = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSystemColor(object b) => ((VectorDraw.Professional.vdObjects.vdColor)b).SystemColor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDrawing(object b) => ((Workspace)b).ActiveDrawing;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenVdfPreview(object b)
        {
            // The path is handed to OpenVdf_FilePreview as is. These helpers do no existence check
            // here, so callers can test the path with FileExists first.
            return OpenVDF.ConversionUtilities.OpenVdf_FilePreview((string)b);
        }

        #endregion //Drawing

        #region Tree List

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendTreeNode(object b, object c, object e) => ((DevExpress.XtraTreeList.TreeList)b).AppendNode(c, (DevExpress.XtraTreeList.Nodes.TreeListNode)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object b, object c) => ((DevExpress.XtraTreeList.Nodes.TreeListNode)b).Tag = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object b) => ((DevExpress.XtraTreeList.Nodes.TreeListNode)b).Tag;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CalcTreeHitInfo(object b, Point c) => ((DevExpress.XtraTreeList.TreeList)b).CalcHitInfo(c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHitNode(object b) => ((DevExpress.XtraTreeList.TreeListHitInfo)b).Node;

        #endregion //Tree List

        #region Grid

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActiveFilterString(object b, object c) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).ActiveFilterString = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginViewSort(object b) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).BeginSort();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndViewSort(object b) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).EndSort();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSortInfo(object b) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).SortInfo;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnSortOrder(object b, DevExpress.Data.ColumnSortOrder c) => ((DevExpress.XtraGrid.Columns.GridColumn)b).SortOrder = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object b, object c) => ((DevExpress.XtraGrid.Columns.GridColumn)b).ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorShowMode(object b, DevExpress.Utils.EditorShowMode c) => ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsBehavior)b).EditorShowMode = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsBehavior(object b) => ((DevExpress.XtraGrid.Views.Grid.GridView)b).OptionsBehavior;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallPrepareGridView(object b)
        {
            // The cast requires a GridView, so any other kind of column view throws
            // InvalidCastException before PrepareGridView runs.
            PrepareGridView((DevExpress.XtraGrid.Views.Grid.GridView)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallResetGridView(object b)
        {
            // This works like CallPrepareGridView but calls ResetGridView, with the same
            // GridView-only requirement.
            ResetGridView((DevExpress.XtraGrid.Views.Grid.GridView)b);
        }

        #endregion //Grid

        #region Vertical Grid Drawing

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetDrawBounds(object b) => ((DevExpress.XtraVerticalGrid.Events.CustomDrawEventArgs)b).Bounds;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object b) => ((DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs)b).CellValue;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawGraphics(object b) => ((DevExpress.XtraVerticalGrid.Events.CustomDrawEventArgs)b).Graphics;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawAppearance(object b) => ((DevExpress.XtraVerticalGrid.Events.CustomDrawEventArgs)b).Appearance;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawCache(object b) => ((DevExpress.XtraVerticalGrid.Events.CustomDrawEventArgs)b).Cache;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceFont(object b) => ((DevExpress.Utils.AppearanceObject)b).Font;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceStringFormat(object b) => ((DevExpress.Utils.AppearanceObject)b).GetStringFormat();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SizeF CalcTextSize(object b, object c, object e, object f, int m) => ((DevExpress.Utils.Drawing.GraphicsCache)b).CalcTextSize((string)c, (Font)e, (StringFormat)f, m);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawAppearanceString(object b, object c, object e, Rectangle f) => ((DevExpress.Utils.AppearanceObject)b).DrawString((DevExpress.Utils.Drawing.GraphicsCache)c, (string)e, f);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillRect(object b, object c, Rectangle e) => ((Graphics)b).FillRectangle((Brush)c, e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowVisible(object b, bool c) => ((DevExpress.XtraVerticalGrid.Rows.BaseRow)b).Visible = c;

        #endregion //Vertical Grid Drawing

        #region Equipment Data

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOutputName(object b, object c) => ((AldaVio.GlobalDataAccess.esOutputs)b).Name = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOutputName(object b) => ((AldaVio.GlobalDataAccess.esOutputs)b).Name;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOutputConn(object b) => ((AldaVio.GlobalDataAccess.esOutputs)b).Conn;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOutputPinType(object b) => ((AldaVio.GlobalDataAccess.esOutputs)b).PinType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOutputAt(object b, int c) => ((AldaVio.GlobalDataAccess.esOutputsCollection)b)[c];
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInputConn(object b) => ((AldaVio.GlobalDataAccess.esInputs)b).Conn;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInputPinType(object b) => ((AldaVio.GlobalDataAccess.esInputs)b).PinType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInputName(object b, object c) => ((AldaVio.GlobalDataAccess.esInputs)b).Name = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInputName(object b) => ((AldaVio.GlobalDataAccess.esInputs)b).Name;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInputConn(object b, object c) => ((AldaVio.GlobalDataAccess.esInputs)b).Conn = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInputSelected(object b, bool c) => ((AldaVio.GlobalDataAccess.Inputs)b).IsSelected = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInputAt(object b, int c) => ((AldaVio.GlobalDataAccess.esInputsCollection)b)[c];
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManufacturerName(object b) => ((AldaVio.GlobalDataAccess.esManufacturers)b).ManufacturerName;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEquipmentType(object b) => ((AldaVio.GlobalDataAccess.esEquipment)b).EquipmentType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUser1(object b) => ((AldaVio.GlobalDataAccess.esEquipment)b).User1;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUser2(object b) => ((AldaVio.GlobalDataAccess.esEquipment)b).User2;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisplayParams(object b) => ((AldaVio.GlobalDataAccess.esEquipment)b).DisplayParams;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemEquipmentName(object b, object c) => ((AldaVio.ProjectFile.DAL.esSystems)b).EquipmentName = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemManufacturer(object b, object c) => ((AldaVio.ProjectFile.DAL.esSystems)b).Manufacturer = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemEquipmentType(object b, object c) => ((AldaVio.ProjectFile.DAL.Systems)b).EquipmentType = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemDBRef(object b, object c) => ((AldaVio.ProjectFile.DAL.Systems)b).DBRef = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemUser2(object b, object c) => ((AldaVio.ProjectFile.DAL.esSystems)b).User2 = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InitAssignSysNames(object b, object c, object e) => ((frmAssignSysNames)b).InitNew((AldaVio.GlobalDataAccess.Equipment)c, (AldaVio.ProjectFile.DAL.Systems)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveEntity(object b) => ((EntitySpaces.Core.esEntity)b).Save();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveListChangedHandler(object b, object c) => ((EntitySpaces.Core.esEntityCollection)b).ListChanged -= (System.ComponentModel.ListChangedEventHandler)c;
        /// <summary>
        /// The permission list, workspace and permission name are passed unchanged to
        /// the permission gate (edit permission).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPermitted(object b, object c, object e)
        {
            // A wrong argument type throws InvalidCastException before the check runs. A type
            // mismatch therefore shows up as an exception, not as a false result.
            return KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM.JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE((AldaVio.Permissions.DAL.PermissionsCollection)b, (Workspace)c, (string)e);
        }

        #endregion //Equipment Data

        #region Files and Strings

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object b, object c, object e)
        {
            // String.Concat treats null parts as empty. For example, "a", null and "c" give "ac",
            // and three nulls give an empty string.
            return string.Concat((string)b, (string)c, (string)e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToShort(object b)
        {
            // Convert.ToInt16 returns 0 for null and throws FormatException for non-numeric text.
            // It throws OverflowException outside -32768 to 32767, so "40000" fails while "12"
            // gives 12.
            return Convert.ToInt16((string)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSupportPath(object b)
        {
            // The string is passed to GetSupportPath unchanged, and the resolved path is returned
            // as object.
            return AldaVio.CommonPaths.Paths.GetSupportPath((string)b);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubDirectories(object b) => ((DirectoryInfo)b).GetDirectories();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullName(object b) => ((FileSystemInfo)b).FullName;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetName(object b) => ((FileSystemInfo)b).Name;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileDirectory(object b) => ((FileInfo)b).Directory;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullPathFromSupportPath(object b, object c) => ((AldaVio.Equipment_Library.EquipmentLibraryHelpers)b).FullPathFromSupportPath((string)c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object b)
        {
            // File.Exists never throws. It returns false for null, empty or invalid paths, for
            // directories, and when access is denied.
            return File.Exists((string)b);
        }

        #endregion //Files and Strings
    }
}
