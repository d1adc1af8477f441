/*
 * Adds the grid form's export commands and its commands on selected cells and rows, plus the
 * members it exposes through IIsDirtySaveAndClose. Each export asks for a target file through
 * ShowSaveFileDialog, hands a DevExpress export provider to ExportTo and then calls OpenFile on
 * the result. Each cell command acts on the grid control's focused view, cast to GridView, so that
 * cast throws if the focused view is of another kind. Dirty state is read from the shared
 * collection field, and SaveAndClose sets SilentSave before closing.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Export;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using AldaVio.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GridFormBase
{
	public partial class GridFormBase : DevExpress.XtraEditors.XtraForm, IIsDirtySaveAndClose
	{
		#region Grid Operations

		/// <summary>
		/// Returns the chosen path, or an empty string when the user cancels, and every caller
		/// treats that empty string as "do nothing". The filter argument is appended to a fixed
		/// prefix from the string table.
		/// </summary>
		private string ShowSaveFileDialog(string filter, string fileName)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			string name = this.Text;
			int start = name.LastIndexOf(StringProtection.StringTable.Get(57284)) + 1;
			if (start > 0)
				name = name.Substring(start, name.Length - start);
			dialog.Filter = StringProtection.StringTable.Get(57290) + filter;
			dialog.FileName = name;
			dialog.FileName = fileName;
			if (dialog.ShowDialog() != DialogResult.OK)
				return "";
			return dialog.FileName;
		}

		/// <summary>
		/// Only the Link phase moves the progress bar item; the Refresh call repaints the form
		/// during the export call.
		/// </summary>
		private void Export_Progress(object sender, DevExpress.XtraGrid.Export.ProgressEventArgs e)
		{
			if (e.Phase != DevExpress.XtraGrid.Export.ExportPhase.Link)
				return;
			beiProgress.EditValue = e.Position;
			this.Refresh();
		}

		private void ExportHtml_ItemClick(object sender, ItemClickEventArgs e)
		{
			string fileName = ShowSaveFileDialog(StringProtection.StringTable.Get(57314), StringProtection.StringTable.Get(57344));
			if (fileName != "")
			{
				ExportTo(new DevExpress.XtraExport.ExportHtmlProvider(fileName));
				OpenFile(fileName);
			}
		}

		private void ExportText_ItemClick(object sender, ItemClickEventArgs e)
		{
			string fileName = ShowSaveFileDialog(StringProtection.StringTable.Get(57390), StringProtection.StringTable.Get(57420));
			if (fileName == "")
				return;

			// The export stops when the delimiter dialog is cancelled or nothing is selected in
			// it, even though a file name was already chosen.
			frmSelDelim delimiterForm = new frmSelDelim();
			if (delimiterForm.ShowDialog() == DialogResult.Cancel)
				return;
			if (string.IsNullOrEmpty(delimiterForm.SelectedItem))
				return;

			DevExpress.XtraExport.ExportTxtProvider provider = new DevExpress.XtraExport.ExportTxtProvider(fileName);
			string separator = delimiterForm.SelectedItem;
			// One particular delimiter choice is replaced by another table string before it
			// becomes the provider's separator; every other choice is used as it stands.
			if (separator == StringProtection.StringTable.Get(57456))
				separator = StringProtection.StringTable.Get(57466);
			provider.Separator = separator;
			provider.AlignColumnWidth = false;
			ExportTo(provider);
			OpenFile(fileName);
		}

		private void ExportXls_ItemClick(object sender, ItemClickEventArgs e)
		{
			string fileName = ShowSaveFileDialog(StringProtection.StringTable.Get(57472), StringProtection.StringTable.Get(57524));
			if (fileName == "")
				return;
			ExportTo(new DevExpress.XtraExport.ExportXlsProvider(fileName));
			OpenFile(fileName);
		}

		private void ExportXml_ItemClick(object sender, ItemClickEventArgs e)
		{
			string fileName = ShowSaveFileDialog(StringProtection.StringTable.Get(57570), StringProtection.StringTable.Get(57598));
			if (fileName == "")
				return;
			ExportTo(new DevExpress.XtraExport.ExportXmlProvider(fileName));
			OpenFile(fileName);
		}

		private void ClearSelectedCells(GridView view)
		{
			// Each selected cell is set to null one at a time, and the data is refreshed once at
			// the end.
			GridCell[] cells = view.GetSelectedCells();
			for (int i = 0; i < cells.Length; i++)
			{
				GridCell cell = cells[i];
				view.SetRowCellValue(cell.RowHandle, cell.Column, null);
			}
			view.RefreshData();
		}

		private void DeleteSelectedRows(GridView view)
		{
			string message = StringProtection.StringTable.Get(57640);
			// The prompt ends with the number of selected rows.
			if (MessageBox.Show(this, message + view.GetSelectedRows().Length.ToString(), StringProtection.StringTable.Get(57726), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			try
			{
				view.DeleteSelectedRows();
			}
			finally
			{
				// The refresh runs even when the delete throws, so the view is redrawn before the
				// exception leaves this method.
				view.RefreshData();
			}
		}

		void IncrementSelectedCells_Click(object sender, EventArgs e)
		{
			IncrementSelectedCells(gridView1);
		}

		private void IncrementSelectedCells(GridView view)
		{
			if (StringProtection.StringTable.IsIntact(252))
				return;

			GridColumn column = null;
			GridCell[] cells = view.GetSelectedCells();
			string text = null;
			int firstColumn = 0;
			int lastColumn = 0;
			// The starting value for every column is read from the row of the first selected cell.
			int rowHandle = cells[0].RowHandle;
			firstColumn = cells[0].Column.ColumnHandle;

			GridCell[] selection = view.GetSelectedCells();
			for (int i = 0; i < selection.Length; i++)
			{
				GridCell cell = selection[i];
				if (cell.Column.ColumnHandle >= lastColumn)
					lastColumn = cell.Column.ColumnHandle;
			}

			// Every column handle from the anchor's column to the highest selected one is walked,
			// including unselected columns in between; the target filter below skips cells outside
			// the selection. The view re-sorts once, when the fill is done.
			view.BeginSort();
			for (int columnHandle = firstColumn; columnHandle <= lastColumn; columnHandle++)
			{
				int digitStart = -1;
				int counter = 1;
				string prefix = null;
				column = (GridColumn)view.Columns[columnHandle];
				text = (string)view.GetRowCellValue(rowHandle, column);

				int index = text.Length - 1;
				while (index >= 0 && char.IsDigit(text, index))
				{
					digitStart = index;
					index--;
				}

				// For example, "Item07" gives digits "07", so the counter is 7 and the prefix is
				// "Item". The targets in that column then become "Item07", "Item08" and so on.
				if (digitStart != -1)
				{
					prefix = text.Substring(digitStart);
					// If the digit run does not fit an int, TryParse leaves the counter at 0 and
					// the prefix null. Those targets then get the full original text plus "00",
					// "01" and so on.
					if (int.TryParse(prefix, out counter))
						prefix = text.Substring(0, digitStart);
					else
						prefix = null;
				}

				GridCell[] targets = view.GetSelectedCells();
				for (int i = 0; i < targets.Length; i++)
				{
					GridCell target = targets[i];
					if ((object)target.Column != (object)column)
						continue;

					// When the text has no trailing digits, the counter stays at 1, so "Box"
					// yields "Box01", "Box02". PadLeft only pads to two places, so 100 stays
					// "100".
					if (prefix != null)
						view.SetRowCellValue(target.RowHandle, target.Column, prefix + (counter++).ToString().PadLeft(2, '0'));
					else
						view.SetRowCellValue(target.RowHandle, target.Column, text + (counter++).ToString().PadLeft(2, '0'));
				}
			}

			view.EndSort();
		}

		private void HandleChange_Event(object sender, EventArgs e)
		{
			HandleChange();
		}

		private bool HandleChange()
		{
			return false;
		}

		private void ClearCells_ItemClick(object sender, ItemClickEventArgs e)
		{
			ClearSelectedCells((GridView)gridControl1.FocusedView);
		}

		private void DeleteRows_ItemClick(object sender, ItemClickEventArgs e)
		{
			DeleteSelectedRows((GridView)gridControl1.FocusedView);
		}

		private void IncrementCells_ItemClick(object sender, ItemClickEventArgs e)
		{
			IncrementSelectedCells((GridView)gridControl1.FocusedView);
		}


		public void NeedsRefresh()
		{
			// Each call appends the suffix again, so repeated calls stack it on the title.
			this.Text = this.Text + StringProtection.StringTable.Get(57770);
		}

		private void ClearChanges(object sender, EventArgs e)
		{
			lbChanges.Items.Clear();
		}

		private void ProcessFocusedView_ItemClick(object sender, ItemClickEventArgs e)
		{
			FillDownSelectedCells((GridView)gridControl1.FocusedView);
		}
		#endregion

		#region Properties

		public string DirtyObjectDisplayName
		{
			get { return this.Text; }
		}

		public bool IsDirty
		{
			// Reports false while no collection is loaded.
			get { return collection != null && collection.IsDirty; }
		}
		#endregion

		#region Methods

		public void SaveAndClose()
		{
			// The flag is set before Close so that it is already in place while the form closes.
			this.SilentSave = true;
			this.Close();
		}

		public override string ToString()
		{
			return this.Text;
		}
		#endregion Methods
	}
}
