/*
 * Saves, cancels, reloads and closes a grid form bound to an entity collection, and handles its
 * stored grid layout, fill-down editing, print preview, file opening and export. Bar buttons and
 * the Save, Cancel and Refresh request handlers lead into Save, CancelChanges and LoadCollection.
 * Save and CancelChanges keep the Save and Cancel buttons and the change list in step with the
 * collection's dirty state. LoadFormLayout sets layoutFileName and restores the grid layout, and
 * the closing handler later writes the layout back to that same file.
 */
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraExport;
using EntitySpaces.Core;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AldaVio.CommonPaths;
using AldaVio.Interfaces;
using AldaVio.Delegates;
using AldaVio.Translation;

namespace AldaVio.GridFormBase
{
    public partial class GridFormBase : XtraForm, IIsDirtySaveAndClose
    {
        /// <summary>
        /// Offers to save pending edits, then writes the grid layout; with no collection, or an
        /// empty one, it returns before either step.
        /// </summary>
        void GridFormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult dialogResult;

            // When the parent MDI form closes with unsaved edits this form skips the save prompt
            // and the layout save entirely.
            if (e.CloseReason == CloseReason.MdiFormClosing && collection != null && collection.IsDirty)
                return;
            if (collection == null)
                return;
            if (!collection.HasData)
                return;

            // With SilentSave set, Save runs without a prompt whether or not the collection is
            // dirty.
            if (SilentSave)
                Save();
            else if (Collection.IsDirty)
            {
                dialogResult =
                    XtraMessageBox.Show(this, xlate.TR(XmlManager.GetByName("GridFormBaseSaveChanges")),
                                        Text, MessageBoxButtons.YesNoCancel,
                                        MessageBoxIcon.Exclamation);
                // Choosing No returns at once, so the layout is not saved either.
                if (dialogResult == DialogResult.No)
                    return;
                // Choosing Cancel keeps the form open but does not return, so the layout below is
                // still written.
                if (dialogResult == DialogResult.Cancel)
                    e.Cancel = true;
                if (dialogResult == DialogResult.Yes)
                    Save();
            }

            if (application == null)
                return;
            if (Equals(application, "<key>"))
                return;

            // These flags decide what SaveLayoutToXml writes, so appearance, data settings, visual
            // options and column layout all end up in the file.
            gridView1.OptionsLayout.Columns.StoreAllOptions = true;
            gridView1.OptionsLayout.StoreAppearance = true;
            gridView1.OptionsLayout.StoreDataSettings = true;
            gridView1.OptionsLayout.StoreVisualOptions = true;
            gridView1.OptionsLayout.Columns.StoreAppearance = true;
            gridView1.OptionsLayout.Columns.StoreLayout = true;

            // layoutFileName is only assigned in LoadFormLayout, so if that never reached the
            // assignment, no layout is saved.
            if (string.IsNullOrEmpty(layoutFileName))
                return;
            gridControl1.MainView.SaveLayoutToXml(layoutFileName);
        }

        /// <summary>
        /// Reloads every record and rebinds the grid, then raises the refreshed event once the new
        /// data is bound.
        /// </summary>
        void LoadCollection()
        {
            collection.LoadAll();
            // Both data sources are cleared before reassignment, so the binding source and grid
            // receive the reloaded collection as a new assignment rather than the same object set
            // again.
            gridControl1.DataSource = null;
            bindingSource1.DataSource = null;
            bindingSource1.DataSource = collection;
            gridControl1.DataSource = bindingSource1;
            refreshed?.Invoke(this, new WCGenericEventArgs());
        }

        public virtual void Save()
        {
            Collection.Save();
            // The buttons follow IsDirty after saving, so they stay enabled only if changes
            // remain; the change list is cleared either way.
            bbiSave.Enabled = Collection.IsDirty;
            bbiCancel.Enabled = Collection.IsDirty;
            lbChanges.Items.Clear();
        }

