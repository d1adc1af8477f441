/*
 * Lets the user reorder the entries of a system name format in a grid, builds the simple and
 * complex masks from those entries, and saves the chosen format. Reordering writes new Order
 * values into the grid rows and re-sorts on that column. ShowFormat reads the entries back in the
 * same Order to build the masks, which it stores on the format master. Confirming saves the master
 * and its entries, then either offers to rename systems still on the earlier mask or, when the
 * format name differs, announces the change through a workspace event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace AldaVio
{
	/// <summary>
	/// Provide users with the capability to format system names.
	/// </summary>
	public partial class frmFormatSysNames : XtraForm
	{
		private void  btnCapture_Click(object b, EventArgs c)
		{
			// Cancel lets a modal caller tell that this exit accepted nothing; Close then ends the
			// form.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Both move buttons share MoveItems on gridView1, and the flag picks the direction.
		/// </summary>
		private void  moveEntryUpClick(object b, EventArgs c)
		{
			MoveItems(gridView1, true);
		}

		private void  moveEntryDownClick(object b, EventArgs c)
		{
			MoveItems(gridView1, false);
		}
		
		// Collect the selected rows, swap their order value with the
		// neighbouring row, sort the grid again and restore the selection
		// at the new position.
		private void  MoveItems(GridView gridView, bool moveUp)
		{
			// Holds the selected indexes from before the move, so the selection can be shifted by
			// one after sorting.
			List<int> rows = new List<int>();
			
			if (moveUp)
			{
				// A selection that includes the first row aborts the whole move, because the loop
				// returns before any Order value is written.
				for (int i = 0; i <= gridView.RowCount - 1; i++)
				{
					// the top row cannot move any higher
					if (i == 0 && gridView.IsRowSelected(i))
						return;
					if (gridView.IsRowSelected(i))
						rows.Add(i);
				}

				// New Order values come from row indexes, so the swap assumes each row's Order
				// equals its position. Example: with row 2 selected, row 2 gets Order 1 and row 1
				// gets Order 2, so after sorting the entry sits at index 1.
				for (int i = gridView.RowCount - 1; i >= 0; i--)
				{
					if (i == 0 && gridView.IsRowSelected(i))
						return;
					if (gridView.IsRowSelected(i))
					{
						gridView.SetRowCellValue(i, AldaVio.ProjectFile.DAL.SysNameFormatDetailMetadata.PropertyNames.Order, i - 1);
						gridView.SetRowCellValue(i - 1, AldaVio.ProjectFile.DAL.SysNameFormatDetailMetadata.PropertyNames.Order, i);
					}
				}

				try
				{
					// The old sort is cleared and the Order column is set ascending between
					// BeginSort and EndSort, so the grid re-sorts once; the finally block makes
					// sure EndSort runs even if a step throws.
					gridView.SortInfo.Clear();
					gridView.BeginSort();
					gridView.Columns[AldaVio.ProjectFile.DAL.SysNameFormatDetailMetadata.PropertyNames.Order].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
				}
				finally
				{
					gridView.EndSort();
				}
				gridView.ClearSelection();

				// Each stored index moves up by one to follow its entry, so row 2 is reselected as
				// row 1.
				foreach (int row in rows)
					gridView.SelectRow(row - 1);
			}
			else
			{
				// Mirrors the upward case: a selected last row aborts the move before any Order
				// changes.
				for (int i = 0; i <= gridView.RowCount - 1; i++)
				{
					// the bottom row cannot move any lower
					if (i == gridView.RowCount - 1 && gridView.IsRowSelected(i))
						return;
					if (gridView.IsRowSelected(i))
						rows.Add(i);
				}

				for (int i = 0; i <= gridView.RowCount - 1; i++)
				{
					if (i == gridView.RowCount - 1 && gridView.IsRowSelected(i))
						return;
					if (gridView.IsRowSelected(i))
					{
						// Example: with row 1 selected, row 1 gets Order 2 and row 2 gets Order 1,
						// so the entry moves to index 2.
						gridView.SetRowCellValue(i, AldaVio.ProjectFile.DAL.SysNameFormatDetailMetadata.PropertyNames.Order, i + 1);
						gridView.SetRowCellValue(i + 1, AldaVio.ProjectFile.DAL.SysNameFormatDetailMetadata.PropertyNames.Order, i);
					}
				}

				try
				{
					gridView.SortInfo.Clear();
					gridView.BeginSort();
					gridView.Columns[AldaVio.ProjectFile.DAL.SysNameFormatDetailMetadata.PropertyNames.Order].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
				}
				finally
				{
					gridView.EndSort();
				}
				gridView.ClearSelection();

				foreach (int row in rows)
					gridView.SelectRow(row + 1);
			}
		}

		private void ShowFormat()
		{
			System.Text.StringBuilder strMask = new System.Text.StringBuilder();
			System.Text.StringBuilder strFormat = new System.Text.StringBuilder();
			// The format key comes from lookUpEditFormat, and the cast assumes its EditValue holds
			// a Guid.
			AldaVio.ProjectFile.DAL.SysNameFormatMaster mast = (AldaVio.ProjectFile.DAL.SysNameFormatMaster) _ws.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((System.Guid)lookUpEditFormat.EditValue);
			
			if (mast == null)
				throw new ArgumentException(
					"frmFormatSysNames.ShowFormat: the selected format could not be found.");

			// Entries are read in their Order, so the masks follow the order set in the grid.
			mast.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Sort = "Order ASC";
			// An entry with a Field adds a bracketed Field:Format part to the complex mask but
			// only its Format to the simple one; an entry without a Field adds its Format to both.
			// Example: Field A with Format x, then an entry with Format - and no Field, gives
			// complex [A:x]- and simple x-.
			foreach (AldaVio.ProjectFile.DAL.SysNameFormatDetail field in mast.SysNameFormatDetailCollectionByFKSysNameFormatDetail) {
				if (field.Field != string.Empty) {
					strMask.Append("[");
					strMask.Append(field.Field);
					strMask.Append(":");
					strMask.Append(field.Format);
					strMask.Append("]");
					strFormat.Append(field.Format);
				} else {
					strMask.Append(field.Format);
					strFormat.Append(field.Format);
				}
			}
			// The masks are stored on the master, so saving the master collection in ok_Click
			// persists them.
			mast.FormatMaskSimple = strFormat.ToString();
			((AldaVio.ProjectFile.DAL.esSysNameFormatMaster)mast).FormatMaskComplex = strMask.ToString();
			lblSimpleFormat.Text = string.Format(AldaVio.Translation.xlate.TR("Simple format: {0}"), strFormat.ToString());
			txtComplexFormat.Text = string.Format(AldaVio.Translation.xlate.TR("Complex format: {0}"), strMask.ToString());
		}
		
		private void ok_Click(object b, EventArgs c)
		{
			AldaVio.ProjectFile.DAL.SysNameFormatMaster mast = (AldaVio.ProjectFile.DAL.SysNameFormatMaster) _ws.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((System.Guid)lookUpEditFormat.EditValue);
			if (mast == null) 
				throw new ArgumentException(
					"frmFormatSysNames.cmbFormat_EditValueChanged: cmbFormat.EditValue cannot be null.");

			// Cancel returns with the form still open and nothing saved; Yes saves the entries
			// before the master collection and continues below.
			DialogResult r = XtraMessageBox.Show(this,
				AldaVio.Translation.xlate.TR("Choose Format. Would you like to save any changes you've made?"),
				AldaVio.Translation.xlate.TR("Format System Names"),
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			switch (r)
			{
				case DialogResult.Cancel:
					return;
				// No closes without saving, and the rename and notification steps below are skipped.
				case DialogResult.No:
					this.Close();
					return;
				case DialogResult.Yes:
					// save the format
					mast.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Save();
					_ws.DataAccess.ProjectSysNameFormatMasterCollection.Save();
					break;
			}
			
			// Renaming is only offered when the chosen format keeps its earlier name; this first
			// query only checks whether any system uses a mask other than the new simple mask.
			if (mast.FormatName == previousFormatName)
			{
				AldaVio.ProjectFile.DAL.SystemsCollection coll = _ws.DataAccess.SystemsCollection;
				coll.QueryReset();

				// only systems that don't use the new simple mask need renaming
				coll.Query.Where(coll.Query.SysNameMask != ((AldaVio.ProjectFile.DAL.esSysNameFormatMaster)mast).FormatMaskSimple);
				if (coll.Query.Load())
				{
					string question = AldaVio.Translation.xlate.TR("Rename the existing systems to match the new format?");
					if (DialogResult.Yes == XtraMessageBox.Show(question, AldaVio.Translation.xlate.TR("Format System Names"), MessageBoxButtons.YesNo))
					{
						// Resetting before the second Where drops the first filter, so only
						// systems still on previousFormatMask are renamed.
						coll.QueryReset();
						coll.Query.Where(coll.Query.SysNameMask == previousFormatMask);
						if (coll.Query.Load())
						{
							foreach (AldaVio.ProjectFile.DAL.Systems system in coll)
								system.SysNameMask = ((AldaVio.ProjectFile.DAL.esSysNameFormatMaster)mast).FormatMaskSimple;
							coll.Save();

							// coll.Count is the number of systems loaded by the second query, all
							// of which were given the new mask.
							XtraMessageBox.Show(string.Format(AldaVio.Translation.xlate.TR(
								"{0} systems have been renamed."), coll.Count));
							
							// The shared collections are reloaded unfiltered so the workspace shows
							// the renamed systems.
							_ws.DataAccess.Refresh();
						}
					}
				}
			}

			// When the name differs, the rename step above was skipped, and the event carries the
			// new format name to workspace listeners.
			if (((AldaVio.ProjectFile.DAL.esSysNameFormatMaster)mast).FormatName != previousFormatName)
			{
				XtraMessageBox.Show(AldaVio.Translation.xlate.TR("The system name format has been changed."));
				_ws.RaiseGenericEvent(new AldaVio.Delegates.WCGenericEventArgs("SysNameFormatChanged", ((AldaVio.ProjectFile.DAL.esSysNameFormatMaster)mast).FormatName));
			}
			
			Console.WriteLine(((AldaVio.ProjectFile.DAL.esSysNameFormatMaster)mast).FormatMaskSimple);
			this.Close();
		}
	}
}
