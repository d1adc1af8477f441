/*
 * Runs a script editor window inside the workspace's MDI main form and keeps its toolbar and
 * status bar in step with two states: whether a document is open and whether the editor text is
 * modified. Setting Open calls InitOpen, which enables or disables the edit and format items, the
 * file commands, Paste and the editor. Modified reads and writes the editor's own flag and updates
 * Save and the status caption. Selection changes feed InitEdit. New and Exit first call
 * SaveQuestion, then reset the editor through rtPadClear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using QWhale.Common;
using QWhale.Editor;
using QWhale.Editor.Dialogs;
using QWhale.Syntax;
using DevExpress.LookAndFeel;
using QWhale.Syntax.Parsers;

namespace AldaVio
{
    public partial class frmScripting : DevExpress.XtraEditors.XtraForm
    {
        public frmScripting(Workspace ws)
        {
            InitializeComponent();

            workspace = ws;
            this.Text = smForm.smCS_EditorTitle;
            this.MdiParent = ws.MainForm;

            // Open's setter returns early when the value is unchanged, so InitOpen is called
            // directly here to make the bar items match the starting value of mOpen.
            InitOpen();
			// After this, each selection move re-runs InitEdit, so Copy, Cut and Delete follow
			// whether any text is selected.
			syntaxEdit.SelectionChanged += new EventHandler(memRTF_SelectionChanged);
            rtPadClear();
            barBtnSaveFile.Enabled = false;

			Modified = false;

            syntaxSettings = new SyntaxSettings();
			syntaxSettings.LoadFromEdit(syntaxEdit);
            dlgSyntaxSettings = new DlgSyntaxSettings();

            // The handler never reads its event arguments, so null is passed. It sets Open to
            // true, names the document and loads the default script; the editor text is set again
            // two lines below.
            clearRtfButton_Click(barBtnNewDocument, null);

            csParser.RegisterAllAssemblies();
            syntaxEdit.Text = DefaultScriptCode;
        }

        /// <summary>
        /// Builds a style from the three toggle buttons, for example Bold and Underline down gives
        /// Bold | Underline.
        /// </summary>
        private FontStyle GetFontStyle()
        {
            FontStyle fs = new FontStyle();
            fs = FontStyle.Regular;
            if (bbInsertBoldCmd.Down)
            {
                fs |= FontStyle.Bold;
            }
            if (bbInsItalicCmd.Down)
            {
                fs |= FontStyle.Italic;
            }
            if (bbInsertUnderlineCmd.Down)
            {
                fs |= FontStyle.Underline;
            }
            return fs;
        }

        private void ActionClick(object sender, ItemClickEventArgs e)
        {
            // Only items in the plugin command category touch tbbUpList, enabling it exactly when
            // the document is modified.
            if (e.Item.Category == BarManager.Categories[smForm.smEditMenuPluginCmd])
                tbbUpList.Enabled = Modified;
        }

        private void viewSyntaxButton_Click(object sender, ItemClickEventArgs e)
        {
        }

       #region Properties

        protected string DocName
        {
            get
            {
            	return fileName;
            }
            set
            {
                // An unchanged name does nothing. While closed, the name is still stored but the
                // caption is blanked.
                if (value == fileName) return;
                fileName = value;
                if (!Open)
                {
                    barStaticItem2.Caption = "";
                    return;
                }
                barStaticItem2.Caption = fileName;
            }
        }
        protected bool Open
        {
            get
            {
                return mOpen;
            }
            set
            {
                // InitOpen runs only on a real change of state.
                if (value == mOpen) return;
                mOpen = value;
                InitOpen();
            }
        }


        protected bool Modified
        {
            get
            {
                return syntaxEdit.Modified;
            }
            set
            {
                // Save and the caption change only when the flag actually changes, and clearing it
                // also disables tbbUpList.
                if (value == syntaxEdit.Modified)
                    return;
				syntaxEdit.Modified = value;
                barBtnSaveFile.Enabled = syntaxEdit.Modified;
                if (syntaxEdit.Modified)
                {
                    barStaticItem1.Caption = smForm.smCS_Modified;
                    return;
                }
                barStaticItem1.Caption = smForm.smCS_NotModified;
                tbbUpList.Enabled = false;
            }
        }

        protected void InitOpen()
        {

            BarManagerCategory c =
            (BarManagerCategory)BarManager.Categories[smForm.smEditMenuName];



            foreach (BarItem b in BarManager.Items)
            {
                // Items are matched by category reference, so only items whose category is the
                // looked-up instance are changed.
                if (b.Category != c) continue;

                b.Enabled = Open;

            }

            c = (BarManagerCategory)BarManager.Categories[smForm.smFormatMenu];
            foreach (BarItem d in BarManager.Items)
            {

                if (d.Category != c) continue;
                d.Enabled = Open;

            }
            

            BarItem bsutobb = barBtnOpenFile;
            BarSubItem bsrecentbb = recentnovb;
            BarButtonItem savebb=barBtnSaveFile;
            BarButtonItem saveasbb=barBtnSaveAs;
            
            // One chained assignment gives every file command and Compile the same Open value.
            bsutobb.Enabled=
            bsrecentbb.Enabled=
            savebb.Enabled=
            saveasbb.Enabled=
            barCmdCompile.Enabled=
            Open;

            // Disabling the editor also turns off Find, because InitEdit copies syntaxEdit.Enabled
            // into it.
            barBtnPaste.Enabled=
            syntaxEdit.Enabled = Open;
        }

        protected void InitFormat()
        {
        }

        protected void InitEdit(bool flg)
        {
            barBtnCopy.Enabled = flg;
            barBtnCut.Enabled = flg;
            bbDelete.Enabled = flg;
            // Find follows the editor's enabled state, not the selection.
            barBtnFind.Enabled = syntaxEdit.Enabled;
        }

        void memRTF_SelectionChanged(object sender, EventArgs e)
        {
            InitFormat();
            // A selection of length zero disables Copy, Cut and Delete.
            InitEdit(syntaxEdit.Selection.Length > 0);
        }
        #endregion

        #region Simple Events
        private void viewSummaryButton_Click(object sender, ItemClickEventArgs e)
        {
        }

        private void viewCodepagesButton_Click(object sender, ItemClickEventArgs e)
        {

        }

        private void viewOptionsButton_Click(object sender, ItemClickEventArgs e)
        {

        }

        private void clearRtfButton_Click(object sender, ItemClickEventArgs e)
        {
	        if (!SaveQuestion())
                return;
	        // Open is set before DocName because the DocName setter blanks the caption when
	        // closed.
	        Open = true;
	        DocName = DefaultScriptFileName;
	        rtPadClear();
            syntaxEdit.Text = DefaultScriptCode;
        }

        private void exitButton_Click(object sender, ItemClickEventArgs e)
        {
            if (!SaveQuestion())
                return;
            // The name is set while the document is still open, so the caption shows the
            // closed-file name before Open turns false.
            DocName = smForm.smCS_ClosedFileName;
            rtPadClear();
            Open = false;
        }
        #endregion

        #region Open, Save
        protected void rtPadClear()
        {
            // Shows the wait cursor until the matching RefreshForm(false) restores it.
            RefreshForm(true);
            tbbUpList.Enabled = false;
            syntaxEdit.Clear();
	        // Called directly so the cleared, selection-free editor disables Copy, Cut and Delete.
	        memRTF_SelectionChanged(null, null);
            RefreshForm(false); 
        }

        protected void RefreshForm(bool all)
        {
            if (!all)
            {
                // Restores whatever oldCursor last saved, so calls must pair with an earlier
                // RefreshForm(true).
                Cursor.Current = oldCursor;
                return;
            }
            oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            this.Refresh();
        }
        #endregion
    }
}
