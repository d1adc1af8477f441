// Stand-in for DevExpress.XtraGrid: GridControl shows its main view on a DataGridView bound to the data
// source (a DataTable/DataView or any IList/IBindingList, read and written through property descriptors).
// A row handle is the index of a shown row. The views raise the focused-row, cell-value, validation,
// new-row and drawing events from the DataGridView's own events; the export links write the shown rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Repository;

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public class StyleFormatCondition : DevExpress.XtraEditors.StyleFormatConditionBase
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1) { Condition = condition; Column = column; Tag = tag; Value1 = value1; }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1, object value2, bool applyToRow) : this(condition, column, tag, value1) { Value2 = value2; ApplyToRow = applyToRow; }
        public GridColumn Column { get; set; }
        public string Name { get; set; } = "";
        internal bool Matches(object v)
        {
            int c = Compare(v, Value1);
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return c == 0;
                case FormatConditionEnum.NotEqual: return c != 0;
                case FormatConditionEnum.Less: return c < 0;
                case FormatConditionEnum.Greater: return c > 0;
                case FormatConditionEnum.LessOrEqual: return c <= 0;
                case FormatConditionEnum.GreaterOrEqual: return c >= 0;
                case FormatConditionEnum.Between: return c >= 0 && Compare(v, Value2) <= 0;
                case FormatConditionEnum.NotBetween: return c < 0 || Compare(v, Value2) > 0;
                // An Expression condition never matches in this stub, while the DevExpress grid
                // evaluates the condition's expression against the row.
                default: return false;
            }
        }
        static int Compare(object a, object b)
        {
            if (a == null || a == DBNull.Value) return b == null || b == DBNull.Value ? 0 : -1;
            if (b == null || b == DBNull.Value) return 1;
            try { return Comparer.Default.Compare(a, Convert.ChangeType(b, a.GetType())); } catch { return string.Compare(a.ToString(), b.ToString(), StringComparison.Ordinal); }
        }
    }
    public class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] items) { foreach (StyleFormatCondition c in items) Add(c); }
        public StyleFormatCondition this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; } = "";
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (GridLevelNode n in nodes) Add(n); }
        public GridLevelNode Add(string relationName, BaseView template) { GridLevelNode n = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; Add(n); return n; }
    }
    public class GridLevelTree : GridLevelNode { }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);
    public class ViewOperationEventArgs : EventArgs { public ViewOperationEventArgs(BaseView view) { View = view; } public BaseView View { get; } }


    // The grid's new-item row. Mono's DataGridView adds list rows as soon as its new row is entered (two for a binding
    // list) and fails when the edit there ends; here, as in the real grid, the row stays empty until a user types in it:
    // the view then adds the list row (AddNewRow) and the edit opens in that row's cell, which takes the key typed.
    internal class NewItemRowGrid : DataGridView
    {
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e) { }
        // A move to another cell ends the open edit first: its value may move its row in a sorted list, and Mono takes the
        // cell to move to before it ends the edit, from rows it then rebuilds. On the new row Mono puts the list's position
        // on the last list row, and a position elsewhere took the current cell back there: the position goes there first.
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (IsCurrentCellInEditMode && (columnIndex != CurrentCellAddress.X || rowIndex != CurrentCellAddress.Y) && !EndEdit()) return false;
            CurrencyManager cm = rowIndex >= 0 && rowIndex == NewRowIndex && DataSource != null && BindingContext != null ? BindingContext[DataSource, DataMember] as CurrencyManager : null;
            if (cm != null && cm.Count > 0) cm.Position = cm.Count - 1;
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }
        public override bool BeginEdit(bool selectAll)
        {
            ColumnView view = (Parent as GridControl)?.MainView as ColumnView;
            DataGridViewCell cell = CurrentCell;
            if (view != null && cell != null && cell.RowIndex == NewRowIndex)
            {
                int column = cell.ColumnIndex;
                CurrentCell = null;
                view.AddNewRow();
                if (CurrentCell == null) return false;
                CurrentCell = Rows[CurrentCell.RowIndex].Cells[column];
            }
            return base.BeginEdit(selectAll);
        }
    }

    // The grid: shows its main view's columns and rows on a DataGridView.
    public class GridControl : DevExpress.XtraEditors.BaseControl, ISupportInitialize
    {
        /// <summary>
        /// Each of these three handles is one above the DevExpress value. There InvalidRowHandle is
        /// int.MinValue, NewItemRowHandle is int.MinValue + 1 and AutoFilterRowHandle is
        /// int.MinValue + 2. Code that compares against the literal numbers instead of these
        /// constants will not match.
        /// </summary>
        public const int InvalidRowHandle = int.MinValue + 1;
        public const int NewItemRowHandle = int.MinValue + 2;
        public const int AutoFilterRowHandle = int.MinValue + 3;

        internal readonly DataGridView Grid = new NewItemRowGrid { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.CellSelect, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2 };
        object dataSource;
        string dataMember = "";
        BaseView mainView;
        bool initializing;

        public GridControl()
        {
            Size = new Size(400, 200);
            Controls.Add(Grid);
            Grid.DataError += (s, e) => { e.ThrowException = false; };
            Grid.DoubleClick += (s, e) => { OnDoubleClick(e); (mainView as ColumnView)?.RaiseDoubleClick(e); };
            Grid.Click += (s, e) => { OnClick(e); (mainView as ColumnView)?.RaiseClick(e); };
            Grid.KeyDown += (s, e) => { OnKeyDown(e); (mainView as ColumnView)?.RaiseKeyDown(e); };
            Grid.KeyUp += (s, e) => { OnKeyUp(e); (mainView as ColumnView)?.RaiseKeyUp(e); };
            Grid.MouseDown += (s, e) => { OnMouseDown(e); (mainView as ColumnView)?.RaiseMouseDown(e); };
            Grid.MouseUp += (s, e) => { OnMouseUp(e); (mainView as ColumnView)?.RaiseMouseUp(e); };
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public PersistentRepository ExternalRepository { get; set; }
        public DevExpress.XtraEditors.ControlNavigator EmbeddedNavigator { get; } = new DevExpress.XtraEditors.ControlNavigator();
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public object MenuManager { get; set; }
        /// <summary>
        /// The setter ignores its value, so FocusedView always stays the main view. In DevExpress,
        /// setting it focuses the given view.
        /// </summary>
        public BaseView FocusedView { get { return mainView; } set { } }
        public BaseView DefaultView { get { return mainView; } }
        public event ViewOperationEventHandler ViewRegistered;
        public event ViewOperationEventHandler ViewRemoved;
        public event EventHandler DataSourceChanged;

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); ViewRegistered?.Invoke(this, new ViewOperationEventArgs(value)); }
                Bind();
            }
        }
        public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); DataSourceChanged?.Invoke(this, EventArgs.Empty); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Bind(); } }

        public override void BeginInit() { initializing = true; }
        public override void EndInit() { initializing = false; Bind(); }
        public void BeginUpdate() { Grid.SuspendLayout(); }
        public void EndUpdate() { Grid.ResumeLayout(); Grid.Invalidate(); }
        public void ForceInitialize() { Bind(); }
        public void RefreshDataSource() { Bind(); }

        // The rows of the data source as a list (a DataTable gives its DataView).
        internal IList List { get { return dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList; } }

        internal void Bind()
        {
            if (initializing) return;
            // A grid given no view shows its rows in a default GridView, as a real grid does.
            if (mainView == null) { MainView = new GridView(this); return; }
            ColumnView view = mainView as ColumnView;
            if (view == null) { Grid.DataSource = null; return; }
            Watch(List as IBindingList);
            HookCurrency();
            if (view.Columns.Count == 0 && dataSource != null) view.PopulateColumns();
            view.SyncColumns();
            if (!Equals(Grid.DataSource, dataSource) || Grid.DataMember != dataMember)
            {
                Grid.DataSource = null;
                Grid.DataMember = dataMember;
                Grid.DataSource = dataSource;
            }
            else if (Grid.DataSource != null) RefreshRows();
        }

        // Re-reads the rows of the same source; the columns stay (a view's RefreshData).
        internal void RefreshRows()
        {
            if (Grid.DataSource == null || !Equals(Grid.DataSource, dataSource) || Grid.DataMember != dataMember) { Bind(); return; }
            CurrencyManager cm = Grid.BindingContext == null ? null : Grid.BindingContext[dataSource, dataMember] as CurrencyManager;
            cm?.Refresh();
        }

        // A view with no columns takes the list's fields once they are known (a binding source given its data source later).
        IBindingList watched;
        void Watch(IBindingList list)
        {
            if (watched == list) return;
            if (watched != null) watched.ListChanged -= FieldsChanged;
            watched = list;
            if (list != null) list.ListChanged += FieldsChanged;
        }
        void FieldsChanged(object sender, ListChangedEventArgs e)
        {
            ColumnView view = mainView as ColumnView;
            if (view == null || view.Columns.Count > 0 || (e.ListChangedType != ListChangedType.Reset && e.ListChangedType != ListChangedType.PropertyDescriptorChanged)) return;
            view.PopulateColumns();
            view.SyncColumns();
        }

        // The list's changes come here before the DataGridView's own handler, which it adds again when its first column is
        // added (SyncColumns).
        void HookCurrency()
        {
            CurrencyManager cm = dataSource == null || Grid.BindingContext == null ? null : Grid.BindingContext[dataSource, dataMember] as CurrencyManager;
            if (cm != null) { cm.ListChanged -= ClampPosition; cm.ListChanged += ClampPosition; cm.ListChanged -= EndMovedEdit; cm.ListChanged += EndMovedEdit; }
        }
        // Mono's CurrencyManager keeps its position when its list is reset to fewer rows (a BindingSource
        // given another or no data source); the DataGridView then moves to that row and fails ("list
        // position"). This handler, added before the grid's own, brings the position back into the list.
        static readonly System.Reflection.FieldInfo ListPosition = typeof(CurrencyManager).GetField("listposition", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        static void ClampPosition(object sender, ListChangedEventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)sender;
            if (cm.Position >= cm.Count) ListPosition?.SetValue(cm, cm.Count - 1);
        }

        // A value typed into a sorted list's sort column moves its row while the edit is committed; Mono's DataGridView then
        // rebuilds its rows around the still open edit and commits it again into each row it moves to. The edit, whose value
        // is in, ends here first and the grid takes its current row from the list.
        void EndMovedEdit(object sender, ListChangedEventArgs e)
        {
            if ((e.ListChangedType != ListChangedType.ItemMoved && e.ListChangedType != ListChangedType.Reset) || !Grid.IsCurrentCellInEditMode) return;
            Grid.CancelEdit();
            Grid.CurrentCell = null;
        }

        public void ShowPrintPreview() { DevExpress.XtraPrinting.PrintHelper.ShowPreview(this); }
        public void Print() { DevExpress.XtraPrinting.PrintHelper.Print(this); }
        public void ExportToXls(string file) { (mainView as ColumnView)?.ExportToXls(file); }
        public void ExportToHtml(string file) { (mainView as ColumnView)?.ExportToHtml(file); }
        public void ExportToText(string file) { (mainView as ColumnView)?.ExportToText(file); }
        public void ExportToXml(string file) { (mainView as ColumnView)?.ExportToXml(file); }
        public bool IsPrintingAvailable { get { return true; } }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; }
    }
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public DevExpress.XtraGrid.Columns.AutoFilterCondition AutoFilterCondition { get; set; }
        public DefaultBoolean FilterBySortField { get; set; }
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }
    public enum AutoFilterCondition { Default, Like, Equals, Contains }
    public enum FixedStyle { None, Left, Right }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        internal ColumnView View;
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { Clear(); foreach (GridColumnSortInfo i in infos) Add(i); View?.ApplySort(); }
        /// <summary>
        /// The groupCount argument is ignored, so no column is grouped. DevExpress groups by the
        /// first groupCount entries and sorts by the rest.
        /// </summary>
        public void ClearAndAddRange(GridColumnSortInfo[] infos, int groupCount) { ClearAndAddRange(infos); }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (GridColumnSortInfo i in infos) Add(i); View?.ApplySort(); }
        public GridColumnSortInfo Add(GridColumn column, ColumnSortOrder order) { GridColumnSortInfo i = new GridColumnSortInfo(column, order); Add(i); View?.ApplySort(); return i; }
    }

    public class GridColumn : Component
    {
        string caption = "", fieldName = "";
        bool visible;
        int visibleIndex = -1, width = 75;
        RepositoryItem columnEdit;
        internal DataGridViewColumn GridCol;
        public GridColumn() { }
        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; if (GridCol != null) GridCol.HeaderText = GetCaption(); } }
        public string CustomizationCaption { get; set; } = "";
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; View?.Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; if (value && visibleIndex < 0) visibleIndex = View == null ? 0 : View.Columns.Count(c => c.visibleIndex >= 0); if (!value) visibleIndex = -1; View?.Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; visible = value >= 0; View?.Changed(); } }
        public int Width { get { return width; } set { width = value; if (GridCol != null && value > 0) GridCol.Width = value; } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; View?.Changed(); } }
        public RepositoryItem RealColumnEdit { get { return columnEdit; } }
        public DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum ShowButtonMode { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();
        // A column's sort order is its entry in the view's sort list (setting it sorts the rows).
        ColumnSortOrder sortOrder;
        public ColumnSortOrder SortOrder
        {
            get { GridColumnSortInfo i = View?.SortInfo.FirstOrDefault(x => x.Column == this); return View == null ? sortOrder : i == null ? ColumnSortOrder.None : i.SortOrder; }
            set
            {
                sortOrder = value;
                if (View == null) return;
                foreach (GridColumnSortInfo i in View.SortInfo.Where(x => x.Column == this).ToList()) View.SortInfo.Remove(i);
                if (value != ColumnSortOrder.None) View.SortInfo.Add(this, value);
            }
        }
        /// <summary>
        /// SortIndex and GroupIndex are only stored here, and setting them neither sorts nor groups
        /// the rows. In DevExpress, setting SortIndex changes the sort and setting GroupIndex
        /// groups by the column.
        /// </summary>
        public int SortIndex { get; set; } = -1;
        public int GroupIndex { get; set; } = -1;
        public FixedStyle Fixed { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; } = "";
        public string ToolTip { get; set; } = "";
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public Type ColumnType { get { PropertyDescriptor pd = View?.Property(fieldName); return pd == null ? typeof(object) : pd.PropertyType; } }
        public bool ReadOnly { get { return OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit; } }
        public string FilterInfo { get; set; } = "";
        public object SummaryItem { get; } = new object();
        public int ColumnHandle { get { return AbsoluteIndex; } }
        public string GetCaption() { return caption.Length > 0 ? caption : fieldName; }
        public void BestFit() { if (GridCol != null) GridCol.Width = GridCol.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true); }
        public string GetTextCaption() { return GetCaption(); }
    }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        protected internal GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        public GridColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        public GridColumn AddField(string fieldName) { GridColumn c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { GridColumn c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { GridColumn c = AddVisible(fieldName); c.Caption = caption; return c; }
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); view.Changed(); }
        protected override void ClearItems() { base.ClearItems(); view.Changed(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class ColumnViewOptionsView { public ShowButtonModeEnum ShowButtonMode { get; set; } public ShowFilterPanelMode ShowFilterPanelMode { get; set; } public bool ShowViewCaption { get; set; } }
    public class ColumnViewOptionsBehavior
    {
        internal ColumnView View;
        bool editable = true, readOnly;
        public bool Editable { get { return editable; } set { editable = value; View?.Changed(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; View?.Changed(); } }
        public bool FocusLeaveOnTab { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoFocusNewRow { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool SmartVertScrollBar { get; set; } = true;
    }
    public class ColumnViewOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool EnableAppearanceHideSelection { get; set; } = true; public bool MultiSelect { get; set; } public bool InvertSelection { get; set; } public DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode MultiSelectMode { get; set; } }
    public class ColumnViewOptionsFilter { public bool AllowFilterEditor { get; set; } = true; public bool AllowMRUFilterList { get; set; } = true; public bool AllowColumnMRUFilterList { get; set; } = true; public int MaxCheckedListItemCount { get; set; } }
    public class OptionsColumnLayout { public bool StoreAllOptions { get; set; } public bool StoreAppearance { get; set; } public bool StoreLayout { get; set; } = true; }
    public class OptionsLayoutGrid { public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout(); public bool StoreAllOptions { get; set; } public bool StoreAppearance { get; set; } public bool StoreDataSettings { get; set; } = true; public bool StoreVisualOptions { get; set; } = true; }
    public class ColumnViewOptionsPrint { public bool AutoWidth { get; set; } = true; public bool PrintHeader { get; set; } = true; public bool PrintDetails { get; set; } public bool ExpandAllDetails { get; set; } public bool UsePrintStyles { get; set; } public bool EnableAppearanceEvenRow { get; set; } }
    public class ViewPrintOptionsBase : ColumnViewOptionsPrint { }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public class FocusedColumnChangedEventArgs : EventArgs { public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; } public GridColumn PrevFocusedColumn { get; } public GridColumn FocusedColumn { get; } }

    public class CustomRowCellEventArgs : EventArgs
    {
        public CustomRowCellEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CellValueChangedEventArgs : CustomRowCellEventArgs { public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) : base(rowHandle, column, value) { } }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
    public class InvalidRowExceptionEventArgs : ValidateRowEventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, object row, string errorText) : base(rowHandle, row) { ErrorText = errorText; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
        public string WindowCaption { get; set; } = "";
    }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow, bool visible) { ListSourceRow = listSourceRow; Visible = visible; }
        public int ListSourceRow { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText) : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex) { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; } = "";
        public string LevelName { get; set; } = "";
        public string ViewCaption { get; set; } = "";
        public bool IsFocusedView { get { return GridControl != null && GridControl.MainView == this; } }
        /// <summary>
        /// IsDetailView and ParentView below always give false and null in this stub, because it
        /// shows no master-detail views.
        /// </summary>
        public bool IsDetailView { get { return false; } }
        public BaseView ParentView { get { return null; } }
        public object DataSource { get { return GridControl?.DataSource; } }
        /// <summary>
        /// This is always null, even while a cell is being edited. In DevExpress it gives the
        /// in-place editor that is open.
        /// </summary>
        public DevExpress.XtraEditors.BaseEdit ActiveEditor { get { return null; } }
        public DevExpress.XtraGrid.Views.Base.ColumnViewOptionsPrint OptionsPrint { get; } = new ColumnViewOptionsPrint();
        public void BeginInit() { }
        public void EndInit() { GridControl?.Bind(); }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { GridControl?.Bind(); }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }
        public void Invalidate() { GridControl?.Grid.Invalidate(); }
        public void LayoutChanged() { GridControl?.Bind(); }
        public void SaveLayoutToXml(string xmlFile) { ((ColumnView)this).SaveLayout(xmlFile); }
        public void RestoreLayoutFromXml(string xmlFile) { ((ColumnView)this).RestoreLayout(xmlFile); }
        /// <summary>
        /// The options argument is ignored, and the layout file only ever holds each column's field
        /// name, visible index and width.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options) { SaveLayoutToXml(xmlFile); }
        public void RestoreLayoutFromXml(string xmlFile, OptionsLayoutBase options) { RestoreLayoutFromXml(xmlFile); }
        public void Print() { if (GridControl != null) DevExpress.XtraPrinting.PrintHelper.Print(GridControl); }
        public void ShowPrintPreview() { if (GridControl != null) DevExpress.XtraPrinting.PrintHelper.ShowPreview(GridControl); }
        public bool IsPrintingAvailable { get { return true; } }
        public DevExpress.XtraGrid.Export.BaseExportLink CreateExportLink(DevExpress.XtraExport.IExportProvider provider) { return new DevExpress.XtraGrid.Export.GridViewExportLink((ColumnView)this, provider); }
        public void ExportToXls(string file) { CreateExportLink(new DevExpress.XtraExport.ExportXlsProvider(file)).ExportTo(true); }
        public void ExportToHtml(string file) { CreateExportLink(new DevExpress.XtraExport.ExportHtmlProvider(file)).ExportTo(true); }
        public void ExportToText(string file) { CreateExportLink(new DevExpress.XtraExport.ExportTxtProvider(file)).ExportTo(true); }
        public void ExportToXml(string file) { CreateExportLink(new DevExpress.XtraExport.ExportXmlProvider(file)).ExportTo(true); }
        public virtual int RowCount { get { return 0; } }
        public virtual object GetRow(int rowHandle) { return null; }
        public virtual void RefreshData() { }
        public virtual void PopulateColumns() { }
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public event KeyEventHandler KeyDown;
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
    }

    // Columns and rows of the grid; row handles are indexes of the shown rows.
    public class ColumnView : BaseView
    {
        int lastFocused = GridControl.InvalidRowHandle;
        bool hooked, syncing;
        DataGridView hookedGrid;

        public ColumnView() { Columns = CreateColumnCollection(); SortInfo.View = this; OptionsBehavior.View = this; }
        protected virtual GridColumnCollection CreateColumnCollection() { return new GridColumnCollection(this); }
        public ColumnView(GridControl grid) : this() { GridControl = grid; }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        /// <summary>
        /// This string is only stored and never filters the shown rows, while the DevExpress view
        /// filters by it. ClearColumnsFilter only empties it and raises ColumnFilterChanged.
        /// </summary>
        public string ActiveFilterString { get; set; } = "";
        public bool ActiveFilterEnabled { get; set; } = true;
        public int SortedColumnsCount { get { return SortInfo.Count; } }
        public string VertScrollTipFieldName { get; set; } = "";
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public int FixedLineWidth { get; set; } = 2;
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler InitNewRow;
        public event RowObjectEventHandler RowUpdated;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowFilterEventHandler CustomRowFilter;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler DataSourceChanged;
        public event EventHandler RowCountChanged;
        public event EventHandler StartSorting;
        public event EventHandler EndSorting;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event KeyEventHandler KeyUp;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }

        DataGridView Grid { get { return GridControl?.Grid; } }
        IList List { get { return GridControl?.List; } }
        internal void Changed() { if (!syncing && GridControl != null && GridControl.MainView == this) GridControl.Bind(); }

        internal PropertyDescriptor Property(string fieldName)
        {
            IList list = List;
            PropertyDescriptorCollection props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            return props == null || string.IsNullOrEmpty(fieldName) ? null : props.Find(fieldName, true);
        }

        public override void PopulateColumns()
        {
            IList list = List;
            if (list == null) return;
            syncing = true;
            try
            {
                Columns.Clear();
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(list))
                    if (!typeof(IList).IsAssignableFrom(pd.PropertyType) || pd.PropertyType == typeof(byte[])) Columns.Add(new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, Visible = true });
            }
            finally { syncing = false; }
        }
        /// <summary>
        /// The dataSource argument is ignored, and the columns are read from the grid's own list.
        /// DevExpress builds the columns from the given source.
        /// </summary>
        public void PopulateColumns(object dataSource) { PopulateColumns(); }

        // One DataGridView column per visible grid column, in VisibleIndex order.
        internal void SyncColumns()
        {
            DataGridView g = Grid;
            if (g == null) return;
            Hook(g);
            syncing = true;
            try
            {
                g.Columns.Clear();
                bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
                foreach (GridColumn c in Columns.Where(x => x.Visible && x.VisibleIndex >= 0).OrderBy(x => x.VisibleIndex))
                {
                    DataGridViewColumn col = CreateGridColumn(c);
                    col.DataPropertyName = c.FieldName;
                    col.HeaderText = c.GetCaption();
                    col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    col.Width = c.Width > 0 ? c.Width : 75;
                    col.ReadOnly = !editable || c.ReadOnly;
                    col.Tag = c;
                    if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString)) col.DefaultCellStyle.Format = c.DisplayFormat.FormatString.Replace("{0:", "").Replace("}", "");
                    c.GridCol = col;
                    g.Columns.Add(col);
                }
                g.ReadOnly = !editable;
                GridView gv = this as GridView;
                if (gv != null)
                {
                    g.MultiSelect = gv.OptionsSelection.MultiSelect;
                    g.SelectionMode = gv.OptionsSelection.MultiSelect && gv.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
                    g.RowHeadersVisible = gv.OptionsView.ShowIndicator;
                    IBindingList bl = List as IBindingList;
                    g.AllowUserToAddRows = editable && gv.OptionsView.NewItemRowPosition != NewItemRowPosition.None && bl != null && bl.AllowNew;
                    g.AutoSizeColumnsMode = gv.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                }
            }
            finally { syncing = false; }
        }

        DataGridViewColumn CreateGridColumn(GridColumn c)
        {
            RepositoryItemCheckEdit check = c.ColumnEdit as RepositoryItemCheckEdit;
            if (check != null || (c.ColumnEdit == null && (c.ColumnType == typeof(bool) || c.ColumnType == typeof(bool?)))) return new DataGridViewCheckBoxColumn { ThreeState = c.ColumnType == typeof(bool?) };
            RepositoryItemLookUpEditBase look = c.ColumnEdit as RepositoryItemLookUpEditBase;
            if (look != null && look.DataSource != null) return new DataGridViewComboBoxColumn { DataSource = ListBindingHelper.GetList(look.DataSource), DisplayMember = look.DisplayMember, ValueMember = look.ValueMember, DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
            RepositoryItemComboBox combo = c.ColumnEdit as RepositoryItemComboBox;
            if (combo != null && combo.TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.Standard)
            {
                DataGridViewComboBoxColumn cc = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                foreach (object o in combo.Items) cc.Items.Add(o);
                return cc;
            }
            RepositoryItemButtonEdit button = c.ColumnEdit as RepositoryItemButtonEdit;
            if (button != null && !(button is RepositoryItemPopupBase) && button.TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.Standard) return new DataGridViewButtonColumn { FlatStyle = FlatStyle.Popup };
            return new DataGridViewTextBoxColumn();
        }

        void Hook(DataGridView g)
        {
            if (hooked && hookedGrid == g) return;
            hooked = true; hookedGrid = g;
            g.CurrentCellChanged += (s, e) => { if (GridControl.MainView == this) OnCurrentCellChanged(); };
            g.CellValueChanged += (s, e) =>
            {
                if (GridControl.MainView != this || syncing || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                GridColumn c = g.Columns[e.ColumnIndex].Tag as GridColumn;
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, c, GetRowCellValue(e.RowIndex, c)));
                if (c != null && c.ColumnEdit != null) c.ColumnEdit.RaiseEditValueChanged(this, EventArgs.Empty);
            };
            // A column that allows no edit (OptionsColumn.AllowEdit/ReadOnly, also when set after the columns were made) opens no editor.
            g.CellBeginEdit += (s, e) => { if (GridControl.MainView != this) return; if ((g.Columns[e.ColumnIndex].Tag as GridColumn)?.ReadOnly == true) { e.Cancel = true; return; } CancelEventArgs ce = new CancelEventArgs(); ShowingEditor?.Invoke(this, ce); e.Cancel = ce.Cancel; if (!ce.Cancel) ShownEditor?.Invoke(this, EventArgs.Empty); };
            g.CellEndEdit += (s, e) => { if (GridControl.MainView == this) HiddenEditor?.Invoke(this, EventArgs.Empty); };
            // The buttons of a column's button editor: a click on a button cell, or a double click on a text cell.
            g.CellContentClick += (s, e) => { if (GridControl.MainView == this && e.RowIndex >= 0 && e.ColumnIndex >= 0 && g.Columns[e.ColumnIndex] is DataGridViewButtonColumn) PressColumnButton(g.Columns[e.ColumnIndex].Tag as GridColumn); };
            g.CellDoubleClick += (s, e) => { if (GridControl.MainView == this && e.RowIndex >= 0 && e.ColumnIndex >= 0 && g.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn) PressColumnButton(g.Columns[e.ColumnIndex].Tag as GridColumn); };
            // A column editor's EditValueChanging may refuse the value typed in the cell.
            g.CellValidating += (s, e) =>
            {
                if (GridControl.MainView != this || syncing || e.RowIndex < 0 || e.ColumnIndex < 0 || !g.IsCurrentCellDirty) return;
                GridColumn c = g.Columns[e.ColumnIndex].Tag as GridColumn;
                if (c == null || c.ColumnEdit == null) return;
                DevExpress.XtraEditors.Controls.ChangingEventArgs ce = new DevExpress.XtraEditors.Controls.ChangingEventArgs(g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, e.FormattedValue);
                c.ColumnEdit.RaiseEditValueChanging(this, ce);
                if (ce.Cancel) { g.CancelEdit(); e.Cancel = true; }
            };
            g.RowValidating += (s, e) =>
            {
                if (GridControl.MainView != this || syncing || e.RowIndex < 0 || e.RowIndex >= g.Rows.Count || !g.IsCurrentRowDirty) return;
                if (!RaiseValidateRow(e.RowIndex)) e.Cancel = true;
            };
            g.RowValidated += (s, e) => { if (GridControl.MainView == this && e.RowIndex >= 0 && e.RowIndex < g.Rows.Count) RowUpdated?.Invoke(this, new RowObjectEventArgs(e.RowIndex, GetRow(e.RowIndex))); };
            g.SelectionChanged += (s, e) => { if (GridControl.MainView == this && !syncing) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle)); };
            g.RowsAdded += (s, e) => { if (GridControl.MainView == this) RowCountChanged?.Invoke(this, EventArgs.Empty); };
            g.RowsRemoved += (s, e) => { if (GridControl.MainView == this) RowCountChanged?.Invoke(this, EventArgs.Empty); };
            g.CellFormatting += (s, e) =>
            {
                if (GridControl.MainView != this || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                GridColumn c = g.Columns[e.ColumnIndex].Tag as GridColumn;
                if (c == null) return;
                foreach (StyleFormatCondition f in FormatConditions)
                {
                    if (f.Column != null && !f.ApplyToRow && f.Column != c) continue;
                    GridColumn test = f.Column ?? c;
                    if (!f.Matches(GetRowCellValue(e.RowIndex, test))) continue;
                    if (!f.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = f.Appearance.BackColor;
                    if (!f.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = f.Appearance.ForeColor;
                }
                if (!c.AppearanceCell.BackColor.IsEmpty) e.CellStyle.BackColor = c.AppearanceCell.BackColor;
                if (!c.AppearanceCell.ForeColor.IsEmpty) e.CellStyle.ForeColor = c.AppearanceCell.ForeColor;
                OnFormatCell(e.RowIndex, c, e.CellStyle);
                if (CustomColumnDisplayText != null && !(e.Value is bool))
                {
                    CustomColumnDisplayTextEventArgs de = new CustomColumnDisplayTextEventArgs(c, e.Value, Convert.ToString(e.Value), e.RowIndex);
                    CustomColumnDisplayText(this, de);
                    e.Value = de.DisplayText; e.FormattingApplied = true;
                }
            };
            g.CellPainting += (s, e) =>
            {
                if (GridControl.MainView != this || CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                GridColumn c = g.Columns[e.ColumnIndex].Tag as GridColumn;
                AppearanceObject ap = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
                RowCellCustomDrawEventArgs ce = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, ap, e.RowIndex, c, e.Value, Convert.ToString(e.FormattedValue));
                CustomDrawCell(this, ce);
                if (ce.Handled) e.Handled = true;
            };
            OnHook(g);
        }
        protected virtual void OnHook(DataGridView g) { }
        protected virtual void OnFormatCell(int rowHandle, GridColumn column, DataGridViewCellStyle style) { }

        void PressColumnButton(GridColumn c)
        {
            RepositoryItemButtonEdit be = c == null ? null : c.ColumnEdit as RepositoryItemButtonEdit;
            if (be == null || be is RepositoryItemPopupBase) return;
            DevExpress.XtraEditors.Controls.EditorButton b = be.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().FirstOrDefault(x => x.Visible) ?? new DevExpress.XtraEditors.Controls.EditorButton();
            DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e = new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(b);
            be.RaiseButtonPressed(this, e);
            be.RaiseButtonClick(this, e);
        }

        bool RaiseValidateRow(int rowHandle)
        {
            ValidateRowEventArgs ve = new ValidateRowEventArgs(rowHandle, GetRow(rowHandle));
            ValidateRow?.Invoke(this, ve);
            if (ve.Valid) return true;
            InvalidRowExceptionEventArgs ie = new InvalidRowExceptionEventArgs(rowHandle, ve.Row, ve.ErrorText);
            InvalidRowException?.Invoke(this, ie);
            if (ie.ExceptionMode == ExceptionMode.DisplayError) DevExpress.XtraEditors.XtraMessageBox.Show(ie.ErrorText, ie.WindowCaption);
            return ie.ExceptionMode == ExceptionMode.Ignore;
        }

        void OnCurrentCellChanged()
        {
            int now = FocusedRowHandle;
            if (now != lastFocused) { int prev = lastFocused; lastFocused = now; FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now)); }
        }

        public override int RowCount { get { return Grid == null ? 0 : Grid.Rows.Count - (Grid.NewRowIndex >= 0 ? 1 : 0); } }
        public int DataRowCount { get { return RowCount; } }
        public int FocusedRowHandle
        {
            get
            {
                DataGridView g = Grid;
                int row = g == null ? -1 : g.CurrentCell != null ? g.CurrentCell.RowIndex : g.CurrentRow != null ? g.CurrentRow.Index : -1;
                return row < 0 ? GridControl.InvalidRowHandle : row == g.NewRowIndex ? GridControl.NewItemRowHandle : row;
            }
            set
            {
                DataGridView g = Grid;
                if (g == null || value < 0 || value >= g.Rows.Count) return;
                int col = g.CurrentCell != null ? g.CurrentCell.ColumnIndex : g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index).DefaultIfEmpty(-1).First();
                if (col >= 0) g.CurrentCell = g.Rows[value].Cells[col];
                OnCurrentCellChanged();
            }
        }
        public GridColumn FocusedColumn
        {
            get { DataGridView g = Grid; return g == null || g.CurrentCell == null ? null : g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn; }
            set { DataGridView g = Grid; if (g != null && value != null && value.GridCol != null && value.GridCol.DataGridView == g && FocusedRowHandle >= 0) g.CurrentCell = g.Rows[FocusedRowHandle].Cells[value.GridCol.Index]; }
        }
        public object FocusedValue { get { return GetRowCellValue(FocusedRowHandle, FocusedColumn); } }
        public void SetFocusedValue(object value) { SetRowCellValue(FocusedRowHandle, FocusedColumn, value); }

        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }
        public bool IsDataRow(int rowHandle) { return IsValidRowHandle(rowHandle); }
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public int GetDataSourceRowIndex(int rowHandle) { object row = GetRow(rowHandle); IList l = List; return row == null || l == null ? -1 : l.IndexOf(row); }
        public int GetRowHandle(int dataSourceIndex) { IList l = List; if (l == null || dataSourceIndex < 0 || dataSourceIndex >= l.Count) return GridControl.InvalidRowHandle; object row = l[dataSourceIndex]; for (int i = 0; i < RowCount; i++) if (ReferenceEquals(Grid.Rows[i].DataBoundItem, row)) return i; return GridControl.InvalidRowHandle; }
        /// <summary>
        /// Without grouping, a handle is its own visible index here. With DevExpress grouping, the
        /// two can differ.
        /// </summary>
        public int GetVisibleIndex(int rowHandle) { return rowHandle; }
        public int GetVisibleRowHandle(int rowVisibleIndex) { return rowVisibleIndex; }

        public override object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public DataRow GetDataRow(int rowHandle) { DataRowView v = GetRow(rowHandle) as DataRowView; return v == null ? null : v.Row; }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null) return null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return pd == null ? null : pd.GetValue(row);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object v = GetRowCellValue(rowHandle, column);
            if (column == null) return "";
            if (column.ColumnEdit != null) return column.ColumnEdit.GetDisplayText(v);
            return v == null || v == DBNull.Value ? "" : column.DisplayFormat.GetDisplayText(v);
        }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName, View = this }); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(FocusedRowHandle, column); }
        public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(FocusedRowHandle, fieldName); }
        public string GetFocusedDisplayText() { return GetRowCellDisplayText(FocusedRowHandle, FocusedColumn); }

        // Writes the value into the row through its property and raises CellValueChanged.
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null) return;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            if (pd == null || pd.IsReadOnly) return;
            GridColumn column = Columns[fieldName];
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (value != null && value != DBNull.Value && !pd.PropertyType.IsInstanceOfType(value))
            {
                Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                try { value = Convert.ChangeType(value, t); } catch (InvalidCastException) { } catch (FormatException) { }
            }
            if (value == null && row is DataRowView) value = DBNull.Value;
            pd.SetValue(row, value);
            DataRowView drv = row as DataRowView;
            if (drv != null && drv.IsEdit) drv.EndEdit();
            Grid.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) { if (column != null) SetRowCellValue(rowHandle, column.FieldName, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }

        // Adds a row to the bound list, focuses it and raises InitNewRow.
        public void AddNewRow()
        {
            IBindingList bl = List as IBindingList;
            if (bl == null || !bl.AllowNew) return;
            // The DataGridView's own new row would add a second one when the first row of an empty list moves onto it; Bind puts it back.
            Grid.AllowUserToAddRows = false;
            object row = bl.AddNew();
            DataRowView drv = row as DataRowView;
            if (drv != null) drv.EndEdit();
            GridControl.Bind();
            int h = GetRowHandle(bl.IndexOf(row));
            if (h >= 0) FocusedRowHandle = h;
            InitNewRow?.Invoke(this, new DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs(h));
        }
        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null) return;
            DataRowView drv = row as DataRowView;
            if (drv != null) drv.Delete(); else List.Remove(row);
            GridControl.Bind();
        }
        public void DeleteSelectedRows() { foreach (int h in GetSelectedRows().OrderByDescending(h => h).Select(h => h).ToList()) DeleteRow(h); }
        public override void RefreshData() { GridControl?.RefreshRows(); }
        public void RefreshRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grid.InvalidateRow(rowHandle); }
        public void InvalidateRows() { Grid?.Invalidate(); }
        public void InvalidateRow(int rowHandle) { RefreshRow(rowHandle); }
        public bool PostEditor() { return Grid == null || Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); }
        public void CloseEditor() { if (Grid != null && Grid.IsCurrentCellInEditMode) { Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); Grid.EndEdit(); } }
        public void HideEditor() { Grid?.CancelEdit(); }
        public void ShowEditor() { Grid?.BeginEdit(true); }
        public bool UpdateCurrentRow()
        {
            if (Grid == null) return true;
            CloseEditor();
            int h = FocusedRowHandle;
            if (IsValidRowHandle(h) && !RaiseValidateRow(h)) return false;
            CurrencyManager cm = Grid.BindingContext[GridControl.DataSource, GridControl.DataMember] as CurrencyManager;
            cm?.EndCurrentEdit();
            if (IsValidRowHandle(h)) RowUpdated?.Invoke(this, new RowObjectEventArgs(h, GetRow(h)));
            return true;
        }
        public void CancelUpdateCurrentRow() { Grid?.CancelEdit(); }

        public int[] GetSelectedRows()
        {
            DataGridView g = Grid;
            if (g == null) return new int[0];
            HashSet<int> rows = new HashSet<int>(g.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex));
            foreach (DataGridViewRow r in g.SelectedRows) rows.Add(r.Index);
            if (rows.Count == 0 && g.CurrentCell != null) rows.Add(g.CurrentCell.RowIndex);
            return rows.Where(r => r >= 0 && r < RowCount).OrderBy(r => r).ToArray();
        }
        public bool IsRowSelected(int rowHandle) { return GetSelectedRows().Contains(rowHandle); }
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) foreach (DataGridViewCell c in Grid.Rows[rowHandle].Cells) c.Selected = true; }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) foreach (DataGridViewCell c in Grid.Rows[rowHandle].Cells) c.Selected = false; }
        public void SelectRange(int startRowHandle, int endRowHandle) { for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) SelectRow(i); }
        public void SelectAll() { Grid?.SelectAll(); }
        public void ClearSelection() { Grid?.ClearSelection(); }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { FocusedRowHandle = FocusedRowHandle + 1; }
        public void MovePrev() { FocusedRowHandle = FocusedRowHandle - 1; }
        public void MoveBy(int delta) { FocusedRowHandle = FocusedRowHandle + delta; }

        public void ClearColumnsFilter() { ActiveFilterString = ""; ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }
        public void ClearSorting() { SortInfo.Clear(); ApplySort(); }
        public void BeginSort() { StartSorting?.Invoke(this, EventArgs.Empty); }
        public void EndSort() { ApplySort(); EndSorting?.Invoke(this, EventArgs.Empty); }

        // The first sort entry sorts the bound list when it can sort.
        internal void ApplySort()
        {
            IBindingList bl = List as IBindingList;
            if (bl == null || !bl.SupportsSorting || SortInfo.Count == 0) return;
            // Only the first sort entry reaches the list, so later entries do not order the rows.
            // DevExpress sorts by every entry in turn.
            PropertyDescriptor pd = Property(SortInfo[0].Column.FieldName);
            if (pd != null) bl.ApplySort(pd, SortInfo[0].SortOrder == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        internal void SaveLayout(string file)
        {
            new System.Xml.Linq.XElement("View", Columns.Select(c => new System.Xml.Linq.XElement("Column", new System.Xml.Linq.XAttribute("FieldName", c.FieldName), new System.Xml.Linq.XAttribute("VisibleIndex", c.VisibleIndex), new System.Xml.Linq.XAttribute("Width", c.GridCol != null ? c.GridCol.Width : c.Width)))).Save(file);
        }
        internal void RestoreLayout(string file)
        {
            syncing = true;
            try
            {
                foreach (System.Xml.Linq.XElement e in System.Xml.Linq.XElement.Load(file).Elements("Column"))
                {
                    GridColumn c = Columns[(string)e.Attribute("FieldName")];
                    if (c == null) continue;
                    c.VisibleIndex = (int)e.Attribute("VisibleIndex"); c.Width = (int)e.Attribute("Width");
                }
            }
            finally { syncing = false; }
            Changed();
        }
    }
    public enum ScrollVisibility { Auto, Always, Never }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum DetailExpandButtonMode { Default, AlwaysEnabled, CheckDefaultDetail, CheckAllDetails }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class GridOptionsView : ColumnViewOptionsView
    {
        internal ColumnView View;
        NewItemRowPosition newItemRowPosition;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public bool ShowPreview { get; set; }
        // Set after the grid is bound (as a form's Load does), the new-item row shows or goes at once.
        public NewItemRowPosition NewItemRowPosition { get { return newItemRowPosition; } set { newItemRowPosition = value; View?.Changed(); } }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
    }
    public class GridOptionsBehavior : ColumnViewOptionsBehavior { public bool AllowFixedGroups { get; set; } public bool AutoUpdateTotalSummary { get; set; } = true; }
    public class GridOptionsSelection : ColumnViewOptionsSelection { public bool UseIndicatorForSelection { get; set; } = true; }
    public class GridOptionsCustomization { public bool AllowFilter { get; set; } = true; public bool AllowGroup { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowColumnMoving { get; set; } = true; public bool AllowColumnResizing { get; set; } = true; public bool AllowRowSizing { get; set; } public bool AllowQuickHideColumns { get; set; } = true; }
    public class GridOptionsNavigation { public bool AutoFocusNewRow { get; set; } public bool EnterMoveNextColumn { get; set; } public bool UseTabKey { get; set; } = true; public bool AutoMoveRowFocus { get; set; } = true; }
    public class GridOptionsDetail { public bool EnableDetailToolTip { get; set; } public bool EnableMasterViewMode { get; set; } = true; public bool ShowDetailTabs { get; set; } = true; public bool AllowExpandEmptyDetails { get; set; } public bool SmartDetailExpand { get; set; } = true; public DetailExpandButtonMode SmartDetailExpandButtonMode { get; set; } public bool AllowZoomDetail { get; set; } = true; public bool AutoZoomDetail { get; set; } }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; public bool ShowGroupSortSummaryItems { get; set; } = true; }
    public class GridOptionsPrint : ColumnViewOptionsPrint { public bool PrintGroupFooter { get; set; } public bool PrintFooter { get; set; } = true; public bool PrintHorzLines { get; set; } = true; public bool PrintVertLines { get; set; } = true; }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
    public class InitNewRowEventArgs : EventArgs { public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; } public int RowHandle { get; } }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public class CustomRowCellEditEventArgs : CustomRowCellEventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) : base(rowHandle, column, null) { RepositoryItem = item; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public class RowCellStyleEventArgs : RowStyleEventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) : base(rowHandle, appearance) { Column = column; }
        public GridColumn Column { get; }
        public object CellValue { get; internal set; }
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, GridColumn column) : base(cache, bounds, appearance) { Column = column; }
        public GridColumn Column { get; }
        public HeaderObjectInfoArgs Info { get; internal set; } = new HeaderObjectInfoArgs();
        public HeaderPainter Painter { get; internal set; }
    }
    public class HeaderObjectInfoArgs { public Rectangle CaptionRect { get; set; } public string Caption { get; set; } = ""; public Rectangle Bounds { get; set; } }
    // Draws a column header the default way (the grid draws it when the handler does not set Handled).
    public class HeaderPainter
    {
        readonly GraphicsCache cache;
        internal HeaderPainter(GraphicsCache cache) { this.cache = cache; }
        public void DrawObject(object info)
        {
            HeaderObjectInfoArgs h = info as HeaderObjectInfoArgs;
            if (h == null) return;
            ControlPaint.DrawButton(cache.Graphics, h.Bounds, ButtonState.Normal);
            TextRenderer.DrawText(cache.Graphics, h.Caption, Control.DefaultFont, h.CaptionRect, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle) : base(cache, bounds, appearance) { RowHandle = rowHandle; Info = new IndicatorInfo(); }
        public int RowHandle { get; }
        public IndicatorInfo Info { get; }
    }
    public class IndicatorInfo { public bool IsRowIndicator { get; set; } = true; public string DisplayText { get; set; } = ""; public int ImageIndex { get; set; } = -1; }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);
    public class MasterRowGetRelationNameEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationIndex { get; set; } public string RelationName { get; set; } = ""; }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);
    public class MasterRowGetRelationCountEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationCount { get; set; } }
    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);
    public class MasterRowEmptyEventArgs : EventArgs { public int RowHandle { get; set; } public int RelationIndex { get; set; } public bool IsEmpty { get; set; } }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class PopupMenuShowingEventArgs : EventArgs { public bool Allow { get; set; } = true; public object Menu { get; set; } public object HitInfo { get; set; } }

    public class GridView : ColumnView
    {
        public GridView() { OptionsView.View = this; }
        public GridView(GridControl grid) : base(grid) { OptionsView.View = this; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public new GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        GridViewAppearances paintAppearance;
        // The colours in use on screen; the Empty back colour fills the grid's area below the rows.
        public GridViewAppearances PaintAppearance
        {
            get
            {
                if (paintAppearance != null) return paintAppearance;
                paintAppearance = new GridViewAppearances();
                paintAppearance.Empty.Changed += (s, e) => { if (GridControl != null && !paintAppearance.Empty.BackColor.IsEmpty) GridControl.Grid.BackgroundColor = paintAppearance.Empty.BackColor; };
                return paintAppearance;
            }
        }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int ViewCaptionHeight { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        /// <summary>
        /// This is always 0 in this stub, which groups no rows. DevExpress gives the number of
        /// grouped columns.
        /// </summary>
        public int GroupCount { get { return 0; } }
        public int IndicatorWidth { get; set; } = -1;
        public string GroupFormat { get; set; } = "";
        public string NewItemRowText { get; set; } = "";
        public object GroupSummary { get; } = new object();
        public GridColumnSortInfoCollection GroupSummarySortInfo { get; } = new GridColumnSortInfoCollection();
        public string PreviewFieldName { get; set; } = "";
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event EventHandler ShowGridMenu;

        protected override void OnFormatCell(int rowHandle, GridColumn column, DataGridViewCellStyle style)
        {
            if (RowStyle != null) { AppearanceObject a = new AppearanceObject(); RowStyle(this, new RowStyleEventArgs(rowHandle, a)); Apply(a, style); }
            if (RowCellStyle != null) { AppearanceObject a = new AppearanceObject(); RowCellStyle(this, new RowCellStyleEventArgs(rowHandle, column, a) { CellValue = GetRowCellValue(rowHandle, column) }); Apply(a, style); }
        }
        static void Apply(AppearanceObject a, DataGridViewCellStyle style)
        {
            if (!a.BackColor.IsEmpty) style.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
            if (a.Options.UseFont) style.Font = a.Font;
        }
        protected override void OnHook(DataGridView g)
        {
            g.CellPainting += (s, e) =>
            {
                if (GridControl.MainView != this || CustomDrawColumnHeader == null || e.RowIndex != -1 || e.ColumnIndex < 0) return;
                AppearanceObject ap = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
                GraphicsCache cache = new GraphicsCache(e.Graphics);
                ColumnHeaderCustomDrawEventArgs ce = new ColumnHeaderCustomDrawEventArgs(cache, e.CellBounds, ap, g.Columns[e.ColumnIndex].Tag as GridColumn) { Painter = new HeaderPainter(cache), Info = new HeaderObjectInfoArgs { Bounds = e.CellBounds, CaptionRect = e.CellBounds, Caption = g.Columns[e.ColumnIndex].HeaderText } };
                CustomDrawColumnHeader(this, ce);
                if (ce.Handled) e.Handled = true;
            };
        }

        public GridCell[] GetSelectedCells()
        {
            DataGridView g = GridControl?.Grid;
            if (g == null) return new GridCell[0];
            return g.SelectedCells.Cast<DataGridViewCell>().Where(c => c.RowIndex >= 0).OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex).Select(c => new GridCell(c.RowIndex, g.Columns[c.ColumnIndex].Tag as GridColumn)).ToArray();
        }
        public GridCell[] GetSelectedCells(int rowHandle) { return GetSelectedCells().Where(c => c.RowHandle == rowHandle).ToArray(); }
        public void SelectCell(int rowHandle, GridColumn column) { if (IsValidRowHandle(rowHandle) && column != null && column.GridCol != null) GridControl.Grid.Rows[rowHandle].Cells[column.GridCol.Index].Selected = true; }
        /// <summary>
        /// Only the start and end columns of each row are selected, not the columns between them.
        /// DevExpress selects the whole block of cells.
        /// </summary>
        public void SelectCells(int startRowHandle, GridColumn startColumn, int endRowHandle, GridColumn endColumn) { for (int r = Math.Min(startRowHandle, endRowHandle); r <= Math.Max(startRowHandle, endRowHandle); r++) { SelectCell(r, startColumn); SelectCell(r, endColumn); } }
        public void BestFitColumns() { foreach (GridColumn c in Columns) c.BestFit(); }
        /// <summary>
        /// Group, master-row, customization-form and filter-editor calls do nothing in this stub.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandMasterRow(int rowHandle) { }
        public void CollapseMasterRow(int rowHandle) { }
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void ShowFilterEditor(GridColumn column) { }
        public void CopyToClipboard() { DataGridView g = GridControl?.Grid; if (g != null && g.GetCellCount(DataGridViewElementStates.Selected) > 0) Clipboard.SetDataObject(g.GetClipboardContent()); }
        public void FocusInvalidRow() { }
        /// <summary>
        /// This always gives null, because no detail views are made. DevExpress gives the detail
        /// view when it exists.
        /// </summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex) { return null; }
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(Point point)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo { HitPoint = point };
            DataGridView g = GridControl?.Grid;
            if (g == null) return info;
            DataGridView.HitTestInfo h = g.HitTest(point.X, point.Y);
            info.RowHandle = h.RowIndex >= 0 ? h.RowIndex : GridControl.InvalidRowHandle;
            info.Column = h.ColumnIndex >= 0 ? g.Columns[h.ColumnIndex].Tag as GridColumn : null;
            info.InRow = h.RowIndex >= 0; info.InRowCell = h.Type == DataGridViewHitTestType.Cell;
            info.InColumn = info.InColumnPanel = h.Type == DataGridViewHitTestType.ColumnHeader;
            return info;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public bool InRow { get; set; }
        public bool InRowCell { get; set; }
        public bool InColumn { get; set; }
        public bool InColumnPanel { get; set; }
        public bool InGroupRow { get { return false; } }
        public bool InFilterPanel { get { return false; } }
        public bool IsValid { get { return true; } }
    }
    public class GridViewInfo { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand : Component
    {
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public BandedGridColumnCollection Columns { get; } = new BandedGridColumnCollection();
        public GridBandCollection Children { get; } = new GridBandCollection();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public object Tag { get; set; }
    }
    public class OptionsBand { public bool AllowMove { get; set; } = true; public bool AllowSize { get; set; } = true; public bool FixedWidth { get; set; } public bool ShowInCustomizationForm { get; set; } = true; public bool AllowHotTrack { get; set; } = true; public bool AllowPress { get; set; } = true; }
    public class GridBandCollection : Collection<GridBand> { public void AddRange(GridBand[] bands) { foreach (GridBand b in bands) Add(b); } }
    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }
    }
    public class BandedGridColumnCollection : Collection<BandedGridColumn> { public void AddRange(BandedGridColumn[] cols) { foreach (BandedGridColumn c in cols) Add(c); } }
    public class BandedGridView : GridView
    {
        public GridBandCollection Bands { get; } = new GridBandCollection();
        public object OptionsBand { get; } = new object();
    }
    public class AdvBandedGridView : BandedGridView { }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardOptionsView { public bool ShowCardCaption { get; set; } = true; public bool ShowQuickCustomizeButton { get; set; } = true; public bool ShowLines { get; set; } = true; public bool ShowEmptyFields { get; set; } = true; public bool ShowFieldCaptions { get; set; } = true; public bool ShowHorzScrollBar { get; set; } = true; public bool ShowLineForEmptyField { get; set; } }
    public class CardView : ColumnView
    {
        public CardOptionsView OptionsView { get; } = new CardOptionsView();
        public string CardCaptionFormat { get; set; } = "";
        public int CardWidth { get; set; } = 200;
        public int MaximumCardColumns { get; set; } = -1;
        public int MaximumCardRows { get; set; } = -1;
        public object Appearance { get; } = new GridViewAppearances();
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }
    public class LayoutViewOptionsView { public LayoutViewMode ViewMode { get; set; } public bool ShowCardCaption { get; set; } = true; public bool ShowHeaderPanel { get; set; } = true; public bool ShowCardExpandButton { get; set; } = true; public bool ShowCardLines { get; set; } = true; public CardsAlignment CardsAlignment { get; set; } public bool ShowFieldHints { get; set; } public bool ShowCardFieldBorders { get; set; } }
    public enum CardsAlignment { Center, Near, Far }
    public class LayoutViewCard : DevExpress.XtraLayout.LayoutControlGroup { }
    public class LayoutViewField : DevExpress.XtraLayout.LayoutControlItem { }
    public class LayoutViewColumn : GridColumn { public LayoutViewField LayoutViewField { get; set; } }
    public class LayoutViewColumnCollection : GridColumnCollection
    {
        public LayoutViewColumnCollection(ColumnView view) : base(view) { }
        public void AddRange(LayoutViewColumn[] columns) { foreach (LayoutViewColumn c in columns) Add(c); }
    }
    public class LayoutViewOptionsCarouselMode { public float PitchAngle { get; set; } public float RollAngle { get; set; } public int CardCount { get; set; } }
    public class LayoutView : ColumnView
    {
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        protected override GridColumnCollection CreateColumnCollection() { return new LayoutViewColumnCollection(this); }
        public new LayoutViewColumnCollection Columns { get { return (LayoutViewColumnCollection)base.Columns; } }
        public LayoutViewCard TemplateCard { get; set; }
        public Size CardMinSize { get; set; }
        public int CardHorzInterval { get; set; }
        public int CardVertInterval { get; set; }
        public string CardCaptionFormat { get; set; } = "";
        public object Appearance { get; } = new GridViewAppearances();
        public object OptionsItemText { get; } = new DevExpress.XtraLayout.OptionsItemText();
        public LayoutViewOptionsCarouselMode OptionsCarouselMode { get; } = new LayoutViewOptionsCarouselMode();
        public object OptionsSingleRecordMode { get; } = new object();
        public object OptionsMultiRecordMode { get; } = new object();
        public object HiddenItems { get; } = new DevExpress.XtraLayout.Utils.BaseItemCollection();
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Registration { internal class LayoutViewInfoRegistrator { } }
namespace DevExpress.XtraGrid.Views.Printing { internal class GridViewPrintInfo { } }
namespace DevExpress.XtraGrid.Registrator { internal class GridInfoRegistrator { } }
namespace DevExpress.XtraGrid.Menu { internal class GridViewMenu { } }
namespace DevExpress.XtraGrid.StyleFormatConditions { internal class FormatConditions { } }
namespace DevExpress.XtraGrid.Repository
{
    public class ViewRepositoryCollection : System.Collections.ObjectModel.Collection<DevExpress.XtraGrid.Views.Base.BaseView>
    {
        public void AddRange(DevExpress.XtraGrid.Views.Base.BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
    }
}

namespace DevExpress.XtraGrid.Export
{
    public enum ExportPhase { Link, Cells, Total }
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(ExportPhase phase, int position) { Phase = phase; Position = position; }
        public ExportPhase Phase { get; }
        public int Position { get; }
    }

    public abstract class BaseExportLink
    {
        public event ProgressEventHandler Progress;
        protected void OnProgress(ExportPhase phase, int position) { Progress?.Invoke(this, new ProgressEventArgs(phase, position)); }
        public bool ExportCellsAsDisplayText { get; set; } = true;
        public bool ExpandAll { get; set; } = true;
        public abstract bool ExportTo(bool closeProvider);
    }

    // Writes the view's visible columns and shown rows through the provider.
    public class GridViewExportLink : BaseExportLink
    {
        readonly ColumnView view;
        readonly DevExpress.XtraExport.IExportProvider provider;
        public GridViewExportLink(ColumnView view, DevExpress.XtraExport.IExportProvider provider) { this.view = view; this.provider = provider; }
        public override bool ExportTo(bool closeProvider)
        {
            List<GridColumn> cols = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            List<string[]> rows = new List<string[]>();
            for (int r = 0; r < view.RowCount; r++)
            {
                rows.Add(cols.Select(c => ExportCellsAsDisplayText ? view.GetRowCellDisplayText(r, c) : Convert.ToString(view.GetRowCellValue(r, c))).ToArray());
                OnProgress(ExportPhase.Cells, r * 100 / Math.Max(1, view.RowCount));
            }
            provider.Write(cols.Select(c => c.GetCaption()).ToArray(), rows);
            OnProgress(ExportPhase.Total, 100);
            return true;
        }
    }
}

namespace DevExpress.XtraExport
{
    public interface IExportProvider : IDisposable { string FileName { get; } void Write(string[] headers, IList<string[]> rows); }

    public abstract class ExportProviderBase : IExportProvider
    {
        protected ExportProviderBase(string fileName) { FileName = fileName; }
        public string FileName { get; }
        public abstract void Write(string[] headers, IList<string[]> rows);
        public void Dispose() { }
        protected static string Html(string s) { return System.Net.WebUtility.HtmlEncode(s ?? ""); }
        protected void WriteHtmlTable(string[] headers, IList<string[]> rows)
        {
            StringBuilder sb = new StringBuilder("<html><body><table border=\"1\">\n<tr>");
            foreach (string h in headers) sb.Append("<th>").Append(Html(h)).Append("</th>");
            sb.Append("</tr>\n");
            foreach (string[] r in rows) { sb.Append("<tr>"); foreach (string c in r) sb.Append("<td>").Append(Html(c)).Append("</td>"); sb.Append("</tr>\n"); }
            File.WriteAllText(FileName, sb.Append("</table></body></html>\n").ToString());
        }
    }
    public class ExportHtmlProvider : ExportProviderBase { public ExportHtmlProvider(string fileName) : base(fileName) { } public override void Write(string[] headers, IList<string[]> rows) { WriteHtmlTable(headers, rows); } }
    // Spreadsheet programs open an HTML table saved with the .xls extension.
    public class ExportXlsProvider : ExportProviderBase { public ExportXlsProvider(string fileName) : base(fileName) { } public override void Write(string[] headers, IList<string[]> rows) { WriteHtmlTable(headers, rows); } }
    public class ExportTxtProvider : ExportProviderBase
    {
        public ExportTxtProvider(string fileName) : base(fileName) { }
        public string Separator { get; set; } = "\t";
        public bool AlignColumnWidth { get; set; }
        public override void Write(string[] headers, IList<string[]> rows) { File.WriteAllLines(FileName, new[] { string.Join(Separator, headers) }.Concat(rows.Select(r => string.Join(Separator, r)))); }
    }
    public class ExportXmlProvider : ExportProviderBase
    {
        public ExportXmlProvider(string fileName) : base(fileName) { }
        public override void Write(string[] headers, IList<string[]> rows)
        {
            string Name(string h) { string n = System.Xml.XmlConvert.EncodeLocalName(string.IsNullOrEmpty(h) ? "Column" : h); return n; }
            new System.Xml.Linq.XElement("Rows", rows.Select(r => new System.Xml.Linq.XElement("Row", headers.Select((h, i) => new System.Xml.Linq.XElement(Name(h), r[i]))))).Save(FileName);
        }
    }
}
