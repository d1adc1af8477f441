using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdFigures;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// Rules the project jobs rest on: a project command run with no project open; what an equipment block
    /// lacks stays empty in the cables read from it.
    /// </summary>
    public class MendsTests
    {
        [Fact]
        public void NewCircuitWithNoProjectOpenWarnsInsteadOfFailing()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                Assert.Null(ws.CurrentProjectLocation);
                ProjectStart.Answering(() => Assert.True(ws.Commands.CommandRouter("NewCircuit")));
                Assert.Empty(Application.OpenForms.OfType<frmAddCircuit>());
                Assert.Null(WorkspaceStart.WindowError);
            });
        }

        [Fact]
        public void ACableBetweenBlocksWithoutLocationsGetsNoLocation()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("NoLocations");
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        var signals = new AldaVio.GlobalDataAccess.SignalTypesCollection();
                        signals.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.SignalTypes audio = signals.AddNew();
                        audio.SigGUID = Guid.NewGuid();
                        audio.Type = audio.SignalType = "Audio";
                        signals.Save();
                        // The sheet of the numbering tests: two equipment blocks (name, maker and model; no location or
                        // elevation attribute) and two cables between them.
                        typeof(NumberingTests).GetMethod("SheetWithTwoCables", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { main, ws, project, false });
                        string[] names = { "AMP1", "AMP2" };
                        vdInsert[] blocks = ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().OrderBy(i => i.InsertionPoint.x).ToArray();
                        for (int i = 0; i < 2; i++)
                        {
                            ws.Utilities.SafeSetAttributeValue(blocks[i], "FUNC", names[i]);
                            ws.DataAccess.SystemsCollection.AddNew().Sysname = names[i];
                        }
                        ws.DataAccess.SystemsCollection.Save();
                        CableNoFormatMasterCollection formats = ws.DataAccess.CableNoFormatMasterCollection;
                        formats.QueryReset();
                        formats.LoadAll();
                        foreach (CableNoFormatMaster other in formats) other.SelectedFormat = false;
                        CableNoFormatMaster format = formats.AddNew();
                        format.FormatGUID = Guid.NewGuid();
                        format.FormatName = "Amp cables";
                        format.SelectedFormat = true;
                        formats.Save();
                        int order = 0;
                        foreach (string[] part in new[] { new[] { "SRCSYS", @"[A-Z]+\d" }, new[] { "TEXT", "-" }, new[] { "DESTSYS", @"[A-Z]+\d" }, new[] { "TEXT", "-" }, new[] { "SeqCurrValue", @"\d{3}" } })
                        {
                            CableNoFormatDetail detail = format.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
                            detail.Field = part[0];
                            detail.Format = part[1];
                            detail.Order = order++;
                            detail.CableFormat = format.FormatName;
                        }
                        formats.Save();
                        new CableNumberHelper(ws).EnsureRegex(format, format.CableNoFormatDetailCollectionByFKCableFormatMaster);

                        // Both cables picked and numbered through the dialog, as a user does.
                        foreach (vdPolyline drawn in ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>()) drawn.ShowGrips = true;
                        int shown = 0;
                        string last = null;
                        ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignCableNumbers"), f =>
                        {
                            if (!(f is frmAssignCableNos)) return false;
                            string number = Field<Control>(f, "cboCableNo").Text;
                            if (number == last)
                            {
                                if (++shown > 50) f.DialogResult = DialogResult.Cancel;
                                return true;
                            }
                            last = number;
                            foreach (string[] pin in new[] { new[] { "txtSrcPin", "OUT" }, new[] { "txtDestPin", "IN" } })
                            {
                                var box = Field<DevExpress.XtraEditors.BaseEdit>(f, pin[0]);
                                box.Text = pin[1] + number;
                                box.DoValidate();
                            }
                            f.BeginInvoke((Action)(() => Field<DevExpress.XtraEditors.SimpleButton>(f, "btnOK").PerformClick()));
                            return true;
                        });
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        CablesCollection cables = new CablesCollection();
                        cables.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        cables.LoadAll();
                        Assert.Equal(2, cables.Count);
                        // The blocks name no location: the cables' ends have none (not the attribute's tag).
                        Assert.All(cables.Cast<Cables>(), c => Assert.True(string.IsNullOrEmpty(c.SRCLoc) && string.IsNullOrEmpty(c.DestLoc), c.SRCLoc + " -> " + c.DestLoc));
                        DrawingTests.Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }
    }
}
