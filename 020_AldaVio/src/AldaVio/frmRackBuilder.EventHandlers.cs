/*
 * Event handlers for the rack-builder dialog. On load it fills the systems list and the view-rule
 * choices from the current project connection. The location handlers add entries to the locations
 * list and then call ApplySystemFilters. Build asks for confirmation, runs a preflight check and
 * then draws the selected systems into the active drawing. Two collections are kept: _allSystems
 * feeds the systems list box, and _selectedSystems is what preflight and build receive. Build and
 * Skip hide the form and set DialogResult, while Cancel only sets it.
 */
namespace AldaVio
{
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraLayout;
	using GlobalDAL;
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using VectorDraw.Actions;
	using VectorDraw.Geometry;
	using VectorDraw.Professional.vdObjects;
	using VectorDraw.Serialize;
	using AldaVio.ProjectFile.DAL;
	using AldaVio.Properties;

	public partial class frmRackBuilder : XtraForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnBuild_Click(object b, EventArgs c)
		{
			// The prompt appends the chosen rack units and the insertion point to a translated
			// message; answering No leaves the form open with nothing changed.
			if (DialogResult.No == XtraMessageBox.Show(this, Translation.xlate.TR(StringProtection.StringTable.Get(469154)) + this.icbRackUnits.Text + this.InsertionPoint.EditValue, Translation.xlate.TR(StringProtection.StringTable.Get(469560)), MessageBoxButtons.YesNo))
			{
				return;
			}
			Utilities utilities = new Utilities(this.workspace);
			utilities.Progress += new ProgressHandler(this.utilities_ProgressEvent);
			// Frame, chassis width and slot delimiter are set on the utilities object before both
			// the preflight call and the build call.
			utilities.Frame = Convert.ToInt32(this.spinFrame.EditValue);
			utilities.ChassisWidth = Convert.ToDouble(this.spinChassisWidth.EditValue);
			utilities.SlotDelimiter = (string) this.txtSlotDelimiter.EditValue;
			string str = utilities.PreFlightMECHProjectSystemsInDrawing(this._selectedSystems);
			// A non-empty preflight result is a report. If the user then declines, the report is
			// shown in a status dialog and the build is abandoned. An empty result, or a Yes, goes
			// on to the build.
			if (!string.IsNullOrEmpty(str) && (DialogResult.No == XtraMessageBox.Show(this, Translation.xlate.TR(StringProtection.StringTable.Get(469588)), Translation.xlate.TR(StringProtection.StringTable.Get(469984)), MessageBoxButtons.YesNo)))
			{
				frmStatusReport report = new frmStatusReport(this.workspace);
				report.StatusText = str;
				report.ShowDialog();
				return;
			}
			// The form is hidden and given an OK result before the build runs, so the dialog is
			// out of view while the drawing is built.
			base.Hide();
			base.DialogResult = DialogResult.OK;
			MechanicalViewRules rules = (MechanicalViewRules) this.cbViewRule.EditValue;
			// The setting is read with "False" as its default, and any text that bool.TryParse
			// rejects is also treated as false.
			string varName = (string) SettingsUtilities.GetProjectSetting(SettingsPaths.Project, StringProtection.StringTable.Get(470012), false.ToString(), this.workspace);
			bool flag;
			if (!bool.TryParse(varName, out flag))
			{
				flag = false;
			}
			// The insertion point falls back to the origin (0,0) when the editor holds anything
			// other than a gPoint, null included.
			gPoint point = new gPoint(0.0, 0.0);
			if (this.InsertionPoint.EditValue is gPoint)
			{
				point = (gPoint) this.InsertionPoint.EditValue;
			}
			vdDocument document = (vdDocument) this.workspace.ActiveDrawing;
			// The true and false StoreUndoGroup calls bracket the build, so its drawing changes
			// are stored as one undo group.
			document.UndoHistory.StoreUndoGroup(true, Translation.xlate.TR(StringProtection.StringTable.Get(470074)));
			utilities.BuildMECHProjectSystemsInDrawing(this._selectedSystems, document, Convert.ToInt32(this.ceRackSpace.EditValue), this.cbxRackHashes.Checked, Convert.ToInt32(this.icbRackUnits.EditValue), rules, true, true, true, null, null, null, Convert.ToInt32(this.ceTextHeight.EditValue), flag, point);
			document.UndoHistory.StoreUndoGroup(false, Translation.xlate.TR(StringProtection.StringTable.Get(470102)));
		}

