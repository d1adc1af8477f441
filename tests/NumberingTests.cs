using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Xunit;
using static AldaVio.Tests.FormFields;

namespace AldaVio.Tests
{
    /// <summary>
    /// Cable numbers and system names, each from its command with a project open.
    /// </summary>
    public class NumberingTests
    {
        [Fact]
        public void ACableNumberFormatIsDefined()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                ProjectStart.NewProject("CableFormat");
                try
                {
                    var typed = new System.Collections.Generic.Queue<string>(new[] { "Rack cables", @"RK-<<1##>>" });
                    bool started = false;
                    ProjectStart.Answering(() => ws.Commands.CommandRouter("ShowProjectFormatCablesDialog"), f =>
                    {
                        if (f is frmFormatCableNumbers)
                        {
                            if (started) return true;
                            started = true;
                            // Opened (its preview built): the lookup's Up button asks for the new format's name and definition.
                            f.BeginInvoke((Action)(() =>
                            {
                                var format = Field<DevExpress.XtraEditors.LookUpEdit>(f, "lookUpFormatFile");
                                try { format.PerformClick(format.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().First(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Up)); }
                                finally { f.Close(); }
                            }));
                            return true;
                        }
                        TextBox box = Find<TextBox>(f);
                        if (box == null || typed.Count == 0 || f.AcceptButton == null) return false;
                        box.Text = typed.Dequeue();
                        f.AcceptButton.PerformClick();
                        return true;
                    });
                    Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                    Assert.Empty(typed);

                    CableNoFormatMasterCollection formats = new CableNoFormatMasterCollection();
                    formats.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    formats.LoadAll();
                    Assert.Equal("RK-<<1##>>", formats.Cast<CableNoFormatMaster>().Single(m => m.FormatName == "Rack cables").FormatMaskSimple);
                }
                finally { ProjectStart.Close(); }
            });
        }

        /// <summary>
        /// A project drawing (saved in its Drawings folder, which adds it to the project's drawings, opened
        /// again) with two equipment blocks, tagged as CreateBlock tags equipment, and a cable drawn
        /// between them. Gives the drawing's file.
        /// </summary>
        static string SheetWithACable(frmMain main, Workspace ws, string project)
        {
            frmDraw draw = DrawingTests.NewDrawing(main, ws);
            string folder = Path.Combine(Path.GetTempPath(), "aldavio_sym_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            vdDocument symbol = new vdDocument();
            vdRect body = new vdRect { InsertionPoint = new gPoint(0, 0), Width = 10, Height = 6 };
            body.SetUnRegisterDocument(symbol);
            symbol.Model.Entities.AddItem(body);
            vdAttribDef func = new vdAttribDef { TagString = "FUNC", TextString = "UNASSIGNED", InsertionPoint = new gPoint(0, 7) };
            func.SetUnRegisterDocument(symbol);
            symbol.Model.Entities.AddItem(func);
            foreach (string[] tag in new[] { new[] { "MANUFACTURER", "Acme Audio" }, new[] { "EQUIPMENT NAME", "Mixer 8" } })
            {
                vdAttribDef att = new vdAttribDef { TagString = tag[0], TextString = tag[1], InsertionPoint = new gPoint(0, -2) };
                att.SetUnRegisterDocument(symbol);
                symbol.Model.Entities.AddItem(att);
            }
            string symbolFile = Path.Combine(folder, "Amplifier.dwg");
            Assert.True(symbol.SaveAs(symbolFile));
            foreach (vdInsert ins in new[] { DrawingTests.InsertBlock(ws, symbolFile, 0, 0), DrawingTests.InsertBlock(ws, symbolFile, 40, 20) })
                XDataFunctions.SetWCXD(ins, "EQUIPMENT AND SYSTEM MULTIPURPOSE IDENTIFICATION NUMBER", Guid.NewGuid().ToString(), "", "", "", "", "", "", ws.AppVersion);
            Field<DrawCableInfo>(Field<ucDrawCables>(main, "ucDrawCables1"), "cableInfo").SignalType = "Audio";   // chosen in the Draw Cables panel
            DrawingTests.TypeCommand(main, ws.ActiveDrawing, "DrawCable", "10,3", "40,23");
            string file = Path.Combine(Path.GetDirectoryName(project), "Drawings", "Sheet1.dwg");
            DrawingTests.Answering(f =>
            {
                if (f.Text.StartsWith(" - ")) { f.DialogResult = DialogResult.Yes; return; }
                DrawingTests.SaveAs(f, file);
            }, () => draw.Close());
            ProjectStart.Answering(() => Assert.True(Commands.OpenDrawing(ws, file, false)));
            return file;
        }

        [Fact]
        public void CableNumbersAreAssignedAndKeptWithTheDrawing()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("CableNumbers");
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
                        string file = SheetWithACable(main, ws, project);
                        ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().Single().ShowGrips = true;   // the cable picked
                        string[] names = { "AMP1", "AMP2" };   // the blocks' systems, named as AssignSysName names them
                        vdInsert[] blocks = ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().OrderBy(i => i.InsertionPoint.x).ToArray();
                        for (int i = 0; i < 2; i++)
                        {
                            ws.Utilities.SafeSetAttributeValue(blocks[i], "FUNC", names[i]);
                            ws.DataAccess.SystemsCollection.AddNew().Sysname = names[i];
                        }
                        ws.DataAccess.SystemsCollection.Save();
                        SettingsUtilities.SetProjectSetting(SettingsPaths.Project, "AUTO_ASSIGN_CABLE_NUMBERS", false.ToString());   // numbered without the dialog
                        SettingsUtilities.SetProjectSetting(SettingsPaths.Project, "SHOW_CABLE_VIEW_AFTER_TRACE", false.ToString());

                        ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignCableNumbers"));
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        CablesCollection cables = new CablesCollection();
                        cables.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        cables.LoadAll();
                        Cables saved = cables.Cast<Cables>().Single();
                        Assert.EndsWith("001-Audio", saved.CableNo);   // the default format: systems, sequence, "-", signal type
                        Assert.Equal(names, new[] { saved.SRCSys, saved.DestSys });   // the cable joins the two systems
                        var links = new CablesDrawingsCablesCollection();
                        links.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        links.LoadAll();
                        Assert.Equal("AMP1", links.Cast<CablesDrawingsCables>().Single(l => l.CableID == saved.CableGUID).SrcSys);

                        DrawingTests.Answering(f => f.DialogResult = DialogResult.Yes, () => main.MdiChildren.OfType<frmDraw>().Single().Close());
                        Assert.True(Commands.OpenDrawing(ws, file, false));
                        vdPolyline cable = ws.ActiveDrawing.Model.Entities.OfType<vdPolyline>().Single();
                        Assert.Equal(saved.CableGUID.ToString(), XDataFunctions.GetWCDB_REF_1(cable), StringComparer.OrdinalIgnoreCase);
                        DrawingTests.Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }

        [Fact]
        public void ASystemNameIsAssignedToAnEquipmentBlock()
        {
            WorkspaceStart.OnMainThread(() =>
            {
                frmMain main = WorkspaceStart.ShownMainWindow();
                Workspace ws = WorkspaceStart.Get();
                string project = ProjectStart.NewProject("SystemNames");
                try
                {
                    using (var library = new EquipmentTests.Library())
                    {
                        var manus = new AldaVio.GlobalDataAccess.ManufacturersCollection();
                        manus.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.Manufacturers acme = manus.AddNew();
                        acme.ManufacturerID = "ACME";
                        acme.ManufacturerName = "Acme Audio";
                        manus.Save();
                        var eq = new AldaVio.GlobalDataAccess.EquipmentCollection();
                        eq.es.Connection.Name = library.Connection;
                        AldaVio.GlobalDataAccess.Equipment mixer = eq.AddNew();
                        mixer.EquipmentName = "Mixer 8";
                        mixer.FKManufacturer = acme.ManuGUID;
                        mixer.ManufacturerID = "ACME";
                        eq.Save();
                        var formats = new SysNameFormatMasterCollection();
                        formats.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        SysNameFormatMaster format = formats.AddNew();
                        format.FormatGUID = Guid.NewGuid();
                        format.FormatName = "Mixers";
                        format.SelectedFormat = true;
                        formats.Save();
                        SheetWithACable(main, ws, project);
                        vdInsert block = ws.ActiveDrawing.Model.Entities.OfType<vdInsert>().First();
                        block.ShowGrips = true;   // the block picked
                        Systems read = ws.Utilities.GetSystemFromInsert(block, ws.ActiveDrawing);
                        Assert.Equal(new[] { "Acme Audio", "Mixer 8" }, new[] { read.Manufacturer, read.EquipmentName });
                        Assert.NotNull(ws.Utilities.GetEquipmentFromSystem(read));

                        ProjectStart.Answering(() => ws.Commands.CommandRouter("AssignSysName"), f =>
                        {
                            if (f.Text == "Switch not found") { f.DialogResult = DialogResult.No; return true; }
                            if (!(f is frmAssignSysNames)) return false;
                            Find<DevExpress.XtraEditors.TextEdit>(f).Text = "MIX-01";
                            All(f).OfType<DevExpress.XtraEditors.SimpleButton>().First(b => b.Text == "OK").PerformClick();
                            return true;
                        });
                        Assert.True(WorkspaceStart.WindowError == null, "" + WorkspaceStart.WindowError);
                        SystemsCollection systems = new SystemsCollection();
                        systems.es.Connection.Name = ws.CurrentProjectConnection.Name;
                        systems.LoadAll();
                        Systems named = systems.Cast<Systems>().Single(s => s.Sysname == "MIX-01");
                        Assert.Equal("Mixer 8", named.EquipmentName);
                        Assert.Equal(named.SysNameGUID.ToString(), block.Label);
                        DrawingTests.Close(main.MdiChildren.OfType<frmDraw>().Single());
                    }
                }
                finally { ProjectStart.Close(); }
            });
        }
    }
}
