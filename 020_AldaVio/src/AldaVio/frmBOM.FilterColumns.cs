/*
 * Maps filter column names to query items of the cables collection, fills a filter control with
 * columns taken from the systems collection metadata, and lets a button edit open, apply or clear
 * that filter. The text of buttonEditWorksheet follows the FilterString of
 * m_frmfilterFilterSelectedControl.filterControl1. On closing, both dialogs' filter strings are
 * stored as project settings. InitializeFilterColumns has to run before the dialog is shown, or
 * the filter control offers no columns.
 */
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
        /// <summary>
        /// Returns null for an empty or unknown name, so callers must check the result before
        /// building a query with it.
        /// </summary>
        private EntitySpaces.Interfaces.esQueryItem GetColumn(string columnName)
        {
            if (string.IsNullOrEmpty(columnName)) return null;

            switch (columnName)
            {
                // Labels are matched exactly, case included. Some keys differ from the query
                // properties, e.g. "SegmentNo" gives CableSegmentNo and "FullLen" gives FullLenth,
                // so the key must be spelled as in the label.
                case "CableNo": return CablesCollection.Query.CableNo;
                case "CableNoSuffix": return CablesCollection.Query.CableNoSuffix;
                case "SegmentNo": return CablesCollection.Query.CableSegmentNo;
                case "SegmentQty": return CablesCollection.Query.SegmentQty;
                case "SegmentLength": return CablesCollection.Query.SegmentLenth;
                case "FullLen": return CablesCollection.Query.FullLenth;
                case "CableType": return CablesCollection.Query.CableType;
                case "CableTypeManu": return CablesCollection.Query.CableTypeManu;
                case "CableTypeAlias": return CablesCollection.Query.CableTypeAlias;
                case "CableTypeCategory": return CablesCollection.Query.CableTypeCategory;
                case "CktID": return CablesCollection.Query.CktID;
                case "CreatedBy": return CablesCollection.Query.CreatedBy;
                case "CreatedOn": return CablesCollection.Query.CreatedOn;
                case "DateModified": return CablesCollection.Query.DateModified;
                case "DestConn": return CablesCollection.Query.DestConn;
                case "DestLoc": return CablesCollection.Query.DestLoc;
                case "DestPin": return CablesCollection.Query.DestPin;
                case "DestSys": return CablesCollection.Query.DestSys;
                case "DestMachineName": return CablesCollection.Query.DestMachineName;
                case "DestPath": return CablesCollection.Query.DestPath;
                case "IsModified": return CablesCollection.Query.IsModified;
                case "ModifiedBy": return CablesCollection.Query.ModifiedBy;
                case "ModifiedOn": return CablesCollection.Query.ModifiedOn;
                case "Overshoot": return CablesCollection.Query.OverShoot;
                case "RepGUID": return CablesCollection.Query.RepGUID;
                case "RowVersion": return CablesCollection.Query.RowVersion;
                case "SRCAlias": return CablesCollection.Query.SRCAlias;
                case "SRCConn": return CablesCollection.Query.SRCConn;
                case "SRCLoc": return CablesCollection.Query.SRCLoc;
                case "SRCPin": return CablesCollection.Query.SRCPin;
                case "SRCSys": return CablesCollection.Query.SRCSys;
                case "SRCMachineName": return CablesCollection.Query.SRCMachineName;
                case "SRCPath": return CablesCollection.Query.SRCPath;
                case "StdCatLenInMeter": return CablesCollection.Query.StdCatLenInMeter;
                case "User1": return CablesCollection.Query.User1;
                case "User2": return CablesCollection.Query.User2;
                case "User3": return CablesCollection.Query.User3;
                case "User4": return CablesCollection.Query.User4;
                case "User5": return CablesCollection.Query.User5;
                default: return null;
            }
        }

        /// <summary>
        /// Builds one unbound filter column for each non-key column of type bool, string or
        /// DateTime in the systems collection metadata.
        /// </summary>
        private void InitializeFilterColumns()
        {
            foreach (EntitySpaces.Interfaces.esColumnMetadata column in SystemsCollection.es.Meta.Columns)
            {
                // Primary key columns are never offered for filtering.
                if (column.IsInPrimaryKey) continue;

                // ToLower makes this check ignore case, so the column is skipped under any casing
                // of that name.
                if (column.Name.ToLower() == "estrendtime")
                    continue;

                // The three type checks are separate ifs, but a column has one type, so it adds at
                // most one filter column. Columns of any other type, such as numbers, get no
                // filter column. Alias is shown as the caption and Name is the field the filter
                // refers to. Booleans use a check editor with the generic clause set.
                if (column.Type == typeof(bool))
                    m_frmfilterFilterSelectedControl.filterControl1.FilterColumns.Add(new UnboundFilterColumn(column.Alias, column.Name, column.Type, new RepositoryItemCheckEdit(), FilterColumnClauseClass.Generic));

                if (column.Type == typeof(string))
                    m_frmfilterFilterSelectedControl.filterControl1.FilterColumns.Add(new UnboundFilterColumn(column.Alias, column.Name, column.Type, new RepositoryItemTextEdit(), FilterColumnClauseClass.String));

                // Type.GetType("System.DateTime") is the same Type as typeof(DateTime). Dates get
                // a date editor but the string clause set.
                if (column.Type == System.Type.GetType("System.DateTime"))
                    m_frmfilterFilterSelectedControl.filterControl1.FilterColumns.Add(new UnboundFilterColumn(column.Alias, column.Name, column.Type, new RepositoryItemDateEdit(), FilterColumnClauseClass.String));
            }

            // Runs once after the loop, so it sees every column that was added.
            m_frmfilterFilterSelectedControl.filterControl1.FilterColumns.CustomizeFilterColumnStringsMenu();
        }

        private void FilterButtonEdit_ButtonPress(object sender, ButtonPressedEventArgs e)
        {
            // The glyph button clears both the control's filter and the shown text, then returns
            // so the dialog does not open.
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                m_frmfilterFilterSelectedControl.filterControl1.FilterString = null;
                buttonEditWorksheet.Text = null;
                return;
            }

            // On OK the shown text takes the dialog's filter string.
            if (m_frmfilterFilterSelectedControl.ShowDialog() == DialogResult.OK)
            {
                buttonEditWorksheet.Text = m_frmfilterFilterSelectedControl.filterControl1.FilterString;
                return;
            }

            // Any other dialog result clears the shown text. The filter control keeps whatever
            // FilterString it holds.
            buttonEditWorksheet.Text = null;
        }

        /// <summary>
        /// Saves both filter strings on every closing, under the keys "Filter1" and "Filter2". The
        /// second comes from frmfilter2, which nothing else in this code touches.
        /// </summary>
        private void FrmBOM_FormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, "Filter1", m_frmfilterFilterSelectedControl.filterControl1.FilterString);
            SettingsUtilities.SetProjectSetting(SettingsPaths.Project, "Filter2", frmfilter2.filterControl1.FilterString);
        }
    }
}
