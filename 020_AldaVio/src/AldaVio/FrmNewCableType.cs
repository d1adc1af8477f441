/*
 * Builds a new cable type and its conductor rows in the global equipment data. OnLoad adds a
 * defaulted row to the global cable types collection, binds it to the editors and stores it in the
 * shared cableTypes field, so OnLoad must run before the OK handler. OnOKButtonClick validates the
 * inputs, saves the cable type, then adds one CablePairs row per conductor, colored from the
 * chosen core scheme's color codes when any load. It saves again, signals a refresh and closes. If
 * the form closes while the row is still only added, OnClosed rejects it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
	public partial class frmNewCableType : FormBase
	{
		/// <summary>
		/// Closes the form without validating or saving anything.
		/// </summary>
		private void GetDefaultColorTable_Click(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		private void OnOKButtonClick(object sender, ItemClickEventArgs e)
		{
			// Errors are cleared first so HasErrors reflects only this click, and each check
			// returns at once, so only the first failing editor is flagged.
			dxErrorProvider1.ClearErrors();
			ValidateRequired(lookUpEdit1);
			if (dxErrorProvider1.HasErrors) return;

			ValidateRequired(textEdit1);
			if (dxErrorProvider1.HasErrors) return;

			ValidateUniqueCableType(textEdit1);
			if (dxErrorProvider1.HasErrors) return;

			if (checkEdit1.Checked)
			{
				ValidateText(spinEdit2);
				if (dxErrorProvider1.HasErrors) return;
			}
			else
			{
				// With checkEdit1 unchecked, spinEdit2 is forced to 1, so its later ValidateText
				// sees a value and numOfPairs reads 1.
				spinEdit2.EditValue = 1;
			}

			ValidateText(spinEdit3);
			if (dxErrorProvider1.HasErrors) return;

			ValidateText(spinEdit1);
			if (dxErrorProvider1.HasErrors) return;

			ValidateText(spinEdit2);
			if (dxErrorProvider1.HasErrors) return;

			if (!checkEdit4.Checked)
			{
				ValidateRequired(comboBoxEdit1);
				if (dxErrorProvider1.HasErrors) return;
			}

			// The cable type is saved here before any pair rows exist, and saved again once they
			// are added.
			cableTypes.CableCoreScheme = comboBoxEdit1.Text;
			cableTypes.Collection.Save();

			int numOfPairs = Convert.ToInt32(spinEdit2.EditValue);
			int totalConductors = Convert.ToInt32(spinEdit3.EditValue);
			int conductorsPerPair = Convert.ToInt32(spinEdit1.EditValue);
			int conductorIndex = 1;
			bool hasColorCodes = false;

			// Codes come from the global equipment connection, filtered by scheme name and sorted
			// by ConductorNumber, so index n-1 holds the nth code; hasColorCodes becomes true only
			// when Load returns true.
			ColorCodesCollection CColorCollection = new ColorCodesCollection();
			CColorCollection.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;

			if (!string.IsNullOrEmpty(cableTypes.CableCoreScheme))
			{
				CColorCollection.Query.Where(CColorCollection.Query.CCName.Equal(comboBoxEdit1.Text));
				CColorCollection.Query.OrderBy(CColorCollection.Query.ConductorNumber, esOrderByDirection.Ascending);
				if (CColorCollection.Query.Load())
				{
					hasColorCodes = true;
				}
			}

			if (checkEdit1.Checked)
			{
				// conductorIndex keeps counting across pairs: 3 pairs of 2 with 12 total
				// conductors gives ConductorNumber "01" to "06", padded to the two digits of "12".
				for (int pairNumber = 1; pairNumber <= numOfPairs; pairNumber++)
				{
					for (int core = 1; core <= conductorsPerPair; core++)
					{
						CablePairs cblPairs = cableTypes.CablePairsCollectionByFKCableType.AddNew();
						cblPairs.ConductorNumber = (conductorIndex++).ToString().PadLeft(totalConductors.ToString().Length, '0');
						cblPairs.PairNumber = pairNumber;

						if (!hasColorCodes)
						{
							cblPairs.ConductorColor = cblPairs.ConductorNumber;
							// The pair color is the conductor number padded one digit wider, so
							// "01" becomes "001".
							cblPairs.PairColorCode = cblPairs.ConductorColor.PadLeft(totalConductors.ToString().Length + 1, '0');
						}
						else if (checkEdit3.Checked)
						{
							// conductorIndex has already been incremented on the line above, so
							// here it is one past the current conductor: the check below takes 1
							// and the lookup subtracts 2 to read this conductor's entry.
							if (CColorCollection.Count < conductorIndex - 1)
							{
								cblPairs.ConductorColor = cblPairs.ConductorNumber;
							}
							else
							{
								cblPairs.ConductorColor = CColorCollection[conductorIndex - 2].ColorCode;
							}
							cblPairs.PairColorCode = cblPairs.PairNumber.ToString();
						}
						else if (checkEdit2.Checked)
						{
							// Pair colors come from the codes only when there is at least one code
							// per pair; otherwise the pair number text is used.
							if (CColorCollection.Count < numOfPairs)
							{
								cblPairs.PairColorCode = cblPairs.PairNumber.ToString();
							}
							else
							{
								cblPairs.PairColorCode = CColorCollection[pairNumber - 1].ColorCode;
							}
							cblPairs.ConductorColor = cblPairs.ConductorNumber;
						}
						else
						{
							cblPairs.PairColorCode = cblPairs.PairNumber.ToString();
							cblPairs.ConductorColor = cblPairs.ConductorNumber;
						}

						cblPairs.FKCableType = cableTypes.CableTypeGUID;
						cblPairs.FKCableType = cableTypes.CableTypeGUID;
						cblPairs.PairID = 1;
						// A null or empty gauge on the cable type is stored as an empty string.
						cblPairs.ConductorGauge = (string.IsNullOrEmpty(cableTypes.CableGuage) ? string.Empty : cableTypes.CableGuage);
					}
				}
			}
			else
			{
				// Without pairs, one row is made per conductor; with 100 conductors the numbers
				// run "001" to "100".
				for (int i = 1; i <= totalConductors; i++)
				{
					CablePairs cblPairs = cableTypes.CablePairsCollectionByFKCableType.AddNew();
					cblPairs.ConductorNumber = i.ToString().PadLeft(totalConductors.ToString().Length, '0');

					if (!hasColorCodes)
					{
						cblPairs.ConductorColor = cblPairs.ConductorNumber;
					}
					else if (checkEdit3.Checked)
					{
						// Conductor i takes the ith code when at least i codes loaded; otherwise
						// its own number.
						if (CColorCollection.Count < i)
						{
							cblPairs.ConductorColor = cblPairs.ConductorNumber;
						}
						else
						{
							cblPairs.ConductorColor = CColorCollection[i - 1].ColorCode;
						}
					}
					else if (checkEdit2.Checked)
					{
						if (CColorCollection.Count < i)
						{
							cblPairs.PairColorCode = cblPairs.PairNumber.ToString();
						}
						else
						{
							cblPairs.PairColorCode = CColorCollection[i - 1].ColorCode;
						}
						cblPairs.ConductorColor = cblPairs.ConductorNumber;
					}
					else
					{
						cblPairs.PairColorCode = cblPairs.PairNumber.ToString();
						cblPairs.ConductorColor = cblPairs.ConductorNumber;
					}

					cblPairs.FKCableType = cableTypes.CableTypeGUID;
					// Every row here goes into pair 1, and PairColorCode is replaced with the
					// string-table value whatever the branch above set.
					cblPairs.PairNumber = 1;
					cblPairs.PairColorCode = StringProtection.StringTable.Get(102788);
					cblPairs.PairID = 1;
					cblPairs.ConductorGauge = (string.IsNullOrEmpty(cableTypes.CableGuage) ? string.Empty : cableTypes.CableGuage);
				}
			}

			// This second save stores the added pair rows, and EmitNeedsRefresh then tells other
			// views to reload.
			cableTypes.Collection.Save();
			workspace.DataAccess.EmitNeedsRefresh();
			Close();
		}

		// Closed without OK (Cancel or the close box): the new row, never saved, leaves the list (no tombstone),
		// so no later save stores it.
		private void OnClosed(object sender, FormClosedEventArgs e)
		{
			// Only a row still in the added state is rejected; the null check covers a close
			// before OnLoad assigned the field.
			if (cableTypes != null && cableTypes.es.IsAdded)
				cableTypes.RejectChanges();
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			cableTypes = workspace.DataAccess.GlobalCableTypesCollection.AddNew();
			// Binding the new row through bindingSource1 makes editor changes write straight into
			// cableTypes.
			cableTypes.CableTypeID = 1;
			cableTypes.CableType = StringProtection.StringTable.Get(102794);
			cableTypes.CableConductors = StringProtection.StringTable.Get(102800);
			cableTypes.CableMultiCore = false;
			bindingSource1.DataSource = cableTypes;
			checkEdit2.Checked = false;
			LoadLookups();
		}
	}
}
