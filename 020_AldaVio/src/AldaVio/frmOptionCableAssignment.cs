using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Enums;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Lets the user decide how to handle a cable number that is already in use.
    /// </summary>
    public partial class frmOptionCableAssignment : XtraForm
    {
        private Workspace ws;

        /// <summary>
        /// Specifies the possible option values that can be identified using this dialog.
        /// </summary>
        public enum CableOptions
        {
            NewNumber,
            AllowDuplicates,
            ShowInDatabase,
            Cancel
        }

		/// <summary>
		/// Specifies the value returned from the dialog.
		/// </summary>
        public CableOptions ReturnValue;

        public int SelectedIndex;


        private CableErrors errorMode;
        public CableErrors ErrorMode
        {
            get { return errorMode; }
            set { errorMode = value; }
        }

        public frmOptionCableAssignment(Workspace ws)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.ws = ws;
            Icon = ws.ProgramIcon;
            Text = xlate.TR("Cable number error");
            xlate.xLateForm(this);

        }

        public void InitList(List<CableNoInfo> list)
        {
            // Replaces the designer binding to bsAssignableCables, so grid columns bind to
            // CableNoInfo fields by their FieldName.
            dataGrid.DataSource = list;
        }


        #region Event Handling

        /// <summary>
        /// Cancel still sets DialogResult.OK, so callers must read ReturnValue rather than
        /// DialogResult to tell a cancel from a choice.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ReturnValue = CableOptions.Cancel;
            DialogResult = DialogResult.OK;
        }

		/// <summary>
		/// Handles the Click event for the btnOk control.
		/// </summary>
		/// <param name="sender">A reference to the control triggering the event.</param>
		/// <param name="e">Event arguments.</param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (cbNewNo.Checked)
            {
                ReturnValue = CableOptions.NewNumber;
            }
            else if (cbAllowDuplicates.Checked)
            {
                ReturnValue = CableOptions.AllowDuplicates;
                // Only the allow-duplicates choice records the focused row, so SelectedIndex is
                // meaningful only when ReturnValue is AllowDuplicates.
                SelectedIndex = gridView1.FocusedRowHandle;
            }
            else if (cbAlwaysShowInDb.Checked)
            {
                ReturnValue = CableOptions.ShowInDatabase;
            }

            // If no radio option is checked, ReturnValue keeps its earlier value, which for a
            // fresh form is NewNumber, the enum's first member.
            DialogResult = DialogResult.OK;
        }

        private void frmOptionCableAssignment_Load(object sender, EventArgs e)
        {
            // ErrorMode must be set before the form is shown, since the caption is chosen only
            // once, on Load.
            switch (ErrorMode)
            {
                case CableErrors.None:
                    break;
                case CableErrors.SourceExists:
                    label1.Text = xlate.TR("Source cable number exists");
                    break;

                case CableErrors.DestExists:
                    label1.Text = xlate.TR("Destination cable number exists");
                    break;
                // For Both and None the label keeps the text set in the designer.
                case CableErrors.Both:
                    break;
                default:
                    break;
            }

            return;
        }

        #endregion
    }
}
