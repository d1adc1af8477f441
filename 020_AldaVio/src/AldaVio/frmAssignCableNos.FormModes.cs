/*
 * Declares FormModes, an enum nested in frmAssignCableNos, whose three members have explicit
 * integer values.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Repository;

namespace AldaVio
{
    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {
        #region Enums

        public enum FormModes
        {
            /// <summary>
            /// Being zero, New is also what an unassigned FormModes field or default(FormModes)
            /// holds.
            /// </summary>
            New = 0,
            Edit = 1,
            Duplicate = 2
        }

        #endregion
    }
}
