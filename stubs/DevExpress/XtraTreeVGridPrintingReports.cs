// Stand-in for DevExpress.XtraTreeList (on a TreeView), XtraVerticalGrid (PropertyGridControl on a
// PropertyGrid), XtraPrinting and XtraReports (plain: printing prints the control's picture, a report
// prints its rows as plain text lines with its watermark text, the designer panel shows an empty design surface), XtraRichEdit
// (on a RichTextBox), XtraSpellChecker (plain: it finds no misspelling) and the filter control (a text box
// holding the filter string). The internal placeholder classes make the namespaces the project's files
// name only in using directives exist.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn { public bool AllowMoveToCustomizationForm { get; set; } = true; public bool AllowEdit { get; set; } = true; public bool ReadOnly { get; set; } public bool AllowSort { get; set; } = true; public bool AllowFocus { get; set; } = true; public bool AllowMove { get; set; } = true; public bool AllowSize { get; set; } = true; public bool ShowInCustomizationForm { get; set; } = true; public bool FixedWidth { get; set; } }
    public class TreeListColumn : Component
    {
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int AbsoluteIndex { get; internal set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo Format { get; } = new FormatInfo();
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public object Tag { get; set; }
    }
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public TreeListColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }
        public TreeListColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }
        public TreeListColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
        public void AddRange(TreeListColumn[] cols) { foreach (TreeListColumn c in cols) Add(c); }
        public TreeListColumn Add() { TreeListColumn c = new TreeListColumn(); Add(c); return c; }
        public TreeListColumn AddField(string fieldName) { TreeListColumn c = new TreeListColumn { FieldName = fieldName, Caption = fieldName }; Add(c); return c; }
        protected override void InsertItem(int index, TreeListColumn item) { item.AbsoluteIndex = Count; base.InsertItem(index, item); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal readonly Dictionary<object, object> values = new Dictionary<object, object>();
        internal TreeNode View;
        internal TreeListNode(TreeList owner, TreeListNode parent) { TreeList = owner; ParentNode = parent; Nodes = new TreeListNodes(owner, this); }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public TreeListNodes Owner { get { return ParentNode == null ? TreeList.Nodes : ParentNode.Nodes; } }
        public int Id { get; internal set; }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        /// <summary>
        /// The setter ignores its value in this stub, so HasChildren is true only when child nodes
        /// exist; in DevExpress, setting it to true shows an expand button before any child node is
        /// added.
        /// </summary>
        public bool HasChildren { get { return Nodes.Count > 0; } set { } }
        public object Tag { get; set; }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        public bool Checked { get { return View != null && View.Checked; } set { if (View != null) View.Checked = value; } }
        /// <summary>
        /// This stub has only Checked and Unchecked, and a set of Indeterminate gives Unchecked;
        /// the DevExpress TreeList also keeps the Indeterminate state.
        /// </summary>
        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value == CheckState.Checked; } }
        /// <summary>
        /// The value is only stored in this stub and the node stays on the tree, whereas a
        /// DevExpress node whose Visible is false is hidden.
        /// </summary>
        public bool Visible { get; set; } = true;
        public bool Selected { get { return TreeList.FocusedNode == this; } set { if (value) TreeList.FocusedNode = this; } }
        public bool Focused { get { return TreeList.FocusedNode == this; } }
        public bool Expanded { get { return View != null && View.IsExpanded; } set { if (View == null) return; if (value) View.Expand(); else View.Collapse(); } }
        public TreeListNode FirstNode { get { return Nodes.FirstNode; } }
        public TreeListNode LastNode { get { return Nodes.LastNode; } }
        public TreeListNode NextNode { get { int i = Owner.IndexOf(this); return i + 1 < Owner.Count ? Owner[i + 1] : null; } }
        public TreeListNode PrevNode { get { int i = Owner.IndexOf(this); return i > 0 ? Owner[i - 1] : null; } }
        public object GetValue(object column) { object v; return values.TryGetValue(Key(column), out v) ? v : null; }
        public string GetDisplayText(object column) { return Convert.ToString(GetValue(column)); }
        // A value set in code raises no cell event; the in-place editor raises them (TreeList.ShowEditor).
        public void SetValue(object column, object value) { values[Key(column)] = value; TreeList.RefreshNode(this); }
        public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }
        public void Expand() { Expanded = true; }
        public void Collapse() { Expanded = false; }
        public void ExpandAll() { View?.ExpandAll(); }
        public bool HasAsParent(TreeListNode node) { for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true; return false; }
        object Key(object column)
        {
            Columns.TreeListColumn c = column as Columns.TreeListColumn;
            if (c != null) return c.AbsoluteIndex;
            if (column is string) { c = TreeList.Columns[(string)column] ?? TreeList.Columns.ColumnByName((string)column); return c != null ? (object)c.AbsoluteIndex : column; }
            return column;
        }
        internal string Text { get { Columns.TreeListColumn first = TreeList.ShownColumn; return first == null ? "" : GetDisplayText(first); } }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList owner;
        readonly TreeListNode parent;
        internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; this.parent = parent; }
        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return list[index]; } }
        public TreeListNode FirstNode { get { return list.FirstOrDefault(); } }
        public TreeListNode LastNode { get { return list.LastOrDefault(); } }
        public TreeListNode ParentNode { get { return parent; } }
        public int IndexOf(TreeListNode node) { return list.IndexOf(node); }
        public TreeListNode Add(object[] nodeData) { return owner.AppendNode(nodeData, parent); }
        internal void AddNode(TreeListNode n) { list.Add(n); }
        public void Remove(TreeListNode node) { owner.DeleteNode(node); }
        internal void RemoveNode(TreeListNode node) { list.Remove(node); }
        public void Clear() { foreach (TreeListNode n in list.ToList()) owner.DeleteNode(n); }
        public void RemoveAt(int index) { owner.DeleteNode(list[index]); }
        public IEnumerator<TreeListNode> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList
{
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class NodeEventArgs : EventArgs { public NodeEventArgs(TreeListNode node) { Node = node; } public TreeListNode Node { get; } }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public class FocusedNodeChangedEventArgs : NodeEventArgs { public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; } public TreeListNode OldNode { get; } }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CellEventArgs : NodeEventArgs { public CellEventArgs(TreeListNode node, TreeListColumn column) : base(node) { Column = column; } public TreeListColumn Column { get; } }
    public class CellValueChangedEventArgs : CellEventArgs { public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node, column) { Value = value; } public object Value { get; } }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public class GetCustomNodeCellEditEventArgs : CellEventArgs { public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column) : base(node, column) { } public RepositoryItem RepositoryItem { get; set; } }
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);
    public class FilterNodeEventArgs : NodeEventArgs { public FilterNodeEventArgs(TreeListNode node) : base(node) { } public bool Handled { get; set; } }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public class CustomDrawNodeCellEventArgs : EventArgs { public TreeListNode Node { get; set; } public TreeListColumn Column { get; set; } public AppearanceObject Appearance { get; } = new AppearanceObject(); public Rectangle Bounds { get; set; } public string CellText { get; set; } = ""; public bool Handled { get; set; } public Graphics Graphics { get; set; } }
    public delegate void TreeListMenuEventHandler(object sender, TreeListMenuEventArgs e);
    public class TreeListMenuEventArgs : EventArgs { public Point Point { get; set; } public bool Allow { get; set; } = true; public object Menu { get; set; } }
    public enum HitInfoType { None, Cell, Column, Button, Row, Empty }
    public class TreeListHitInfo { public TreeListNode Node { get; set; } public TreeListColumn Column { get; set; } public HitInfoType HitInfoType { get; set; } }

    public class TreeListOptionsView { public bool ShowColumns { get; set; } = true; public bool ShowIndicator { get; set; } = true; public bool ShowHorzLines { get; set; } = true; public bool ShowVertLines { get; set; } = true; public bool ShowRoot { get; set; } = true; public bool ShowButtons { get; set; } = true; public bool ShowCheckBoxes { get; set; } public bool ShowFocusedFrame { get; set; } = true; public bool AutoWidth { get; set; } = true; public bool ShowSummaryFooter { get; set; } public bool EnableAppearanceEvenRow { get; set; } }
    public class TreeListOptionsBehavior { public bool AutoPopulateColumns { get; set; } = true; public bool Editable { get; set; } = true; public bool DragNodes { get; set; } public bool EnableFiltering { get; set; } public bool AllowIncrementalSearch { get; set; } public bool ImmediateEditor { get; set; } = true; public bool ExpandNodeOnDrag { get; set; } = true; public bool AutoChangeParent { get; set; } = true; public bool CloseEditorOnLostFocus { get; set; } = true; public bool PopulateServiceColumns { get; set; } }
    public class TreeListOptionsSelection { public bool MultiSelect { get; set; } public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool InvertSelection { get; set; } }

    // A tree of nodes with one value per column; the first column's text shows on a TreeView.
    public class TreeList : DevExpress.XtraEditors.BaseControl, ISupportInitialize
    {
        readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        int nextId, updateCount;
        TreeListNode focused;
        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Size = new Size(200, 200);
            Controls.Add(tree);
            tree.AfterSelect += (s, e) => FocusedNode = e.Node == null ? null : (TreeListNode)e.Node.Tag;
            tree.AfterExpand += (s, e) => AfterExpand?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
            tree.AfterCollapse += (s, e) => AfterCollapse?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
            tree.AfterCheck += (s, e) => AfterCheckNode?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
            tree.DoubleClick += (s, e) => OnDoubleClick(e);
            tree.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            tree.Click += (s, e) => OnClick(e);
            tree.MouseDown += (s, e) => OnMouseDown(e);
            tree.MouseUp += (s, e) => OnMouseUp(e);
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.AllowDrop = true;
            tree.DragOver += (s, e) => OnDragOver(e);
            tree.DragDrop += (s, e) => OnDragDrop(e);
            tree.AfterLabelEdit += (s, e) =>
            {
                TreeListNode n = (TreeListNode)e.Node.Tag;
                tree.LabelEdit = false;
                e.CancelEdit = true;
                if (e.Label == null || e.Label == n.GetDisplayText(ShownColumn)) return;
                n.values[ShownColumn.AbsoluteIndex] = e.Label;
                RefreshNode(n);
                RaiseCellValueChanged(n, ShownColumn, e.Label);
            };
        }
        // The column whose text the tree shows and its in-place editor edits.
        internal TreeListColumn ShownColumn { get { return Columns.Where(c => c.Visible || c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).FirstOrDefault() ?? Columns.FirstOrDefault(); } }
        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public object SelectImageList { get { return tree.ImageList; } set { tree.ImageList = value as ImageList; } }
        public object StateImageList { get; set; }
        public object ColumnsImageList { get; set; }
        /// <summary>
        /// DataSource, KeyFieldName and ParentFieldName are only stored in this stub, and
        /// RefreshDataSource does nothing, so nodes come only from AppendNode; the DevExpress
        /// TreeList builds its nodes from the bound rows.
        /// </summary>
        public object DataSource { get; set; }
        public string KeyFieldName { get; set; } = "";
        public string ParentFieldName { get; set; } = "";
        public TreeListColumn FocusedColumn { get; set; }
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterFocusNode;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event NodeEventHandler AfterCheckNode;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        /// <summary>
        /// This stub never raises FilterNode and CustomDrawNodeCell, and FilterNodes does nothing,
        /// while the DevExpress TreeList raises them while it filters and paints.
        /// </summary>
        public event FilterNodeEventHandler FilterNode;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event TreeListMenuEventHandler ShowTreeListMenu;
        internal void RaiseCellValueChanged(TreeListNode n, TreeListColumn c, object v) { CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(n, c, v)); CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(n, c, v)); }

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set
            {
                if (value == focused) return;
                TreeListNode old = focused; focused = value;
                if (value != null && value.View != null && tree.SelectedNode != value.View) tree.SelectedNode = value.View;
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
                AfterFocusNode?.Invoke(this, new NodeEventArgs(value));
            }
        }
        /// <summary>
        /// In this stub, Selection holds at most the focused node whatever
        /// OptionsSelection.MultiSelect says; in DevExpress, with MultiSelect on, it can hold
        /// several nodes.
        /// </summary>
        public IList<TreeListNode> Selection { get { return focused == null ? new TreeListNode[0] : new[] { focused }; } }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId), null); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex) { return AppendNode(nodeData, FindNodeByID(parentNodeId), imageIndex, selectImageIndex, stateImageIndex); }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            TreeListNode n = AppendNode(nodeData, parentNode, null);
            n.ImageIndex = imageIndex; n.SelectImageIndex = selectImageIndex; n.StateImageIndex = stateImageIndex;
            n.View.ImageIndex = imageIndex; n.View.SelectedImageIndex = selectImageIndex;
            return n;
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode n = new TreeListNode(this, parentNode) { Id = nextId++, Tag = tag };
            object[] data = nodeData as object[];
            if (data != null) for (int i = 0; i < data.Length; i++) n.values[i] = data[i];
            (parentNode == null ? Nodes : parentNode.Nodes).AddNode(n);
            n.View = new TreeNode(n.Text) { Tag = n };
            (parentNode == null ? tree.Nodes : parentNode.View.Nodes).Add(n.View);
            return n;
        }
        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            node.Owner.RemoveNode(node);
            node.View?.Remove();
            if (focused == node || (focused != null && focused.HasAsParent(node))) FocusedNode = null;
        }
        public void ClearNodes() { Nodes.Clear(); tree.Nodes.Clear(); focused = null; }
        public TreeListNode FindNodeByID(int id) { return AllNodes(Nodes).FirstOrDefault(n => n.Id == id); }
        public TreeListNode FindNodeByFieldValue(string fieldName, object value) { return AllNodes(Nodes).FirstOrDefault(n => Equals(n.GetValue(fieldName), value)); }
        static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes) { foreach (TreeListNode n in nodes) { yield return n; foreach (TreeListNode c in AllNodes(n.Nodes)) yield return c; } }
        internal void RefreshNode(TreeListNode n) { if (n.View != null) n.View.Text = n.Text; }
        public void RefreshDataSource() { }
        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }
        public void BeginUpdate() { if (updateCount++ == 0) tree.BeginUpdate(); }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) tree.EndUpdate(); }
        public override void BeginInit() { }
        public override void EndInit() { }
        // Reads the column layout (FieldName, VisibleIndex, Width per Column element) the grid views write.
        public void RestoreLayoutFromXml(string xmlFile)
        {
            foreach (System.Xml.Linq.XElement e in System.Xml.Linq.XElement.Load(xmlFile).Elements("Column"))
            {
                TreeListColumn c = Columns[(string)e.Attribute("FieldName")];
                if (c == null) continue;
                if (e.Attribute("VisibleIndex") != null) { c.VisibleIndex = (int)e.Attribute("VisibleIndex"); c.Visible = c.VisibleIndex >= 0; }
                if (e.Attribute("Width") != null) c.Width = (int)e.Attribute("Width");
            }
            foreach (TreeListNode n in AllNodes(Nodes)) RefreshNode(n);
        }
        public void ExpandAll() { tree.ExpandAll(); }
        public void CollapseAll() { tree.CollapseAll(); }
        /// <summary>
        /// Does nothing in this stub; DevExpress resizes the columns to fit their content.
        /// </summary>
        public void BestFitColumns() { }
        /// <summary>
        /// Does nothing in this stub, where DevExpress opens the column customization form.
        /// </summary>
        public void ColumnsCustomization() { }
        public void PostEditor() { }
        public void CloseEditor() { }
        // Opens the in-place editor on the focused node's shown text; closing it with a new text sets the
        // cell and raises CellValueChanging and CellValueChanged.
        public void ShowEditor() { if (OptionsBehavior.Editable && focused != null && focused.View != null && ShownColumn != null) { tree.LabelEdit = true; focused.View.BeginEdit(); } }
        public void FilterNodes() { }
        /// <summary>
        /// In this stub, the column is always the first column and the hit type is only Cell or
        /// Empty; DevExpress reports the column, the header or the button under the point.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeViewHitTestInfo h = tree.HitTest(pt);
            return new TreeListHitInfo { Node = h.Node == null ? null : (TreeListNode)h.Node.Tag, HitInfoType = h.Node == null ? HitInfoType.Empty : HitInfoType.Cell, Column = Columns.FirstOrDefault() };
        }
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions { internal class TreeListFormatConditions { } }

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class DefaultEditor { public DefaultEditor(Type editingType, RepositoryItem editor) { EditingType = editingType; Editor = editor; } public Type EditingType { get; } public RepositoryItem Editor { get; } }
    public class DefaultEditorCollection : Collection<DefaultEditor> { public void AddRange(DefaultEditor[] editors) { foreach (DefaultEditor e in editors) Add(e); } }
    public class RowProperties
    {
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public RepositoryItem RowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public object Value { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public int ImageIndex { get; set; } = -1;
        public Type RowType { get; set; }
    }
    public class BaseRow : Component
    {
        internal VGridControlBase grid;
        internal BaseRow parentRow;
        public BaseRow() { ChildRows = new VGridRows { ParentRow = this }; }
        public string Name { get; set; } = "";
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; }
        // The grid the row (or the row it sits under) was added to.
        public VGridControlBase Grid { get { return grid ?? parentRow?.Grid; } }
        public bool Visible { get; set; } = true;
        public bool Expanded { get; set; } = true;
        public int Height { get; set; } = -1;
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int Index { get; set; }
        public bool HasChildren { get { return ChildRows.Count > 0; } }
    }
    public class EditorRow : BaseRow { }
    public class CategoryRow : BaseRow { }
    public class VGridRows : Collection<BaseRow>
    {
        public void AddRange(BaseRow[] rows) { foreach (BaseRow r in rows) Add(r); }
        public BaseRow this[string name] { get { return this.FirstOrDefault(r => r.Name == name); } }
        internal VGridControlBase Grid;
        internal BaseRow ParentRow;
        protected override void InsertItem(int index, BaseRow item) { item.grid = Grid; item.parentRow = ParentRow; base.InsertItem(index, item); }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    using DevExpress.XtraVerticalGrid.Rows;
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, int recordIndex, object value) { Row = row; RecordIndex = recordIndex; Value = value; }
        public BaseRow Row { get; }
        public int RecordIndex { get; }
        public int CellIndex { get; set; }
        public object Value { get; }
    }
    public class CustomDrawEventArgs : EventArgs { public Graphics Graphics { get; set; } public DevExpress.Utils.Drawing.GraphicsCache Cache { get; set; } public Rectangle Bounds { get; set; } public AppearanceObject Appearance { get; } = new AppearanceObject(); public bool Handled { get; set; } }
    public delegate void CustomDrawRowHeaderCellEventHandler(object sender, CustomDrawRowHeaderCellEventArgs e);
    public class CustomDrawRowHeaderCellEventArgs : CustomDrawEventArgs { public BaseRow Row { get; set; } public string Caption { get; set; } = ""; }
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
    public class CustomDrawRowValueCellEventArgs : CustomDrawEventArgs { public BaseRow Row { get; set; } public object CellValue { get; set; } public string CellText { get; set; } = ""; public int RecordIndex { get; set; } }
}

