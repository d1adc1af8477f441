/*
 * Lets the user pick a system and shows the input and output terminals of that system's equipment
 * in two grids. A change event calls OnChange, which hands off to LoadEquipment. LoadEquipment
 * reads the current system from systemsBindingSource and keeps it in systemToWorkWith, where the
 * SystemToWorkWith property also exposes it. It then asks utilities for the equipment and binds
 * that equipment's sorted, read-only input and output collections to inputsBindingSource and
 * outputsBindingSource. After binding, it refreshes connections, column widths and row colors in
 * that order, then repaints both grids.
 */
#undef DEBUG

#pragma warning disable 1591

namespace AldaVio
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using VectorDraw.Professional.vdObjects;
	using VectorDraw.Professional.vdFigures;
	using VectorDraw.Professional.vdCollections;
	using VectorDraw.Professional.vdPrimaries;
	using AldaVio.GlobalDataAccess;
	using AldaVio.ProjectFile.DAL;
	using System.Drawing;

	public partial class frmAssignTerminal : DevExpress.XtraEditors.XtraForm
	{
		#region Private Vars
		private vdAttrib sourceAttrib = null;
		private vdAttrib destinationAttrib = null;
		private Workspace     workspace;
		private Utilities     utilities;
		/// <summary>
		/// Holds the equipment from the last successful load. Its input and output collections are
		/// the data sources of the two terminal grids.
		/// </summary>
		private AldaVio.GlobalDataAccess.Equipment  equipment = null;
		/// <summary>
		/// LoadEquipment overwrites this with the current system on every load.
		/// </summary>
		private AldaVio.ProjectFile.DAL.Systems       systemToWorkWith = null;
		private bool          isUpdating = false;
		private vdDocument    document = null;
		private vdInsert      blockInsert = null;
		private bool          isModified = false;
		private vdSelection   selection = null;
        private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraEditors.CheckEdit checkEdit1;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.BindingSource inputsBindingSource;
		private System.Windows.Forms.BindingSource outputsBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private System.Windows.Forms.BindingSource systemsBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private System.Windows.Forms.Timer timer1;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.Timer timer3;
		private DevExpress.XtraEditors.CheckEdit checkEdit2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarStaticItem barStaticItem1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.CheckEdit checkEdit3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		#endregion

		#region Public Property
		/// <summary>
		/// A value set here lasts only until the next LoadEquipment, which replaces it with the
		/// system current in systemsBindingSource.
		/// </summary>
		public AldaVio.ProjectFile.DAL.Systems SystemToWorkWith 
		{
			set { systemToWorkWith = value; }
			get { return systemToWorkWith; }
		}
		#endregion

        /// <summary>
        /// Event handler that only forwards to LoadEquipment, so every change of system reloads
        /// both terminal grids.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnChange(object sender, EventArgs e) {LoadEquipment();}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadEquipment()
		{
			#region Change Event

			if (StringProtection.StringTable.IsIntact(2236))
				return;

			// Each load resets the selection options: one focused row at a time, with the focus
			// rectangle drawn around the cell.
			gridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
			gridView1.OptionsSelection.EnableAppearanceFocusedRow = true;
			gridView1.OptionsSelection.InvertSelection = false;
			gridView1.OptionsSelection.MultiSelect = false;
			gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			// The ARGB values are alpha 60 of 255 and blue 240, which give a translucent blue for
			// both the focused row and the selected row.
			gridView1.Appearance.FocusedRow.BackColor = Color.FromArgb(60, 0, 0, 240);
			gridView1.Appearance.SelectedRow.BackColor = Color.FromArgb(60, 0, 0, 240);

			// Same settings as gridView1, so both terminal grids highlight rows in the same way.
			gridView2.OptionsSelection.EnableAppearanceFocusedCell = true;
			gridView2.OptionsSelection.EnableAppearanceFocusedRow = true;
			gridView2.OptionsSelection.InvertSelection = false;
			gridView2.OptionsSelection.MultiSelect = false;
			gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			gridView2.Appearance.FocusedRow.BackColor = Color.FromArgb(60, 0, 0, 240);
			gridView2.Appearance.SelectedRow.BackColor = Color.FromArgb(60, 0, 0, 240);

			// With no current system, for example an empty list, the method returns before any
			// binding changes, and the grids keep whatever they showed before.
			if (systemsBindingSource.Current == null)
				return;

			systemToWorkWith = (AldaVio.ProjectFile.DAL.Systems)systemsBindingSource.Current;
			if (systemToWorkWith == null)
			{
				ShowMessage(this, StringProtection.StringTable.Get(560746));
				return;
			}
			equipment = utilities.GetEquipmentFromSystem(systemToWorkWith);

			// No equipment for this system, so both sources are cleared. Otherwise the grids would
			// still list the terminals of the previously loaded system.
			if (equipment == null)
			{
				ShowMessage(this, StringProtection.StringTable.Get(560774));
				inputsBindingSource.DataSource = null;
				outputsBindingSource.DataSource = null;
				return;
			}

			((EntitySpaces.Core.esEntityCollection)equipment.InputsCollectionByFKEquip).Sort = StringProtection.StringTable.Get(560816);
			((EntitySpaces.Core.esEntityCollection)equipment.OutputsCollectionByFkEquipment).Sort = StringProtection.StringTable.Get(560836);
			((EntitySpaces.Core.esEntityCollection)equipment.InputsCollectionByFKEquip).AllowEdit = false;
			((EntitySpaces.Core.esEntityCollection)equipment.OutputsCollectionByFkEquipment).AllowEdit = false;

			// Clearing before assigning makes each load rebind the grids, even when the same
			// collection objects come back.
			inputsBindingSource.DataSource = null;
			outputsBindingSource.DataSource = null;
			// By this point the collections already carry their sort order and AllowEdit false, so
			// the grids show them sorted and cannot edit them.
			inputsBindingSource.DataSource = equipment.InputsCollectionByFKEquip;
			outputsBindingSource.DataSource = equipment.OutputsCollectionByFkEquipment;

			// Runs after binding because these steps work on the rows just bound. The column fit
			// has to measure the new rows before the colors are applied.
			FillConnections();
			mph();
			UpdateGridColors();

			// Forces both grids to repaint their rows, so the colors set by UpdateGridColors show
			// up straight away.
			gridView1.InvalidateRows();
			gridView2.InvalidateRows();

			#endregion
		}

		// The terminal grids fit their columns to the newly bound rows.
		private void mph()
		{
			// Column widths are measured from the rows bound at the time of the call. Called
			// before binding, the widths would fit the previous system's rows.
			gridView1.BestFitColumns();
			gridView2.BestFitColumns();
		}
    }
}

#pragma warning restore 1591
