/*
 * Static helpers take untyped object arguments, cast them to WinForms or DevExpress types and make
 * one call each, such as subscribing a Load handler, ending initialization or resuming layout; an
 * argument of the wrong type throws InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AldaVio.ImportTools
{
  public partial class frmImportTool : XtraForm
  {
    /// <summary>
    /// NoInlining keeps each helper a separate call instead of being merged into its caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AttachLoadHandler(object b, object c) => ((Form) b).Load += (EventHandler) c;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void EndInitialize(object b) => ((ISupportInitialize) b).EndInit();

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeControlLayout(object b, bool c) => ((Control) b).ResumeLayout(c);

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetButtonEditProperties(object b) => (object) ((ButtonEdit) b).Properties;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeFormLayout(object b, bool c) => ((XtraForm) b).ResumeLayout(c);
  }
}
