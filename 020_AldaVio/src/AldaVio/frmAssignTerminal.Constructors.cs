using System.Windows.Forms;

// Vector Draw objects
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Utilities;
using VectorDraw.Professional.vdObjects;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;


namespace AldaVio
{
	public partial class frmAssignTerminal : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The dialog for assigning equipment ports to cable ends, with translated labels.
		/// </summary>
		public frmAssignTerminal()
		{
			
			InitializeComponent();

			// Must follow InitializeComponent, which creates the controls whose texts are translated.
			AldaVio.Translation.xlate.xLateForm(this);
		}

		public frmAssignTerminal(Workspace ws) : this()
		{
			workspace = ws;
			// The helper the pieces call (utilities.GetEquipmentFromSystem, SafeSetAttributeValue ...)
			// was never created anywhere.
			utilities = new Utilities(ws);
		}
	}
}