namespace DevExpress.XtraVerticalGrid
{
    using DevExpress.XtraVerticalGrid.Rows;
    using DevExpress.XtraVerticalGrid.Events;
    public enum ScrollVisibility { Auto, Always, Never, Horizontal, Vertical, Both, Neither }
    public enum ShowButtonModeEnum { ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum LayoutViewStyle { SingleRecordView, MultiRecordView, BandsView }
    public class VGridOptionsBehavior { public bool ShowEditorOnMouseUp { get; set; } public bool AutoSelectAllInEditor { get; set; } = true; public bool Editable { get; set; } = true; public bool ResizeRowHeaders { get; set; } = true; public bool ResizeRowValues { get; set; } = true; public bool UseEnterAsTab { get; set; } public bool UseTabKey { get; set; } = true; }
    public class VGridOptionsView { public bool ShowButtons { get; set; } = true; public bool ShowRootCategories { get; set; } = true; public bool AutoScaleBands { get; set; } public bool ShowHorzLines { get; set; } = true; public bool ShowVertLines { get; set; } = true; public bool ShowFocusedFrame { get; set; } = true; }

    // Base of the vertical grids: rows, options and the cell events.
    public class VGridControlBase : DevExpress.XtraEditors.BaseControl, ISupportInitialize
    {
        public VGridControlBase() { Rows = new VGridRows { Grid = this }; }
        public VGridRows Rows { get; }
        // The value being edited: the focused row's value.
        public virtual object EditingValue { get { return FocusedRow?.Properties.Value; } set { if (FocusedRow != null) FocusedRow.Properties.Value = value; } }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public VGridOptionsView OptionsView { get; } = new VGridOptionsView();
        public ScrollVisibility ScrollVisibility { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public LayoutViewStyle LayoutStyle { get; set; }
        public int RecordWidth { get; set; } = 100;
        public int RowHeaderWidth { get; set; } = 100;
        public int FocusedRecord { get; set; }
        public BaseRow FocusedRow { get; set; }
        /// <summary>
        /// In this stub, DataSource and DataMember are only stored and no rows are made from them,
        /// unlike the DevExpress vertical grid, which builds its rows from the bound data.
        /// </summary>
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public object MenuManager { get; set; }
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomDrawRowHeaderCellEventHandler CustomDrawRowHeaderCell;
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;
        public event EventHandler FocusedRowChanged;
        protected void RaiseCellValueChanged(CellValueChangedEventArgs e) { CellValueChanging?.Invoke(this, e); CellValueChanged?.Invoke(this, e); }
        public override void BeginInit() { }
        public override void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void ExpandAllRows() { }
        public void CollapseAllRows() { }
        public void BestFit() { }
        public void PostEditor() { }
        public void CloseEditor() { }
        public void ShowEditor() { }
        public void UpdateFocusedRecord() { }
        public virtual void RetrieveFields() { }
    }

