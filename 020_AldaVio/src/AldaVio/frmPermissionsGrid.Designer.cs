using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AldaVio.Translation;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EntitySpaces.Interfaces;
using AldaVio.Permissions.DAL;


namespace AldaVio
{
	public class frmPermissionsGrid : GridFormBase.GridFormBase
	{
		public frmPermissionsGrid() {
			
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			Text = "MITADOR ADMINISTRATION: User Permissions";
		}

		public frmPermissionsGrid(Workspace ws) : this() {
			workspace = ws;
		}

        private Workspace workspace;

        private System.ComponentModel.IContainer components;


        private void frmPermissionsGrid_Load(object sender, EventArgs e)
        {
            Application = workspace;
            Collection = workspace.DataAccess.PermsCollection;

            this.gridView1.Columns[workspace.DataAccess.PermsCollection.Query.PermGUID.ToString()].Visible = false;
            this.gridView1.Columns[workspace.DataAccess.PermsCollection.Query.GroupName.ToString()].OptionsColumn.ReadOnly = true;
            this.gridView1.Columns[workspace.DataAccess.PermsCollection.Query.Name.ToString()].OptionsColumn.ReadOnly = true;
			
            this.gridView1.Columns[workspace.DataAccess.PermsCollection.Query.GroupName.ToString()].OptionsColumn.AllowEdit = false;
            this.gridView1.Columns[workspace.DataAccess.PermsCollection.Query.Name.ToString()].OptionsColumn.AllowEdit = false;

			this.gridView1.Columns[PermissionsMetadata.PropertyNames.FKGroups].Visible = false;
			this.gridView1.Columns[PermissionsMetadata.PropertyNames.GroupName].OptionsColumn.ReadOnly = true;

            if (!workspace.IsAdministrator)
            {
                workspace.DataAccess.PermsCollection.AllowEdit = false;
            }
            workspace.DataAccess.PermsCollection.AllowDelete = false;
            workspace.DataAccess.PermsCollection.AllowNew = false;
        }

        private void GridForm_Shown()
        {
        }

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// frmPermissionsGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(503, 264);
			this.Name = "frmPermissionsGrid";
			this.Load += new System.EventHandler(this.frmPermissionsGrid_Load);
			this.ResumeLayout(false);

		}
		
		protected override void Dispose(bool disposing) {
			if(disposing){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
