using System.Windows.Forms;
using VistaDB.Diagnostic;

namespace DataBuilder.Extra
{
	/// <summary>
	/// Shows a VistaDB error with its number.
	/// </summary>
	public static class VistaDBErrorBox
	{
		public static void Show(VistaDBException e, string caption)
		{
			Show(e, null, caption);
		}

		public static void Show(VistaDBException e, IWin32Window owner, string caption)
		{
			string text = "VistaDB error " + e.ErrorId + ": " + e.Message;
			if (owner == null)
				MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
				MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	/// <summary>
	/// One parameter of a stored procedure or function, as read from the catalog.
	/// </summary>
	public class VistaDBParameterInformation
	{
		public string Name { get; set; }
		public int Orninal { get; set; }
		public VistaDB.VistaDBType Type { get; set; }
		public bool OutParameter { get; set; }
		public string DefaultValue { get; set; }
	}
}
