using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace AldaVio
{
    /// <summary>
    /// Related-projects panel of frmProjectInfoGrid: lists the open project's RelatedProjects rows.
    /// Declared nowhere in the tree; written from its callers (frmProjectInfoGrid.cs and its designer).
    /// </summary>
    public class ucRelatedProjects : XtraUserControl
    {
        private GridControl gridRelatedProjects;
        private Workspace workspace;

        public ucRelatedProjects()
        {
            gridRelatedProjects = new GridControl();
            gridRelatedProjects.Dock = DockStyle.Fill;
            Controls.Add(gridRelatedProjects);
        }

        public Workspace Workspace
        {
            get { return workspace; }
            set { InitData(value); }
        }

        public void InitData(Workspace ws)
        {
            workspace = ws;
            ws.DataAccess.RelatedProjectsCollection.LoadAll();
            gridRelatedProjects.DataSource = ws.DataAccess.RelatedProjectsCollection;
        }
    }
}
