using System;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;
using System.Windows.Forms;
using System.Collections.Generic;
using AldaVio.Properties;
using System.Drawing;
using DevExpress.XtraEditors.Mask;
using System.ComponentModel;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdObjects;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Text;
using DevExpress.XtraPrinting;
using AldaVio.Delegates;

namespace AldaVio
{
    public partial class frmProjectSystemsGrid : GridFormBase.GridFormBase, INeedsRefresh
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImageLocation(object b, ImageLocation c)
        {
            ((EditorButton)b).ImageLocation = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object b, object c)
        {
            ((EditorButton)b).Image = (System.Drawing.Image)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonCaption(object b, object c)
        {
            ((EditorButton)b).Caption = (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddButtonClickHandler(object b, object c)
        {
            ((RepositoryItemButtonEdit)b).ButtonClick += (ButtonPressedEventHandler)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOptionsDetail(object b)
        {
            return ((GridView)b).OptionsDetail;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnableDetailToolTip(object b, bool c)
        {
            ((GridOptionsDetail)b).EnableDetailToolTip = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PopulateViewColumns(object b)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView)b).PopulateColumns();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLevelTree(object b)
        {
            return ((GridControl)b).LevelTree;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLevelNodes(object b)
        {
            return ((GridLevelNode)b).Nodes;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddLevelNode(object b, object c, object e)
        {
            return ((GridLevelNodeCollection)b).Add((string)c, (DevExpress.XtraGrid.Views.Base.BaseView)e);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddColumnField(object b, object c)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumnCollection)b).AddField((string)c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnVisibleIndex(object b, int c)
        {
            ((DevExpress.XtraGrid.Columns.GridColumn)b).VisibleIndex = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetViewCaption(object b, object c)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView)b).ViewCaption = (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowButtonMode(object b, DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum c)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)b).ShowButtonMode = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGlobalManufacturers(object b)
        {
            return ((DataAccess)b).GlobalManufacturersCollection;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewFocusedRowCellValue(object b, object c)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)b).GetFocusedRowCellValue((string)c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManufacturerEquipment(object b)
        {
            return ((Manufacturers)b).EquipmentCollectionByFKManufacturer;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringContains(object b, object c)
        {
            return ((string)b).Contains((string)c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type TypeFromHandle(RuntimeTypeHandle b)
        {
            return Type.GetTypeFromHandle(b);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboBoxItems(object b)
        {
            return ((RepositoryItemComboBox)b).Items;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddComboBoxItem(object b, object c)
        {
            return ((ComboBoxItemCollection)b).Add(c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumNames(Type b)
        {
            return Enum.GetNames(b);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboBoxProperties(object b)
        {
            return ((RepositoryItemComboBox)b).Properties;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetManufacturersQuery(object b)
        {
            ((ManufacturersCollection)b).QueryReset();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBindingSourceDataSource(object b, object c)
        {
            ((BindingSource)b).DataSource = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLookUpDataSource(object b, object c)
        {
            ((RepositoryItemLookUpEditBase)b).DataSource = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGlobalEquipment(object b)
        {
            return ((DataAccess)b).GlobalEquipmentCollection;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetEquipmentQuery(object b)
        {
            ((EquipmentCollection)b).QueryReset();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QueryItemEqualsString(object b, object c)
        {
            return (EntitySpaces.Interfaces.esQueryItem)b == (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AttachSystemEntity(object b, object c)
        {
            return ((esSystemsCollection)b).AttachEntity((Systems)c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UpdateSystemInCablesDatabase(object b, object c, bool OverWriteAlias, object e)
        {
            return ((Utilities)b).UpdateSystemInCablesDB((Systems)c, OverWriteAlias, (string)e);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppendText(object b, object c)
        {
            return ((StringBuilder)b).Append((string)c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStatusText(object b, object c)
        {
            ((frmStatusReport)b).StatusText = (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSystemName(object b, object c)
        {
            ((esSystems)b).Sysname = (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndEntityEdit(object b)
        {
            ((EntitySpaces.Core.esEntity)b).EndEdit();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntityCollection(object b)
        {
            return ((EntitySpaces.Core.esEntity)b).Collection;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrencyManager(object b)
        {
            return ((BindingSource)b).CurrencyManager;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UpdateSystemInDrawings(object b, object c, object e)
        {
            return ((Utilities)b).UpdateSystemInAllDrawings((SystemsCollection)c, (string)e);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmptyString(object b)
        {
            return string.IsNullOrEmpty((string)b);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDrawingsCollection(object b)
        {
            return ((DataAccess)b).DrawingsCollection;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetDrawingsQuery(object b)
        {
            ((DrawingsCollection)b).QueryReset();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFocusedView(object b)
        {
            return ((GridControl)b).FocusedView;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDrawingsQuery(object b)
        {
            return ((DrawingsCollection)b).Query;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QueryItemEquals(object b, object c)
        {
            return (EntitySpaces.Interfaces.esQueryItem)b == c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDrawingAt(object b, int c)
        {
            return ((esDrawingsCollection)b)[c];
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomShowEntity(object b, object c, object e)
        {
            ((Utilities)b).ZoomShowWCEntity((string)c, (Drawings)e);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarItemEnabled(object b, bool c)
        {
            ((DevExpress.XtraBars.BarItem)b).Enabled = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCollectionDirty(object b)
        {
            return ((EntitySpaces.Core.esEntityCollection)b).IsDirty;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListBoxItems(object b)
        {
            return ((ListBoxControl)b).Items;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListBoxItemCount(object b)
        {
            return ((ListBoxItemCollection)b).Count;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveProgressHandler(object b, object c)
        {
            ((Utilities)b).Progress -= (ProgressHandler)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewSelectedRows(object b)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)b).GetSelectedRows();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewRow(object b, int c)
        {
            return ((DevExpress.XtraGrid.Views.Base.BaseView)b).GetRow(c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ListBoxItemsContains(object b, object c)
        {
            return ((ListBoxItemCollection)b).Contains(c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListBoxItem(object b, int c)
        {
            return ((ListBoxItemCollection)b)[c];
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object b, object c, object e, MessageBoxButtons f, MessageBoxIcon m)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((IWin32Window)b, (string)c, (string)e, f, m);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddStatusMessageHandler(object b, object c)
        {
            ((Utilities)b).SBMessage += (WCGenericEventHandler)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object b)
        {
            ((IDisposable)b).Dispose();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object b)
        {
            ((ISupportInitialize)b).BeginInit();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendFormLayout(object b)
        {
            ((DevExpress.XtraEditors.XtraForm)b).SuspendLayout();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object b)
        {
            return ((ToolStrip)b).Items;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object b, object c)
        {
            ((Control)b).Name = (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object b, Size c)
        {
            ((Control)b).Size = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReverseOrderImage()
        {
            return Resources.stock_reverse_order_16;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemImage(object b, object c)
        {
            ((ToolStripItem)b).Image = (System.Drawing.Image)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemName(object b, object c)
        {
            ((ToolStripItem)b).Name = (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemSize(object b, Size c)
        {
            ((ToolStripItem)b).Size = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemClickHandler(object b, object c)
        {
            ((ToolStripItem)b).Click += (EventHandler)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRepositoryItems(object b)
        {
            return ((EditorsRepositoryBase)b).Items;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddEditorButtons(object b, object c)
        {
            ((EditorButtonCollection)b).AddRange((EditorButton[])c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDisplayMember(object b, object c)
        {
            ((RepositoryItemLookUpEditBase)b).DisplayMember = (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemName(object b, object c)
        {
            ((RepositoryItem)b).Name = (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetValueMember(object b, object c)
        {
            ((RepositoryItemLookUpEditBase)b).ValueMember = (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipLeftIndent(object b, int c)
        {
            ((ToolTipItem)b).LeftIndent = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipText(object b, object c)
        {
            ((ToolTipItem)b).Text = (string)c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToolTipItem(object b, object c)
        {
            return ((ToolTipItemCollection)b).Add((BaseToolTipItem)c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSuperToolTipItems(object b)
        {
            return ((SuperToolTip)b).Items;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMagnifierImage()
        {
            return Resources.magnifier_medium_left;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLookUpColumns(object b, object c)
        {
            ((LookUpColumnInfoCollection)b).AddRange((LookUpColumnInfo[])c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object b, SizeF c)
        {
            ((ContainerControl)b).AutoScaleDimensions = c;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object b)
        {
            ((ISupportInitialize)b).EndInit();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object b, bool c)
        {
            ((Control)b).ResumeLayout(c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object b, bool c)
        {
            ((DevExpress.XtraEditors.XtraForm)b).ResumeLayout(c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteConsoleLine(object b)
        {
            Console.WriteLine((string)b);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMainView(object b)
        {
            return ((GridControl)b).MainView;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeyDownHandler(object b, object c)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView)b).KeyDown += (KeyEventHandler)c;
        }

	}
}