    public class VGridControl : VGridControlBase { }

    // Shows the selected object's properties on a PropertyGrid; a change raises CellValueChanged.
    public class PropertyGridControl : VGridControlBase
    {
        readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };
        public PropertyGridControl()
        {
            Size = new Size(200, 300);
            Controls.Add(grid);
            // In this stub, the event's row is a new EditorRow made for the event, not one of
            // Rows; DevExpress passes the grid's own row.
            grid.PropertyValueChanged += (s, e) => RaiseCellValueChanged(new CellValueChangedEventArgs(new EditorRow { Name = e.ChangedItem.Label, Properties = { FieldName = e.ChangedItem.PropertyDescriptor == null ? e.ChangedItem.Label : e.ChangedItem.PropertyDescriptor.Name, Caption = e.ChangedItem.Label } }, 0, e.ChangedItem.Value));
        }
        public object SelectedObject { get { return grid.SelectedObject; } set { grid.SelectedObject = value; } }
        public object[] SelectedObjects { get { return grid.SelectedObjects; } set { grid.SelectedObjects = value; } }
        public AttributeCollection BrowsableAttributes { get { return grid.BrowsableAttributes; } set { grid.BrowsableAttributes = value; } }
        public bool AutoGenerateRows { get; set; } = true;
        public DevExpress.XtraVerticalGrid.Rows.DefaultEditorCollection DefaultEditors { get; } = new DevExpress.XtraVerticalGrid.Rows.DefaultEditorCollection();
        public PropertyDescriptor GetPropertyDescriptor(BaseRow row) { object o = SelectedObject; return o == null || row == null ? null : TypeDescriptor.GetProperties(o).Find(row.Properties.FieldName, true); }
        public override void RetrieveFields() { grid.Refresh(); }
        public void UpdateData() { grid.Refresh(); }
        // The focused row's property of the selected object, read and written through its descriptor.
        public override object EditingValue
        {
            get { PropertyDescriptor pd = GetPropertyDescriptor(FocusedRow); return pd == null ? base.EditingValue : pd.GetValue(SelectedObject); }
            set { PropertyDescriptor pd = GetPropertyDescriptor(FocusedRow); if (pd == null) base.EditingValue = value; else { pd.SetValue(SelectedObject, value); grid.Refresh(); } }
        }
    }

