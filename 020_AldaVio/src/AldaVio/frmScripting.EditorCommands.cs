/*
 * Wires the ribbon buttons of a C# scripting window to a syntax editor, covering opening, saving,
 * printing, clipboard, find/replace, font and syntax settings, and running the script. File
 * commands share the DocName and Modified state, and SaveQuestion is consulted before opening a
 * file or closing the form so unsaved text can be saved first. Run compiles the editor text with
 * CS-Script, binds a static Run method to the workspace object, and calls it. Compile errors and
 * runtime exceptions are written line by line into the diagnostics list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon; 
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using QWhale.Editor;
using QWhale.Common;
using csscript;
using System.CodeDom.Compiler;
using CSScriptLibrary;


namespace AldaVio
{
	public partial class frmScripting : DevExpress.XtraEditors.XtraForm
	{
		#region Event handler

		private void barOpen_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Asking first keeps unsaved text from being replaced; a Cancel in the prompt, or a
			// cancelled Save As, stops the open.
			if (!SaveQuestion()) { return; }

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Text files|*.txt|All files|*.*";
			dlg.Title = "Open";
			
			if (dlg.ShowDialog() != DialogResult.OK) {return;}
			
			// RefreshForm(true) and RefreshForm(false) bracket the load, and Modified is cleared
			// only after LoadFile so the freshly loaded text counts as unchanged.
			Open = true;
			RefreshForm(true);
			syntaxEdit.LoadFile(dlg.FileName);
			DocName = dlg.FileName;
			Modified = false;
			RefreshForm(false);
		}
		
        private void barPrint_ItemClick(object sender, ItemClickEventArgs e) => syntaxEdit.Printing.PrintPreviewDialog.ShowDialog();

        /// <summary>
        /// Any edit sets Modified, which Save checks before writing.
        /// </summary>
        private void syntaxEdit_TextChanged(object sender, EventArgs e) => Modified = true;

        private void barSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A document still named "Untitled" has no path yet, so Save goes to Save As;
			// otherwise it writes only when Modified is set, so an unchanged document is not
			// rewritten.
			if (DocName == "Untitled")
			{
				barSaveAs_ItemClick(this, e);
			}
			else if (Modified)
			{
				RefreshForm(true);
				syntaxEdit.SaveFile(fileName);
				Modified = false;
				RefreshForm(false);
			}
		}

		private void barSaveAs_ItemClick(object sender, ItemClickEventArgs e)
		{
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text files|*.txt|All files|*.*";
            dlg.Title = "Save As...";
			
			if (dlg.ShowDialog() != DialogResult.OK) {return;}
			
			RefreshForm(true);
			syntaxEdit.SaveFile(dlg.FileName);
			// DocName takes the chosen path, so it no longer reads "Untitled" and later save
			// prompts show the new name.
			DocName = dlg.FileName;
			Modified = false;
			RefreshForm(false);
		}

        /// <summary>
        /// Closing is cancelled when the user picks Cancel in the save prompt or cancels the Save
        /// As dialog that Yes opens.
        /// </summary>
        private void frmScription_Closing(object sender, CancelEventArgs e) => e.Cancel = !SaveQuestion();

        private void frmScription_Resize(object sender, EventArgs e)
		{
        }

        private void barClose_ItemClick(object sender, ItemClickEventArgs e) => Close();

        private void barProperties_ItemClick(object sender, ItemClickEventArgs e) => InitFormat();

        private void barCut_ItemClick(object sender, ItemClickEventArgs e)
		{
			syntaxEdit.Selection.Cut();
			UpdatePasteButton();
        }

		/// <summary>
		/// The Paste button is enabled only while the editor reports something it can paste, and it
		/// is rechecked after each cut, copy and paste.
		/// </summary>
		private void UpdatePasteButton() => barBtnPaste.Enabled = syntaxEdit.Selection.CanPaste();

		private void barCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			syntaxEdit.Selection.Copy();
			UpdatePasteButton();
		}

		private void barPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			syntaxEdit.Selection.Paste();
			UpdatePasteButton();
		}

		private void barUndo_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void barSelectAll_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void barFind_ItemClick(object sender, ItemClickEventArgs e) => syntaxEdit.DisplayFindDialog();
		
		private void barReplace_ItemClick(object sender, ItemClickEventArgs e) => syntaxEdit.DisplayReplaceDialog();

		private void barRedo_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void barGoto_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void barSelectFont_ItemClick(object sender, ItemClickEventArgs e)
		{
			FontDialog dlg = new FontDialog();
			dlg.ShowColor = true;

            if (dlg.ShowDialog() != DialogResult.OK) { return; }
            // The dialog's font is cloned so the editor keeps its own instance after the dialog is
            // gone.
            syntaxEdit.Font = (Font)dlg.Font.Clone();
		}
		#endregion

		#region GUI Methods
		
		protected bool SaveQuestion()
		{
			// When the editor reports no changes there is nothing to lose, so no prompt appears.
			if(!syntaxEdit.Modified){	return true; }
			
            DialogResult result = MessageBox.Show(
						"Save Changes to " + DocName + "?",
						"Save",
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question);
			
			if (result == DialogResult.Cancel) {	return false;}
			// A Yes answer always goes through Save As, even for a named document. Cancelling that
			// dialog returns false, so the caller stops and the unsaved text is kept.
			if (result == DialogResult.Yes){ barSaveAs_ItemClick(null, null); return !Modified; }
			
			// A No answer discards the changes and lets the caller carry on.
			return true;
		}
		#endregion

		private void syntaxEdit_MouseUp(object sender, MouseEventArgs e)
		{
		}

		private void frmScripting_Load(object sender, EventArgs e)
		{

		}

		private void barSetting_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The dialog edits a copy of the current settings; they are copied back and applied to
			// the editor only on OK, so Cancel leaves the editor as it was.
			dlgSyntaxSettings.SyntaxSettings.Assign(syntaxSettings);
			if(dlgSyntaxSettings.ShowDialog() != DialogResult.OK){return;}
			
			syntaxSettings.Assign(dlgSyntaxSettings.SyntaxSettings);
			syntaxSettings.ApplyToEdit(syntaxEdit);
		}

        private void btnRun_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Old output is cleared and the list repainted before compiling, so results from
                // an earlier run never mix with this one.
                lstDiagnostics.Items.Clear();
                lstDiagnostics.Refresh();
                lstDiagnostics.Items.Add("============");
                // Compiles the editor text and binds the static method named Run whose parameter
                // list matches the runtime type of workspace; a compile failure throws
                // CompilerException before anything is written below.
                MethodDelegate smth = CSScript.LoadCode(syntaxEdit.Text, new string[0]).GetStaticMethod("Run", workspace);


                lstDiagnostics.Items.Add("CSScript Compile Success");
                lstDiagnostics.Items.Add("CSScript Execute Start ---------");
               


                // The workspace object is the only argument, and an exception thrown inside the
                // script lands in the general catch below.
                smth(workspace);
                lstDiagnostics.Items.Add("CSScript Execute Success");
            }
            catch (csscript.CompilerException ex)
            {
                ReportErrors(ex);
            }
            catch (Exception ex)
            {
                ReportError(ex);
            }
        }

        private void ReportError(Exception ex)
        {
            // Carriage returns and newlines become spaces so the whole exception text, stack trace
            // included, fits in one list entry.
            string errorTest = ex.ToString().Replace('\n', ' ').Replace('\r', ' ');
            lstDiagnostics.Items.Add(string.Format("Error Report : ( {0} )", errorTest));
        }

        private void ReportErrors(CompilerException ex)
        {
            // The individual compiler messages are read from the exception's Data under the key
            // "CompilerErrors".
            CompilerErrorCollection errors = (CompilerErrorCollection)ex.Data["CompilerErrors"];

            foreach (CompilerError err in errors)
            {
                // Each line shows line, column, the Warning or Error label, the error number and
                // the message text.
                lstDiagnostics.Items.Add(string.Format("Error line {0}, column {1} : {2} {3}: {4}",
                    err.Line,
                    err.Column,
                    err.IsWarning ? "Warning" : "Error",
                    err.ErrorNumber,
                    err.ErrorText));
            }
        }

        private void syntaxEdit_UndoModified(object sender, EventArgs e)
        {
            // A read-only editor leaves the Undo button as it is; otherwise Undo is enabled
            // whenever the editor reports changes.
            if (syntaxEdit.ReadOnly) return;
            barBtnUndo.Enabled = syntaxEdit.Modified;
        }

        private void syntaxEdit_RedoModified(object sender, EventArgs e)
		{
		}

		private void barToggleBookmark_ItemClick(object sender, ItemClickEventArgs e)
		{
			syntaxEdit.Selection.CommentSelection();
		}

		private void barGotoMark_ItemClick(object sender, ItemClickEventArgs e) => syntaxEdit.Selection.MarkLines();

		private void barRemoveMark_ItemClick(object sender, ItemClickEventArgs e) => syntaxEdit.Selection.UnMarkLines();

		private void barIndent_ItemClick(object sender, ItemClickEventArgs e) => syntaxEdit.Selection.UnIndent();
	}
}
