/*
 * Handles the start button by asking, in a Yes/No/Cancel box, whether to purge the current
 * discrepancy report, and on Yes purges the form's _discrepancies object.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Controls;

using AldaVio.Translation;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;
using AldaVio.Delegates;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using QWhale.Syntax;
using CSScriptLibrary;

namespace AldaVio
{
	public partial class frmScanForDiscrep : DevExpress.XtraEditors.XtraForm
	{
		
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			DialogResult res;
			
			res = XtraMessageBox.Show("Purge Current Discrepancy Report and Rescan for Duplicates?", "", MessageBoxButtons.YesNoCancel);
			
			// No and Cancel match no case in the switch, so nothing changes unless the user picks
			// Yes.
			switch (res)
			{
				case DialogResult.Yes:
					int purgedRows = _discrepancies.Purge();
					break;
			}
		}
	}
}
