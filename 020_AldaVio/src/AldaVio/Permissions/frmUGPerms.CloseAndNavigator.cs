/*
 * Handles two actions for the groups grid: the close button, and clicks on the grid navigator. On
 * a Remove click, rows whose looked-up cell matches a stored string are protected. Then, for any
 * navigator button, rows whose second cell starts with a stored prefix get a message and their
 * default action is cancelled.
 */
namespace AldaVio.Permissions {
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraLayout;
    using EntitySpaces.Interfaces;
    using GlobalDAL;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    
    public partial class frmUGPerms : DevExpress.XtraEditors.XtraForm {
        
        private void barBtnClose_ItemClick(object b, DevExpress.XtraBars.ItemClickEventArgs c) {
            // Setting DialogResult on a modal form closes it and reports Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }
        
        private void gridNavigator_ButtonClick(object b, DevExpress.XtraEditors.NavigatorButtonClickEventArgs c) {
            if (((DevExpress.XtraEditors.NavigatorButtonBase)(c.Button)).ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove) {
                // The column name and the compared value come from the string table; the cell text
                // is lowercased before comparing.
                if (this.gridViewGroups.GetFocusedRowCellValue(StringProtection.StringTable.Get(786688)).ToString().ToLower()
                            == StringProtection.StringTable.Get(786710)) {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, StringProtection.StringTable.Get(786724));
                    c.Handled = true;
                    return;
                }
            }
            
            // This check runs for every button type, not only Remove.
            if (!this.gridViewGroups.GetFocusedRowCellValue(StringProtection.StringTable.Get(786796)).ToString().ToLower().StartsWith(StringProtection.StringTable.Get(786818))) {
                return;
            }
            
            DevExpress.XtraEditors.XtraMessageBox.Show(this, StringProtection.StringTable.Get(786832));
            // Marking the click handled stops the navigator's default action.
            c.Handled = true;
        }
    }
}
