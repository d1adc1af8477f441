/*
 * Runs a discrepancy scan over the current project when the button is clicked, adding a
 * DiscrepancyReport row to _discrepancies for each problem found and saving them all at the end.
 * The checks run in a fixed order: clearing old reports, unconnected equipment ports, cable ports,
 * duplicate tags, duplicate cable ports, and project systems absent from drawings. Each check runs
 * only if its checkbox is ticked. progressSteps tracks the step number and progressItems tracks
 * the item within a step. cancelRequested is polled between and inside steps, and a cancelled run
 * returns before Save, so this method never saves its new rows.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    public partial class frmScanForDiscrep : DevExpress.XtraEditors.XtraForm
    {
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Index shown on progressItems. Each step resets it to -1 before its loop.
            int i = 0;
            DialogResult result;

            // A Cancel given before this run does not stop it.
            cancelRequested = false;
            // Six steps in all. progressSteps is set to 6 once the reports are saved.
            progressSteps.Properties.Maximum = 6;
            progressSteps.EditValue = 1;
            progressSteps.Update();
            i = -1;
            WriteOutput(xlate.TR("Clearing out old discrepancy reports..."));
            if (chkClearExisting.Checked)
            {
                // The three answers work differently. Cancel ends the scan with nothing done. Yes
                // marks every stored report for deletion. No keeps the old reports and adds this
                // run's reports beside them.
                result = MessageBox.Show("All existing discrepancy reports will be lost.\r\rAre you sure you want to continue?", "", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Cancel)
                    return;
                if (result == DialogResult.Yes)
                {
                    // The reports are loaded first so that MarkAllAsDeleted has rows to act on.
                    // They are removed from storage only when Save runs at the end.
                    _discrepancies.LoadAll();
                    _discrepancies.MarkAllAsDeleted();
                }
            }

            WriteOutput(xlate.TR("Checking for unconnected ports..."));
            if (chkUnconnectedPorts.Checked)
            {
                // Systems and cables are read from the project connection. Equipment is read from
                // the global equipment connection, so equipment is looked up by name across the
                // two stores.
                SystemsCollection coll = new SystemsCollection();
                coll.es.Connection.Name = _workspace.CurrentProjectConnection.Name;
                coll.LoadAll();

                EquipmentCollection equipColl = new EquipmentCollection();
                equipColl.es.Connection.Name = _workspace.GlobalEquipmentConnection.Name;

                // All cables are loaded once. Each port check then narrows them with Filter
                // instead of running another query.
                CablesCollection cables = new CablesCollection();
                cables.es.Connection.Name = _workspace.CurrentProjectConnection.Name;
                cables.LoadAll();
                equipColl.LoadAll();

                foreach (Systems system in coll)
                {
                    progressItems.EditValue = i++;
                    progressItems.Update();

                    if (cancelRequested)
                        return;

                    // A system with a null or empty EquipmentName cannot be matched to equipment,
                    // so it is reported as dangling and its ports are not checked.
                    if (string.IsNullOrEmpty(system.EquipmentName))
                    {
                        DiscrepancyReport discReport = _discrepancies.AddNew();
                        discReport.Description = xlate.TR("System has no equipment assigned");
                        discReport.SysName = system.Sysname;
                        discReport.Category = xlate.TR("Dangling System");
                    }
                    else
                    {
                        // The equipment is found by the system's EquipmentName. A name with no
                        // matching equipment row is reported as not found rather than skipped.
                        Equipment equip = equipColl.FindByEquipmentName(system.EquipmentName);
                        if (equip == null)
                        {
                            DiscrepancyReport tmp = _discrepancies.AddNew();
                            tmp.Description = xlate.TR("Equipment not found");
                            tmp.SysName = system.Sysname;
                            tmp.Category = xlate.TR("<No Tag>");
                        }
                        else
                        {
                            // The item bar is rescaled for each piece of equipment, first to its
                            // input count and later to its output count.
                            progressItems.Properties.Maximum = equip.InputsCollectionByFKEquip.Count - 1;
                            i = -1;
                            foreach (Inputs input in equip.InputsCollectionByFKEquip)
                            {
                                if (cancelRequested)
                                    return;

                                progressItems.EditValue = i++;
                                progressItems.Update();
                                // DoEvents lets the form handle a Cancel click while this long
                                // loop runs, so cancelRequested can change between ports.
                                Application.DoEvents();

                                // An input counts as connected when some cable ends at it,
                                // matching on destination system and destination pin. Single
                                // quotes are doubled so that a name such as O'Neil becomes
                                // 'O''Neil' inside the filter literal and does not break it.
                                cables.Filter = "DestSys = '" + system.Sysname.Replace("'", "''") + "' AND DestPin = '" + input.Name.Replace("'", "''") + "'";
                                // A connected port is only written to the console and produces no
                                // report.
                                if (cables.Count != 0)
                                {
                                    Console.WriteLine("Port {0}", input.Name);
                                    continue;
                                }

                                DiscrepancyReport discRep = _discrepancies.AddNew();
                                discRep.Description = xlate.TR("Unconnected input");
                                discRep.PortType = input.Type;
                                discRep.Port = input.Name;
                                discRep.SysName = system.Sysname;
                                discRep.Category = xlate.TR("Unconnected Port");
                            }

                            if (cancelRequested)
                                return;

                            progressItems.Properties.Maximum = equip.OutputsCollectionByFkEquipment.Count - 1;
                            i = -1;
                            foreach (Outputs output in equip.OutputsCollectionByFkEquipment)
                            {
                                if (cancelRequested)
                                    return;

                                // Outputs are matched against the cable's source side (SRCSys,
                                // SRCPin), the mirror of the input check.
                                cables.Filter = "SRCSys = '" + system.Sysname.Replace("'", "''") + "' AND SRCPin = '" + output.Name.Replace("'", "''") + "'";
                                if (cables.Count != 0)
                                {
                                    Console.WriteLine("Port {0}", output.Name);
                                    continue;
                                }

                                // In this loop the item bar moves only for unconnected outputs,
                                // because connected ones reach continue before this point.
                                progressItems.EditValue = i++;
                                progressItems.Update();
                                Application.DoEvents();

                                DiscrepancyReport outRep = _discrepancies.AddNew();
                                outRep.Description = xlate.TR("Unconnected output");
                                outRep.PortType = output.Type;
                                outRep.Port = output.Name;
                                outRep.SysName = system.Sysname;
                                outRep.Category = xlate.TR("Unconnected Port");
                            }
                        }
                    }
                }
            }

            i = -1;
            progressSteps.EditValue = 2;
            progressSteps.Update();
            if (cancelRequested)
                return;

            WriteOutput(xlate.TR("Checking ports on cables..."));
            if (chkCablePorts.Checked)
            {
                CablesCollection cables = new CablesCollection();
                cables.es.Connection.Name = _workspace.CurrentProjectConnection.Name;
                // LoadInvalidCablePorts returns false when it loads nothing, and then no report is
                // added. Each report names the cable and its source side.
                if (cables.LoadInvalidCablePorts())
                {
                    progressItems.Properties.Maximum = cables.Count - 1;
                    foreach (Cables cable in cables)
                    {
                        progressItems.EditValue = i++;
                        progressItems.Update();

                        DiscrepancyReport discReport = _discrepancies.AddNew();
                        discReport.CableNo = cable.CableNo;
                        discReport.Description = xlate.TR("Cable port not found on equipment");
                        discReport.PortType = cable.SignalType;
                        discReport.Port = cable.SRCPin;
                        discReport.SysName = cable.SRCSys;
                        discReport.Category = xlate.TR("Cable Port");
                    }
                }
            }

            progressSteps.EditValue = 3;
            progressSteps.Update();
            i = -1;
            WriteOutput(xlate.TR("Checking for duplicate tags..."));
            if (chkDuplicateTags.Checked)
            {
                SystemsCollection sysColl = new SystemsCollection();
                sysColl.es.Connection.Name = _workspace.CurrentProjectConnection.Name;
                // One report is added for each row LoadDuplicateSysNames returns. A name shared by
                // two systems may therefore give two reports.
                if (sysColl.LoadDuplicateSysNames())
                {
                    progressItems.Properties.Maximum = sysColl.Count - 1;
                    foreach (Systems errSys in sysColl)
                    {
                        progressItems.EditValue = i++;
                        progressItems.Update();

                        DiscrepancyReport tmp2 = _discrepancies.AddNew();
                        // This description and the two duplicate-port descriptions below are not
                        // passed through xlate.TR, unlike the other texts.
                        tmp2.Description = "Multiple tags with the same name. Check connector numbers.";
                        tmp2.SysName = errSys.Sysname;
                        tmp2.Category = xlate.TR("Duplicate Tag");
                    }
                }
            }

            progressSteps.EditValue = 4;
            progressSteps.Update();
            i = -1;
            if (cancelRequested)
                return;

            if (chkDuplicatePorts.Checked)
            {
                WriteOutput(xlate.TR("Checking for duplicate cable ports..."));
                // The same collection is loaded twice. The destination query replaces the source
                // rows, so the source loop must finish first.
                CablesCollection dupCables = new CablesCollection();
                dupCables.es.Connection.Name = _workspace.CurrentProjectConnection.Name;
                if (dupCables.LoadDuplicateSrcPorts())
                {
                    progressItems.Properties.Maximum = dupCables.Count - 1;
                    foreach (Cables cable in dupCables)
                    {
                        progressItems.EditValue = i++;
                        progressItems.Update();

                        DiscrepancyReport srcReport = _discrepancies.AddNew();
                        srcReport.CableNo = cable.CableNo;
                        srcReport.Description = "Duplicate source port";
                        srcReport.PortType = cable.SignalType;
                        srcReport.Port = cable.SRCPin;
                        srcReport.SysName = cable.SRCSys;
                        srcReport.Category = xlate.TR("Duplicate Port");
                    }
                }

                i = -1;
                WriteOutput(xlate.TR("Checking for duplicate destination ports..."));
                if (dupCables.LoadDuplicateDestPorts())
                {
                    progressItems.Properties.Maximum = dupCables.Count - 1;
                    foreach (Cables cable in dupCables)
                    {
                        progressItems.EditValue = i++;
                        progressItems.Update();

                        // Destination duplicates report DestPin and DestSys, while source
                        // duplicates report SRCPin and SRCSys.
                        DiscrepancyReport destReport = _discrepancies.AddNew();
                        destReport.CableNo = cable.CableNo;
                        destReport.Description = "Duplicate destination port";
                        destReport.PortType = cable.SignalType;
                        destReport.Port = cable.DestPin;
                        destReport.SysName = cable.DestSys;
                        destReport.Category = xlate.TR("Duplicate Port");
                    }
                }
            }

            progressSteps.EditValue = 5;
            progressSteps.Update();
            i = -1;
            if (cancelRequested)
                return;

            if (chkDrawingSystems.Checked)
            {
                WriteOutput(xlate.TR("Checking drawings for systems..."));
                // If this returns null, the open drawings are not added and every project system
                // is reported as missing.
                SystemsCollection drawingSystems = _utilities.GetSystemsFromAllDrawings(_utilities.GetOpenDrawingsList());
                // The drawings open in the editor are skipped there, so their systems are read from
                // the open documents.
                foreach (Form child in _workspace.MainForm.MdiChildren)
                {
                    frmDraw draw = child as frmDraw;
                    if (draw == null || drawingSystems == null)
                        continue;
                    // AttachEntity adds each system from an open drawing to the same collection,
                    // so the match below covers both closed and open drawings.
                    SystemsCollection openSystems = _utilities.GetSystemsFromDrawing(draw.vdScrollableControl1.BaseControl.ActiveDocument);
                    if (openSystems != null)
                        foreach (Systems s in openSystems)
                            drawingSystems.AttachEntity(s);
                }
                SystemsCollection projectSystems = new SystemsCollection();
                // A collection of its own, so the "DWG" markers set below never reach the
                // project's shared Systems collection or a later save of it.
                projectSystems.es.Connection.Name = _workspace.CurrentProjectConnection.Name;
                projectSystems.LoadAll();

                if (drawingSystems != null)
                {
                    foreach (Systems dwgSystem in drawingSystems)
                    {
                        foreach (Systems prjSystem in projectSystems)
                        {
                            // The match is on exact Sysname equality. For example, if the drawings
                            // hold A and the project holds A and B, then A is marked and only B is
                            // reported. Each drawing system is compared with every project system.
                            if (dwgSystem.Sysname == prjSystem.Sysname)
                                prjSystem.EquipmentName = "DWG";
                        }
                    }
                }

                // The marker set above lets a single pass tell drawn systems from undrawn ones.
                foreach (Systems prjSystem in projectSystems)
                {
                    progressItems.EditValue = i++;
                    progressItems.Update();

                    // A system whose real EquipmentName is already "DWG" is also skipped here.
                    if (prjSystem.EquipmentName == "DWG")
                        continue;

                    DiscrepancyReport dwgReport = _discrepancies.AddNew();
                    dwgReport.Description = "System not found in any open drawing";
                    dwgReport.SysName = prjSystem.Sysname;
                    dwgReport.Category = xlate.TR("Not in Drawing");
                }
            }

            WriteOutput(xlate.TR("Saving discrepancy reports..."));
            // Save applies every change in one call: the deletions marked in the first step and
            // all rows added in the later steps.
            _discrepancies.Save();
            progressSteps.EditValue = 6;
            progressSteps.Update();
            // The workspace's shared report collection is cleared and reloaded so that it reads
            // back what Save just stored.
            _workspace.DataAccess.DiscrepancyReportCollection.Clear();
            _workspace.DataAccess.DiscrepancyReportCollection.LoadAll();
            // The count is taken from _discrepancies after Save, not from the reloaded workspace
            // collection.
            MessageBox.Show(xlate.TR("Discrepancies found: ") + _discrepancies.Count.ToString());

            WriteOutput(xlate.TR("Done."));
            // Both bars go back to zero, so the form starts clean for the next run.
            progressSteps.EditValue = 0;
            progressSteps.Update();
            progressItems.EditValue = 0;
            progressItems.Update();
            // Cancel is turned off once the scan completes. The early returns above leave it as it
            // was.
            btnCancel.Enabled = false;
            lblStatus.Text = xlate.TR("Scan complete.");
        }
    }
}
