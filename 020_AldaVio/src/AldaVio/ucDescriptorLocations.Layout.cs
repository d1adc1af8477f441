using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using DevExpress.XtraTreeList.Nodes;
using VectorDraw.Professional.vdFigures;
using System.ComponentModel;
using DevExpress.XtraTreeList;
using VectorDraw.Professional.vdCollections;
using EntitySpaces.Interfaces;
using DevExpress.XtraEditors.Mask;
using AldaVio;
using DevExpress.XtraEditors.Controls;
namespace AldaVio
{
    public partial class ucDescriptorLocations : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts at 0 with MaxValue 255. Entries are checked in spinEdit2_Validating before focus
        /// can leave.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditPosY;
        /// <summary>
        /// Same 0 to 255 range. Changes are intercepted in GpdtxtPosX_EditValueChanging before they
        /// are committed.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit GpdtxtPosX;
        /// <summary>
        /// Hidden, with empty text, at startup.
        /// </summary>
        private System.Windows.Forms.Label label50;
        /// <summary>
        /// Also the form's AcceptButton, so Enter triggers its Click handler.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnOK;
        /// <summary>
        /// DialogResult Cancel closes the dialog when clicked, besides running btnCancel_Click.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        /// <summary>
        /// Upper grid of 19x19 transparent drop targets, in columns near x 130, 236 and 333 and
        /// rows from y 13 to 124.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelUpperR1C1;
        private DevExpress.XtraEditors.PanelControl panelUpperR2C1;
        private DevExpress.XtraEditors.PanelControl panelUpperR3C1;
        private DevExpress.XtraEditors.PanelControl panelUpperR4C1;
        private DevExpress.XtraEditors.PanelControl panelUpperR5C1;
        /// <summary>
        /// Lower grid with the same columns, in rows from y 352 to 461.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelLowerR1C1;
        private DevExpress.XtraEditors.PanelControl panelLowerR2C1;
        private DevExpress.XtraEditors.PanelControl panelLowerR3C1;
        private DevExpress.XtraEditors.PanelControl panelLowerR4C1;
        private DevExpress.XtraEditors.PanelControl panelLowerR5C1;
        private DevExpress.XtraEditors.PanelControl panelUpperR1C2;
        private DevExpress.XtraEditors.PanelControl panelUpperR2C2;
        private DevExpress.XtraEditors.PanelControl panelUpperR3C2;
        private DevExpress.XtraEditors.PanelControl panelUpperR4C2;
        private DevExpress.XtraEditors.PanelControl panelUpperR5C2;
        private DevExpress.XtraEditors.PanelControl panelLowerR1C2;
        private DevExpress.XtraEditors.PanelControl panelLowerR2C2;
        private DevExpress.XtraEditors.PanelControl panelLowerR3C2;
        private DevExpress.XtraEditors.PanelControl panelLowerR4C2;
        private DevExpress.XtraEditors.PanelControl panelLowerR5C2;
        private DevExpress.XtraEditors.PanelControl panelUpperR1C3;
        private DevExpress.XtraEditors.PanelControl panelUpperR2C3;
        private DevExpress.XtraEditors.PanelControl panelUpperR3C3;
        private DevExpress.XtraEditors.PanelControl panelUpperR4C3;
        private DevExpress.XtraEditors.PanelControl panelUpperR5C3;
        private DevExpress.XtraEditors.PanelControl panelLowerR1C3;
        private DevExpress.XtraEditors.PanelControl panelLowerR2C3;
        private DevExpress.XtraEditors.PanelControl panelLowerR3C3;
        private DevExpress.XtraEditors.PanelControl panelLowerR4C3;
        private DevExpress.XtraEditors.PanelControl panelLowerR5C3;
        /// <summary>
        /// The only panel with a DragDrop handler. It lies inside groupControlPreview's bounds, and
        /// the group is added last so it stays behind it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelPreview;
        private DevExpress.XtraEditors.GroupControl groupControlPreview;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDescriptorLocations));
            this.spinEditPosY = new DevExpress.XtraEditors.SpinEdit();
            this.GpdtxtPosX = new DevExpress.XtraEditors.SpinEdit();
            this.label50 = new System.Windows.Forms.Label();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelUpperR1C1 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR2C1 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR3C1 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR4C1 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR5C1 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR1C1 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR2C1 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR3C1 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR4C1 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR5C1 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR1C2 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR2C2 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR3C2 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR4C2 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR5C2 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR1C2 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR2C2 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR3C2 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR4C2 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR5C2 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR1C3 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR2C3 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR3C3 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR4C3 = new DevExpress.XtraEditors.PanelControl();
            this.panelUpperR5C3 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR1C3 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR2C3 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR3C3 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR4C3 = new DevExpress.XtraEditors.PanelControl();
            this.panelLowerR5C3 = new DevExpress.XtraEditors.PanelControl();
            this.panelPreview = new DevExpress.XtraEditors.PanelControl();
            this.groupControlPreview = new DevExpress.XtraEditors.GroupControl();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPosY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpdtxtPosX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR1C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR2C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR3C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR4C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR5C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR1C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR2C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR3C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR4C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR5C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR1C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR2C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR3C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR4C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR5C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR1C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR2C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR3C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR4C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR5C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR1C3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR2C3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR3C3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR4C3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR5C3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR1C3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR2C3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR3C3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR4C3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR5C3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // spinEditPosY
            // 
            this.spinEditPosY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditPosY.Location = new System.Drawing.Point(390, 38);
            this.spinEditPosY.Name = "spinEditPosY";
            this.spinEditPosY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditPosY.Properties.Mask.MaskType = MaskType.None;
            this.spinEditPosY.Validating += new System.ComponentModel.CancelEventHandler(this.spinEdit2_Validating);
            this.spinEditPosY.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinEditPosY.Size = new System.Drawing.Size(74, 20);
            this.spinEditPosY.TabIndex = 2;
            // 
            // GpdtxtPosX
            // 
            this.GpdtxtPosX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.GpdtxtPosX.Location = new System.Drawing.Point(33, 53);
            this.GpdtxtPosX.Name = "GpdtxtPosX";
            this.GpdtxtPosX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.GpdtxtPosX.Properties.Mask.EditMask = "";
            this.GpdtxtPosX.Properties.Mask.MaskType = MaskType.None;
            this.GpdtxtPosX.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.GpdtxtPosX.Size = new System.Drawing.Size(63, 20);
            this.GpdtxtPosX.TabIndex = 42;
            this.GpdtxtPosX.EditValueChanging += new ChangingEventHandler(this.GpdtxtPosX_EditValueChanging);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.Location = new System.Drawing.Point(396, 167);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(35, 13);
            this.label50.TabIndex = 44;
            this.label50.Text = "";
            this.label50.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(379, 394);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 31);
            this.btnOK.TabIndex = 75;
            this.btnOK.Text = "";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(379, 432);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 38);
            this.btnCancel.TabIndex = 76;
            this.btnCancel.Text = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelUpperR1C1
            // 
            this.panelUpperR1C1.AllowDrop = true;
            this.panelUpperR1C1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR1C1.Appearance.Options.UseBackColor = true;
            this.panelUpperR1C1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR1C1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR1C1.Location = new System.Drawing.Point(130, 13);
            this.panelUpperR1C1.Name = "panelUpperR1C1";
            this.panelUpperR1C1.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR1C1.TabIndex = 77;
            this.panelUpperR1C1.Tag = "";
            // 
            // panelUpperR2C1
            // 
            this.panelUpperR2C1.AllowDrop = true;
            this.panelUpperR2C1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR2C1.Appearance.Options.UseBackColor = true;
            this.panelUpperR2C1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR2C1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR2C1.Location = new System.Drawing.Point(130, 40);
            this.panelUpperR2C1.Name = "panelUpperR2C1";
            this.panelUpperR2C1.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR2C1.TabIndex = 78;
            this.panelUpperR2C1.Tag = "";
            // 
            // panelUpperR3C1
            // 
            this.panelUpperR3C1.AllowDrop = true;
            this.panelUpperR3C1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR3C1.Appearance.Options.UseBackColor = true;
            this.panelUpperR3C1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR3C1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR3C1.Location = new System.Drawing.Point(131, 67);
            this.panelUpperR3C1.Name = "panelUpperR3C1";
            this.panelUpperR3C1.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR3C1.TabIndex = 79;
            this.panelUpperR3C1.Tag = "";
            // 
            // panelUpperR4C1
            // 
            this.panelUpperR4C1.AllowDrop = true;
            this.panelUpperR4C1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR4C1.Appearance.Options.UseBackColor = true;
            this.panelUpperR4C1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR4C1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR4C1.Location = new System.Drawing.Point(131, 98);
            this.panelUpperR4C1.Name = "panelUpperR4C1";
            this.panelUpperR4C1.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR4C1.TabIndex = 79;
            this.panelUpperR4C1.Tag = "";
            // 
            // panelUpperR5C1
            // 
            this.panelUpperR5C1.AllowDrop = true;
            this.panelUpperR5C1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR5C1.Appearance.Options.UseBackColor = true;
            this.panelUpperR5C1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR5C1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR5C1.Location = new System.Drawing.Point(131, 124);
            this.panelUpperR5C1.Name = "panelUpperR5C1";
            this.panelUpperR5C1.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR5C1.TabIndex = 80;
            this.panelUpperR5C1.Tag = "";
            // 
            // panelLowerR1C1
            // 
            this.panelLowerR1C1.AllowDrop = true;
            this.panelLowerR1C1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR1C1.Appearance.Options.UseBackColor = true;
            this.panelLowerR1C1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR1C1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR1C1.Location = new System.Drawing.Point(127, 352);
            this.panelLowerR1C1.Name = "panelLowerR1C1";
            this.panelLowerR1C1.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR1C1.TabIndex = 81;
            this.panelLowerR1C1.Tag = "";
            // 
            // panelLowerR2C1
            // 
            this.panelLowerR2C1.AllowDrop = true;
            this.panelLowerR2C1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR2C1.Appearance.Options.UseBackColor = true;
            this.panelLowerR2C1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR2C1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR2C1.Location = new System.Drawing.Point(127, 379);
            this.panelLowerR2C1.Name = "panelLowerR2C1";
            this.panelLowerR2C1.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR2C1.TabIndex = 81;
            this.panelLowerR2C1.Tag = "";
            // 
            // panelLowerR3C1
            // 
            this.panelLowerR3C1.AllowDrop = true;
            this.panelLowerR3C1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR3C1.Appearance.Options.UseBackColor = true;
            this.panelLowerR3C1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR3C1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR3C1.Location = new System.Drawing.Point(127, 408);
            this.panelLowerR3C1.Name = "panelLowerR3C1";
            this.panelLowerR3C1.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR3C1.TabIndex = 81;
            this.panelLowerR3C1.Tag = "";
            // 
            // panelLowerR4C1
            // 
            this.panelLowerR4C1.AllowDrop = true;
            this.panelLowerR4C1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR4C1.Appearance.Options.UseBackColor = true;
            this.panelLowerR4C1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR4C1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR4C1.Location = new System.Drawing.Point(127, 434);
            this.panelLowerR4C1.Name = "panelLowerR4C1";
            this.panelLowerR4C1.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR4C1.TabIndex = 81;
            this.panelLowerR4C1.Tag = "";
            // 
            // panelLowerR5C1
            // 
            this.panelLowerR5C1.AllowDrop = true;
            this.panelLowerR5C1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR5C1.Appearance.Options.UseBackColor = true;
            this.panelLowerR5C1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR5C1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR5C1.Location = new System.Drawing.Point(126, 461);
            this.panelLowerR5C1.Name = "panelLowerR5C1";
            this.panelLowerR5C1.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR5C1.TabIndex = 81;
            this.panelLowerR5C1.Tag = "";
            // 
            // panelUpperR1C2
            // 
            this.panelUpperR1C2.AllowDrop = true;
            this.panelUpperR1C2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR1C2.Appearance.Options.UseBackColor = true;
            this.panelUpperR1C2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR1C2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR1C2.Location = new System.Drawing.Point(236, 13);
            this.panelUpperR1C2.Name = "panelUpperR1C2";
            this.panelUpperR1C2.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR1C2.TabIndex = 81;
            this.panelUpperR1C2.Tag = "";
            // 
            // panelUpperR2C2
            // 
            this.panelUpperR2C2.AllowDrop = true;
            this.panelUpperR2C2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR2C2.Appearance.Options.UseBackColor = true;
            this.panelUpperR2C2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR2C2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR2C2.Location = new System.Drawing.Point(236, 40);
            this.panelUpperR2C2.Name = "panelUpperR2C2";
            this.panelUpperR2C2.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR2C2.TabIndex = 81;
            this.panelUpperR2C2.Tag = "";
            // 
            // panelUpperR3C2
            // 
            this.panelUpperR3C2.AllowDrop = true;
            this.panelUpperR3C2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR3C2.Appearance.Options.UseBackColor = true;
            this.panelUpperR3C2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR3C2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR3C2.Location = new System.Drawing.Point(236, 67);
            this.panelUpperR3C2.Name = "panelUpperR3C2";
            this.panelUpperR3C2.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR3C2.TabIndex = 81;
            this.panelUpperR3C2.Tag = "";
            // 
            // panelUpperR4C2
            // 
            this.panelUpperR4C2.AllowDrop = true;
            this.panelUpperR4C2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR4C2.Appearance.Options.UseBackColor = true;
            this.panelUpperR4C2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR4C2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR4C2.Location = new System.Drawing.Point(236, 98);
            this.panelUpperR4C2.Name = "panelUpperR4C2";
            this.panelUpperR4C2.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR4C2.TabIndex = 81;
            this.panelUpperR4C2.Tag = "";
            // 
            // panelUpperR5C2
            // 
            this.panelUpperR5C2.AllowDrop = true;
            this.panelUpperR5C2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR5C2.Appearance.Options.UseBackColor = true;
            this.panelUpperR5C2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR5C2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR5C2.Location = new System.Drawing.Point(236, 124);
            this.panelUpperR5C2.Name = "panelUpperR5C2";
            this.panelUpperR5C2.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR5C2.TabIndex = 81;
            this.panelUpperR5C2.Tag = "";
            // 
            // panelLowerR1C2
            // 
            this.panelLowerR1C2.AllowDrop = true;
            this.panelLowerR1C2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR1C2.Appearance.Options.UseBackColor = true;
            this.panelLowerR1C2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR1C2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR1C2.Location = new System.Drawing.Point(236, 352);
            this.panelLowerR1C2.Name = "panelLowerR1C2";
            this.panelLowerR1C2.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR1C2.TabIndex = 81;
            this.panelLowerR1C2.Tag = "";
            // 
            // panelLowerR2C2
            // 
            this.panelLowerR2C2.AllowDrop = true;
            this.panelLowerR2C2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR2C2.Appearance.Options.UseBackColor = true;
            this.panelLowerR2C2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR2C2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR2C2.Location = new System.Drawing.Point(236, 379);
            this.panelLowerR2C2.Name = "panelLowerR2C2";
            this.panelLowerR2C2.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR2C2.TabIndex = 81;
            this.panelLowerR2C2.Tag = "";
            // 
            // panelLowerR3C2
            // 
            this.panelLowerR3C2.AllowDrop = true;
            this.panelLowerR3C2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR3C2.Appearance.Options.UseBackColor = true;
            this.panelLowerR3C2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR3C2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR3C2.Location = new System.Drawing.Point(236, 408);
            this.panelLowerR3C2.Name = "panelLowerR3C2";
            this.panelLowerR3C2.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR3C2.TabIndex = 81;
            this.panelLowerR3C2.Tag = "";
            // 
            // panelLowerR4C2
            // 
            this.panelLowerR4C2.AllowDrop = true;
            this.panelLowerR4C2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR4C2.Appearance.Options.UseBackColor = true;
            this.panelLowerR4C2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR4C2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR4C2.Location = new System.Drawing.Point(236, 434);
            this.panelLowerR4C2.Name = "panelLowerR4C2";
            this.panelLowerR4C2.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR4C2.TabIndex = 81;
            this.panelLowerR4C2.Tag = "";
            // 
            // panelLowerR5C2
            // 
            this.panelLowerR5C2.AllowDrop = true;
            this.panelLowerR5C2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR5C2.Appearance.Options.UseBackColor = true;
            this.panelLowerR5C2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR5C2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR5C2.Location = new System.Drawing.Point(236, 461);
            this.panelLowerR5C2.Name = "panelLowerR5C2";
            this.panelLowerR5C2.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR5C2.TabIndex = 81;
            this.panelLowerR5C2.Tag = "";
            // 
            // panelUpperR1C3
            // 
            this.panelUpperR1C3.AllowDrop = true;
            this.panelUpperR1C3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR1C3.Appearance.Options.UseBackColor = true;
            this.panelUpperR1C3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR1C3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR1C3.Location = new System.Drawing.Point(333, 13);
            this.panelUpperR1C3.Name = "panelUpperR1C3";
            this.panelUpperR1C3.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR1C3.TabIndex = 81;
            this.panelUpperR1C3.Tag = "";
            // 
            // panelUpperR2C3
            // 
            this.panelUpperR2C3.AllowDrop = true;
            this.panelUpperR2C3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR2C3.Appearance.Options.UseBackColor = true;
            this.panelUpperR2C3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR2C3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR2C3.Location = new System.Drawing.Point(333, 40);
            this.panelUpperR2C3.Name = "panelUpperR2C3";
            this.panelUpperR2C3.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR2C3.TabIndex = 81;
            this.panelUpperR2C3.Tag = "";
            // 
            // panelUpperR3C3
            // 
            this.panelUpperR3C3.AllowDrop = true;
            this.panelUpperR3C3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR3C3.Appearance.Options.UseBackColor = true;
            this.panelUpperR3C3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR3C3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR3C3.Location = new System.Drawing.Point(333, 67);
            this.panelUpperR3C3.Name = "panelUpperR3C3";
            this.panelUpperR3C3.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR3C3.TabIndex = 81;
            this.panelUpperR3C3.Tag = "";
            // 
            // panelUpperR4C3
            // 
            this.panelUpperR4C3.AllowDrop = true;
            this.panelUpperR4C3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR4C3.Appearance.Options.UseBackColor = true;
            this.panelUpperR4C3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR4C3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR4C3.Location = new System.Drawing.Point(333, 98);
            this.panelUpperR4C3.Name = "panelUpperR4C3";
            this.panelUpperR4C3.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR4C3.TabIndex = 81;
            this.panelUpperR4C3.Tag = "";
            // 
            // panelUpperR5C3
            // 
            this.panelUpperR5C3.AllowDrop = true;
            this.panelUpperR5C3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelUpperR5C3.Appearance.Options.UseBackColor = true;
            this.panelUpperR5C3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelUpperR5C3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelUpperR5C3.Location = new System.Drawing.Point(333, 124);
            this.panelUpperR5C3.Name = "panelUpperR5C3";
            this.panelUpperR5C3.Size = new System.Drawing.Size(19, 19);
            this.panelUpperR5C3.TabIndex = 81;
            this.panelUpperR5C3.Tag = "";
            // 
            // panelLowerR1C3
            // 
            this.panelLowerR1C3.AllowDrop = true;
            this.panelLowerR1C3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR1C3.Appearance.Options.UseBackColor = true;
            this.panelLowerR1C3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR1C3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR1C3.Location = new System.Drawing.Point(333, 352);
            this.panelLowerR1C3.Name = "panelLowerR1C3";
            this.panelLowerR1C3.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR1C3.TabIndex = 81;
            this.panelLowerR1C3.Tag = "";
            // 
            // panelLowerR2C3
            // 
            this.panelLowerR2C3.AllowDrop = true;
            this.panelLowerR2C3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR2C3.Appearance.Options.UseBackColor = true;
            this.panelLowerR2C3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR2C3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR2C3.Location = new System.Drawing.Point(333, 379);
            this.panelLowerR2C3.Name = "panelLowerR2C3";
            this.panelLowerR2C3.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR2C3.TabIndex = 81;
            this.panelLowerR2C3.Tag = "";
            // 
            // panelLowerR3C3
            // 
            this.panelLowerR3C3.AllowDrop = true;
            this.panelLowerR3C3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR3C3.Appearance.Options.UseBackColor = true;
            this.panelLowerR3C3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR3C3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR3C3.Location = new System.Drawing.Point(333, 408);
            this.panelLowerR3C3.Name = "panelLowerR3C3";
            this.panelLowerR3C3.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR3C3.TabIndex = 81;
            this.panelLowerR3C3.Tag = "";
            // 
            // panelLowerR4C3
            // 
            this.panelLowerR4C3.AllowDrop = true;
            this.panelLowerR4C3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR4C3.Appearance.Options.UseBackColor = true;
            this.panelLowerR4C3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR4C3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR4C3.Location = new System.Drawing.Point(333, 432);
            this.panelLowerR4C3.Name = "panelLowerR4C3";
            this.panelLowerR4C3.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR4C3.TabIndex = 81;
            this.panelLowerR4C3.Tag = "";
            // 
            // panelLowerR5C3
            // 
            this.panelLowerR5C3.AllowDrop = true;
            this.panelLowerR5C3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLowerR5C3.Appearance.Options.UseBackColor = true;
            this.panelLowerR5C3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLowerR5C3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLowerR5C3.Location = new System.Drawing.Point(333, 461);
            this.panelLowerR5C3.Name = "panelLowerR5C3";
            this.panelLowerR5C3.Size = new System.Drawing.Size(19, 19);
            this.panelLowerR5C3.TabIndex = 81;
            this.panelLowerR5C3.Tag = "";
            // 
            // panelPreview
            // 
            this.panelPreview.AllowDrop = true;
            this.panelPreview.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelPreview.Appearance.Options.UseBackColor = true;
            this.panelPreview.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelPreview.Location = new System.Drawing.Point(12, 362);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(92, 113);
            this.panelPreview.TabIndex = 82;
            this.panelPreview.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelControl1_DragDrop);
            this.panelPreview.DragEnter += new System.Windows.Forms.DragEventHandler(this.label2_DragEnter);
            // 
            // groupControlPreview
            // 
            this.groupControlPreview.Location = new System.Drawing.Point(7, 337);
            this.groupControlPreview.Name = "groupControlPreview";
            this.groupControlPreview.Size = new System.Drawing.Size(102, 143);
            this.groupControlPreview.TabIndex = 83;
            this.groupControlPreview.Text = "";
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // ucDescriptorLocations
            // 
            this.AcceptButton = this.btnOK;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(482, 484);
            this.Controls.Add(this.panelPreview);
            this.Controls.Add(this.panelLowerR5C3);
            this.Controls.Add(this.panelLowerR4C3);
            this.Controls.Add(this.panelLowerR3C3);
            this.Controls.Add(this.panelLowerR2C3);
            this.Controls.Add(this.panelLowerR1C3);
            this.Controls.Add(this.panelUpperR5C3);
            this.Controls.Add(this.panelUpperR4C3);
            this.Controls.Add(this.panelUpperR3C3);
            this.Controls.Add(this.panelUpperR2C3);
            this.Controls.Add(this.panelUpperR1C3);
            this.Controls.Add(this.panelLowerR5C2);
            this.Controls.Add(this.panelLowerR4C2);
            this.Controls.Add(this.panelLowerR3C2);
            this.Controls.Add(this.panelLowerR2C2);
            this.Controls.Add(this.panelLowerR1C2);
            this.Controls.Add(this.panelUpperR5C2);
            this.Controls.Add(this.panelUpperR4C2);
            this.Controls.Add(this.panelUpperR3C2);
            this.Controls.Add(this.panelUpperR2C2);
            this.Controls.Add(this.panelUpperR1C2);
            this.Controls.Add(this.panelLowerR5C1);
            this.Controls.Add(this.panelLowerR4C1);
            this.Controls.Add(this.panelLowerR3C1);
            this.Controls.Add(this.panelLowerR2C1);
            this.Controls.Add(this.panelLowerR1C1);
            this.Controls.Add(this.panelUpperR3C1);
            this.Controls.Add(this.panelUpperR5C1);
            this.Controls.Add(this.panelUpperR4C1);
            this.Controls.Add(this.panelUpperR2C1);
            this.Controls.Add(this.panelUpperR1C1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.GpdtxtPosX);
            this.Controls.Add(this.spinEditPosY);
            this.Controls.Add(this.groupControlPreview);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(483, 483);
            this.Name = "ucDescriptorLocations";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ucDescriptorLocations_Load);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.label2_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.label2_DragOver);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPosY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GpdtxtPosX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR1C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR2C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR3C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR4C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR5C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR1C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR2C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR3C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR4C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR5C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR1C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR2C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR3C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR4C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR5C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR1C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR2C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR3C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR4C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR5C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR1C3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR2C3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR3C3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR4C3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelUpperR5C3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR1C3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR2C3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR3C3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR4C3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLowerR5C3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