        void ConfirmEditButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Save();
        }

        private void refreshBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadCollection();
        }

        private void CancelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            CancelChanges();
        }

        private void CloseBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        void CancelChanges()
        {
            // The binding source's pending row edit is cancelled first, so an uncommitted edit is
            // dropped before the collection rolls back its changes.
            bindingSource1.CancelEdit();
            collection.RejectChanges();
            bbiSave.Enabled = false;
            bbiCancel.Enabled = false;
            lbChanges.Items.Clear();
        }

        /// <summary>
        /// Only enables the buttons; Save and CancelChanges are what disable them again.
        /// </summary>
        internal void SetPropIsDirty()
        {
            bbiSave.Enabled = true;
            bbiCancel.Enabled = true;
        }

        private void Workspace_Progress(object sender, ProgressEventArgs e)
        {
            // Forwards the maximum and current value to the host application's progress display.
            application.Commands.SetProgress(e.max, e.val);
        }

        private void OnCommandHistory(object sender, WCGenericEventArgs e)
        {
            application.MainForm.CommandLine.AppendHistory(e.Value);
        }

        private void GridControl_ViewRegistered(object sender, EventArgs e)
        {
            // Each view registered on the grid is given the shared persistent repository as its
            // external repository.
            gridControl1.ExternalRepository = persistentRepository1;
        }

        internal void LoadFormLayout()
        {
            if (Equals(application, "<key>"))
                return;
            try
            {
                // The file is named after the runtime type, so each derived form keeps its own
                // layout file in the user data directory.
                string layoutName = GetType().Name;
                // Names that start with the prefix lose their first three characters.
                if (layoutName.StartsWith("<prefix>"))
                    layoutName = layoutName.Substring(3);
                layoutFileName = Path.Combine(AldaVio.CommonPaths.Paths.GetUserDataDir(), layoutName + ".xml");
                // Any failure while building the path or restoring is swallowed, leaving the grid
                // in its default layout.
                if (File.Exists(layoutFileName))
                {
                    gridControl1.MainView.RestoreLayoutFromXml(layoutFileName);
                }
            }
            catch
            {
            }
        }

        private void OnSaveRequested(object sender, EventArgs e)
        {
            Save();
        }

        private void OnCancelRequested(object sender, EventArgs e)
        {
            CancelChanges();
        }

        private void OnRefreshRequested(object sender, EventArgs e)
        {
            LoadCollection();
        }

        private void GridView_KeyUp(object sender, EventArgs e)
        {
            // Runs after every key release in the grid, so a multi-row selection is filled down on
            // each key press.
            FillDownSelectedCells(gridView1);
        }

        /// <summary>
        /// Copies the value from the row that GetSelectedRows returns first into every other
        /// selected cell of the same column. For example, with rows 4, 6 and 7 selected in column
        /// Price, rows 6 and 7 receive row 4's Price.
        /// </summary>
        void FillDownSelectedCells(GridView view)
        {
            int[] selectedRows = view.GetSelectedRows();
            if (selectedRows == null || selectedRows.Length == 0)
                return;
            int sourceRow = selectedRows[0];
            GridCell[] selectedCells = view.GetSelectedCells();
            int i = 0;
            while (i < selectedCells.Length)
            {
                GridCell gridCell = selectedCells[i];
                // Read-only columns are skipped, and so are the source row's own cells.
                if (!gridCell.Column.ReadOnly && sourceRow != gridCell.RowHandle)
                {
                    view.SetRowCellValue(gridCell.RowHandle, gridCell.Column, view.GetRowCellValue(sourceRow, gridCell.Column));
                }
                i++;
            }
            view.RefreshData();
        }

        private void FilterBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Shows a print preview of the grid when printing is available, otherwise a message,
            // and restores the previous cursor afterwards.
            if (DevExpress.XtraPrinting.PrintHelper.IsPrintingAvailable)
                gridControl1.ShowPrintPreview();
            else
                XtraMessageBox.Show("<message>", "<caption>", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Cursor.Current = currentCursor;
        }

        void OpenFile(string fileName)
        {
            // The file is only started after the user confirms; a start failure shows an error box
            // instead of throwing.
            if (XtraMessageBox.Show(this, "<question>", "<caption>", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    Process process = new Process();
                    process.StartInfo.FileName = fileName;
                    process.StartInfo.Verb = "<verb>";
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    process.Start();
                }
                catch
                {
                    XtraMessageBox.Show(this, "<error>", "<error caption>", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // The progress bar is reset whatever the answer or outcome.
            beiProgress.EditValue = 0;
        }

        void ExportTo(IExportProvider provider)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            FindForm().Refresh();
            DevExpress.XtraGrid.Export.BaseExportLink link = gridView1.CreateExportLink(provider);
            (link as DevExpress.XtraGrid.Export.GridViewExportLink).ExpandAll = false;
            // Export_Progress is attached only for the duration of this export and detached after
            // the provider is disposed.
            link.Progress += new DevExpress.XtraGrid.Export.ProgressEventHandler(Export_Progress);
            link.ExportTo(true);
            provider.Dispose();
            link.Progress -= new DevExpress.XtraGrid.Export.ProgressEventHandler(Export_Progress);
            Cursor.Current = currentCursor;
        }
    }
}
