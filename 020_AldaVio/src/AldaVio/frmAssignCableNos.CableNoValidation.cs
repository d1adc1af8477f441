/*
 * Handles the cable-number dialog's buttons and edits, and checks a candidate cable number. Edits
 * and the next-number button set the shared cableNoStatus field and pass the chosen number to
 * AssignEditedCableNoToDataSet. One button handler and the binding-source change handler call
 * assignCableNo. Each Validate method tests one rule against an editor's text, sets or clears that
 * editor's entry in errorProvider, and returns true when the rule passes. The existence checks
 * query cables through CablesCollection, either in the current project or in each related project.
 */
using System;
using System.Drawing.Design;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using AldaVio.Delegates;
using AldaVio.Enums;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {

        #region methods

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult before Close lets the caller of ShowDialog read Cancel.
            DialogResult = DialogResult.Cancel;
            this.Close();

        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            assignCableNo();
        }

        private void CableNoBindingSource_CurrentChanged(object sender, System.EventArgs e)
        {
            assignCableNo();
        }

        private void lookUpEdit1_EditValueModified(System.Object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            // Wraps the typed text as a user-added entry with no other details, so a number that
            // is not in the list can still be chosen.
            CableNoInfo ci = new CableNoInfo(e.DisplayValue.ToString(), null, null, null, null,
                AldaVio.Enums.AvailableStatus.UserAdded);

            availableCableNos.Add(ci);
            // Passing false tells bound controls that only the list's contents changed, so they
            // re-read availableCableNos and show the new entry.
            cableNoListBindingSource.ResetBindings(false);

            // Takes the entry's status into cableNoStatus before the typed number is written to
            // the data set.
            int index = availableCableNos.IndexOf(ci);
            if (index >= 0)
            {
                cableNoStatus = availableCableNos[index].Status;
            }
            else
            {
                cableNoStatus = AvailableStatus.New;
            }
            string editedCableNo = e.DisplayValue.ToString();
            AssignEditedCableNoToDataSet(editedCableNo);
        }

        private void cboCableNo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Up-kind button requests the next number, and any other button click is
            // ignored.
            if (e.Button.Kind != ButtonPredefines.Up)
            {
                return;
            }

            nextNumberArgs = 
                new AldaVio.Delegates.QueryNextNumberEventArgs(cable);
            // Raises the application's next-number query; a handler that sets Handled is expected
            // to have written the next number and its mask into cable.
            _app.OnQueryNextCableNumber(nextNumberArgs);
            if (nextNumberArgs.Handled)
            {
                if (string.IsNullOrEmpty(cable.CableNo) || string.IsNullOrEmpty(cable.CableMask))
                {
                    // A handled query with no number or no mask stops here with an exception
                    // instead of applying an empty mask.
                    throw new NullReferenceException("The next cable number or the cable mask is empty.");
                }
                // The handler's mask becomes the editor's EditMask, which ValidateCableNoMask
                // later uses as a regular expression.
                cboCableNo.Properties.Mask.EditMask = cable.CableMask;
                proposedCableNo = cable.CableNo;
            }
            else
            {
                // Without a handler, the previously proposed number is put back into the editor.
                cboCableNo.EditValue = proposedCableNo;
            }
            cboCableNo.BackColor = newCableNoBackColor;
            // Marks the number as New and highlights the editor before the editor's current value
            // is written to the data set.
            cableNoStatus = AldaVio.Enums.AvailableStatus.New;
            AssignEditedCableNoToDataSet(
                cboCableNo.EditValue.ToString());
        }

        private bool ValidateCableNo(DevExpress.XtraEditors.BaseEdit ctrl)
        {
            // Passes when the text is non-null and has a non-whitespace character, so "  " fails
            // and " A1 " passes.
            if (ctrl.Text != null && ctrl.Text.Trim().Length != 0)
            {
                errorProvider.SetError(ctrl, "");
                return true;
            }
            errorProvider.SetError(ctrl, xlate.TR("Wrong cable number format. It can contain only letters and digits."), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            return false;
        }

        private bool ValidateExistingCableNo(DevExpress.XtraEditors.BaseEdit ctrl)
        {
            CablesCollection c = 
                new CablesCollection();
            // Points the query at the current project's connection by name, so only that project's
            // cables are searched.
            c.es.Connection.Name = _app.CurrentProjectConnection.Name;
            c.QueryReset();
            c.Query.Where(c.Query.CableNo == ctrl.Text);
            // Load returns true when a row matches, so an existing number sets an Information
            // error and fails.
            if (c.Query.Load())
            {
                errorProvider.SetError(ctrl, xlate.TR("This cable number already exists."), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information);
                return false;
            }
            errorProvider.SetError(ctrl, "");
            return true;
        }

        private bool ValidateCableNoLength(DevExpress.XtraEditors.BaseEdit ctrl, int maxLength)
        {
            // Compares the untrimmed length: with maxLength 10, a ten-character text passes and an
            // eleven-character text fails.
            if (ctrl.Text.Length <= maxLength)
            {
                errorProvider.SetError(ctrl, "");
                return true;
            }
            errorProvider.SetError(ctrl, string.Format(xlate.TR("Length of the Cable number should not be more than {0}"), maxLength.ToString()), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
            return false;
        }

        private bool ValidateCableNoMask(DevExpress.XtraEditors.LookUpEdit ctrl)
        {
            // Empty text passes here; emptiness is checked by ValidateCableNo.
            if (string.IsNullOrEmpty(ctrl.Text))
            {
                errorProvider.SetError(ctrl, "");
                return true;
            }

            // The first regex match must equal the whole text. With mask C\d+, "C12" passes, but
            // "C12x" matches only "C12" and fails.
            Match match = 
                Regex.Match(ctrl.Text, ctrl.Properties.Mask.EditMask);
            if (match.ToString() != ctrl.Text)
            {
                errorProvider.SetError(ctrl, string.Format(xlate.TR("Cable number should start with {0} and contain only Numbers"), ctrl.Text, ctrl.Properties.Mask.EditMask), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                return false;
            }
            errorProvider.SetError(ctrl, "");
            return true;
        }

        private bool IsCrossProjectCableValid(DevExpress.XtraEditors.BaseEdit ctrl, string cableNo)
        {
            // With no related projects there is nothing to compare against, so the number passes.
            if (_app.RelatedProjectsConnections.Count == 0)
            {
                errorProvider.SetError(ctrl, "");
                return true;
            }

            // projectsWithCableNo is a field, so it is cleared to drop hits from the previous
            // call.
            projectsWithCableNo.Clear();
            foreach (ProjectLocatorConnectionElement pce in _app.RelatedProjectsConnections)
            {
                CablesCollection c = 
                    new CablesCollection();
                c.es.Connection.Name = pce.ConnectionElement.Name;
                c.Query.Where(c.Query.CableNo == cableNo);
                // Projects without a matching row are skipped, and each match adds its project
                // name and plant.
                if (!c.Query.Load())
                {
                    continue;
                }
                projectsWithCableNo.Add(pce.Plf.ProjectName + 
                    " and plantCode is: " + pce.Plf.Plant);
            }

            if (projectsWithCableNo.Count > 0)
            {
                StringBuilder outputStr = new StringBuilder();
                outputStr.AppendLine(xlate.TR("This cable number exists in :\r\n"));
                foreach (string projectName in projectsWithCableNo)
                {
                    outputStr.Append(projectName);
                }
                // Any hit fails with a Warning that lists the matching projects after the
                // translated heading.
                errorProvider.SetError(ctrl, outputStr.ToString(), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);
                return false;
            }

            // No related project holds the number, so it passes, but an Information message is
            // still set on the editor.
            errorProvider.SetError(ctrl, xlate.TR("This Function only works in ReadWrite mode"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information);
            return true;
        }
        #endregion
    }
}
