namespace AldaVio
{
    // Designer piece of the systems grid, written from the fields and handlers the other pieces use
    // (frmProjectSystemsGrid.Designer.cs is another program's designer and stays out of the build).
    public partial class frmProjectSystemsGrid
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCableOptimization;

        /// <summary>
        /// Binding sources and the context menu are created in components; the repository items are
        /// registered in persistentRepository1 so editors can share them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource5 = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barButtonItemCableOptimization = new DevExpress.XtraBars.BarButtonItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.gluePointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dmgFormatSysnamblesemblesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1, this.repositoryItemLookUpEdit2, this.repositoryItemComboBox1, this.repositoryItemComboBox2,
            this.repositoryItemTextEdit1, this.repositoryItemButtonEdit1});
            this.repositoryItemLookUpEdit1.DisplayMember = "ManufacturerName";
            this.repositoryItemLookUpEdit1.ValueMember = "ManufacturerName";
            this.barButtonItemCableOptimization.Caption = "Cable Optimization";
            this.barManager1.Items.Add(this.barButtonItemCableOptimization);
            this.toolStripMenuItem1.Text = "Rename System...";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.RenameSystem);
            this.toolStripMenuItem3.Text = "Update System in Drawings";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.UpdateCurrentSystemInDrawings);
            this.toolStripMenuItem4.Text = "Update Selected Systems in Drawings";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.UpdateSelectedSystemsInDrawings);
            this.gluePointsToolStripMenuItem.Text = "Gluepoints";
            this.dmgFormatSysnamblesemblesToolStripMenuItem.Text = "Soft Format Sysnames...";
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1, this.toolStripSeparator1, this.toolStripMenuItem3, this.toolStripMenuItem4});
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdDetailView1_FocusedRowChanged);
            this.Name = "frmProjectSystemsGrid";
            this.Text = "Systems";
            this.Load += new System.EventHandler(this.frmProjectSystemsGrid_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
