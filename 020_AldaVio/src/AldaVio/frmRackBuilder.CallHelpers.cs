namespace AldaVio {
    partial class frmRackBuilder {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object b) => ((System.ComponentModel.ISupportInitialize)b).EndInit();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextEditProperties(object b) => ((DevExpress.XtraEditors.TextEdit)b).Properties;

    }
}
