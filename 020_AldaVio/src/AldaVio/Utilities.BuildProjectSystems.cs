/*
 * Lays out a collection of systems as block inserts on a grid in a VectorDraw document, filling
 * rows left to right and then starting a new row. Each block's inputs and outputs come from one of
 * two places: the project's cable records that end at or leave the system, or the equipment's own
 * I/O collections. When a signal-type list is given, entries whose type is not in it are kept but
 * marked unselected. Each pass raises the Progress event, checks the shared
 * bCancelCurrentOperation flag and can raise Error, and the flag is reset once the loop ends. The
 * UpdateSystemInAllDrawings overloads fill in missing arguments, first all loaded drawings and
 * then the current project connection, before handing off to a five-argument overload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;

using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;

namespace AldaVio
{
    public partial class Utilities: IUtilities
    {
        /// <summary>
        /// Builds every System in the passed collection into the drawing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool BuildProjectSystemsInDrawing(SystemsCollection systemsCol, 
            VectorDraw.Professional.vdObjects.vdDocument VD, 
            int GridSpacing,
            int MaxCols,
            bool PullFromProjectCablesDBOnly,
            VectorDraw.Geometry.gPoint StartingPoint,
            DisplayPropertyInfo pi,
            AldaVio.GlobalDataAccess.SignalTypesCollection LimitToTheseSignalTypes,
            bool SortDisplayOrder) 
        {                       
            // The result becomes true only after the loop, and only when it ran uncancelled over a
            // non-empty collection.
            bool bRet = false;
            bool bCancelled = false;
           
            double X = 0;
            double Y = 0;            
            // Holds the last bounding box read. If an insert comes back null, the previous
            // system's box is used again when sizing the row.
            VectorDraw.Geometry.Box TheBox = new VectorDraw.Geometry.Box();
         
            // Both lists are reused for every system and cleared at the top of each pass.
            List<Inputs> lstInputs = new List<Inputs>();
            List<Outputs> lstOutputs = new List<Outputs>();

            double StartX = 0;

            CreateBlock CB = null;
            // Increment is the column step. Y is the row height, which starts at GridSpacing and
            // is never reset, so later rows are at least as tall as the tallest block seen so far.
            double Increment = GridSpacing;
            Y = GridSpacing;
            double StartY = 0;
            Equipment ThisEquipment;

            // Sets the blocks to either begin at the passed in Starting Point or at 0
            if (StartingPoint != null)
            {
                X = StartingPoint.x;
                StartY = StartingPoint.y;
            }
            else
            {
                X = 0;
                StartY = 0;
            }
            // Remembers the left edge of a row so the loop can tell when a row is full.
            StartX = X;
            
            for (int i = 0; i <= systemsCol.Count - 1; i++)
            {
                // Pumps the UI message queue so a cancel request can set bCancelCurrentOperation
                // before the flag is checked just below.
                Application.DoEvents();

                // check for a cancel delegate!
                if (bCancelCurrentOperation)
                {
                    bCancelled = true;
                    break;
                }

                // Looked up before the branch. The cable branch does not need the equipment to be
                // non-null; the missing-equipment error applies only when cables are not used.
                ThisEquipment = GetEquipmentFromSystem((Systems)systemsCol[i]);

                lstInputs.Clear();
                lstOutputs.Clear();

                // Progress Delegate
                if (Progress != null)
                    Progress(this, new ProgressEventArgs(systemsCol.Count - 1, i, null));

                // Inputs are built from cables whose destination is this system, and outputs from
                // cables whose source is this system, using the pin and connector on the matching
                // end.
                if (PullFromProjectCablesDBOnly)
                {
                    lstInputs.Clear();
                    lstOutputs.Clear();

                    // Pull Cables connecting to this system instance from the Cables
                    CablesCollection cablesCol = new CablesCollection();
                    // The query runs against the current project connection, selected by its name.
                    cablesCol.es.Connection.Name = workspace.CurrentProjectConnection.Name;
                    cablesCol.Query.Where(cablesCol.Query.DestSys == systemsCol[i].Sysname);

                    if (cablesCol.Query.Load())
                    {
                        // The sort is set after the load, so the foreach below enumerates in
                        // DEST_CABLES_SORT order.
                        cablesCol.Sort = "DEST_CABLES_SORT";

                        foreach (Cables cbl in cablesCol)
                        {
                            Inputs NewInput = new Inputs();

                            NewInput.Type = cbl.SignalType;
                            NewInput.Name = cbl.DestPin;
                            NewInput.Conn = cbl.DestConn;

                            lstInputs.Add(NewInput);
                        }

                        // Each entry starts selected and is unselected if its Type matches no
                        // SignalTypes.Type. For example, with a list of {Audio, Video}, a Data
                        // input stays in the list with IsSelected false.
                        if (LimitToTheseSignalTypes != null)
                        {
                            // See if the Cables will be used.  If they won't, set IsSelected to false
                            foreach (Inputs input in lstInputs)
                            {
                                input.IsSelected = true;
                                bool ThisInputExistsInPassedSignalTypes = false;

                                foreach (SignalTypes SigType in LimitToTheseSignalTypes)
                                {
                                    if (input.Type == SigType.Type)
                                    {
                                        ThisInputExistsInPassedSignalTypes = true;
                                        break;
                                    }
                                }

                                if (!ThisInputExistsInPassedSignalTypes) input.IsSelected = false;
                            }
                        }
                    }

                    // The sort is cleared and the query reset so the second query on the same
                    // collection starts fresh.
                    cablesCol.Sort = "";

                    // Pull Cables leaving this system instance from the Cables
                    cablesCol.QueryReset();
                    cablesCol.Query.Where(cablesCol.Query.SRCSys == systemsCol[i].Sysname);

                    if (cablesCol.Query.Load())
                    {
                        // Outputs are enumerated in ORIG_CABLES_SORT order.
                        cablesCol.Sort = "ORIG_CABLES_SORT";

                        foreach (Cables cbl in cablesCol)
                        {                                
                            Outputs NewOutput = new Outputs(); 

                            NewOutput.Type = cbl.SignalType;
                            NewOutput.Name = cbl.SRCPin;
                            NewOutput.Conn = cbl.SRCConn;

                            lstOutputs.Add(NewOutput);
                        }

                        if (LimitToTheseSignalTypes != null)
                        {
                            foreach (Outputs Output in lstOutputs)
                            {
                                Output.IsSelected = true;
                                bool ThisOutputExistsInPassedSignalTypes = false;

                                foreach (SignalTypes SigType in LimitToTheseSignalTypes)
                                {
                                    if (Output.Type == SigType.Type)
                                    {
                                        ThisOutputExistsInPassedSignalTypes = true;
                                        break;
                                    }
                                }

                                if (!ThisOutputExistsInPassedSignalTypes) Output.IsSelected = false;
                            }
                        }
                    }
                }
                else if (ThisEquipment == null)
                {
                    // Reports the system's GUID and equipment name and skips the system. No block
                    // is drawn and X does not advance, so the next system takes this position.
                    bRet = false;
                    if (Error != null)
                    {
                        Error(this, new AldaVio.Delegates.WCGenericEventArgs("LOADCONNECTORS",
                            string.Format("Loading I/Os into {0} with SystemType {1}", systemsCol[i].SysNameGUID, systemsCol[i].EquipmentName)));
                    }

                    continue;
                }
                else if (LimitToTheseSignalTypes != null)
                {
                    // The display-order sorts are used when SortDisplayOrder is set, otherwise the
                    // default sorts. If no signal-type list is passed and cables are not used, no
                    // branch fills the lists and they reach CreateBlock empty.
                    if (SortDisplayOrder)
                    {
                        ThisEquipment.InputsCollectionByFKEquip.Sort = "INPUTS_DISPLAY_SORT";
                        ThisEquipment.OutputsCollectionByFkEquipment.Sort = "OUTPUTS_DISPLAY_SORT";
                    }
                    else
                    {
                        ThisEquipment.InputsCollectionByFKEquip.Sort = "INPUTS_DEFAULT_SORT";
                        ThisEquipment.OutputsCollectionByFkEquipment.Sort = "OUTPUTS_DEFAULT_SORT";
                    }

                    // now get the input and output sheets.
                    foreach (Inputs input in ThisEquipment.InputsCollectionByFKEquip) 
                    {
                        // The equipment's own Inputs entities are added to the list, so IsSelected
                        // is set on those objects themselves.
                        input.IsSelected = true;
                        bool ThisInputExistsInPassedSignalTypes = false;

                        foreach (SignalTypes SigType in LimitToTheseSignalTypes)
                        {
                            if (input.Type == SigType.Type)
                            {
                                ThisInputExistsInPassedSignalTypes = true;
                                break;
                            }
                        }

                        if (!ThisInputExistsInPassedSignalTypes) input.IsSelected = false;
                        lstInputs.Add(input);
                    }

                    // query the output table to get sheets
                    foreach (Outputs output in ThisEquipment.OutputsCollectionByFkEquipment)
                    {
                        output.IsSelected = true;
                        bool ThisOutputExistsInPassedSignalTypes = false;

                        foreach (SignalTypes SigType in LimitToTheseSignalTypes)
                        {
                            if (output.Type == SigType.Type)
                            {
                                ThisOutputExistsInPassedSignalTypes = true;
                                break;
                            }
                        }

                        if (!ThisOutputExistsInPassedSignalTypes) output.IsSelected = false;                        
                        lstOutputs.Add(output);
                    }
                }
                
                // A new CreateBlock is made for each system, bound to the target document and set
                // to rack-builder mode.
                CB = new CreateBlock(workspace);
                CB.VD = VD;
                CB.IsRackBuilder = true;

                // Places the block at the current grid position (X, StartY) with the system, its
                // equipment and the gathered I/O lists.
                VectorDraw.Professional.vdFigures.vdInsert ins = CB.CreateBlockInDrawing(true, new VectorDraw.Geometry.gPoint(X, StartY), "", true, pi, (Systems)systemsCol[i], ThisEquipment, lstInputs, lstOutputs);

                // The label ties the insert back to the system record through its GUID.
                if (ins != null) ins.Label = systemsCol[i].SysNameGUID.ToString();

                if (ins != null) TheBox =  ins.GetBoundingBox();

                // The row height grows to the tallest block plus 5
                if (TheBox.Height > GridSpacing && TheBox.Height + 5 > Y) 
                    Y = (int)TheBox.Height + 5;

                CB = null;

                // When the row is full, start a new row
                if (X >= StartX + (MaxCols - 1) * GridSpacing)
                {
                    StartY += Y;                    

                    // Sets the blocks to either begin at the passed in Starting Point or at 0
                    if (StartingPoint != null) X = StartingPoint.x;
                    else X = 0;
                }
                else
                    X += Increment;

                // Zooms and redraws after each block so the drawing updates while the build runs.
                VD.CommandAction.Zoom("ZOOM_MODE", null, null);
                VD.Redraw(false);
            }

            if (!bCancelled && systemsCol.Count != 0) bRet = true;

            // We must clear this out since it is possible for it 
            // to be set to true on a Cancel rather than right after the operation
            bCancelCurrentOperation = false;

            // A final (100,0) report marks the end of the operation, whether it finished or was
            // cancelled.
            if (Progress != null)
                Progress(this, new ProgressEventArgs(100, 0, null));

            return bRet;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UpdateSystemInAllDrawings(AldaVio.ProjectFile.DAL.SystemsCollection SystemsCol, string sNewSysName, List<Drawings> OpenDrawings)
        {
            // Loads every drawing record from the data access layer and passes them to the
            // four-argument overload.
            AldaVio.ProjectFile.DAL.DrawingsCollection DrawingsCol = workspace.DataAccess.DrawingsCollection;
            DrawingsCol.LoadAll();
            return UpdateSystemInAllDrawings(SystemsCol,  sNewSysName,  OpenDrawings,  DrawingsCol);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UpdateSystemInAllDrawings(AldaVio.ProjectFile.DAL.SystemsCollection SystemsCol, string sNewSysName, List<Drawings> OpenDrawings, AldaVio.ProjectFile.DAL.DrawingsCollection drawingsCol)
        {
            // Supplies the current project connection to the five-argument overload that does the
            // update.
            EntitySpaces.Interfaces.esConnectionElement conn = workspace.CurrentProjectConnection;
             
            return UpdateSystemInAllDrawings(SystemsCol, sNewSysName, OpenDrawings, drawingsCol, conn);
        }
    }
}
