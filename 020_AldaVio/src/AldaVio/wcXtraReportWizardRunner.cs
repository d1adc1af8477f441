namespace AldaVio
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// The new-report wizard of frmReports (written from its callers): the user picks which of the
    /// workspace's project lists the new report shows; the report is bound to the workspace with
    /// that list as its data member, the way frmReports binds reports to the workspace.
    /// </summary>
    internal class wcXtraReportWizardRunner
    {
        private readonly XtraReport report;
        private readonly Workspace workspace;

        public wcXtraReportWizardRunner(XtraReport report, Workspace workspace)
        {
            this.report = report;
            this.workspace = workspace;
        }

        public DialogResult Run()
        {
            using (Form form = new Form())
            using (ListBox lists = new ListBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                // Every list-valued property of the workspace's data access is a report source.
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(workspace.DataAccess))
                {
                    if (typeof(System.Collections.IList).IsAssignableFrom(p.PropertyType))
                        lists.Items.Add(p.Name);
                }
                lists.Dock = DockStyle.Fill;
                ok.Text = AldaVio.Translation.xlate.TR("OK");
                ok.DialogResult = DialogResult.OK;
                ok.Dock = DockStyle.Bottom;
                cancel.Text = AldaVio.Translation.xlate.TR("Cancel");
                cancel.DialogResult = DialogResult.Cancel;
                cancel.Dock = DockStyle.Bottom;
                form.Text = AldaVio.Translation.xlate.TR("Report Wizard");
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.AddRange(new Control[] { lists, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                DialogResult result = form.ShowDialog();
                // Nothing chosen counts as a cancel: the report is left as it was.
                if (result != DialogResult.OK || lists.SelectedItem == null)
                    return DialogResult.Cancel;
                report.DataSource = workspace;
                report.DataMember = "DataAccess." + lists.SelectedItem;
                report.DisplayName = (string)lists.SelectedItem;
                return DialogResult.OK;
            }
        }
    }
}
