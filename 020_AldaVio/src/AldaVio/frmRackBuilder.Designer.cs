using System.Collections.Generic;
using System.Text;
using AldaVio.ProjectFile.DAL;
using System.Windows.Forms;
using System;


namespace AldaVio
{
    partial class frmRackBuilder
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMechanical;
        private DevExpress.XtraLayout.LayoutControlGroup lcgELV;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;

		#region DevExpress
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRackBuilder));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cbViewRule = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxOnDevice = new DevExpress.XtraEditors.CheckEdit();
            this.cbxRackHashes = new DevExpress.XtraEditors.CheckEdit();
            this.cbxBuildENGL = new DevExpress.XtraEditors.CheckEdit();
            this.icbRackUnits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceRackSpace = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCreateSystem = new DevExpress.XtraEditors.SimpleButton();
            this.riceDeviceLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.riceSystemLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.pcDevLocationImage = new DevExpress.XtraEditors.PictureEdit();
            this.lbSystems = new DevExpress.XtraEditors.ListBoxControl();
            this.cbxBoundaryRuns = new DevExpress.XtraEditors.CheckEdit();
            this.ceStartingPointX = new DevExpress.XtraEditors.SpinEdit();
            this.ceStartingPointY = new DevExpress.XtraEditors.SpinEdit();
            this.ceTextHeight = new DevExpress.XtraEditors.SpinEdit();
            this.icbTopDown = new DevExpress.XtraEditors.PictureEdit();
            this.icbNumbering = new DevExpress.XtraEditors.PictureEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgMechanical = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgELV = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbViewRule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxOnDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxRackHashes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBuildENGL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbRackUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRackSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceDeviceLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceSystemLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDevLocationImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSystems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBoundaryRuns.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStartingPointX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStartingPointY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTextHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbTopDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbNumbering.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMechanical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgELV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.layoutControl1;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.StyleController = this.layoutControl1;
            this.btnOK.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Controls.Add(this.cbViewRule);
            this.layoutControl1.Controls.Add(this.cbxOnDevice);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Controls.Add(this.cbxRackHashes);
            this.layoutControl1.Controls.Add(this.cbxBuildENGL);
            this.layoutControl1.Controls.Add(this.icbRackUnits);
            this.layoutControl1.Controls.Add(this.ceRackSpace);
            this.layoutControl1.Controls.Add(this.btnCreateSystem);
            this.layoutControl1.Controls.Add(this.lbSystems);
            this.layoutControl1.Controls.Add(this.cbxBoundaryRuns);
            this.layoutControl1.Controls.Add(this.ceStartingPointX);
            this.layoutControl1.Controls.Add(this.ceStartingPointY);
            this.layoutControl1.Controls.Add(this.ceTextHeight);
            // InsertionPoint: the point the rack is built at; its button hides the dialog so the
            // command can pick the point (DialogResult.Ignore, Commands.RackBuilder).
            this.InsertionPoint = new DevExpress.XtraEditors.ButtonEdit();
            this.InsertionPoint.Name = "InsertionPoint";
            this.InsertionPoint.Properties.ButtonClick += (s, e) => this.btnSkip_Click(s, e);
            this.layoutControl1.Controls.Add(this.InsertionPoint);
            this.lcgELV.AddItem(new DevExpress.XtraLayout.LayoutControlItem { Text = "Insertion Point", Control = this.InsertionPoint, Location = new System.Drawing.Point(0, 116), Size = new System.Drawing.Size(283, 29) });
            // Frame, chassis width, slot delimiter and the location list read by btnBuild_Click and
            // the location handlers.
            this.spinFrame = new DevExpress.XtraEditors.SpinEdit();
            this.spinChassisWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinChassisWidth.EditValue = 19m;
            this.txtSlotDelimiter = new DevExpress.XtraEditors.TextEdit();
            this.lbLocations = new DevExpress.XtraEditors.ListBoxControl();
            this.lcgELV.AddItem(new DevExpress.XtraLayout.LayoutControlItem { Text = "Frame", Control = this.spinFrame, Location = new System.Drawing.Point(0, 145), Size = new System.Drawing.Size(283, 29) });
            this.lcgELV.AddItem(new DevExpress.XtraLayout.LayoutControlItem { Text = "Chassis Width", Control = this.spinChassisWidth, Location = new System.Drawing.Point(283, 145), Size = new System.Drawing.Size(283, 29) });
            this.lcgELV.AddItem(new DevExpress.XtraLayout.LayoutControlItem { Text = "Slot Delimiter", Control = this.txtSlotDelimiter, Location = new System.Drawing.Point(0, 174), Size = new System.Drawing.Size(283, 29) });
            this.lcgMechanical.AddItem(new DevExpress.XtraLayout.LayoutControlItem { Text = "Locations", Control = this.lbLocations, Location = new System.Drawing.Point(258, 217), Size = new System.Drawing.Size(308, 93) });
            this.layoutControl1.Controls.Add(this.icbTopDown);
            this.layoutControl1.Controls.Add(this.icbNumbering);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // cbViewRule
            // 
            resources.ApplyResources(this.cbViewRule, "cbViewRule");
            this.cbViewRule.Name = "cbViewRule";
            this.cbViewRule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbViewRule.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbViewRule.Properties.Buttons1")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbViewRule.Properties.Buttons2"))), resources.GetString("cbViewRule.Properties.Buttons3"), ((int)(resources.GetObject("cbViewRule.Properties.Buttons4"))), ((bool)(resources.GetObject("cbViewRule.Properties.Buttons5"))), ((bool)(resources.GetObject("cbViewRule.Properties.Buttons6"))), ((bool)(resources.GetObject("cbViewRule.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(((System.Windows.Forms.Keys)(resources.GetObject("cbViewRule.Properties.Buttons8"))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbViewRule.Properties.Buttons9"))))});
            this.cbViewRule.Properties.Items.AddRange(new object[] {
            resources.GetString("cbViewRule.Properties.Items"),
            resources.GetString("cbViewRule.Properties.Items1"),
            resources.GetString("cbViewRule.Properties.Items2"),
            resources.GetString("cbViewRule.Properties.Items3"),
            resources.GetString("cbViewRule.Properties.Items4"),
            resources.GetString("cbViewRule.Properties.Items5"),
            resources.GetString("cbViewRule.Properties.Items6"),
            resources.GetString("cbViewRule.Properties.Items7"),
            resources.GetString("cbViewRule.Properties.Items8"),
            resources.GetString("cbViewRule.Properties.Items9"),
            resources.GetString("cbViewRule.Properties.Items10")});
            this.cbViewRule.SelectedIndexChanged += new System.EventHandler(this.cboViewRules_SelectedIndexChanged);
            // 
            // cbxOnDevice
            // 
            resources.ApplyResources(this.cbxOnDevice, "cbxOnDevice");
            this.cbxOnDevice.Name = "cbxOnDevice";
            this.cbxOnDevice.Properties.Caption = resources.GetString("cbxOnDevice.Properties.Caption");
            this.cbxOnDevice.CheckedChanged += new System.EventHandler(this.cbxOnDevice_CheckedChanged);
            // 
            // cbxRackHashes
            // 
            resources.ApplyResources(this.cbxRackHashes, "cbxRackHashes");
            this.cbxRackHashes.Name = "cbxRackHashes";
            this.cbxRackHashes.Properties.Caption = resources.GetString("cbxRackHashes.Properties.Caption");
            // 
            // cbxBuildENGL
            // 
            resources.ApplyResources(this.cbxBuildENGL, "cbxBuildENGL");
            this.cbxBuildENGL.Name = "cbxBuildENGL";
            this.cbxBuildENGL.Properties.Caption = resources.GetString("cbxBuildENGL.Properties.Caption");
            // 
            // icbRackUnits
            // 
            resources.ApplyResources(this.icbRackUnits, "icbRackUnits");
            this.icbRackUnits.Name = "icbRackUnits";
            this.icbRackUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbRackUnits.Properties.Items.AddRange(new object[] {
            resources.GetString("icbRackUnits.Properties.Items"),
            resources.GetString("icbRackUnits.Properties.Items1"),
            resources.GetString("icbRackUnits.Properties.Items2"),
            resources.GetString("icbRackUnits.Properties.Items3"),
            resources.GetString("icbRackUnits.Properties.Items4"),
            resources.GetString("icbRackUnits.Properties.Items5"),
            resources.GetString("icbRackUnits.Properties.Items6"),
            resources.GetString("icbRackUnits.Properties.Items7"),
            resources.GetString("icbRackUnits.Properties.Items8"),
            resources.GetString("icbRackUnits.Properties.Items9"),
            resources.GetString("icbRackUnits.Properties.Items10"),
            resources.GetString("icbRackUnits.Properties.Items11"),
            resources.GetString("icbRackUnits.Properties.Items12"),
            resources.GetString("icbRackUnits.Properties.Items13"),
            resources.GetString("icbRackUnits.Properties.Items14"),
            resources.GetString("icbRackUnits.Properties.Items15"),
            resources.GetString("icbRackUnits.Properties.Items16"),
            resources.GetString("icbRackUnits.Properties.Items17"),
            resources.GetString("icbRackUnits.Properties.Items18"),
            resources.GetString("icbRackUnits.Properties.Items19"),
            resources.GetString("icbRackUnits.Properties.Items20"),
            resources.GetString("icbRackUnits.Properties.Items21"),
            resources.GetString("icbRackUnits.Properties.Items22"),
            resources.GetString("icbRackUnits.Properties.Items23"),
            resources.GetString("icbRackUnits.Properties.Items24"),
            resources.GetString("icbRackUnits.Properties.Items25"),
            resources.GetString("icbRackUnits.Properties.Items26"),
            resources.GetString("icbRackUnits.Properties.Items27"),
            resources.GetString("icbRackUnits.Properties.Items28"),
            resources.GetString("icbRackUnits.Properties.Items29"),
            resources.GetString("icbRackUnits.Properties.Items30"),
            resources.GetString("icbRackUnits.Properties.Items31"),
            resources.GetString("icbRackUnits.Properties.Items32"),
            resources.GetString("icbRackUnits.Properties.Items33"),
            resources.GetString("icbRackUnits.Properties.Items34"),
            resources.GetString("icbRackUnits.Properties.Items35"),
            resources.GetString("icbRackUnits.Properties.Items36"),
            resources.GetString("icbRackUnits.Properties.Items37"),
            resources.GetString("icbRackUnits.Properties.Items38"),
            resources.GetString("icbRackUnits.Properties.Items39"),
            resources.GetString("icbRackUnits.Properties.Items40"),
            resources.GetString("icbRackUnits.Properties.Items41"),
            resources.GetString("icbRackUnits.Properties.Items42")});
            // 
            // ceRackSpace
            // 
            resources.ApplyResources(this.ceRackSpace, "ceRackSpace");
            this.ceRackSpace.Name = "ceRackSpace";
            this.ceRackSpace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ceRackSpace.Properties.Items.AddRange(new object[] {
            resources.GetString("ceRackSpace.Properties.Items"),
            resources.GetString("ceRackSpace.Properties.Items1"),
            resources.GetString("ceRackSpace.Properties.Items2"),
            resources.GetString("ceRackSpace.Properties.Items3")});
            this.ceRackSpace.SelectedIndexChanged += new System.EventHandler(this.ceRackSpace_SelectedIndexChanged);
            // 
            // btnCreateSystem
            // 
            resources.ApplyResources(this.btnCreateSystem, "btnCreateSystem");
            this.btnCreateSystem.Name = "btnCreateSystem";
            this.btnCreateSystem.StyleController = this.layoutControl1;
            this.btnCreateSystem.Click += new System.EventHandler(this.sbCreateSystem_Click);
            // 
            // riceDeviceLocation
            // 
            this.riceDeviceLocation.Properties.AutoHeight = ((bool)(resources.GetObject("riceDeviceLocation.AutoHeight")));
            this.riceDeviceLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riceDeviceLocation.Buttons"))))});
            this.riceDeviceLocation.Name = "riceDeviceLocation";
            this.riceDeviceLocation.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riceDeviceLocation_ButtonClick);
            // 
            // riceSystemLocation
            // 
            this.riceSystemLocation.Properties.AutoHeight = ((bool)(resources.GetObject("riceSystemLocation.AutoHeight")));
            this.riceSystemLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riceSystemLocation.Buttons"))))});
            this.riceSystemLocation.Name = "riceSystemLocation";
            this.riceSystemLocation.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtNewLocation_ButtonClick);
            // 
            // pcDevLocationImage
            // 
            resources.ApplyResources(this.pcDevLocationImage, "pcDevLocationImage");
            this.pcDevLocationImage.Name = "pcDevLocationImage";
            this.pcDevLocationImage.Properties.AllowFocused = ((bool)(resources.GetObject("pcDevLocationImage.Properties.AllowFocused")));
            this.pcDevLocationImage.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pcDevLocationImage.Properties.Appearance.BackColor")));
            this.pcDevLocationImage.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pcDevLocationImage.Properties.Appearance.Font")));
            this.pcDevLocationImage.Properties.Appearance.Options.UseBackColor = true;
            this.pcDevLocationImage.Properties.Appearance.Options.UseFont = true;
            this.pcDevLocationImage.Properties.SizeMode = ((DevExpress.XtraEditors.Controls.PictureSizeMode)(resources.GetObject("pcDevLocationImage.Properties.SizeMode")));
            // 
            // lbSystems
            // 
            resources.ApplyResources(this.lbSystems, "lbSystems");
            this.lbSystems.Name = "lbSystems";
            this.lbSystems.SelectionMode = ((System.Windows.Forms.SelectionMode)(resources.GetObject("lbSystems.SelectionMode")));
            this.lbSystems.Sorted = true;
            // 
            // cbxBoundaryRuns
            // 
            resources.ApplyResources(this.cbxBoundaryRuns, "cbxBoundaryRuns");
            this.cbxBoundaryRuns.Name = "cbxBoundaryRuns";
            this.cbxBoundaryRuns.Properties.AllowFocused = ((bool)(resources.GetObject("cbxBoundaryRuns.Properties.AllowFocused")));
            this.cbxBoundaryRuns.Properties.AutoHeight = ((bool)(resources.GetObject("cbxBoundaryRuns.Properties.AutoHeight")));
            this.cbxBoundaryRuns.Properties.Caption = resources.GetString("cbxBoundaryRuns.Properties.Caption");
            // 
            // ceStartingPointX
            // 
            this.ceStartingPointX.Properties.AutoHeight = ((bool)(resources.GetObject("ceStartingPointX.AutoHeight")));
            this.ceStartingPointX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ceStartingPointX.EditValueChanged += new System.EventHandler(this.cePointX_EditValueChanged);
            this.ceStartingPointX.Properties.Mask.EditMask = ((string)(resources.GetObject("ceStartingPointX.Mask.EditMask")));
            this.ceStartingPointX.Name = "ceStartingPointX";
            // 
            // ceStartingPointY
            // 
            this.ceStartingPointY.Properties.AutoHeight = ((bool)(resources.GetObject("ceStartingPointY.AutoHeight")));
            this.ceStartingPointY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ceStartingPointY.EditValueChanged += new System.EventHandler(this.cePointY_EditValueChanged);
            this.ceStartingPointY.Properties.Mask.EditMask = ((string)(resources.GetObject("ceStartingPointY.Mask.EditMask")));
            this.ceStartingPointY.Name = "ceStartingPointY";
            // 
            // ceTextHeight
            // 
            this.ceTextHeight.Properties.AutoHeight = ((bool)(resources.GetObject("ceTextHeight.AutoHeight")));
            this.ceTextHeight.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.ceTextHeight.EditValueChanged += new System.EventHandler(this.ceHeightText_EditValueChanged);
            this.ceTextHeight.Properties.Mask.EditMask = ((string)(resources.GetObject("ceTextHeight.Mask.EditMask")));
            this.ceTextHeight.Name = "ceTextHeight";
            // 
            // icbTopDown
            // 
            resources.ApplyResources(this.icbTopDown, "icbTopDown");
            this.icbTopDown.Name = "icbTopDown";
            this.icbTopDown.Properties.AllowFocused = ((bool)(resources.GetObject("icbTopDown.Properties.AllowFocused")));
            this.icbTopDown.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbTopDown.Properties.Appearance.Font")));
            this.icbTopDown.Properties.Appearance.Options.UseFont = true;
            this.icbTopDown.Properties.SizeMode = ((DevExpress.XtraEditors.Controls.PictureSizeMode)(resources.GetObject("icbTopDown.Properties.SizeMode")));
            // 
            // icbNumbering
            // 
            this.icbNumbering.Name = "icbNumbering";
            resources.ApplyResources(this.icbNumbering, "icbNumbering");
            this.icbNumbering.Properties.AllowFocused = ((bool)(resources.GetObject("icbNumbering.Properties.AllowFocused")));
            this.icbNumbering.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbNumbering.Properties.Appearance.Font")));
            this.icbNumbering.Properties.Appearance.Options.UseFont = true;
            this.icbNumbering.Properties.SizeMode = ((DevExpress.XtraEditors.Controls.PictureSizeMode)(resources.GetObject("icbNumbering.Properties.SizeMode")));
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(590, 398);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgMechanical
            // 
            this.lcgMechanical.CustomizationFormText = resources.GetString("lcgMechanical.CustomizationFormText");
            resources.ApplyResources(this.lcgMechanical, "lcgMechanical");
            this.lcgMechanical.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem32});
            this.lcgMechanical.Location = new System.Drawing.Point(0, 0);
            this.lcgMechanical.Name = "lcgMechanical";
            this.lcgMechanical.Size = new System.Drawing.Size(566, 354);
            this.lcgMechanical.Text = resources.GetString("lcgMechanical.Text");
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lbSystems;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(75, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(383, 16386);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(383, 184);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(475, 184);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnCreateSystem;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.ContentVisible = false;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(75, 30);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnOK;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 310);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(75, 30);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(75, 44);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnCancel;
            this.layoutControlItem8.Location = new System.Drawing.Point(75, 310);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(75, 40);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(491, 44);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cbxRackHashes;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new System.Drawing.Point(75, 188);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(160, 29);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(160, 29);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(183, 122);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cbxBuildENGL;
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 184);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(150, 30);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(150, 30);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(75, 126);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // lcgELV
            // 
            this.lcgELV.CustomizationFormText = resources.GetString("lcgELV.CustomizationFormText");
            resources.ApplyResources(this.lcgELV, "lcgELV");
            this.lcgELV.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem42,
            this.layoutControlItem41,
            this.layoutControlItem35,
            this.layoutControlItem22,
            this.layoutControlItem45,
            this.layoutControlItem49,
            this.layoutControlItem62,
            this.layoutControlItem61});
            this.lcgELV.Location = new System.Drawing.Point(0, 0);
            this.lcgELV.Name = "lcgELV";
            this.lcgELV.Size = new System.Drawing.Size(566, 347);
            this.lcgELV.Text = resources.GetString("lcgELV.Text");
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.ceRackSpace;
            resources.ApplyResources(this.layoutControlItem14, "layoutControlItem14");
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(256, 29);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(256, 29);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(256, 29);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.icbRackUnits;
            resources.ApplyResources(this.layoutControlItem15, "layoutControlItem15");
            this.layoutControlItem15.Location = new System.Drawing.Point(256, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(310, 29);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(310, 29);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(310, 29);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(100, 13);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = resources.GetString("tabbedControlGroup1.CustomizationFormText");
            resources.ApplyResources(this.tabbedControlGroup1, "tabbedControlGroup1");
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.lcgELV;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(590, 398);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgMechanical,
            this.lcgELV});
            this.tabbedControlGroup1.Text = resources.GetString("tabbedControlGroup1.Text");
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.ceStartingPointX;
            resources.ApplyResources(this.layoutControlItem22, "layoutControlItem22");
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(124, 29);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(124, 29);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(283, 29);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.riceDeviceLocation;
            resources.ApplyResources(this.layoutControlItem30, "layoutControlItem30");
            this.layoutControlItem30.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem30.Location = new System.Drawing.Point(197, 29);
            this.layoutControlItem30.MaxSize = new System.Drawing.Size(264, 29);
            this.layoutControlItem30.MinSize = new System.Drawing.Size(264, 0);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(264, 29);
            this.layoutControlItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem30.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.pcDevLocationImage;
            resources.ApplyResources(this.layoutControlItem31, "layoutControlItem31");
            this.layoutControlItem31.Location = new System.Drawing.Point(172, 29);
            this.layoutControlItem31.MaxSize = new System.Drawing.Size(25, 25);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(25, 25);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(25, 29);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.riceSystemLocation;
            resources.ApplyResources(this.layoutControlItem32, "layoutControlItem32");
            this.layoutControlItem32.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem32.Location = new System.Drawing.Point(258, 188);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(264, 29);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(264, 20);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(308, 29);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.icbNumbering;
            resources.ApplyResources(this.layoutControlItem33, "layoutControlItem33");
            this.layoutControlItem33.Location = new System.Drawing.Point(429, 87);
            this.layoutControlItem33.MinSize = new System.Drawing.Size(15, 37);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(32, 204);
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.icbTopDown;
            resources.ApplyResources(this.layoutControlItem34, "layoutControlItem34");
            this.layoutControlItem34.Location = new System.Drawing.Point(197, 58);
            this.layoutControlItem34.MinSize = new System.Drawing.Size(15, 39);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(68, 233);
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.cbxBoundaryRuns;
            resources.ApplyResources(this.layoutControlItem35, "layoutControlItem35");
            this.layoutControlItem35.Location = new System.Drawing.Point(283, 58);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(283, 29);
            this.layoutControlItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextVisible = false;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.cbxOnDevice;
            resources.ApplyResources(this.layoutControlItem41, "layoutControlItem41");
            this.layoutControlItem41.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(283, 29);
            this.layoutControlItem41.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem41.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.cbViewRule;
            resources.ApplyResources(this.layoutControlItem42, "layoutControlItem42");
            this.layoutControlItem42.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem42.MaxSize = new System.Drawing.Size(197, 29);
            this.layoutControlItem42.MinSize = new System.Drawing.Size(197, 29);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(566, 29);
            this.layoutControlItem42.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem42.TextSize = new System.Drawing.Size(160, 13);
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Location = new System.Drawing.Point(186, 29);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(11, 29);
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.ceStartingPointY;
            resources.ApplyResources(this.layoutControlItem45, "layoutControlItem45");
            this.layoutControlItem45.Location = new System.Drawing.Point(283, 87);
            this.layoutControlItem45.MaxSize = new System.Drawing.Size(124, 29);
            this.layoutControlItem45.MinSize = new System.Drawing.Size(124, 29);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new System.Drawing.Size(283, 29);
            this.layoutControlItem45.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem45.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Location = new System.Drawing.Point(297, 29);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(11, 29);
            this.layoutControlItem46.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.icbRackUnits;
            resources.ApplyResources(this.layoutControlItem48, "layoutControlItem48");
            this.layoutControlItem48.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Size = new System.Drawing.Size(397, 29);
            this.layoutControlItem48.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem48.TextSize = new System.Drawing.Size(340, 13);
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.ceTextHeight;
            resources.ApplyResources(this.layoutControlItem49, "layoutControlItem49");
            this.layoutControlItem49.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem49.Location = new System.Drawing.Point(283, 116);
            this.layoutControlItem49.MaxSize = new System.Drawing.Size(0, 29);
            this.layoutControlItem49.MinSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Size = new System.Drawing.Size(283, 29);
            this.layoutControlItem49.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem49.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.ceRackSpace;
            resources.ApplyResources(this.layoutControlItem51, "layoutControlItem51");
            this.layoutControlItem51.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Size = new System.Drawing.Size(236, 29);
            this.layoutControlItem51.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem51.TextSize = new System.Drawing.Size(160, 13);
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.Location = new System.Drawing.Point(397, 0);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(11, 29);
            this.layoutControlItem52.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem54
            // 
            this.layoutControlItem54.Location = new System.Drawing.Point(0, 174);
            this.layoutControlItem54.MaxSize = new System.Drawing.Size(0, 16438);
            this.layoutControlItem54.MinSize = new System.Drawing.Size(0, 16438);
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem54.Size = new System.Drawing.Size(408, 8);
            this.layoutControlItem54.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem54.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem55
            // 
            this.layoutControlItem55.Location = new System.Drawing.Point(197, 110);
            this.layoutControlItem55.MaxSize = new System.Drawing.Size(0, 8);
            this.layoutControlItem55.MinSize = new System.Drawing.Size(0, 8);
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Size = new System.Drawing.Size(232, 8);
            this.layoutControlItem55.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem55.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.Control = this.icbNumbering;
            resources.ApplyResources(this.layoutControlItem61, "layoutControlItem61");
            this.layoutControlItem61.Location = new System.Drawing.Point(283, 203);
            this.layoutControlItem61.MinSize = new System.Drawing.Size(11, 100);
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem61.Size = new System.Drawing.Size(283, 40);
            this.layoutControlItem61.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem61.TextVisible = false;
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.Control = this.icbTopDown;
            resources.ApplyResources(this.layoutControlItem62, "layoutControlItem62");
            this.layoutControlItem62.Location = new System.Drawing.Point(0, 203);
            this.layoutControlItem62.MaxSize = new System.Drawing.Size(197, 29);
            this.layoutControlItem62.MinSize = new System.Drawing.Size(197, 29);
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Size = new System.Drawing.Size(283, 40);
            this.layoutControlItem62.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem62.TextSize = new System.Drawing.Size(160, 13);
            // 
            // frmRackBuilder
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = ((System.Drawing.SizeF)(resources.GetObject("$this.AutoScaleDimensions")));
            this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(resources.GetObject("$this.AutoScaleMode")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRackBuilderV2";
            this.Load += new System.EventHandler(this.frmRackBuilder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbViewRule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxOnDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxRackHashes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBuildENGL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbRackUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRackSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceDeviceLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceSystemLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDevLocationImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSystems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxBoundaryRuns.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStartingPointX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStartingPointY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTextHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbTopDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbNumbering.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMechanical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgELV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;

        private DevExpress.XtraEditors.CheckEdit cbxRackHashes;
        internal DevExpress.XtraEditors.ButtonEdit InsertionPoint;
        private DevExpress.XtraEditors.SpinEdit spinFrame;
        private DevExpress.XtraEditors.SpinEdit spinChassisWidth;
        private DevExpress.XtraEditors.TextEdit txtSlotDelimiter;
        private DevExpress.XtraEditors.ListBoxControl lbLocations;
        private DevExpress.XtraEditors.CheckEdit cbxBuildENGL;
        private DevExpress.XtraEditors.ComboBoxEdit   icbRackUnits;
        private DevExpress.XtraEditors.ComboBoxEdit   ceRackSpace;
        private DevExpress.XtraEditors.SimpleButton btnCreateSystem;

        private DevExpress.XtraEditors.ListBoxControl lbSystems;
        private DevExpress.XtraEditors.CheckEdit cbxBoundaryRuns;
        private DevExpress.XtraEditors.SpinEdit ceStartingPointX;
        private DevExpress.XtraEditors.SpinEdit ceStartingPointY;
        private DevExpress.XtraEditors.SpinEdit ceTextHeight;
        private DevExpress.XtraEditors.PictureEdit icbTopDown;
        private DevExpress.XtraEditors.PictureEdit icbNumbering;
        private DevExpress.XtraEditors.CheckEdit cbxOnDevice;
        private DevExpress.XtraEditors.ComboBoxEdit cbViewRule;
        private DevExpress.XtraEditors.ButtonEdit riceDeviceLocation;
        private DevExpress.XtraEditors.ButtonEdit riceSystemLocation;
        private DevExpress.XtraEditors.PictureEdit pcDevLocationImage;

	}
}
