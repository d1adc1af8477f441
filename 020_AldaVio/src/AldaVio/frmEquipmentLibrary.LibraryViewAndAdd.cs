/*
 * Lets the equipment library form switch its grid between two loaded collections, a community list
 * and a local list, and copy a chosen item into the shared community database. Changing the view
 * reloads the chosen collection, rebinds the grid, and turns the toggle buttons and edit controls
 * on or off. Adding is open only to administrators. It first checks that the community database
 * answers with at least one equipment row. It then finds or creates the manufacturer, refuses
 * duplicates, and copies the equipment with its inputs and outputs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;
using AldaVio.Translation;
using EntitySpaces.Interfaces;
namespace AldaVio
{
	public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
	{
		private void OnLibraryViewChanged(object sender, EventArgs e)
		{
			// The community view wins when both boxes are checked, and neither view loads while
			// the community source is unavailable.
			if (chkCommunityLibrary.Checked && _communityAvailable)
			{
				_equipment.Load(BuildEquipmentQuery(null));
				// Clearing DataSource before assigning the same collection makes the binding
				// source treat it as new data rather than keep the old binding.
				equipmentBindingSource.DataSource = null;
				equipmentBindingSource.DataSource = _equipment;
				equipmentBindingSource.ResetBindings(true);
				btnShowCommunity.Enabled = false;
				btnShowLocal.Enabled = true;
			}
			else if (chkLocalLibrary.Checked && _communityAvailable)
			{
				_selectedEquipment.Load(BuildEquipmentQuery(null));
				equipmentBindingSource.DataSource = null;
				equipmentBindingSource.DataSource = _selectedEquipment;
				btnShowCommunity.Enabled = true;
				btnShowLocal.Enabled = false;
			}
			else if (false == _communityAvailable)
			{
				btnShowCommunity.Enabled = false;
				btnShowLocal.Enabled = false;
			}
			// Editing controls and OK are enabled only when the community view is not checked.
			ICKMBOENDAOLAOAAHLGLFGEMELHCBEAGFJCD.Enabled = !chkCommunityLibrary.Checked;
			EHKAAFGHFJFJAEJAKPLMMDCFGNIHPNIFDINN.Enabled = !chkCommunityLibrary.Checked;
			CHFOBGMLPIGHJMILAJPLBCAOLGBOKLMIPHDP.Enabled = !chkCommunityLibrary.Checked;
			btnOK.Enabled = !chkCommunityLibrary.Checked;
			EGIOHHHHMEICLPKLNBBNKHBPGJKPFGGPKJJC.Enabled = !chkCommunityLibrary.Checked;
			FGFOCKAKAFFKOMMKIGMDMDIGAJMONIOLPEFC.Enabled = !chkCommunityLibrary.Checked;
			ResetBinding();
		}
		
		private void DoNothing_Handler(object sender, EventArgs e)
		{
		}
		private void RunBackgroundWorker_Handler(object sender, EventArgs e)
		{
			// BackgroundWorker throws if RunWorkerAsync is called while it is still running, so
			// repeated triggers are ignored until it finishes.
			if (false == _bgWorker.IsBusy)
				_bgWorker.RunWorkerAsync();
		}
		private void OnAddSelectedEquipment(object sender, EventArgs e)
		{
			// Only an administrator can add to the shared library; others only get a message.
			if (_application.IsAdministrator)
			{
				Equipment _Row = equipmentBindingSource.Current as Equipment;
				AddToGlobalLibrary(_Row, false);
				return;
			}
			string _mk = xlate.TR(StringProtection.StringTable.Get(576366));
			XtraMessageBox.Show(this, _mk, xlate.TR(StringProtection.StringTable.Get(576532)));
		}
		/// <summary>
		/// Returns 1 when a copy was written and 0 on every early exit. When silent is true, no
		/// status text or message box is shown.
		/// </summary>
		private int AddToGlobalLibrary(Equipment _Row, bool silent)
		{
			if (_Row == null)
				return 0;
			Manufacturers _Manufacturer = _Row.UpToManufacturersByFKManufacturer;
			if (false == CheckGlobalLibraryAvailable())
				return 0;
			if (_Manufacturer == null)
			{
				if (false == silent)
					ShowStatus(xlate.TR(StringProtection.StringTable.Get(576562)), 3000);
				return 0;
			}
			ManufacturersCollection _Manufacturers = new ManufacturersCollection();
			_Manufacturers.es.Connection.Name = _application.GlobalCommunityConnection.Name;
			_Manufacturers.Query.Where(_Manufacturers.Query.ManufacturerName == _Manufacturer.ManufacturerName);
			// If no manufacturer of that name exists remotely, the local entity is attached and
			// marked Added so Save inserts it. It then becomes _Manufacturers[0] for the key used
			// below.
			if (false == _Manufacturers.Query.Load())
			{
				_Manufacturers.AttachEntity(_Manufacturer);
				_Manufacturer.MarkAllColumnsAsDirty(DataRowState.Added);
				_Manufacturers.Save();
			}
			EquipmentCollection _eV = new EquipmentCollection();
			_eV.es.Connection.Name = _application.GlobalCommunityConnection.Name;
			_eV.QueryReset();
			// The first duplicate check matches name plus manufacturer key, and the second matches
			// the GUID. Either hit stops the copy.
			_eV.Query.Where(_eV.Query.EquipmentName == _Row.EquipmentName, _eV.Query.FKManufacturer == _Row.FKManufacturer);
			if (_eV.Query.Load())
			{
				if (false == silent)
					XtraMessageBox.Show(this, xlate.TR(StringProtection.StringTable.Get(576632)));
				return 0;
			}
			_eV.QueryReset();
			_eV.Query.Where(_eV.Query.EquipmentGUID == _Row.EquipmentGUID);
			if (_eV.Query.Load())
			{
				if (false == silent)
					XtraMessageBox.Show(this, xlate.TR(StringProtection.StringTable.Get(576726)));
				return 0;
			}
			Equipment _yu = _eV.AddNew();
			foreach (esColumnMetadata _Column in _Row.es.Meta.Columns)
			{
				// Every property except the one excluded by name is copied from the local row.
				if (_Column.PropertyName.ToLower() != StringProtection.StringTable.Get(576820))
				{
					_yu.SetColumn(_Column.PropertyName, _Row.GetColumn(_Column.PropertyName));
				}
			}
			// The manufacturer key is replaced with the community manufacturer's GUID, because the
			// copied local key may not exist in that database.
			_yu.FKManufacturer = _Manufacturers[0].ManuGUID;
			// The equipment is saved before its children, so the row exists when inputs and
			// outputs point at _yu.EquipmentGUID.
			_yu.Save();
			foreach (Inputs _Inputs in _Row.InputsCollectionByFKEquip)
			{
				Inputs _NewInput = _yu.InputsCollectionByFKEquip.AddNew();
				_NewInput.FKEquip = _yu.EquipmentGUID;
				foreach (esColumnMetadata _Column in _Inputs.es.Meta.Columns)
				{
					if (_Column.Name.ToLower() != StringProtection.StringTable.Get(576850))
					{
						_NewInput.SetColumn(_Column.PropertyName, _Inputs.GetColumn(_Column.PropertyName));
					}
				}
			}
			_yu.InputsCollectionByFKEquip.Save();
			foreach (Outputs _Outputs in _Row.OutputsCollectionByFkEquipment)
			{
				Outputs _newOutput = _yu.OutputsCollectionByFkEquipment.AddNew();
				_newOutput.FkEquipment = _yu.EquipmentGUID;
				foreach (esColumnMetadata op in _Outputs.es.Meta.Columns)
				{
					if (op.Name.ToLower() != StringProtection.StringTable.Get(576868))
					{
						_newOutput.SetColumn(op.PropertyName, _Outputs.GetColumn(op.PropertyName));
					}
				}
			}
			_yu.OutputsCollectionByFkEquipment.Save();
			_yu.Save();
			if (false == silent)
				ShowStatus(xlate.TR(StringProtection.StringTable.Get(576894)) + _Row.EquipmentName, 3000);
			return 1;
		}
		private bool CheckGlobalLibraryAvailable()
		{
			object _88;
			int _qF = 0;
			bool _dK = false;
			_equipment.QueryReset();
			try
			{
				// Runs a count of every equipment row. A count above zero marks the community
				// library available, and a non-numeric result leaves the count at 0.
				_equipment.Query.es.CountAll = true;
				_88 = _equipment.Query.ExecuteScalar();
				if (int.TryParse(_88.ToString(), out _qF))
				{
					_qF = Convert.ToInt32(_88.ToString());
				}
				_equipment.QueryReset();
				// After counting, the query is left filtered to EquipmentGUID 0.
				_equipment.Query.Where(_equipment.Query.EquipmentGUID == 0);
				if (_qF > 0)
				{
					_communityAvailable = true;
					_dK = true;
				}
				else
				{
					_communityAvailable = false;
					_dK = false;
				}
			}
			catch (SqlException)
			{
				_communityAvailable = false;
				_dK = false;
			}
			return _dK;
		}
	}
}
