namespace AldaVio
{
    public partial class frmTermAtts : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControl1Group;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.ComboBoxEdit cboSize;
        private DevExpress.XtraEditors.ComboBoxEdit cboColor;
        private DevExpress.XtraEditors.TextEdit txtCircuit;
        private DevExpress.XtraEditors.ComboBoxEdit cboTerminal;
        private DevExpress.XtraEditors.ComboBoxEdit cboCable;
        private DevExpress.XtraEditors.TextEdit txtCableCircuit;
        private DevExpress.XtraEditors.TextEdit txtKeyText2;
        private DevExpress.XtraEditors.TextEdit txtKeyText1;
        private DevExpress.XtraEditors.TextEdit txtText2;
        private DevExpress.XtraEditors.TextEdit txtText1;
        private DevExpress.XtraEditors.TextEdit txtDesc2;
        private DevExpress.XtraEditors.TextEdit txtDesc1;
        private DevExpress.XtraLayout.SimpleLabelItem grpAttribues;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem btnOkItem;
        private DevExpress.XtraLayout.LayoutControlItem sizeItem;
        private DevExpress.XtraLayout.LayoutControlItem colorItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem cableItem;
        private DevExpress.XtraLayout.LayoutControlItem terminalItem;
        private DevExpress.XtraLayout.LayoutControlItem circuitItem;
        private DevExpress.XtraLayout.LayoutControlItem cableCircuitItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem btnCancelItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleLabelItem grpAdditional;
        private DevExpress.XtraEditors.TextEdit txtEtikett;
        private DevExpress.XtraLayout.LayoutControlItem EtikettItem;
        private Workspace _ws;
        private Utilities _util;
        private VectorDraw.Professional.vdFigures.vdInsert _InsertToWorkWith;
        private bool Handled = false;
        private bool manualChange = false;
        private bool shouldEnable = false;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cboSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboColor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCircuit = new DevExpress.XtraEditors.TextEdit();
            this.cboTerminal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboCable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCableCircuit = new DevExpress.XtraEditors.TextEdit();
            this.txtKeyText2 = new DevExpress.XtraEditors.TextEdit();
            this.txtKeyText1 = new DevExpress.XtraEditors.TextEdit();
            this.txtDesc1 = new DevExpress.XtraEditors.TextEdit();
            this.txtDesc2 = new DevExpress.XtraEditors.TextEdit();
            this.txtText1 = new DevExpress.XtraEditors.TextEdit();
            this.txtText2 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControl1Group = new DevExpress.XtraLayout.LayoutControlGroup();
            this.grpAttribues = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.sizeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.colorItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.circuitItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.terminalItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cableItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cableCircuitItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnCancelItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnOkItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.grpAdditional = new DevExpress.XtraLayout.SimpleLabelItem();
            this.txtEtikett = new DevExpress.XtraEditors.TextEdit();
            this.EtikettItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCircuit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTerminal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCableCircuit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyText2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyText1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtText1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtText2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1Group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAttribues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circuitItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminalItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cableItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cableCircuitItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOkItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAdditional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtikett.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtikettItem)).BeginInit();
            this.SuspendLayout();
            // layoutControl1
            this.layoutControl1.Controls.Add(this.txtEtikett);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.cboSize);
            this.layoutControl1.Controls.Add(this.cboColor);
            this.layoutControl1.Controls.Add(this.txtCircuit);
            this.layoutControl1.Controls.Add(this.cboTerminal);
            this.layoutControl1.Controls.Add(this.cboCable);
            this.layoutControl1.Controls.Add(this.txtCableCircuit);
            this.layoutControl1.Controls.Add(this.txtKeyText2);
            this.layoutControl1.Controls.Add(this.txtKeyText1);
            this.layoutControl1.Controls.Add(this.txtDesc1);
            this.layoutControl1.Controls.Add(this.txtDesc2);
            this.layoutControl1.Controls.Add(this.txtText1);
            this.layoutControl1.Controls.Add(this.txtText2);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControl1Group;
            this.layoutControl1.Size = new System.Drawing.Size(560, 420);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // btnOk
            this.btnOk.Location = new System.Drawing.Point(388, 386);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(78, 22);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // btnCancel
            this.btnCancel.Location = new System.Drawing.Point(470, 386);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // cboSize
            this.cboSize.Location = new System.Drawing.Point(364, 340);
            this.cboSize.Name = "cboSize";
            this.cboSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSize.Size = new System.Drawing.Size(172, 20);
            this.cboSize.StyleController = this.layoutControl1;
            this.cboSize.TabIndex = 16;
            // cboColor
            this.cboColor.Location = new System.Drawing.Point(364, 316);
            this.cboColor.Name = "cboColor";
            this.cboColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboColor.Size = new System.Drawing.Size(172, 20);
            this.cboColor.StyleController = this.layoutControl1;
            this.cboColor.TabIndex = 15;
            // txtCircuit
            this.txtCircuit.Location = new System.Drawing.Point(364, 292);
            this.txtCircuit.Name = "txtCircuit";
            this.txtCircuit.Size = new System.Drawing.Size(172, 20);
            this.txtCircuit.StyleController = this.layoutControl1;
            this.txtCircuit.TabIndex = 14;
            // cboTerminal
            this.cboTerminal.Location = new System.Drawing.Point(104, 340);
            this.cboTerminal.Name = "cboTerminal";
            this.cboTerminal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTerminal.Size = new System.Drawing.Size(152, 20);
            this.cboTerminal.StyleController = this.layoutControl1;
            this.cboTerminal.TabIndex = 13;
            // cboCable
            this.cboCable.Location = new System.Drawing.Point(104, 316);
            this.cboCable.Name = "cboCable";
            this.cboCable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCable.Size = new System.Drawing.Size(152, 20);
            this.cboCable.StyleController = this.layoutControl1;
            this.cboCable.TabIndex = 12;
            // txtCableCircuit
            this.txtCableCircuit.Location = new System.Drawing.Point(104, 292);
            this.txtCableCircuit.Name = "txtCableCircuit";
            this.txtCableCircuit.Size = new System.Drawing.Size(152, 20);
            this.txtCableCircuit.StyleController = this.layoutControl1;
            this.txtCableCircuit.TabIndex = 11;
            // txtKeyText2
            this.txtKeyText2.Location = new System.Drawing.Point(104, 200);
            this.txtKeyText2.Name = "txtKeyText2";
            this.txtKeyText2.Size = new System.Drawing.Size(164, 20);
            this.txtKeyText2.StyleController = this.layoutControl1;
            this.txtKeyText2.TabIndex = 10;
            // txtKeyText1
            this.txtKeyText1.Location = new System.Drawing.Point(352, 200);
            this.txtKeyText1.Name = "txtKeyText1";
            this.txtKeyText1.Size = new System.Drawing.Size(184, 20);
            this.txtKeyText1.StyleController = this.layoutControl1;
            this.txtKeyText1.TabIndex = 9;
            // txtDesc1
            this.txtDesc1.Location = new System.Drawing.Point(352, 176);
            this.txtDesc1.Name = "txtDesc1";
            this.txtDesc1.Size = new System.Drawing.Size(184, 20);
            this.txtDesc1.StyleController = this.layoutControl1;
            this.txtDesc1.TabIndex = 8;
            // txtDesc2
            this.txtDesc2.Location = new System.Drawing.Point(104, 176);
            this.txtDesc2.Name = "txtDesc2";
            this.txtDesc2.Size = new System.Drawing.Size(164, 20);
            this.txtDesc2.StyleController = this.layoutControl1;
            this.txtDesc2.TabIndex = 7;
            // txtText1
            this.txtText1.Location = new System.Drawing.Point(352, 152);
            this.txtText1.Name = "txtText1";
            this.txtText1.Size = new System.Drawing.Size(184, 20);
            this.txtText1.StyleController = this.layoutControl1;
            this.txtText1.TabIndex = 6;
            // txtText2
            this.txtText2.Location = new System.Drawing.Point(104, 152);
            this.txtText2.Name = "txtText2";
            this.txtText2.Size = new System.Drawing.Size(164, 20);
            this.txtText2.StyleController = this.layoutControl1;
            this.txtText2.TabIndex = 4;
            // layoutControl1Group
            this.layoutControl1Group.CustomizationFormText = "layoutControl1Group";
            this.layoutControl1Group.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControl1Group.GroupBordersVisible = false;
            this.layoutControl1Group.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.grpAttribues,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup1,
            this.btnCancelItem,
            this.btnOkItem,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.grpAdditional});
            this.layoutControl1Group.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1Group.Name = "layoutControl1Group";
            this.layoutControl1Group.Size = new System.Drawing.Size(560, 420);
            this.layoutControl1Group.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControl1Group.Text = "layoutControl1Group";
            this.layoutControl1Group.TextVisible = false;
            // grpAttribues
            this.grpAttribues.AppearanceItemCaption.Options.UseTextOptions = true;
            this.grpAttribues.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.grpAttribues.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.grpAttribues.CustomizationFormText = "Attribute";
            this.grpAttribues.Location = new System.Drawing.Point(0, 0);
            this.grpAttribues.MinSize = new System.Drawing.Size(54, 24);
            this.grpAttribues.Name = "grpAttribues";
            this.grpAttribues.Size = new System.Drawing.Size(540, 84);
            this.grpAttribues.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.grpAttribues.Text = "Attribute";
            this.grpAttribues.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.grpAttribues.TextSize = new System.Drawing.Size(50, 20);
            // layoutControlGroup2
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.sizeItem,
            this.colorItem,
            this.circuitItem});
            this.layoutControlGroup2.Location = new System.Drawing.Point(260, 248);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(280, 116);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            // sizeItem
            this.sizeItem.Control = this.cboSize;
            this.sizeItem.CustomizationFormText = "Größe";
            this.sizeItem.Location = new System.Drawing.Point(0, 48);
            this.sizeItem.Name = "sizeItem";
            this.sizeItem.Size = new System.Drawing.Size(256, 24);
            this.sizeItem.Text = "Größe";
            this.sizeItem.TextSize = new System.Drawing.Size(76, 13);
            // colorItem
            this.colorItem.Control = this.cboColor;
            this.colorItem.CustomizationFormText = "Farbe";
            this.colorItem.Location = new System.Drawing.Point(0, 24);
            this.colorItem.Name = "colorItem";
            this.colorItem.Size = new System.Drawing.Size(256, 24);
            this.colorItem.Text = "Farbe";
            this.colorItem.TextSize = new System.Drawing.Size(76, 13);
            // circuitItem
            this.circuitItem.Control = this.txtCircuit;
            this.circuitItem.CustomizationFormText = "Stromkreis";
            this.circuitItem.Location = new System.Drawing.Point(0, 0);
            this.circuitItem.Name = "circuitItem";
            this.circuitItem.Size = new System.Drawing.Size(256, 24);
            this.circuitItem.Text = "Stromkreis";
            this.circuitItem.TextSize = new System.Drawing.Size(76, 13);
            // layoutControlGroup3
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.terminalItem,
            this.cableItem,
            this.cableCircuitItem});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 248);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(260, 116);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            // terminalItem
            this.terminalItem.Control = this.cboTerminal;
            this.terminalItem.CustomizationFormText = "Anschluss";
            this.terminalItem.Location = new System.Drawing.Point(0, 48);
            this.terminalItem.Name = "terminalItem";
            this.terminalItem.Size = new System.Drawing.Size(236, 24);
            this.terminalItem.Text = "Anschluss";
            this.terminalItem.TextSize = new System.Drawing.Size(76, 13);
            // cableItem
            this.cableItem.Control = this.cboCable;
            this.cableItem.CustomizationFormText = "Kabel";
            this.cableItem.Location = new System.Drawing.Point(0, 24);
            this.cableItem.Name = "cableItem";
            this.cableItem.Size = new System.Drawing.Size(236, 24);
            this.cableItem.Text = "Kabel";
            this.cableItem.TextSize = new System.Drawing.Size(76, 13);
            // cableCircuitItem
            this.cableCircuitItem.Control = this.txtCableCircuit;
            this.cableCircuitItem.CustomizationFormText = "Stromkreis";
            this.cableCircuitItem.Location = new System.Drawing.Point(0, 0);
            this.cableCircuitItem.Name = "cableCircuitItem";
            this.cableCircuitItem.Size = new System.Drawing.Size(236, 24);
            this.cableCircuitItem.Text = "Stromkreis";
            this.cableCircuitItem.TextSize = new System.Drawing.Size(76, 13);
            // layoutControlGroup1
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.EtikettItem});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 108);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(540, 140);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            // layoutControlItem6
            this.layoutControlItem6.Control = this.txtKeyText1;
            this.layoutControlItem6.CustomizationFormText = "Schlüsseltext 1";
            this.layoutControlItem6.Location = new System.Drawing.Point(248, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(268, 48);
            this.layoutControlItem6.Text = "Schlüsseltext 1";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(76, 13);
            // layoutControlItem3
            this.layoutControlItem3.Control = this.txtKeyText2;
            this.layoutControlItem3.CustomizationFormText = "Schlüsseltext 2";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem3.Text = "Schlüsseltext 2";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(76, 13);
            // layoutControlItem5
            this.layoutControlItem5.Control = this.txtDesc2;
            this.layoutControlItem5.CustomizationFormText = "Bezeichnung 2";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem5.Text = "Bezeichnung 2";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(76, 13);
            // layoutControlItem4
            this.layoutControlItem4.Control = this.txtDesc1;
            this.layoutControlItem4.CustomizationFormText = "Bezeichnung 1";
            this.layoutControlItem4.Location = new System.Drawing.Point(248, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItem4.Text = "Bezeichnung 1";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(76, 13);
            // layoutControlItem1
            this.layoutControlItem1.Control = this.txtText1;
            this.layoutControlItem1.CustomizationFormText = "Text 1";
            this.layoutControlItem1.Location = new System.Drawing.Point(248, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItem1.Text = "Text 1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(76, 13);
            // layoutControlItem2
            this.layoutControlItem2.Control = this.txtText2;
            this.layoutControlItem2.CustomizationFormText = "Text 2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem2.Text = "Text 2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(76, 13);
            // btnCancelItem
            this.btnCancelItem.Control = this.btnCancel;
            this.btnCancelItem.CustomizationFormText = "Anmelden";
            this.btnCancelItem.Location = new System.Drawing.Point(458, 374);
            this.btnCancelItem.Name = "btnCancelItem";
            this.btnCancelItem.Size = new System.Drawing.Size(82, 26);
            this.btnCancelItem.Text = "Anmelden";
            this.btnCancelItem.TextSize = new System.Drawing.Size(0, 0);
            this.btnCancelItem.TextToControlDistance = 0;
            this.btnCancelItem.TextVisible = false;
            // btnOkItem
            this.btnOkItem.Control = this.btnOk;
            this.btnOkItem.CustomizationFormText = "btnOkItem";
            this.btnOkItem.Location = new System.Drawing.Point(376, 374);
            this.btnOkItem.Name = "btnOkItem";
            this.btnOkItem.Size = new System.Drawing.Size(82, 26);
            this.btnOkItem.Text = "btnOkItem";
            this.btnOkItem.TextSize = new System.Drawing.Size(0, 0);
            this.btnOkItem.TextToControlDistance = 0;
            this.btnOkItem.TextVisible = false;
            // emptySpaceItem1
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 374);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(376, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // emptySpaceItem2
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 364);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(540, 10);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // grpAdditional
            this.grpAdditional.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpAdditional.AppearanceItemCaption.Options.UseFont = true;
            this.grpAdditional.AppearanceItemCaption.Options.UseTextOptions = true;
            this.grpAdditional.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpAdditional.CustomizationFormText = "Zusätzliche Informationen";
            this.grpAdditional.Location = new System.Drawing.Point(0, 84);
            this.grpAdditional.MinSize = new System.Drawing.Size(54, 24);
            this.grpAdditional.Name = "grpAdditional";
            this.grpAdditional.Size = new System.Drawing.Size(540, 24);
            this.grpAdditional.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.grpAdditional.Text = "Zusätzliche Informationen";
            this.grpAdditional.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.grpAdditional.TextSize = new System.Drawing.Size(50, 20);
            // txtEtikett
            this.txtEtikett.Location = new System.Drawing.Point(104, 224);
            this.txtEtikett.Name = "txtEtikett";
            this.txtEtikett.Size = new System.Drawing.Size(164, 20);
            this.txtEtikett.StyleController = this.layoutControl1;
            this.txtEtikett.TabIndex = 19;
            // EtikettItem
            this.EtikettItem.Control = this.txtEtikett;
            this.EtikettItem.CustomizationFormText = "Etikett";
            this.EtikettItem.Location = new System.Drawing.Point(0, 72);
            this.EtikettItem.Name = "EtikettItem";
            this.EtikettItem.Size = new System.Drawing.Size(248, 24);
            this.EtikettItem.Text = "Etikett";
            this.EtikettItem.TextSize = new System.Drawing.Size(76, 13);
            // frmTermAttsDE
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmTermAttsDE";
            this.Text = "Terminal-Details";
            this.Load += new System.EventHandler(this.frmTermAtts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCircuit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTerminal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCableCircuit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyText2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyText1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtText1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtText2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1Group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAttribues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circuitItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminalItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cableItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cableCircuitItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOkItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAdditional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtikett.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtikettItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