    public class PropertyDescriptionControl : DevExpress.XtraEditors.PanelControl { public PropertyGridControl PropertyGrid { get; set; } }
}

namespace DevExpress.XtraVerticalGrid.ViewInfo { internal class BaseViewInfo { } }
namespace DevExpress.XtraVerticalGrid.Registrator { internal class PGridRegistrator { } }
namespace DevExpress.XtraVerticalGrid.Design { internal class Designer { } }

namespace DevExpress.XtraPrinting
{
    public enum CommandVisibility { None, Menu, Toolbar, All }
    public enum PrintingSystemCommand { None }
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public struct PaddingInfo { public PaddingInfo(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; } public PaddingInfo(int left, int right, int top, int bottom, float dpi) : this(left, right, top, bottom) { } public int Left { get; set; } public int Right { get; set; } public int Top { get; set; } public int Bottom { get; set; } }

    public class PrintDocumentEventArgs : EventArgs { public PrintDocumentEventArgs(PrintDocument document) { PrintDocument = document; } public PrintDocument PrintDocument { get; } }
    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    // Pages of plain lines (a report's rows) or a control's picture, printed or previewed through
    // System.Drawing.Printing.
    public class PrintingSystem : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        readonly Dictionary<PrintingSystemCommand, CommandVisibility> visibility = new Dictionary<PrintingSystemCommand, CommandVisibility>();
        public PrintingSystem() { }
        public PrintingSystem(IContainer container) { container.Add(this); }
        public event PrintDocumentEventHandler ShowingMarginsWarning;
        public event EventHandler StartPrint;
        public event EventHandler EndPrint;
        public PageSettings PageSettings { get; } = new PageSettings();
        public LinkCollection Links { get; } = new LinkCollection();
        internal Func<PrintDocument> Source;
        public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility v) { visibility[command] = v; }
        public void SetCommandVisibility(PrintingSystemCommand[] commands, CommandVisibility v) { foreach (PrintingSystemCommand c in commands) visibility[c] = v; }
        public CommandVisibility GetCommandVisibility(PrintingSystemCommand command) { CommandVisibility v; return visibility.TryGetValue(command, out v) ? v : CommandVisibility.All; }
        /// <summary>
        /// Does nothing in this stub, where DevExpress runs the command.
        /// </summary>
        public void ExecCommand(PrintingSystemCommand command) { }
        PrintDocument Document() { PrintDocument d = Source != null ? Source() : new PrintDocument(); d.BeginPrint += (s, e) => StartPrint?.Invoke(this, EventArgs.Empty); d.EndPrint += (s, e) => EndPrint?.Invoke(this, EventArgs.Empty); return d; }
        public void Print() { using (PrintDocument d = Document()) d.Print(); }
        public void PrintDlg() { using (PrintDocument d = Document()) using (PrintDialog dlg = new PrintDialog { Document = d }) if (dlg.ShowDialog() == DialogResult.OK) d.Print(); }
        public void PreviewFormEx_Show() { ShowPreview(); }
        public void ShowPreview() { using (PrintDocument d = Document()) using (PrintPreviewDialog p = new PrintPreviewDialog { Document = d, Text = DevExpress.XtraPrinting.Localization.PreviewLocalizer.Active.GetLocalizedString(DevExpress.XtraPrinting.Localization.PreviewStringId.PreviewForm_Caption) }) p.ShowDialog(); }
        public void ShowPreviewDialog() { ShowPreview(); }
        /// <summary>
        /// Writes no file in this stub; DevExpress exports the document as a PDF file.
        /// </summary>
        public void ExportToPdf(string file) { }
        internal static PrintDocument ControlDocument(Control c)
        {
            PrintDocument d = new PrintDocument();
            d.PrintPage += (s, e) =>
            {
                using (Bitmap bmp = new Bitmap(Math.Max(1, c.Width), Math.Max(1, c.Height)))
                {
                    c.DrawToBitmap(bmp, new Rectangle(Point.Empty, c.Size));
                    Rectangle m = e.MarginBounds;
                    float k = Math.Min(1f, Math.Min((float)m.Width / bmp.Width, (float)m.Height / bmp.Height));
                    e.Graphics.DrawImage(bmp, m.Left, m.Top, bmp.Width * k, bmp.Height * k);
                }
            };
            return d;
        }
        internal static PrintDocument LinesDocument(IList<string> lines, Drawing.PageWatermark watermark = null)
        {
            PrintDocument d = new PrintDocument();
            int next = 0;
            d.BeginPrint += (s, e) => next = 0;
            d.PrintPage += (s, e) =>
            {
                Font f = Control.DefaultFont;
                float y = e.MarginBounds.Top, h = f.GetHeight(e.Graphics);
                if (watermark != null && watermark.ShowBehind) watermark.Draw(e.Graphics, e.MarginBounds);
                while (next < lines.Count && y + h <= e.MarginBounds.Bottom) { e.Graphics.DrawString(lines[next++], f, Brushes.Black, e.MarginBounds.Left, y); y += h; }
                if (watermark != null && !watermark.ShowBehind) watermark.Draw(e.Graphics, e.MarginBounds);
                e.HasMorePages = next < lines.Count;
            };
            return d;
        }
    }

    public class LinkBase : Component
    {
        public PrintingSystem PrintingSystem { get; set; }
        public void CreateDocument() { }
        public void ShowPreview() { PrintingSystem?.ShowPreview(); }
        public void Print() { PrintingSystem?.Print(); }
    }
    public class PrintableComponentLink : LinkBase
    {
        Control component;
        public PrintableComponentLink() { }
        public PrintableComponentLink(PrintingSystem ps) { PrintingSystem = ps; }
        public Control Component { get { return component; } set { component = value; if (PrintingSystem != null) PrintingSystem.Source = () => PrintingSystem.ControlDocument(value); } }
    }
    public class LinkCollection : Collection<LinkBase> { public void AddRange(LinkBase[] links) { foreach (LinkBase l in links) Add(l); } }

    public static class PrintHelper
    {
        /// <summary>
        /// Always true in this stub, where DevExpress checks that its printing library can be
        /// loaded.
        /// </summary>
        public static bool IsPrintingAvailable { get { return true; } }
        public static void ShowPreview(Control control) { using (PrintDocument d = PrintingSystem.ControlDocument(control)) using (PrintPreviewDialog p = new PrintPreviewDialog { Document = d }) p.ShowDialog(); }
        public static void ShowPreview(IWin32Window owner, Control control) { ShowPreview(control); }
        public static void Print(Control control) { using (PrintDocument d = PrintingSystem.ControlDocument(control)) d.Print(); }
        public static void PrintDialog(Control control) { using (PrintDocument d = PrintingSystem.ControlDocument(control)) using (PrintDialog dlg = new PrintDialog { Document = d }) if (dlg.ShowDialog() == DialogResult.OK) d.Print(); }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintBarManager : DevExpress.XtraBars.BarManager
    {
        public PrintBarManager() { }
        public PrintBarManager(IContainer container) : base(container) { }
        public object PreviewBar { get; set; }
        public object PrintControl { get; set; }
        public void Initialize(object printControl) { PrintControl = printControl; }
    }
    public class PrintControl : Panel { public DevExpress.XtraPrinting.PrintingSystem PrintingSystem { get; set; } }
}

