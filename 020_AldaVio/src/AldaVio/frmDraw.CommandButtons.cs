/*
 * Bar-button clicks and a few housekeeping events on the drawing window land here. Most handlers
 * fetch a string from StringProtection.StringTable and pass it to
 * application.Commands.CommandRouter, so the router decides what each button does, not this form.
 * The other members work on the active document of vdScrollableControl1: they insert the block
 * chosen in barBlockPicker, show the file name in the title with a suffix while the document is
 * modified, and autosave to the file the document came from. A shutdown handler stops the caption
 * timer and hides the command line. UpdateCaption and AutoSaveThis return early when there is no
 * active document.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using AldaVio.Interfaces;
using AldaVio.Translation;


namespace AldaVio
{
    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.GODOLMFBGLMIBGBJLPLANHPFMNDNHDPIGBNO, IIsDirtySaveAndClose
    {
        /// <summary>
        /// The commandButtonNN handlers all follow this pattern: look up a string by its numeric
        /// key and route it as a command. The key decides which command runs, so changing what a
        /// button does means changing its key, not the handler name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton01_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(368884));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UnusedEventHandler(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Inserts the block named by barBlockPicker's current value through the document's
        /// CmdInsert, passing null, 1.0, 1.0 and 0.0 as the other arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertBlock_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The picker must hold a value: a null EditValue makes ToString throw before CmdInsert
            // is reached.
            vdScrollableControl1.BaseControl.ActiveDocument.CommandAction.CmdInsert(barBlockPicker.EditValue.ToString(), null, 1.0, 1.0, 0.0);
        }
        /// <summary>
        /// Builds the window title from the file name without its folder. For example, a FileName
        /// of C:\work\site.dat gives site.dat, and a string-table suffix is appended while
        /// IsModified is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCaption(object sender, EventArgs e)
        {
            // With no active document the title keeps whatever text it had before.
            if (vdScrollableControl1.BaseControl.ActiveDocument == null) return;
            this.Text = vdScrollableControl1.BaseControl.ActiveDocument.IsModified ? Path.GetFileName(vdScrollableControl1.BaseControl.ActiveDocument.FileName) + StringProtection.StringTable.Get(368896) : Path.GetFileName(vdScrollableControl1.BaseControl.ActiveDocument.FileName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton02_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(368902));
        }
        /// <summary>
        /// Saves the active document over its own FileName and reports every result, whether
        /// success, skip or error, through ShowXtraMessage rather than by return value or
        /// exception. The checks run in a fixed order: no document, open command loops, no file on
        /// disk, not modified. The first check that fails ends the call with its own message. The
        /// messages for no document, open loops and success format the form's Name; the others
        /// format its Text, which is the caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoSaveThis()
        {
            string erorrString = null;
            if (vdScrollableControl1.BaseControl.ActiveDocument == null)
            {
                ShowXtraMessage(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(368922)), this.Name));
                return;
            }
            // A positive OpenLoops count on the document's CommandAction refuses the save; the
            // count must be zero to continue.
            if (vdScrollableControl1.BaseControl.ActiveDocument.CommandAction.OpenLoops > 0)
            {
                ShowXtraMessage(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(368992)), this.Name));
                return;
            }
            // progressMessage is cleared only after the first two checks pass, so a refusal for a
            // missing document or open loops leaves it unchanged.
            progressMessage = null;
            // A drawing with no file on disk (never saved) is not autosaved: its name is no file.
            if (!File.Exists(vdScrollableControl1.BaseControl.ActiveDocument.FileName))
            {
                ShowXtraMessage(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(369068)), this.Text));
                return;
            }
            // An unmodified document is not written again.
            if (!vdScrollableControl1.BaseControl.ActiveDocument.IsModified)
            {
                ShowXtraMessage(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(369164)), this.Text));
                return;
            }
            // A null or empty result counts as success; any other text is the error and is passed
            // as the second format argument.
            erorrString = application.SaveThisDocument(vdScrollableControl1.BaseControl.ActiveDocument, vdScrollableControl1.BaseControl.ActiveDocument.FileName);
            if (!string.IsNullOrEmpty(erorrString))
            {
                ShowXtraMessage(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(369216)), this.Text, erorrString));
                return;
            }
            ShowXtraMessage(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(369316)), this.Name));
        }
        /// <summary>
        /// Sets Enabled to the inverse of the flag on every item linked to a bar whose BarName
        /// matches one string-table name; bars with other names are left alone. The state is set on
        /// link.Item, so an item that is also linked on another bar changes there too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBarItemsDisabled(bool disabled)
        {
            foreach (Bar bar in barManager1.Bars)
            {
                // The name comparison uses ordinary string equality, so it is case-sensitive and
                // needs an exact match.
                if (bar.BarName == StringProtection.StringTable.Get(369348))
                {
                    foreach (BarItemLink link in bar.ItemLinks)
                    {
                        link.Item.Enabled = !disabled;
                    }
                }
            }
        }
        /// <summary>
        /// Like button 01, this routes a fixed string-table command; only the key differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton03_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369360));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton04_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369380));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton05_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369418));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton06_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369448));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton07_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369484));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton08_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369528));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton09_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369568));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton10_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369598));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton11_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369638));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton12_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369682));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton13_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369704));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UnusedItemClick(object sender, ItemClickEventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton14_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter("");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton15_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369732));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton16_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369766));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton17_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369796));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton18_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369832));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton19_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369858));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton20_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369898));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton21_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369924));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton22_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369946));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton23_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(369982));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton24_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(370012));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton25_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(370048));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton26_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(370090));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton27_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(370112));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton28_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(370144));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifStateChanged(bool CheckedState)
        {
        }
        /// <summary>
        /// Disabling the timer first means it raises no more ticks while the drawing shuts down.
        /// After that, the button states are refreshed and the main form's command line is hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShutDownDrawing(object sender, EventArgs e)
        {
            tmrUpdateCaption.Enabled = false;
            UpdateButtonStates();
            application.MainForm.CommandLine.Visible = false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton29_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(370182));
        }
        /// <summary>
        /// Shows a fixed string-table text in a DevExpress message box with the default OK button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowMessage_ItemClick(object sender, ItemClickEventArgs e)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(StringProtection.StringTable.Get(370216));
        }
        /// <summary>
        /// Passes a fixed string-table value to Process.Start and does not keep the returned
        /// Process.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenLink_ItemClick(object sender, ItemClickEventArgs e)
        {
            Process.Start(StringProtection.StringTable.Get(370258));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void commandButton30_ItemClick(object sender, ItemClickEventArgs e)
        {
            application.Commands.CommandRouter(StringProtection.StringTable.Get(370300));
        }
        /// <summary>
        /// Routes application.LastCommand through the same CommandRouter the buttons use. When no
        /// command has been recorded, which is the null case, the click does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RepeatLastCommand_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (application.LastCommand != null) application.Commands.CommandRouter(application.LastCommand);
        }
    }
}
