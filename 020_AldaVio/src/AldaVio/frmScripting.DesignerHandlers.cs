using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using QWhale.Editor;

namespace AldaVio
{
    /// <summary>
    /// Handlers the designer wires that stand in no piece of the form, written from the items'
    /// captions and names. Items with no caption or name to go by keep empty bodies (like the
    /// form's other empty handlers).
    /// </summary>
    public partial class frmScripting : DevExpress.XtraEditors.XtraForm
    {
        // Indent / Unindent (and the captionless item 24 of the same group).
        private void barBtnCheckItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item == barBtnIndent)
                syntaxEdit.Selection.Indent();
            else if (e.Item == barBtnUnIndent)
                syntaxEdit.Selection.UnIndent();
        }

        // Uppercase / Lowercase (and the captionless item 29 of the same group).
        private void barBtnGroupItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item == barBtnUpperCase)
                syntaxEdit.Selection.UpperCase();
            else if (e.Item == barBtnLowerCase)
                syntaxEdit.Selection.LowerCase();
        }

        // Tools > Options > Load Settings
        private void barButtonItem20_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() != DialogResult.OK) return;
            syntaxSettings.LoadFile(dlg.FileName);
            syntaxSettings.ApplyToEdit(syntaxEdit);
        }

        // Tools > Options > Save Settings
        private void barButtonItem23_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            if (dlg.ShowDialog() != DialogResult.OK) return;
            syntaxSettings.LoadFromEdit(syntaxEdit);
            syntaxSettings.SaveFile(dlg.FileName);
        }

        // Reloads the open script from its file, dropping unsaved edits only after the save prompt.
        private void barButtonItemReloadScript_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!File.Exists(DocName) || !SaveQuestion()) return;
            RefreshForm(true);
            syntaxEdit.LoadFile(DocName);
            Modified = false;
            RefreshForm(false);
        }

        // A double click on an "Error line L, column C" entry of the diagnostics list moves the
        // editor to that line (compiler lines count from 1).
        private void lbDirective_DoubleClick(object sender, EventArgs e)
        {
            Match m = Regex.Match(Convert.ToString(lstDiagnostics.SelectedItem), @"line (\d+), column");
            if (!m.Success) return;
            syntaxEdit.MoveToLine(int.Parse(m.Groups[1].Value) - 1);
            syntaxEdit.Focus();
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barButtonItem12_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barButtonItem17_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barButtonItem18_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barButtonItem19_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barButtonItem21_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barButtonItem22_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barButtonItem97_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barButtonItemCommandToScript_ItemClick(object sender, ItemClickEventArgs e) { }
        private void barCmdCodeWizard_ItemClick(object sender, ItemClickEventArgs e) { }
        private void CodeField_ContextMenuRequested(object sender, EventArgs e) { }
        private void tmMouseMove_Tick(object sender, EventArgs e) { }
    }
}