namespace DevExpress.XtraPrinting.Drawing
{
    // Text drawn in light grey across the middle of every printed page, behind or over the content.
    public class PageWatermark
    {
        public string Text { get; set; } = "";
        public int ImageTransparency { get; set; }
        // 0 (opaque) to 255 (invisible), as the text's alpha is 255 minus this value.
        public int TextTransparency { get; set; }
        public bool ShowBehind { get; set; } = true;
        internal void Draw(System.Drawing.Graphics g, Rectangle bounds) { if (!string.IsNullOrEmpty(Text)) using (Font f = new Font(Control.DefaultFont.FontFamily, 36)) using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }) using (Brush b = new SolidBrush(Color.FromArgb(255 - Math.Max(0, Math.Min(255, TextTransparency)), Color.LightGray))) g.DrawString(Text, f, b, bounds, sf); }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraPrinting;

    public class XRControl : Component
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public DevExpress.XtraPrinting.TextAlignment TextAlignment { get; set; }
        public DevExpress.XtraPrinting.PaddingInfo Padding { get; set; }
        public XRControlCollection Controls { get; } = new XRControlCollection();
        public PointF LocationF { get; set; }
        public SizeF SizeF { get; set; }
        public float HeightF { get; set; }
        public object Tag { get; set; }
    }
    public class XRControlCollection : Collection<XRControl> { public void AddRange(XRControl[] controls) { foreach (XRControl c in controls) Add(c); } }
    public class Band : XRControl { public float Height { get; set; } }
    public class DetailBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class BandCollection : Collection<Band> { public void AddRange(Band[] bands) { foreach (Band b in bands) Add(b); } }
    public class XRLabel : XRControl { }

    // A report: bands and a data source; its document is one line per data row.
    public class XtraReport : Band, ISupportInitialize
    {
        public XtraReport() { PrintingSystem.Source = () => PrintingSystem.LinesDocument(Lines(), Watermark); }
        public DevExpress.XtraPrinting.Drawing.PageWatermark Watermark { get; } = new DevExpress.XtraPrinting.Drawing.PageWatermark();
        public BandCollection Bands { get; } = new BandCollection();
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public object DataAdapter { get; set; }
        public string DisplayName { get; set; } = "";
        public string Version { get; set; } = "";
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public bool Landscape { get; set; }
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
        public DevExpress.XtraReports.Parameters.ParameterCollection Parameters { get; } = new DevExpress.XtraReports.Parameters.ParameterCollection();
        public static event DevExpress.XtraReports.UserDesigner.FilterControlPropertiesEventHandler FilterControlProperties;
        internal static void RaiseFilter(object sender, DevExpress.XtraReports.UserDesigner.FilterControlPropertiesEventArgs e) { FilterControlProperties?.Invoke(sender, e); }
        public void BeginInit() { }
        public void EndInit() { }
        public bool ShowDesignerHints { get; set; } = true;
        public bool ShowExportWarnings { get; set; } = true;
        public event System.Drawing.Printing.PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;
        public event EventHandler<DevExpress.XtraReports.Parameters.ParametersRequestEventArgs> ParametersRequestBeforeShow;
        // Building the document: the visible parameters are offered first, then BeforePrint (which
        // may cancel) and AfterPrint once the rows are laid out.
        public void CreateDocument()
        {
            DevExpress.XtraReports.Parameters.Parameter[] visible = Parameters.Where(p => p.Visible).ToArray();
            if (visible.Length > 0) ParametersRequestBeforeShow?.Invoke(this, new DevExpress.XtraReports.Parameters.ParametersRequestEventArgs { ParametersInformation = visible });
            System.Drawing.Printing.PrintEventArgs e = new System.Drawing.Printing.PrintEventArgs();
            BeforePrint?.Invoke(this, e);
            if (!e.Cancel) AfterPrint?.Invoke(this, EventArgs.Empty);
        }
        public void ShowPreview() { CreateDocument(); PrintingSystem.ShowPreview(); }
        public void ShowPreviewDialog() { CreateDocument(); PrintingSystem.ShowPreview(); }
        public void Print() { CreateDocument(); PrintingSystem.Print(); }
        /// <summary>
        /// Both designer calls do nothing in this stub, where DevExpress opens the end-user report
        /// designer.
        /// </summary>
        public void ShowDesigner() { }
        public void ShowDesignerDialog() { }
        /// <summary>
        /// In this stub, only Name and DataMember are written, and LoadLayout reads back only those
        /// two; DevExpress saves and loads the whole report layout, with its bands and controls.
        /// </summary>
        public void SaveLayout(string fileName) { System.IO.File.WriteAllText(fileName, new System.Xml.Linq.XElement("XtraReport", new System.Xml.Linq.XAttribute("Name", Name ?? ""), new System.Xml.Linq.XAttribute("DataMember", DataMember ?? "")).ToString()); }
        public void SaveLayout(System.IO.Stream stream) { new System.Xml.Linq.XElement("XtraReport", new System.Xml.Linq.XAttribute("Name", Name ?? ""), new System.Xml.Linq.XAttribute("DataMember", DataMember ?? "")).Save(stream); }
        public void LoadLayout(string fileName) { System.Xml.Linq.XElement e = System.Xml.Linq.XElement.Load(fileName); Name = (string)e.Attribute("Name") ?? ""; DataMember = (string)e.Attribute("DataMember") ?? ""; }
        public void LoadLayout(System.IO.Stream stream) { System.Xml.Linq.XElement e = System.Xml.Linq.XElement.Load(stream); Name = (string)e.Attribute("Name") ?? ""; DataMember = (string)e.Attribute("DataMember") ?? ""; }
        public static XtraReport FromFile(string path, bool loadState) { XtraReport r = new XtraReport(); r.LoadLayout(path); return r; }
        /// <summary>
        /// Writes no file in this stub, and neither does ExportToXls; DevExpress writes PDF and XLS
        /// files.
        /// </summary>
        public void ExportToPdf(string path) { }
        public void ExportToXls(string path) { }
        /// <summary>
        /// In this stub, the file gets the same tab-separated lines the report prints, with no HTML
        /// markup, unlike the HTML page DevExpress exports.
        /// </summary>
        public void ExportToHtml(string path) { System.IO.File.WriteAllLines(path, Lines()); }
        List<string> Lines()
        {
            List<string> lines = new List<string>();
            IList rows = DataSource == null ? null : ListBindingHelper.GetList(DataSource, DataMember) as IList;
            if (rows == null) return lines;
            PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(rows);
            lines.Add(string.Join("\t", props.Cast<PropertyDescriptor>().Select(p => p.DisplayName)));
            foreach (object r in rows) lines.Add(string.Join("\t", props.Cast<PropertyDescriptor>().Select(p => Convert.ToString(p.GetValue(r)))));
            return lines;
        }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter { public string Name { get; set; } = ""; public object Value { get; set; } public Type Type { get; set; } = typeof(string); public string Description { get; set; } = ""; public bool Visible { get; set; } = true; }
    public class ParameterCollection : Collection<Parameter> { public Parameter this[string name] { get { return this.FirstOrDefault(p => p.Name == name); } } public void AddRange(Parameter[] ps) { foreach (Parameter p in ps) Add(p); } }
    public delegate void ParametersRequestEventHandler(object sender, ParametersRequestEventArgs e);
    public class ParametersRequestEventArgs : EventArgs { public Parameter[] ParametersInformation { get; set; } = new Parameter[0]; }
}

