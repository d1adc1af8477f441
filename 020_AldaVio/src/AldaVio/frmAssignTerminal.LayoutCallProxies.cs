/*
 * Static helpers that each take an untyped object, cast it to a Windows Forms, component-model or
 * DevExpress type, and forward one layout or initialization call. None of them keeps state, and
 * passing an object of the wrong type makes the cast throw InvalidCastException. NoInlining keeps
 * each one a distinct call that the JIT does not merge into its caller.
 */
using AldaVio;

namespace AldaVio
{
    #region Using Directives

    using DevExpress.XtraEditors;
    using DevExpress.Utils;
    using VDraw = VectorDraw.Render;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Professional.vdCollections;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraEditors.Controls;

    #endregion

    /// <summary>
    /// Summary description for frmAssignTerminal.
    /// </summary>
    public partial class frmAssignTerminal : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The cast needs a ContainerControl such as a Form or UserControl, so a plain Control
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode mode)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleMode = mode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            // Returns the control's own collection typed as object, so callers must cast it back,
            // and adding to it changes the control's children directly.
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// Passing true runs any pending layout at once, while false only turns layout back on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Under the ISupportInitialize contract this ends initialization that BeginInit started.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Behaves like ResumeControlLayout but requires an XtraForm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object form, bool performLayout)
        {
            ((DevExpress.XtraEditors.XtraForm)form).ResumeLayout(performLayout);
        }
    }
}
