namespace AldaVio
{
    using System;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Members the other pieces call that stood in no piece; written from their call sites.
    /// </summary>
    public partial class frmFormatCableNumbers : XtraForm
    {
        private const string CAPTION_ASSOCIATE_FORMAT = "Associate format";

        private LabelControl CFPDKIOKHHNKGPGHBFMEONMDJMAMFKDMGBLI = new LabelControl();
        private LabelControl lblExample = new LabelControl();
        private LabelControl lblMatchedExample = new LabelControl();
        private LabelControl lblSimpleFormat = new LabelControl();
        private TextEdit txtComplexFormat = new TextEdit();

        // The format tokens: display text -> value written into the detail row.
        private void LoadFormatTokens()
        {
            // Cleared first so tokens from an earlier load do not linger. Items with the same text
            // share one key, so duplicates collapse to a single entry without an exception.
            formatTokens.Clear();
            foreach (object item in repositoryItemComboCodes.Items)
                formatTokens[item.ToString()] = item.ToString();
        }

        private void SetControlFields(Workspace ws)
        {
            lblJobName.Text = ws.CurrentProjectLocation.ProjectName;
            lblCableFile.Text = ws.CurrentProjectLocation.FullName;
        }

        private void PrepareRefresh()
        {
            formatsLoaded = false;
            lookUpFormatFile.EditValue = null;
        }

        private void SetupGrid()
        {
            gridView.PopulateColumns();
            gridView.BestFitColumns();
        }

        private void PopulateSystemComboBox()
        {
            FillFieldList();
        }

        private void UpdateButtonState()
        {
            // Confirm stays enabled only while a format file is chosen. PrepareRefresh nulls the
            // lookup, so the next call here disables it.
            btnConfirm.Enabled = lookUpFormatFile.EditValue != null;
        }

        private void ValidateFormats()
        {
            // Commits the pending edit of the current row to the bound list, so checks see the
            // typed value.
            formatBindingSource.EndEdit();
        }

        private void RefreshGrid()
        {
            // The grid re-reads its source before the preview is rebuilt from it.
            gridControl.RefreshDataSource();
            RefreshPreview();
        }
    }
}
