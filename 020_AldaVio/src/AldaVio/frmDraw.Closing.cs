/*
 * Decides what happens to an open drawing when its window closes: it saves, prompts or checks the
 * drawing back in depending on why the form is closing. System exits save to the current file name
 * without asking, and MDI-parent closes skip prompts for modified drawings. Ordinary closes either
 * save silently or ask the user, falling back to a Save As dialog when there is no existing file.
 * Any failed save sets e.Cancel, which keeps the window open and stops both the active-drawing
 * reset and the toolbar layout save. CheckinDrawing releases the drawing record and refreshes the
 * drawing manager and project explorer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.Interfaces;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Çizim ekranı
    /// </summary>
    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IIsDirtySaveAndClose
    {
        /// <summary>
        /// Kapatılıyor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void frmDraw_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On application exit, task manager kill or shutdown there is no chance to prompt, so
            // the drawing is checked in and written to its current file name. An unnamed drawing
            // returns early and skips everything below.
            if (e.CloseReason == CloseReason.ApplicationExitCall || e.CloseReason == CloseReason.TaskManagerClosing || e.CloseReason == CloseReason.WindowsShutDown)
            {
                this.CheckinDrawing();
                string fileName = vdScrollableControl1.BaseControl.ActiveDocument.FileName;
                if (string.IsNullOrEmpty(fileName)) return;
                DrawingFile.Save(application, vdScrollableControl1.BaseControl.ActiveDocument, fileName);
            }
            if (e.CloseReason == CloseReason.MdiFormClosing)
            {
                // When the MDI parent is closing, a modified drawing returns here before any
                // prompt, so it is neither saved nor checked in by this handler.
                if (vdScrollableControl1.BaseControl.ActiveDocument.IsModified) return;
                this.CheckinDrawing();
            }

            // Cancels any drawing command still in progress before the ruler state is stored in
            // the user settings.
            vdScrollableControl1.BaseControl.ActiveDocument.CommandAction.Cancel();
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, "RulerObject.Visible", vdScrollableControl1.RulerObject.Visible.ToString());
            SettingsUtilities.SetProjectSetting(SettingsPaths.User, "RulerObject.Width", vdScrollableControl1.RulerObject.Width.ToString());

            // Read-only drawings return here, so they are never saved or checked in, and their
            // toolbar layout is not stored.
            if (isReadOnly) return;

            if (this.SilentSave)
            {
                string fileFilter = "AutoCAD Drawing (*.dwg)|*.dwg";
                string oldfileName = vdScrollableControl1.BaseControl.ActiveDocument.FileName;
                bool saveAs = true;
                // Saves in place only when the file already exists on disk. A new, unnamed or
                // deleted file leaves saveAs true and goes to the dialog.
                if (!string.IsNullOrEmpty(oldfileName) && File.Exists(oldfileName))
                {
                    string error = DrawingFile.Save(application, vdScrollableControl1.BaseControl.ActiveDocument, oldfileName);
                    if (string.IsNullOrEmpty(error))
                    {
                        this.CheckinDrawing();
                        saveAs = false;
                    }
                    else
                    {
                        MessageBox.Show(string.Format(xlate.TR("{0} could not be saved: {1}"), this.Text, error), MdiParent.Text);
                        // Cancelling the close keeps the window open so the unsaved work is not
                        // lost.
                        e.Cancel = true;
                    }
                }
                if (saveAs)
                {
                    // SaveAs may change fileFilter to the type the user chose, and that filter is
                    // passed on to the save. An empty name means no file was chosen, so nothing is
                    // saved or checked in and the close goes on.
                    string newFileName = SaveAs(ref fileFilter);
                    if (!string.IsNullOrEmpty(newFileName))
                    {
                        string error = DrawingFile.Save(application, vdScrollableControl1.BaseControl.ActiveDocument, newFileName, fileFilter);
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(string.Format(xlate.TR("{0} could not be saved as the selected file: {1}"), this.Text, error), MdiParent.Text);
                            e.Cancel = true;
                        }
                        else
                            this.CheckinDrawing();
                    }
                }
            }
            else if (vdScrollableControl1.BaseControl.ActiveDocument.IsModified)
            {
                string msg = string.Format(xlate.TR("{0} dosyasında kaydedilmemiş değişiklikler var. Kaydetmek ister misiniz?"), this.Text);
                // No discards the changes and checks the drawing in, Cancel keeps the form open,
                // and Yes runs the same save logic as the silent path.
                DialogResult result = XtraMessageBox.Show(this, msg, MdiParent.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    CheckinDrawing();
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    string fileFilter = "AutoCAD Drawing (*.dwg)|*.dwg";
                    string oldfileName = vdScrollableControl1.BaseControl.ActiveDocument.FileName;
                    bool saveAs = true;
                    if (!string.IsNullOrEmpty(oldfileName) && File.Exists(oldfileName))
                    {
                        string error = DrawingFile.Save(application, vdScrollableControl1.BaseControl.ActiveDocument, oldfileName);
                        if (string.IsNullOrEmpty(error))
                        {
                            CheckinDrawing();
                            saveAs = false;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(xlate.TR("{0} could not be saved: {1}"), this.Text, error), MdiParent.Text);
                            e.Cancel = true;
                        }
                    }
                    if (saveAs)
                    {
                        string newFileName = SaveAs(ref fileFilter);
                        if (!string.IsNullOrEmpty(newFileName))
                        {
                            string error = DrawingFile.Save(application, vdScrollableControl1.BaseControl.ActiveDocument, newFileName, fileFilter);
                            if (!string.IsNullOrEmpty(error))
                            {
                                MessageBox.Show(string.Format(xlate.TR("{0} could not be saved as the selected file: {1}"), this.Text, error), MdiParent.Text);
                                e.Cancel = true;
                            }
                            else
                                CheckinDrawing();
                        }
                    }
                }
            }
            else
            {
                // An unmodified drawing only needs its check-in released.
                this.CheckinDrawing();
            }

            // The active drawing is cleared only when this form, the active MDI child, really
            // closes, so closing a background window or a cancelled close leaves it alone.
            if (!e.Cancel && application.MainForm.ActiveMdiChild == this)
            {
                ClearActiveDrawing();
            }
            SaveFormSettings(e);
        }

        /// <summary>
        /// Check in çizili dosyayı.
        /// </summary>
        public void CheckinDrawing()
        {
            // The record is released only when its DrawingName matches the short and long names
            // joined as "{short}_{long}.dwg". For example, "A1" and "Plan" must give
            // "A1_Plan.dwg", otherwise the record is left untouched.
            if (this.DrawingsItem != null && DrawingsItem.DrawingName == String.Format("{0}_{1}.dwg", GetName(), GetDescription()))
            {
                DrawingsItem.CheckedOutBy = string.Empty;
                DrawingsItem.CheckedOut = false;
                DrawingsItem.Save();
            }
            // The drawing manager is refreshed even when no record was released.
            application.DrawingManager.Refresh();
            // QuickQuit skips the project explorer refresh, which needs the main form cast to
            // frmMain.
            if (QuickQuit) return;
            RefreshProjectExplorer(((frmMain)application.MainForm).TheProjectExplorer);
        }

        private void ClearActiveDrawing()
        {
            application.ActiveDrawing = null;
        }

        // The toolbar layout is kept for the next drawing window unless the close was cancelled.
        private void SaveFormSettings(FormClosingEventArgs e)
        {
            // Skipped when e.Cancel was set by a failed save or a Cancel answer, so an aborted
            // close stores no toolbar layout.
            if (!e.Cancel)
                SaveBarLayout();
        }

        // Name and description of the drawing record: the short and long drawing names.
        private string GetName()
        {
            return DrawingsItem.DrawingShort;
        }

        private string GetDescription()
        {
            return DrawingsItem.DrawingLong;
        }
    }
}
