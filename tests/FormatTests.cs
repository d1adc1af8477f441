/*
 * Exercises the cable-number and system-name format dialogs from start to finish on the UI thread.
 * Each test opens a fresh project and runs a command whose modal dialog is driven by Driving. It
 * then reloads the saved formats or cables through a new collection bound to the project
 * connection and asserts on them. Driving starts a WinForms timer before the command runs. The
 * dialog's modal loop blocks the command, so the timer's ticks are what type into prompts, accept
 * confirmations and hand the target dialog to the test's callback. Every test closes its project
 * in a finally block, so a failed assertion still frees the workspace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// Cable-number and system-name formats chosen in their dialogs, and what the program does with them.
    /// </summary>
    public class FormatTests
    {
        /// <summary>
        /// Runs the command while a timer answers its modal forms: the format dialog is handed once to
        /// drive (on a later message), the input boxes get the typed texts, anything else gets Yes/OK.
        /// </summary>
        static void Driving<TForm>(string command, Queue<string> typed, Action<TForm> drive) where TForm : Form
        {
            // Routes the named command through the workspace's command router; the Action overload
            // below does the work and is also used directly for button clicks.
            Driving(() => WorkspaceStart.Get().Commands.CommandRouter(command), typed, drive);
        }

        static void Driving<TForm>(Action call, Queue<string> typed, Action<TForm> drive) where TForm : Form
        {
            // Set once the target form has been handed to drive, so a form of that type seen on
            // later ticks is skipped; the assertion after the call fails if the form never
            // appeared at all.
            bool started = false;
            // A System.Windows.Forms timer ticks on the UI thread through whatever message loop is
            // running, including the modal dialog's, so it can act while call() is still blocked.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                // The open forms are copied to an array first, because clicking buttons or closing
                // forms inside the loop changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // The main window and modeless windows such as the project cables grid are
                    // left alone.
                    if (!f.Modal) continue;
                    if (f is TForm)
                    {
                        // BeginInvoke makes drive run on a later message rather than inside this
                        // Tick handler, and the finally closes the dialog whether drive finishes
                        // or throws, so the modal loop ends and call() can return.
                        if (!started) { started = true; f.BeginInvoke((Action)(() => { try { drive((TForm)f); } finally { if (!f.IsDisposed) f.Close(); } })); }
                        continue;
                    }
                    // A modal with a text box and an accept button is taken as an input prompt:
                    // with the queue "Rack cables", "RK-", the first prompt gets "Rack cables",
                    // the second "RK-", and a third falls through to the Yes/OK branch.
                    TextBox box = Find<TextBox>(f);
                    if (box != null && typed.Count > 0 && f.AcceptButton != null) { box.Text = typed.Dequeue(); f.AcceptButton.PerformClick(); continue; }
                    // Any other modal is accepted with its Yes or OK button; one with neither is
                    // closed, which for a modal form gives DialogResult.Cancel.
                    Button yes = All(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK);
                    if (yes != null) yes.PerformClick(); else f.Close();
                }
            };
            answer.Start();
            // DoEvents processes messages still queued when the command returns, before the timer
            // is stopped.
            try { call(); Application.DoEvents(); }
            finally { answer.Stop(); }
            Assert.True(started);
            // Concatenating with "" turns a null error into an empty message, so the assertion
            // text is always a string.
            Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
        }

        /// <summary>
        /// Clicks the lookup's Up-kind button, which starts a new format in these dialogs; the name
        /// prompts it raises are answered from Driving's queue.
        /// </summary>
        static void AddNew(LookUpEdit format)
        {
            format.PerformClick(format.Properties.Buttons.Cast<EditorButton>().First(b => b.Kind == ButtonPredefines.Up));
        }

        [Fact]
        public void AChosenCableNumberFormatNumbersANewCable()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("CableFormat");
                try
                {
                    Driving<frmFormatCableNumbers>("ShowProjectFormatCablesDialog", new Queue<string>(new[] { "Rack cables", "RK-" }), f =>
                    {
                        var format = Field<LookUpEdit>(f, "lookUpFormatFile");
                        AddNew(format);
                        // The new format is found by name in the workspace's in-memory collection
                        // and chosen by its GUID; Single fails if adding made none or more than
                        // one.
                        format.EditValue = ws.DataAccess.CableNoFormatMasterCollection.Cast<CableNoFormatMaster>().Single(m => m.FormatName == "Rack cables").FormatGUID;
                        var view = Field<GridView>(f, "gridView");
                        // The five parts build a number as source system, ">", destination system,
                        // "-", and a three-digit sequence.
                        foreach (var part in new[] { new[] { "SRCSYS", @"\w+-\d" }, new[] { "TEXT", ">" }, new[] { "DESTSYS", @"\w+-\d" }, new[] { "TEXT", "-" }, new[] { "SeqCurrValue", @"\d{3}" } })
                        {
                            view.AddNewRow();
                            view.SetFocusedRowCellValue("Field", part[0]);
                            view.SetFocusedRowCellValue("Format", part[1]);
                            // Order comes from the grid's row count after the new row is added, so
                            // the parts keep the order they are listed in.
                            view.SetFocusedRowCellValue("Order", view.RowCount - 1);
                            view.UpdateCurrentRow();
                        }
                        Field<SimpleButton>(f, "btnConfirm").PerformClick();
                    });
                    // A fresh collection reads the formats from the project database instead of
                    // the workspace's in-memory copy, so only what the dialog saved is seen.
                    CableNoFormatMasterCollection formats = new CableNoFormatMasterCollection();
                    formats.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    formats.LoadAll();
                    // Exactly one format may be marked selected, and it must be the one just made.
                    Assert.Equal(new[] { "Rack cables" }, formats.Cast<CableNoFormatMaster>().Where(m => m.SelectedFormat == true).Select(m => m.FormatName));

                    // Cables added in the project's cables grid are numbered by the chosen format: their systems and the next sequence.
                    ProjectStart.Answering(() => ws.Commands.CommandRouter("ShowProjectCablesGrid"));
                    // Last() takes the most recently opened cables grid.
                    frmProjectCablesGrid cables = Application.OpenForms.OfType<frmProjectCablesGrid>().Last();
                    // Two cables with the same systems: the format gives "AMP-1" + ">" + "SPK-1" +
                    // "-" + "001" for the first, and the sequence moves on to "002" for the
                    // second.
                    for (int i = 0; i < 2; i++)
                        Driving<frmNewCable>(() => Field<DevExpress.XtraBars.BarButtonItem>(cables, "bbiAdd").PerformClick(), new Queue<string>(), f =>
                        {
                            Field<Control>(f, "LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC").Text = "AMP-1";     // source system
                            Field<Control>(f, "LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM").Text = "SPK-1";     // destination system
                            Field<SimpleButton>(f, "btnOK").PerformClick();
                        });
                    ProjectStart.Answering(cables.Close);
                    CablesCollection saved = new CablesCollection();
                    saved.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    saved.LoadAll();
                    // Sorting the "number source destination" strings makes the comparison
                    // independent of the order the rows load in.
                    Assert.Equal(new[] { "AMP-1>SPK-1-001 AMP-1 SPK-1", "AMP-1>SPK-1-002 AMP-1 SPK-1" },
                        saved.Cast<Cables>().Select(c => c.CableNo + " " + c.SRCSys + " " + c.DestSys).OrderBy(x => x));
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void APartWhosePatternDoesNotParseIsLeftOutOfTheSystemNameExample()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                ProjectStart.NewProject("SysNamePattern");
                try
                {
                    // The first dialog run creates "Rack names" and applies it; the second run
                    // below works on that chosen format.
                    Driving<frmFormatSysNames>("ShowProjectFormatSysNamesDialog", new Queue<string>(new[] { "Rack names", "RK" }), f =>
                    {
                        var format = Field<LookUpEdit>(f, "lookUpEditFormat");
                        AddNew(format);
                        format.Text = "Rack names";
                        Field<SimpleButton>(f, "applyButton").PerformClick();
                    });
                    // A part whose pattern is still unfinished: the example shows its text, the matched example leaves it out.
                    string[] example = null;
                    Driving<frmFormatSysNames>("ShowProjectFormatSysNamesDialog", new Queue<string>(), f =>
                    {
                        var view = Field<GridView>(f, "gridView1");
                        view.AddNewRow();
                        var row = (SysNameFormatDetail)view.GetFocusedRow();
                        row.Field = DataAccess.csNodeName;
                        // "RK(" has an unbalanced parenthesis, so it does not parse as a .NET
                        // regular expression.
                        row.Format = "RK(";
                        row.Delimiter = "";
                        view.SetFocusedRowCellValue("Order", 0);
                        view.UpdateCurrentRow();
                        // Both labels are read inside drive, before Driving's finally closes the
                        // dialog.
                        example = new[] { Field<Control>(f, "lblExample").Text, Field<Control>(f, "lblMatchedExample").Text };
                    });
                    Assert.Equal(new[] { "RK(", "" }, example);
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void APartAddedWithNewIsSavedToTheChosenFormatAlone()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("SysNameNewPart");
                try
                {
                    Driving<frmFormatSysNames>("ShowProjectFormatSysNamesDialog", new Queue<string>(new[] { "Rack names", "RK" }), f =>
                    {
                        var format = Field<LookUpEdit>(f, "lookUpEditFormat");
                        AddNew(format);
                        format.Text = "Rack names";
                        Field<SimpleButton>(f, "applyButton").PerformClick();
                    });
                    // The menu's New adds a part to the chosen format; it is filled in and saved with the menu's Save.
                    Driving<frmFormatSysNames>("ShowProjectFormatSysNamesDialog", new Queue<string>(), f =>
                    {
                        // New appends a row, so the last row is taken as the new part; its Order
                        // is set on the entity directly rather than through a grid cell.
                        Field<ToolStripMenuItem>(f, "toolStripMenuItem1").PerformClick();
                        var view = Field<GridView>(f, "gridView1");
                        var row = (SysNameFormatDetail)view.GetRow(view.RowCount - 1);
                        row.Field = DataAccess.csNodeName;
                        row.Format = @"RK\d{3}";
                        row.Delimiter = "";
                        row.Order = 0;
                        Field<ToolStripMenuItem>(f, "toolStripMenuItem2").PerformClick();
                    });

                    SysNameFormatMasterCollection formats = new SysNameFormatMasterCollection();
                    formats.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    formats.LoadAll();
                    // The project's own Standard format and the one defined here; no nameless one.
                    Assert.Equal(new[] { "Rack names", "Standard" }, formats.Cast<SysNameFormatMaster>().Select(m => m.FormatName).OrderBy(n => n));
                    // Single fails if the menu's New also added a second part or put the part on
                    // another format.
                    Assert.Equal(DataAccess.csNodeName, formats.Cast<SysNameFormatMaster>().Single(m => m.FormatName == "Rack names").SysNameFormatDetailCollectionByFKSysNameFormatDetail.Cast<SysNameFormatDetail>().Single().Field);
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void ASystemNameFormatIsDefinedSavedAndReadBack()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("SysNameFormat");
                try
                {
                    // Defined through the lookup's Up button and chosen with Apply.
                    Driving<frmFormatSysNames>("ShowProjectFormatSysNamesDialog", new Queue<string>(new[] { "Rack names", "RK" }), f =>
                    {
                        var format = Field<LookUpEdit>(f, "lookUpEditFormat");
                        AddNew(format);
                        format.Text = "Rack names";
                        Field<SimpleButton>(f, "applyButton").PerformClick();
                    });
                    // Opened again on the chosen format: its part (the node name, the one field whose sample text is its own format) is added in the grid and saved.
                    Driving<frmFormatSysNames>("ShowProjectFormatSysNamesDialog", new Queue<string>(), f =>
                    {
                        // Reopening shows the format that Apply chose.
                        Assert.Equal("Rack names", Field<LookUpEdit>(f, "lookUpEditFormat").Text);
                        var view = Field<GridView>(f, "gridView1");
                        // Each part is [field, format, delimiter]; there is just one here.
                        foreach (var part in new[] { new[] { DataAccess.csNodeName, @"RK\d{3}", "" } })
                        {
                            view.AddNewRow();
                            var row = (SysNameFormatDetail)view.GetFocusedRow();
                            row.Field = part[0];
                            row.Format = part[1];
                            row.Delimiter = part[2];
                            view.SetFocusedRowCellValue("Order", view.RowCount - 1);
                            view.UpdateCurrentRow();
                        }
                        Field<ToolStripMenuItem>(f, "toolStripMenuItem2").PerformClick();
                    });

                    SysNameFormatMasterCollection formats = new SysNameFormatMasterCollection();
                    formats.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    formats.LoadAll();
                    // Single also checks that Apply left exactly one format selected.
                    SysNameFormatMaster rack = formats.Cast<SysNameFormatMaster>().Single(m => m.SelectedFormat == true);
                    Assert.Equal("Rack names", rack.FormatName);
                    // With one part and an empty delimiter, the saved simple mask is that part's
                    // pattern, RK\d{3}.
                    Assert.Equal(@"RK\d{3}", rack.FormatMaskSimple);
                    Assert.Equal(DataAccess.csNodeName, rack.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Cast<SysNameFormatDetail>().Single().Field);
                }
                finally { ProjectStart.Close(); }
            });
        }
    }
}
