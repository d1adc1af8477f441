/*
 * Scans cable and system data for discrepancies and writes the findings as text into a script
 * editor built at load time, then offers find and replace over that text. On load the form creates
 * the editor and empties the discrepancy report table. It then checks source and destination ports
 * for duplicate loads and checks each distinct system sheet against BOM detail rows, adding a line
 * per finding through AppendString. The finish flag, set from the Cancel confirmation, decides the
 * scan's return value and the closing message. The search buttons and _SearchRTB share one lazily
 * created frmSearchReplace, so its search text and options carry over between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

using AldaVio.ProjectFile.DAL;


namespace AldaVio
{
    public partial class frmScanForDiscrep : DevExpress.XtraEditors.XtraForm
    {
		/// <summary>
		/// Created and placed in the layout by frmScanForDiscrep_Load, so every method that touches
		/// it must run after the form has loaded.
		/// </summary>
		private AwesomeEditor awEditorTB;
		/// <summary>
		/// Becomes true only when the user confirms Yes in btnCancel_Click; the scan returns its
		/// negation and the load handler uses it to pick the closing message.
		/// </summary>
		private bool finish;
        /// <summary>
        /// Created on first use and then reused, so the dialog keeps its last search text,
        /// replacement text and options across searches.
        /// </summary>
        private frmSearchReplace myFRSR;
        /// <summary>
        /// Passed to the scan as its terms argument; when it is null the scan returns at once
        /// without touching any data.
        /// </summary>
        private Workspace workspace;
        private bool noChanges = true;

		/// <summary>
		/// Adds a separator before each message except when the document holds at most one
		/// character. Example: after "Loading Discrepancies Please Wait ..." a message starting
		/// with "\r\n" gets the separator plus its own break, so it is preceded by a blank line.
		/// </summary>
		private void AppendString(string message) {
			if(awEditorTB.Document.Length > 1)
				awEditorTB.Document.AppendText("\r\n");

			// Moving the selection to the end and replacing the empty selection inserts the
			// message at the end of the document, not at the caret.
			awEditorTB.Document.SelectionStart = awEditorTB.Document.Length;
			awEditorTB.Document.SelectedText = message;
			awEditorTB.ScrollToCaret();
		}

        #region load
        public frmScanForDiscrep()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        #endregion

        //--------------------------------------------------
        #region Leaving Form

        private bool isModified()
        {
            // Returns the noChanges flag as it stands; it starts as true.
            return noChanges;
        }

        #endregion

        //--------------------------------------------------
        #region toolbar buttons click events
        private bool QGScanForDiscrepancies(Workspace terms, AwesomeEditor scanRTB)
        {
            // A null workspace skips all querying and counts as a completed, not cancelled, scan.
            if (terms == null)
                return true;

            string x;
            string y;
            string z;
            string no;
            string cn;
            string nCn;
            bool dupVLE;
            bool dupPt;

            CablesCollection cs;
            cs = new CablesCollection();
            // Every existing discrepancy report row is loaded, marked deleted and saved here, so
            // each scan starts from an empty report table.
            ProjectFile.DAL.DiscrepancyReportCollection esDRC = new AldaVio.ProjectFile.DAL.DiscrepancyReportCollection();
            esDRC.LoadAll();
            esDRC.MarkAllAsDeleted();
            esDRC.Save();

            if (!cs.LoadDuplicateSrcPorts())
            {
				AppendString("Failed finding duplicating ports!");
            }
            else
            {
                if (cs.Count == 0)
                    AppendString("\r\nNo Duplicate SRC Source Ports Found!");

                for (int i = 0; i <= cs.Count - 1; i++)
                {
                    x = cs[i].SRCPin.ToString();
                    y = cs[i].SRCSys.ToString();
                    no = cs[i].CableNo.ToString();

                    // The same collection is reused: resetting and loading the query replaces its
                    // rows with all ports that share this system and pin.
                    cs.QueryReset();
                    cs.Query.Where(cs.Query.SRCSys == y, cs.Query.SRCPin == x);
                    if (!cs.Query.Load())
                    {
						AppendString("Failed finding duplicating loaded ports!");
                    }
                    else
                    {
                        if (cs.Count == 0)
					        AppendString("\r\nNo Duplicate SRC Loaded Source Wires Found in Cable: " + no + " In System: " + y);

                        dupVLE = false;
                        dupPt = false;

                        // dupVLE becomes true as soon as a second row exists; dupPt also needs a
                        // later row whose pin text equals x. Example: three rows for system S1,
                        // pin 4 give dupVLE true, and dupPt is true if row 1 or 2 has pin "4".
                        for (int j = 0; j <= cs.Count - 1; j++)
                        {
                            if (j > 0)
                            {
                                dupVLE = true;
                                if (x == cs[j].SRCPin.ToString())
                                    dupPt = true;
                            }
                        }
                        if (dupVLE == true)
						{
							AppendString("\r\nDuplicate Load  for " + y + " " + x + " in Cable: " + no);
						}
						if (dupPt != true)
						{
							AppendString("\r\nNo Duplicate SRC Point Found in Cable: " + no + " In System: " + y);
						}
                    }
                }
            }

            if (!cs.LoadDuplicateDestPorts())
            {
				AppendString("Failed finding duplicating loaded ports!");
            }
            else
            {
                if (cs.Count == 0)
					AppendString("\r\nNo Duplicate DEST Destination Ports Found!");

                for (int i = 0; i <= cs.Count - 1; i++)
                {
                    x = cs[i].DestPin.ToString();
                    y = cs[i].DestSys.ToString();
                    no = cs[i].CableNo.ToString();

                    cs.QueryReset();
                    cs.Query.Where(cs.Query.DestSys == y, cs.Query.DestPin == x);
                    if (!cs.Query.Load())
                    {
						AppendString("Failed finding duplicating destination ports!");
                    }
                    else
                    {
                        if (cs.Count == 0)
							AppendString("\r\nNo Duplicate DEST Loaded Destination Wires Found in Cable: " + no + " In System: " + y);

                        dupVLE = false;
                        dupPt = false;

                        for (int j = 0; j <= cs.Count - 1; j++)
                        {
                            if (j > 0)
                            {
                                dupVLE = true;
                                // Unlike the source pass, DestPin is compared without ToString.
                                if (x == cs[j].DestPin)
                                    dupPt = true;
                            }
                        }

                        if (dupVLE == true)
						{
							AppendString("\r\nDuplicate Load for " + y + " " + x + " in Cable: " + no);
						}
                        if (dupPt != true)
						{
							AppendString("\r\nNo Duplicate DEST Point Found in Cable: " + no + " In System: " + y);
						}
                    }
                }
            }

            SystemsCollection systems = workspace.DataAccess.SystemsCollection;
            systems.QueryReset();
            systems.Query.es.Distinct = true;
            systems.LoadAll();

            // A placeholder entity with this AppID is attached. The loop below stops once it
            // reaches the row carrying the placeholder value.
            Systems sys2 = systems.AddNew();
            sys2.AppID = "%%U";

            for (int i = 0; i < systems.Count; i++)
            {
                if (systems[i].AppID == "%%U")
                    break;
            }
            List<Systems> sheets = new List<Systems>();
            List<string> sheetKeys = new List<string>();
            foreach (Systems s in systems)
            {
                // Rows count as the same sheet when AppID, SheetNo and SheetNoRev all match.
                // Example: two rows "A1", 3, "B" both give the key "A1|3|B"; only the first is
                // kept in sheets.
                string key = s.AppID + "|" + s.GetColumn("SheetNo") + "|" + s.GetColumn("SheetNoRev");
                if (sheetKeys.Contains(key))
                    continue;
                sheetKeys.Add(key);
                sheets.Add(s);
            }

            BOMDetailCollection bomDetail = workspace.DataAccess.BomDetailCollection;

            foreach (Systems sheet in sheets)
            {
                // The BOM detail collection is reset and reloaded for every sheet before it is
                // scanned.
                bomDetail.QueryReset();
                bomDetail.Query.es.Distinct = true;
                bomDetail.LoadAll();
                cn = Convert.ToString(sheet.AppID);
                x = Convert.ToString(sheet.GetColumn("SheetNo"));
                y = Convert.ToString(sheet.GetColumn("SheetNoRev"));

                foreach (BOMDetail bom in bomDetail)
                {
                    nCn = Convert.ToString(bom.GetColumn("AppID"));
                    z = "Dest Not Loaded  for System ID: " + cn + " At Sheet: " + x + " Rev: " + y
                            + " To System ID: " + nCn + " At Sheet: " + Convert.ToString(bom.GetColumn("SheetNo"))
                            + " Rev: " + Convert.ToString(bom.GetColumn("SheetNoRev"));

                    // The scan of this sheet's BOM rows stops at the first row whose AppID equals
                    // the sheet's own, so only rows before it can produce a message.
                    if (cn == nCn)
                        break;

                    // The BOM rows of this system's AppID, sheet and revision are counted. No
                    // such row means the destination is reported as not loaded.
                    int loaded = 0;
                    // The count depends only on the sheet, not on bom, so it is the same on every
                    // pass; when it is zero, each BOM row before the first matching AppID adds its
                    // own message.
                    foreach (BOMDetail b in bomDetail)
                        if (Convert.ToString(b.GetColumn("SheetNo")) == x && Convert.ToString(b.GetColumn("SheetNoRev")) == y
                            && Convert.ToString(b.GetColumn("AppID")) == cn)
                            loaded++;

                    if (loaded == 0)
						AppendString("\r\n" + z);
                }
            }

            esDRC.Save();
            // True means the scan ran to the end; false means the user confirmed a stop.
            return (!finish);
        }

        #endregion

        #region Searching and replacing
        /// <summary>
        /// The dialog is shown each time. When moveToNext is false the search starts at 0; when it
        /// is true, just past the current selection. A null rtb falls back to the form's editor.
        /// </summary>
        private void _SearchRTB(AwesomeEditor rtb, bool replaceMode, bool moveToNext)
        {
            int index;
            Control focusedControl;

            if (myFRSR == null)
                myFRSR = new frmSearchReplace();

            // The previously focused control is captured before the modal dialog is shown.
            focusedControl = _GetFocusedControl();
            myFRSR.ReplaceMode = replaceMode;

            if (rtb == null)
                rtb = this.awEditorTB;

            if (moveToNext == false)
            {
                if (myFRSR.ShowDialog() == DialogResult.Cancel)
                    return;
                else
                    index = rtb.Find(myFRSR.txtSearchFor.Text, 0, rtb.TextLength, myFRSR.optHandler.RichEditFindOptions);
            }
            else
            {
                if (myFRSR.ShowDialog() == DialogResult.Cancel)
                    return;
                // Example: with a selection starting at 10 and 5 characters long, the search
                // starts at 15, so the current match is not found again.
                index = rtb.Find(myFRSR.txtSearchFor.Text, rtb.SelectionStart + rtb.SelectionLength,
                        rtb.TextLength, myFRSR.optHandler.RichEditFindOptions);
            }

            if (replaceMode == true && myFRSR.DialogResult == DialogResult.OK)
            {
                // When nothing is found past the start point in replace mode, the search wraps
                // once to the start of the text.
                if (index == -1)
                    index = rtb.Find(myFRSR.txtSearchFor.Text, 0, rtb.TextLength, myFRSR.optHandler.RichEditFindOptions);

                if (index != -1 && myFRSR.optHandler.chkReplaceAll.Checked == true)
                {
                    rtb.ReplaceAll(index, myFRSR.txtSearchFor.Text, myFRSR.txtReplaceBy.Text, myFRSR.optHandler.RichEditFindOptions);
                }
                else if (index != -1)
                {
                    rtb.ReplaceFirstFind(index, myFRSR.txtSearchFor.Text, myFRSR.txtReplaceBy.Text, myFRSR.optHandler.RichEditFindOptions);
                    // After a single replacement, the next occurrence past the new selection is
                    // found so that it is selected for the following step.
                    rtb.Find(myFRSR.txtSearchFor.Text, rtb.SelectionStart + rtb.SelectionLength,
                        rtb.TextLength, myFRSR.optHandler.RichEditFindOptions);
                }
            }
            // A Yes result from the dialog means "find next", handled by recursing with moveToNext
            // set, which shows the dialog again for the next step.
            if (myFRSR.optHandler.chkReplaceAll.Checked == false && myFRSR.DialogResult == DialogResult.Yes)
            {
                // The recursion passes null, so later steps always work on the form's own editor
                // even if another editor was passed in.
                _SearchRTB(null, replaceMode, true);
            }
            else if (index == -1)
            {
                // With Replace All checked, a failed search shows no message.
                if (myFRSR.optHandler.chkReplaceAll.Checked == false)
                    XtraMessageBox.Show("Text " + myFRSR.txtSearchFor.Text + " Not Found");
            }
        }

        private Control _GetFocusedControl()
        {
            Control focusedControl;
            Control ctrl;

            focusedControl = this.ActiveControl;
            while (focusedControl != null)
            {
                // Only a control whose exact runtime type is named Form qualifies; a derived form
                // reports its own class name and ends the loop at once.
                if (focusedControl.GetType().Name == "Form")
                {
                    // The mouse position is turned into client coordinates and hit-tested to
                    // descend into the child under the cursor; the loop stops when no child is
                    // there.
                    ctrl = focusedControl.GetChildAtPoint(focusedControl.PointToClient(Control.MousePosition));
                    if (ctrl != null)
                        focusedControl = ctrl;
                    else
                        break;
                }
                else
                    break;
            }

            return focusedControl;
        }

        #endregion

        private void frmScanForDiscrep_Load(object sender, EventArgs e)
        {
			awEditorTB = new AwesomeEditor();
			this.layoutControl1.Controls.Add(awEditorTB);
			this.awEditorTB.Location = new System.Drawing.Point(12, 12);
			this.awEditorTB.Name = "textBox1";
			this.awEditorTB.Size = new System.Drawing.Size(672, 299);
			this.awEditorTB.TabIndex = 4;
            // The language is set before the WCScript object is built over the editor.
            this.awEditorTB.Selection.Language = "WCScript";
            wcs = new WCScript(awEditorTB);
            AppendString("Loading Discrepancies Please Wait ...");

            // result keeps Code.Success here; the outcome message depends on it and on finish.
            int result = Code.Success;

			// Margin awareness is switched off before any scan output is added.
			awEditorTB.isMarginAware = false;

			// The scan runs synchronously inside the load handler, appending its findings before
			// the steps below.
			QGScanForDiscrepancies(this.workspace, null);

			// The selection is reset to the start so the view opens at the top of the report.
			awEditorTB.Document.SelectionStart = 0;
			awEditorTB.Document.SelectionLength = 0;

            WCScriptParser.Parse(this.awEditorTB.Document.Text);	
			this.awEditorTB.Refresh();
			// The dirty flag is cleared after the generated text is parsed and highlighted.
			this.awEditorTB._IsDirty = false;
			awEditorTB.ForceHighlight();

            if (this.Visible == true)
                this.Refresh();

            if (result == Code.Success && finish == false)
            {
                AppendString("Discrepancy Completed Successfully");
                // Marking import errors is enabled only after a scan that was not stopped.
                this.btnMarkImportError.Enabled = true;
            }
            else if(result == Code.Success)
            {
				AppendString("Discrepancy process stopped by user");
            }
            else
            {
				AppendString("Failed creating Scan Discrepancy, error occurred");
            }

            this.ActiveControl = this.awEditorTB;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (myFRSR == null)
                myFRSR = new frmSearchReplace();

            myFRSR.ReplaceMode = false;

            // The dialog result is not checked; the search runs from position 0 even after Cancel,
            // using the dialog's current text.
            myFRSR.ShowDialog();

            this.awEditorTB.Find(myFRSR.txtSearchFor.Text, 0,
                    this.awEditorTB.TextLength, myFRSR.optHandler.RichEditFindOptions);
        }

        private void btnSearchAgain_Click(object sender, EventArgs e)
        {
            // Search again does nothing until a search dialog has been created.
            if (myFRSR == null)
                return;

            this.awEditorTB.Find(myFRSR.txtSearchFor.Text,
                    this.awEditorTB.SelectionStart + this.awEditorTB.SelectionLength,
                    this.awEditorTB.TextLength, myFRSR.optHandler.RichEditFindOptions);
        }

        private void btnMarkImportError_Click(object sender, EventArgs e)
        {
            AppendString("Marking Possible Import Errors Please Wait ...");

            int result;
            // The message and the button's state below are chosen from result; on Code.Success the
            // button is disabled.
            result = Code.Fail;

            if (result == Code.Success)
            {
                AppendString("Marked Import Errors Successfully");
                this.btnMarkImportError.Enabled = false;
            }
            else
                AppendString("Failed Marking Import Errors");
        }

        #region Single Edit new Features

        /// <summary>
        /// Built over the editor in frmScanForDiscrep_Load.
        /// </summary>
        private WCScript wcs;

        private void btnCancel_Click(object sender, EventArgs e)
        {
			DialogResult dr;
			// finish changes only on a Yes answer; No leaves the current run untouched.
			dr = XtraMessageBox.Show("Are you Sure you want to stop the current report process !", "Confirm by Yes or No", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
                finish = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

            // Closes the form without any confirmation.
            this.Close();
        }
        #endregion

    }
}
