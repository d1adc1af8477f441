/*
 * Static helpers that take a form or control typed as object, cast it to the WinForms type that
 * owns the member, and then set one property or call one method on it. If an argument is the wrong
 * type, the cast throws InvalidCastException. NoInlining keeps each helper a separate call.
 */
namespace AldaVio
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public partial class frmTextEdit : DevExpress.XtraEditors.XtraForm
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object obj0, AutoScaleMode mode)
        {
            ((ContainerControl)obj0).AutoScaleMode = mode;
        }

        /// <summary>
        /// Both arguments are cast, so obj1 must implement IButtonControl; pressing Escape on the
        /// form then clicks that button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelButton(object obj0, object obj1)
        {
            ((Form)obj0).CancelButton = (IButtonControl)obj1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object obj0)
        {
            // Returns the control's child collection typed as object, so callers must cast it back
            // before adding children.
            return ((Control)obj0).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object obj0, bool val)
        {
            ((Form)obj0).MaximizeBox = val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object obj0, bool val)
        {
            ((Form)obj0).MinimizeBox = val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object obj0, FormStartPosition pos)
        {
            ((Form)obj0).StartPosition = pos;
        }

        /// <summary>
        /// Ends the initialization phase that BeginInit started; obj0 must implement
        /// ISupportInitialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit(object obj0)
        {
            ((ISupportInitialize)obj0).EndInit();
        }
    }
}
