/*
 * Handles editor events on the new cable type form. Turning the pairs option on or off enables or
 * disables the pair editors. Changing either pair factor recomputes the minimum total conductor
 * count and re-runs the color code check. That check compares the total conductors or the pairs
 * against the number of entries in the chosen color code, read through the global equipment
 * connection. The helpers set or clear an error on dxErrorProvider1, where an empty message clears
 * it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.Translation;
using AldaVio.GlobalDataAccess;
using DevExpress.XtraEditors.DXErrorProvider;
namespace AldaVio
{
	public partial class frmNewCableType : FormBase
	{
		private void Editor_Validating (object sender, CancelEventArgs e)
		{
		}
		private void PairsCheck_CheckedChanged (object sender, EventArgs e)
		{
			spinEdit1.Enabled = checkEdit1.Checked;
			spinEdit2.Enabled = checkEdit1.Checked;
			checkEdit2.Enabled = checkEdit1.Checked;
			// When the option is turned off, all three counts are reset to 1 so they hold no
			// values that are hidden and disabled.
			if(checkEdit1.Checked)
				return;
			spinEdit1.EditValue = 1;
			spinEdit2.EditValue = 1;
			spinEdit3.EditValue = 1;
		}
		private void PairCount_EditValueChanged (object sender, EventArgs e)
		{
			dxErrorProvider1.ClearErrors();
			int pairs = Convert.ToInt32(spinEdit2.EditValue);
			int conductorsPerPair = Convert.ToInt32(spinEdit1.EditValue);
			// The total can never go below pairs times conductors per pair, e.g. 4 pairs × 2 gives
			// a minimum of 8.
			spinEdit3.Properties.MinValue = pairs * conductorsPerPair;
			// Null arguments are passed because ColorCode_EditValueChanged reads only the
			// controls, not sender or e.
			ColorCode_EditValueChanged(null, null);
		}
		private void ConductorsPerPair_EditValueChanged (object sender, EventArgs e)
		{
			dxErrorProvider1.ClearErrors();
			int pairs = Convert.ToInt32(spinEdit2.EditValue);
			int conductorsPerPair = Convert.ToInt32(spinEdit1.EditValue);
			spinEdit3.Properties.MinValue = pairs * conductorsPerPair;
			ColorCode_EditValueChanged(null, null);
		}
		private void ValidateRequired (BaseEdit edit)
		{
			// Text that is only whitespace counts as missing just like a null value.
			if(edit.EditValue != null && edit.Text.Trim().Length != 0)
				dxErrorProvider1.SetError(edit, "");
			else
				dxErrorProvider1.SetError(edit, StringProtection.StringTable.Get(103648), ErrorType.Critical);
		}
		private void ValidateUniqueCableType (BaseEdit edit)
		{
			CableTypesCollection cableTypes = new CableTypesCollection();
			((esEntityCollection)cableTypes).es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
			// A duplicate means the same cable type name under the manufacturer selected in
			// lookUpEdit1.
			cableTypes.Query.Where(cableTypes.Query.CableType == Convert.ToString(edit.EditValue), cableTypes.Query.ManufacturerID == (string)lookUpEdit1.EditValue);
			// Load returns true when at least one matching row exists, which means the name is
			// already taken.
			if(cableTypes.Query.Load())
				dxErrorProvider1.SetError(edit, StringProtection.StringTable.Get(103702), ErrorType.Critical);
			else
				dxErrorProvider1.SetError(edit, "");
		}
		private void ValidateMaxLength (BaseEdit edit, int maxLength)
		{
			// Convert.ToString turns a null value into an empty string, so null passes. With
			// maxLength 50, a 51-character value gets an error that contains 50.
			if(Convert.ToString(edit.EditValue).Length <= maxLength)
				dxErrorProvider1.SetError(edit, "");
			else
				dxErrorProvider1.SetError(edit, string.Format(xlate.TR(StringProtection.StringTable.Get(103786)), maxLength.ToString()), ErrorType.Critical);
		}
		private void ValidateText (BaseEdit edit)
		{
			if(IsTextValid(edit.Text))
				dxErrorProvider1.SetError(edit, "");
			else
				dxErrorProvider1.SetError(edit, xlate.TR(StringProtection.StringTable.Get(103882)), ErrorType.Critical);
		}
		private void SpinEdit_Validating (object sender, CancelEventArgs e)
		{
		}
		private void NoColorCode_CheckedChanged (object sender, EventArgs e)
		{
			dxErrorProvider1.ClearErrors();
			comboBoxEdit1.Enabled = !checkEdit4.Checked;
			// Clearing the value makes ColorCode_EditValueChanged return early, so no color check
			// runs.
			if(checkEdit4.Checked)
				comboBoxEdit1.EditValue = null;
		}
		private void ColorCode_EditValueChanged (object sender, EventArgs e)
		{
			if(comboBoxEdit1.EditValue == null)
				return;
			if(string.IsNullOrEmpty(comboBoxEdit1.EditValue.ToString()))
				return;
			ColorCodesCollection colorCodes = new ColorCodesCollection();
			colorCodes.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
			// The lookup uses the displayed text of the combo box, not its EditValue.
			colorCodes.Query.Where(colorCodes.Query.CCName == comboBoxEdit1.Text);
			colorCodes.Query.OrderBy(colorCodes.Query.ConductorNumber, esOrderByDirection.Ascending);
			// If the color code has no rows, nothing is compared and no warning is shown.
			if(!colorCodes.Query.Load())
				return;
			int conductors = Convert.ToInt32(spinEdit3.EditValue);
			int pairs = Convert.ToInt32(spinEdit2.EditValue);
			// checkEdit3 chooses what is compared to the entry count: total conductors when
			// checked, pairs otherwise. For example, 30 conductors against 25 entries shows a
			// message that cites 25.
			if(checkEdit3.Checked)
			{
				if(conductors <= colorCodes.Count)
					return;
				XtraMessageBox.Show(this, string.Format(xlate.TR(StringProtection.StringTable.Get(103928)), colorCodes.Count.ToString()));
			}
			else
			{
				if(pairs <= colorCodes.Count)
					return;
				XtraMessageBox.Show(this, string.Format(xlate.TR(StringProtection.StringTable.Get(104290)), colorCodes.Count.ToString()));
			}
		}
		private void bindingSource_AddingNew (object sender, AddingNewEventArgs e)
		{
		}
		private void bindingSource_BindingComplete (object sender, BindingCompleteEventArgs e)
		{
		}
		private void bindingSource_CurrentChanged (object sender, EventArgs e)
		{
		}
		private void bindingSource_CurrentItemChanged (object sender, EventArgs e)
		{
		}
		private void bindingSource_DataError (object sender, BindingManagerDataErrorEventArgs e)
		{
		}
		private void bindingSource_DataMemberChanged (object sender, EventArgs e)
		{
		}
		private void bindingSource_DataSourceChanged (object sender, EventArgs e)
		{
		}
		private void bindingSource_ListChanged (object sender, ListChangedEventArgs e)
		{
		}
		private void bindingSource_PositionChanged (object sender, EventArgs e)
		{
		}
	}
}
