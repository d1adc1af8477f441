/*
 * Drives the auto-block dialog. On activation it reloads the available-systems list, filtered by
 * the location text when one is entered. On Create it validates the insertion point, builds
 * display properties from the project setting and the dialog controls, gathers the checked signal
 * types and selected systems, and passes them to a Utilities instance that builds blocks in the
 * active drawing. That instance is kept in Settings: its progress events drive the progress bar,
 * and closing the form sets its cancel flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using VectorDraw.Geometry;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmAutoBlock : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every activation, so the available list is requeried each time the form becomes
        /// active.
        /// </summary>
        private void frmAutoBlock_Activated(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.cboLocation.Text))
            {
                // Resetting first keeps a location filter from an earlier activation from
                // narrowing this load.
                allSystems.QueryReset();
                allSystems.LoadAll();
                // Clearing DataSource before reassigning the same collection makes the list rebind
                // to the reloaded rows.
                this.lstAvailableSystems.DataSource = null;
                this.lstAvailableSystems.DataSource = allSystems;
            }
            else
            {
                allSystems.QueryReset();
                // Matches systems whose Location equals the combo text exactly.
                allSystems.Query.Where(allSystems.Query.Location == this.cboLocation.Text);
                allSystems.Query.Load();
                this.lstAvailableSystems.DataSource = null;
                this.lstAvailableSystems.DataSource = allSystems;
            }
        }

        private void btnCreate_Click(object sender, System.EventArgs e)
        {
            string[] sInsertionPoint;
            gPoint pInsertionPoint;
            DisplayPropertyInfo oDisplayProperty;
            SignalTypesCollection oSignalTypes;
            int i;
            SystemsCollection oSystemsToUpdate;

            this.progressBarControl1.EditValue = 0;

            // Nothing is built unless at least one system is in the selected list.
            if (this.lstSelectedSystems.ItemCount == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR("Please select at least one signal type"));
                return;
            }

            // A new Utilities is created on each click, and the progress handler is attached to
            // that instance only.
            Settings = new Utilities(workspace);
            Settings.Progress += m_oUtilities_OnProgressChanged;

            // Expects "x,y"; fields after the second are ignored, so "10,20,0" gives the point
            // (10, 20).
            sInsertionPoint = this.buttonEdit1.Text.Split(',');

            if (sInsertionPoint.Length < 2)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR("Invalid Insertion point"));
                return;
            }

            double dX, dY;

            if (!double.TryParse(sInsertionPoint[0], out dX))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR("Invalid Insertion point"));
                return;
            }
            if (!double.TryParse(sInsertionPoint[1], out dY))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(xlate.TR("Invalid Insertion point"));
                return;
            }

            pInsertionPoint = new gPoint(dX, dY);

            // get default distplay proeprties from project
            string sDefaultProperties = (string)SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "DisplayProperties", string.Empty, workspace);
            
            // A saved project string takes precedence; an empty setting falls back to the preset
            // default values.
            if (!string.IsNullOrEmpty(sDefaultProperties))
            {
                oDisplayProperty = new DisplayPropertyInfo(sDefaultProperties);
            }
            else
            {
                oDisplayProperty = new DisplayPropertyInfo(PresetModes.DefaultValues);
            }

            // Radio indices 0 to 4 map in order to the creation modes; any other index keeps the
            // mode from the loaded properties.
            switch (this.rgNamingMode.SelectedIndex.ToString())
            {
                case "0":
                    oDisplayProperty.CreationMode = CreationModes.FunctionalBlock;
                    break;
                case "1":
                    oDisplayProperty.CreationMode = CreationModes.ConceptLowDetail;
                    break;
                case "2":
                    oDisplayProperty.CreationMode = CreationModes.ConceptHighDetail;
                    break;
                case "3":
                    oDisplayProperty.CreationMode = CreationModes.MechanicalFrontElevation;
                    break;
                case "4":
                    oDisplayProperty.CreationMode = CreationModes.MechanicalPlanView;
                    break;
            }

            // These parses are unguarded, so text that is not a number in the current culture
            // throws here.
            oDisplayProperty.HorizontalSpaceBetweenBlocks = double.Parse(this.spinHorizontalSpace.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture);
            oDisplayProperty.VerticalSpaceBetweenBlocks = double.Parse(this.spinVerticalSpace.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture);
            oDisplayProperty.SystemVerticalOffset = double.Parse((string)this.cbeSysOffset.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture);

            oSignalTypes = new SignalTypesCollection();

            // Only items whose state is exactly Checked are attached; Indeterminate items are
            // skipped.
            for (i = 0; i <= this.chkSignalTypes.ItemCount - 1; i++)
            {
                if (this.chkSignalTypes.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    oSignalTypes.AttachEntity((SignalTypes)chkSignalTypes.Items[i].Value);
                }
            }

            oSystemsToUpdate = new SystemsCollection();

            // Each list item must be a Systems entity, or the cast throws; list order is kept.
            foreach (Systems oTmpSystem in this.lstSelectedSystems.Items)
            {
                oSystemsToUpdate.AttachEntity(oTmpSystem);
            }

            // Convert.ToInt32 rounds fractional values to the nearest integer with ties to even,
            // so 2.5 becomes 2.
            Settings.BuildProjectSystemsInDrawing(oSystemsToUpdate, workspace.ActiveDrawing, Convert.ToInt32(this.spinEdit5.Value), Convert.ToInt32(this.TextSize.EditValue), this.checkEdit2.Checked, pInsertionPoint, oDisplayProperty, oSignalTypes, this.checkEdit3.Checked);
        }

        private void m_oUtilities_OnProgressChanged(object sender, ProgressEventArgs e)
        {
            // Skips events whose value exceeds max, so the bar never gets a value above its
            // Maximum; val 5 with max 20 shows 5 of 20, while val 21 with max 20 is ignored.
            if ((int)e.val <= e.max)
            {
                ((RepositoryItemProgressBar)this.progressBarControl1.Properties).Maximum = e.max;
                this.progressBarControl1.EditValue = (int)e.val;
                // Repaints the bar immediately rather than waiting for the message loop.
                this.progressBarControl1.Update();
            }
        }

        /// <summary>
        /// Checks every signal type in the list.
        /// </summary>
        private void btnSelectAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i <= this.chkSignalTypes.ItemCount - 1; i++)
            {
                this.chkSignalTypes.Items[i].CheckState = System.Windows.Forms.CheckState.Checked;
            }
        }

        /// <summary>
        /// Unchecks every signal type in the list.
        /// </summary>
        private void btnDeselectAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i <= this.chkSignalTypes.ItemCount - 1; i++)
            {
                this.chkSignalTypes.Items[i].CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Requests cancellation only from the Utilities created by the last Create click; before
        /// any click Settings may be null and nothing is flagged.
        /// </summary>
        private void frmAutoBlock_FormClosing(object sender, System.EventArgs e)
        {
            if (Settings != null)
            {
                Settings.bCancelCurrentOperation = true;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the designer-created components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
