/*
 * Builds a four-page wizard form: a page of editors bound to BindingSource1, with seven of them
 * hidden, then a page to pick, add and delete kits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.DAL;
using QWhale.Editor;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.DXErrorProvider;
using AldaVio.Common;

namespace AldaVio
{
    public partial class frmNewKit : XtraForm
    {
        /// <summary>
        /// Pages run in Pages.AddRange order, not Controls.Add order, so DefaultWizardPage3 comes
        /// before the completion page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewKit));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.WizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.WelcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.WizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this.DataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.ocboKitType = new DevExpress.XtraEditors.LookUpEdit();
            this.BindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.TextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.TextEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.TextEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.txtKitName = new DevExpress.XtraEditors.TextEdit();
            this.txtKitDescription = new DevExpress.XtraEditors.TextEdit();
            this.TextEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.TextEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.TextEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.TextEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.TextEdit8 = new DevExpress.XtraEditors.TextEdit();
            this.TextEdit9 = new DevExpress.XtraEditors.TextEdit();
            this.LayoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.kkCdwBuilderPageGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LayoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.CompletionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.DefaultWizardPage3 = new DevExpress.XtraWizard.WizardPage();
            this.LayoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.nbrMinNumberOfWires = new DevExpress.XtraEditors.SpinEdit();
            this.Panel1 = new DevExpress.XtraEditors.PanelControl();
            this.bbtCloseNewEquipmentPanel = new DevExpress.XtraEditors.SimpleButton();
            this.bbtDeleteKit = new DevExpress.XtraEditors.SimpleButton();
            this.bbtNewKit = new DevExpress.XtraEditors.SimpleButton();
            this.lstKits = new DevExpress.XtraEditors.ListBoxControl();
            this.ocboKit = new DevExpress.XtraEditors.LookUpEdit();
            this.BindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.LayoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LayoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.EmptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.LayoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.BindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.BindingSource5 = new System.Windows.Forms.BindingSource(this.components);
            this.BindingSource6 = new System.Windows.Forms.BindingSource(this.components);
            this.DxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.WizardControl1)).BeginInit();
            this.WizardControl1.SuspendLayout();
            this.WelcomeWizardPage1.SuspendLayout();
            this.WizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataLayoutControl1)).BeginInit();
            this.DataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ocboKitType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKitName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKitDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kkCdwBuilderPageGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem5)).BeginInit();
            this.DefaultWizardPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl1)).BeginInit();
            this.LayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbrMinNumberOfWires.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Panel1)).BeginInit();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstKits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocboKit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            //
            //WizardControl1
            //
            this.WizardControl1.Controls.Add(this.WelcomeWizardPage1);
            this.WizardControl1.Controls.Add(this.WizardPage1);
            this.WizardControl1.Controls.Add(this.CompletionWizardPage1);
            this.WizardControl1.Controls.Add(this.DefaultWizardPage3);
            this.WizardControl1.Name = "WizardControl1";
            this.WizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] { this.WelcomeWizardPage1, this.WizardPage1, this.DefaultWizardPage3, this.CompletionWizardPage1 });
            this.WizardControl1.Text = "مدیریت کیت ها";
            this.WizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.WizardControl1.Click += new System.EventHandler(this.WizardControl1_Click);
            //
            //WelcomeWizardPage1
            //
            this.WelcomeWizardPage1.Controls.Add(this.lblTitle);
            this.WelcomeWizardPage1.Name = "WelcomeWizardPage1";
            this.WelcomeWizardPage1.Size = new System.Drawing.Size(571, 187);
            this.WelcomeWizardPage1.Text = "WelcomeWizardPage1";
            //
            //lblTitle
            //
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(571, 187);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "لیست کیت های ثبت شده:";
            //
            //WizardPage1
            //
            this.WizardPage1.Controls.Add(this.DataLayoutControl1);
            this.WizardPage1.Name = "WizardPage1";
            this.WizardPage1.Size = new System.Drawing.Size(571, 187);
            //
            //DataLayoutControl1
            //
            this.DataLayoutControl1.Controls.Add(this.ocboKitType);
            this.DataLayoutControl1.Controls.Add(this.TextEdit1);
            this.DataLayoutControl1.Controls.Add(this.TextEdit2);
            this.DataLayoutControl1.Controls.Add(this.TextEdit3);
            this.DataLayoutControl1.Controls.Add(this.txtKitName);
            this.DataLayoutControl1.Controls.Add(this.txtKitDescription);
            this.DataLayoutControl1.Controls.Add(this.TextEdit4);
            this.DataLayoutControl1.Controls.Add(this.TextEdit5);
            this.DataLayoutControl1.Controls.Add(this.TextEdit6);
            this.DataLayoutControl1.Controls.Add(this.TextEdit7);
            this.DataLayoutControl1.Controls.Add(this.TextEdit8);
            this.DataLayoutControl1.Controls.Add(this.TextEdit9);
            this.DataLayoutControl1.DataSource = this.BindingSource1;
            this.DataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LayoutControlItem12,
            this.LayoutControlItem13,
            this.LayoutControlItem14,
            this.LayoutControlItem15,
            this.LayoutControlItem16,
            this.LayoutControlItem17,
            this.LayoutControlItem18});
            this.DataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.DataLayoutControl1.Name = "DataLayoutControl1";
            this.DataLayoutControl1.Root = this.kkCdwBuilderPageGroup;
            this.DataLayoutControl1.Size = new System.Drawing.Size(571, 187);
            this.DataLayoutControl1.TabIndex = 0;
            this.DataLayoutControl1.Text = "DataLayoutControl1";
            //
            //ocboKitType
            //
            this.ocboKitType.Location = new System.Drawing.Point(77, 7);
            this.ocboKitType.Name = "ocboKitType";
            this.ocboKitType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ocboKitType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Field1", "Field1", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Field2", "Field2", 82, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Field3", "Field3", 98, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Field4", "Field4", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.ocboKitType.Properties.DataSource = this.BindingSource2;
            this.ocboKitType.Properties.DisplayMember = "DisplayField";
            this.ocboKitType.Properties.ValueMember = "ValueField";
            this.ocboKitType.Size = new System.Drawing.Size(488, 20);
            this.ocboKitType.StyleController = this.DataLayoutControl1;
            this.ocboKitType.TabIndex = 15;
            this.ocboKitType.EditValueChanged += new System.EventHandler(this.ocboKitType_EditValueChanged);
            //
            //TextEdit1
            //
            this.TextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "Field1", true));
            this.TextEdit1.Location = new System.Drawing.Point(0, 0);
            this.TextEdit1.Name = "TextEdit1";
            this.TextEdit1.Size = new System.Drawing.Size(0, 20);
            this.TextEdit1.StyleController = this.DataLayoutControl1;
            this.TextEdit1.TabIndex = 4;
            //
            //TextEdit2
            //
            this.TextEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "Field2", true));
            this.TextEdit2.Location = new System.Drawing.Point(0, 0);
            this.TextEdit2.Name = "TextEdit2";
            this.TextEdit2.Size = new System.Drawing.Size(0, 20);
            this.TextEdit2.StyleController = this.DataLayoutControl1;
            this.TextEdit2.TabIndex = 5;
            //
            //TextEdit3
            //
            this.TextEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "Field3", true));
            this.TextEdit3.Location = new System.Drawing.Point(0, 0);
            this.TextEdit3.Name = "TextEdit3";
            this.TextEdit3.Size = new System.Drawing.Size(0, 20);
            this.TextEdit3.StyleController = this.DataLayoutControl1;
            this.TextEdit3.TabIndex = 6;
            //
            //txtKitName
            //
            this.txtKitName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "KitName", true));
            this.txtKitName.Location = new System.Drawing.Point(77, 38);
            this.txtKitName.Name = "txtKitName";
            this.txtKitName.Size = new System.Drawing.Size(203, 20);
            this.txtKitName.StyleController = this.DataLayoutControl1;
            this.txtKitName.TabIndex = 7;
            this.txtKitName.Validating += new System.ComponentModel.CancelEventHandler(this.txtKitName_Validating);
            //
            //txtKitDescription
            //
            this.txtKitDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "KitDescription", true));
            this.txtKitDescription.Location = new System.Drawing.Point(77, 69);
            this.txtKitDescription.Name = "txtKitDescription";
            this.txtKitDescription.Size = new System.Drawing.Size(488, 20);
            this.txtKitDescription.StyleController = this.DataLayoutControl1;
            this.txtKitDescription.TabIndex = 8;
            //
            //TextEdit4
            //
            this.TextEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "Field4", true));
            this.TextEdit4.Location = new System.Drawing.Point(361, 38);
            this.TextEdit4.Name = "TextEdit4";
            this.TextEdit4.Size = new System.Drawing.Size(204, 20);
            this.TextEdit4.StyleController = this.DataLayoutControl1;
            this.TextEdit4.TabIndex = 9;
            this.TextEdit4.Validating += new System.ComponentModel.CancelEventHandler(this.TextEdit4_Validating);
            //
            //TextEdit5
            //
            this.TextEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "Field5", true));
            this.TextEdit5.Location = new System.Drawing.Point(77, 100);
            this.TextEdit5.Name = "TextEdit5";
            this.TextEdit5.Size = new System.Drawing.Size(488, 20);
            this.TextEdit5.StyleController = this.DataLayoutControl1;
            this.TextEdit5.TabIndex = 10;
            this.TextEdit5.Validating += new System.ComponentModel.CancelEventHandler(this.TextEdit5_Validating);
            //
            //TextEdit6
            //
            this.TextEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "Field6", true));
            this.TextEdit6.Location = new System.Drawing.Point(0, 0);
            this.TextEdit6.Name = "TextEdit6";
            this.TextEdit6.Size = new System.Drawing.Size(0, 20);
            this.TextEdit6.StyleController = this.DataLayoutControl1;
            this.TextEdit6.TabIndex = 11;
            //
            //TextEdit7
            //
            this.TextEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "Field7", true));
            this.TextEdit7.Location = new System.Drawing.Point(0, 0);
            this.TextEdit7.Name = "TextEdit7";
            this.TextEdit7.Size = new System.Drawing.Size(0, 20);
            this.TextEdit7.StyleController = this.DataLayoutControl1;
            this.TextEdit7.TabIndex = 12;
            //
            //TextEdit8
            //
            this.TextEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "Field8", true));
            this.TextEdit8.Location = new System.Drawing.Point(0, 0);
            this.TextEdit8.Name = "TextEdit8";
            this.TextEdit8.Size = new System.Drawing.Size(0, 20);
            this.TextEdit8.StyleController = this.DataLayoutControl1;
            this.TextEdit8.TabIndex = 13;
            //
            //TextEdit9
            //
            this.TextEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BindingSource1, "Field9", true));
            this.TextEdit9.Location = new System.Drawing.Point(0, 0);
            this.TextEdit9.Name = "TextEdit9";
            this.TextEdit9.Size = new System.Drawing.Size(0, 20);
            this.TextEdit9.StyleController = this.DataLayoutControl1;
            this.TextEdit9.TabIndex = 14;
            //
            //LayoutControlItem12
            //
            this.LayoutControlItem12.Control = this.TextEdit1;
            this.LayoutControlItem12.CustomizationFormText = "LayoutControlItem12";
            this.LayoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItem12.Name = "LayoutControlItem12";
            this.LayoutControlItem12.Size = new System.Drawing.Size(0, 0);
            this.LayoutControlItem12.Text = "LayoutControlItem12";
            this.LayoutControlItem12.TextLocation = Locations.Left;
            this.LayoutControlItem12.TextSize = new System.Drawing.Size(50, 20);
            //
            //LayoutControlItem13
            //
            this.LayoutControlItem13.Control = this.TextEdit2;
            this.LayoutControlItem13.CustomizationFormText = "LayoutControlItem13";
            this.LayoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItem13.Name = "LayoutControlItem13";
            this.LayoutControlItem13.Size = new System.Drawing.Size(0, 0);
            this.LayoutControlItem13.Text = "LayoutControlItem13";
            this.LayoutControlItem13.TextLocation = Locations.Left;
            this.LayoutControlItem13.TextSize = new System.Drawing.Size(50, 20);
            //
            //LayoutControlItem14
            //
            this.LayoutControlItem14.Control = this.TextEdit3;
            this.LayoutControlItem14.CustomizationFormText = "LayoutControlItem14";
            this.LayoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItem14.Name = "LayoutControlItem14";
            this.LayoutControlItem14.Size = new System.Drawing.Size(0, 0);
            this.LayoutControlItem14.Text = "LayoutControlItem14";
            this.LayoutControlItem14.TextLocation = Locations.Left;
            this.LayoutControlItem14.TextSize = new System.Drawing.Size(50, 20);
            //
            //LayoutControlItem15
            //
            this.LayoutControlItem15.Control = this.TextEdit6;
            this.LayoutControlItem15.CustomizationFormText = "LayoutControlItem15";
            this.LayoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItem15.Name = "LayoutControlItem15";
            this.LayoutControlItem15.Size = new System.Drawing.Size(0, 0);
            this.LayoutControlItem15.Text = "LayoutControlItem15";
            this.LayoutControlItem15.TextLocation = Locations.Left;
            this.LayoutControlItem15.TextSize = new System.Drawing.Size(50, 20);
            //
            //LayoutControlItem16
            //
            this.LayoutControlItem16.Control = this.TextEdit7;
            this.LayoutControlItem16.CustomizationFormText = "LayoutControlItem16";
            this.LayoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItem16.Name = "LayoutControlItem16";
            this.LayoutControlItem16.Size = new System.Drawing.Size(0, 0);
            this.LayoutControlItem16.Text = "LayoutControlItem16";
            this.LayoutControlItem16.TextLocation = Locations.Left;
            this.LayoutControlItem16.TextSize = new System.Drawing.Size(50, 20);
            //
            //LayoutControlItem17
            //
            this.LayoutControlItem17.Control = this.TextEdit8;
            this.LayoutControlItem17.CustomizationFormText = "LayoutControlItem17";
            this.LayoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItem17.Name = "LayoutControlItem17";
            this.LayoutControlItem17.Size = new System.Drawing.Size(0, 0);
            this.LayoutControlItem17.Text = "LayoutControlItem17";
            this.LayoutControlItem17.TextLocation = Locations.Left;
            this.LayoutControlItem17.TextSize = new System.Drawing.Size(50, 20);
            //
            //LayoutControlItem18
            //
            this.LayoutControlItem18.Control = this.TextEdit9;
            this.LayoutControlItem18.CustomizationFormText = "LayoutControlItem18";
            this.LayoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItem18.Name = "LayoutControlItem18";
            this.LayoutControlItem18.Size = new System.Drawing.Size(0, 0);
            this.LayoutControlItem18.Text = "LayoutControlItem18";
            this.LayoutControlItem18.TextLocation = Locations.Left;
            this.LayoutControlItem18.TextSize = new System.Drawing.Size(50, 20);
            //
            //kkCdwBuilderPageGroup
            //
            this.kkCdwBuilderPageGroup.CustomizationFormText = "kkCdwBuilderPageGroup";
            this.kkCdwBuilderPageGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LayoutControlItem3,
            this.LayoutControlItem6,
            this.LayoutControlItem9,
            this.LayoutControlItem8,
            this.LayoutControlItem5});
            this.kkCdwBuilderPageGroup.Location = new System.Drawing.Point(0, 0);
            this.kkCdwBuilderPageGroup.Name = "kkCdwBuilderPageGroup";
            this.kkCdwBuilderPageGroup.Size = new System.Drawing.Size(571, 187);
            this.kkCdwBuilderPageGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.kkCdwBuilderPageGroup.Text = "kkCdwBuilderPageGroup";
            this.kkCdwBuilderPageGroup.TextVisible = false;
            //
            //LayoutControlItem3
            //
            this.LayoutControlItem3.Control = this.txtKitName;
            this.LayoutControlItem3.CustomizationFormText = "LayoutControlItem3";
            this.LayoutControlItem3.Location = new System.Drawing.Point(0, 31);
            this.LayoutControlItem3.Name = "LayoutControlItem3";
            this.LayoutControlItem3.Size = new System.Drawing.Size(284, 31);
            this.LayoutControlItem3.Text = "LayoutControlItem3";
            this.LayoutControlItem3.TextLocation = Locations.Left;
            this.LayoutControlItem3.TextSize = new System.Drawing.Size(65, 20);
            //
            //LayoutControlItem6
            //
            this.LayoutControlItem6.Control = this.txtKitDescription;
            this.LayoutControlItem6.CustomizationFormText = "شرح کیت";
            this.LayoutControlItem6.Location = new System.Drawing.Point(0, 62);
            this.LayoutControlItem6.Name = "LayoutControlItem6";
            this.LayoutControlItem6.Size = new System.Drawing.Size(569, 31);
            this.LayoutControlItem6.Text = "شرح کیت";
            this.LayoutControlItem6.TextLocation = Locations.Left;
            this.LayoutControlItem6.TextSize = new System.Drawing.Size(65, 20);
            //
            //LayoutControlItem9
            //
            this.LayoutControlItem9.Control = this.TextEdit5;
            this.LayoutControlItem9.CustomizationFormText = "LayoutControlItem9";
            this.LayoutControlItem9.Location = new System.Drawing.Point(0, 93);
            this.LayoutControlItem9.Name = "LayoutControlItem9";
            this.LayoutControlItem9.Size = new System.Drawing.Size(569, 92);
            this.LayoutControlItem9.Text = "LayoutControlItem9";
            this.LayoutControlItem9.TextLocation = Locations.Left;
            this.LayoutControlItem9.TextSize = new System.Drawing.Size(65, 20);
            //
            //LayoutControlItem8
            //
            this.LayoutControlItem8.Control = this.TextEdit4;
            this.LayoutControlItem8.CustomizationFormText = "LayoutControlItem8";
            this.LayoutControlItem8.Location = new System.Drawing.Point(284, 31);
            this.LayoutControlItem8.Name = "LayoutControlItem8";
            this.LayoutControlItem8.Size = new System.Drawing.Size(285, 31);
            this.LayoutControlItem8.Text = "LayoutControlItem8";
            this.LayoutControlItem8.TextLocation = Locations.Left;
            this.LayoutControlItem8.TextSize = new System.Drawing.Size(65, 20);
            //
            //LayoutControlItem5
            //
            this.LayoutControlItem5.Control = this.ocboKitType;
            this.LayoutControlItem5.CustomizationFormText = "نوع کیت :";
            this.LayoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItem5.Name = "LayoutControlItem5";
            this.LayoutControlItem5.Size = new System.Drawing.Size(569, 31);
            this.LayoutControlItem5.Text = "نوع کیت :";
            this.LayoutControlItem5.TextLocation = Locations.Left;
            this.LayoutControlItem5.TextSize = new System.Drawing.Size(65, 20);
            //
            //CompletionWizardPage1
            //
            this.CompletionWizardPage1.Name = "CompletionWizardPage1";
            this.CompletionWizardPage1.Size = new System.Drawing.Size(571, 187);
            //
            //DefaultWizardPage3
            //
            this.DefaultWizardPage3.Controls.Add(this.LayoutControl1);
            this.DefaultWizardPage3.Name = "DefaultWizardPage3";
            this.DefaultWizardPage3.Size = new System.Drawing.Size(571, 187);
            //
            //LayoutControl1
            //
            this.LayoutControl1.Controls.Add(this.nbrMinNumberOfWires);
            this.LayoutControl1.Controls.Add(this.Panel1);
            this.LayoutControl1.Controls.Add(this.lstKits);
            this.LayoutControl1.Controls.Add(this.ocboKit);
            this.LayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.LayoutControl1.Name = "LayoutControl1";
            this.LayoutControl1.Root = this.LayoutControlGroup1;
            this.LayoutControl1.Size = new System.Drawing.Size(571, 187);
            this.LayoutControl1.TabIndex = 0;
            this.LayoutControl1.Text = "LayoutControl1";
            //
            //nbrMinNumberOfWires
            //
            this.nbrMinNumberOfWires.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.nbrMinNumberOfWires.Location = new System.Drawing.Point(62, 38);
            this.nbrMinNumberOfWires.Name = "nbrMinNumberOfWires";
            this.nbrMinNumberOfWires.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nbrMinNumberOfWires.Size = new System.Drawing.Size(156, 20);
            this.nbrMinNumberOfWires.StyleController = this.LayoutControl1;
            this.nbrMinNumberOfWires.TabIndex = 8;
            //
            //Panel1
            //
            this.Panel1.Controls.Add(this.bbtCloseNewEquipmentPanel);
            this.Panel1.Controls.Add(this.bbtDeleteKit);
            this.Panel1.Controls.Add(this.bbtNewKit);
            this.Panel1.Location = new System.Drawing.Point(229, 7);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(100, 109);
            this.Panel1.TabIndex = 7;
            //
            //bbtCloseNewEquipmentPanel
            //
            this.bbtCloseNewEquipmentPanel.Location = new System.Drawing.Point(6, 81);
            this.bbtCloseNewEquipmentPanel.Name = "bbtCloseNewEquipmentPanel";
            this.bbtCloseNewEquipmentPanel.Size = new System.Drawing.Size(89, 23);
            this.bbtCloseNewEquipmentPanel.TabIndex = 2;
            this.bbtCloseNewEquipmentPanel.Text = "بستن پنجره";
            this.bbtCloseNewEquipmentPanel.Click += new System.EventHandler(this.bbtCloseNewEquipmentPanel_Click);
            //
            //bbtDeleteKit
            //
            this.bbtDeleteKit.Location = new System.Drawing.Point(6, 43);
            this.bbtDeleteKit.Name = "bbtDeleteKit";
            this.bbtDeleteKit.Size = new System.Drawing.Size(89, 23);
            this.bbtDeleteKit.TabIndex = 1;
            this.bbtDeleteKit.Text = "حذف کیت";
            this.bbtDeleteKit.Click += new System.EventHandler(this.bbtDeleteKit_Click);
            //
            //bbtNewKit
            //
            this.bbtNewKit.Location = new System.Drawing.Point(6, 5);
            this.bbtNewKit.Name = "bbtNewKit";
            this.bbtNewKit.Size = new System.Drawing.Size(89, 23);
            this.bbtNewKit.TabIndex = 0;
            this.bbtNewKit.Text = "کیت جدید";
            this.bbtNewKit.Click += new System.EventHandler(this.bbtNewKit_Click);
            //
            //lstKits
            //
            this.lstKits.Location = new System.Drawing.Point(340, 7);
            this.lstKits.Name = "lstKits";
            this.lstKits.Size = new System.Drawing.Size(225, 174);
            this.lstKits.StyleController = this.LayoutControl1;
            this.lstKits.TabIndex = 6;
            //
            //ocboKit
            //
            this.ocboKit.Location = new System.Drawing.Point(62, 7);
            this.ocboKit.Name = "ocboKit";
            toolTipTitleItem3.Text = "toolTipTitleItem3";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "toolTipItem1";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem1);
            this.ocboKit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "Button1", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, superToolTip2)});
            this.ocboKit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Field1", "Field1", 83, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Field2", "Field2", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Field3", "Field3", 67, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Field4", "Field4", 109, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Field5", "Field5", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.ocboKit.Properties.DataSource = this.BindingSource3;
            this.ocboKit.Properties.DisplayMember = "DisplayField";
            this.ocboKit.Properties.ValueMember = "ValueField";
            this.ocboKit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ocboKit_ButtonClick);
            this.ocboKit.Size = new System.Drawing.Size(156, 20);
            this.ocboKit.StyleController = this.LayoutControl1;
            this.ocboKit.TabIndex = 4;
            this.ocboKit.EditValueChanged += new System.EventHandler(this.ocboKit_EditValueChanged);
            //
            //BindingSource3
            //
            this.BindingSource3.DataSource = typeof(AldaVio.DAL.Kit);
            //
            //LayoutControlGroup1
            //
            this.LayoutControlGroup1.CustomizationFormText = "LayoutControlGroup1";
            this.LayoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LayoutControlItem10,
            this.LayoutControlItem11,
            this.LayoutControlItem2,
            this.EmptySpaceItem1,
            this.LayoutControlItem7});
            this.LayoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlGroup1.Name = "LayoutControlGroup1";
            this.LayoutControlGroup1.Size = new System.Drawing.Size(571, 187);
            this.LayoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.LayoutControlGroup1.Text = "LayoutControlGroup1";
            this.LayoutControlGroup1.TextVisible = false;
            //
            //LayoutControlItem10
            //
            this.LayoutControlItem10.Control = this.ocboKit;
            this.LayoutControlItem10.CustomizationFormText = "LayoutControlItem10";
            this.LayoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.LayoutControlItem10.Name = "LayoutControlItem10";
            this.LayoutControlItem10.Size = new System.Drawing.Size(222, 31);
            this.LayoutControlItem10.Text = "LayoutControlItem10";
            this.LayoutControlItem10.TextLocation = Locations.Left;
            this.LayoutControlItem10.TextSize = new System.Drawing.Size(50, 20);
            //
            //LayoutControlItem11
            //
            this.LayoutControlItem11.Control = this.lstKits;
            this.LayoutControlItem11.CustomizationFormText = "LayoutControlItem11";
            this.LayoutControlItem11.Location = new System.Drawing.Point(333, 0);
            this.LayoutControlItem11.Name = "LayoutControlItem11";
            this.LayoutControlItem11.Size = new System.Drawing.Size(236, 185);
            this.LayoutControlItem11.Text = "LayoutControlItem11";
            this.LayoutControlItem11.TextLocation = Locations.Left;
            this.LayoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutControlItem11.TextToControlDistance = 0;
            this.LayoutControlItem11.TextVisible = false;
            //
            //LayoutControlItem2
            //
            this.LayoutControlItem2.Control = this.Panel1;
            this.LayoutControlItem2.CustomizationFormText = "LayoutControlItem2";
            this.LayoutControlItem2.Location = new System.Drawing.Point(222, 0);
            this.LayoutControlItem2.Name = "LayoutControlItem2";
            this.LayoutControlItem2.Size = new System.Drawing.Size(111, 120);
            this.LayoutControlItem2.Text = "LayoutControlItem2";
            this.LayoutControlItem2.TextLocation = Locations.Left;
            this.LayoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutControlItem2.TextToControlDistance = 0;
            this.LayoutControlItem2.TextVisible = false;
            //
            //EmptySpaceItem1
            //
            this.EmptySpaceItem1.CustomizationFormText = "EmptySpaceItem1";
            this.EmptySpaceItem1.Location = new System.Drawing.Point(222, 120);
            this.EmptySpaceItem1.Name = "EmptySpaceItem1";
            this.EmptySpaceItem1.Size = new System.Drawing.Size(111, 65);
            this.EmptySpaceItem1.Text = "EmptySpaceItem1";
            this.EmptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            //
            //LayoutControlItem7
            //
            this.LayoutControlItem7.Control = this.nbrMinNumberOfWires;
            this.LayoutControlItem7.CustomizationFormText = "حداقل تعداد سیمهای داخل کیت :";
            this.LayoutControlItem7.Location = new System.Drawing.Point(0, 31);
            this.LayoutControlItem7.Name = "LayoutControlItem7";
            this.LayoutControlItem7.Size = new System.Drawing.Size(222, 154);
            this.LayoutControlItem7.Text = "حداقل تعداد سیمهای داخل کیت :";
            this.LayoutControlItem7.TextLocation = Locations.Left;
            this.LayoutControlItem7.TextSize = new System.Drawing.Size(50, 20);
            //
            //BindingSource4
            //
            this.BindingSource4.DataSource = typeof(AldaVio.DAL.Kit);
            //
            //BindingSource5
            //
            this.BindingSource5.DataSource = typeof(KitTypeList);
            //
            //BindingSource6
            //
            this.BindingSource6.DataMember = "Items";
            this.BindingSource6.DataSource = this.BindingSource5;
            //
            //DxErrorProvider1
            //
            this.DxErrorProvider1.ContainerControl = this;
            //
            //frmNewKit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 349);
            this.Controls.Add(this.WizardControl1);
            this.Name = "frmNewKit";
            this.Text = "frmNewKit";
            this.Load += new System.EventHandler(this.frmNewKit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.WizardControl1)).EndInit();
            this.WizardControl1.ResumeLayout(false);
            this.WelcomeWizardPage1.ResumeLayout(false);
            this.WizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataLayoutControl1)).EndInit();
            this.DataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ocboKitType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKitName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKitDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kkCdwBuilderPageGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem5)).EndInit();
            this.DefaultWizardPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl1)).EndInit();
            this.LayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nbrMinNumberOfWires.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Panel1)).EndInit();
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstKits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocboKit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
