/*
 * Builds terminal drawings for a piece of equipment in the VectorDraw document held in VD.
 * CreateBlockShape finds or loads a block named after the shape file. When the block defines the
 * matching attribute, it places one insert per selected input, stacked downward by PinSpacing, and
 * fills each insert's attributes with system, equipment and terminal data. Depending on
 * TerminalMergeMode, output data is also written onto those inserts, either by row position or by
 * matching name, and each merged output is marked through its TagString. Other selected outputs
 * then reuse an input insert or get a new one, and PreviewMessage is set from which attribute tags
 * were found.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using DevExpress.XtraEditors;

using AldaVio.Translation;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;

using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;

#pragma warning disable 1591

namespace AldaVio
{
    public partial class CreateBlock : ICreateBlock
    {
        /// <summary>
        /// Takes the full IPs and OPs lists but only places terminals for entries whose IsSelected
        /// is true. Inserts built for outputs, or for inputs when no output pass runs, are added to
        /// pvSelection so the caller receives the new geometry. The method depends on VD,
        /// Workspace1 and the PreviewMessage property of this partial class.
        /// </summary>
        private bool CreateBlockShape(vdSelection pvSelection, Equipment pvEquipment, List<Inputs> IPs,
                                        List<Outputs> OPs, DisplayPropertyInfo pvInfo, Systems pvSystem)
        {
            // Fails before anything is changed, so a missing document leaves every list and
            // selection untouched.
            if (this.VD == null) throw new NullReferenceException(GetLocalResourceObject(Convert.ToString(-36157775953654857l<<HandlingUtilities.dsitwe)));
            Utilities utilities = new Utilities(Workspace1);
            bool aFlag = false;
            // Clears the merge marks left by an earlier call. The output pass skips outputs by
            // their TagString, so stale marks would hide outputs that were not merged this time.
            foreach (Outputs output in OPs)
                output.TagString = null;
            int insertIndex = 0;
            // Looks up a named selection and creates it only if it is absent. The same selection
            // is emptied and refilled after every insert so the new insert can be read back from
            // it.
            vdSelection selectionByName = this.VD.Selections.FindName(GetLocalResourceObject(Convert.ToString(-36157775953654921l<<HandlingUtilities.dsitwe)));
            if (selectionByName == null)
                selectionByName = this.VD.Selections.Add(GetLocalResourceObject(Convert.ToString(-36157775953654983l<<HandlingUtilities.dsitwe)));
            // Filters the selected terminals once, so the ByRow merge below can index outputs by
            // their position among the selected ones, not among all of OPs.
            List<Inputs> selectedInputs = new List<Inputs>();
            List<Outputs> selectedOutputs = new List<Outputs>();
            List<vdInsert> inserts = new List<vdInsert>();
            foreach (Inputs input in IPs)
                if (input.IsSelected)
                    selectedInputs.Add(input);
            foreach (Outputs output in OPs)
                if (output.IsSelected)
                    selectedOutputs.Add(output);
            vdAttrib vdAttribute = null;
            vdAttrib attribByName = null;
            vdDocument document = null;
            vdBlock block = new vdBlock();
            vdInsert vdInsert = new vdInsert();
            string fileNameWithoutExtension = "";
            string TerminalDescription = "";
            // Row counter for input inserts. It is decremented before each use, so the first input
            // sits at y = 0 and later ones go downward: with PinSpacing 5 the rows are y = 0, -5
            // and -10.
            int index1 = 1;
            document = this.VD;
            // The block name is the shape file's name without its directory or extension, so a
            // path ending in Valve.vdml gives the block name Valve.
            fileNameWithoutExtension = Path.GetFileNameWithoutExtension(pvInfo.ShapePath);
            if (string.IsNullOrEmpty(fileNameWithoutExtension))
            {
                this.PreviewMessage = xlate.TR(Convert.ToString(-36157775953654803l<<HandlingUtilities.dsitwe));
            }
            else
            {
                // A block already in the document is reused; the shape file is read only when no
                // block of that name exists. If the block is missing and the file is also missing,
                // a message box is shown and nothing is drawn.
                block = document.Blocks.FindName(fileNameWithoutExtension);
                if (block == null && !File.Exists(pvInfo.ShapePath))
                {
                    XtraMessageBox.Show(Workspace1.MainForm, GetLocalResourceObject(Convert.ToString(-36157775953654985l<<HandlingUtilities.dsitwe)));
                }
                else
                {
                    if (block == null)
                        block = document.Blocks.AddFromFile(pvInfo.ShapePath, false);
                    if (string.IsNullOrEmpty(pvInfo.ShapePath))
                    {
                        aFlag = false;
                    }
                    else
                    {
                        bool flag1 = false;
                        bool flag2 = false;
                        // Scans the block's attribute definitions once. flag1 records whether any
                        // tag starts with the first looked-up prefix and controls the input pass.
                        // flag2 does the same for the second prefix and controls the output pass.
                        // Tags are lower-cased before the comparison, but the prefixes are not.
                        foreach (vdFigure entitiy in block.Entities)
                        {
                            if (entitiy is vdAttribDef)
                            {
                               vdAttribDef vdAttribDef = (vdAttribDef)entitiy;
                               if (vdAttribDef.TagString.ToLower().StartsWith(GetLocalResourceObject(Convert.ToString(-36157775953655041l<<HandlingUtilities.dsitwe))))
                                    flag1 = true;
                               if (vdAttribDef.TagString.ToLower().StartsWith(GetLocalResourceObject(Convert.ToString(-36157775953655043l<<HandlingUtilities.dsitwe))))
                                    flag2 = true;
                            }
                        }
                        // index2 is the position of the current input among the placed inputs. It
                        // is used to pick the matching output in ByRow mode. column stays 0, so
                        // every insert shares the same x coordinate.
                        int index2 = 0;
                        int column = 0;
                        bool inputAttributeMissing = false;
                        if (flag1)
                        {
                            foreach (Inputs input in selectedInputs)
                            {
                                if (input.IsSelected)
                                {
                                    // The description joins the input's Name, Conn and Type with
                                    // two looked-up separators. For example, "IN1", "A" and "DI"
                                    // give IN1, separator, A, separator, DI.
                                    TerminalDescription = input.Name + GetLocalResourceObject(Convert.ToString(-36157775953655057l<<HandlingUtilities.dsitwe)) + input.Conn + GetLocalResourceObject(Convert.ToString(-36157775953655059l<<HandlingUtilities.dsitwe)) + input.Type;
                                    --index1;
                                    // Inserts the block at scale 1 with no rotation, at x = column
                                    // and y = PinSpacing times the current row.
                                    this.VD.CommandAction.CmdInsert(fileNameWithoutExtension, new gPoint((double)column, pvInfo.PinSpacing * (double)index1), 1.0, 1.0, 0.0);
                                    selectionByName.RemoveAll();
                                    // Refills the named selection. The code then takes its first
                                    // item, if that item is a vdInsert, as the insert to fill.
                                    selectionByName.Select((RenderSelect.SelectingMode)7, null);
                                    if (selectionByName[0] is vdInsert)
                                        vdInsert = (vdInsert)selectionByName[0];
                                    if (vdInsert == null)
                                        break;
                                    inserts.Add(vdInsert);
                                    // Both tags are looked up on every new insert. vdAttribute
                                    // decides whether the insert is kept. attribByName decides
                                    // whether output data may be merged onto it, and both values
                                    // are still checked after the loop to pick the preview
                                    // message.
                                    vdAttribute = vdInsert.Attributes.FindTagName(GetLocalResourceObject(Convert.ToString(-36157775953655073l<<HandlingUtilities.dsitwe)));
                                    attribByName = vdInsert.Attributes.FindTagName(GetLocalResourceObject(Convert.ToString(-36157775953655081l<<HandlingUtilities.dsitwe)));
                                    if (vdAttribute != null)
                                    {
                                        // Writes the common data first: system name, manufacturer,
                                        // equipment name, alias, location, equipment GUID and
                                        // description, then a fixed looked-up value, and then this
                                        // input's description, Name, Conn and Type.
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655103l<<HandlingUtilities.dsitwe)), pvSystem.Sysname);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655115l<<HandlingUtilities.dsitwe)), pvEquipment.UpToManufacturersByFKManufacturer.ManufacturerName);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655149l<<HandlingUtilities.dsitwe)), pvEquipment.EquipmentName);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655669l<<HandlingUtilities.dsitwe)), pvSystem.Alias);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655603l<<HandlingUtilities.dsitwe)), pvSystem.Location);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655627l<<HandlingUtilities.dsitwe)), pvEquipment.EquipmentGUID.ToString());
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655653l<<HandlingUtilities.dsitwe)), pvEquipment.EquipmentDescription);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655707l<<HandlingUtilities.dsitwe)), GetLocalResourceObject(Convert.ToString(-36157775953649761l<<HandlingUtilities.dsitwe)));
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655731l<<HandlingUtilities.dsitwe)), TerminalDescription);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655755l<<HandlingUtilities.dsitwe)), input.Name);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655789l<<HandlingUtilities.dsitwe)), input.Conn);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655813l<<HandlingUtilities.dsitwe)), input.Type);
                                    }
                                    else
                                    {
                                        // An insert lacking the tag is marked deleted and redrawn,
                                        // and the input loop stops there. inputAttributeMissing
                                        // then keeps insertIndex at 0, so no input insert is
                                        // counted for reuse in the output pass.
                                        vdInsert.Deleted = true;
                                        vdInsert.Invalidate();
                                        inputAttributeMissing = true;
                                        break;
                                    }
                                    // Merging needs all of these: a non-empty OPs list, an insert
                                    // that carries the second tag, and a merge mode other than
                                    // None.
                                    if (OPs.Count != 0 && attribByName != null && pvInfo.TerminalMergeMode != TerminalMergeModes.None)
                                    {
                                        if (pvInfo.TerminalMergeMode == TerminalMergeModes.ByRow)
                                        {
                                            // Guards the ByRow lookup. Once the inputs outnumber
                                            // the selected outputs, later inputs get no output
                                            // fields. For example, with 3 selected outputs only
                                            // index2 values 0, 1 and 2 are used.
                                            if (index2 <= selectedOutputs.Count - 1)
                                            {
                                               // Copies the output at the same row onto this
                                               // input's insert, using the same Name, separator,
                                               // Conn, separator, Type layout. It then sets the
                                               // output's TagString so the output pass treats it as
                                               // already drawn.
                                               TerminalDescription = selectedOutputs[index2].Name + GetLocalResourceObject(Convert.ToString(-36157775953655829l<<HandlingUtilities.dsitwe)) + selectedOutputs[index2].Conn + GetLocalResourceObject(Convert.ToString(-36157775953655835l<<HandlingUtilities.dsitwe)) + selectedOutputs[index2].Type;
                                                utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655841l<<HandlingUtilities.dsitwe)), TerminalDescription);
                                               utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655857l<<HandlingUtilities.dsitwe)), selectedOutputs[index2].Name);
                                               utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655883l<<HandlingUtilities.dsitwe)), selectedOutputs[index2].Conn);
                                               utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655909l<<HandlingUtilities.dsitwe)), selectedOutputs[index2].Type);
                                                selectedOutputs[index2].TagString = GetLocalResourceObject(Convert.ToString(-36157775953655935l<<HandlingUtilities.dsitwe));
                                            }
                                        }
                                        else if (pvInfo.TerminalMergeMode == TerminalMergeModes.ByName)
                                        {
                                            // Matches on exact, case-sensitive Name equality. Each
                                            // matching output is written and tagged, so if several
                                            // outputs share a name, the last one's values stay on
                                            // the insert, but all of them are marked.
                                            foreach (Outputs output in selectedOutputs)
                                            {
                                                if (output.IsSelected && output.Name == input.Name)
                                                {
                                                    TerminalDescription = output.Name + GetLocalResourceObject(Convert.ToString(-36157775953655947l<<HandlingUtilities.dsitwe)) + output.Conn + GetLocalResourceObject(Convert.ToString(-36157775953655953l<<HandlingUtilities.dsitwe)) + output.Type;
                                                    utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655959l<<HandlingUtilities.dsitwe)), TerminalDescription);
                                                    utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953655975l<<HandlingUtilities.dsitwe)), output.Name);
                                                    utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656001l<<HandlingUtilities.dsitwe)), output.Conn);
                                                    utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656027l<<HandlingUtilities.dsitwe)), output.Type);
                                                    output.TagString = GetLocalResourceObject(Convert.ToString(-36157775953656053l<<HandlingUtilities.dsitwe));
                                                }
                                            }
                                        }
                                        // index2 advances once per placed input, so in ByRow mode
                                        // each input pairs with the output at the same position.
                                        ++index2;
                                    }
                                }
                            }
                            // insertIndex = 1 means the output pass may start reusing input
                            // inserts from inserts[0]. It is set only when every placed input kept
                            // its required attribute.
                            if (!inputAttributeMissing)
                                insertIndex = 1;
                        }
                        // Counts rows only for outputs that are still to be drawn. Like index1, it
                        // is decremented before use, so the first such output is computed at y = 0
                        // and the next at y = -PinSpacing.
                        int outputRow = 1;
                        // When there are no selected outputs, or the block lacks the
                        // output-prefixed definition, only the input inserts are handed to the
                        // caller. In the other branch, an input insert reaches pvSelection only
                        // when an output reuses it.
                        if (selectedOutputs.Count == 0 || !flag2)
                        {
                            foreach (vdInsert insert in inserts)
                                pvSelection.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);
                        }
                        else
                        {
                            foreach (Outputs output in selectedOutputs)
                            {
                                if (output.IsSelected)
                                {
                                    // Outputs whose TagString equals this looked-up value are
                                    // skipped. The merge branches above set TagString from
                                    // resource lookups.
                                    if (!(output.TagString == GetLocalResourceObject(Convert.ToString(-36157775953656065l<<HandlingUtilities.dsitwe))))
                                    {
                                        TerminalDescription = output.Name + GetLocalResourceObject(Convert.ToString(-36157775953656077l<<HandlingUtilities.dsitwe)) + output.Conn + GetLocalResourceObject(Convert.ToString(-36157775953656083l<<HandlingUtilities.dsitwe)) + output.Type;
                                        --outputRow;
                                        // Reuses the input insert at position insertIndex - 1 when
                                        // inputs were placed and the list has that many entries.
                                        // Otherwise a new insert is placed at the output row. For
                                        // example, with 3 input inserts and insertIndex 2,
                                        // inserts[1] is reused.
                                        if (flag1 && inserts.Count > insertIndex - 1)
                                        {
                                            vdInsert = inserts[insertIndex - 1];
                                        }
                                        else
                                        {
                                            this.VD.CommandAction.CmdInsert(fileNameWithoutExtension, new gPoint((double)column, pvInfo.PinSpacing * (double)outputRow), 1.0, 1.0, 0.0);
                                            selectionByName.RemoveAll();
                                            selectionByName.Select((RenderSelect.SelectingMode)7, null);
                                            if (selectionByName[0] is vdInsert)
                                                vdInsert = (vdInsert)selectionByName[0];
                                            if (vdInsert == null)
                                                break;
                                        }
                                        // Every insert that receives output data is handed to the
                                        // caller, whether it was reused or newly created.
                                        pvSelection.AddItem(vdInsert, false, vdSelection.AddItemCheck.Nochecking);
                                        // Writes the same common fields as the input pass,
                                        // followed by this output's description, Name, Conn and
                                        // Type.
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656089l<<HandlingUtilities.dsitwe)), pvSystem.Sysname);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656107l<<HandlingUtilities.dsitwe)), pvEquipment.UpToManufacturersByFKManufacturer.ManufacturerName);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656143l<<HandlingUtilities.dsitwe)), pvEquipment.EquipmentName);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656161l<<HandlingUtilities.dsitwe)), pvSystem.Alias);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656183l<<HandlingUtilities.dsitwe)), pvSystem.Location);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656213l<<HandlingUtilities.dsitwe)), pvEquipment.EquipmentGUID.ToString());
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656229l<<HandlingUtilities.dsitwe)), pvEquipment.EquipmentDescription);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656283l<<HandlingUtilities.dsitwe)), GetLocalResourceObject(Convert.ToString(-36157775953656259l<<HandlingUtilities.dsitwe)));
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656301l<<HandlingUtilities.dsitwe)), TerminalDescription);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656314l<<HandlingUtilities.dsitwe)), output.Name);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656327l<<HandlingUtilities.dsitwe)), output.Conn);
                                        utilities.SafeSetAttributeValue(vdInsert, GetLocalResourceObject(Convert.ToString(-36157775953656340l<<HandlingUtilities.dsitwe)), output.Type);
                                        // Marks the output as drawn, in the same way as the merge
                                        // branches.
                                        output.TagString = GetLocalResourceObject(Convert.ToString(-36157775953656361l<<HandlingUtilities.dsitwe));
                                    }
                                    // Advances once per selected output, including skipped ones.
                                    // This keeps reuse aligned by position: output k (from 0)
                                    // looks at inserts[k] once insertIndex has started at 1.
                                    ++insertIndex;
                                }
                            }
                        }
                    }
                }
            }
            // The preview message is cleared before the checks below. Each check may overwrite the
            // one before it, so when both tags are missing and OPs is non-empty, the second
            // message is the one left.
            this.PreviewMessage = "";
            // attribByName and vdAttribute hold the lookups from the last input insert handled, or
            // null if no input insert was placed.
            if (attribByName == null && OPs != null && OPs.Count != 0)
                this.PreviewMessage = GetLocalResourceObject(Convert.ToString(-36157775953656384l<<HandlingUtilities.dsitwe));
            if (vdAttribute == null && OPs != null && OPs.Count != 0)
                this.PreviewMessage = GetLocalResourceObject(Convert.ToString(999l<<HandlingUtilities.dsitwe));
            if (attribByName == null && OPs == null && vdAttribute == null && IPs == null)
                this.PreviewMessage = GetLocalResourceObject(Convert.ToString(-36157775953656399l<<HandlingUtilities.dsitwe));
            // Clears the local references to the block and the insert before returning.
            block = null;
            vdInsert = null;
            return aFlag;
        }

        public void ResetDefaults()
        {
        }
    }
}
#pragma warning restore 1591
