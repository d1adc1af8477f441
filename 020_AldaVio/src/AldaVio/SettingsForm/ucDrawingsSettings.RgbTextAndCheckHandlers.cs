/*
 * Converts colours between "RGB(r,g,b)" text and colour objects, and handles two checkbox changes
 * and disposal for the drawings settings panel.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Text;

using VectorDraw.Professional.vdObjects;

namespace AldaVio.SettingsForm
{

	public partial class ucDrawingsSettings : XtraUserControl, ISettingsControlPanel
	{

		private vdColor GetColor(string str)
		{
			vdColor col;
			col = new vdColor();
			// Text without a comma gives null; otherwise "RGB(12,34,56)" becomes red 12, green 34,
			// blue 56, and Convert.ToByte throws on parts that are not numbers from 0 to 255.
			if (str.Contains(','))
			{

				var parts = str.Replace("RGB(", "").Replace(")", "").Split(',');
				col.Red = Convert.ToByte(parts[0]);
				col.Green = Convert.ToByte(parts[1]);
				col.Blue = Convert.ToByte(parts[2]);
			}
			else col = null;
			return col;
		}

		/// <summary>
		/// Alpha is dropped, so (255,128,0) becomes "RGB(255,128,0)", which GetColor reads back.
		/// </summary>
		private static string ToStr(Color col)
		{
			StringBuilder str;
			str = new StringBuilder();
			str.Append("RGB(");
			str.Append(col.R.ToString());
			str.Append(',');
			str.Append(col.G.ToString());
			str.Append(',');
			str.Append(col.B.ToString());
			str.Append(')');
			return str.ToString();
		}

		private void allowSingleInstances_CheckedChanged(object sender, EventArgs e)
		{
			// The notice appears only when the box is cleared.
			if (!JFKCIDGDMFLPHDMNECBOPMKCFFODNIGOIJGL.Checked) DevExpress.XtraEditors.XtraMessageBox.Show(AldaVio.Translation.xlate.TR("Aplication should be restarted for changes to take effect."));
		}

		private void limitUserLoginByAct_CheckedChanged(object sender, EventArgs e)
		{
			LHCJCGOAEEJNAFADCNIOIAGENNHKPAIDHCKM.Enabled = FLGPCENJBIOHELOPELPBBOAPKNKFLHIIDBHC.Checked;
		}

		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{
			// Components are released only on explicit disposal, not from the finalizer path.
			if( disposing ) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
