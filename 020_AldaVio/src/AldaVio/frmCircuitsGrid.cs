using System;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
	/// <summary>
	/// Grid of the open project's Circuits rows, edited in place through the grid form base
	/// (save, cancel, refresh, export).
	/// </summary>
	public partial class frmCircuitsGrid : AldaVio.GridFormBase.GridFormBase
	{
		private Workspace workspace;

		public frmCircuitsGrid(Workspace ws)
		{
			workspace = ws;
			Application = ws;
			InitializeComponent();
		}

		private void frmCircuitsGrid_Load(object sender, EventArgs e)
		{
			workspace.DataAccess.CircuitsCollection.QueryReset();
			workspace.DataAccess.CircuitsCollection.LoadAll();
			Collection = workspace.DataAccess.CircuitsCollection;
			AldaVio.Translation.xlate.xLateForm(this);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(706, 344);
			this.Name = "frmCircuitsGrid";
			this.Text = "Circuits";
			this.Load += new System.EventHandler(this.frmCircuitsGrid_Load);
			this.ResumeLayout(false);
		}
	}
}
