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
		private void GetDefaultColorTable_Click(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Validation runs in a fixed order and stops at the first failure, so later fields are
		/// checked only once the earlier ones hold; the save below runs only if every check passes.
		/// </summary>
		private void OnOKButtonClick(object sender, ItemClickEventArgs e)
		{
			ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.ClearErrors();
			CGOHOENFFBHBFPHMJNAJFOMNAJMIENKCCODC(EFECFFHBFFOIHIFIGKOJADKDEMDPLLFLGPPE);
			if (ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.HasErrors) return;

			CGOHOENFFBHBFPHMJNAJFOMNAJMIENKCCODC(LOKBNFCFMNGAADBOBANKKJPCNPCNKNCOMDJC);
			if (ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.HasErrors) return;

			IBFMLICDEJKAMCFNAPPKAOJNCCALCEMGMBCJ(LOKBNFCFMNGAADBOBANKKJPCNPCNKNCOMDJC);
			if (ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.HasErrors) return;

			// When the box is unchecked the pair count is forced to 1 so the check on it below
			// still has a value to test.
			if (DKONKANHDCLLGNKNNMEIOIJANJHIKOCPNLAF.Checked)
			{
				IDHLIDLHEHFDNIPJKIHJMNBODBCNFFKFHNGC(EAGCGFGAELIGPIGBKMINJBDKKIMACAKEICHJ);
				if (ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.HasErrors) return;
			}
			else
			{
				EAGCGFGAELIGPIGBKMINJBDKKIMACAKEICHJ.EditValue = 1;
			}

			IDHLIDLHEHFDNIPJKIHJMNBODBCNFFKFHNGC(ECIJFIJEIKEEEPLOJJPEJBBHEMJHLFLGHPCP);
			if (ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.HasErrors) return;

			IDHLIDLHEHFDNIPJKIHJMNBODBCNFFKFHNGC(HMMBFFBBJNAPOCKEGDPDHPLMJPLIBANJINIF);
			if (ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.HasErrors) return;

			IDHLIDLHEHFDNIPJKIHJMNBODBCNFFKFHNGC(EAGCGFGAELIGPIGBKMINJBDKKIMACAKEICHJ);
			if (ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.HasErrors) return;

			if (!DHOCJBDJJGNBAFIJMBMHFBEEDDHKMGFMGMEG.Checked)
			{
				CGOHOENFFBHBFPHMJNAJFOMNAJMIENKCCODC(MEJMEPLCAFNPECCHAECHMAJGLAKIPCEKDMNP);
				if (ILFMJOMCCDNKEKODFKOHDDFPEMNFOLMMJGJC.HasErrors) return;
			}

			// The colour-code name is copied onto the cable type and saved before the conductor
			// records are added, so their foreign key has a saved parent.
			JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableColorCode = MEJMEPLCAFNPECCHAECHMAJGLAKIPCEKDMNP.Text;
			JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.Collection.Save();

			int numOfPairs = Convert.ToInt32(EAGCGFGAELIGPIGBKMINJBDKKIMACAKEICHJ.EditValue);
			int totalConductors = Convert.ToInt32(ECIJFIJEIKEEEPLOJJPEJBBHEMJHLFLGHPCP.EditValue);
			int conductorsPerPair = Convert.ToInt32(HMMBFFBBJNAPOCKEGDPDHPLMJPLIBANJINIF.EditValue);
			int conductorIndex = 1;
			bool hasColorCodes = false;

			ColorCodesCollection CColorCollection = new ColorCodesCollection();
			CColorCollection.es.Connection.Name = workspace.ConnectionElement.Name;

			// A blank colour-code name skips the lookup; hasColorCodes then stays false and every
			// conductor falls back to its number as its colour.
			if (!string.IsNullOrEmpty(JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableColorCode))
			{
				CColorCollection.Query.Where(CColorCollection.Query.CCName.Equal(MEJMEPLCAFNPECCHAECHMAJGLAKIPCEKDMNP.Text));
				// Ascending sort order lines up list index with conductor or pair position.
				CColorCollection.Query.OrderBy(CColorCollection.Query.SortOrder, esOrderByDirection.Ascending);
				if (CColorCollection.Query.Load())
				{
					hasColorCodes = true;
				}
			}

			if (DKONKANHDCLLGNKNNMEIOIJANJHIKOCPNLAF.Checked)
			{
				// One record per core of each pair; conductorIndex runs across pairs, e.g. 3 pairs
				// of 2 cores give conductors 1 to 6.
				for (int pairNumber = 1; pairNumber <= numOfPairs; pairNumber++)
				{
					for (int core = 1; core <= conductorsPerPair; core++)
					{
						CablePairs cblPairs = JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CablePairsCollectionByFKCableType.AddNew();
						// Numbers are zero-padded to the width of the total count, e.g. 24
						// conductors give "01".."24", so they sort as text.
						cblPairs.ConductorNumber = (conductorIndex++).ToString().PadLeft(totalConductors.ToString().Length, '0');
						cblPairs.PairNumber = pairNumber;

						if (!hasColorCodes)
						{
							cblPairs.ConductorColor = cblPairs.ConductorNumber;
							cblPairs.PairColorCode = cblPairs.ConductorColor.PadLeft(totalConductors.ToString().Length + 1, '0');
						}
						else if (NPCFOIBAGMJHEPKOHNKKCPEODPPOKOMFDJCD.Checked)
						{
							// conductorIndex has already been incremented on the line above, so
							// here it is one past the current conductor, and the lookup below
							// subtracts 2 to read this conductor's entry.
							if (CColorCollection.Count < conductorIndex)
							{
								cblPairs.ConductorColor = cblPairs.ConductorNumber;
							}
							else
							{
								cblPairs.ConductorColor = CColorCollection[conductorIndex - 2].ColorCode;
							}
							cblPairs.PairColorCode = cblPairs.PairNumber.ToString();
						}
						else if (LPFNJBGEIEDDEDJPCFLJAPEHJICAAGNBBGMO.Checked)
						{
							// If the set holds fewer entries than there are pairs, every pair
							// falls back to its pair number as its colour.
							if (CColorCollection.Count < numOfPairs)
							{
								cblPairs.PairColorCode = cblPairs.PairNumber.ToString();
							}
							else
							{
								// One colour per pair, so all cores of a pair share pairNumber - 1
								// as the index.
								cblPairs.PairColorCode = CColorCollection[pairNumber - 1].ColorCode;
							}
							cblPairs.ConductorColor = cblPairs.ConductorNumber;
						}
						else
						{
							cblPairs.PairColorCode = cblPairs.PairNumber.ToString();
							cblPairs.ConductorColor = cblPairs.ConductorNumber;
						}

						cblPairs.FKCableType = JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableTypeGUID;
						cblPairs.FKCableType = JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableTypeGUID;
						cblPairs.PairID = 1;
						cblPairs.ConductorGauge = (string.IsNullOrEmpty(JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableGuage) ? string.Empty : JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableGuage);
					}
				}
			}
			else
			{
				// Without pairs each conductor stands alone, numbered 1 to totalConductors.
				for (int i = 1; i <= totalConductors; i++)
				{
					CablePairs cblPairs = JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CablePairsCollectionByFKCableType.AddNew();
					cblPairs.ConductorNumber = i.ToString().PadLeft(totalConductors.ToString().Length, '0');

					if (!hasColorCodes)
					{
						cblPairs.ConductorColor = cblPairs.ConductorNumber;
					}
					else if (NPCFOIBAGMJHEPKOHNKKCPEODPPOKOMFDJCD.Checked)
					{
						if (CColorCollection.Count < i)
						{
							cblPairs.ConductorColor = cblPairs.ConductorNumber;
						}
						else
						{
							cblPairs.ConductorColor = CColorCollection[i - 1].ColorCode;
						}
					}
					else if (LPFNJBGEIEDDEDJPCFLJAPEHJICAAGNBBGMO.Checked)
					{
						if (CColorCollection.Count < i)
						{
							cblPairs.PairColorCode = cblPairs.PairNumber.ToString();
						}
						else
						{
							cblPairs.PairColorCode = CColorCollection[i - 1].ColorCode;
						}
					}
					else
					{
						cblPairs.PairColorCode = cblPairs.PairNumber.ToString();
						cblPairs.ConductorColor = cblPairs.ConductorNumber;
					}

					cblPairs.FKCableType = JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableTypeGUID;
					// Pair number and pair colour are set here after the branches above, so
					// whatever those branches assigned to the pair colour is replaced.
					cblPairs.PairNumber = 1;
					cblPairs.PairColorCode = StringProtection.StringTable.Get(102788);
					cblPairs.PairID = 1;
					cblPairs.ConductorGauge = (string.IsNullOrEmpty(JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableGuage) ? string.Empty : JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableGuage);
				}
			}

			// The second save persists the conductor records; refreshing afterwards lets other
			// views see both the cable type and its conductors.
			JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.Collection.Save();
			workspace.DataAccess.EmitNeedsRefresh();
			Close();
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			// The new row starts from fixed defaults and is bound to the editor so the user's
			// edits land straight on it.
			JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO = workspace.DataAccess.CableTypes.AddNew();
			JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableTypeID = 1;
			JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableTypeName = StringProtection.StringTable.Get(102794);
			JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableConductors = StringProtection.StringTable.Get(102800);
			JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO.CableMultiCore = false;
			DILEEAGKCLNMPIJBBPMNLJCFOINAECBAIGGJ.DataSource = JENDFCMKLFFCKABFMFGCNBJAJMKDPGALFDDO;
			LPFNJBGEIEDDEDJPCFLJAPEHJICAAGNBBGMO.Checked = false;
			BDAEOBACMOBNNFJGJDCPGMDHFEGNCCJIFMBM();
		}
	}
}
