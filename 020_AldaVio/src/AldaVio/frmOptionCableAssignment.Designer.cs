namespace AldaVio
{
    partial class frmOptionCableAssignment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.cbNewNo = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowDuplicates = new DevExpress.XtraEditors.CheckEdit();
            this.cbAlwaysShowInDb = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.dataGrid = new DevExpress.XtraGrid.GridControl();
            this.bsAssignableCables = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDispName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemDestination = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemErrorSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemErrorDest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cableError = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LCIcableErrors = new DevExpress.XtraLayout.LayoutControlItem();
            this.LCIerrorCaption = new DevExpress.XtraLayout.LayoutControlItem();
            this.LCIbtnAllowDup = new DevExpress.XtraLayout.LayoutControlItem();
            this.LCIbtnShowInDB = new DevExpress.XtraLayout.LayoutControlItem();
            this.LCIbtnNewNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.LCIbtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.LCIspaceBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.LCIbtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbNewNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowDuplicates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAlwaysShowInDb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAssignableCables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cableError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIcableErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIerrorCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIbtnAllowDup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIbtnShowInDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIbtnNewNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIbtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIspaceBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIbtnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.cbNewNo);
            this.layoutControl1.Controls.Add(this.cbAllowDuplicates);
            this.layoutControl1.Controls.Add(this.cbAlwaysShowInDb);
            this.layoutControl1.Controls.Add(this.label1);
            this.layoutControl1.Controls.Add(this.dataGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.AllowHotTrack = true;
            this.layoutControl1.OptionsView.DrawItemBorders = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(516, 381);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(420, 347);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(347, 347);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(69, 22);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cbNewNo
            // 
            this.cbNewNo.EditValue = true;
            this.cbNewNo.Location = new System.Drawing.Point(12, 278);
            this.cbNewNo.Name = "cbNewNo";
            this.cbNewNo.Properties.Appearance.Options.UseTextOptions = true;
            this.cbNewNo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbNewNo.Properties.Caption = "Use &new, unambiguous cable number";
            this.cbNewNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbNewNo.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbNewNo.Properties.RadioGroupIndex = 1;
            this.cbNewNo.Size = new System.Drawing.Size(492, 19);
            this.cbNewNo.StyleController = this.layoutControl1;
            this.cbNewNo.TabIndex = 9;
            // 
            // cbAllowDuplicates
            // 
            this.cbAllowDuplicates.Location = new System.Drawing.Point(12, 301);
            this.cbAllowDuplicates.Name = "cbAllowDuplicates";
            this.cbAllowDuplicates.Properties.Appearance.Options.UseTextOptions = true;
            this.cbAllowDuplicates.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbAllowDuplicates.Properties.Caption = "Allow &duplicates";
            this.cbAllowDuplicates.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbAllowDuplicates.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbAllowDuplicates.Properties.RadioGroupIndex = 1;
            this.cbAllowDuplicates.Size = new System.Drawing.Size(492, 19);
            this.cbAllowDuplicates.StyleController = this.layoutControl1;
            this.cbAllowDuplicates.TabIndex = 8;
            this.cbAllowDuplicates.TabStop = false;
            // 
            // cbAlwaysShowInDb
            // 
            this.cbAlwaysShowInDb.Location = new System.Drawing.Point(12, 324);
            this.cbAlwaysShowInDb.Name = "cbAlwaysShowInDb";
            this.cbAlwaysShowInDb.Properties.Appearance.Options.UseTextOptions = true;
            this.cbAlwaysShowInDb.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbAlwaysShowInDb.Properties.Caption = "Show in d&atabase";
            this.cbAlwaysShowInDb.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbAlwaysShowInDb.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbAlwaysShowInDb.Properties.RadioGroupIndex = 1;
            this.cbAlwaysShowInDb.Size = new System.Drawing.Size(492, 19);
            this.cbAlwaysShowInDb.StyleController = this.layoutControl1;
            this.cbAlwaysShowInDb.TabIndex = 7;
            this.cbAlwaysShowInDb.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.StyleController = this.layoutControl1;
            this.label1.TabIndex = 5;
            this.label1.Text = "Cable errors";
            // 
            // dataGrid
            // 
            this.dataGrid.DataSource = this.bsAssignableCables;
            gridLevelNode1.RelationName = "cableErrors";
            this.dataGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.dataGrid.Location = new System.Drawing.Point(12, 45);
            this.dataGrid.MainView = this.gridView1;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(492, 229);
            this.dataGrid.TabIndex = 4;
            this.dataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.cableError});
            // 
            // bsAssignableCables
            // 
            this.bsAssignableCables.DataSource = typeof(AldaVio.CableNoInfo);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDispName,
            this.colItemSource,
            this.colItemDestination,
            this.colItemName,
            this.colItemErrorSource,
            this.colItemErrorDest});
            this.gridView1.GridControl = this.dataGrid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colDispName
            // 
            this.colDispName.Caption = "Name";
            this.colDispName.FieldName = "Name";
            this.colDispName.Name = "colDispName";
            this.colDispName.OptionsColumn.AllowEdit = false;
            this.colDispName.Visible = true;
            this.colDispName.VisibleIndex = 0;
            // 
            // colItemSource
            // 
            this.colItemSource.Caption = "Source";
            this.colItemSource.FieldName = "Source";
            this.colItemSource.Name = "colItemSource";
            this.colItemSource.OptionsColumn.AllowEdit = false;
            this.colItemSource.Visible = true;
            this.colItemSource.VisibleIndex = 1;
            // 
            // colItemDestination
            // 
            this.colItemDestination.Caption = "Destination";
            this.colItemDestination.FieldName = "Destination";
            this.colItemDestination.Name = "colItemDestination";
            this.colItemDestination.OptionsColumn.AllowEdit = false;
            this.colItemDestination.Visible = true;
            this.colItemDestination.VisibleIndex = 2;
            // 
            // colItemName
            // 
            this.colItemName.Caption = "Name";
            this.colItemName.FieldName = "Name";
            this.colItemName.Name = "colItemName";
            this.colItemName.OptionsColumn.AllowEdit = false;
            this.colItemName.Visible = true;
            this.colItemName.VisibleIndex = 3;
            // 
            // colItemErrorSource
            // 
            this.colItemErrorSource.Caption = "Src Exists";
            this.colItemErrorSource.FieldName = "SourceExists";
            this.colItemErrorSource.Name = "colItemErrorSource";
            this.colItemErrorSource.OptionsColumn.AllowEdit = false;
            this.colItemErrorSource.Visible = true;
            this.colItemErrorSource.VisibleIndex = 4;
            // 
            // colItemErrorDest
            // 
            this.colItemErrorDest.Caption = "Dest Exists";
            this.colItemErrorDest.FieldName = "DestinationExists";
            this.colItemErrorDest.Name = "colItemErrorDest";
            this.colItemErrorDest.OptionsColumn.AllowEdit = false;
            this.colItemErrorDest.Visible = true;
            this.colItemErrorDest.VisibleIndex = 5;
            // 
            // cableError
            // 
            this.cableError.GridControl = this.dataGrid;
            this.cableError.Name = "cableError";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.LCIcableErrors,
            this.LCIerrorCaption,
            this.LCIbtnAllowDup,
            this.LCIbtnShowInDB,
            this.LCIbtnNewNo,
            this.LCIbtnOk,
            this.LCIspaceBottom,
            this.LCIbtnCancel});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(516, 381);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // LCIcableErrors
            // 
            this.LCIcableErrors.Control = this.dataGrid;
            this.LCIcableErrors.CustomizationFormText = "LCIcableErrors";
            this.LCIcableErrors.Location = new System.Drawing.Point(0, 17);
            this.LCIcableErrors.Name = "LCIcableErrors";
            this.LCIcableErrors.Size = new System.Drawing.Size(496, 249);
            this.LCIcableErrors.Text = "Cables with this number";
            this.LCIcableErrors.TextLocation = DevExpress.Utils.Locations.Top;
            this.LCIcableErrors.TextSize = new System.Drawing.Size(169, 13);
            // 
            // LCIerrorCaption
            // 
            this.LCIerrorCaption.Control = this.label1;
            this.LCIerrorCaption.CustomizationFormText = "LCIerrorCaption";
            this.LCIerrorCaption.Location = new System.Drawing.Point(0, 0);
            this.LCIerrorCaption.Name = "LCIerrorCaption";
            this.LCIerrorCaption.Size = new System.Drawing.Size(496, 17);
            this.LCIerrorCaption.Text = "LCIerrorCaption";
            this.LCIerrorCaption.TextSize = new System.Drawing.Size(0, 0);
            this.LCIerrorCaption.TextToControlDistance = 0;
            this.LCIerrorCaption.TextVisible = false;
            // 
            // LCIbtnAllowDup
            // 
            this.LCIbtnAllowDup.Control = this.cbAllowDuplicates;
            this.LCIbtnAllowDup.CustomizationFormText = "LCIbtnAllowDup";
            this.LCIbtnAllowDup.Location = new System.Drawing.Point(0, 289);
            this.LCIbtnAllowDup.Name = "LCIbtnAllowDup";
            this.LCIbtnAllowDup.Size = new System.Drawing.Size(496, 23);
            this.LCIbtnAllowDup.Text = "LCIbtnAllowDup";
            this.LCIbtnAllowDup.TextSize = new System.Drawing.Size(0, 0);
            this.LCIbtnAllowDup.TextToControlDistance = 0;
            this.LCIbtnAllowDup.TextVisible = false;
            // 
            // LCIbtnShowInDB
            // 
            this.LCIbtnShowInDB.Control = this.cbAlwaysShowInDb;
            this.LCIbtnShowInDB.CustomizationFormText = "LCIbtnShowInDB";
            this.LCIbtnShowInDB.Location = new System.Drawing.Point(0, 312);
            this.LCIbtnShowInDB.Name = "LCIbtnShowInDB";
            this.LCIbtnShowInDB.Size = new System.Drawing.Size(496, 23);
            this.LCIbtnShowInDB.Text = "LCIbtnShowInDB";
            this.LCIbtnShowInDB.TextSize = new System.Drawing.Size(0, 0);
            this.LCIbtnShowInDB.TextToControlDistance = 0;
            this.LCIbtnShowInDB.TextVisible = false;
            // 
            // LCIbtnNewNo
            // 
            this.LCIbtnNewNo.Control = this.cbNewNo;
            this.LCIbtnNewNo.CustomizationFormText = "LCIbtnNewNo";
            this.LCIbtnNewNo.Location = new System.Drawing.Point(0, 266);
            this.LCIbtnNewNo.Name = "LCIbtnNewNo";
            this.LCIbtnNewNo.Size = new System.Drawing.Size(496, 23);
            this.LCIbtnNewNo.Text = "LCIbtnNewNo";
            this.LCIbtnNewNo.TextSize = new System.Drawing.Size(0, 0);
            this.LCIbtnNewNo.TextToControlDistance = 0;
            this.LCIbtnNewNo.TextVisible = false;
            // 
            // LCIbtnOk
            // 
            this.LCIbtnOk.Control = this.btnOk;
            this.LCIbtnOk.CustomizationFormText = "LCIbtnOk";
            this.LCIbtnOk.Location = new System.Drawing.Point(335, 335);
            this.LCIbtnOk.Name = "LCIbtnOk";
            this.LCIbtnOk.Size = new System.Drawing.Size(73, 26);
            this.LCIbtnOk.Text = "LCIbtnOk";
            this.LCIbtnOk.TextSize = new System.Drawing.Size(0, 0);
            this.LCIbtnOk.TextToControlDistance = 0;
            this.LCIbtnOk.TextVisible = false;
            // 
            // LCIspaceBottom
            // 
            this.LCIspaceBottom.CustomizationFormText = "LCIspaceBottom";
            this.LCIspaceBottom.Location = new System.Drawing.Point(0, 335);
            this.LCIspaceBottom.Name = "LCIspaceBottom";
            this.LCIspaceBottom.Size = new System.Drawing.Size(335, 26);
            this.LCIspaceBottom.Text = "LCIspaceBottom";
            this.LCIspaceBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // LCIbtnCancel
            // 
            this.LCIbtnCancel.Control = this.btnCancel;
            this.LCIbtnCancel.CustomizationFormText = "LCIbtnCancel";
            this.LCIbtnCancel.Location = new System.Drawing.Point(408, 335);
            this.LCIbtnCancel.Name = "LCIbtnCancel";
            this.LCIbtnCancel.Size = new System.Drawing.Size(88, 26);
            this.LCIbtnCancel.Text = "LCIbtnCancel";
            this.LCIbtnCancel.TextSize = new System.Drawing.Size(0, 0);
            this.LCIbtnCancel.TextToControlDistance = 0;
            this.LCIbtnCancel.TextVisible = false;
            // 
            // frmOptionCableAssignment
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 381);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptionCableAssignment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cable number error";
            this.Load += new System.EventHandler(this.frmOptionCableAssignment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbNewNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowDuplicates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAlwaysShowInDb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAssignableCables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cableError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIcableErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIerrorCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIbtnAllowDup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIbtnShowInDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIbtnNewNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIbtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIspaceBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIbtnCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit cbNewNo;
        private DevExpress.XtraEditors.CheckEdit cbAllowDuplicates;
        private DevExpress.XtraEditors.CheckEdit cbAlwaysShowInDb;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView cableError;
        private DevExpress.XtraLayout.LayoutControlItem LCIcableErrors;
        private DevExpress.XtraLayout.LayoutControlItem LCIerrorCaption;
        private DevExpress.XtraLayout.LayoutControlItem LCIbtnShowInDB;
        private DevExpress.XtraLayout.LayoutControlItem LCIbtnAllowDup;
        private DevExpress.XtraLayout.LayoutControlItem LCIbtnNewNo;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem LCIbtnOk;
        private System.Windows.Forms.BindingSource bsAssignableCables;
        private DevExpress.XtraGrid.Columns.GridColumn colDispName;
        private DevExpress.XtraGrid.Columns.GridColumn colItemSource;
        private DevExpress.XtraGrid.Columns.GridColumn colItemDestination;
        private DevExpress.XtraGrid.Columns.GridColumn colItemName;
        private DevExpress.XtraGrid.Columns.GridColumn colItemErrorSource;
        private DevExpress.XtraGrid.Columns.GridColumn colItemErrorDest;
        private DevExpress.XtraLayout.EmptySpaceItem LCIspaceBottom;
        internal DevExpress.XtraGrid.GridControl dataGrid;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem LCIbtnCancel;
    }
}
