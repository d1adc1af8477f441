namespace AldaVio
{
    partial class frmProjectSystemsGrid
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_SystemStatus;
        private System.Windows.Forms.BindingSource BL_MechanicalSystems;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_SystemName;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItem_ButtonEdit_ProcessStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsiRefreshData;
        private System.Windows.Forms.ToolStripMenuItem tsiSendToProduction;
        private System.Windows.Forms.BindingSource bindingSourceCompany;
        private System.Windows.Forms.ToolStripMenuItem showWorkingTimesToolStripMenuItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_MA_STATUS;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private System.Windows.Forms.ToolStripMenuItem showExplanationTextToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem cancelProducedStateToolStripMenuItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_UserName;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiRefreshData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiSendToProduction = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelProducedStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.showWorkingTimesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showExplanationTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemLookUpEdit_UserName = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSourceCompany = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemComboBox_MA_STATUS = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit_SystemName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItem_ButtonEdit_ProcessStatus = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemLookUpEdit_SystemStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.BL_MechanicalSystems = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbChanges)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_UserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_MA_STATUS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_SystemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItem_ButtonEdit_ProcessStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_SystemStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BL_MechanicalSystems)).BeginInit();
            this.SuspendLayout();
            // 
            // lbChanges
            // 
            this.lbChanges.Size = new System.Drawing.Size(155, 163);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiRefreshData,
            this.tsiSendToProduction,
            this.cancelProducedStateToolStripMenuItem,
            this.toolStripMenuItem2,
            this.showWorkingTimesToolStripMenuItem,
            this.showExplanationTextToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(302, 120);
            // 
            // tsiRefreshData
            // 
            this.tsiRefreshData.Image = global::AldaVio.Properties.Resources.refreshList;
            this.tsiRefreshData.Name = "tsiRefreshData";
            this.tsiRefreshData.Size = new System.Drawing.Size(301, 22);
            this.tsiRefreshData.Text = "Refresh Data";
            this.tsiRefreshData.Click += new System.EventHandler(this.tsiRefreshData_Click);
            // 
            // tsiSendToProduction
            // 
            this.tsiSendToProduction.Image = global::AldaVio.Properties.Resources.hammer__arrow;
            this.tsiSendToProduction.Name = "tsiSendToProduction";
            this.tsiSendToProduction.Size = new System.Drawing.Size(301, 22);
            this.tsiSendToProduction.Text = "Send Selected Systems to Production";
            this.tsiSendToProduction.Click += new System.EventHandler(this.tsiSendToProduction_Click);
            // 
            // cancelProducedStateToolStripMenuItem
            // 
            this.cancelProducedStateToolStripMenuItem.Image = global::AldaVio.Properties.Resources.hammer__arrow;
            this.cancelProducedStateToolStripMenuItem.Name = "cancelProducedStateToolStripMenuItem";
            this.cancelProducedStateToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.cancelProducedStateToolStripMenuItem.Text = "Cancel Produced State";
            this.cancelProducedStateToolStripMenuItem.Click += new System.EventHandler(this.cancelSelectedSystemToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(298, 6);
            // 
            // showWorkingTimesToolStripMenuItem
            // 
            this.showWorkingTimesToolStripMenuItem.Name = "showWorkingTimesToolStripMenuItem";
            this.showWorkingTimesToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.showWorkingTimesToolStripMenuItem.Text = "Show Difference Between Start-End Date";
            this.showWorkingTimesToolStripMenuItem.Click += new System.EventHandler(this.showWorkingTimesToolStripMenuItem_Click);
            // 
            // showExplanationTextToolStripMenuItem
            // 
            this.showExplanationTextToolStripMenuItem.Name = "showExplanationTextToolStripMenuItem";
            this.showExplanationTextToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.showExplanationTextToolStripMenuItem.Text = "Show Explanation Text";
            this.showExplanationTextToolStripMenuItem.Click += new System.EventHandler(this.showExplanationTextToolStripMenuItem_Click);
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit_UserName,
            this.repositoryItemComboBox_MA_STATUS,
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit_SystemName,
            this.repositoryItem_ButtonEdit_ProcessStatus,
            this.repositoryItemLookUpEdit_SystemStatus});
            // 
            // repositoryItemLookUpEdit_UserName
            // 
            this.repositoryItemLookUpEdit_UserName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit_UserName.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 98, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit_UserName.DataSource = this.bindingSourceCompany;
            this.repositoryItemLookUpEdit_UserName.DisplayMember = "Name";
            this.repositoryItemLookUpEdit_UserName.Name = "repositoryItemLookUpEdit_UserName";
            this.repositoryItemLookUpEdit_UserName.ValueMember = "Name";
            // 
            // bindingSourceCompany
            // 
            this.bindingSourceCompany.DataSource = typeof(EntitySpacesDLL.Company);
            // 
            // repositoryItemComboBox_MA_STATUS
            // 
            this.repositoryItemComboBox_MA_STATUS.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_MA_STATUS.Name = "repositoryItemComboBox_MA_STATUS";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemTextEdit_SystemName
            // 
            this.repositoryItemTextEdit_SystemName.Name = "repositoryItemTextEdit_SystemName";
            // 
            // repositoryItem_ButtonEdit_ProcessStatus
            // 
            toolTipTitleItem1.Text = "Details";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Shows the details of the selected process status.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.repositoryItem_ButtonEdit_ProcessStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Details", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleLeft, global::AldaVio.Properties.Resources.edit_file, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, superToolTip1, false)});
            this.repositoryItem_ButtonEdit_ProcessStatus.Name = "repositoryItem_ButtonEdit_ProcessStatus";
            this.repositoryItem_ButtonEdit_ProcessStatus.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItem_ButtonEdit_ProcessStatus_ButtonPressed);
            // 
            // repositoryItemLookUpEdit_SystemStatus
            // 
            this.repositoryItemLookUpEdit_SystemStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit_SystemStatus.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("STATUS_CODE", "STATUS_CODE", 83, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("STATUS_NAME", "STATUS_NAME", 109, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("COLOR_CODE", "COLOR_CODE", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit_SystemStatus.DataSource = this.BL_MechanicalSystems;
            this.repositoryItemLookUpEdit_SystemStatus.DisplayMember = "STATUS_NAME";
            this.repositoryItemLookUpEdit_SystemStatus.Name = "repositoryItemLookUpEdit_SystemStatus";
            this.repositoryItemLookUpEdit_SystemStatus.ValueMember = "STATUS_CODE";
            // 
            // BL_MechanicalSystems
            // 
            this.BL_MechanicalSystems.DataSource = typeof(EntitySpacesDLL.ProjectMechanicalSystems);
            // 
            // ProjectSystemsForm3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(706, 323);
            this.Name = "ProjectSystemsForm3";
            this.ShowExplanationText = true;
            this.Load += new System.EventHandler(this.frmProjectSystemsGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbChanges)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_UserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_MA_STATUS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_SystemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItem_ButtonEdit_ProcessStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_SystemStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BL_MechanicalSystems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
