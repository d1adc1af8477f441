/*
 * Writes the chosen system and equipment onto a placed drawing symbol, then moves the symbol's
 * cables in the project database over to that system. Unless checkEdit2 is ticked, it first
 * requires a grid row for each port attribute present. It then stamps equipment attributes and
 * reads the old port name from a clone of destinationAttrib or sourceAttrib. For each cable on the
 * symbol it looks up the cable record by the old tag and port and rewrites that end.
 * Unassigned-cable rows are then cleaned up, the symbol's placement is recorded, and any
 * unassigned-system rows for that system on the drawing are removed.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using AldaVio.Controls;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using EntitySpaces.Core;
using AldaVio.Translation;


namespace AldaVio
{
    public partial class frmAssignTerminal : XtraForm
    {
        /// <summary>
        /// Uses input and output only when checkEdit2 is unticked and the matching attribute field
        /// is set; in that case each must be non-null, since its members are read without a check.
        /// </summary>
        private void AssignTerminalToInsert(vdInsert insert, Inputs input, Outputs output)
        {
            vdAttrib inputAttrib = null;
            vdAttrib outputAttrib = null;
            PortDescriptionInfo outputPort = null;
            PortDescriptionInfo inputPort = null;
            string inputName = string.Empty;
            string outputName = string.Empty;
            string portDescription;

            // Read before the attribute is overwritten with the new alias below, so tagName keeps
            // the old tag that the cable lookups search on.
            string tagName = utilities.SafeGetAttributeValueFromTagString(insert, "EQUIPMENT_TAG_NAME");

            // Validation runs before anything is written, so returning here leaves the symbol
            // untouched.
            if (!checkEdit2.Checked)
            {
                if (destinationAttrib != null && gridView1.SelectedRowsCount < 1)
                {
                    XtraMessageBox.Show(this, xlate.TR(""));
                    return;
                }

                if (sourceAttrib != null && gridView2.SelectedRowsCount < 1)
                {
                    XtraMessageBox.Show(this, xlate.TR(""));
                    return;
                }
            }

            // From here on the symbol's attributes change even if no cable is later relinked.
            utilities.SafeSetAttributeValue(insert, "EQUIPMENT_NAME", SystemToWorkWith.Sysname);
            utilities.SafeSetAttributeValue(insert, "EQUIPMENT_MANUFACTURER", equipment.UpToManufacturersByFKManufacturer.ManufacturerName);
            utilities.SafeSetAttributeValue(insert, "ACTUAL_LOC", equipment.EquipmentName);
            utilities.SafeSetAttributeValue(insert, "EQUIPMENT_TAG_NAME", SystemToWorkWith.Alias);
            utilities.SafeSetAttributeValue(insert, "QUALIFIED_LOCATION", SystemToWorkWith.QualifiedLocation);
            utilities.SafeSetAttributeValue(insert, "EQUIPMENT_ID", equipment.EquipmentGUID.ToString());
            utilities.SafeSetAttributeValue(insert, "EQUIPMENT_DESC", equipment.EquipmentDescription);
            utilities.SafeSetAttributeValue(insert, "EQUIPMENT_MODEL", "RACK MENU ITEM");

            if (checkEdit2.Checked)
            {
                ShowMessage(this, string.Format(xlate.TR("Unable to assign terminal. The '{0}' attribute does not exist for the selected rack menu location symbol. Contact Tandem Support to create this attribute in the '{1}' block definition."), tagName, systemToWorkWith.Sysname));
            }

            // Holds either the input or the output description at a time; the output branch
            // overwrites it when both attributes exist.
            portDescription = string.Empty;

            if (destinationAttrib != null)
            {
                // The cloned attribute supplies inputPort.Name, the old pin name used in the cable
                // query, so it is built in both modes and not only when checkEdit2 is ticked.
                inputAttrib = (vdAttrib)destinationAttrib.Clone(document);
                inputPort = new PortDescriptionInfo(inputAttrib, null);

                if (checkEdit2.Checked)
                {
                    inputName = inputPort.Name;
                }
                else
                {
                    // The port description is the name, connector and type joined in that order.
                    portDescription = input.Name + "" + input.Conn + "" + input.Type;
                    inputName = input.Name;
                    utilities.SafeSetAttributeValue(insert, "", portDescription);
                    utilities.SafeSetAttributeValue(insert, "", input.Name);
                    utilities.SafeSetAttributeValue(insert, "", input.Conn);
                    utilities.SafeSetAttributeValue(insert, "", input.Type);
                }
            }

            // Mirrors the input branch for the source side: outputPort.Name gives the old pin, and
            // the chosen output's fields are written when unticked.
            if (sourceAttrib != null)
            {
                outputAttrib = (vdAttrib)sourceAttrib.Clone(document);
                outputPort = new PortDescriptionInfo(outputAttrib, null);

                if (checkEdit2.Checked)
                {
                    outputName = outputPort.Name;
                }
                else
                {
                    portDescription = output.Name + "" + output.Conn + "" + output.Type;
                    outputName = output.Name;
                    utilities.SafeSetAttributeValue(insert, "", portDescription);
                    utilities.SafeSetAttributeValue(insert, "", output.Name);
                    utilities.SafeSetAttributeValue(insert, "", output.Conn);
                    utilities.SafeSetAttributeValue(insert, "", output.Type);
                }
            }

            // Refreshes the symbol so the new attribute values appear in the drawing.
            insert.Update();
            insert.Invalidate();

            if (!checkEdit2.Checked)
            {
                ShowMessage(this, string.Format(xlate.TR("The following {0}cables exist in the Source System: \r\n{2}\r\nLoc: {3} Handle: {0}"), systemToWorkWith.Sysname, inputName, outputName, insert.Handle.ToStringValue()));
            }

            // The cast throws if the document's control is hosted in a form other than frmDraw.
            frmDraw drawForm = (frmDraw)document.ActionControl.FindForm();

            CablesCollection insertCables = utilities.GetwcCablesListFromInsert(insert, workspace.ActiveDrawing);
            // A drawing outside the project has no records to write; in a project drawing a symbol
            // without cables still gets its placement record below.
            if (drawForm.DrawingsItem == null)
                return;

            // Loads every unassigned-cable row for this drawing once; each cable below then
            // narrows this in-memory set with Filter instead of querying again.
            UnassignedCablesCollection unassignedCables = new UnassignedCablesCollection();
            unassignedCables.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            unassignedCables.QueryReset();
            unassignedCables.Query.Where(unassignedCables.Query.FKDrawing == drawForm.DrawingsItem.DrawingGUID);
            unassignedCables.Query.Load();

            // One collection is reused for every lookup; QueryReset clears the previous criteria
            // before each new Where.
            CablesCollection cables = new CablesCollection();
            cables.es.Connection.Name = workspace.CurrentProjectConnection.Name;

            bool assigned = false;
            foreach (Cables cable in insertCables)
            {
                // Reset per cable so an earlier cable's success does not count for this one.
                assigned = false;

                // The inputAttrib check also guarantees inputPort is non-null before its Name is
                // used. Only the first loaded row is updated even if several match the old tag and
                // pin.
                if (inputAttrib != null && !string.IsNullOrEmpty(cable.SRCSys))
                {
                    cables.QueryReset();
                    cables.Query.Where(cables.Query.DSTAlias == tagName, cables.Query.DestPin == inputPort.Name);
                    if (cables.Query.Load())
                    {
                        cables[0].DestSys = systemToWorkWith.Sysname;
                        cables[0].DestPin = inputName;
                        cables[0].DestLoc = systemToWorkWith.QualifiedLocation;
                        cables[0].DSTAlias = systemToWorkWith.Alias;
                        cables.Save();
                        assigned = true;
                        ShowMessage(this, string.Format(xlate.TR(""), cables[0].CableNo));
                    }
                }

                // Same pattern for the source end, matching on SRCAlias and SRCPin with the old
                // tag and output pin.
                if (outputAttrib != null && !string.IsNullOrEmpty(cable.DestSys))
                {
                    cables.QueryReset();
                    cables.Query.Where(cables.Query.SRCAlias == tagName, cables.Query.SRCPin == outputPort.Name);
                    if (cables.Query.Load())
                    {
                        cables[0].SRCSys = systemToWorkWith.Sysname;
                        cables[0].SRCPin = outputName;
                        cables[0].SRCAlias = systemToWorkWith.Alias;
                        cables[0].SRCLoc = systemToWorkWith.QualifiedLocation;
                        cables.Save();
                        assigned = true;
                        ShowMessage(this, string.Format(xlate.TR(""), cables[0].CableNo));
                    }
                }

                // True if either end was rewritten; a cable matching on both ends still takes this
                // path once.
                if (assigned)
                {
                    // The filter is cleared first so it starts from all loaded rows, then narrowed
                    // to this cable on this drawing before delete and save, then cleared so the
                    // next cable starts fresh.
                    unassignedCables.Filter = null;
                    unassignedCables.Filter = string.Format("CableID = '{0}' AND DrawingFile = '{1}'", cable.CableID, drawForm.DrawingsItem.DrawingGUID);
                    unassignedCables.MarkAllAsDeleted();
                    unassignedCables.Save();
                    unassignedCables.Filter = null;
                }
                else
                {
                    // An unlinked cable's rows are matched by drawing handle rather than cable id
                    // and removed before AddUnassignedCable adds it again, avoiding duplicate rows
                    // for the same handle.
                    unassignedCables.Filter = null;
                    unassignedCables.Filter = string.Format("Handle = '{0}' AND DrawingFile = '{1}'", cable.Handle, drawForm.DrawingsItem.DrawingGUID);
                    unassignedCables.MarkAllAsDeleted();
                    unassignedCables.Save();
                    unassignedCables.Filter = null;
                    drawForm.AddUnassignedCable(cable);
                    ShowMessage(this, xlate.TR("Failed Connection.\r\nDestination system name must match that of the originating source connection."));
                }
            }

            // Runs once, after every cable is relinked, so a symbol with several cables gets a
            // single placement row.
            SysnamesDrawingsSysnamesCollection sysnameDrawings = new SysnamesDrawingsSysnamesCollection();
            sysnameDrawings.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            // The row ties the symbol's handle in this drawing to the system by name and id.
            SysnamesDrawingsSysnames sysnameDrawing = sysnameDrawings.AddNew();
            sysnameDrawing.DrawingID = drawForm.DrawingsItem.DrawingGUID;
            sysnameDrawing.DrawingName = drawForm.DrawingsItem.DrawingName;
            sysnameDrawing.FigureHandle = insert.Handle.ToStringValue();
            sysnameDrawing.SysName = SystemToWorkWith.Sysname;
            sysnameDrawing.SysNameID = SystemToWorkWith.SysNameGUID;
            sysnameDrawing.Save();
            sysnameDrawings.Save();

            UnassignedSystemsCollection unassignedSystems = new UnassignedSystemsCollection();
            unassignedSystems.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            // The system now has a placed symbol here, so its unassigned-system rows for this
            // drawing are deleted; Load returns false when there are none, skipping the save.
            unassignedSystems.Query.Where(unassignedSystems.Query.FKDrawing == drawForm.DrawingsItem.DrawingGUID, unassignedSystems.Query.SysNameGUID == sysnameDrawing.SysNameID);
            if (unassignedSystems.Query.Load())
            {
                unassignedSystems.MarkAllAsDeleted();
                unassignedSystems.Save();
            }

            // Shown at the end whether or not any cable was relinked.
            ShowMessage(this, xlate.TR(""));
        }
    }
}
