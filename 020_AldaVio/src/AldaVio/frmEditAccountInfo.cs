/*
 * Shows and edits the account rows of the workspace's first project. The constructor stores the
 * workspace, and both the Load handler and the refresh button filter the shared account collection
 * by that project's GUID, load it, and rebind the binding source so the bound editors show the
 * rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using AldaVio.ProjectFile.DAL;


namespace AldaVio
{
    public partial class frmEditAccountInfo : FormEditBase
    {
        public frmEditAccountInfo(Workspace ws)
        {
            InitializeComponent();
            // workspace1 must be set before Load fires, because both data handlers read its
            // DataAccess.
            workspace1 = ws;
        }

        private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The earlier cursor is put back once the preview or message box returns.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (PrintHelper.IsPrintingAvailable)
                PrintHelper.ShowPreview(dataLayoutControl1);
            else
                MessageBox.Show("Printing is not available.", "Print", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Cursor.Current = currentCursor;
        }

        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            AccountInfoCollection accounts = workspace1.DataAccess.AccountInfoCollection;
            // ProjectInfoCollection[0] is indexed directly, so an empty project collection throws
            // here.
            accounts.Query.Where(accounts.Query.ProjectID.Equal(((esProjectInfo)workspace1.DataAccess.ProjectInfoCollection[0]).ProejctInfoGUID));
            accounts.Query.Load();
            // Reassigning DataSource rebinds the editors to the freshly loaded rows.
            accountInfoBindingSource.DataSource = workspace1.DataAccess.AccountInfoCollection;
        }

        private void frmEditAccountInfo_Load(object sender, EventArgs e)
        {
            Collection = workspace1.DataAccess.AccountInfoCollection;
            AccountInfoQuery query = new AccountInfoQuery();
            query.Where(workspace1.DataAccess.AccountInfoCollection.Query.ProjectID.Equal(((esProjectInfo)workspace1.DataAccess.ProjectInfoCollection[0]).ProejctInfoGUID));
            workspace1.DataAccess.AccountInfoCollection.Load(query);
            accountInfoBindingSource.DataSource = workspace1.DataAccess.AccountInfoCollection;
        }
    }
}
