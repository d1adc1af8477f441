/*
 * Builds the project explorer panel. A toolbar sits on top, and below it a layout control holds a
 * project combo box above a six-column tree list that has a context menu. Control events, menu
 * clicks and toolbar clicks are wired to the class's handler methods. Setup is bracketed by
 * BeginInit/SuspendLayout and EndInit/ResumeLayout, so the settings are applied as one batch.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

#endregion

namespace AldaVio
{
    public partial class ucProjectExplorer : DevExpress.XtraEditors.XtraUserControl
    {

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        internal ImageComboBoxEdit imcboCurrProj;
        private ImageList ilCurrProj;
        /// <summary>
        /// Shared by the tree's selection images and the bar manager. Toolbar ImageIndex values,
        /// such as 11, 4, 13 and 12, therefore index into this list.
        /// </summary>
        public ImageList ilProjectExplorer;
        private TreeList tlProjectExplorer;
        /// <summary>
        /// Display order comes from VisibleIndex, not from the AddRange order. Column 3 (index 1)
        /// shows before column 2 (index 2).
        /// </summary>
        private TreeListColumn treeListColumn1, treeListColumn2, treeListColumn3, treeListColumn4, treeListColumn5, treeListColumn6;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private ContextMenuStrip cmsProjectExplorer;
        private ToolStripMenuItem toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5, toolStripMenuItem6, toolStripMenuItem7, toolStripMenuItem8, toolStripMenuItem9, toolStripMenuItem10, toolStripMenuItem11, toolStripMenuItem12, toolStripMenuItem13, toolStripMenuItem14, toolStripMenuItem15, toolStripMenuItem16, toolStripMenuItem17, toolStripMenuItem18, toolStripMenuItem19, toolStripMenuItem20;
        private ToolStripSeparator toolStripSeparator1, toolStripSeparator2, toolStripSeparator3, toolStripSeparator4, toolStripSeparator5, toolStripSeparator6, toolStripSeparator7, toolStripSeparator8;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1, layoutControlItem2;
        private BarManager barManager1;
        private Bar bar1;
        private BarCheckItem barCheckItem1;
        private BarButtonItem barButtonItem1, barButtonItem2, barButtonItem3, barButtonItem4, barButtonItem5;
        private BarDockControl barDockControlTop, barDockControlBottom, barDockControlLeft, barDockControlRight;
        private OpenFileDialog openFileDialog1;

        private Workspace wsp;
        private DevExpress.XtraTreeList.Nodes.TreeListNode rootNode, trashNode, librariesNode, noProjectNode, currentProjectNode;
        private ProjectExplorer.ProjectExplorerBOs projectExplorerBOs;
        private AldaVio.Delegates.QueryProjectExplorerNodesDelegate queryProjectExplorerNodes, projectNodesCleared;
        private AldaVio.Delegates.WCProjectExplorerNodeClickDelegate projectExplorerNodeDoubleClick;

        /// <summary>
        /// Disposing components releases both image lists, the context menu and the bar manager,
        /// because each was created with this.components as its container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control is 334 high: a 26-pixel toolbar strip, then the 308-pixel layout control
        /// docked to fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucProjectExplorer));
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            SuperToolTip superToolTip4 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem4 = new ToolTipTitleItem();
            ToolTipItem toolTipItem4 = new ToolTipItem();
            this.layoutControl1 = new LayoutControl();
            this.imcboCurrProj = new ImageComboBoxEdit();
            this.ilCurrProj = new ImageList(this.components);
            this.tlProjectExplorer = new TreeList();
            this.treeListColumn1 = new TreeListColumn();
            this.treeListColumn2 = new TreeListColumn();
            this.treeListColumn3 = new TreeListColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.treeListColumn4 = new TreeListColumn();
            this.treeListColumn5 = new TreeListColumn();
            this.repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
            this.treeListColumn6 = new TreeListColumn();
            this.cmsProjectExplorer = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.toolStripMenuItem8 = new ToolStripMenuItem();
            this.toolStripMenuItem9 = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripMenuItem10 = new ToolStripMenuItem();
            this.toolStripMenuItem11 = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripMenuItem12 = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripMenuItem13 = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripMenuItem14 = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolStripMenuItem15 = new ToolStripMenuItem();
            this.toolStripMenuItem16 = new ToolStripMenuItem();
            this.toolStripMenuItem17 = new ToolStripMenuItem();
            this.toolStripMenuItem18 = new ToolStripMenuItem();
            this.toolStripMenuItem19 = new ToolStripMenuItem();
            this.toolStripMenuItem20 = new ToolStripMenuItem();
            this.repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            this.repositoryItemComboBox1 = new RepositoryItemComboBox();
            this.ilProjectExplorer = new ImageList(this.components);
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.barManager1 = new BarManager(this.components);
            this.bar1 = new Bar();
            this.barCheckItem1 = new BarCheckItem();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.barButtonItem3 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barButtonItem5 = new BarButtonItem();
            this.openFileDialog1 = new OpenFileDialog();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.imcboCurrProj.Properties)).BeginInit();
            ((ISupportInitialize)(this.tlProjectExplorer)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            this.cmsProjectExplorer.SuspendLayout();
            ((ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.imcboCurrProj);
            this.layoutControl1.Controls.Add(this.tlProjectExplorer);
            this.layoutControl1.Cursor = Cursors.Default;
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 26);
            this.layoutControl1.Name = StringProtection.StringTable.Get(799412);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(502, 308);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringProtection.StringTable.Get(799444);
            // 
            // imcboCurrProj
            // 
            this.imcboCurrProj.Location = new Point(90, 8);
            this.imcboCurrProj.Name = StringProtection.StringTable.Get(799476);
            this.imcboCurrProj.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo),
            new EditorButton(ButtonPredefines.Close)});
            this.imcboCurrProj.Properties.CycleOnDblClick = false;
            this.imcboCurrProj.Properties.ShowPopupShadow = false;
            this.imcboCurrProj.Properties.SmallImages = this.ilCurrProj;
            this.imcboCurrProj.Properties.ButtonClick += new ButtonPressedEventHandler(this.imcboCurrProj_Properties_ButtonPressed);
            this.imcboCurrProj.Properties.Spin += new SpinEventHandler(this.repositoryItemTextEdit_Spin);
            this.imcboCurrProj.Properties.MouseDown += new MouseEventHandler(this.imcboCurrProj_Properties_MouseDown);
            this.imcboCurrProj.Size = new Size(404, 20);
            this.imcboCurrProj.StyleController = this.layoutControl1;
            this.imcboCurrProj.TabIndex = 6;
            this.imcboCurrProj.Validating += new CancelEventHandler(this.imcboCurrProj_Validating);
            this.imcboCurrProj.SelectedIndexChanged += new System.EventHandler(this.imcboCurrProj_SelectedIndexChanged);
            this.imcboCurrProj.EditValueChanged += new System.EventHandler(this.imcboCurrProj_EditValueChanged);
            this.imcboCurrProj.Spin += new SpinEventHandler(this.repositoryItemTextEdit_Spin);
            // 
            // ilCurrProj
            // 
            this.ilCurrProj.ImageStream = ((ImageListStreamer)(resources.GetObject(StringProtection.StringTable.Get(799506))));
            this.ilCurrProj.TransparentColor = Color.Transparent;
            this.ilCurrProj.Images.SetKeyName(0, "");
            this.ilCurrProj.Images.SetKeyName(1, "");
            // 
            // tlProjectExplorer
            // 
            this.tlProjectExplorer.Columns.AddRange(new TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6});
            this.tlProjectExplorer.ContextMenuStrip = this.cmsProjectExplorer;
            this.tlProjectExplorer.Location = new Point(8, 32);
            this.tlProjectExplorer.Name = StringProtection.StringTable.Get(799554);
            this.tlProjectExplorer.OptionsBehavior.AllowIncrementalSearch = true;
            this.tlProjectExplorer.OptionsBehavior.AutoPopulateColumns = false;
            this.tlProjectExplorer.OptionsBehavior.ExpandNodeOnDrag = false;
            this.tlProjectExplorer.OptionsBehavior.ImmediateEditor = false;
            this.tlProjectExplorer.OptionsView.AutoWidth = false;
            this.tlProjectExplorer.OptionsView.ShowHorzLines = false;
            this.tlProjectExplorer.OptionsView.ShowIndicator = false;
            this.tlProjectExplorer.OptionsView.ShowRoot = false;
            this.tlProjectExplorer.OptionsView.ShowVertLines = false;
            this.tlProjectExplorer.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemComboBox1,
            this.repositoryItemLookUpEdit1});
            this.tlProjectExplorer.SelectImageList = this.ilProjectExplorer;
            this.tlProjectExplorer.Size = new Size(486, 268);
            this.tlProjectExplorer.TabIndex = 5;
            this.tlProjectExplorer.AfterFocusNode += new NodeEventHandler(this.treeProject_AfterFocusNode);
            this.tlProjectExplorer.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(this.tlFileTree_CustomNodeCellEdit);
            this.tlProjectExplorer.CellValueChanged += new CellValueChangedEventHandler(this.tlFileTree_CellValueChanged);
            this.tlProjectExplorer.CellValueChanging += new CellValueChangedEventHandler(this.tlFileTree_CellValueChanging);
            this.tlProjectExplorer.ShowTreeListMenu += new TreeListMenuEventHandler(this.SetContextMenu);
            this.tlProjectExplorer.DragDrop += new DragEventHandler(this.trlFiles_DragDrop);
            this.tlProjectExplorer.DragOver += new DragEventHandler(this.tlFileTree_DragEnter);
            this.tlProjectExplorer.FilterNode += new FilterNodeEventHandler(this.TrlFiles_FilterNode);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = StringProtection.StringTable.Get(799576);
            this.treeListColumn1.FieldName = StringProtection.StringTable.Get(799588);
            this.treeListColumn1.MinWidth = 27;
            this.treeListColumn1.Name = StringProtection.StringTable.Get(799614);
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 82;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = StringProtection.StringTable.Get(799626);
            this.treeListColumn2.FieldName = StringProtection.StringTable.Get(799658);
            this.treeListColumn2.Name = StringProtection.StringTable.Get(799686);
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 2;
            this.treeListColumn2.Width = 109;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = StringProtection.StringTable.Get(799714);
            this.treeListColumn3.ColumnEdit = this.repositoryItemCheckEdit1;
            this.treeListColumn3.FieldName = StringProtection.StringTable.Get(799740);
            this.treeListColumn3.Name = StringProtection.StringTable.Get(799764);
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 1;
            this.treeListColumn3.Width = 74;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = StringProtection.StringTable.Get(799788);
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = StringProtection.StringTable.Get(799840);
            this.treeListColumn4.FieldName = StringProtection.StringTable.Get(799866);
            this.treeListColumn4.Name = StringProtection.StringTable.Get(799906);
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            this.treeListColumn4.Width = 74;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = StringProtection.StringTable.Get(799932);
            this.treeListColumn5.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.treeListColumn5.FieldName = StringProtection.StringTable.Get(799952);
            this.treeListColumn5.Name = StringProtection.StringTable.Get(799986);
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 4;
            this.treeListColumn5.Width = 74;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = StringProtection.StringTable.Get(800006);
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = StringProtection.StringTable.Get(800048);
            this.treeListColumn6.FieldName = StringProtection.StringTable.Get(800060);
            this.treeListColumn6.Name = StringProtection.StringTable.Get(800086);
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 5;
            this.treeListColumn6.Width = 74;
            // 
            // cmsProjectExplorer
            // 
            this.cmsProjectExplorer.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItem2,
            this.toolStripSeparator2,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripSeparator3,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripSeparator4,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripSeparator5,
            this.toolStripMenuItem12,
            this.toolStripSeparator6,
            this.toolStripMenuItem13,
            this.toolStripSeparator7,
            this.toolStripMenuItem14,
            this.toolStripSeparator8,
            this.toolStripMenuItem15,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20});
            this.cmsProjectExplorer.Name = StringProtection.StringTable.Get(800098);
            this.cmsProjectExplorer.Size = new Size(248, 404);
            this.cmsProjectExplorer.Opening += new CancelEventHandler(this.cmsExplorer_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = StringProtection.StringTable.Get(800136);
            this.toolStripMenuItem1.Size = new Size(247, 22);
            this.toolStripMenuItem1.Text = StringProtection.StringTable.Get(800188);
            this.toolStripMenuItem1.Click += new System.EventHandler(this.mniCurrentNode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringProtection.StringTable.Get(800206);
            this.toolStripSeparator1.Size = new Size(244, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem3});
            this.toolStripMenuItem2.Name = StringProtection.StringTable.Get(800248);
            this.toolStripMenuItem2.Size = new Size(247, 22);
            this.toolStripMenuItem2.Text = StringProtection.StringTable.Get(800298);
            this.toolStripMenuItem2.Visible = false;
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = StringProtection.StringTable.Get(800314);
            this.toolStripMenuItem3.Size = new Size(136, 22);
            this.toolStripMenuItem3.Text = StringProtection.StringTable.Get(800374);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = StringProtection.StringTable.Get(800400);
            this.toolStripSeparator2.Size = new Size(244, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = StringProtection.StringTable.Get(800442);
            this.toolStripMenuItem4.Size = new Size(247, 22);
            this.toolStripMenuItem4.Text = StringProtection.StringTable.Get(800512);
            this.toolStripMenuItem4.Visible = false;
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = StringProtection.StringTable.Get(800552);
            this.toolStripMenuItem5.Size = new Size(247, 22);
            this.toolStripMenuItem5.Text = StringProtection.StringTable.Get(800636);
            this.toolStripMenuItem5.Click += new System.EventHandler(this.NewFolderCreateMenuEvent);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = StringProtection.StringTable.Get(800692);
            this.toolStripMenuItem6.Size = new Size(247, 22);
            this.toolStripMenuItem6.Text = StringProtection.StringTable.Get(800758);
            this.toolStripMenuItem6.Click += new System.EventHandler(this.DeleteItemMenuEvent);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = StringProtection.StringTable.Get(800794);
            this.toolStripSeparator3.Size = new Size(244, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = StringProtection.StringTable.Get(800836);
            this.toolStripMenuItem7.Size = new Size(247, 22);
            this.toolStripMenuItem7.Text = StringProtection.StringTable.Get(800904);
            this.toolStripMenuItem7.Visible = false;
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = StringProtection.StringTable.Get(800942);
            this.toolStripMenuItem8.Size = new Size(247, 22);
            this.toolStripMenuItem8.Text = StringProtection.StringTable.Get(801006);
            this.toolStripMenuItem8.Click += new System.EventHandler(this.mniCheckInAllDrawings_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = StringProtection.StringTable.Get(801042);
            this.toolStripMenuItem9.Size = new Size(247, 22);
            this.toolStripMenuItem9.Text = StringProtection.StringTable.Get(801114);
            this.toolStripMenuItem9.Click += new System.EventHandler(this.ReleaseCheckOut_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = StringProtection.StringTable.Get(801160);
            this.toolStripSeparator4.Size = new Size(244, 6);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = StringProtection.StringTable.Get(801202);
            this.toolStripMenuItem10.Size = new Size(247, 22);
            this.toolStripMenuItem10.Text = StringProtection.StringTable.Get(801268);
            this.toolStripMenuItem10.Visible = false;
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = StringProtection.StringTable.Get(801304);
            this.toolStripMenuItem11.Size = new Size(247, 22);
            this.toolStripMenuItem11.Text = StringProtection.StringTable.Get(801372);
            this.toolStripMenuItem11.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = StringProtection.StringTable.Get(801410);
            this.toolStripSeparator5.Size = new Size(244, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = StringProtection.StringTable.Get(801452);
            this.toolStripMenuItem12.Size = new Size(247, 22);
            this.toolStripMenuItem12.Text = StringProtection.StringTable.Get(801506);
            this.toolStripMenuItem12.Click += new System.EventHandler(this.mniDrawingPath_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = StringProtection.StringTable.Get(801528);
            this.toolStripSeparator6.Size = new Size(244, 6);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = StringProtection.StringTable.Get(801570);
            this.toolStripMenuItem13.Size = new Size(247, 22);
            this.toolStripMenuItem13.Text = StringProtection.StringTable.Get(801644);
            this.toolStripMenuItem13.Click += new System.EventHandler(this.RefreshTreelist_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = StringProtection.StringTable.Get(801686);
            this.toolStripSeparator7.Size = new Size(244, 6);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = StringProtection.StringTable.Get(801728);
            this.toolStripMenuItem14.Size = new Size(247, 22);
            this.toolStripMenuItem14.Text = StringProtection.StringTable.Get(801814);
            this.toolStripMenuItem14.Click += new System.EventHandler(this.CustomizeColumnsClick);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = StringProtection.StringTable.Get(801884);
            this.toolStripSeparator8.Size = new Size(244, 6);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem16,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18});
            this.toolStripMenuItem15.Name = StringProtection.StringTable.Get(801926);
            this.toolStripMenuItem15.Size = new Size(247, 22);
            this.toolStripMenuItem15.Text = StringProtection.StringTable.Get(801970);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = StringProtection.StringTable.Get(801980);
            this.toolStripMenuItem16.Size = new Size(160, 22);
            this.toolStripMenuItem16.Text = StringProtection.StringTable.Get(802036);
            this.toolStripMenuItem16.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = StringProtection.StringTable.Get(802060);
            this.toolStripMenuItem17.Size = new Size(160, 22);
            this.toolStripMenuItem17.Text = StringProtection.StringTable.Get(802118);
            this.toolStripMenuItem17.Click += new System.EventHandler(this.btnProjectCommand_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = StringProtection.StringTable.Get(802154);
            this.toolStripMenuItem18.Size = new Size(160, 22);
            this.toolStripMenuItem18.Text = StringProtection.StringTable.Get(802210);
            this.toolStripMenuItem18.Click += new System.EventHandler(this.ReloadAllNodes_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = StringProtection.StringTable.Get(802234);
            this.toolStripMenuItem19.Size = new Size(247, 22);
            this.toolStripMenuItem19.Text = StringProtection.StringTable.Get(802284);
            this.toolStripMenuItem19.Click += new System.EventHandler(this.AddContextMenu_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = StringProtection.StringTable.Get(802300);
            this.toolStripMenuItem20.Size = new Size(247, 22);
            this.toolStripMenuItem20.Text = StringProtection.StringTable.Get(802350);
            this.toolStripMenuItem20.Click += new System.EventHandler(this.treeProject_DoubleClick);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.repositoryItemButtonEdit1.Name = StringProtection.StringTable.Get(802366);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = StringProtection.StringTable.Get(802420);
            // 
            // ilProjectExplorer
            // 
            this.ilProjectExplorer.ImageStream = ((ImageListStreamer)(resources.GetObject(StringProtection.StringTable.Get(802470))));
            this.ilProjectExplorer.TransparentColor = Color.Transparent;
            this.ilProjectExplorer.Images.SetKeyName(0, StringProtection.StringTable.Get(802532));
            this.ilProjectExplorer.Images.SetKeyName(1, StringProtection.StringTable.Get(802556));
            this.ilProjectExplorer.Images.SetKeyName(2, StringProtection.StringTable.Get(802590));
            this.ilProjectExplorer.Images.SetKeyName(3, StringProtection.StringTable.Get(802656));
            this.ilProjectExplorer.Images.SetKeyName(4, StringProtection.StringTable.Get(802680));
            this.ilProjectExplorer.Images.SetKeyName(5, StringProtection.StringTable.Get(802712));
            this.ilProjectExplorer.Images.SetKeyName(6, StringProtection.StringTable.Get(802736));
            this.ilProjectExplorer.Images.SetKeyName(7, StringProtection.StringTable.Get(802760));
            this.ilProjectExplorer.Images.SetKeyName(8, StringProtection.StringTable.Get(802784));
            this.ilProjectExplorer.Images.SetKeyName(9, StringProtection.StringTable.Get(802806));
            this.ilProjectExplorer.Images.SetKeyName(10, StringProtection.StringTable.Get(802824));
            this.ilProjectExplorer.Images.SetKeyName(11, StringProtection.StringTable.Get(802846));
            this.ilProjectExplorer.Images.SetKeyName(12, StringProtection.StringTable.Get(802872));
            this.ilProjectExplorer.Images.SetKeyName(13, StringProtection.StringTable.Get(802914));
            this.ilProjectExplorer.Images.SetKeyName(14, StringProtection.StringTable.Get(802946));
            this.ilProjectExplorer.Images.SetKeyName(15, StringProtection.StringTable.Get(802978));
            this.ilProjectExplorer.Images.SetKeyName(16, StringProtection.StringTable.Get(803024));
            this.ilProjectExplorer.Images.SetKeyName(17, StringProtection.StringTable.Get(803050));
            this.ilProjectExplorer.Images.SetKeyName(18, StringProtection.StringTable.Get(803070));
            this.ilProjectExplorer.Images.SetKeyName(19, StringProtection.StringTable.Get(803092));
            this.ilProjectExplorer.Images.SetKeyName(20, StringProtection.StringTable.Get(803110));
            this.ilProjectExplorer.Images.SetKeyName(21, StringProtection.StringTable.Get(803142));
            this.ilProjectExplorer.Images.SetKeyName(22, StringProtection.StringTable.Get(803170));
            this.ilProjectExplorer.Images.SetKeyName(23, StringProtection.StringTable.Get(803200));
            this.ilProjectExplorer.Images.SetKeyName(24, StringProtection.StringTable.Get(803224));
            this.ilProjectExplorer.Images.SetKeyName(25, StringProtection.StringTable.Get(803244));
            this.ilProjectExplorer.Images.SetKeyName(26, StringProtection.StringTable.Get(803268));
            this.ilProjectExplorer.Images.SetKeyName(27, StringProtection.StringTable.Get(803290));
            this.ilProjectExplorer.Images.SetKeyName(28, StringProtection.StringTable.Get(803326));
            this.ilProjectExplorer.Images.SetKeyName(29, StringProtection.StringTable.Get(803350));
            this.ilProjectExplorer.Images.SetKeyName(30, StringProtection.StringTable.Get(803386));
            this.ilProjectExplorer.Images.SetKeyName(31, StringProtection.StringTable.Get(803434));
            this.ilProjectExplorer.Images.SetKeyName(32, StringProtection.StringTable.Get(803470));
            this.ilProjectExplorer.Images.SetKeyName(33, StringProtection.StringTable.Get(803508));
            this.ilProjectExplorer.Images.SetKeyName(34, StringProtection.StringTable.Get(803542));
            this.ilProjectExplorer.Images.SetKeyName(35, StringProtection.StringTable.Get(803560));
            this.ilProjectExplorer.Images.SetKeyName(36, StringProtection.StringTable.Get(803592));
            this.ilProjectExplorer.Images.SetKeyName(37, StringProtection.StringTable.Get(803618));
            this.ilProjectExplorer.Images.SetKeyName(38, StringProtection.StringTable.Get(803646));
            this.ilProjectExplorer.Images.SetKeyName(39, StringProtection.StringTable.Get(803686));
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringProtection.StringTable.Get(803716);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = StringProtection.StringTable.Get(803758);
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new Size(502, 308);
            this.layoutControlGroup1.Text = StringProtection.StringTable.Get(803800);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tlProjectExplorer;
            this.layoutControlItem1.CustomizationFormText = StringProtection.StringTable.Get(803842);
            this.layoutControlItem1.Location = new Point(0, 24);
            this.layoutControlItem1.Name = StringProtection.StringTable.Get(803882);
            this.layoutControlItem1.Size = new Size(490, 272);
            this.layoutControlItem1.Text = StringProtection.StringTable.Get(803922);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.imcboCurrProj;
            this.layoutControlItem2.CustomizationFormText = StringProtection.StringTable.Get(803962);
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Name = StringProtection.StringTable.Get(803998);
            this.layoutControlItem2.Size = new Size(490, 24);
            this.layoutControlItem2.Text = StringProtection.StringTable.Get(804038);
            this.layoutControlItem2.TextSize = new Size(78, 13);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.ilProjectExplorer;
            this.barManager1.Items.AddRange(new BarItem[] {
            this.barButtonItem3,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem5,
            this.barCheckItem1,
            this.barButtonItem4});
            this.barManager1.MainMenu = this.bar1;
            this.barManager1.MaxItemId = 8;
            // 
            // bar1
            // 
            this.bar1.BarName = StringProtection.StringTable.Get(804074);
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(BarLinkUserDefines.None, false, this.barCheckItem1, false),
            new LinkPersistInfo(this.barButtonItem1),
            new LinkPersistInfo(this.barButtonItem2),
            new LinkPersistInfo(this.barButtonItem3),
            new LinkPersistInfo(this.barButtonItem4)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.MultiLine = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = StringProtection.StringTable.Get(804086);
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = StringProtection.StringTable.Get(804108);
            this.barCheckItem1.Id = 6;
            this.barCheckItem1.ImageIndex = 11;
            this.barCheckItem1.Name = StringProtection.StringTable.Get(804140);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = StringProtection.StringTable.Get(804166);
            this.barButtonItem1.Id = 2;
            this.barButtonItem1.ImageIndex = 4;
            this.barButtonItem1.Name = StringProtection.StringTable.Get(804194);
            toolTipTitleItem1.Text = StringProtection.StringTable.Get(804226);
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = StringProtection.StringTable.Get(804268);
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItem1.SuperTip = superToolTip1;
            this.barButtonItem1.ItemClick += new ItemClickEventHandler(this.OpenProjectFolderClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = StringProtection.StringTable.Get(804318);
            this.barButtonItem2.Id = 3;
            this.barButtonItem2.ImageIndex = 13;
            this.barButtonItem2.Name = StringProtection.StringTable.Get(804342);
            toolTipTitleItem2.Text = StringProtection.StringTable.Get(804360);
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = StringProtection.StringTable.Get(804400);
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItem2.SuperTip = superToolTip2;
            this.barButtonItem2.ItemClick += new ItemClickEventHandler(this.ProjectInfoClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = StringProtection.StringTable.Get(804478);
            this.barButtonItem3.Id = 1;
            this.barButtonItem3.ImageIndex = 12;
            this.barButtonItem3.Name = StringProtection.StringTable.Get(804496);
            toolTipTitleItem3.Text = StringProtection.StringTable.Get(804518);
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = StringProtection.StringTable.Get(804554);
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItem3.SuperTip = superToolTip3;
            this.barButtonItem3.ItemClick += new ItemClickEventHandler(this.RefreshClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = StringProtection.StringTable.Get(804626);
            this.barButtonItem4.Glyph = AldaVio.Properties.Resources.Equipment;
            this.barButtonItem4.Id = 7;
            this.barButtonItem4.Name = StringProtection.StringTable.Get(804664);
            toolTipTitleItem4.Text = StringProtection.StringTable.Get(804698);
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = StringProtection.StringTable.Get(804736);
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItem4.SuperTip = superToolTip4;
            this.barButtonItem4.ItemClick += new ItemClickEventHandler(this.ShowEquipmentLibrary_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = StringProtection.StringTable.Get(804808);
            this.barButtonItem5.Id = 5;
            this.barButtonItem5.Name = StringProtection.StringTable.Get(804820);
            this.barButtonItem5.ItemClick += new ItemClickEventHandler(this.barItem_ItemClick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = StringProtection.StringTable.Get(804852);
            // 
            // ucProjectExplorer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = StringProtection.StringTable.Get(804886);
            this.Size = new Size(502, 334);
            this.Load += new System.EventHandler(this.ProjectExplorerLoad);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.imcboCurrProj.Properties)).EndInit();
            ((ISupportInitialize)(this.tlProjectExplorer)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            this.cmsProjectExplorer.ResumeLayout(false);
            ((ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
