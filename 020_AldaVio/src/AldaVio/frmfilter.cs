namespace AldaVio
{
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Filtering;

    /// <summary>
    /// The filter dialog the BOM form opens: the filter builder over its columns, with OK and Cancel.
    /// Written from frmBOM's calls (Text, filterControl1, ShowDialog).
    /// </summary>
    public class frmfilter : XtraForm
    {
        public FilterControl filterControl1 = new FilterControl { Dock = DockStyle.Fill };

        public frmfilter()
        {
            SimpleButton btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(filterControl1);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(500, 300);
        }
    }
}
