/*
 * Fills the input and output terminal grids with the cable connections of the system being worked
 * on, tints the grids' empty areas, and prepares the form from a drawing selection. Outputs live
 * in gridView2 and are matched on the cable's source side. Inputs live in gridView1 and are
 * matched on the destination side. On each side, unassigned cables are written first with Status 1
 * and assigned cables second with Status 2, so a connector found in both ends up showing the
 * assigned cable.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using AldaVio.GlobalDataAccess;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdObjects;

namespace AldaVio
{
	public partial class frmAssignTerminal : XtraForm
	{
		private void FillConnections()
		{
			#region Outputs

			UnassignedCablesCollection availableCables = new UnassignedCablesCollection();
			availableCables.es.Connection.Name = workspace.CurrentProjectConnection.Name;
			// Returns before any query runs, so an unnamed system leaves both grids untouched.
			if (string.IsNullOrEmpty(systemToWorkWith.Sysname))
				return;
			availableCables.Query.Where(availableCables.Query.SRCSys == systemToWorkWith.Sysname);

			if (availableCables.Query.Load())
			{
				foreach (UnassignedCables available in availableCables)
				{
					for (int i = 0; i <= gridView2.RowCount - 1; i++)
					{
						var d = (string) gridView2.GetRowCellValue(i, "Connector");
						if (d != available.SRCConn) continue;
						// The text shows the far end, e.g. "Unassigned - SYS2.J3" for a cable
						// going to connector J3 of SYS2.
						gridView2.SetRowCellValue(i, "Connection", String.Format("{0} - {1}.{2}", "Unassigned", available.DestSys, available.DestConn));
						gridView2.SetRowCellValue(i, "Status", 1);
						// Only the first row whose Connector matches is updated; any later rows
						// with the same connector name keep their old values.
						break;
					}
				}
			}

			// Runs after the unassigned pass so that Status 2 and the cable number overwrite
			// Status 1 on shared connectors.
			CablesCollection cables = new CablesCollection();
			cables.es.Connection.Name = workspace.CurrentProjectConnection.Name;
			cables.Query.Where(cables.Query.SRCSys == systemToWorkWith.Sysname);

			if (cables.Query.Load())
			{
				foreach (Cables c in cables)
				{
					for (int i = 0; i <= gridView2.RowCount - 1; i++)
					{
						var d = (string) gridView2.GetRowCellValue(i, "Connector");
						if (d != c.SRCConn) continue;
						// The cable number takes the place of "Unassigned", e.g. "C12 - SYS2.J3".
						gridView2.SetRowCellValue(i, "Connection", String.Format("{0} - {1}.{2}", c.CableNo, c.DestSys, c.DestConn));
						gridView2.SetRowCellValue(i, "Status", 2);
						break;
					}
				}
			}

			#endregion

			#region Inputs

			availableCables = new UnassignedCablesCollection();
			availableCables.es.Connection.Name = workspace.CurrentProjectConnection.Name;
			// Inputs mirror the outputs: they match on DestSys and DestConn and show the source
			// end.
			availableCables.Query.Where(availableCables.Query.DestSys == systemToWorkWith.Sysname);

			if (availableCables.Query.Load())
			{
				foreach (UnassignedCables available in availableCables)
				{
					for (int i = 0; i <= gridView1.RowCount - 1; i++)
					{
						var d = (string) gridView1.GetRowCellValue(i, "Connector");
						if (d != available.DestConn) continue;
						gridView1.SetRowCellValue(i, "Connection", String.Format("{0} - {1}.{2}", "Unassigned", available.SRCSys, available.SRCConn));
						gridView1.SetRowCellValue(i, "Status", 1);
						break;
					}
				}
			}

			cables = new CablesCollection();
			cables.es.Connection.Name = workspace.CurrentProjectConnection.Name;
			cables.Query.Where(cables.Query.DestSys == systemToWorkWith.Sysname);

			// This return skips only the final loop, because every other step has already run.
			if (!cables.Query.Load())
				return;

			foreach (Cables c in cables)
			{
				for (int i = 0; i <= gridView1.RowCount - 1; i++)
				{
					var d = gridView1.GetRowCellDisplayText(i, "Connector");
					if (d != c.DestConn) continue;
					gridView1.SetRowCellValue(i, "Connection", String.Format("{0} - {1}.{2}", c.CableNo, c.SRCSys, c.SRCConn));
					gridView1.SetRowCellValue(i, "Status", 2);
					break;
				}
			}

			#endregion
		}

		private void UpdateGridColors()
		{
			// The cast to object makes this a plain reference null check, which no overloaded ==
			// operator can change.
			if ((object)destinationAttrib == null)
				gridView1.PaintAppearance.Empty.BackColor = Color.White;
			else if (equipment.InputsCollectionByFKEquip.Count > 0)
				gridView1.PaintAppearance.Empty.BackColor = Color.White;
			else
				gridView1.PaintAppearance.Empty.BackColor = Color.Tomato;

			if ((object)sourceAttrib == null)
				gridView2.PaintAppearance.Empty.BackColor = Color.White;
			else if (equipment.OutputsCollectionByFkEquipment.Count > 0)
				gridView2.PaintAppearance.Empty.BackColor = Color.White;
			else
				gridView2.PaintAppearance.Empty.BackColor = Color.Tomato;
		}

		private void frmAssignTerminal_Load(object sender, EventArgs e)
		{
			gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
			gridView1.OptionsSelection.MultiSelect = true;
			gridView2.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
			gridView2.OptionsSelection.MultiSelect = true;
			layoutControlGroup1.Enabled = true;
		}

		public void InitForm(vdSelection sel, vdDocument doc)
		{
			// Only the first selected item is type-checked; the rest of the selection is stored as
			// given.
			if (!(sel[0] is vdInsert))
				throw new ArgumentException("Wrong Selection!");

			document = doc;
			selectionCount = GetSelectionCount(sel);
			selection = sel;
			// The document and selection are stored first, so they are already set when the
			// overload taking the insert runs.
			InitForm(sel[0] as vdInsert, doc);
		}

		// The size of the selection the form was set up from (written here, read nowhere).
		private int selectionCount;

		private static int GetSelectionCount(vdSelection sel)
		{
			return sel.Count;
		}
	}
}
