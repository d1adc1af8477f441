using System;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    // The members SaveCable and the number box's handlers call (written from those callers).
    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>The time the save started, read by ApplyCableDefaults for the new cable's stamp.</summary>
        private static class fmCableInfo
        {
            internal static DateTime Stamp;

            internal static DateTime ServerTime()
            {
                Stamp = DateTime.Now;
                return Stamp;
            }
        }

        /// <summary>Fills what a new cable still lacks before it is first saved: its GUID and creation stamp.</summary>
        private void ApplyCableDefaults(Cables newCable)
        {
            if (newCable.CableGUID == null) newCable.CableGUID = Guid.NewGuid();
            if (newCable.CreatedOn == null) newCable.CreatedOn = fmCableInfo.Stamp;
            if (string.IsNullOrEmpty(newCable.CreatedBy)) newCable.CreatedBy = Environment.UserName;
        }

        /// <summary>The number shown in the number box becomes the cable's number.</summary>
        private void assignCableNo()
        {
            AssignEditedCableNoToDataSet(cboCableNo.Text);
        }
    }
}
