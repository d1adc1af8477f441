using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using EntitySpaces.Interfaces;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.ProjectFile.DAL;
using Query = EntitySpaces.Interfaces.esQueryItem;
using Where = EntitySpaces.Interfaces.esQueryItem;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data.Filtering.Helpers;

namespace AldaVio
{
    public partial class frmBOM : FormEditBase
    {
        private EntitySpaces.Interfaces.esQueryItem GetColumn(string columnName)
        {
            // A null or empty name returns null just as an unknown name does, so callers must
            // check for null before using the result.
            if (string.IsNullOrEmpty(columnName)) return null;

            switch (columnName)
            {
                case "CableNo": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.CableNo;
                case "CableNoSuffix": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.CableNoSuffix;
                // The column name SegmentNo maps to the query field CableSegmentNo, so the two
                // names differ on purpose.
                case "SegmentNo": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.CableSegmentNo;
                case "SegmentQty": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.SegmentQty;
                // The query member is spelled SegmentLenth while the column name is SegmentLength;
                // the case label must match the grid column name, not the query property.
                case "SegmentLength": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.SegmentLenth;
                case "FullLen": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.FullLenth;
                case "CableType": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.CableType;
                case "CableTypeManu": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.CableTypeManu;
                case "CableTypeAlias": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.CableTypeAlias;
                case "CableTypeCategory": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.CableTypeCategory;
                case "CktID": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.CktID;
                case "CreatedBy": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.CreatedBy;
                case "CreatedOn": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.CreatedOn;
                case "DateModified": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.DateModified;
                case "DestConn": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.DestConn;
                case "DestLoc": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.DestLoc;
                case "DestPin": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.DestPin;
                case "DestSys": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.DestSys;
                case "DestMachineName": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.DestMachineName;
                case "DestPath": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.DestPath;
                case "IsModified": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.IsModified;
                case "ModifiedBy": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.ModifiedBy;
                case "ModifiedOn": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.ModifiedOn;
                case "Overshoot": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.OverShoot;
                case "RepGUID": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.RepGUID;
                case "RowVersion": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.RowVersion;
                case "SRCAlias": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.SRCAlias;
                case "SRCConn": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.SRCConn;
                case "SRCLoc": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.SRCLoc;
                case "SRCPin": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.SRCPin;
                case "SRCSys": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.SRCSys;
                case "SRCMachineName": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.SRCMachineName;
                case "SRCPath": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.SRCPath;
                case "StdCatLenInMeter": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.StdCatLenInMeter;
                case "User1": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.User1;
                case "User2": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.User2;
                case "User3": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.User3;
                case "User4": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.User4;
                case "User5": return JILEOJJBGBDPDJOBHIIAIFNKOMCHHHDEIEDO.Query.User5;
                // Any column name not listed here yields null; a new column needs its own case
                // before it can be queried.
                default: return null;
            }
        }

        private void InitializeFilterColumns()
        {
            foreach (EntitySpaces.Interfaces.esColumnMetadata column in FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.es.Meta.Columns)
            {
                // Primary key columns are left out of the filter fields.
                if (column.IsInPrimaryKey) continue;

                // The comparison is lower-cased so this column is skipped whatever its casing in
                // the metadata.
                if (column.Name.ToLower() == "estrendtime")
                    continue;

                if (column.Type == typeof(bool))
                    FKOOGPDFAHINIFMKINKFEOMFNMJFKJAAJGBG.filterControl1.FilterColumns.Add(new UnboundFilterColumn(column.Alias, column.Name, column.Type, new RepositoryItemCheckEdit(), FilterColumnClauseClass.Generic));

                if (column.Type == typeof(string))
                    FKOOGPDFAHINIFMKINKFEOMFNMJFKJAAJGBG.filterControl1.FilterColumns.Add(new UnboundFilterColumn(column.Alias, column.Name, column.Type, new RepositoryItemTextEdit(), FilterColumnClauseClass.String));

                // Only bool, string and DateTime columns get a filter field; any other type, such
                // as numeric lengths or GUIDs, is skipped silently and can't be filtered on.
                if (column.Type == System.Type.GetType("System.DateTime"))
                    FKOOGPDFAHINIFMKINKFEOMFNMJFKJAAJGBG.filterControl1.FilterColumns.Add(new UnboundFilterColumn(column.Alias, column.Name, column.Type, new RepositoryItemDateEdit(), FilterColumnClauseClass.String));
            }

            // This runs after every column is added so the string menu setup covers all of them.
            FKOOGPDFAHINIFMKINKFEOMFNMJFKJAAJGBG.filterControl1.FilterColumns.CustomizeFilterColumnStringsMenu();
        }

        private void FilterButtonEdit_ButtonPress(object sender, ButtonPressedEventArgs e)
        {
            // The glyph button clears the filter and the shown text without opening the dialog.
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                FKOOGPDFAHINIFMKINKFEOMFNMJFKJAAJGBG.filterControl1.FilterString = null;
                MGPFAIHCPNOCBFHPDIJBNHDFJOHNFPBIIPFG.Text = null;
                return;
            }

            if (FKOOGPDFAHINIFMKINKFEOMFNMJFKJAAJGBG.ShowDialog() == DialogResult.OK)
            {
                MGPFAIHCPNOCBFHPDIJBNHDFJOHNFPBIIPFG.Text = FKOOGPDFAHINIFMKINKFEOMFNMJFKJAAJGBG.filterControl1.FilterString;
                return;
            }

            // Cancelling the dialog clears the shown text but leaves the dialog's filter string as
            // it was, so the text and the filter that gets saved can differ.
            MGPFAIHCPNOCBFHPDIJBNHDFJOHNFPBIIPFG.Text = null;
        }

        private void FrmBOM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both filter strings are written on every close, including null ones, so a cleared
            // filter overwrites the one saved before.
            SettingsPaths.Write(SettingsPaths.Project, name: "Filter1", value: FKOOGPDFAHINIFMKINKFEOMFNMJFKJAAJGBG.filterControl1.FilterString);
            SettingsPaths.Write(SettingsPaths.Project, name: "Filter2", value: JGECDLBFBCEKMDOEIEMCCCLFNCEMCBEJIDBG.filterControl1.FilterString);
        }
    }
}
