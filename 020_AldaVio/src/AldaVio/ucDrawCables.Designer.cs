using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using VectorDraw.Professional.Control;

namespace AldaVio
{
    // Written anew: the designer part of this panel was missing. Fields are those declared in
    // ucDrawCables.cs; only the controls the code uses are built, laid out plainly.
    public partial class ucDrawCables
    {
        // Controls named only by the .7 and .9 pieces (no field in ucDrawCables.cs stands for them).
        private PanelControl panelCableOptions, panelLabelOptions, panelLineOptions, panelLayerOptions, panelAdvancedOptions, panelControlFanOut;
        private BarButtonItem barButtonItemAdvanced, barButtonItemGrouping, slowWriteDatabaseToolStripMenuItem;
        private BarCheckItem barCheckItemShowCableLines;
        private CheckEdit checkEditSingleConnections, checkEditOneToOneOnly;
        private SpinEdit spinEditFanOut;
        private LayoutControlGroup layoutControlGroupOptions;
        private DevExpress.XtraTab.XtraTabControl entryModeTabControl;
        private DevExpress.XtraGrid.GridControl gridControlCables;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControlCableDetails;
        private VectorDrawBaseControl draw;
        private SimpleButton btnSave, btnCancel;
        // Read by DynamicDrawHelper: a cable whose grip was moved is routed again around the blocks.
        internal CheckEdit chkRouteAroundBlocks;

        public ucDrawCables()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barManager1 = new BarManager(components);
            bar1 = new Bar();
            btnOneToOne = new BarButtonItem { Caption = "One To One", Name = "btnOneToOne", ButtonStyle = BarButtonStyle.Check, GroupIndex = 1 };
            btnOneToMany = new BarButtonItem { Caption = "One To Many", Name = "btnOneToMany", ButtonStyle = BarButtonStyle.Check, GroupIndex = 1 };
            btnManyToOne = new BarButtonItem { Caption = "Many To One", Name = "btnManyToOne", ButtonStyle = BarButtonStyle.Check, GroupIndex = 1 };
            btnTerminalToOne = new BarButtonItem { Caption = "Terminal To One", Name = "btnTerminalToOne", ButtonStyle = BarButtonStyle.Check, GroupIndex = 1 };
            btnOneToTerminal = new BarButtonItem { Caption = "One To Terminal", Name = "btnOneToTerminal", ButtonStyle = BarButtonStyle.Check, GroupIndex = 1 };
            btnManyToMany = new BarButtonItem { Caption = "Many To Many", Name = "btnManyToMany", ButtonStyle = BarButtonStyle.Check, GroupIndex = 1 };
            barButtonItem1 = new BarButtonItem { Caption = "Options", Name = "barButtonItem1" };
            barCheckItem1 = new BarCheckItem { Caption = "Write Cables To Drawing", Name = "barCheckItem1" };
            barDockControlTop = new BarDockControl { Dock = DockStyle.Top };
            barDockControlBottom = new BarDockControl { Dock = DockStyle.Bottom };
            barDockControlLeft = new BarDockControl { Dock = DockStyle.Left };
            barDockControlRight = new BarDockControl { Dock = DockStyle.Right };
            imageList1 = new ImageList(components);
            imageList2 = new ImageList(components);
            bindingSource1 = new BindingSource(components);

            // Option panels: one is shown at a time (barManager_ItemClick, btnReset_Click).
            layoutControl1 = NewPanel();
            layoutControl2 = NewPanel();
            layoutControl3 = NewPanel();
            layoutControl5 = NewPanel();
            layoutControl7 = NewPanel();
            layoutControl9 = NewPanel();
            simpleButton1 = new SimpleButton { Text = "Apply" };
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            layoutControl1.Root.AddItem("", simpleButton1);
            btnDrawCable = new SimpleButton { Text = "Draw", Dock = DockStyle.Top };
            btnDrawCable.Click += new EventHandler(btnDrawCable_Click);

            // Many-sided relationships: two quantities, each in its own group.
            groupControl3 = new GroupControl { Dock = DockStyle.Fill };
            spinEdit3 = new SpinEdit();
            spinEdit4 = new SpinEdit();
            layoutControlGroup5 = new LayoutControlGroup { Text = "Sources" };
            layoutControlGroup6 = new LayoutControlGroup { Text = "Destinations" };
            layoutControl5.Root.AddItem(layoutControlGroup5);
            layoutControl5.Root.AddItem(layoutControlGroup6);
            layoutControlGroup5.AddItem("Quantity", spinEdit3);
            layoutControlGroup6.AddItem("Quantity", spinEdit4);
            layoutControl5.Root.AddItem("", groupControl3);

