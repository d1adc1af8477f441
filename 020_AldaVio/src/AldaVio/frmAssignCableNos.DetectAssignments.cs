/*
 * Builds the list of cable numbers offered for the current cable and handles the user's pick.
 * DetectAssignments queries cables for the first number format and has the helper build a list of
 * available numbers from them. It then appends the proposed new number and any supplied numbers
 * and binds the list. The close-up handler finds the chosen number in that list to record its
 * status, then fills neighbour values.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Utils;
using VectorDraw.Serialize;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using AldaVio.Enums;
using VectorDraw.Professional.vdCollections;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Interfaces;
using QWhale.Syntax;
namespace AldaVio
{
    public partial class frmAssignCableNos : XtraForm
    {
        private void DetectAssignments()
        {
            // With no number format there is nothing to match against, so the bound list is left
            // unchanged.
            if (this.cableNoFormats.Count == 0)
                return;

            // Only the first format is used throughout; this result becomes the LIKE pattern when
            // it is not empty.
            string GD = (string)helper.GetLikeString(this.cable, this.cableNoFormats[0]);
            AvailableShowModes showMode = this.chkShowAll.Checked ? AvailableShowModes.ShowAll : AvailableShowModes.ExistingAvailAble;
            CablesCollection coll = new CablesCollection();
            coll.es.Connection.Name = _app.CurrentProjectConnection.Name;

            // Show-all loads every cable ordered by number, with no mask filter. Otherwise cables
            // are limited to the first format's mask, and also to the pattern if one was produced.
            if (showMode == AvailableShowModes.ShowAll)
            {
                coll.Query.OrderBy(coll.Query.CableNo.Ascending);
            }
            else if (!String.IsNullOrEmpty(GD))
            {
                coll.Query.Where(
                    coll.Query.CableMask == cableNoFormats[0].FormatMaskSimple
                    , coll.Query.CableNo.Like(GD));
            }
            else
            {
                coll.Query.Where(coll.Query.CableMask == cableNoFormats[0].FormatMaskSimple);
            }

            // If the load returns false no cable matches, so the list is emptied before the Add
            // calls below.
            if (coll.Query.Load())
            {
                // The fill-gaps checkbox is passed through to the helper, which builds the list
                // from the loaded cables.
                this.availableCableNos = this.helper.GetAvailableList(coll, this.chkFillGaps.Checked, this.cableNoFormats[0].FormatMaskSimple);
            }
            else
            {
                this.availableCableNos.Clear();
            }

            // The proposed new number is appended after the free numbers, so it is listed even
            // when the query found nothing.
            availableCableNos.Add(new CableNoInfo(this.proposedCableNo, null, null, null, null, AvailableStatus.New));
            // Supplied numbers go last, after the proposed one, in their given order.
            if (suppliedCableNos != null)
            {
                for (int yi = 0 ; yi < suppliedCableNos.Count; yi++)
                {
                    this.availableCableNos.Add(suppliedCableNos[yi]);
                }
            }
            // Rebinding makes the combo show the newly built list.
            this.cableNoListBindingSource.DataSource = this.availableCableNos;
        }

        private void repositoryItemComboBox1_CloseUp(object sender, CloseUpEventArgs e)
        {
            string new_val;
            // Only a normal close counts as a choice; any other close leaves the status and
            // neighbour values untouched.
            if (e.CloseMode != PopupCloseMode.Normal)
                return;

            // The first entry with matching text sets the status; if none matches, the previous
            // status is kept.
            foreach (CableNoInfo item_i in availableCableNos)
            {
                if (item_i.CableNo == e.Value.ToString())
                {
                    this.cableNoStatus = item_i.Status;
                    break;
                }
            }
            new_val = e.Value.ToString();
            AssignCableNeighbourValues(new_val);
        }
    }

}
