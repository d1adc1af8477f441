/*
 * Handles part of the cable-drawing control's settings panel. One checkbox enables or disables the
 * prefix-related editors, one combo box rejects a single selection, and the prefix text is checked
 * on validation. The apply button empties the symbol lists and reloads them through LoadSettings.
 * Managed components are released on dispose.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using AldaVio.DAL;
using AldaVio.Interfaces;

namespace AldaVio
{
    public partial class ucDrawCables : DevExpress.XtraEditors.XtraUserControl, IGlobalDrawingSettingsChanged
    {
        void chkEditUsePrefix_CheckedChanged(object sender, EventArgs e)
        {
            // All four editors follow the same checkbox state, checkEdit3, so unchecking it
            // disables them together.
            this.textEdit1.Enabled = this.checkEdit3.Checked;
            this.spinEdit16.Enabled = this.checkEdit3.Checked;
            this.imageComboBoxEdit1.Enabled = this.checkEdit3.Checked;
            this.imageComboBoxEdit2.Enabled = this.checkEdit3.Checked;
        }

        void comboBoxEditDefaultCableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is refused with a message and the selection is set back to index 0, so a
            // repeated event for index 0 passes this check without further action.
            if (imageComboBoxEdit1.SelectedIndex == 2) {
                XtraMessageBox.Show("No cable type available.\nPlease insert a new cable type and try this again");
                imageComboBoxEdit1.SelectedIndex = 0;
            }
        }

        void txtEditPrefix_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This check only sets the error text on textEdit1; the CancelEventArgs is left
            // unchanged.
            if (string.IsNullOrEmpty(textEdit1.Text)) {
                textEdit1.ErrorText = "Cable Prefix must have a value";
            }
        }

        void btnApply_Click(object sender, EventArgs e)
        {
            // The combo items, both list views' groups and both image lists are emptied first, so
            // the reload starts from empty collections.
            this.comboBoxEdit1.Properties.Items.Clear();
            this.listView1.Groups.Clear();
            this.listView2.Groups.Clear();
            this.imageList2.Images.Clear();
            this.imageList1.Images.Clear();
            this.LoadSettings(null);
        }

        /// <summary>
        /// Refills the symbol lists from startPath (null: the cable support folder) and rebinds the
        /// settings. Written from its caller btnApply_Click; the original body is missing.
        /// </summary>
        private void LoadSettings(string startPath)
        {
            this.SearchSymbols(startPath);
            this.InitializeBindings();
        }

        void btnPrintCtrl_Click(object sender, EventArgs e)
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true and it exists.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