            // Wire types and their offsets.
            radioGroup1 = new RadioGroup();
            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Normal"));
            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Buss Top"));
            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Buss Bottom"));
            radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Buss Auto"));
            radioGroup1.SelectedIndexChanged += new EventHandler(rdoWireTypes_SelectedIndexChanged);
            spinEdit5 = new SpinEdit();
            spinEdit6 = new SpinEdit();
            spinEdit7 = new SpinEdit();
            spinEdit8 = new SpinEdit();
            spinEdit9 = new SpinEdit();
            simpleButton2 = new SimpleButton { Text = "Reset" };
            simpleButton2.Click += new EventHandler(btnReset_Click);
            layoutControl7.Root.AddItem("Wire Type", radioGroup1);
            layoutControl7.Root.AddItem("Y Delta", spinEdit5);
            layoutControl7.Root.AddItem("Start Offset", spinEdit6);
            layoutControl7.Root.AddItem("End Offset", spinEdit7);
            layoutControl7.Root.AddItem("Buss Offset", spinEdit8);
            layoutControl7.Root.AddItem("Buss Spacing", spinEdit9);
            layoutControl7.Root.AddItem("", simpleButton2);
            chkRouteAroundBlocks = new CheckEdit { Text = "Route Around Blocks" };
            layoutControl7.Root.AddItem("", chkRouteAroundBlocks);

            // Cable number prefix and defaults.
            checkEdit3 = new CheckEdit { Text = "Use Prefix" };
            checkEdit3.CheckedChanged += new EventHandler(chkEditUsePrefix_CheckedChanged);
            textEdit1 = new TextEdit();
            textEdit1.Validating += new System.ComponentModel.CancelEventHandler(txtEditPrefix_Validating);
            spinEdit16 = new SpinEdit();
            imageComboBoxEdit1 = new ImageComboBoxEdit();
            imageComboBoxEdit1.SelectedIndexChanged += new EventHandler(comboBoxEditDefaultCableType_SelectedIndexChanged);
            imageComboBoxEdit2 = new ImageComboBoxEdit();
            comboBoxEdit1 = new ComboBoxEdit();
            simpleButton3 = new SimpleButton { Text = "Apply" };
            simpleButton3.Click += new EventHandler(btnApply_Click);
            layoutControl2.Root.AddItem("", checkEdit3);
            layoutControl2.Root.AddItem("Prefix", textEdit1);
            layoutControl2.Root.AddItem("Start Number", spinEdit16);
            layoutControl2.Root.AddItem("Bubble Mode", imageComboBoxEdit1);
            layoutControl2.Root.AddItem("Y Point", imageComboBoxEdit2);
            layoutControl3.Root.AddItem("Prompt", comboBoxEdit1);
            layoutControl3.Root.AddItem("", simpleButton3);

            // Symbol lists and their drop distances.
            listView1 = new ListView { LargeImageList = imageList2, LabelEdit = true, Dock = DockStyle.Fill };
            listView1.AfterLabelEdit += new LabelEditEventHandler(listView1_AfterLabelEdit);
            listView1.ItemDrag += new ItemDragEventHandler(tilListView1_DragEnter);
            listView1.MouseUp += new MouseEventHandler(lstInserts_MouseUp);
            listView2 = new ListView { LargeImageList = imageList1, LabelEdit = true, Dock = DockStyle.Fill };
            listView2.AfterLabelEdit += new LabelEditEventHandler(listView2_AfterLabelEdit);
            listView2.ItemDrag += new ItemDragEventHandler(lstInserts_ItemDrag);
            listView2.MouseUp += new MouseEventHandler(lstInserts_MouseUp);
            spinEdit10 = new SpinEdit();
            spinEdit11 = new SpinEdit();
            layoutControl9.Root.AddItem("Cables", listView1);
            layoutControl9.Root.AddItem("Cable Length", spinEdit11);
            layoutControl9.Root.AddItem("Symbols", listView2);
            layoutControl9.Root.AddItem("Insert Distance", spinEdit10);

            // Previews of the cable settings and the property view.
            vectorDrawBaseControl1 = new VectorDrawBaseControl { Dock = DockStyle.Left, Width = 120 };
            vectorDrawBaseControl2 = new VectorDrawBaseControl { Dock = DockStyle.Left, Width = 120 };
            vectorDrawBaseControl3 = new VectorDrawBaseControl { Dock = DockStyle.Fill };
            Panel previews = new Panel { Dock = DockStyle.Top, Height = 120 };
            previews.Controls.Add(vectorDrawBaseControl3);
            previews.Controls.Add(vectorDrawBaseControl2);
            previews.Controls.Add(vectorDrawBaseControl1);
            propWindow = new ucPropWindow { Dock = DockStyle.Bottom, Height = 200 };
            rgDatabaseEntryMode = new RadioGroup { Dock = DockStyle.Bottom };
            rgDatabaseEntryMode.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Single Entry"));
            rgDatabaseEntryMode.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Multi Entry"));
            rgDatabaseEntryMode.SelectedIndexChanged += new EventHandler(radioGroupEntryMode_SelectedIndexChanged);

