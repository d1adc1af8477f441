/*
 * Assigns cable numbers to a selection with property grid updates frozen, unfreezing them after
 * the run returns.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VectorDraw.Professional.vdCollections;

namespace AldaVio
{
    public partial class frmDraw : System.Windows.Forms.Form, AldaVio.Interfaces.IGlobalDrawingSettingsChanged, AldaVio.Interfaces.IIsDirtySaveAndClose
    {
        /// <summary>
        /// NoInlining keeps this method as its own frame, never folded into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AssignCableNumbers(vdSelection sel)
        {
            FreezePropertyGridUpdate = true;
            RunAssignCableNumber(sel, null);
            FreezePropertyGridUpdate = false;
        }
    }
}