		/// <summary>
		/// Forwards each progress report's max and current value to the workspace command progress.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void utilities_ProgressEvent(object b, ProgressEventArgs c)
		{
			((Commands) this.workspace.Commands).SetProgress(c.max, c.val);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCancel_Click(object b, EventArgs c)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnAddLocation_Click(object b, EventArgs c)
		{
			// The selected system's location is added only if it is not already listed; the
			// filters are reapplied either way.
			if (!this.lbLocations.Items.Contains(((Systems) this.lbSystems.SelectedItem).Location))
			{
				this.lbLocations.Items.Add(((Systems) this.lbSystems.SelectedItem).Location);
			}
			this.ApplySystemFilters();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void frmRackBuilder_Load(object b, EventArgs c)
		{
			// The project's systems: all are listed, and the build takes them all until locations
			// are chosen (ApplySystemFilters then narrows both collections).
			this._allSystems = new AldaVio.ProjectFile.DAL.SystemsCollection();
			this._allSystems.es.Connection.Name = this.workspace.CurrentProjectConnection.Name;
			this._allSystems.LoadAll();
			this._selectedSystems = new AldaVio.ProjectFile.DAL.SystemsCollection();
			this._selectedSystems.es.Connection.Name = this.workspace.CurrentProjectConnection.Name;
			this._selectedSystems.LoadAll();
			foreach (AldaVio.ProjectFile.DAL.Systems systems in this._allSystems)
			{
				this.lbSystems.Items.Add(systems);
			}
			// Build reads the view rule as a MechanicalViewRules value: the rules are the list to pick from,
			// the first one until another is chosen.
			this.cbViewRule.Properties.Items.Clear();
			this.cbViewRule.Properties.Items.AddRange(Enum.GetValues(typeof(MechanicalViewRules)));
			this.cbViewRule.EditValue = MechanicalViewRules.ShowDwginPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnSkip_Click(object b, EventArgs c)
		{
			base.Hide();
			base.DialogResult = DialogResult.Ignore;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cboViewRules_SelectedIndexChanged(object b, EventArgs c)
		{
			this.cbxOnDevice.Enabled = false;
			// Only the entries at index 1 and 2, in enum order as loaded, enable the on-device
			// checkbox. Every other choice, including no selection (-1), leaves it disabled.
			if ((this.cbViewRule.SelectedIndex == 1) || (this.cbViewRule.SelectedIndex == 2))
			{
				this.cbxOnDevice.Enabled = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void txtNewLocation_ButtonClick(object b, ButtonPressedEventArgs c)
		{
			// Only the Up button acts. Empty location text, or a location already listed, returns
			// with nothing changed.
			if (c.Button.Kind != ButtonPredefines.Up)
			{
				return;
			}
			if (string.IsNullOrEmpty((string) this.riceSystemLocation.EditValue))
			{
				return;
			}
			if (this.lbLocations.Items.Contains(this.riceSystemLocation.EditValue))
			{
				return;
			}
			this.lbLocations.Items.Add(this.riceSystemLocation.EditValue);
			// The filter on _selectedSystems is cleared before the new row is added.
			this._selectedSystems.Filter = null;
			// The new location gets a row in both collections: in _selectedSystems it is marked
			// not Available, and in _allSystems only its Location is set.
			AldaVio.ProjectFile.DAL.Systems systems = (AldaVio.ProjectFile.DAL.Systems) this._selectedSystems.AddNew();
			systems.Available = false;
			systems.Location = (string) this.riceSystemLocation.EditValue;
			systems = (AldaVio.ProjectFile.DAL.Systems) this._allSystems.AddNew();
			systems.Location = (string) this.riceSystemLocation.EditValue;
			this.ApplySystemFilters();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
