/*
 * Defines a settings panel that implements ISettingsControlPanel: a layout control holding a
 * six-page tab control. Five pages each hold a grid, and the sixth hosts a ucKBShortCuts control.
 * InitializeComponent builds the whole tree, attaches grid and load event handlers, and finally
 * wires the panel's own Load to ucAdvSettings_Load. The private fields keep the panel's state: the
 * workspace, two change flags, a directory table with its folder, and three settings datasets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using AldaVio.Interfaces;

namespace AldaVio.SettingsForm
{
    public partial class ucAdvSettings : XtraUserControl, ISettingsControlPanel
    {

        /// <summary>
        /// Neither the constructor nor InitializeComponent assigns this, so it stays null until set
        /// elsewhere.
        /// </summary>
        private Workspace workspace;
        // Panel state: restart needed, directory list edited, directory table and its folder,
        // and the user, application and project settings loaded into the grids.
        private bool restartNeeded;
        private bool directoriesChanged;
        /// <summary>
        /// Created empty when the control is constructed. The three DataSet fields below start null
        /// instead.
        /// </summary>
        private System.Data.DataTable directoriesTable = new System.Data.DataTable();
        private string directoriesFolder;
        private System.Data.DataSet userSettings;
        private System.Data.DataSet applicationSettings;
        private System.Data.DataSet projectSettings;

        public ucAdvSettings()
        {
            // Must run before anything touches the grids or tabs, because every child control and
            // the Load wiring are created here.
            InitializeComponent();
        }

        /// <summary>
        /// Designer-built components, each created and configured in InitializeComponent.
        /// </summary>
        private LayoutControl layoutControl1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage3;
        private LayoutControl layoutControl4;
        private GridControl gridControl3;
        private GridView gridView3;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private RepositoryItemComboBox repositoryItemComboBox3;
        private RepositoryItemComboBox repositoryItemComboBox4;
        private RepositoryItemComboBox repositoryItemComboBox5;
        private PanelControl panelControl1;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem5;
        private XtraTabPage xtraTabPage1;
        private LayoutControl layoutControl2;
        private GridControl gridControl1;
        private GridView gridView1;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem2;
        private XtraTabPage xtraTabPage2;
        private LayoutControl layoutControl3;
        private PanelControl panelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private GridControl gridControl2;
        private GridView gridView2;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private XtraTabPage xtraTabPage4;
        private LayoutControl layoutControl5;
        private GridControl gridControl4;
        private GridView gridView4;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemComboBox repositoryItemComboBox6;
        private RepositoryItemComboBox repositoryItemComboBox7;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem7;
        private XtraTabPage xtraTabPage5;
        private LayoutControl layoutControl6;
        private GridControl gridControl5;
        private GridView gridView5;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem8;
        private SimpleLabelItem simpleLabelItem1;
        private XtraTabPage xtraTabPage6;
        private LayoutControl layoutControl7;
        /// <summary>
        /// Fills the sixth tab page, and its own Load event is wired to ucKBShortCuts1_Load.
        /// </summary>
        private ucKBShortCuts ucKBShortCuts1;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Configured without a new-folder button, and nothing in InitializeComponent opens it.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;

        /// <summary>
        /// Calls BeginInit or SuspendLayout on each component and container before setting
        /// properties, then EndInit and ResumeLayout in matching order, so layout is computed only
        /// once. The tab control lists page 1 first but opens on xtraTabPage3. gridView3 reuses the
        /// gridView1 focus and cell-edit handlers. Tab 5's label item is set to Never visible, yet
        /// its grid still starts at y 23, below that hidden slot.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new LayoutControl();
            xtraTabControl1 = new XtraTabControl();
            xtraTabPage3 = new XtraTabPage();
            layoutControl4 = new LayoutControl();
            gridControl3 = new GridControl();
            gridView3 = new GridView();
            repositoryItemComboBox2 = new RepositoryItemComboBox();
            repositoryItemComboBox3 = new RepositoryItemComboBox();
            repositoryItemComboBox4 = new RepositoryItemComboBox();
            repositoryItemComboBox5 = new RepositoryItemComboBox();
            panelControl1 = new PanelControl();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            layoutControlGroup4 = new LayoutControlGroup();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            xtraTabPage1 = new XtraTabPage();
            layoutControl2 = new LayoutControl();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            xtraTabPage2 = new XtraTabPage();
            layoutControl3 = new LayoutControl();
            panelControl2 = new PanelControl();
            labelControl3 = new LabelControl();
            labelControl4 = new LabelControl();
            gridControl2 = new GridControl();
            gridView2 = new GridView();
            repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            layoutControlGroup3 = new LayoutControlGroup();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            xtraTabPage4 = new XtraTabPage();
            layoutControl5 = new LayoutControl();
            gridControl4 = new GridControl();
            gridView4 = new GridView();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            repositoryItemComboBox6 = new RepositoryItemComboBox();
            repositoryItemComboBox7 = new RepositoryItemComboBox();
            layoutControlGroup5 = new LayoutControlGroup();
            layoutControlItem7 = new LayoutControlItem();
            xtraTabPage5 = new XtraTabPage();
            layoutControl6 = new LayoutControl();
            gridControl5 = new GridControl();
            gridView5 = new GridView();
            layoutControlGroup6 = new LayoutControlGroup();
            layoutControlItem8 = new LayoutControlItem();
            simpleLabelItem1 = new SimpleLabelItem();
            xtraTabPage6 = new XtraTabPage();
            layoutControl7 = new LayoutControl();
            ucKBShortCuts1 = new ucKBShortCuts();
            layoutControlGroup7 = new LayoutControlGroup();
            layoutControlItem9 = new LayoutControlItem();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            folderBrowserDialog1 = new FolderBrowserDialog();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage3.SuspendLayout();
            ((ISupportInitialize)layoutControl4).BeginInit();
            layoutControl4.SuspendLayout();
            ((ISupportInitialize)gridControl3).BeginInit();
            ((ISupportInitialize)gridView3).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox2).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox3).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox4).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox5).BeginInit();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)layoutControlGroup4).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            xtraTabPage1.SuspendLayout();
            ((ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox1).BeginInit();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            xtraTabPage2.SuspendLayout();
            ((ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((ISupportInitialize)gridControl2).BeginInit();
            ((ISupportInitialize)gridView2).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((ISupportInitialize)layoutControlGroup3).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            xtraTabPage4.SuspendLayout();
            ((ISupportInitialize)layoutControl5).BeginInit();
            layoutControl5.SuspendLayout();
            ((ISupportInitialize)gridControl4).BeginInit();
            ((ISupportInitialize)gridView4).BeginInit();
            ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox6).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox7).BeginInit();
            ((ISupportInitialize)layoutControlGroup5).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            xtraTabPage5.SuspendLayout();
            ((ISupportInitialize)layoutControl6).BeginInit();
            layoutControl6.SuspendLayout();
            ((ISupportInitialize)gridControl5).BeginInit();
            ((ISupportInitialize)gridView5).BeginInit();
            ((ISupportInitialize)layoutControlGroup6).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)simpleLabelItem1).BeginInit();
            xtraTabPage6.SuspendLayout();
            ((ISupportInitialize)layoutControl7).BeginInit();
            layoutControl7.SuspendLayout();
            ((ISupportInitialize)layoutControlGroup7).BeginInit();
            ((ISupportInitialize)layoutControlItem9).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(xtraTabControl1);
            layoutControl1.Cursor = Cursors.Default;
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = StringProtection.StringTable.Get(67992);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(682, 372);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = StringProtection.StringTable.Get(68024);
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Location = new Point(12, 12);
            xtraTabControl1.Name = StringProtection.StringTable.Get(68056);
            xtraTabControl1.SelectedTabPage = xtraTabPage3;
            xtraTabControl1.Size = new Size(658, 348);
            xtraTabControl1.TabIndex = 4;
            xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { xtraTabPage1, xtraTabPage2, xtraTabPage3, xtraTabPage4, xtraTabPage5, xtraTabPage6 });
            // 
            // xtraTabPage3
            // 
            xtraTabPage3.Controls.Add(layoutControl4);
            xtraTabPage3.Name = StringProtection.StringTable.Get(68090);
            xtraTabPage3.Size = new Size(651, 319);
            xtraTabPage3.Text = StringProtection.StringTable.Get(68116);
            xtraTabPage3.Tooltip = StringProtection.StringTable.Get(68158);
            // 
            // layoutControl4
            // 
            layoutControl4.Controls.Add(gridControl3);
            layoutControl4.Controls.Add(panelControl1);
            layoutControl4.Cursor = Cursors.Default;
            layoutControl4.Dock = DockStyle.Fill;
            layoutControl4.Location = new Point(0, 0);
            layoutControl4.Name = StringProtection.StringTable.Get(68250);
            layoutControl4.Root = layoutControlGroup4;
            layoutControl4.Size = new Size(651, 319);
            layoutControl4.TabIndex = 0;
            layoutControl4.Text = StringProtection.StringTable.Get(68282);
            // 
            // gridControl3
            // 
            gridControl3.Location = new Point(12, 12);
            gridControl3.MainView = gridView3;
            gridControl3.Name = StringProtection.StringTable.Get(68314);
            gridControl3.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemComboBox2, repositoryItemComboBox3, repositoryItemComboBox4, repositoryItemComboBox5 });
            gridControl3.Size = new Size(627, 243);
            gridControl3.TabIndex = 6;
            gridControl3.ViewCollection.AddRange(new BaseView[] { gridView3 });
            // 
            // gridView3
            // 
            gridView3.GridControl = gridControl3;
            gridView3.Name = StringProtection.StringTable.Get(68368);
            gridView3.OptionsView.ShowGroupPanel = false;
            gridView3.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
            gridView3.CustomRowFilter += new RowFilterEventHandler(grvDirectories_RowFilter);
            gridView3.CustomRowCellEdit += new CustomRowCellEditEventHandler(gridView1_CustomRowCellEdit);
            gridView3.CustomDrawCell += new RowCellCustomDrawEventHandler(OnCustomDrawCell);
            // 
            // repositoryItemComboBox2
            // 
            repositoryItemComboBox2.AutoHeight = false;
            repositoryItemComboBox2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBox2.Name = StringProtection.StringTable.Get(68406);
            repositoryItemComboBox2.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // repositoryItemComboBox3
            // 
            repositoryItemComboBox3.AutoHeight = false;
            repositoryItemComboBox3.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBox3.Name = StringProtection.StringTable.Get(68438);
            // 
            // repositoryItemComboBox4
            // 
            repositoryItemComboBox4.AutoHeight = false;
            repositoryItemComboBox4.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBox4.Name = StringProtection.StringTable.Get(68472);
            // 
            // repositoryItemComboBox5
            // 
            repositoryItemComboBox5.AutoHeight = false;
            repositoryItemComboBox5.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBox5.Name = StringProtection.StringTable.Get(68494);
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Location = new Point(12, 259);
            panelControl1.Name = StringProtection.StringTable.Get(68526);
            panelControl1.Size = new Size(627, 48);
            panelControl1.TabIndex = 5;
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(17, 24);
            labelControl1.Name = StringProtection.StringTable.Get(68556);
            labelControl1.Size = new Size(20, 13);
            labelControl1.TabIndex = 1;
            labelControl1.Text = StringProtection.StringTable.Get(68590);
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new Font(StringProtection.StringTable.Get(68602), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new Point(5, 5);
            labelControl2.Name = StringProtection.StringTable.Get(68618);
            labelControl2.Size = new Size(64, 13);
            labelControl2.TabIndex = 0;
            labelControl2.Text = StringProtection.StringTable.Get(68658);
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.CustomizationFormText = StringProtection.StringTable.Get(68684);
            layoutControlGroup4.Items.AddRange(new BaseLayoutItem[] { layoutControlItem6, layoutControlItem5 });
            layoutControlGroup4.Location = new Point(0, 0);
            layoutControlGroup4.Name = StringProtection.StringTable.Get(68726);
            layoutControlGroup4.Size = new Size(651, 319);
            layoutControlGroup4.Text = StringProtection.StringTable.Get(68768);
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = panelControl1;
            layoutControlItem6.CustomizationFormText = StringProtection.StringTable.Get(68810);
            layoutControlItem6.Location = new Point(0, 247);
            layoutControlItem6.MinSize = new Size(111, 52);
            layoutControlItem6.MaxSize = new Size(0, 52);
            layoutControlItem6.Name = StringProtection.StringTable.Get(68850);
            layoutControlItem6.Size = new Size(631, 52);
            layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem6.Text = StringProtection.StringTable.Get(68890);
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextToControlDistance = 0;
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = gridControl3;
            layoutControlItem5.CustomizationFormText = StringProtection.StringTable.Get(68930);
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Name = StringProtection.StringTable.Get(68970);
            layoutControlItem5.Size = new Size(631, 247);
            layoutControlItem5.Text = StringProtection.StringTable.Get(69010);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextToControlDistance = 0;
            layoutControlItem5.TextVisible = false;
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(layoutControl2);
            xtraTabPage1.Name = StringProtection.StringTable.Get(69050);
            xtraTabPage1.Size = new Size(651, 319);
            xtraTabPage1.Text = StringProtection.StringTable.Get(69084);
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(gridControl1);
            layoutControl2.Cursor = Cursors.Default;
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl2.Location = new Point(0, 0);
            layoutControl2.Name = StringProtection.StringTable.Get(69110);
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new Size(651, 319);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = StringProtection.StringTable.Get(69142);
            // 
            // gridControl1
            // 
            gridControl1.Location = new Point(12, 12);
            gridControl1.MainView = gridView1;
            gridControl1.Name = StringProtection.StringTable.Get(69174);
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemComboBox1 });
            gridControl1.Size = new Size(627, 295);
            gridControl1.TabIndex = 4;
            gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.GridControl = gridControl1;
            gridView1.Name = StringProtection.StringTable.Get(69192);
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemComboBox1
            // 
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBox1.Name = StringProtection.StringTable.Get(69206);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = StringProtection.StringTable.Get(69232);
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroup2.Location = new Point(0, 0);
            layoutControlGroup2.Name = StringProtection.StringTable.Get(69274);
            layoutControlGroup2.Size = new Size(651, 319);
            layoutControlGroup2.Text = StringProtection.StringTable.Get(69316);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridControl1;
            layoutControlItem2.CustomizationFormText = StringProtection.StringTable.Get(69358);
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = StringProtection.StringTable.Get(69400);
            layoutControlItem2.Size = new Size(631, 299);
            layoutControlItem2.Text = StringProtection.StringTable.Get(69442);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(layoutControl3);
            xtraTabPage2.Name = StringProtection.StringTable.Get(69484);
            xtraTabPage2.Size = new Size(651, 319);
            xtraTabPage2.Text = StringProtection.StringTable.Get(69520);
            // 
            // layoutControl3
            // 
            layoutControl3.Controls.Add(panelControl2);
            layoutControl3.Controls.Add(gridControl2);
            layoutControl3.Cursor = Cursors.Default;
            layoutControl3.Dock = DockStyle.Fill;
            layoutControl3.Location = new Point(0, 0);
            layoutControl3.Name = StringProtection.StringTable.Get(69550);
            layoutControl3.Root = layoutControlGroup3;
            layoutControl3.Size = new Size(651, 319);
            layoutControl3.TabIndex = 0;
            layoutControl3.Text = StringProtection.StringTable.Get(69582);
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(labelControl3);
            panelControl2.Controls.Add(labelControl4);
            panelControl2.Location = new Point(12, 248);
            panelControl2.Name = StringProtection.StringTable.Get(69614);
            panelControl2.Size = new Size(627, 59);
            panelControl2.TabIndex = 5;
            // 
            // labelControl3
            // 
            labelControl3.Location = new Point(23, 25);
            labelControl3.Name = StringProtection.StringTable.Get(69644);
            labelControl3.Size = new Size(0, 13);
            labelControl3.TabIndex = 1;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new Font(StringProtection.StringTable.Get(69706), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Location = new Point(5, 5);
            labelControl4.Name = StringProtection.StringTable.Get(69722);
            labelControl4.Size = new Size(75, 13);
            labelControl4.TabIndex = 0;
            labelControl4.Text = StringProtection.StringTable.Get(69776);
            // 
            // gridControl2
            // 
            gridControl2.Location = new Point(12, 12);
            gridControl2.MainView = gridView2;
            gridControl2.Name = StringProtection.StringTable.Get(69806);
            gridControl2.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemButtonEdit1 });
            gridControl2.Size = new Size(627, 232);
            gridControl2.TabIndex = 4;
            gridControl2.ViewCollection.AddRange(new BaseView[] { gridView2 });
            // 
            // gridView2
            // 
            gridView2.GridControl = gridControl2;
            gridView2.Name = StringProtection.StringTable.Get(69842);
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.FocusedRowChanged += new FocusedRowChangedEventHandler(OnFocusedRowChanged);
            gridView2.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(OnSelectionChanged);
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemButtonEdit1.Name = StringProtection.StringTable.Get(69874);
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.CustomizationFormText = StringProtection.StringTable.Get(69928);
            layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] { layoutControlItem3, layoutControlItem4 });
            layoutControlGroup3.Location = new Point(0, 0);
            layoutControlGroup3.Name = StringProtection.StringTable.Get(69970);
            layoutControlGroup3.Size = new Size(651, 319);
            layoutControlGroup3.Text = StringProtection.StringTable.Get(70012);
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = gridControl2;
            layoutControlItem3.CustomizationFormText = StringProtection.StringTable.Get(70054);
            layoutControlItem3.Location = new Point(0, 0);
            layoutControlItem3.Name = StringProtection.StringTable.Get(70094);
            layoutControlItem3.Size = new Size(631, 236);
            layoutControlItem3.Text = StringProtection.StringTable.Get(70134);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = panelControl2;
            layoutControlItem4.CustomizationFormText = StringProtection.StringTable.Get(70174);
            layoutControlItem4.Location = new Point(0, 236);
            layoutControlItem4.MinSize = new Size(111, 63);
            layoutControlItem4.MaxSize = new Size(0, 63);
            layoutControlItem4.Name = StringProtection.StringTable.Get(70214);
            layoutControlItem4.Size = new Size(631, 63);
            layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem4.Text = StringProtection.StringTable.Get(70254);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            // 
            // xtraTabPage4
            // 
            xtraTabPage4.Controls.Add(layoutControl5);
            xtraTabPage4.Name = StringProtection.StringTable.Get(70294);
            xtraTabPage4.Size = new Size(651, 319);
            xtraTabPage4.Text = StringProtection.StringTable.Get(70314);
            xtraTabPage4.Tooltip = StringProtection.StringTable.Get(70326);
            // 
            // layoutControl5
            // 
            layoutControl5.Controls.Add(gridControl4);
            layoutControl5.Cursor = Cursors.Default;
            layoutControl5.Dock = DockStyle.Fill;
            layoutControl5.Location = new Point(0, 0);
            layoutControl5.Name = StringProtection.StringTable.Get(70374);
            layoutControl5.Root = layoutControlGroup5;
            layoutControl5.Size = new Size(651, 319);
            layoutControl5.TabIndex = 0;
            layoutControl5.Text = StringProtection.StringTable.Get(70406);
            // 
            // gridControl4
            // 
            gridControl4.Location = new Point(12, 12);
            gridControl4.MainView = gridView4;
            gridControl4.Name = StringProtection.StringTable.Get(70438);
            gridControl4.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1, repositoryItemComboBox6, repositoryItemComboBox7 });
            gridControl4.Size = new Size(627, 295);
            gridControl4.TabIndex = 4;
            gridControl4.ViewCollection.AddRange(new BaseView[] { gridView4 });
            // 
            // gridView4
            // 
            gridView4.GridControl = gridControl4;
            gridView4.Name = StringProtection.StringTable.Get(70458);
            gridView4.OptionsView.ShowGroupPanel = false;
            gridView4.CustomRowFilter += new RowFilterEventHandler(gridView2_CustomRowFilter1);
            gridView4.CustomRowCellEdit += new CustomRowCellEditEventHandler(gridView2_CustomRowCellEdit);
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Name = StringProtection.StringTable.Get(70474);
            // 
            // repositoryItemComboBox6
            // 
            repositoryItemComboBox6.AutoHeight = false;
            repositoryItemComboBox6.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBox6.Items.AddRange(new object[] { StringProtection.StringTable.Get(70526), StringProtection.StringTable.Get(70538) });
            repositoryItemComboBox6.Name = StringProtection.StringTable.Get(70552);
            // 
            // repositoryItemComboBox7
            // 
            repositoryItemComboBox7.AutoHeight = false;
            repositoryItemComboBox7.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBox7.Name = StringProtection.StringTable.Get(70602);
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.CustomizationFormText = StringProtection.StringTable.Get(70626);
            layoutControlGroup5.Items.AddRange(new BaseLayoutItem[] { layoutControlItem7 });
            layoutControlGroup5.Location = new Point(0, 0);
            layoutControlGroup5.Name = StringProtection.StringTable.Get(70668);
            layoutControlGroup5.Size = new Size(651, 319);
            layoutControlGroup5.Text = StringProtection.StringTable.Get(70710);
            layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = gridControl4;
            layoutControlItem7.CustomizationFormText = StringProtection.StringTable.Get(70752);
            layoutControlItem7.Location = new Point(0, 0);
            layoutControlItem7.Name = StringProtection.StringTable.Get(70792);
            layoutControlItem7.Size = new Size(631, 299);
            layoutControlItem7.Text = StringProtection.StringTable.Get(70832);
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextToControlDistance = 0;
            layoutControlItem7.TextVisible = false;
            // 
            // xtraTabPage5
            // 
            xtraTabPage5.Controls.Add(layoutControl6);
            xtraTabPage5.Name = StringProtection.StringTable.Get(70872);
            xtraTabPage5.Size = new Size(651, 319);
            xtraTabPage5.Text = StringProtection.StringTable.Get(70898);
            xtraTabPage5.Tooltip = StringProtection.StringTable.Get(70934);
            // 
            // layoutControl6
            // 
            layoutControl6.Controls.Add(gridControl5);
            layoutControl6.Cursor = Cursors.Default;
            layoutControl6.Dock = DockStyle.Fill;
            layoutControl6.Location = new Point(0, 0);
            layoutControl6.Name = StringProtection.StringTable.Get(71018);
            layoutControl6.Root = layoutControlGroup6;
            layoutControl6.Size = new Size(651, 319);
            layoutControl6.TabIndex = 0;
            layoutControl6.Text = StringProtection.StringTable.Get(71050);
            // 
            // gridControl5
            // 
            gridControl5.Location = new Point(12, 35);
            gridControl5.MainView = gridView5;
            gridControl5.Name = StringProtection.StringTable.Get(71082);
            gridControl5.Size = new Size(627, 272);
            gridControl5.TabIndex = 4;
            gridControl5.ViewCollection.AddRange(new BaseView[] { gridView5 });
            // 
            // gridView5
            // 
            gridView5.GridControl = gridControl5;
            gridView5.Name = StringProtection.StringTable.Get(71108);
            gridView5.OptionsView.ShowGroupPanel = false;
            gridView5.CustomRowFilter += new RowFilterEventHandler(OnCustomRowFilter);
            gridView5.CustomRowCellEdit += new CustomRowCellEditEventHandler(gvDirectories_CustomRowCellEdit);
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.CustomizationFormText = StringProtection.StringTable.Get(71130);
            layoutControlGroup6.Items.AddRange(new BaseLayoutItem[] { layoutControlItem8, simpleLabelItem1 });
            layoutControlGroup6.Location = new Point(0, 0);
            layoutControlGroup6.Name = StringProtection.StringTable.Get(71172);
            layoutControlGroup6.Size = new Size(651, 319);
            layoutControlGroup6.Text = StringProtection.StringTable.Get(71184);
            layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = gridControl5;
            layoutControlItem8.CustomizationFormText = StringProtection.StringTable.Get(71196);
            layoutControlItem8.Location = new Point(0, 23);
            layoutControlItem8.Name = StringProtection.StringTable.Get(71238);
            layoutControlItem8.Size = new Size(631, 276);
            layoutControlItem8.Text = StringProtection.StringTable.Get(71280);
            layoutControlItem8.TextSize = new Size(0, 0);
            layoutControlItem8.TextToControlDistance = 0;
            layoutControlItem8.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.AppearanceItemCaption.Font = new Font(StringProtection.StringTable.Get(71322), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            simpleLabelItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            simpleLabelItem1.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Center;
            simpleLabelItem1.CustomizationFormText = StringProtection.StringTable.Get(71338);
            simpleLabelItem1.Location = new Point(0, 0);
            simpleLabelItem1.Name = StringProtection.StringTable.Get(71380);
            simpleLabelItem1.Size = new Size(631, 23);
            simpleLabelItem1.Text = StringProtection.StringTable.Get(71424);
            simpleLabelItem1.TextSize = new Size(161, 19);
            simpleLabelItem1.Visibility = LayoutVisibility.Never;
            // 
            // xtraTabPage6
            // 
            xtraTabPage6.Controls.Add(layoutControl7);
            xtraTabPage6.Name = StringProtection.StringTable.Get(71466);
            xtraTabPage6.Size = new Size(651, 319);
            xtraTabPage6.Text = StringProtection.StringTable.Get(71512);
            xtraTabPage6.Tooltip = StringProtection.StringTable.Get(71552);
            // 
            // layoutControl7
            // 
            layoutControl7.Controls.Add(ucKBShortCuts1);
            layoutControl7.Cursor = Cursors.Default;
            layoutControl7.Dock = DockStyle.Fill;
            layoutControl7.Location = new Point(0, 0);
            layoutControl7.Name = StringProtection.StringTable.Get(71634);
            layoutControl7.Root = layoutControlGroup7;
            layoutControl7.Size = new Size(651, 319);
            layoutControl7.TabIndex = 0;
            layoutControl7.Text = StringProtection.StringTable.Get(71666);
            // 
            // ucKBShortCuts1
            // 
            ucKBShortCuts1.Location = new Point(12, 12);
            ucKBShortCuts1.Name = StringProtection.StringTable.Get(71698);
            ucKBShortCuts1.Size = new Size(627, 295);
            ucKBShortCuts1.TabIndex = 4;
            ucKBShortCuts1.Load += new EventHandler(ucKBShortCuts1_Load);
            // 
            // layoutControlGroup7
            // 
            layoutControlGroup7.CustomizationFormText = StringProtection.StringTable.Get(71730);
            layoutControlGroup7.Items.AddRange(new BaseLayoutItem[] { layoutControlItem9 });
            layoutControlGroup7.Location = new Point(0, 0);
            layoutControlGroup7.Name = StringProtection.StringTable.Get(71772);
            layoutControlGroup7.Size = new Size(651, 319);
            layoutControlGroup7.Text = StringProtection.StringTable.Get(71814);
            layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = ucKBShortCuts1;
            layoutControlItem9.CustomizationFormText = StringProtection.StringTable.Get(71856);
            layoutControlItem9.Location = new Point(0, 0);
            layoutControlItem9.Name = StringProtection.StringTable.Get(71896);
            layoutControlItem9.Size = new Size(631, 299);
            layoutControlItem9.Text = StringProtection.StringTable.Get(71936);
            layoutControlItem9.TextSize = new Size(0, 0);
            layoutControlItem9.TextToControlDistance = 0;
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = StringProtection.StringTable.Get(71976);
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = StringProtection.StringTable.Get(72018);
            layoutControlGroup1.Size = new Size(682, 372);
            layoutControlGroup1.Text = StringProtection.StringTable.Get(72030);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = xtraTabControl1;
            layoutControlItem1.CustomizationFormText = StringProtection.StringTable.Get(72042);
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = StringProtection.StringTable.Get(72082);
            layoutControlItem1.Size = new Size(662, 352);
            layoutControlItem1.Text = StringProtection.StringTable.Get(72122);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // folderBrowserDialog1
            // 
            folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // ucAdvSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = StringProtection.StringTable.Get(72162);
            Size = new Size(682, 372);
            Load += new EventHandler(ucAdvSettings_Load);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage3.ResumeLayout(false);
            ((ISupportInitialize)layoutControl4).EndInit();
            layoutControl4.ResumeLayout(false);
            ((ISupportInitialize)gridControl3).EndInit();
            ((ISupportInitialize)gridView3).EndInit();
            ((ISupportInitialize)repositoryItemComboBox2).EndInit();
            ((ISupportInitialize)repositoryItemComboBox3).EndInit();
            ((ISupportInitialize)repositoryItemComboBox4).EndInit();
            ((ISupportInitialize)repositoryItemComboBox5).EndInit();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)layoutControlGroup4).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            xtraTabPage1.ResumeLayout(false);
            ((ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)repositoryItemComboBox1).EndInit();
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            xtraTabPage2.ResumeLayout(false);
            ((ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            ((ISupportInitialize)gridControl2).EndInit();
            ((ISupportInitialize)gridView2).EndInit();
            ((ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((ISupportInitialize)layoutControlGroup3).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            xtraTabPage4.ResumeLayout(false);
            ((ISupportInitialize)layoutControl5).EndInit();
            layoutControl5.ResumeLayout(false);
            ((ISupportInitialize)gridControl4).EndInit();
            ((ISupportInitialize)gridView4).EndInit();
            ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((ISupportInitialize)repositoryItemComboBox6).EndInit();
            ((ISupportInitialize)repositoryItemComboBox7).EndInit();
            ((ISupportInitialize)layoutControlGroup5).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            xtraTabPage5.ResumeLayout(false);
            ((ISupportInitialize)layoutControl6).EndInit();
            layoutControl6.ResumeLayout(false);
            ((ISupportInitialize)gridControl5).EndInit();
            ((ISupportInitialize)gridView5).EndInit();
            ((ISupportInitialize)layoutControlGroup6).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)simpleLabelItem1).EndInit();
            xtraTabPage6.ResumeLayout(false);
            ((ISupportInitialize)layoutControl7).EndInit();
            layoutControl7.ResumeLayout(false);
            ((ISupportInitialize)layoutControlGroup7).EndInit();
            ((ISupportInitialize)layoutControlItem9).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }
    }
}
