using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Edits the open project's revisions (Commands.ProjectRevisions) in a grid; saving goes
    /// through FormEditBase.
    /// </summary>
    public class frmEditProjectRevision : FormEditBase
    {
        private readonly Workspace workspace;
        private GridControl gridControl1;
        private BindingSource projectRevisionsBindingSource;

        public frmEditProjectRevision(Workspace ws)
        {
            workspace = ws;
            InitializeComponent();
            // Reading the icon dereferences ws, so a null workspace fails here.
            this.Icon = ws.ProgramIcon;
        }

        private void frmEditProjectRevision_Load(object sender, EventArgs e)
        {
            // Collection and the grid's binding share one collection, so edits made in the grid
            // land in the collection handed to FormEditBase.
            Collection = workspace.DataAccess.ProjectRevisionsCollections;
            projectRevisionsBindingSource.DataSource = workspace.DataAccess.ProjectRevisionsCollections;
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new GridControl();
            this.projectRevisionsBindingSource = new BindingSource();
            this.SuspendLayout();
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.DataSource = this.projectRevisionsBindingSource;
            this.Controls.Add(this.gridControl1);
            this.gridControl1.BringToFront();
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Text = xlate.TR("Project Revisions");
            this.Load += new EventHandler(this.frmEditProjectRevision_Load);
            this.ResumeLayout(false);
        }
    }
}