namespace DevExpress.XtraReports
{
    internal class ReportsNamespace { }
}

namespace DevExpress.XtraReports.Design { internal class ReportDesigner { } }

namespace DevExpress.XtraReports.UserDesigner
{
    using DevExpress.XtraReports.UI;
    public enum ReportCommand { None, NewReport, NewReportWizard, OpenFile, SaveFile, SaveFileAs, Exit, Undo, Redo, Cut, Copy, Paste, Delete, RefreshDesignMode, ReportOptions, ShowPreviewTab, ShowDesignerTab, ShowHTMLViewTab, Zoom, ZoomIn, ZoomOut, Close, AddNewDataSource }
    public enum CommandVisibility { None, Verb, ContextMenu, Toolbar, All }
    public enum ReportState { None, Opening, Opened, Changed, Saving, Saved }

    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args, ref bool handled);
        bool CanHandleCommand(ReportCommand command);
    }

    public class ReportStateEventArgs : EventArgs { public ReportStateEventArgs(ReportState state) { ReportState = state; } public ReportState ReportState { get; } }
    public delegate void ReportStateEventHandler(object sender, ReportStateEventArgs e);
    public class DesignerLoadedEventArgs : EventArgs { public DesignerLoadedEventArgs(System.ComponentModel.Design.IDesignerHost host) { DesignerHost = host; } public System.ComponentModel.Design.IDesignerHost DesignerHost { get; } }
    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);
    public class FilterControlPropertiesEventArgs : EventArgs
    {
        public FilterControlPropertiesEventArgs(XRControl control, PropertyDescriptorCollection properties) { Control = control; Properties = new FilterPropertyCollection(properties); }
        public XRControl Control { get; }
        public FilterPropertyCollection Properties { get; }
    }
    // The properties the designer will show; a handler removes the ones to hide by name.
    public class FilterPropertyCollection : PropertyDescriptorCollection
    {
        public FilterPropertyCollection(PropertyDescriptorCollection properties) : base(properties.Cast<PropertyDescriptor>().ToArray()) { }
        public void Remove(string name) { PropertyDescriptor p = Find(name, false); if (p != null) Remove(p); }
    }
    public delegate void FilterControlPropertiesEventHandler(object sender, FilterControlPropertiesEventArgs e);

    // The report designer surface: an empty panel that holds the open report and routes commands.
    public class XRDesignPanel : Panel
    {
        readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        readonly Dictionary<UserDesigner.ReportCommand, CommandVisibility> visibility = new Dictionary<UserDesigner.ReportCommand, CommandVisibility>();
        ReportState state;
        public XRDesignPanel() { BackColor = SystemColors.AppWorkspace; }
        public XtraReport Report { get; private set; }
        public string ReportFileName { get; set; } = "";
        public string FileName { get { return ReportFileName; } set { ReportFileName = value ?? ""; } }
        public bool ShowComponentTray { get; set; } = true;
        public ReportState ReportState { get { return state; } set { state = value; ReportStateChanged?.Invoke(this, new ReportStateEventArgs(value)); } }
        public event ReportStateEventHandler ReportStateChanged;
        public event DesignerLoadedEventHandler DesignerHostLoaded;
        public event EventHandler SelectionChanged;
        public void AddCommandHandler(ICommandHandler handler) { handlers.Add(handler); }
        public void RemoveCommandHandler(ICommandHandler handler) { handlers.Remove(handler); }
        public void SetCommandVisibility(UserDesigner.ReportCommand command, CommandVisibility v) { visibility[command] = v; }
        public void SetCommandVisibility(UserDesigner.ReportCommand[] commands, CommandVisibility v) { foreach (UserDesigner.ReportCommand c in commands) visibility[c] = v; }
        public CommandVisibility GetCommandVisibility(UserDesigner.ReportCommand command) { CommandVisibility v; return visibility.TryGetValue(command, out v) ? v : CommandVisibility.All; }
        public void ExecCommand(UserDesigner.ReportCommand command) { ExecCommand(command, new object[0]); }
        public void ReportCommand(UserDesigner.ReportCommand command) { ExecCommand(command, new object[0]); }
        public bool CommandAvailable(UserDesigner.ReportCommand command) { return GetCommandVisibility(command) != CommandVisibility.None; }
        /// <summary>
        /// In this stub, a command that no registered handler marks handled does nothing; in
        /// DevExpress, the design panel then carries out the command itself.
        /// </summary>
        public void ExecCommand(UserDesigner.ReportCommand command, object[] args)
        {
            bool handled = false;
            foreach (ICommandHandler h in handlers.ToList()) if (h.CanHandleCommand(command)) { h.HandleCommand(command, args, ref handled); if (handled) return; }
        }
        public void OpenReport(XtraReport report) { ReportState = ReportState.Opening; Report = report; ReportState = ReportState.Opened; DesignerHostLoaded?.Invoke(this, new DesignerLoadedEventArgs(null)); }
        public void OpenReport(string fileName) { ReportFileName = fileName; OpenReport(XtraReport.FromFile(fileName, true)); }
        public void SaveReport(string fileName) { ReportState = ReportState.Saving; ReportFileName = fileName; Report?.SaveLayout(fileName); ReportState = ReportState.Saved; }
        public void SaveReport() { if (!string.IsNullOrEmpty(ReportFileName)) SaveReport(ReportFileName); }
        // Offers to save a changed report: Yes saves it, Cancel keeps it open.
        public DialogResult SaveChangedReport() { if (ReportState != ReportState.Changed) return DialogResult.No; DialogResult r = DevExpress.XtraEditors.XtraMessageBox.Show("Save changes?", "", MessageBoxButtons.YesNoCancel); if (r == DialogResult.Yes) SaveReport(); return r; }
        public void CloseReport() { Report = null; ReportState = ReportState.None; }
        /// <summary>
        /// Always null in this stub, where DevExpress hands out the designer's services.
        /// </summary>
        public object GetService(Type serviceType) { return null; }
    }
    public class XRDesignBarManager : DevExpress.XtraBars.BarManager
    {
        public XRDesignBarManager() { }
        public XRDesignBarManager(IContainer container) : base(container) { }
        public XRDesignPanel XRDesignPanel { get; set; }
        public DevExpress.XtraBars.Bar FormattingToolbar { get; set; }
        public DevExpress.XtraBars.Bar LayoutToolbar { get; set; }
        public DevExpress.XtraBars.Bar Toolbar { get; set; }
        public object FontNameBox { get; set; }
        public object FontSizeBox { get; set; }
        public object HintStaticItem { get; set; }
        public object ImageStream { get; set; }
        public object ZoomItem { get; set; }
        public void Initialize(XRDesignPanel panel) { XRDesignPanel = panel; }
    }
    public class XRDesignDockManager : DevExpress.XtraBars.Docking.DockManager
    {
        public XRDesignDockManager() { }
        public XRDesignDockManager(IContainer container) : base(container) { }
        public XRDesignPanel XRDesignPanel { get; set; }
        public object ImageStream { get; set; }
        public void Initialize(XRDesignPanel panel) { XRDesignPanel = panel; }
        readonly Dictionary<DesignDockPanelType, DesignDockPanel> designPanels = new Dictionary<DesignDockPanelType, DesignDockPanel>();
        // The designer's panel of a kind, made and docked (the tool box left, the others right) when first asked for.
        public DesignDockPanel this[DesignDockPanelType type]
        {
            get
            {
                DesignDockPanel p;
                if (designPanels.TryGetValue(type, out p)) return p;
                p = type == DesignDockPanelType.FieldList ? new FieldListDockPanel() : type == DesignDockPanelType.ToolBox ? new ToolBoxDockPanel() : type == DesignDockPanelType.PropertyGrid ? new PropertyGridDockPanel()
                    : type == DesignDockPanelType.ReportExplorer ? (DesignDockPanel)new ReportExplorerDockPanel() : new GroupAndSortDockPanel();
                p.DockManager = this; p.XRDesignPanel = XRDesignPanel; p.Text = type.ToString(); p.Name = type.ToString();
                p.Dock = type == DesignDockPanelType.ToolBox ? DevExpress.XtraBars.Docking.DockingStyle.Left : DevExpress.XtraBars.Docking.DockingStyle.Right;
                Panels.Add(p); RootPanels.Add(p); Place(p);
                designPanels[type] = p;
                return p;
            }
        }
    }
    public enum DesignDockPanelType { FieldList, PropertyGrid, ReportExplorer, ToolBox, GroupAndSort }
    public class DesignDockPanel : DevExpress.XtraBars.Docking.DockPanel { public XRDesignPanel XRDesignPanel { get; set; } }
    public class ToolBoxDockPanel : DesignDockPanel { }
    public class ReportExplorerDockPanel : DesignDockPanel { }
    public class PropertyGridDockPanel : DesignDockPanel { }
    public class FieldListDockPanel : DesignDockPanel { public bool ShowNodeToolTips { get; set; } }
    public class GroupAndSortDockPanel : DesignDockPanel { }
    public class ErrorListDockPanel : DesignDockPanel { }
    public class DesignControlContainer : DevExpress.XtraBars.Docking.ControlContainer { }
    public class DesignBar : DevExpress.XtraBars.Bar { }
    public class XRZoomBarEditItem : DevExpress.XtraBars.BarEditItem { }
    public class BarReportTabButtonsListItem : DevExpress.XtraBars.BarLinkContainerItem { }
    public class XRBarToolbarsListItem : DevExpress.XtraBars.BarToolbarsListItem { }
    public class CommandBarItem : DevExpress.XtraBars.BarButtonItem { public ReportCommand Command { get; set; } }
    public class CommandColorBarItem : CommandBarItem { }
    public class RecentlyUsedItemsComboBox : RepositoryItemComboBox { }
    public class DesignRepositoryItemComboBox : RepositoryItemComboBox { }
}

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml }

    // Rich text on a RichTextBox.
    public class RichEditControl : DevExpress.XtraEditors.BaseControl
    {
        readonly RichTextBox box = new RichTextBox { Dock = DockStyle.Fill };
        public RichEditControl() { Size = new Size(300, 200); Controls.Add(box); box.TextChanged += (s, e) => ContentChanged?.Invoke(this, EventArgs.Empty); }
        public event EventHandler ContentChanged;
        public string RtfText { get { return box.Rtf; } set { box.Rtf = value; } }
        /// <summary>
        /// This stub reads and writes plain text here, with no HTML parsing or markup, where
        /// DevExpress converts to and from HTML.
        /// </summary>
        public string HtmlText { get { return box.Text; } set { box.Text = value; } }
        public override string Text { get { return box.Text; } set { box.Text = value; } }
        public bool ReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; } }
        public bool Modified { get { return box.Modified; } set { box.Modified = value; } }
        public object ActiveViewType { get; set; }
        public object Options { get; } = new object();
        /// <summary>
        /// In this stub, any file not ending in .rtf is read as raw text, so HTML or OpenXml
        /// content is shown unparsed, whereas DevExpress imports those formats.
        /// </summary>
        public void LoadDocument(string fileName) { if (fileName.EndsWith(".rtf", StringComparison.OrdinalIgnoreCase)) box.LoadFile(fileName); else box.Text = System.IO.File.ReadAllText(fileName); }
        public void LoadDocument(string fileName, DocumentFormat format) { if (format == DocumentFormat.Rtf) box.LoadFile(fileName); else box.Text = System.IO.File.ReadAllText(fileName); }
        public void SaveDocument(string fileName, DocumentFormat format) { if (format == DocumentFormat.Rtf) box.SaveFile(fileName); else System.IO.File.WriteAllText(fileName, box.Text); }
        public void CreateNewDocument() { box.Clear(); }
        public void SelectAll() { box.SelectAll(); }
        public void Copy() { box.Copy(); }
        public void Paste() { box.Paste(); }
        public void Cut() { box.Cut(); }
        public void Undo() { box.Undo(); }
    }
}
namespace DevExpress.XtraRichEdit.API.Native { internal class NativeApi { } }
namespace DevExpress.XtraRichEdit.Model { internal class DocumentModel { } }
namespace DevExpress.XtraRichEdit.Layout { internal class DocumentLayout { } }
namespace DevExpress.XtraRichEdit.Internal { internal class InternalApi { } }
namespace DevExpress.XtraRichEdit.Import.OpenXml { internal class OpenXmlImporter { } }
namespace DevExpress.XtraRichEdit.Export.Rtf { internal class RtfExporter { } }

