namespace AldaVio
{
    using System.Windows.Forms;
    using AldaVio.ProjectFile.DAL;

    partial class frmAddCircuit
    {
        private System.ComponentModel.IContainer components;
        private CablesCollection grdSelectedPinsDataSource;
        private CablesCollection allCables;
        private BindingSource pinsBindingSource;
        private BindingSource equipmentBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.SimpleButton btnOK;

        public frmAddCircuit(Workspace ws) : this()
        {
            grdSelectedPinsDataSource.es.Connection.Name = ws.CurrentProjectConnection.Name;
            allCables.es.Connection.Name = ws.CurrentProjectConnection.Name;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // The selected pins stand on the left, all cables on the right, OK below.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pinsBindingSource = new BindingSource(this.components);
            this.equipmentBindingSource = new BindingSource(this.components);
            // Both list cables (the grids take their columns from the type until Load fills them).
            this.pinsBindingSource.DataSource = typeof(Cables);
            this.equipmentBindingSource.DataSource = typeof(Cables);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.DataSource = this.pinsBindingSource;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.DataSource = this.equipmentBindingSource;
            this.gridControl2.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(this.gridControl1);
            split.Panel2.Controls.Add(this.gridControl2);
            this.btnOK = new DevExpress.XtraEditors.SimpleButton { Name = "btnOK", Text = "OK", Dock = DockStyle.Bottom };
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.Controls.Add(split);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Name = "frmAddCircuit";
            this.Text = "Add Circuit";
            this.Load += new System.EventHandler(this.frmAddCircuit_Load);
        }
    }
}
