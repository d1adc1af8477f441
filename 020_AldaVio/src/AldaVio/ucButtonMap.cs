/*
 * Lets the user assign signal/entity types to ten caption slots and keeps the assignment as one
 * comma-separated per-user setting. Initialize must run first: it loads and sorts the workspace's
 * global signal types, binds them to the list, reads the saved setting and spreads its fields over
 * the ten buttons' captions. Clicking any button while a list entry is selected copies that
 * entry's text into the button's caption. It then rebuilds the whole setting from all ten captions
 * and calls the owner form's LoadTextInformation. LoadTextInformation and GetExtraEntitySettings
 * use the same slot order, so each caption comes back to its own button on the next load.
 */
namespace AldaVio
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;

	/// <summary>
	/// The button captions are the data here: each of the ten buttons is a slot, and its caption is
	/// the value that gets stored.
	/// </summary>
	public class ucButtonMap : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owns the two binding sources and the image collection, so Dispose releases them along
		/// with the control.
		/// </summary>
		private IContainer components;

		#region Controls
		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem svgIconLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem okLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem helpLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem clearLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem libraryLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem extraEntitiesLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem textLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem text2LayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem text3LayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem text4LayoutControlItem;
  		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Handlers copy its Text, the selected entry's displayed text, into the clicked button's
        /// caption.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl LstClasses;
		private DevExpress.XtraEditors.SimpleButton BtnOk;
		private DevExpress.XtraEditors.SimpleButton BtnHelp;
		private DevExpress.XtraEditors.SimpleButton BtnCancel;
		private DevExpress.XtraEditors.SimpleButton BtnClear;
		private DevExpress.XtraEditors.SimpleButton BtnLibrary;
		private DevExpress.XtraEditors.SimpleButton BtnExtraEntities;
        private DevExpress.XtraEditors.SimpleButton BtnText;
        private DevExpress.XtraEditors.SimpleButton BtnText2;
        private DevExpress.XtraEditors.SimpleButton BtnText3;
        private DevExpress.XtraEditors.SimpleButton BtnText4;

		/// <summary>
		/// Set by Initialize and used only there to reach the global signal type collection.
		/// </summary>
		private Workspace Workspace;

		private BindingSource signalTypesCollectionBindingSource;
		private BindingSource bindingSource;

        /// <summary>
        /// Gets a LoadTextInformation call after every saved change. It stays null until Initialize
        /// runs, so a click with a selection before then fails on that call.
        /// </summary>
        private frmEquipmentLibrary OwnerForm;
        /// <summary>
        /// Holds the setting string as read in Initialize. Handlers never update it; they rebuild
        /// the string from the captions instead.
        /// </summary>
        private string ExtraEntityInformation;
		#endregion
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// Builds two columns: the type list fills the left item (119×244), and the ten buttons
		/// stack in the right column in 24-pixel steps. A button's slot index times 24 gives its
		/// layout Y; for example, BtnLibrary in slot 5 sits at 120 and BtnCancel in slot 9 at 216.
		/// The captions set here are placeholders that LoadTextInformation replaces once Initialize
		/// runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucButtonMap));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.LstClasses = new DevExpress.XtraEditors.ListBoxControl();
            this.signalTypesCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BtnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.BtnLibrary = new DevExpress.XtraEditors.SimpleButton();
            this.BtnText = new DevExpress.XtraEditors.SimpleButton();
            this.BtnText2 = new DevExpress.XtraEditors.SimpleButton();
            this.BtnText3 = new DevExpress.XtraEditors.SimpleButton();
            this.BtnText4 = new DevExpress.XtraEditors.SimpleButton();
            this.BtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.BtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.BtnClear = new DevExpress.XtraEditors.SimpleButton();
            this.BtnExtraEntities = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.svgIconLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.libraryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.textLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.text2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.text3LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.text4LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.helpLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.clearLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.extraEntitiesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LstClasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signalTypesCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgIconLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.libraryLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text2LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text3LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text4LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraEntitiesLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.LstClasses);
            this.layoutControl1.Controls.Add(this.BtnCancel);
            this.layoutControl1.Controls.Add(this.BtnHelp);
            this.layoutControl1.Controls.Add(this.BtnClear);
            this.layoutControl1.Controls.Add(this.BtnExtraEntities);
            this.layoutControl1.Controls.Add(this.BtnLibrary);
            this.layoutControl1.Controls.Add(this.BtnText2);
            this.layoutControl1.Controls.Add(this.BtnText4);
            this.layoutControl1.Controls.Add(this.BtnText);
            this.layoutControl1.Controls.Add(this.BtnText3);
            this.layoutControl1.Controls.Add(this.BtnOk);
            this.layoutControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(244, 292);
            this.layoutControl1.TabIndex = 7;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // LstClasses
            // 
            this.LstClasses.DataSource = this.signalTypesCollectionBindingSource;
            this.LstClasses.DisplayMember = "name";
            this.LstClasses.Location = new System.Drawing.Point(16, 36);
            this.LstClasses.Name = "LstClasses";
            this.LstClasses.Size = new System.Drawing.Size(115, 240);
            this.LstClasses.StyleController = this.layoutControl1;
            this.LstClasses.TabIndex = 15;
            this.LstClasses.ValueMember = "classname";
            // 
            // signalTypesCollectionBindingSource
            // 
            this.signalTypesCollectionBindingSource.DataMember = "GlobalSignalTypesCollection";
            this.signalTypesCollectionBindingSource.DataSource = this.bindingSource;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(DataAccess);
            // 
            // BtnHelp
            // 
            this.BtnHelp.Location = new System.Drawing.Point(138, 227);
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.Size = new System.Drawing.Size(87, 22);
            this.BtnHelp.StyleController = this.layoutControl1;
            this.BtnHelp.TabIndex = 12;
            this.BtnHelp.Text = "Help";
            this.BtnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
            // 
            // BtnLibrary
            // 
            this.BtnLibrary.Location = new System.Drawing.Point(138, 155);
            this.BtnLibrary.Name = "BtnLibrary";
            this.BtnLibrary.Size = new System.Drawing.Size(87, 22);
            this.BtnLibrary.StyleController = this.layoutControl1;
            this.BtnLibrary.TabIndex = 9;
            this.BtnLibrary.Text = "Browse";
            this.BtnLibrary.Click += new System.EventHandler(this.LoadDataCommand);
            // 
            // BtnText
            // 
            this.BtnText.Location = new System.Drawing.Point(138, 83);
            this.BtnText.Name = "BtnText";
            this.BtnText.Size = new System.Drawing.Size(87, 22);
            this.BtnText.StyleController = this.layoutControl1;
            this.BtnText.TabIndex = 6;
            this.BtnText.Text = "Set";
            this.BtnText.Click += new System.EventHandler(this.BtnText_Click);
            // 
            // BtnText2
            // 
            this.BtnText2.Location = new System.Drawing.Point(138, 131);
            this.BtnText2.Name = "BtnText2";
            this.BtnText2.Size = new System.Drawing.Size(87, 22);
            this.BtnText2.StyleController = this.layoutControl1;
            this.BtnText2.TabIndex = 8;
            this.BtnText2.Text = "Set";
            this.BtnText2.Click += new System.EventHandler(this.BtnText2_Click);
            // 
            // BtnText3
            // 
            this.BtnText3.Location = new System.Drawing.Point(138, 59);
            this.BtnText3.Name = "BtnText3";
            this.BtnText3.Size = new System.Drawing.Size(87, 22);
            this.BtnText3.StyleController = this.layoutControl1;
            this.BtnText3.TabIndex = 5;
            this.BtnText3.Text = "Set";
            this.BtnText3.Click += new System.EventHandler(this.BtnText_Click3);
            // 
            // BtnText4
            // 
            this.BtnText4.Location = new System.Drawing.Point(138, 107);
            this.BtnText4.Name = "BtnText4";
            this.BtnText4.Size = new System.Drawing.Size(87, 22);
            this.BtnText4.StyleController = this.layoutControl1;
            this.BtnText4.TabIndex = 7;
            this.BtnText4.Text = "Set";
            this.BtnText4.Click += new System.EventHandler(this.BtnText4_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(138, 251);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(87, 22);
            this.BtnCancel.StyleController = this.layoutControl1;
            this.BtnCancel.TabIndex = 13;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(138, 35);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(87, 22);
            this.BtnOk.StyleController = this.layoutControl1;
            this.BtnOk.TabIndex = 4;
            this.BtnOk.Text = "Ok";
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.Location = new System.Drawing.Point(138, 203);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(87, 22);
            this.BtnClear.StyleController = this.layoutControl1;
            this.BtnClear.TabIndex = 11;
            this.BtnClear.Text = "Clear";
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // BtnExtraEntities
            // 
            this.BtnExtraEntities.Location = new System.Drawing.Point(138, 179);
            this.BtnExtraEntities.Name = "BtnExtraEntities";
            this.BtnExtraEntities.Size = new System.Drawing.Size(87, 22);
            this.BtnExtraEntities.StyleController = this.layoutControl1;
            this.BtnExtraEntities.TabIndex = 10;
            this.BtnExtraEntities.Text = "Extra Entities";
            this.BtnExtraEntities.Click += new System.EventHandler(this.BtnExtraEntities_Click);
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {this.layoutControlGroup1});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(244, 292);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {this.cancelLayoutControlItem, this.helpLayoutControlItem, this.clearLayoutControlItem, this.extraEntitiesLayoutControlItem, this.libraryLayoutControlItem, this.text2LayoutControlItem, this.text4LayoutControlItem, this.textLayoutControlItem, this.text3LayoutControlItem, this.okLayoutControlItem, this.svgIconLayoutControlItem});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(232, 280);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            // 
            // svgIconLayoutControlItem
            // 
            this.svgIconLayoutControlItem.Control = this.LstClasses;
            this.svgIconLayoutControlItem.CustomizationFormText = "svgIconLayoutControlItem";
            this.svgIconLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.svgIconLayoutControlItem.Name = "svgIconLayoutControlItem";
            this.svgIconLayoutControlItem.Size = new System.Drawing.Size(119, 244);
            this.svgIconLayoutControlItem.Text = "svgIconLayoutControlItem";
            this.svgIconLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.svgIconLayoutControlItem.TextToControlDistance = 0;
            this.svgIconLayoutControlItem.TextVisible = false;
            // 
            // okLayoutControlItem
            // 
            this.okLayoutControlItem.Control = this.BtnOk;
            this.okLayoutControlItem.CustomizationFormText = "okLayoutControlItem";
            this.okLayoutControlItem.Location = new System.Drawing.Point(119, 0);
            this.okLayoutControlItem.Name = "okLayoutControlItem";
            this.okLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.okLayoutControlItem.Size = new System.Drawing.Size(97, 24);
            this.okLayoutControlItem.Text = "okLayoutControlItem";
            this.okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.okLayoutControlItem.TextToControlDistance = 0;
            this.okLayoutControlItem.TextVisible = false;
            // 
            // libraryLayoutControlItem
            // 
            this.libraryLayoutControlItem.Control = this.BtnLibrary;
            this.libraryLayoutControlItem.CustomizationFormText = "libraryLayoutControlItem";
            this.libraryLayoutControlItem.Location = new System.Drawing.Point(119, 120);
            this.libraryLayoutControlItem.Name = "libraryLayoutControlItem";
            this.libraryLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.libraryLayoutControlItem.Size = new System.Drawing.Size(97, 24);
            this.libraryLayoutControlItem.Text = "libraryLayoutControlItem";
            this.libraryLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.libraryLayoutControlItem.TextToControlDistance = 0;
            this.libraryLayoutControlItem.TextVisible = false;
            // 
            // textLayoutControlItem
            // 
            this.textLayoutControlItem.Control = this.BtnText;
            this.textLayoutControlItem.CustomizationFormText = "textLayoutControlItem";
            this.textLayoutControlItem.Location = new System.Drawing.Point(119, 48);
            this.textLayoutControlItem.Name = "textLayoutControlItem";
            this.textLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.textLayoutControlItem.Size = new System.Drawing.Size(97, 24);
            this.textLayoutControlItem.Text = "textLayoutControlItem";
            this.textLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.textLayoutControlItem.TextToControlDistance = 0;
            this.textLayoutControlItem.TextVisible = false;
            // 
            // text2LayoutControlItem
            // 
            this.text2LayoutControlItem.Control = this.BtnText2;
            this.text2LayoutControlItem.CustomizationFormText = "text2LayoutControlItem";
            this.text2LayoutControlItem.Location = new System.Drawing.Point(119, 96);
            this.text2LayoutControlItem.Name = "text2LayoutControlItem";
            this.text2LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.text2LayoutControlItem.Size = new System.Drawing.Size(97, 24);
            this.text2LayoutControlItem.Text = "text2LayoutControlItem";
            this.text2LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.text2LayoutControlItem.TextToControlDistance = 0;
            this.text2LayoutControlItem.TextVisible = false;
            // 
            // text3LayoutControlItem
            // 
            this.text3LayoutControlItem.Control = this.BtnText3;
            this.text3LayoutControlItem.CustomizationFormText = "text3LayoutControlItem";
            this.text3LayoutControlItem.Location = new System.Drawing.Point(119, 24);
            this.text3LayoutControlItem.Name = "text3LayoutControlItem";
            this.text3LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.text3LayoutControlItem.Size = new System.Drawing.Size(97, 24);
            this.text3LayoutControlItem.Text = "text3LayoutControlItem";
            this.text3LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.text3LayoutControlItem.TextToControlDistance = 0;
            this.text3LayoutControlItem.TextVisible = false;
            // 
            // text4LayoutControlItem
            // 
            this.text4LayoutControlItem.Control = this.BtnText4;
            this.text4LayoutControlItem.CustomizationFormText = "text4LayoutControlItem";
            this.text4LayoutControlItem.Location = new System.Drawing.Point(119, 72);
            this.text4LayoutControlItem.Name = "text4LayoutControlItem";
            this.text4LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.text4LayoutControlItem.Size = new System.Drawing.Size(97, 24);
            this.text4LayoutControlItem.Text = "text4LayoutControlItem";
            this.text4LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.text4LayoutControlItem.TextToControlDistance = 0;
            this.text4LayoutControlItem.TextVisible = false;
            // 
            // helpLayoutControlItem
            // 
            this.helpLayoutControlItem.Control = this.BtnHelp;
            this.helpLayoutControlItem.CustomizationFormText = "helpLayoutControlItem";
            this.helpLayoutControlItem.Location = new System.Drawing.Point(119, 192);
            this.helpLayoutControlItem.Name = "helpLayoutControlItem";
            this.helpLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.helpLayoutControlItem.Size = new System.Drawing.Size(97, 24);
            this.helpLayoutControlItem.Text = "helpLayoutControlItem";
            this.helpLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.helpLayoutControlItem.TextToControlDistance = 0;
            this.helpLayoutControlItem.TextVisible = false;
            // 
            // cancelLayoutControlItem
            // 
            this.cancelLayoutControlItem.Control = this.BtnCancel;
            this.cancelLayoutControlItem.CustomizationFormText = "cancelLayoutControlItem";
            this.cancelLayoutControlItem.Location = new System.Drawing.Point(119, 216);
            this.cancelLayoutControlItem.Name = "cancelLayoutControlItem";
            this.cancelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.cancelLayoutControlItem.Size = new System.Drawing.Size(97, 28);
            this.cancelLayoutControlItem.Text = "cancelLayoutControlItem";
            this.cancelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelLayoutControlItem.TextToControlDistance = 0;
            this.cancelLayoutControlItem.TextVisible = false;
            // 
            // clearLayoutControlItem
            // 
            this.clearLayoutControlItem.Control = this.BtnClear;
            this.clearLayoutControlItem.CustomizationFormText = "clearLayoutControlItem";
            this.clearLayoutControlItem.Location = new System.Drawing.Point(119, 168);
            this.clearLayoutControlItem.Name = "clearLayoutControlItem";
            this.clearLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.clearLayoutControlItem.Size = new System.Drawing.Size(97, 24);
            this.clearLayoutControlItem.Text = "clearLayoutControlItem";
            this.clearLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.clearLayoutControlItem.TextToControlDistance = 0;
            this.clearLayoutControlItem.TextVisible = false;
            // 
            // extraEntitiesLayoutControlItem
            // 
            this.extraEntitiesLayoutControlItem.Control = this.BtnExtraEntities;
            this.extraEntitiesLayoutControlItem.CustomizationFormText = "extraEntitiesLayoutControlItem";
            this.extraEntitiesLayoutControlItem.Location = new System.Drawing.Point(119, 144);
            this.extraEntitiesLayoutControlItem.Name = "extraEntitiesLayoutControlItem";
            this.extraEntitiesLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.extraEntitiesLayoutControlItem.Size = new System.Drawing.Size(97, 24);
            this.extraEntitiesLayoutControlItem.Text = "extraEntitiesLayoutControlItem";
            this.extraEntitiesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.extraEntitiesLayoutControlItem.TextToControlDistance = 0;
            this.extraEntitiesLayoutControlItem.TextVisible = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // ucButtonMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ucButtonMap";
            this.Size = new System.Drawing.Size(244, 292);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LstClasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signalTypesCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgIconLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.libraryLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text2LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text3LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text4LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraEntitiesLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ucButtonMap()
		{
			ExtraEntityInformation=string.Empty;
            InitializeComponent();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Initialize(frmEquipmentLibrary ownerForm, Workspace wp)
		{
			this.OwnerForm = ownerForm;
            this.Workspace = wp;
			// The collection is reset, fully loaded and sorted by name before it replaces the
			// designer's binding, so LstClasses is filled from these rows in name order.
			this.Workspace.DataAccess.GlobalSignalTypesCollection.QueryReset();
			this.Workspace.DataAccess.GlobalSignalTypesCollection.LoadAll();
			this.Workspace.DataAccess.GlobalSignalTypesCollection.Sort = "[name] ASC";
			signalTypesCollectionBindingSource.DataSource = this.Workspace.DataAccess.GlobalSignalTypesCollection;
			// Stored per user under a single key shared by every slot handler below; the default
			// is ten empty fields when nothing has been saved yet.
			ExtraEntityInformation=(string)SettingsUtilities.GetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",",,,,,,,,,");
			LoadTextInformation();
		}

		/// <summary>
		/// Maps split fields 0 to 9 onto the buttons from top to bottom, matching the layout. A
		/// stored string with fewer than ten fields makes the indexing throw
		/// IndexOutOfRangeException, and any fields past the tenth are ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadTextInformation()
		{
			string[] queryparts;
			queryparts=ExtraEntityInformation.Split(',');
			BtnOk.Text=queryparts[0];
			BtnText3.Text=queryparts[1];
			BtnText.Text=queryparts[2];
			BtnText4.Text=queryparts[3];
			BtnText2.Text=queryparts[4];
			BtnLibrary.Text=queryparts[5];
			BtnExtraEntities.Text=queryparts[6];
			BtnClear.Text=queryparts[7];
			BtnHelp.Text=queryparts[8];
			BtnCancel.Text=queryparts[9];
		}

		/// <summary>
		/// Joins the ten captions in slot order with nine commas, the inverse of
		/// LoadTextInformation. With only BtnOk captioned "A", it returns "A" followed by nine
		/// commas, which splits back into ten fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetExtraEntitySettings()
		{

			System.Text.StringBuilder NewData= new System.Text.StringBuilder();
			NewData.Append(BtnOk.Text);
			NewData.Append(',');
			NewData.Append(BtnText3.Text);
			NewData.Append(',');
			NewData.Append(BtnText.Text);
			NewData.Append(',');
			NewData.Append(BtnText4.Text);
			NewData.Append(',');
			NewData.Append(BtnText2.Text);
			NewData.Append(',');
			NewData.Append(BtnLibrary.Text);
			NewData.Append(',');
			NewData.Append(BtnExtraEntities.Text);
			NewData.Append(',');
			NewData.Append(BtnClear.Text);
			NewData.Append(',');
			NewData.Append(BtnHelp.Text);
			NewData.Append(',');
			NewData.Append(BtnCancel.Text);
			return NewData.ToString();
		}

		/// <summary>
		/// Every slot handler has this shape. With no selection, it shows a translated prompt and
		/// leaves both the caption and the setting unchanged. Otherwise the caption must change
		/// before GetExtraEntitySettings runs, because the saved string is read back from the
		/// captions, and the owner form is told to reload afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnOk_Click(System.Object sender, System.EventArgs e)
		{
			if (LstClasses.SelectedIndex<0)
			{
				XtraMessageBox.Show(this,AldaVio.Translation.xlate.TR("Select a signal/entity type first."));
				return;
			}
			BtnOk.Text=LstClasses.Text;
			SettingsUtilities.SetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",GetExtraEntitySettings());
			this.OwnerForm.LoadTextInformation();
		}
		/// <summary>
		/// Click handler for BtnLibrary, slot 5; same steps as BtnOk_Click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadDataCommand(System.Object sender, System.EventArgs e)
		{
			if (LstClasses.SelectedIndex<0)
			{
				XtraMessageBox.Show(this,AldaVio.Translation.xlate.TR("Select a signal/entity type first."));
				return;
			}

			BtnLibrary.Text=LstClasses.Text;
			SettingsUtilities.SetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",GetExtraEntitySettings());
			OwnerForm.LoadTextInformation();

		}
		/// <summary>
		/// Handles BtnText, slot 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnText_Click(System.Object sender, System.EventArgs e)
		{
			if (LstClasses.SelectedIndex<0)
			{
				XtraMessageBox.Show(this,AldaVio.Translation.xlate.TR("Select a signal/entity type first."));
				return;
			}
			BtnText.Text=LstClasses.Text;
			SettingsUtilities.SetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",GetExtraEntitySettings());
			OwnerForm.LoadTextInformation();
		}
		/// <summary>
		/// Handles BtnText3, slot 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnText_Click3(System.Object sender, System.EventArgs e)
		{
			if (LstClasses.SelectedIndex<0)
			{
				XtraMessageBox.Show(this,AldaVio.Translation.xlate.TR("Select a signal/entity type first."));
				return;
			}
			BtnText3.Text=LstClasses.Text;
			SettingsUtilities.SetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",GetExtraEntitySettings());
			OwnerForm.LoadTextInformation();
		}
		/// <summary>
		/// Handles BtnText4, slot 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnText4_Click(System.Object sender, System.EventArgs e)
		{
			if (LstClasses.SelectedIndex<0)
			{
				XtraMessageBox.Show(this,AldaVio.Translation.xlate.TR("Select a signal/entity type first."));
				return;
			}
			BtnText4.Text=LstClasses.Text;
			SettingsUtilities.SetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",GetExtraEntitySettings());
			OwnerForm.LoadTextInformation();
		}

		/// <summary>
		/// Handles BtnText2, slot 4. The selection test is inverted here, but the outcome matches
		/// the other handlers: with nothing selected, nothing is saved and the owner is not
		/// notified.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnText2_Click(System.Object sender, System.EventArgs e)
		{
			if (LstClasses.SelectedIndex>=0)
			{
				BtnText2.Text=LstClasses.Text;
			}
			else
			{
				XtraMessageBox.Show(this,AldaVio.Translation.xlate.TR("Select a signal/entity type first."));
				return;
			}

			SettingsUtilities.SetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",GetExtraEntitySettings());
			OwnerForm.LoadTextInformation();

		}

		/// <summary>
		/// Handles BtnHelp, slot 8, with the same inverted test as BtnText2_Click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnHelp_Click(System.Object sender, System.EventArgs e)
		{
			if (LstClasses.SelectedIndex>=0) 
			{
				BtnHelp.Text=LstClasses.Text;
			}
			else
			{
				XtraMessageBox.Show(this,AldaVio.Translation.xlate.TR("Select a signal/entity type first."));
				return;
			}

			SettingsUtilities.SetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",GetExtraEntitySettings());
			OwnerForm.LoadTextInformation();

		}
		/// <summary>
		/// Handles BtnCancel, slot 9, the last field, which GetExtraEntitySettings appends without
		/// a trailing comma.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnCancel_Click(System.Object sender, System.EventArgs e)
		{
			if (LstClasses.SelectedIndex<0)
			{
				XtraMessageBox.Show(this,AldaVio.Translation.xlate.TR("Select a signal/entity type first."));
				return;
			}
			BtnCancel.Text=LstClasses.Text;
			SettingsUtilities.SetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",GetExtraEntitySettings());
			OwnerForm.LoadTextInformation();
		}
		/// <summary>
		/// Handles BtnClear, slot 7.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnClear_Click(System.Object sender, System.EventArgs e)
		{
			if (LstClasses.SelectedIndex<0)
			{
				XtraMessageBox.Show(this,AldaVio.Translation.xlate.TR("Select a signal/entity type first."));
				return;
			}
			BtnClear.Text=LstClasses.Text;
			SettingsUtilities.SetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",GetExtraEntitySettings());
			OwnerForm.LoadTextInformation();
		}
		/// <summary>
		/// Handles BtnExtraEntities, slot 6.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BtnExtraEntities_Click(System.Object sender, System.EventArgs e)
		{
			if (LstClasses.SelectedIndex<0)
			{
				XtraMessageBox.Show(this,AldaVio.Translation.xlate.TR("Select a signal/entity type first."));
				return;
			}
			BtnExtraEntities.Text=LstClasses.Text;
			SettingsUtilities.SetProjectSetting(SettingsPaths.User,"ItemlibraryExtraEntityData",GetExtraEntitySettings());
			OwnerForm.LoadTextInformation();
		}

    }
}
