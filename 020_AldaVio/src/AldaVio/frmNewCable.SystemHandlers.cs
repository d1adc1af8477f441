using System;

namespace AldaVio
{
    // The handlers InitializeComponent leaves unhooked (written from the handlers in frmNewCable.CablePropertyCombos.cs and frmNewCable.SystemsAndOk.cs).
    public partial class frmNewCable
    {
        private void HookSystemHandlers()
        {
            LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnCmbFunction_QueryPopUp);
            LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC.SelectedIndexChanged += new EventHandler(this.SourceSystem_SelectedIndexChanged);
            LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM.SelectedIndexChanged += new EventHandler(this.DestinationSystem_SelectedIndexChanged);
        }
    }

    /// <summary>Project setting names (and their defaults) the new-cable form reads for cable numbering.</summary>
    internal static class NewCableSettings
    {
        internal const string ProjectCableProcessItem = "CableProcess";
        internal const string ProjectCableProcess = "";
        internal const string ProjectTagPositionItem = "TagPosition";
        internal const string ProjectTagPosition = "";
    }
}
