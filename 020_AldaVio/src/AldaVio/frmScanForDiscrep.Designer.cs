namespace AldaVio
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;

    partial class frmScanForDiscrep
    {
        private LayoutControlItem layoutItemCheck1;
        private LayoutControlItem layoutItemCheck2;
        private LayoutControlItem layoutItemCheck3;
        private LayoutControlItem layoutItemCheck4;
        private LayoutControlItem layoutItemCheck5;
        private LayoutControlItem layoutItemButton1;
        private LayoutControlItem layoutItemButton2;
        private LayoutControlItem layoutItemButton3;
        private LayoutControlItem layoutItemProgress1;
        private LayoutControlItem layoutItemProgress2;
        private LayoutControlItem layoutItemRadio1;
        private LayoutControlItem layoutItemRadio2;
        private CheckEdit chkClearExisting;
        private CheckEdit radioOption2;
        private SimpleButton btnMarkImportError = new SimpleButton();
        private bool cancelRequested;

        private void WriteOutput(string msg)
        {
            SetStatusMessage(msg);
        }

        // Cancel asks the running scan (simpleButton1_Click) to stop at its next check; OK closes.
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            cancelRequested = true;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
