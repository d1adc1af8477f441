/*
 * Builds a fixed-size dialog with option check boxes, two radio choices, two progress bars, three
 * buttons and a bottom status bar.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using DevExpress.XtraBars;
using DevExpress.Utils;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace AldaVio
{
	public partial class frmScanForDiscrep : XtraForm
	{
		/// <summary>
		/// chkClearExisting and radioOption2 share RadioGroupIndex 1, so checking one unchecks the
		/// other.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.layoutItemCheck1 = new LayoutControlItem();
			this.layoutItemCheck2 = new LayoutControlItem();
			this.layoutItemCheck3 = new LayoutControlItem();
			this.layoutItemCheck5 = new LayoutControlItem();
			this.layoutItemButton1 = new LayoutControlItem();
			this.layoutItemButton2 = new LayoutControlItem();
			this.layoutItemProgress1 = new LayoutControlItem();
			this.layoutItemProgress2 = new LayoutControlItem();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.lblStatus = new SimpleLabelItem();
			this.emptySpaceItem2 = new EmptySpaceItem();
			this.emptySpaceItem3 = new EmptySpaceItem();
			this.layoutItemCheck4 = new LayoutControlItem();
			this.layoutItemRadio1 = new LayoutControlItem();
			this.layoutItemRadio2 = new LayoutControlItem();
			this.layoutItemButton3 = new LayoutControlItem();
			this.emptySpaceItem4 = new EmptySpaceItem();
			this.layoutControl1 = new LayoutControl();
			this.chkCablePorts = new DevExpress.XtraEditors.CheckEdit();
			this.chkDuplicatePorts = new DevExpress.XtraEditors.CheckEdit();
			this.chkDuplicateTags = new DevExpress.XtraEditors.CheckEdit();
			this.radioOption2 = new DevExpress.XtraEditors.CheckEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new Bar();
			this.barStaticItem1 = new BarStaticItem();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			this.progressSteps = new DevExpress.XtraEditors.ProgressBarControl();
			this.progressItems = new DevExpress.XtraEditors.ProgressBarControl();
			this.chkUnconnectedPorts = new DevExpress.XtraEditors.CheckEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.chkClearExisting = new DevExpress.XtraEditors.CheckEdit();
			this.chkDrawingSystems = new DevExpress.XtraEditors.CheckEdit();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
 			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCheck1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCheck2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCheck3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCheck5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemButton2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemProgress1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemProgress2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCheck4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemRadio1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemRadio2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemButton3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkCablePorts.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDuplicatePorts.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDuplicateTags.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioOption2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressSteps.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressItems.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUnconnectedPorts.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkClearExisting.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDrawingSystems.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = StringProtection.StringTable.Get(714840);
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutItemCheck1,
            this.layoutItemCheck2,
            this.layoutItemCheck3,
            this.layoutItemCheck5,
            this.layoutItemButton1,
            this.layoutItemButton2,
            this.layoutItemProgress1,
            this.layoutItemProgress2,
            this.emptySpaceItem1,
            this.lblStatus,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layoutItemCheck4,
            this.emptySpaceItem4,
            this.layoutItemRadio1,
            this.layoutItemRadio2,
            this.layoutItemButton3});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = StringProtection.StringTable.Get(714852);
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(452, 293);
			this.layoutControlGroup1.Text = StringProtection.StringTable.Get(714864);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutItemCheck1
			// 
			this.layoutItemCheck1.Control = this.chkUnconnectedPorts;
			this.layoutItemCheck1.CustomizationFormText = StringProtection.StringTable.Get(714876);
			this.layoutItemCheck1.Location = new System.Drawing.Point(0, 53);
			this.layoutItemCheck1.Name = StringProtection.StringTable.Get(714916);
			this.layoutItemCheck1.Size = new System.Drawing.Size(432, 23);
			this.layoutItemCheck1.Text = StringProtection.StringTable.Get(714956);
			this.layoutItemCheck1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemCheck1.TextToControlDistance = 0;
			this.layoutItemCheck1.TextVisible = false;
			// 
			// layoutItemCheck2
			// 
			this.layoutItemCheck2.Control = this.chkDuplicateTags;
			this.layoutItemCheck2.CustomizationFormText = StringProtection.StringTable.Get(714996);
			this.layoutItemCheck2.Location = new System.Drawing.Point(0, 76);
			this.layoutItemCheck2.Name = StringProtection.StringTable.Get(715036);
			this.layoutItemCheck2.Size = new System.Drawing.Size(432, 23);
			this.layoutItemCheck2.Text = StringProtection.StringTable.Get(715076);
			this.layoutItemCheck2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemCheck2.TextToControlDistance = 0;
			this.layoutItemCheck2.TextVisible = false;
			// 
			// layoutItemCheck3
			// 
			this.layoutItemCheck3.Control = this.chkDuplicatePorts;
			this.layoutItemCheck3.CustomizationFormText = StringProtection.StringTable.Get(715116);
			this.layoutItemCheck3.Location = new System.Drawing.Point(0, 99);
			this.layoutItemCheck3.Name = StringProtection.StringTable.Get(715156);
			this.layoutItemCheck3.Size = new System.Drawing.Size(432, 23);
			this.layoutItemCheck3.Text = StringProtection.StringTable.Get(715196);
			this.layoutItemCheck3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemCheck3.TextToControlDistance = 0;
			this.layoutItemCheck3.TextVisible = false;
			// 
			// layoutItemCheck5
			// 
			this.layoutItemCheck5.Control = this.chkCablePorts;
			this.layoutItemCheck5.CustomizationFormText = StringProtection.StringTable.Get(715236);
			this.layoutItemCheck5.Location = new System.Drawing.Point(0, 145);
			this.layoutItemCheck5.Name = StringProtection.StringTable.Get(715276);
			this.layoutItemCheck5.Size = new System.Drawing.Size(432, 23);
			this.layoutItemCheck5.Text = StringProtection.StringTable.Get(715316);
			this.layoutItemCheck5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemCheck5.TextToControlDistance = 0;
			this.layoutItemCheck5.TextVisible = false;
			// 
			// layoutItemButton1
			// 
			this.layoutItemButton1.Control = this.simpleButton1;
			this.layoutItemButton1.CustomizationFormText = StringProtection.StringTable.Get(715356);
			this.layoutItemButton1.Location = new System.Drawing.Point(256, 247);
			this.layoutItemButton1.Name = StringProtection.StringTable.Get(715396);
			this.layoutItemButton1.Size = new System.Drawing.Size(88, 26);
			this.layoutItemButton1.Text = StringProtection.StringTable.Get(715436);
			this.layoutItemButton1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemButton1.TextToControlDistance = 0;
			this.layoutItemButton1.TextVisible = false;
			// 
			// layoutItemButton2
			// 
			this.layoutItemButton2.Control = this.btnCancel;
			this.layoutItemButton2.CustomizationFormText = StringProtection.StringTable.Get(715476);
			this.layoutItemButton2.Location = new System.Drawing.Point(344, 247);
			this.layoutItemButton2.Name = StringProtection.StringTable.Get(715516);
			this.layoutItemButton2.Size = new System.Drawing.Size(88, 26);
			this.layoutItemButton2.Text = StringProtection.StringTable.Get(715556);
			this.layoutItemButton2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemButton2.TextToControlDistance = 0;
			this.layoutItemButton2.TextVisible = false;
			// 
			// layoutItemProgress1
			// 
			this.layoutItemProgress1.Control = this.progressSteps;
			this.layoutItemProgress1.CustomizationFormText = StringProtection.StringTable.Get(715596);
			this.layoutItemProgress1.Location = new System.Drawing.Point(0, 205);
			this.layoutItemProgress1.Name = StringProtection.StringTable.Get(715636);
			this.layoutItemProgress1.Size = new System.Drawing.Size(432, 16);
			this.layoutItemProgress1.Text = StringProtection.StringTable.Get(715676);
			this.layoutItemProgress1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemProgress1.TextToControlDistance = 0;
			this.layoutItemProgress1.TextVisible = false;
			// 
			// layoutItemProgress2
			// 
			this.layoutItemProgress2.Control = this.progressItems;
			this.layoutItemProgress2.CustomizationFormText = StringProtection.StringTable.Get(715716);
			this.layoutItemProgress2.Location = new System.Drawing.Point(0, 221);
			this.layoutItemProgress2.Name = StringProtection.StringTable.Get(715756);
			this.layoutItemProgress2.Size = new System.Drawing.Size(432, 16);
			this.layoutItemProgress2.Text = StringProtection.StringTable.Get(715796);
			this.layoutItemProgress2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemProgress2.TextToControlDistance = 0;
			this.layoutItemProgress2.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = StringProtection.StringTable.Get(715836);
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 237);
			this.emptySpaceItem1.Name = StringProtection.StringTable.Get(715870);
			this.emptySpaceItem1.Size = new System.Drawing.Size(432, 10);
			this.emptySpaceItem1.Text = StringProtection.StringTable.Get(715904);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// lblStatus
			// 
			this.lblStatus.AppearanceItemCaption.Font = new System.Drawing.Font(StringProtection.StringTable.Get(715938), 10F, System.Drawing.FontStyle.Bold);
			this.lblStatus.AppearanceItemCaption.Options.UseFont = true;
			this.lblStatus.CustomizationFormText = StringProtection.StringTable.Get(715954);
			this.lblStatus.Location = new System.Drawing.Point(0, 0);
			this.lblStatus.Name = StringProtection.StringTable.Get(716018);
			this.lblStatus.Size = new System.Drawing.Size(432, 20);
			this.lblStatus.Text = StringProtection.StringTable.Get(716054);
			this.lblStatus.TextSize = new System.Drawing.Size(197, 16);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.CustomizationFormText = StringProtection.StringTable.Get(716118);
			this.emptySpaceItem2.Location = new System.Drawing.Point(141, 247);
			this.emptySpaceItem2.Name = StringProtection.StringTable.Get(716152);
			this.emptySpaceItem2.Size = new System.Drawing.Size(115, 26);
			this.emptySpaceItem2.Text = StringProtection.StringTable.Get(716186);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.CustomizationFormText = StringProtection.StringTable.Get(716220);
			this.emptySpaceItem3.Location = new System.Drawing.Point(0, 168);
			this.emptySpaceItem3.Name = StringProtection.StringTable.Get(716254);
			this.emptySpaceItem3.Size = new System.Drawing.Size(432, 37);
			this.emptySpaceItem3.Text = StringProtection.StringTable.Get(716288);
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutItemCheck4
			// 
			this.layoutItemCheck4.Control = this.chkDrawingSystems;
			this.layoutItemCheck4.CustomizationFormText = StringProtection.StringTable.Get(716322);
			this.layoutItemCheck4.Location = new System.Drawing.Point(0, 122);
			this.layoutItemCheck4.Name = StringProtection.StringTable.Get(716362);
			this.layoutItemCheck4.Size = new System.Drawing.Size(432, 23);
			this.layoutItemCheck4.Text = StringProtection.StringTable.Get(716402);
			this.layoutItemCheck4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemCheck4.TextToControlDistance = 0;
			this.layoutItemCheck4.TextVisible = false;
			// 
			// layoutItemRadio1
			// 
			this.layoutItemRadio1.Control = this.chkClearExisting;
			this.layoutItemRadio1.CustomizationFormText = StringProtection.StringTable.Get(716544);
			this.layoutItemRadio1.Location = new System.Drawing.Point(0, 20);
			this.layoutItemRadio1.Name = StringProtection.StringTable.Get(716586);
			this.layoutItemRadio1.Size = new System.Drawing.Size(216, 23);
			this.layoutItemRadio1.Text = StringProtection.StringTable.Get(716628);
			this.layoutItemRadio1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemRadio1.TextToControlDistance = 0;
			this.layoutItemRadio1.TextVisible = false;
			// 
			// layoutItemRadio2
			// 
			this.layoutItemRadio2.Control = this.radioOption2;
			this.layoutItemRadio2.CustomizationFormText = StringProtection.StringTable.Get(716670);
			this.layoutItemRadio2.Location = new System.Drawing.Point(216, 20);
			this.layoutItemRadio2.Name = StringProtection.StringTable.Get(716712);
			this.layoutItemRadio2.Size = new System.Drawing.Size(216, 23);
			this.layoutItemRadio2.Text = StringProtection.StringTable.Get(716754);
			this.layoutItemRadio2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemRadio2.TextToControlDistance = 0;
			this.layoutItemRadio2.TextVisible = false;
			// 
			// layoutItemButton3
			// 
			this.layoutItemButton3.Control = this.simpleButton3;
			this.layoutItemButton3.CustomizationFormText = StringProtection.StringTable.Get(716796);
			this.layoutItemButton3.Location = new System.Drawing.Point(0, 247);
			this.layoutItemButton3.Name = StringProtection.StringTable.Get(716838);
			this.layoutItemButton3.Size = new System.Drawing.Size(141, 26);
			this.layoutItemButton3.Text = StringProtection.StringTable.Get(716880);
			this.layoutItemButton3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemButton3.TextToControlDistance = 0;
			this.layoutItemButton3.TextVisible = false;
			// 
			// emptySpaceItem4
			// 
			this.emptySpaceItem4.CustomizationFormText = StringProtection.StringTable.Get(716442);
			this.emptySpaceItem4.Location = new System.Drawing.Point(0, 43);
			this.emptySpaceItem4.Name = StringProtection.StringTable.Get(716476);
			this.emptySpaceItem4.Size = new System.Drawing.Size(432, 10);
			this.emptySpaceItem4.Text = StringProtection.StringTable.Get(716510);
			this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.simpleButton3);
			this.layoutControl1.Controls.Add(this.radioOption2);
			this.layoutControl1.Controls.Add(this.chkClearExisting);
			this.layoutControl1.Controls.Add(this.chkDrawingSystems);
			this.layoutControl1.Controls.Add(this.progressItems);
			this.layoutControl1.Controls.Add(this.progressSteps);
			this.layoutControl1.Controls.Add(this.btnCancel);
			this.layoutControl1.Controls.Add(this.chkCablePorts);
			this.layoutControl1.Controls.Add(this.chkDuplicatePorts);
			this.layoutControl1.Controls.Add(this.chkDuplicateTags);
			this.layoutControl1.Controls.Add(this.chkUnconnectedPorts);
			this.layoutControl1.Controls.Add(this.simpleButton1);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = StringProtection.StringTable.Get(711650);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(452, 293);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = StringProtection.StringTable.Get(711682);
			// 
			// chkCablePorts
			// 
			this.chkCablePorts.EditValue = true;
			this.chkCablePorts.Location = new System.Drawing.Point(12, 157);
			this.chkCablePorts.Name = StringProtection.StringTable.Get(712610);
			this.chkCablePorts.Properties.Caption = StringProtection.StringTable.Get(712652);
			this.chkCablePorts.Size = new System.Drawing.Size(428, 19);
			this.chkCablePorts.StyleController = this.layoutControl1;
			toolTipTitleItem3.Text = StringProtection.StringTable.Get(712780);
			toolTipItem2.LeftIndent = 6;
			toolTipItem2.Text = StringProtection.StringTable.Get(712820);
			toolTipTitleItem4.LeftIndent = 6;
			toolTipTitleItem4.Text = StringProtection.StringTable.Get(713052);
			superToolTip2.Items.Add(toolTipTitleItem3);
			superToolTip2.Items.Add(toolTipItem2);
			superToolTip2.Items.Add(toolTipSeparatorItem2);
			superToolTip2.Items.Add(toolTipTitleItem4);
			this.chkCablePorts.SuperTip = superToolTip2;
			this.chkCablePorts.TabIndex = 8;
			// 
			// chkDuplicatePorts
			// 
			this.chkDuplicatePorts.EditValue = true;
			this.chkDuplicatePorts.Location = new System.Drawing.Point(12, 111);
			this.chkDuplicatePorts.Name = StringProtection.StringTable.Get(713308);
			this.chkDuplicatePorts.Properties.Caption = StringProtection.StringTable.Get(713356);
			this.chkDuplicatePorts.Size = new System.Drawing.Size(428, 19);
			this.chkDuplicatePorts.StyleController = this.layoutControl1;
			toolTipTitleItem5.Text = StringProtection.StringTable.Get(713430);
			toolTipItem3.LeftIndent = 6;
			toolTipItem3.Text = StringProtection.StringTable.Get(713480);
			toolTipTitleItem6.LeftIndent = 6;
			toolTipTitleItem6.Text = StringProtection.StringTable.Get(713600);
			superToolTip3.Items.Add(toolTipTitleItem5);
			superToolTip3.Items.Add(toolTipItem3);
			superToolTip3.Items.Add(toolTipSeparatorItem3);
			superToolTip3.Items.Add(toolTipTitleItem6);
			this.chkDuplicatePorts.SuperTip = superToolTip3;
			this.chkDuplicatePorts.TabIndex = 7;
			// 
			// chkDuplicateTags
			// 
			this.chkDuplicateTags.EditValue = true;
			this.chkDuplicateTags.Location = new System.Drawing.Point(12, 88);
			this.chkDuplicateTags.Name = StringProtection.StringTable.Get(713772);
			this.chkDuplicateTags.Properties.Caption = StringProtection.StringTable.Get(713808);
			this.chkDuplicateTags.Size = new System.Drawing.Size(428, 19);
			this.chkDuplicateTags.StyleController = this.layoutControl1;
			toolTipTitleItem7.Text = StringProtection.StringTable.Get(713866);
			toolTipItem4.LeftIndent = 6;
			toolTipItem4.Text = StringProtection.StringTable.Get(713900);
			toolTipTitleItem8.LeftIndent = 6;
			toolTipTitleItem8.Text = StringProtection.StringTable.Get(714090);
			superToolTip4.Items.Add(toolTipTitleItem7);
			superToolTip4.Items.Add(toolTipItem4);
			superToolTip4.Items.Add(toolTipSeparatorItem4);
			superToolTip4.Items.Add(toolTipTitleItem8);
			this.chkDuplicateTags.SuperTip = superToolTip4;
			this.chkDuplicateTags.TabIndex = 6;
			// 
			// radioOption2
			// 
			this.radioOption2.EditValue = true;
			this.radioOption2.Location = new System.Drawing.Point(228, 32);
			this.radioOption2.MenuManager = this.barManager1;
			this.radioOption2.Name = StringProtection.StringTable.Get(711790);
			this.radioOption2.Properties.Caption = StringProtection.StringTable.Get(711810);
			this.radioOption2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.radioOption2.Properties.RadioGroupIndex = 1;
			this.radioOption2.Size = new System.Drawing.Size(212, 19);
			this.radioOption2.StyleController = this.layoutControl1;
			this.radioOption2.TabIndex = 14;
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
			this.barManager1.Items.AddRange(new BarItem[] {
            this.barStaticItem1});
			this.barManager1.MaxItemId = 1;
			this.barManager1.StatusBar = this.bar1;
			// 
			// bar1
			// 
			this.bar1.BarName = StringProtection.StringTable.Get(711866);
			this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.barStaticItem1)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			this.bar1.Text = StringProtection.StringTable.Get(711890);
			// 
			// barStaticItem1
			// 
			this.barStaticItem1.Caption = StringProtection.StringTable.Get(711914);
			this.barStaticItem1.Id = 0;
			this.barStaticItem1.Name = StringProtection.StringTable.Get(711930);
			this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// progressSteps
			// 
			this.progressSteps.Location = new System.Drawing.Point(12, 217);
			this.progressSteps.Name = StringProtection.StringTable.Get(712530);
			this.progressSteps.Size = new System.Drawing.Size(428, 12);
			this.progressSteps.StyleController = this.layoutControl1;
			this.progressSteps.TabIndex = 10;
			// 
			// progressItems
			// 
			this.progressItems.Location = new System.Drawing.Point(12, 233);
			this.progressItems.Name = StringProtection.StringTable.Get(712488);
			this.progressItems.Size = new System.Drawing.Size(428, 12);
			this.progressItems.StyleController = this.layoutControl1;
			this.progressItems.TabIndex = 11;
			// 
			// chkUnconnectedPorts
			// 
			this.chkUnconnectedPorts.EditValue = true;
			this.chkUnconnectedPorts.Location = new System.Drawing.Point(12, 65);
			this.chkUnconnectedPorts.Name = StringProtection.StringTable.Get(714262);
			this.chkUnconnectedPorts.Properties.Caption = StringProtection.StringTable.Get(714302);
			this.chkUnconnectedPorts.Size = new System.Drawing.Size(428, 19);
			this.chkUnconnectedPorts.StyleController = this.layoutControl1;
			toolTipTitleItem9.Text = StringProtection.StringTable.Get(714354);
			toolTipItem5.LeftIndent = 6;
			toolTipItem5.Text = StringProtection.StringTable.Get(714392);
			toolTipTitleItem10.LeftIndent = 6;
			toolTipTitleItem10.Text = StringProtection.StringTable.Get(714622);
			superToolTip5.Items.Add(toolTipTitleItem9);
			superToolTip5.Items.Add(toolTipItem5);
			superToolTip5.Items.Add(toolTipSeparatorItem5);
			superToolTip5.Items.Add(toolTipTitleItem10);
			this.chkUnconnectedPorts.SuperTip = superToolTip5;
			this.chkUnconnectedPorts.TabIndex = 5;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(356, 259);
			this.btnCancel.Name = StringProtection.StringTable.Get(712572);
			this.btnCancel.Size = new System.Drawing.Size(84, 22);
			this.btnCancel.StyleController = this.layoutControl1;
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = StringProtection.StringTable.Get(712594);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// chkClearExisting
			// 
			this.chkClearExisting.Location = new System.Drawing.Point(12, 32);
			this.chkClearExisting.MenuManager = this.barManager1;
			this.chkClearExisting.Name = StringProtection.StringTable.Get(711940);
			this.chkClearExisting.Properties.Caption = StringProtection.StringTable.Get(711958);
			this.chkClearExisting.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.chkClearExisting.Properties.RadioGroupIndex = 1;
			this.chkClearExisting.Size = new System.Drawing.Size(212, 19);
			this.chkClearExisting.StyleController = this.layoutControl1;
			this.chkClearExisting.TabIndex = 13;
			this.chkClearExisting.TabStop = false;
			// 
			// chkDrawingSystems
			// 
			this.chkDrawingSystems.EditValue = true;
			this.chkDrawingSystems.Location = new System.Drawing.Point(12, 134);
			this.chkDrawingSystems.Name = StringProtection.StringTable.Get(711990);
			this.chkDrawingSystems.Properties.Caption = StringProtection.StringTable.Get(712032);
			this.chkDrawingSystems.Size = new System.Drawing.Size(428, 19);
			this.chkDrawingSystems.StyleController = this.layoutControl1;
			toolTipTitleItem1.Text = StringProtection.StringTable.Get(712096);
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = StringProtection.StringTable.Get(712136);
			toolTipTitleItem2.LeftIndent = 6;
			toolTipTitleItem2.Text = StringProtection.StringTable.Get(712248);
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			superToolTip1.Items.Add(toolTipSeparatorItem1);
			superToolTip1.Items.Add(toolTipTitleItem2);
			this.chkDrawingSystems.SuperTip = superToolTip1;
			this.chkDrawingSystems.TabIndex = 12;
			// 
			// simpleButton1
			// 
			this.simpleButton1.Location = new System.Drawing.Point(268, 259);
			this.simpleButton1.Name = StringProtection.StringTable.Get(714818);
			this.simpleButton1.Size = new System.Drawing.Size(84, 22);
			this.simpleButton1.StyleController = this.layoutControl1;
			this.simpleButton1.TabIndex = 4;
			this.simpleButton1.Text = StringProtection.StringTable.Get(714832);
			this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// simpleButton3
			// 
			this.simpleButton3.Location = new System.Drawing.Point(12, 259);
			this.simpleButton3.Name = StringProtection.StringTable.Get(711714);
			this.simpleButton3.Size = new System.Drawing.Size(137, 22);
			this.simpleButton3.StyleController = this.layoutControl1;
			this.simpleButton3.TabIndex = 15;
			this.simpleButton3.Text = StringProtection.StringTable.Get(711734);
			this.simpleButton3.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// frmScanForDiscrep
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(452, 321);
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = StringProtection.StringTable.Get(716922);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringProtection.StringTable.Get(716960);
			this.Load += new System.EventHandler(this.frmDiscrepScan_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCheck1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCheck2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCheck3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCheck5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemButton2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemProgress1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemProgress2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCheck4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemRadio1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemRadio2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemButton3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
 			((System.ComponentModel.ISupportInitialize)(this.chkCablePorts.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDuplicatePorts.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDuplicateTags.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioOption2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressSteps.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressItems.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUnconnectedPorts.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkClearExisting.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDrawingSystems.Properties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