            // Option pages, fan-out and the entry-mode pages (pieces .7 and .9).
            barButtonItemAdvanced = new BarButtonItem { Caption = "Advanced", Name = "barButtonItemAdvanced" };
            barButtonItemAdvanced.ItemClick += new ItemClickEventHandler(barButtonItemOptionPage_ItemClick);
            barButtonItemGrouping = new BarButtonItem { Caption = "Grouping", Name = "barButtonItemGrouping" };
            barCheckItemShowCableLines = new BarCheckItem { Caption = "Show Cable Lines", Name = "barCheckItemShowCableLines" };
            barCheckItemShowCableLines.ItemClick += new ItemClickEventHandler(barCheckItemShowCableLines_ItemClick);
            slowWriteDatabaseToolStripMenuItem = new BarButtonItem { Caption = "Slow Write Database", Name = "slowWriteDatabaseToolStripMenuItem", ButtonStyle = BarButtonStyle.Check };
            barCheckItem1.ItemClick += new ItemClickEventHandler(barButtonItemWriteCablesLinesDrawing_ItemClick);
            panelCableOptions = new PanelControl { Dock = DockStyle.Top, Height = 4 };
            panelLabelOptions = new PanelControl { Dock = DockStyle.Top, Height = 4 };
            panelLineOptions = new PanelControl { Dock = DockStyle.Top, Height = 4 };
            panelLayerOptions = new PanelControl { Dock = DockStyle.Top, Height = 4 };
            panelAdvancedOptions = new PanelControl { Dock = DockStyle.Top, Height = 60, Visible = false };
            checkEditSingleConnections = new CheckEdit { Text = "Single Connections" };
            checkEditSingleConnections.CheckedChanged += new EventHandler(checkEditSingleConnections_CheckedChanged);
            checkEditOneToOneOnly = new CheckEdit { Text = "One To One Only" };
            checkEditOneToOneOnly.CheckedChanged += new EventHandler(checkEditOneToOneOnly_CheckedChanged);
            panelControlFanOut = new PanelControl { Dock = DockStyle.Top, Height = 30 };
            spinEditFanOut = new SpinEdit { Dock = DockStyle.Fill };
            spinEditFanOut.Properties.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(spinEdit_Spin);
            panelControlFanOut.Controls.Add(spinEditFanOut);
            layoutControlGroupOptions = new LayoutControlGroup { Text = "Options" };
            layoutControl9.Root.AddItem(layoutControlGroupOptions);
            layoutControlGroupOptions.AddItem("", checkEditSingleConnections);
            layoutControlGroupOptions.AddItem("", checkEditOneToOneOnly);
            entryModeTabControl = new DevExpress.XtraTab.XtraTabControl { Dock = DockStyle.Bottom, Height = 120 };
            entryModeTabControl.TabPages.Add("Single Entry");
            entryModeTabControl.TabPages.Add("Multi Entry");
            gridControlCables = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
            gridControlCables.Click += new EventHandler(gridControlCables_Click);
            vGridControlCableDetails = new DevExpress.XtraVerticalGrid.VGridControl { Dock = DockStyle.Fill };
            entryModeTabControl.TabPages[0].Controls.Add(gridControlCables);
            entryModeTabControl.TabPages[1].Controls.Add(vGridControlCableDetails);
            draw = new VectorDrawBaseControl { Visible = false };
            btnSave = new SimpleButton { Text = "Save", Dock = DockStyle.Bottom };
            btnCancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Bottom };

            barManager1.Form = this;
            barManager1.DockControls.AddRange(new BarDockControl[] { barDockControlTop, barDockControlBottom, barDockControlLeft, barDockControlRight });
            barManager1.Items.AddRange(new BarItem[] { btnOneToOne, btnOneToMany, btnManyToOne, btnTerminalToOne, btnOneToTerminal, btnManyToMany, barButtonItem1, barCheckItem1,
                barButtonItemAdvanced, barButtonItemGrouping, barCheckItemShowCableLines, slowWriteDatabaseToolStripMenuItem });
            barManager1.ItemClick += new ItemClickEventHandler(barManager_ItemClick);
            bar1.BarName = "Cables";
            bar1.DockStyle = BarDockStyle.Top;
            bar1.AddItems(new BarItem[] { btnOneToOne, btnOneToMany, btnManyToOne, btnTerminalToOne, btnOneToTerminal, btnManyToMany, barButtonItem1, barCheckItem1,
                barButtonItemAdvanced, barButtonItemGrouping, barCheckItemShowCableLines, slowWriteDatabaseToolStripMenuItem });
            barManager1.Bars.Add(bar1);

            Panel options = new Panel { Dock = DockStyle.Fill };
            options.Controls.AddRange(new Control[] { layoutControl1, layoutControl2, layoutControl3, layoutControl5, layoutControl7, layoutControl9 });
            options.Controls.AddRange(new Control[] { panelAdvancedOptions, panelLayerOptions, panelLineOptions, panelLabelOptions, panelCableOptions, panelControlFanOut });
            Controls.Add(options);
            Controls.Add(btnDrawCable);
            Controls.Add(entryModeTabControl);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            Controls.Add(draw);
            Controls.Add(rgDatabaseEntryMode);
            Controls.Add(propWindow);
            Controls.Add(previews);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ucDrawCables";
            Size = new Size(300, 700);
            Load += new EventHandler(ucDrawCables_Load);
        }

        private static LayoutControl NewPanel()
        {
            LayoutControl panel = new LayoutControl { Dock = DockStyle.Fill, Visible = false };
            panel.Root = new LayoutControlGroup { GroupBordersVisible = false };
            return panel;
        }
    }
}
