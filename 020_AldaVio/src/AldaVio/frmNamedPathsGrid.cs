using System;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
	/// <summary>
	/// Grid of the open project's NamedPaths rows, edited in place through the grid form base
	/// (save, cancel, refresh, export).
	/// </summary>
	public partial class frmNamedPathsGrid : AldaVio.GridFormBase.GridFormBase
	{
		private Workspace workspace;

		public frmNamedPathsGrid(Workspace ws)
		{
			workspace = ws;
			Application = ws;
			InitializeComponent();
		}

		private void frmNamedPathsGrid_Load(object sender, EventArgs e)
		{
			workspace.DataAccess.NamedPathsCollection.QueryReset();
			workspace.DataAccess.NamedPathsCollection.LoadAll();
			Collection = workspace.DataAccess.NamedPathsCollection;
			AldaVio.Translation.xlate.xLateForm(this);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(706, 344);
			this.Name = "frmNamedPathsGrid";
			this.Text = "Named Paths";
			this.Load += new System.EventHandler(this.frmNamedPathsGrid_Load);
			this.ResumeLayout(false);
		}
	}
}
