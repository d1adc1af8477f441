using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace AldaVio
{
	public partial class frmAutoBlock : Form
	{
		private ButtonEdit BtnCable;

		private SimpleButton BtnNumber;

		private SimpleButton BtnConnect;

		private ListBoxControl listBox1;

		private ListBoxControl listBox2;

		private SpinEdit spinEdit1;

		private CheckedListBoxControl checkedListBoxControl1;

		private SpinEdit spinEdit3;

		private SimpleButton BtnChage;

		private LayoutControlGroup lcTabPage1;

		private LayoutControlItem layoutControlItem1;

		private LayoutControlItem layoutControlItem3;

		private LayoutControlItem layoutControlItem2;

		private SpinEdit spinEdit2;

		private LayoutControlItem layoutControlItem5;

		private CheckEdit checkEdit1;

		private LayoutControlGroup LCgCondection;

		private LayoutControlItem layoutControlItem15;

		private SimpleButton simpleButton1;

		private SpinEdit spinEdit4;

		private LayoutControlItem layoutControlItem18;

		private EmptySpaceItem emptySpaceItem2;

		private LayoutControl lcMain;

		private LayoutControlGroup lcgMain;

		private TabbedControlGroup lcTabs;

		private LayoutControlGroup LCgSettings;

		private LayoutControlItem lciProgressBar;

		private EmptySpaceItem emptySpaceItem1;

		private CheckEdit chkInsIfMore;

		private SimpleButton BtnAbort;

		private LayoutControlItem lciLegthFromJ2;

		private LayoutControlItem lciEnableLengthJ;

		private EmptySpaceItem emptySpaceItem4;

		private EmptySpaceItem emptySpaceItem3;

		private LayoutControlItem layoutControlItem21;

		private LayoutControlItem layoutControlItem8;

		private LayoutControlItem layoutControlItem13;

		private LayoutControlItem layoutControlItem6;

		private CheckEdit chkBlockDirect;

		private LayoutControlItem layoutControlItem12;

		private RadioGroup chkBxMapTo;

		private ProgressBarControl PrgBar;

		private LayoutControlItem layoutControlItem11;

		private SimpleButton btnAdd;

		private LayoutControlItem layoutControlItem4;

		private ComboBoxEdit SetHopenCondTypecmbBx;

		private LayoutControlGroup layoutControlItem22;

		private SimpleButton btnSetHopenSectionType;

		private LayoutControlItem layoutControlItem29;

		private LayoutControlItem layoutControlItem24;

		private LayoutControlItem layoutControlItem26;

		private SpinEdit spinLenToler;

		private LayoutControlItem lciSpinLenToler;

		private EmptySpaceItem emptySpaceItem9;

		private EmptySpaceItem emptySpaceItem10;

		private LayoutControlItem layoutControlItem30;

		private LayoutControlItem layoutControlItem31;

		private void InitializeComponent() {
			lcMain=new DevExpress.XtraLayout.LayoutControl();
			chkInsIfMore=new DevExpress.XtraEditors.CheckEdit();
			PrgBar=new DevExpress.XtraEditors.ProgressBarControl();
			BtnCable=new DevExpress.XtraEditors.ButtonEdit();
			spinLenToler=new DevExpress.XtraEditors.SpinEdit();
			spinEdit4=new DevExpress.XtraEditors.SpinEdit();
			spinEdit1=new DevExpress.XtraEditors.SpinEdit();
			spinEdit3=new DevExpress.XtraEditors.SpinEdit();
			chkBxMapTo=new DevExpress.XtraEditors.RadioGroup();
			chkBlockDirect=new DevExpress.XtraEditors.CheckEdit();
			btnAdd=new DevExpress.XtraEditors.SimpleButton();
			simpleButton1=new DevExpress.XtraEditors.SimpleButton();
			checkEdit1=new DevExpress.XtraEditors.CheckEdit();
			spinEdit2=new DevExpress.XtraEditors.SpinEdit();
			BtnAbort=new DevExpress.XtraEditors.SimpleButton();
			BtnChage=new DevExpress.XtraEditors.SimpleButton();
			checkedListBoxControl1=new DevExpress.XtraEditors.CheckedListBoxControl();
			SetHopenCondTypecmbBx=new DevExpress.XtraEditors.ComboBoxEdit();
			btnSetHopenSectionType=new DevExpress.XtraEditors.SimpleButton();
			BtnNumber=new DevExpress.XtraEditors.SimpleButton();
			BtnConnect=new DevExpress.XtraEditors.SimpleButton();
			listBox2=new DevExpress.XtraEditors.ListBoxControl();
			listBox1=new DevExpress.XtraEditors.ListBoxControl();
			lcgMain=new DevExpress.XtraLayout.LayoutControlGroup();
			lcTabs=new DevExpress.XtraLayout.TabbedControlGroup();
			lcTabPage1=new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem24=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem26=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem2=new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem3=new DevExpress.XtraLayout.EmptySpaceItem();
			emptySpaceItem4=new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem13=new DevExpress.XtraLayout.LayoutControlItem();
			lciEnableLengthJ=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem29=new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem9=new DevExpress.XtraLayout.EmptySpaceItem();
			LCgSettings=new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem6=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem21=new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem10=new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem22=new DevExpress.XtraLayout.LayoutControlGroup();
			lciLegthFromJ2=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem11=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem4=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem18=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem30=new DevExpress.XtraLayout.LayoutControlItem();
			LCgCondection=new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem5=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem15=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem1=new DevExpress.XtraLayout.LayoutControlItem();
			lciSpinLenToler=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem8=new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem1=new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem31=new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem12=new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem2=new DevExpress.XtraLayout.EmptySpaceItem();
			lciProgressBar=new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)lcMain).BeginInit();
			lcMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)chkInsIfMore.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)PrgBar.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)BtnCable.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinLenToler.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEdit4.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEdit1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEdit3.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkBxMapTo.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkBlockDirect.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEdit2.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkedListBoxControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)SetHopenCondTypecmbBx.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)listBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)listBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)lcgMain).BeginInit();
			((System.ComponentModel.ISupportInitialize)lcTabs).BeginInit();
			((System.ComponentModel.ISupportInitialize)lcTabPage1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem24).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem26).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
			((System.ComponentModel.ISupportInitialize)lciEnableLengthJ).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem29).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem9).BeginInit();
			((System.ComponentModel.ISupportInitialize)LCgSettings).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem21).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem10).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem22).BeginInit();
			((System.ComponentModel.ISupportInitialize)lciLegthFromJ2).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem18).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem30).BeginInit();
			((System.ComponentModel.ISupportInitialize)LCgCondection).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)lciSpinLenToler).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem31).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)lciProgressBar).BeginInit();
			SuspendLayout();
			lcMain.Controls.Add(chkInsIfMore);
			lcMain.Controls.Add(PrgBar);
			lcMain.Controls.Add(BtnCable);
			lcMain.Controls.Add(spinLenToler);
			lcMain.Controls.Add(spinEdit4);
			lcMain.Controls.Add(spinEdit1);
			lcMain.Controls.Add(spinEdit3);
			lcMain.Controls.Add(chkBxMapTo);
			lcMain.Controls.Add(chkBlockDirect);
			lcMain.Controls.Add(btnAdd);
			lcMain.Controls.Add(simpleButton1);
			lcMain.Controls.Add(checkEdit1);
			lcMain.Controls.Add(spinEdit2);
			lcMain.Controls.Add(BtnAbort);
			lcMain.Controls.Add(BtnChage);
			lcMain.Controls.Add(checkedListBoxControl1);
			lcMain.Controls.Add(SetHopenCondTypecmbBx);
			lcMain.Controls.Add(btnSetHopenSectionType);
			lcMain.Controls.Add(BtnNumber);
			lcMain.Controls.Add(BtnConnect);
			lcMain.Controls.Add(listBox2);
			lcMain.Controls.Add(listBox1);
			lcMain.Dock=System.Windows.Forms.DockStyle.Fill;
			lcMain.Location=new System.Drawing.Point(0,0);
			lcMain.Name="lcMain";
			lcMain.Root=lcgMain;
			lcMain.Size=new System.Drawing.Size(611,435);
			lcMain.TabIndex=0;
			lcMain.Text="layoutControl1";
			chkInsIfMore.Location=new System.Drawing.Point(36,334);
			chkInsIfMore.Name="chkInsIfMore";
			chkInsIfMore.Properties.Caption="";
			chkInsIfMore.Size=new System.Drawing.Size(203,19);
			chkInsIfMore.StyleController=lcMain;
			chkInsIfMore.TabIndex=27;
			PrgBar.Location=new System.Drawing.Point(12,381);
			PrgBar.Name="PrgBar";
			PrgBar.Size=new System.Drawing.Size(587,16);
			PrgBar.StyleController=lcMain;
			PrgBar.TabIndex=26;
			BtnCable.EditValue="";
			BtnCable.Location=new System.Drawing.Point(99,46);
			BtnCable.Name="BtnCable";
			BtnCable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			BtnCable.Size=new System.Drawing.Size(177,20);
			BtnCable.StyleController=lcMain;
			BtnCable.TabIndex=25;
			spinLenToler.EditValue=new decimal(new int[4] { 10, 0, 0, 0 });
			spinLenToler.Location=new System.Drawing.Point(400,70);
			spinLenToler.Name="spinLenToler";
			spinLenToler.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			spinLenToler.Size=new System.Drawing.Size(187,20);
			spinLenToler.StyleController=lcMain;
			spinLenToler.TabIndex=24;
			spinEdit4.EditValue=new decimal(new int[4] { 2, 0, 0, 0 });
			spinEdit4.Location=new System.Drawing.Point(86,310);
			spinEdit4.Name="spinEdit4";
			spinEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			spinEdit4.Size=new System.Drawing.Size(153,20);
			spinEdit4.StyleController=lcMain;
			spinEdit4.TabIndex=23;
			spinEdit1.EditValue=new decimal(new int[4] { 1, 0, 0, 0 });
			spinEdit1.Location=new System.Drawing.Point(95,286);
			spinEdit1.Name="spinEdit1";
			spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			spinEdit1.Size=new System.Drawing.Size(144,20);
			spinEdit1.StyleController=lcMain;
			spinEdit1.TabIndex=22;
			spinEdit3.EditValue=new decimal(new int[4] { 5, 0, 0, 0 });
			spinEdit3.Location=new System.Drawing.Point(96,262);
			spinEdit3.Name="spinEdit3";
			spinEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			spinEdit3.Size=new System.Drawing.Size(143,20);
			spinEdit3.StyleController=lcMain;
			spinEdit3.TabIndex=21;
			chkBxMapTo.Location=new System.Drawing.Point(24,133);
			chkBxMapTo.Name="chkBxMapTo";
			chkBxMapTo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[4]
			{
				new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Cable ID Circuit count"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Connector ID Pole"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Wire ID Pair count"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Layers ID Side (0- A , 1-B)")
			});
			chkBxMapTo.Size=new System.Drawing.Size(227,93);
			chkBxMapTo.StyleController=lcMain;
			chkBxMapTo.TabIndex=20;
			chkBxMapTo.SelectedIndexChanged+=new System.EventHandler(chkBxMapTo_SelectedIndexChanged);
			chkBlockDirect.Enabled=false;
			chkBlockDirect.Location=new System.Drawing.Point(321,94);
			chkBlockDirect.Name="chkBlockDirect";
			chkBlockDirect.Properties.Caption="";
			chkBlockDirect.Size=new System.Drawing.Size(266,19);
			chkBlockDirect.StyleController=lcMain;
			chkBlockDirect.TabIndex=19;
			btnAdd.Location=new System.Drawing.Point(460,331);
			btnAdd.Name="btnAdd";
			btnAdd.Size=new System.Drawing.Size(115,22);
			btnAdd.StyleController=lcMain;
			btnAdd.TabIndex=18;
			btnAdd.Text="add cable";
			btnAdd.Click+=new System.EventHandler(btnAdd_Click);
			simpleButton1.Location=new System.Drawing.Point(333,331);
			simpleButton1.Name="simpleButton1";
			simpleButton1.Size=new System.Drawing.Size(123,22);
			simpleButton1.StyleController=lcMain;
			simpleButton1.TabIndex=17;
			simpleButton1.Text="Get Cable";
			simpleButton1.Click+=new System.EventHandler(simpleButton1_Click);
			checkEdit1.Location=new System.Drawing.Point(24,94);
			checkEdit1.Name="checkEdit1";
			checkEdit1.Properties.Caption="";
			checkEdit1.Size=new System.Drawing.Size(293,19);
			checkEdit1.StyleController=lcMain;
			checkEdit1.TabIndex=16;
			spinEdit2.EditValue=new decimal(new int[4] { 24, 0, 0, 0 });
			spinEdit2.Location=new System.Drawing.Point(142,70);
			spinEdit2.Name="spinEdit2";
			spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			spinEdit2.Size=new System.Drawing.Size(135,20);
			spinEdit2.StyleController=lcMain;
			spinEdit2.TabIndex=15;
			BtnAbort.Location=new System.Drawing.Point(508,401);
			BtnAbort.Name="BtnAbort";
			BtnAbort.Size=new System.Drawing.Size(91,22);
			BtnAbort.StyleController=lcMain;
			BtnAbort.TabIndex=11;
			BtnAbort.Text="Close";
			BtnAbort.Click+=new System.EventHandler(BtnAbort_Click);
			BtnChage.Location=new System.Drawing.Point(417,401);
			BtnChage.Name="BtnChage";
			BtnChage.Size=new System.Drawing.Size(87,22);
			BtnChage.StyleController=lcMain;
			BtnChage.TabIndex=10;
			BtnChage.Text="Change";
			BtnChage.Click+=new System.EventHandler(BtnChage_Click);
			checkedListBoxControl1.Location=new System.Drawing.Point(333,149);
			checkedListBoxControl1.Name="checkedListBoxControl1";
			checkedListBoxControl1.Size=new System.Drawing.Size(242,178);
			checkedListBoxControl1.StyleController=lcMain;
			checkedListBoxControl1.TabIndex=14;
			SetHopenCondTypecmbBx.Location=new System.Drawing.Point(24,62);
			SetHopenCondTypecmbBx.Name="comboBoxEdit1";
			SetHopenCondTypecmbBx.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			SetHopenCondTypecmbBx.Size=new System.Drawing.Size(225,20);
			SetHopenCondTypecmbBx.StyleController=lcMain;
			SetHopenCondTypecmbBx.TabIndex=9;
			SetHopenCondTypecmbBx.SelectedIndexChanged+=new System.EventHandler(SetHopenCondTypecmbBx_SelectedIndexChanged);
			btnSetHopenSectionType.Location=new System.Drawing.Point(256,205);
			btnSetHopenSectionType.Name="btnSetHopenSectionType";
			btnSetHopenSectionType.Size=new System.Drawing.Size(55,22);
			btnSetHopenSectionType.StyleController=lcMain;
			btnSetHopenSectionType.TabIndex=8;
			btnSetHopenSectionType.Text="btnSetHopenSectionType";
			btnSetHopenSectionType.Click+=new System.EventHandler(btnSetHopenSectionType_Click);
			BtnNumber.Location=new System.Drawing.Point(256,145);
			BtnNumber.Name="BtnNumber";
			BtnNumber.Size=new System.Drawing.Size(55,22);
			BtnNumber.StyleController=lcMain;
			BtnNumber.TabIndex=7;
			BtnNumber.Text="Background..";
			BtnNumber.Click+=new System.EventHandler(BtnNumber_Click);
			BtnConnect.Location=new System.Drawing.Point(256,113);
			BtnConnect.Name="BtnConnect";
			BtnConnect.Size=new System.Drawing.Size(55,22);
			BtnConnect.StyleController=lcMain;
			BtnConnect.TabIndex=6;
			BtnConnect.Text="Connector...";
			BtnConnect.Click+=new System.EventHandler(BtnConnect_Click);
			listBox2.Location=new System.Drawing.Point(318,62);
			listBox2.Name="listBox2";
			listBox2.Size=new System.Drawing.Size(269,303);
			listBox2.StyleController=lcMain;
			listBox2.TabIndex=5;
			listBox1.Location=new System.Drawing.Point(24,102);
			listBox1.Name="listBox1";
			listBox1.SelectionMode=System.Windows.Forms.SelectionMode.MultiExtended;
			listBox1.Size=new System.Drawing.Size(225,263);
			listBox1.StyleController=lcMain;
			listBox1.TabIndex=4;
			lcgMain.CustomizationFormText="layoutControlGroup1";
			lcgMain.EnableIndentsWithoutBorders=DevExpress.Utils.DefaultBoolean.True;
			lcgMain.GroupBordersVisible=false;
			lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[5]
			{
				lcTabs,
				layoutControlItem31,
				layoutControlItem12,
				emptySpaceItem2,
				lciProgressBar
			});
			lcgMain.Location=new System.Drawing.Point(0,0);
			lcgMain.Name="layoutControlGroup1";
			lcgMain.Size=new System.Drawing.Size(611,435);
			lcgMain.Spacing=new DevExpress.XtraLayout.Utils.Padding(0,0,0,0);
			lcgMain.Text="layoutControlGroup1";
			lcgMain.TextVisible=false;
			lcTabs.CustomizationFormText="layoutControlGroup3";
			lcTabs.Location=new System.Drawing.Point(0,0);
			lcTabs.Name="layoutControlGroup3";
			lcTabs.SelectedTabPage=lcTabPage1;
			lcTabs.SelectedTabPageIndex=0;
			lcTabs.Size=new System.Drawing.Size(591,369);
			lcTabs.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[2]
			{
				lcTabPage1,
				LCgSettings
			});
			lcTabs.Text="layoutControlGroup3";
			lcTabPage1.CustomizationFormText="Settings";
			lcTabPage1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[9]
			{
				layoutControlItem24,
				layoutControlItem26,
				layoutControlItem2,
				emptySpaceItem3,
				emptySpaceItem4,
				layoutControlItem13,
				lciEnableLengthJ,
				layoutControlItem29,
				emptySpaceItem9
			});
			lcTabPage1.Location=new System.Drawing.Point(0,0);
			lcTabPage1.Name="lcTabPage1";
			lcTabPage1.Padding=new DevExpress.XtraLayout.Utils.Padding(15,15,15,15);
			lcTabPage1.Size=new System.Drawing.Size(552,323);
			lcTabPage1.Text="Settings";
			layoutControlItem24.Control=BtnConnect;
			layoutControlItem24.CustomizationFormText="lciBtnAddNewHOPType";
			layoutControlItem24.Location=new System.Drawing.Point(229,64);
			layoutControlItem24.Name="lciBtnAddNewHOPType";
			layoutControlItem24.Padding=new DevExpress.XtraLayout.Utils.Padding(5,5,5,5);
			layoutControlItem24.Size=new System.Drawing.Size(65,32);
			layoutControlItem24.Text="lciBtnAddNewHOPType";
			layoutControlItem24.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem24.TextToControlDistance=0;
			layoutControlItem24.TextVisible=false;
			layoutControlItem26.Control=BtnNumber;
			layoutControlItem26.CustomizationFormText="layoutControlItem26";
			layoutControlItem26.Location=new System.Drawing.Point(229,96);
			layoutControlItem26.Name="layoutControlItem26";
			layoutControlItem26.Padding=new DevExpress.XtraLayout.Utils.Padding(5,5,5,5);
			layoutControlItem26.Size=new System.Drawing.Size(65,32);
			layoutControlItem26.Text="layoutControlItem26";
			layoutControlItem26.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem26.TextToControlDistance=0;
			layoutControlItem26.TextVisible=false;
			layoutControlItem2.Control=btnSetHopenSectionType;
			layoutControlItem2.CustomizationFormText="layoutControlItem2";
			layoutControlItem2.Location=new System.Drawing.Point(229,156);
			layoutControlItem2.Name="layoutControlItem2";
			layoutControlItem2.Padding=new DevExpress.XtraLayout.Utils.Padding(5,5,5,5);
			layoutControlItem2.Size=new System.Drawing.Size(65,32);
			layoutControlItem2.Text="layoutControlItem2";
			layoutControlItem2.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem2.TextToControlDistance=0;
			layoutControlItem2.TextVisible=false;
			emptySpaceItem3.CustomizationFormText="emptySpaceItem3";
			emptySpaceItem3.Location=new System.Drawing.Point(223,182);
			emptySpaceItem3.Name="emptySpaceItem3";
			emptySpaceItem3.Size=new System.Drawing.Size(63,123);
			emptySpaceItem3.Text="emptySpaceItem3";
			emptySpaceItem3.TextSize=new System.Drawing.Size(0,0);
			emptySpaceItem4.CustomizationFormText="emptySpaceItem4";
			emptySpaceItem4.Location=new System.Drawing.Point(223,0);
			emptySpaceItem4.Name="emptySpaceItem4";
			emptySpaceItem4.Size=new System.Drawing.Size(63,60);
			emptySpaceItem4.Text="emptySpaceItem4";
			emptySpaceItem4.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem13.Control=listBox1;
			layoutControlItem13.CustomizationFormText="Connectort";
			layoutControlItem13.Location=new System.Drawing.Point(0,40);
			layoutControlItem13.Name="layoutControlItem21";
			layoutControlItem13.Size=new System.Drawing.Size(229,283);
			layoutControlItem13.Text="Connectort";
			layoutControlItem13.TextLocation=DevExpress.Utils.Locations.Top;
			layoutControlItem13.TextSize=new System.Drawing.Size(170,13);
			lciEnableLengthJ.Control=listBox2;
			lciEnableLengthJ.CustomizationFormText="Checked list";
			lciEnableLengthJ.Location=new System.Drawing.Point(294,0);
			lciEnableLengthJ.Name="lciEnableLengthJ";
			lciEnableLengthJ.Size=new System.Drawing.Size(273,323);
			lciEnableLengthJ.Text="Checked list";
			lciEnableLengthJ.TextLocation=DevExpress.Utils.Locations.Top;
			lciEnableLengthJ.TextSize=new System.Drawing.Size(170,13);
			layoutControlItem29.Control=SetHopenCondTypecmbBx;
			layoutControlItem29.CustomizationFormText="Tocken to map to";
			layoutControlItem29.Location=new System.Drawing.Point(0,0);
			layoutControlItem29.Name="lciSetHopenCondTypecmbBx";
			layoutControlItem29.Size=new System.Drawing.Size(229,40);
			layoutControlItem29.Text="Tocken to map to";
			layoutControlItem29.TextLocation=DevExpress.Utils.Locations.Top;
			layoutControlItem29.TextSize=new System.Drawing.Size(170,13);
			emptySpaceItem9.CustomizationFormText="emptySpaceItem9";
			emptySpaceItem9.Location=new System.Drawing.Point(223,124);
			emptySpaceItem9.Name="emptySpaceItem9";
			emptySpaceItem9.Size=new System.Drawing.Size(63,26);
			emptySpaceItem9.Text="emptySpaceItem9";
			emptySpaceItem9.TextSize=new System.Drawing.Size(0,0);
			LCgSettings.CustomizationFormText="Settings";
			LCgSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[10]
			{
				layoutControlItem6,
				layoutControlItem21,
				emptySpaceItem10,
				layoutControlItem22,
				layoutControlItem18,
				layoutControlItem30,
				LCgCondection,
				lciSpinLenToler,
				layoutControlItem8,
				emptySpaceItem1
			});
			LCgSettings.Location=new System.Drawing.Point(0,0);
			LCgSettings.Name="lcGsettings";
			LCgSettings.Size=new System.Drawing.Size(552,323);
			LCgSettings.Text="Settings";
			layoutControlItem6.Control=spinEdit2;
			layoutControlItem6.CustomizationFormText="Blocking Length";
			layoutControlItem6.Location=new System.Drawing.Point(0,24);
			layoutControlItem6.Name="layoutControlItem16";
			layoutControlItem6.Size=new System.Drawing.Size(257,24);
			layoutControlItem6.Text="Blocking Length";
			layoutControlItem6.TextAlignMode=DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			layoutControlItem6.TextSize=new System.Drawing.Size(113,13);
			layoutControlItem6.TextToControlDistance=5;
			layoutControlItem21.Control=checkEdit1;
			layoutControlItem21.CustomizationFormText="UsePolyline length";
			layoutControlItem21.Location=new System.Drawing.Point(0,48);
			layoutControlItem21.Name="layoutControlItem20";
			layoutControlItem21.Size=new System.Drawing.Size(297,23);
			layoutControlItem21.Text="UsePolyline length";
			layoutControlItem21.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem21.TextToControlDistance=0;
			layoutControlItem21.TextVisible=false;
			emptySpaceItem10.CustomizationFormText="emptySpaceItem10";
			emptySpaceItem10.Location=new System.Drawing.Point(225,71);
			emptySpaceItem10.Name="emptySpaceItem10";
			emptySpaceItem10.Size=new System.Drawing.Size(64,234);
			emptySpaceItem10.Text="emptySpaceItem10";
			emptySpaceItem10.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem22.CustomizationFormText="lcgRight";
			layoutControlItem22.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[3]
			{
				lciLegthFromJ2,
				layoutControlItem11,
				layoutControlItem4
			});
			layoutControlItem22.Location=new System.Drawing.Point(297,71);
			layoutControlItem22.Name="lcgRight";
			layoutControlItem22.Size=new System.Drawing.Size(270,252);
			layoutControlItem22.Text="lcgRight";
			lciLegthFromJ2.Control=checkedListBoxControl1;
			lciLegthFromJ2.CustomizationFormText="Checked list";
			lciLegthFromJ2.Location=new System.Drawing.Point(0,0);
			lciLegthFromJ2.Name="lciLLCl";
			lciLegthFromJ2.Size=new System.Drawing.Size(246,182);
			lciLegthFromJ2.Text="Checked list";
			lciLegthFromJ2.TextLocation=DevExpress.Utils.Locations.Top;
			lciLegthFromJ2.TextSize=new System.Drawing.Size(0,0);
			lciLegthFromJ2.TextToControlDistance=0;
			lciLegthFromJ2.TextVisible=false;
			layoutControlItem11.Control=simpleButton1;
			layoutControlItem11.CustomizationFormText="layoutControlItem11";
			layoutControlItem11.Location=new System.Drawing.Point(0,182);
			layoutControlItem11.Name="layoutControlItem11";
			layoutControlItem11.Size=new System.Drawing.Size(127,26);
			layoutControlItem11.Text="layoutControlItem11";
			layoutControlItem11.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem11.TextToControlDistance=0;
			layoutControlItem11.TextVisible=false;
			layoutControlItem4.Control=btnAdd;
			layoutControlItem4.CustomizationFormText="layoutControlItem4";
			layoutControlItem4.Location=new System.Drawing.Point(127,182);
			layoutControlItem4.Name="layoutControlItem4";
			layoutControlItem4.Size=new System.Drawing.Size(119,26);
			layoutControlItem4.Text="layoutControlItem4";
			layoutControlItem4.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem4.TextToControlDistance=0;
			layoutControlItem4.TextVisible=false;
			layoutControlItem18.Control=chkBlockDirect;
			layoutControlItem18.CustomizationFormText="Block direction";
			layoutControlItem18.Location=new System.Drawing.Point(297,48);
			layoutControlItem18.Name="layoutControlItem18";
			layoutControlItem18.Size=new System.Drawing.Size(270,23);
			layoutControlItem18.Text="layoutControlItem18";
			layoutControlItem18.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem18.TextToControlDistance=0;
			layoutControlItem18.TextVisible=false;
			layoutControlItem30.Control=chkBxMapTo;
			layoutControlItem30.CustomizationFormText="Map to section";
			layoutControlItem30.Location=new System.Drawing.Point(0,71);
			layoutControlItem30.Name="layoutControlItem30";
			layoutControlItem30.Size=new System.Drawing.Size(231,113);
			layoutControlItem30.Text="Map to section";
			layoutControlItem30.TextLocation=DevExpress.Utils.Locations.Top;
			layoutControlItem30.TextSize=new System.Drawing.Size(170,13);
			LCgCondection.CustomizationFormText="Condituin Count";
			LCgCondection.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[4]
			{
				layoutControlItem5,
				layoutControlItem3,
				layoutControlItem15,
				layoutControlItem1
			});
			LCgCondection.Location=new System.Drawing.Point(0,184);
			LCgCondection.Name="LCgCondection";
			LCgCondection.Size=new System.Drawing.Size(231,139);
			LCgCondection.Text="Condition(s) Count";
			layoutControlItem5.Control=spinEdit4;
			layoutControlItem5.CustomizationFormText="Connectort";
			layoutControlItem5.Location=new System.Drawing.Point(0,48);
			layoutControlItem5.Name="layoutControlItem5";
			layoutControlItem5.Size=new System.Drawing.Size(207,24);
			layoutControlItem5.Text="Connectort";
			layoutControlItem5.TextAlignMode=DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			layoutControlItem5.TextSize=new System.Drawing.Size(45,13);
			layoutControlItem5.TextToControlDistance=5;
			layoutControlItem3.Control=spinEdit1;
			layoutControlItem3.CustomizationFormText="Counting Start";
			layoutControlItem3.Location=new System.Drawing.Point(0,24);
			layoutControlItem3.Name="layoutControlItem13";
			layoutControlItem3.Size=new System.Drawing.Size(207,24);
			layoutControlItem3.Text="Counting Start";
			layoutControlItem3.TextAlignMode=DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			layoutControlItem3.TextSize=new System.Drawing.Size(54,13);
			layoutControlItem3.TextToControlDistance=5;
			layoutControlItem15.Control=spinEdit3;
			layoutControlItem15.CustomizationFormText="control containing the cores to map to";
			layoutControlItem15.Location=new System.Drawing.Point(0,0);
			layoutControlItem15.Name="layoutControlItem15";
			layoutControlItem15.Size=new System.Drawing.Size(207,24);
			layoutControlItem15.Text="Condition(s) Count";
			layoutControlItem15.TextAlignMode=DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			layoutControlItem15.TextSize=new System.Drawing.Size(55,13);
			layoutControlItem15.TextToControlDistance=5;
			layoutControlItem1.Control=chkInsIfMore;
			layoutControlItem1.CustomizationFormText="Block with NEXT Connector";
			layoutControlItem1.Location=new System.Drawing.Point(0,72);
			layoutControlItem1.Name="layoutControlItem17";
			layoutControlItem1.Size=new System.Drawing.Size(207,23);
			layoutControlItem1.Text="Block with NEXT Connector";
			layoutControlItem1.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem1.TextToControlDistance=0;
			layoutControlItem1.TextVisible=false;
			lciSpinLenToler.Control=spinLenToler;
			lciSpinLenToler.CustomizationFormText="Length  tolerance";
			lciSpinLenToler.Location=new System.Drawing.Point(257,24);
			lciSpinLenToler.Name="lciSpinLenToler";
			lciSpinLenToler.Size=new System.Drawing.Size(310,24);
			lciSpinLenToler.Text="Length  tolerance";
			lciSpinLenToler.TextAlignMode=DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			lciSpinLenToler.TextSize=new System.Drawing.Size(114,13);
			lciSpinLenToler.TextToControlDistance=5;
			layoutControlItem8.Control=BtnCable;
			layoutControlItem8.CustomizationFormText="Start From Cable";
			layoutControlItem8.Location=new System.Drawing.Point(0,0);
			layoutControlItem8.Name="layoutControlItem8";
			layoutControlItem8.Size=new System.Drawing.Size(256,24);
			layoutControlItem8.Text="Start From Cable";
			layoutControlItem8.TextAlignMode=DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			layoutControlItem8.TextSize=new System.Drawing.Size(70,13);
			layoutControlItem8.TextToControlDistance=5;
			emptySpaceItem1.CustomizationFormText="emptySpaceItem1";
			emptySpaceItem1.Location=new System.Drawing.Point(249,0);
			emptySpaceItem1.Name="emptySpaceItem1";
			emptySpaceItem1.Size=new System.Drawing.Size(303,24);
			emptySpaceItem1.Text="emptySpaceItem1";
			emptySpaceItem1.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem31.Control=BtnChage;
			layoutControlItem31.CustomizationFormText="layoutControlItem31";
			layoutControlItem31.Location=new System.Drawing.Point(405,389);
			layoutControlItem31.Name="layoutControlItem31";
			layoutControlItem31.Size=new System.Drawing.Size(91,26);
			layoutControlItem31.Text="layoutControlItem31";
			layoutControlItem31.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem31.TextToControlDistance=0;
			layoutControlItem31.TextVisible=false;
			layoutControlItem12.Control=BtnAbort;
			layoutControlItem12.CustomizationFormText="layoutControlItem12";
			layoutControlItem12.Location=new System.Drawing.Point(496,389);
			layoutControlItem12.Name="layoutControlItem12";
			layoutControlItem12.Size=new System.Drawing.Size(95,26);
			layoutControlItem12.Text="layoutControlItem12";
			layoutControlItem12.TextSize=new System.Drawing.Size(0,0);
			layoutControlItem12.TextToControlDistance=0;
			layoutControlItem12.TextVisible=false;
			emptySpaceItem2.CustomizationFormText="emptySpaceItem2";
			emptySpaceItem2.Location=new System.Drawing.Point(0,369);
			emptySpaceItem2.Name="emptySpaceItem2";
			emptySpaceItem2.Size=new System.Drawing.Size(395,26);
			emptySpaceItem2.Text="emptySpaceItem2";
			emptySpaceItem2.TextSize=new System.Drawing.Size(0,0);
			lciProgressBar.Control=PrgBar;
			lciProgressBar.CustomizationFormText="Progress";
			lciProgressBar.Location=new System.Drawing.Point(0,369);
			lciProgressBar.Name="layoutControlItem34";
			lciProgressBar.Size=new System.Drawing.Size(591,20);
			lciProgressBar.Text="Progress";
			lciProgressBar.TextSize=new System.Drawing.Size(0,0);
			lciProgressBar.TextToControlDistance=0;
			lciProgressBar.TextVisible=false;
			AutoScaleDimensions=new System.Drawing.SizeF(6f,13f);
			AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			ClientSize=new System.Drawing.Size(611,435);
			Controls.Add(lcMain);
			Name="frmAutoBlock";
			StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			Text="frmAutoBlock";
			Load+=new System.EventHandler(frmAutoBlock_Load);
			((System.ComponentModel.ISupportInitialize)lcMain).EndInit();
			lcMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)chkInsIfMore.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)PrgBar.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)BtnCable.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinLenToler.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEdit4.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEdit1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEdit3.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chkBxMapTo.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chkBlockDirect.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEdit2.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkedListBoxControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)SetHopenCondTypecmbBx.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)listBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)listBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)lcgMain).EndInit();
			((System.ComponentModel.ISupportInitialize)lcTabs).EndInit();
			((System.ComponentModel.ISupportInitialize)lcTabPage1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem24).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem26).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
			((System.ComponentModel.ISupportInitialize)lciEnableLengthJ).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem29).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem9).EndInit();
			((System.ComponentModel.ISupportInitialize)LCgSettings).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem21).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem10).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem22).EndInit();
			((System.ComponentModel.ISupportInitialize)lciLegthFromJ2).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem18).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem30).EndInit();
			((System.ComponentModel.ISupportInitialize)LCgCondection).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)lciSpinLenToler).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem31).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)lciProgressBar).EndInit();
			ResumeLayout(false);
		}
	}
}