namespace DevExpress.XtraSpellChecker
{
    public enum SpellingFormType { Outlook, Word }
    public enum SpellCheckMode { OnDemand, AsYouType }
    public class SpellCheckerDictionaryBase : Component
    {
        public string DictionaryPath { get; set; } = "";
        public string GrammarPath { get; set; } = "";
        public System.Globalization.CultureInfo Culture { get; set; } = System.Globalization.CultureInfo.InvariantCulture;
        public System.Text.Encoding Encoding { get; set; } = System.Text.Encoding.UTF8;
        public string AlphabetPath { get; set; } = "";
        public bool CaseSensitive { get; set; }
        public string CacheKey { get; set; } = "";
        /// <summary>
        /// Does nothing in this stub, where DevExpress loads the dictionary from its files.
        /// </summary>
        public void Load() { }
    }
    public class SpellCheckerOpenOfficeDictionary : SpellCheckerDictionaryBase { public SpellCheckerOpenOfficeDictionary() { } public SpellCheckerOpenOfficeDictionary(IContainer container) { container.Add(this); } }
    public class SpellCheckerISpellDictionary : SpellCheckerDictionaryBase { public SpellCheckerISpellDictionary() { } public SpellCheckerISpellDictionary(string dictionaryPath, string grammarPath, System.Globalization.CultureInfo culture) { DictionaryPath = dictionaryPath; GrammarPath = grammarPath; Culture = culture; } }
    public class SpellCheckerCustomDictionary : SpellCheckerDictionaryBase { }
    public class DictionaryCollection : Collection<SpellCheckerDictionaryBase> { }
    public class SharedDictionaryStorage : Component
    {
        public SharedDictionaryStorage() { }
        public SharedDictionaryStorage(IContainer container) { container.Add(this); }
        public DictionaryCollection Dictionaries { get; } = new DictionaryCollection();
    }
    public class CheckAsYouTypeOptions { public bool CheckControlsInParentContainer { get; set; } public bool ShowSpellCheckForm { get; set; } = true; public Color UnderlineColor { get; set; } = Color.Red; }
    public class OptionsSpelling { public DefaultBoolean IgnoreUpperCaseWords { get; set; } public DefaultBoolean IgnoreMixedCaseWords { get; set; } public DefaultBoolean IgnoreWordsWithNumbers { get; set; } public DefaultBoolean IgnoreUri { get; set; } public DefaultBoolean IgnoreEmails { get; set; } public DefaultBoolean IgnoreRepeatedWords { get; set; } }

