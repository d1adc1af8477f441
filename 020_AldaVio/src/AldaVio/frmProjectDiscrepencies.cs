/*
 * Lists the workspace's discrepancy report rows in the grid form base: the constructor stores the
 * workspace, and the Load handler reloads the collection before binding it and translating the
 * form.
 */
using System;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
	/// <summary>
	/// Grid of the open project's DiscrepancyReport rows, edited in place through the grid form base
	/// (save, cancel, refresh, export).
	/// </summary>
	public partial class frmProjectDiscrepencies : AldaVio.GridFormBase.GridFormBase
	{
		private Workspace workspace;

		public frmProjectDiscrepencies(Workspace ws)
		{
			workspace = ws;
			Application = ws;
			InitializeComponent();
		}

		private void frmProjectDiscrepencies_Load(object sender, EventArgs e)
		{
			// The query is reset before LoadAll, so earlier query state on this shared collection
			// does not narrow the reload.
			workspace.DataAccess.DiscrepancyReportCollection.QueryReset();
			workspace.DataAccess.DiscrepancyReportCollection.LoadAll();
			Collection = workspace.DataAccess.DiscrepancyReportCollection;
			AldaVio.Translation.xlate.xLateForm(this);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(706, 344);
			this.Name = "frmProjectDiscrepencies";
			this.Text = "Project Discrepancies";
			this.Load += new System.EventHandler(this.frmProjectDiscrepencies_Load);
			this.ResumeLayout(false);
		}
	}
}
