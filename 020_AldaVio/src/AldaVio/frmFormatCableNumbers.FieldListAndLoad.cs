/*
 * Handlers in this part of the cable-number format form keep a grid of format rows in step with a
 * selected format file. FillFieldList reads the chosen master record's detail rows, in cable or
 * system-name mode, into one shared combo box editor, and gridProperties_CustomRowCellEdit
 * attaches that editor to one grid column. Other handlers copy a token into the focused row, test
 * the complex format text as a regular expression, and on load run the refresh handler and then
 * CreateExample.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using AldaVio.Enums;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmFormatCableNumbers : XtraForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnToken_Click(object sender, ButtonPressedEventArgs e) {
            // Nothing happens unless the focused row has a non-empty value in this column.
            if(string.IsNullOrEmpty(gridView.GetFocusedRowCellValue("PMGKDLHBEOAFNCJIKGLDMEPOBHNACFJKGEIL").ToString())) {
                return;
            }
            // The display text of this column must be a key of formatTokens; otherwise the click
            // is ignored and the row is left unchanged.
            if(!formatTokens.ContainsKey(gridView.GetFocusedRowCellDisplayText("KFOBJDMHAENLCPGIEJBKNDHFMOLACGPEJBIH").ToString())) {
                return;
            }
            // The token written here is looked up by the underlying cell value of a different
            // column from the one checked above.
            gridView.SetRowCellValue(gridView.FocusedRowHandle, "NBHELCKJAGMODFIPHEKNBLJCGDMAOFPIKBEHN",
                formatTokens[gridView.GetFocusedRowCellValue("GJDLOHPMAKFBCENIGHJMLKODBAEPFNCJMHIG").ToString()]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tbRegex_Leave(object sender, EventArgs e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillFieldList() {
            CableNoFormatMaster cableFormatMaster;
            CableNoFormatDetail cableFormatDetail;
            SysNameFormatDetail sysNameFormatDetail;
            IEnumerator<CableNoFormatDetail> cableFormatDetails;
            IEnumerator<SysNameFormatDetail> sysNameFormatDetails;
            SysNameFormatMaster sysNameFormatMaster;

            // Cable mode and system-name mode follow the same steps but read different master and
            // detail collections and skip different field names.
            if(formatMode == FormatModes.Cables) {
                // The items are cleared before refilling, so each call replaces the list rather
                // than adding to it.
                repositoryItemComboBox.Items.Clear();

                // The selected format file's EditValue is cast to Guid, so the lookup needs a Guid
                // selected there; a failed cast throws before any search.
                cableFormatMaster = (CableNoFormatMaster)((DataAccess)workspace.DataAccess).CableNoFormatMasterCollection
                    .FindByPrimaryKey((Guid)lookUpFormatFile.EditValue);
                // A key with no matching master raises ArgumentNullException, leaving the combo
                // box empty because it was already cleared.
                if(cableFormatMaster == null) {
                    throw new ArgumentNullException();
                }

                cableFormatDetails = ((IEnumerable<CableNoFormatDetail>)cableFormatMaster.CableNoFormatDetailCollectionByFKCableFormatMaster)
                    .GetEnumerator();
                // The try/finally disposes the enumerator even if adding an item throws, which is
                // what a foreach loop would do.
                try {
                    while(cableFormatDetails.MoveNext()) {
                        cableFormatDetail = cableFormatDetails.Current;
                        // Detail rows whose Field matches one of these four names, LENGTH and
                        // SOURCE among them, stay out of the pick list; every other field is added
                        // in collection order.
                        if(cableFormatDetail.Field == "HCFAEJLMGNOGPKCPCBJCPHOECACFHKFBNDEO") {
                            continue;
                        }
                        if(cableFormatDetail.Field == "LENGTH") {
                            continue;
                        }
                        if(cableFormatDetail.Field == "SOURCE") {
                            continue;
                        }
                        if(cableFormatDetail.Field == "LHHDBGGPHJCDCMHBBGDIDKFFKEJIJIDJDOMP") {
                            continue;
                        }
                        repositoryItemComboBox.Items.Add(cableFormatDetail.Field);
                    }
                }
                finally {
                    if(cableFormatDetails != null) cableFormatDetails.Dispose();
                }

                return;
            }

            repositoryItemComboBox.Items.Clear();

            sysNameFormatMaster = (SysNameFormatMaster)((DataAccess)workspace.DataAccess).ProjectSysNameFormatMasterCollection
                .FindByPrimaryKey((Guid)lookUpFormatFile.EditValue);
            if(sysNameFormatMaster == null) {
                throw new ArgumentNullException();
            }

            sysNameFormatDetails = ((IEnumerable<SysNameFormatDetail>)sysNameFormatMaster
                .SysNameFormatDetailCollectionByFKSysNameFormatDetail).GetEnumerator();
            try {
                while(sysNameFormatDetails.MoveNext()) {
                    sysNameFormatDetail = sysNameFormatDetails.Current;
                    // In system-name mode three field names are skipped, TRADE_SIZE among them.
                    if(sysNameFormatDetail.Field == "EAAJHKPICKHDLFPLJLHMFMKJKGMHJHFBDIMF") {
                        continue;
                    }
                    if(sysNameFormatDetail.Field == "TWHCCGKHJCLNLKNAOGNNFNMHMIFCDGFLJMJD") {
                        continue;
                    }
                    if(sysNameFormatDetail.Field == "TRADE_SIZE") {
                        continue;
                    }
                    repositoryItemComboBox.Items.Add(sysNameFormatDetail.Field);
                }
            }
            finally {
                if(sysNameFormatDetails != null) sysNameFormatDetails.Dispose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lkSystemType_EditValueChanged(object sender, EventArgs e) {
            // A change of this lookup's value rebuilds the field list, so the shared combo box
            // matches the current selection.
            FillFieldList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridProperties_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
            string rowType;

            // Only cells of this one column get a custom editor; other columns keep their
            // defaults.
            if(e.Column.FieldName.ToString() != "CEKHNAJDLFGMOBIPEHLKCJNDAGMFOBPIKLEH") {
                return;
            }

            rowType = gridView.GetRowCellValue(e.RowHandle, "HJMBOEKAFDNGCLPIJHEMKBOFLDANCGPJIEMK").ToString();
            // Rows whose type cell holds one of these four values get no repository item, so the
            // shared field combo box is not offered for them.
            if(rowType == "ALNGFPDCKOEHJBMIFLGNDKPAECOHBJMILGFD"
                || rowType == "IODKMFJBGLEANPCHKIMDFOJLBGENAHPCKJMF"
                || rowType == "FBPLEJGHDAMKCONIBLFEPGJMKHDAOCNIEBGL"
                || rowType == "OMIAGKCEJFHLBNDPMGKAIELJCOHFBNDGPMKA") {
                e.RepositoryItem = null;
                return;
            }

            // All other rows in the column share the one combo box that FillFieldList fills.
            e.RepositoryItem = repositoryItemComboBox;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCheck_Click(object sender, EventArgs e) {
            try {
                // Building a Regex from the text is only a syntax check: an invalid pattern
                // throws, and the object is then dropped.
                new Regex(txtComplexFormat.Text);
            }
            catch(Exception ex) {
                // The exception message is appended to the translated prefix so the user sees why
                // the pattern was rejected.
                XtraMessageBox.Show(this, string.Concat(xlate.TR("DNFKBIHOMPGLEJCAKDHNFMBIOPLGEKCJANHI"), ex.Message));
                return;
            }
            XtraMessageBox.Show(this, xlate.TR("JELPCGNAKMHOBDFIJGELKNCPOMAHBFDKIGJE"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormatCableNumbers_Load(object sender, EventArgs e) {
            // The refresh handler runs before CreateExample, so the example is built after the
            // refresh has finished.
            btnRefresh_Click(this, EventArgs.Empty);
            CreateExample();
        }
    }
}