    // Spell checking is plain: no word is reported as misspelt.
    public class SpellChecker : Component
    {
        public SpellChecker() { }
        public SpellChecker(IContainer container) { container.Add(this); }
        public SpellingFormType SpellingFormType { get; set; }
        public SpellCheckMode SpellCheckMode { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; } = System.Globalization.CultureInfo.CurrentCulture;
        public DictionaryCollection Dictionaries { get; } = new DictionaryCollection();
        public SharedDictionaryStorage SharedDictionaryStorage { get; set; }
        public OptionsSpelling OptionsSpelling { get; } = new OptionsSpelling();
        public bool UseSharedDictionaries { get; set; } = true;
        public CheckAsYouTypeOptions CheckAsYouTypeOptions { get; } = new CheckAsYouTypeOptions();
        public object ParentContainer { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public event EventHandler CheckCompleteFormShowing;
        public void Check(Control control) { }
        public void CheckContainer() { }
        public void CheckContainer(Control container) { }
        public List<string> CheckText(string text) { return new List<string>(); }
        public bool IsMisspelledWord(string word, System.Globalization.CultureInfo culture) { return false; }
        public void SetShowSpellCheckMenu(Control control, bool value) { }
        public void SetCanCheckText(Control control, bool value) { }
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    using DevExpress.Data.Filtering.Helpers;
    public delegate void ShowFilterControlMenuEventHandler(object sender, ShowFilterControlMenuEventArgs e);
    public class ShowFilterControlMenuEventArgs : EventArgs { public bool Cancel { get; set; } public object Menu { get; set; } }

    public class FilterColumn
    {
        public FilterColumn(string fieldName, string caption, Type columnType, RepositoryItem editor, FilterColumnClauseClass clauseClass) { FieldName = fieldName; ColumnCaption = caption; ColumnType = columnType; ColumnEditor = editor; ClauseClass = clauseClass; }
        public string FieldName { get; }
        public string ColumnCaption { get; }
        public Type ColumnType { get; }
        public RepositoryItem ColumnEditor { get; }
        public FilterColumnClauseClass ClauseClass { get; }
    }
    public class UnboundFilterColumn : FilterColumn
    {
        public UnboundFilterColumn(string caption, string fieldName, Type columnType, RepositoryItem editor, FilterColumnClauseClass clauseClass) : base(fieldName, caption, columnType, editor, clauseClass) { }
    }
    public class FilterColumnCollection : List<FilterColumn>
    {
        public new void Sort() { Sort((a, b) => string.Compare(a.ColumnCaption, b.ColumnCaption, StringComparison.CurrentCulture)); }
        public FilterColumn this[string fieldName] { get { return Find(c => c.FieldName == fieldName); } }
        // The stand-in's filter is typed as text, with no clause menu to fit to the string columns.
        public void CustomizeFilterColumnStringsMenu() { }
    }

    // Holds the filter text over its columns; the text is typed in a box (no visual condition builder).
    public class FilterControl : DevExpress.XtraEditors.BaseControl
    {
        readonly TextBox box = new TextBox { Dock = DockStyle.Fill, Multiline = true };
        public FilterControl() { Controls.Add(box); box.TextChanged += (s, e) => FilterChanged?.Invoke(this, EventArgs.Empty); }
        public object SourceControl { get; set; }
        public FilterColumnCollection FilterColumns { get; } = new FilterColumnCollection();
        public string FilterString { get { return box.Text; } set { box.Text = value ?? ""; } }
        public event ShowFilterControlMenuEventHandler ShowFilterControlMenu;
        public event EventHandler FilterChanged;
    }
}
namespace DevExpress.XtraEditors.Filtering.Templates { internal class FilterTemplates { } }
namespace DevExpress.XtraEditors.Container { public class EditorContainer : DevExpress.XtraEditors.BaseControl { public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection(); } }
namespace DevExpress.XtraEditors.ViewInfo { public class BaseEditViewInfo { } }
namespace DevExpress.XtraEditors.Columns { internal class EditorColumns { } }
namespace DevExpress.XtraEditors.Code { internal class EditorCode { } }
namespace DevExpress.Data.Filtering { public class CriteriaOperator { public static CriteriaOperator Parse(string text, params object[] parameters) { return new CriteriaOperator { Text = text }; } public string Text { get; private set; } = ""; public override string ToString() { return Text; } } }
namespace DevExpress.Data.Filtering.Helpers { public enum FilterColumnClauseClass { Generic, String, DateTime, Lookup, Blob } }
namespace DevExpress.Data.PivotGrid { internal class PivotData { } }
namespace DevExpress.Data.Helpers { internal class DataHelpers { } }
namespace DevExpress.Data.Browsing { internal class DataBrowsing { } }
namespace DevExpress.Utils.Registrator { internal class UtilsRegistrator { } }
namespace DevExpress.XtraBars.Ribbon { internal class RibbonNamespace { } }
namespace DevExpress.XtraBars.Commands { internal class BarCommands { } }
