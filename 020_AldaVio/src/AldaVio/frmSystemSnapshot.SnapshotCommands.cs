/*
 * Builds a snapshot drawing of a chosen system in a preview CAD document and lets the user copy it
 * to the clipboard, print it or close the form. CreateSnapshot_Click clears the preview, reads
 * recursion mode, width, template file and display properties from the form's controls and project
 * settings, and passes them to the utilities object's SystemSnapShot, which draws into the preview
 * document. Redraw stays suspended while the drawing is built and is turned back on once it is
 * done. The progress bar runs from the start of a build to its end.
 */
namespace AldaVio
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using ProjectFile;
    using ProjectFile.DAL;
    using System;
    using System.IO;
    using System.Windows.Forms;
    using VectorDraw.Professional;
    using VectorDraw.Professional.ActionUtilities;
    using VectorDraw.Professional.Control;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdObjects;

    public partial class frmSystemSnapshot : XtraForm
    {
        private void CreateSnapshot_Click(object sender, EventArgs e)
        {
            FileInfo fileInfo;
            DisplayPropertyInfo displayInfo;
            string settingValue;
            string fileName;
            vdSelection selection;
            Utilities.SnapshotRecursionModes modes;
            string message;
            AldaVio.ProjectFile.DAL.Systems project;
            // Clearing and purging empties the preview. DoEvents lets pending UI messages such as
            // the progress bar starting be handled, and the redraw shows the empty view before
            // redraw is suspended for the build.
            this.marqueeProgressBar.Stopped = false;
            this.previewControl.ActiveDocument.ActiveLayOut.Entities.RemoveAll();
            this.previewControl.ActiveDocument.Purge();
            System.Windows.Forms.Application.DoEvents();
            this.previewControl.Redraw();
            this.previewControl.ActiveDocument.DisableRedraw = true;
            selection = new vdSelection();
            // The named selection set is reused when the document already has one and added only
            // when FindName returns null, so repeated builds do not add a second set of that name.
            selection = (vdSelection) this.previewControl.ActiveDocument.Selections.FindName("vd_System_Select");
            if (selection == null)
            {
                selection = (vdSelection) this.previewControl.ActiveDocument.Selections.Add("vd_System_Select");
            }
            // Radio index 0 maps to None, 1 to Circuits and 2 to Guess. Any other index also falls
            // back to None.
            switch (Convert.ToInt32(this.radioGroup.EditValue))
            {
                case 0:
                    modes = Utilities.SnapshotRecursionModes.None;
                    break;

                case 1:
                    modes = Utilities.SnapshotRecursionModes.Circuits;
                    break;

                case 2:
                    modes = Utilities.SnapshotRecursionModes.Guess;
                    break;

                default:
                    modes = Utilities.SnapshotRecursionModes.None;
                    break;
            }
            message = "";
            // The query is reset and all systems are reloaded so the key lookup below searches the
            // current rows.
            this.workspace.DataAccess.SystemsCollection.QueryReset();
            this.workspace.DataAccess.SystemsCollection.LoadAll();
            // With nothing chosen in the system picker there is no key to look up, and the check
            // below says so.
            project = this.systemLookUp.EditValue is Guid ? (AldaVio.ProjectFile.DAL.Systems) this.workspace.DataAccess.SystemsCollection.FindByPrimaryKey((Guid) this.systemLookUp.EditValue) : null;
            if (project == null)
            {
                XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR("No System Selected."));
                return;
            }
            // The template combo holds a FileInfo, and its path text becomes the template file
            // name handed to SystemSnapShot.
            fileInfo = (FileInfo) this.templateComboBox.EditValue;
            // A non-empty PRB_EquipmentBlocks project setting seeds the display properties. Null
            // or empty falls back to the default preset.
            settingValue = (string) SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "PRB_EquipmentBlocks", string.Empty);
            displayInfo = null;
            if ((settingValue != null) && !(settingValue == ""))
            {
                displayInfo = new DisplayPropertyInfo(settingValue);
            }
            else
            {
                displayInfo = new DisplayPropertyInfo(PresetModes.DefaultValues);
            }
            // Whatever the stored setting says, blocks are always built as functional blocks with
            // stock shapes and no rotation. Their virtual width comes from the spin editor.
            displayInfo.CreationMode = CreationModes.FunctionalBlock;
            displayInfo.ShapeMode = ShapeModes.StockShape;
            displayInfo.Rotation = 0;
            displayInfo.VirtualWidth = Convert.ToDouble(this.spinEdit.EditValue);
            fileName = fileInfo.ToString();
            if (System.Windows.Forms.Form.ActiveForm != null)
            {
                // The checkbox state and the chosen recursion mode control how far SystemSnapShot
                // draws from the selected system into the preview document.
                this.utilities.SystemSnapShot(project, this.previewControl.ActiveDocument, true, null, this.checkEdit.Checked, modes, fileName, displayInfo);
            }
            else
            {
                this.utilities.SystemSnapShot(project, this.previewControl.ActiveDocument, true, null, this.checkEdit.Checked, modes, fileName, displayInfo);
            }
            // Zooms the view to the extents of what was drawn.
            this.previewControl.ActiveDocument.CommandAction.Zoom("E", null, null);
            if (!message.Equals(""))
            {
                XtraMessageBox.Show(this, message);
            }
            // Redraw is turned back on and the view is redrawn once, so the whole snapshot appears
            // in a single refresh.
            this.previewControl.ActiveDocument.DisableRedraw = false;
            this.previewControl.Redraw();
            this.marqueeProgressBar.Stopped = true;
            this.Focus();
        }

        private void CopySnapshot_Click(object sender, EventArgs e)
        {
            // The clipboard is cleared and the pipe document closed before the copy. On success
            // the form closes. On failure it stays open after the error message.
            Clipboard.Clear();
            this.workspace.ClosePipeDocument();
            if (this.previewControl.ActiveDocument.CommandAction.CmdClipCopy("WCAD_SSNAP_COPY"))
            {
                XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR("Snapshot Copied To Clipboard."));
                this.Close();
            }
            else
            {
                XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR("Error Copying Snapshot : Pre-Defined Replacement Block Could Not Be Found."));
            }
        }

        private void EmptyHandler(object sender, EventArgs e)
        {
        }

        private void PrintSnapshot_Click(object sender, EventArgs e)
        {
            // Opens the print dialog for the preview document.
            this.previewControl.ActiveDocument.CommandAction.CmdPrintDialog("WCAD_AP_PRNT", "WCAD_AP_PRNT");
        }

        /// <summary>
        /// Loads the cables whose port reference and port type match the start port, using the
        /// current project connection's name.
        /// </summary>
        public void FollowCables(PortDescriptionInfo pdiStart)
        {
            AldaVio.ProjectFile.DAL.CablesCollection cables = new AldaVio.ProjectFile.DAL.CablesCollection();
            cables.es.Connection.Name = this.workspace.CurrentProjectConnection.Name;
            cables.Query.Where(cables.Query.PortDescriptionRef == pdiStart.Name, cables.Query.PortType == pdiStart.Type);
            cables.Query.Load();
        }

        private void CloseItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void Control_EventRaised(object sender, EventArgs e)
        {
            // The drawing settings are reapplied each time the control raises this event.
            this.SetUpDrawingSettings();
        }

        private void CopyItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu item reuses the button handler, which does not read its event arguments, so
            // passing null is harmless.
            this.CopySnapshot_Click(sender, null);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components only on an explicit dispose, then lets the base
            // form release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
