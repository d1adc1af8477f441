/*
 * Prepares the cable-number form when it opens. Manufacturer, signal-type and cable-type lookups
 * are filled from the global equipment connection. The form mode then decides how the proposed
 * cable number and the available-number list are seeded. Outside Edit mode, the cable's signal and
 * cable type are refreshed from its signal-type record, falling back to project defaults. Circuits
 * from the current project are bound and destination pins loaded before isLoaded is set.
 */
using System;
using System.Diagnostics;
using AldaVio.Translation;
using AldaVio.Enums;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
	public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
	{
		private void frmAssignCableNos_Load(object sender, EventArgs e)
		{
			Stopwatch sw = new Stopwatch();
			FillLookups();
			sw.Start();

			if (FormMode == FormModes.New)
			{
				// A number is built only when none was supplied or the cable's number is empty;
				// index 0 of both cableNoFormats and matchingSignalTypes is read, so neither list
				// may be empty.
				if (!hasGivenCableNo || string.IsNullOrEmpty(cable.CableNo))
				{
					cable.CableNo = helper.BuildCableNoString(cable, cableNoFormats[0], null, leadingZeros, startingNumber, matchingSignalTypes[0]);
				}
				sw.Stop();
				lblElapsed.Text = xlate.TR(StringProtection.StringTable.Get(452344)) + sw.Elapsed.ToString();

				// Strings are immutable, so proposedCableNo keeps this value even if cable.CableNo
				// is later reassigned.
				proposedCableNo = (string)cable.CableNo.Clone();
				cableNoStatus = AvailableStatus.New;
				DetectAssignments();
				cboCableNo.Text = cable.CableNo;
				CableNoBindingSource.ResetBindings(false);
				// In New mode all three controls start disabled, whereas Edit and Duplicate enable
				// the first one.
				PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC.Enabled = false;
				IIMHPPKNLOPIKKJLLKCFPGHEAFBOBCMGOMAB.Enabled = false;
				LFHHFNELMOCELIJHCNIAKGCLOPGPAPPIBKDN.Enabled = false;
			}
			else if (FormMode == FormModes.Edit)
			{
				// Edit offers the freshly built number as a New entry; the cable's current number
				// is added as ExistingInUse only when it is non-empty.
				proposedCableNo = helper.BuildCableNoString(cable, cableNoFormats[0], null, leadingZeros, startingNumber, matchingSignalTypes[0]);
				availableCableNos.Add(new CableNoInfo(proposedCableNo, null, null, null, null, AvailableStatus.New));
				sw.Stop();
				lblElapsed.Text = string.Format(xlate.TR(StringProtection.StringTable.Get(452376)), sw.Elapsed.ToString());

				PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC.Enabled = true;
				IIMHPPKNLOPIKKJLLKCFPGHEAFBOBCMGOMAB.Enabled = false;
				LFHHFNELMOCELIJHCNIAKGCLOPGPAPPIBKDN.Enabled = false;
				DetectAssignments();

				if (!string.IsNullOrEmpty(cable.CableNo))
				{
					availableCableNos.Add(new CableNoInfo(cable.CableNo, null, null, null, null, AvailableStatus.ExistingInUse));
				}
				cboCableNo.Text = cable.CableNo;
				CableNoBindingSource.ResetBindings(false);
				cableNoStatus = AvailableStatus.ExistingInUse;
				FillLookups();
				// Neighbour values are looked up for the cable's existing number, not the proposed
				// one.
				AssignCableNeighbourValues(cable.CableNo);
			}
			else if (FormMode == FormModes.Duplicate)
			{
				// duplicateIndex must be a valid index into suppliedCableNos; every supplied
				// entry, including the one taken here, is marked ExistingInUse and added, while
				// the form's own status is set to New.
				proposedCableNo = suppliedCableNos[duplicateIndex].CableNo;
				cable.CableNo = proposedCableNo;
				foreach (CableNoInfo info in suppliedCableNos)
				{
					info.Status = AvailableStatus.ExistingInUse;
					availableCableNos.Add(info);
				}
				sw.Stop();
				lblElapsed.Text = xlate.TR(StringProtection.StringTable.Get(452408)) + sw.Elapsed.ToString();

				PJLHPPKCDBMPAGEGPNFIPJEHNOCLNLLBNCHC.Enabled = true;
				IIMHPPKNLOPIKKJLLKCFPGHEAFBOBCMGOMAB.Enabled = false;
				LFHHFNELMOCELIJHCNIAKGCLOPGPAPPIBKDN.Enabled = false;
				DetectAssignments();
				CableNoBindingSource.DataSource = cable;
				cableNoStatus = AvailableStatus.New;
			}

			// Edit keeps the cable's stored signal and cable type; New and Duplicate reload them.
			if (FormMode != FormModes.Edit)
			{
				defaultSignalType = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, StringProtection.StringTable.Get(452440), StringProtection.StringTable.Get(452496), _app);
				defaultCableType = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, StringProtection.StringTable.Get(452512), StringProtection.StringTable.Get(452552), _app);

				SignalTypesCollection signalTypes = new SignalTypesCollection();
				signalTypes.es.Connection.Name = _app.GlobalEquipmentConnection.Name;
				// If no signal-type row matches cable.SignalType, Load returns false and both
				// values stay unchanged; a matching row with an empty Type or CableType falls back
				// to the project default.
				signalTypes.Query.Where(signalTypes.Query.Type == cable.SignalType);
				if (signalTypes.Query.Load())
				{
					cable.SignalType = string.IsNullOrEmpty(signalTypes[0].Type) ? defaultSignalType : signalTypes[0].Type;
					cable.CableType = string.IsNullOrEmpty(signalTypes[0].CableType) ? defaultCableType : signalTypes[0].CableType;
				}
			}

			CircuitsCollection circuit = new CircuitsCollection();
			circuit.es.Connection.Name = _app.CurrentProjectConnection.Name;
			circuit.LoadAll();
			// Clearing DataSource first makes the binding source drop the previous list before the
			// new collection is bound.
			circuitsBindingSource.DataSource = null;
			circuitsBindingSource.DataSource = circuit;
			LoadDestPinsCboItems();
			isLoaded = true;
		}

		/// <summary>
		/// cableTypes is a form-level collection reused on every call, so
		/// FilterCableTypesByManufacturer can later apply a Filter to the same instance.
		/// </summary>
		private void FillLookups()
		{
			ManufacturersCollection CollManufacturers = new ManufacturersCollection();
			CollManufacturers.es.Connection.Name = _app.GlobalEquipmentConnection.Name;
			CollManufacturers.Query.Where(CollManufacturers.Query.DisplayInCableTypes == true);
			CollManufacturers.Query.Load();
			manufacturersBindingSource.DataSource = null;
			manufacturersBindingSource.DataSource = CollManufacturers;
			CollManufacturers.Sort = StringProtection.StringTable.Get(452566);

			SignalTypesCollection collSignal = new SignalTypesCollection();
			collSignal.es.Connection.Name = _app.GlobalEquipmentConnection.Name;
			collSignal.LoadAll();
			collSignal.Sort = StringProtection.StringTable.Get(452610);
			signalTypesBindingSource.DataSource = null;
			signalTypesBindingSource.DataSource = collSignal;

			cableTypes.es.Connection.Name = _app.GlobalEquipmentConnection.Name;
			cableTypes.LoadAll();
			cableTypesBindingSource.DataSource = null;
			cableTypesBindingSource.DataSource = cableTypes;
			FilterCableTypesByManufacturer();
		}

		private void FilterCableTypesByManufacturer()
		{
			// With no manufacturer selected the binding is left as it is; an empty selection
			// clears the filter.
			if (lkpManufacturer.EditValue == null)
				return;

			cableTypesBindingSource.DataSource = null;
			if (string.IsNullOrEmpty(lkpManufacturer.EditValue.ToString()))
			{
				cableTypes.Filter = null;
			}
			else
			{
				ManufacturersCollection CollManufacturers = new ManufacturersCollection();
				CollManufacturers.es.Connection.Name = _app.GlobalEquipmentConnection.Name;
				// The manufacturer row is found by the lookup's displayed text, not its EditValue;
				// if no name matches, Load returns false and the previous filter stays in place.
				CollManufacturers.Query.Where(CollManufacturers.Query.ManufacturerName == lkpManufacturer.Text);
				if (CollManufacturers.Query.Load())
				{
					cableTypes.Filter = string.Format(StringProtection.StringTable.Get(452630), cableTypes.Query.ManufacturerID.ToString(), CollManufacturers[0].ManufacturerID);
				}
			}
			cableTypesBindingSource.DataSource = null;
			cableTypesBindingSource.DataSource = cableTypes;
		}
	}
}
