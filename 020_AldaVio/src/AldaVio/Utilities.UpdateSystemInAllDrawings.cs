/*
 * Propagates system changes from a systems collection into every project drawing on disk and
 * returns a text log of what happened. It reloads the drawings table and goes through each drawing
 * in turn. It skips drawings that are excluded, already open, or missing on disk, and opens the
 * rest in a fresh VectorDraw document. Each system found in a drawing is matched by name against
 * the collection, optionally renamed, updated and moved in that drawing. Changed drawings are then
 * saved, unless they are checked out, in which case a discrepancy record is stored instead.
 * Progress, generic status events and the shared cancel flag link the loop to the caller.
 */
#define TRACE

namespace AldaVio
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using EntitySpaces.Interfaces;
    using vdxFcnv;
    using VectorDraw.Professional.Components;
    using VectorDraw.Professional.Utilities;
    using AldaVio.Delegates;
    using AldaVio.Interfaces;
    using AldaVio.ProjectFile.DAL;

    public partial class Utilities : IUtilities
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string UpdateSystemInAllDrawings(AldaVio.ProjectFile.DAL.SystemsCollection SystemsCol, string sNewSysName, List<AldaVio.ProjectFile.DAL.Drawings> OpenDrawings, AldaVio.ProjectFile.DAL.DrawingsCollection drawingsCol, esConnectionElement projectConnectionElement)
        {
            // Only this first component gets the progress handler; each drawing later gets its own
            // new component.
            vdDocumentComponent dcSourceComponent = new vdDocumentComponent();
            dcSourceComponent.Document.OnProgress += new ProgressEventHandler(Document_OnProgress);

            // first prepare a new list of DWGs
            if (WCGenericEvent != null) WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(39502), StringProtection.StringTable.Get(39514)));
            StringBuilder Status = new StringBuilder();
            // Counts system matches in the current drawing and is reset per drawing; it decides
            // whether that drawing is saved.
            int updatedDrawingsCount;
            AldaVio.ProjectFile.DAL.SystemsCollection DWGSystems = null;
            // A null collection ends the call with null instead of a log, after the start event
            // has already been raised.
            if (SystemsCol == null) return null;
            string OldName = "";
            AldaVio.ProjectFile.DAL.DiscrepancyReportCollection DiscRepCol = new AldaVio.ProjectFile.DAL.DiscrepancyReportCollection();
            // Uses the project connection name so that discrepancy records are saved to the
            // project database.
            DiscRepCol.es.Connection.Name = projectConnectionElement.Name;
            // Clears any earlier query on the passed collection and reloads every drawing row, so
            // the loop sees the whole table.
            drawingsCol.QueryReset();
            drawingsCol.LoadAll();
            for (int drawingCounter = 0; drawingCounter <= drawingsCol.Count - 1; drawingCounter++)
            {
                // The cancel flag is checked only between drawings, so the drawing being processed
                // always runs to the end.
                if (bCancelCurrentOperation)
                {
                    break;
                }
                else
                {
                    AldaVio.ProjectFile.DAL.DiscrepancyReport DiscReport = null;
                    // Reports Count - 1 as the maximum and the zero-based index as the position;
                    // with 5 drawings the events go from 0 to 4 of 4.
                    if (Progress != null) Progress(this, new ProgressEventArgs(drawingsCol.Count - 1, drawingCounter, null));

                    updatedDrawingsCount = 0;
                    // open one drawing at a time
                    // if dwg has not been moved
                    if (System.IO.File.Exists(drawingsCol[drawingCounter].DrawingPath))
                    {
                        // if the drawing is excluded from project
                        if (!drawingsCol[drawingCounter].ExcludeFromProject.HasValue) drawingsCol[drawingCounter].ExcludeFromProject = false;
                        // Excluded drawings, and drawings held in the caller's open list, are not
                        // touched, so no file on disk competes with an editor copy.
                        if (drawingsCol[drawingCounter].ExcludeFromProject.Value || OpenDrawings.Contains(drawingsCol[drawingCounter])) continue;

                        if (WCGenericEvent != null) WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(39582), string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(39594)), drawingsCol[drawingCounter].DrawingName)));

                        // open it in vectordraw
                        dcSourceComponent = null;
                        // Drops the previous drawing's document and forces a collection before the
                        // next file is loaded, so two large drawings are not held at once.
                        GC.Collect();
                        dcSourceComponent = new vdDocumentComponent();
                        dcSourceComponent.Document.EnsureDefaults();
                        try
                        {
                            // Lets pending UI messages run before the possibly long open, which
                            // keeps the window responsive between drawings.
                            Application.DoEvents();
                            // A failed open adds three log lines and moves on to the next drawing
                            // without stopping the run.
                            if (!ConversionUtilities.OpenDwg(dcSourceComponent.Document, drawingsCol[drawingCounter].DrawingPath))
                            {
                                Status.AppendLine(StringProtection.StringTable.Get(39624));
                                Status.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(39696)), Path.GetFileName(drawingsCol[drawingCounter].DrawingPath)));
                                Status.AppendLine(StringProtection.StringTable.Get(39736));
                                continue;
                            }
                            // Fills in an empty file name with the project path so that the later
                            // save has a target.
                            if (string.IsNullOrEmpty(dcSourceComponent.Document.FileName)) // hack to save files from old versions
                                dcSourceComponent.Document.FileName = drawingsCol[drawingCounter].DrawingPath;
                            // Its own comment calls 7 out of range for point style; such files are
                            // switched to 2.
                            if (dcSourceComponent.Document.PointStyleMode == 7) // out of range point style
                                dcSourceComponent.Document.PointStyleMode = 2;
                        }
                        catch (Exception e)
                        {
                            // Any exception while opening is logged with the file name and
                            // message, and that drawing is skipped.
                            Status.AppendLine(StringProtection.StringTable.Get(39808));
                            Status.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(39880)), Path.GetFileName(drawingsCol[drawingCounter].DrawingPath), e.Message));
                            Status.AppendLine(StringProtection.StringTable.Get(39958));
                            continue;
                        }

                        // A null result sends the drawing to the no-match branch below, while a
                        // non-null one is matched system by system.
                        DWGSystems = GetSystemsFromDrawing(dcSourceComponent.Document);

                        // do we have systems in this dwg
                        if (DWGSystems != null)
                        {
                            // Every system in the drawing is compared with every system in the
                            // collection, so one pair of duplicate names gives more than one match
                            // and more than one count.
                            foreach (Systems DWGSys in DWGSystems)        // All systems in the dwg
                            {
                                foreach (Systems sysInCol in SystemsCol) // All systems in the collection
                                {
                                    // are the names of systems in dwg & collection the same?
                                    if (DWGSys.Sysname == sysInCol.Sysname)
                                    {
                                        // they are the same
                                        // update the handle in sysInCol
                                        sysInCol.Handle = DWGSys.Handle;

                                        // rename the system if required
                                        if (!string.IsNullOrEmpty(sNewSysName))
                                        {
                                            // Keeps the current name so it can be put back after
                                            // this drawing's update, because later drawings still
                                            // match on the old name.
                                            OldName = sysInCol.Sysname;
                                            sysInCol.Sysname = sNewSysName;
                                        }

                                        // The rename is written only into the drawing document; a
                                        // true result means the drawing changed and should be
                                        // reported.
                                        if (UpdateSystemInDrawing(dcSourceComponent.Document, sysInCol))
                                        {
                                            // Value is read without a null check, unlike
                                            // ExcludeFromProject above, so CheckedOut is expected
                                            // to hold a value here.
                                            if (!drawingsCol[drawingCounter].CheckedOut.Value)
                                            {
                                                Status.AppendLine(StringProtection.StringTable.Get(40030));
                                                Status.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(40102)), sysInCol.Sysname, sysInCol.Handle));
                                                Status.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(40170)), Path.GetFileName(drawingsCol[drawingCounter].DrawingPath)));
                                                Status.AppendLine(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(40186)));
                                            }
                                            else
                                            {
                                                #region Hack To Add To Discrepancy Report When Drawing Is Checked Out

                                                Status.AppendLine(StringProtection.StringTable.Get(40284));
                                                Status.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(40332)), drawingsCol[drawingCounter].DrawingName, sysInCol.Sysname));
                                                Status.AppendLine(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(40438)));
                                                // For a checked-out drawing the change is not saved
                                                // to disk; it is recorded instead as a new
                                                // discrepancy row.
                                                DiscReport = DiscRepCol.AddNew();
                                                DiscReport.SysName = sysInCol.Sysname;
                                                DiscReport.Category = StringProtection.StringTable.Get(40512);
                                                DiscReport.Description = string.Format(StringProtection.StringTable.Get(40534), drawingsCol[drawingCounter].DrawingName, sysInCol.Sysname);
                                                // Saves the whole discrepancy collection right after
                                                // each row is added, so rows are stored even if a
                                                // later drawing fails.
                                                DiscReport.Collection.Save();
                                                Status.AppendLine(StringProtection.StringTable.Get(40632));

                                                #endregion
                                            }
                                        }

                                        // restore name for future matches
                                        if (!string.IsNullOrEmpty(sNewSysName)) sysInCol.Sysname = OldName;

                                        // Runs for every name match, whatever
                                        // UpdateSystemInDrawing returned, and uses the restored
                                        // old name.
                                        Status.AppendLine(MoveMechSysInDwg(sysInCol, dcSourceComponent.Document));
                                        Status.AppendLine(StringProtection.StringTable.Get(40680));
                                        // Counts a match, not a drawing, despite the name; any
                                        // value above zero marks the drawing for saving.
                                        updatedDrawingsCount++;
                                    }
                                }
                            }

                            // Drawings with no matching system are left unsaved on disk.
                            if (updatedDrawingsCount > 0)
                            {
                                #region Save Updated Drawings

                                try
                                {
                                    // Checked-out drawings are not written here; their changes
                                    // exist only as the discrepancy rows added above.
                                    if (!drawingsCol[drawingCounter].CheckedOut.Value)
                                    {
                                        string Result = DataUtilities.vdCommandAction_Save(workspace, dcSourceComponent, dcSourceComponent.Document.FileName);
                                        if (!string.IsNullOrEmpty(Result)) Status.AppendLine(Result);
                                    }
                                }
                                catch (Exception)
                                {
                                    // A failed save is logged with the file name, and the loop
                                    // goes on with the next drawing.
                                    Status.AppendLine(string.Format(StringProtection.StringTable.Get(40752), dcSourceComponent.Document.FileName));
                                }

                                #endregion
                            }                          
                        }
                        else
                        {
                            // Adds an extra line when the row's path is empty, before the general
                            // no-match line.
                            if (string.IsNullOrEmpty(drawingsCol[drawingCounter].DrawingPath)) Status.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(40832)), drawingsCol[drawingCounter].DrawingName));
                            Status.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(40898)), drawingsCol[drawingCounter].DrawingName)); // drawing does not have this value assigned i.e no match
                        }
                    }
                    // if dwg has been moved we can't process it;
                    else
                    {
                        // Drawings whose file is no longer at the stored path cannot be opened, so
                        // only their name is logged.
                        Status.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(40936)), drawingsCol[drawingCounter].DrawingName));
                    }

                    // True only while nothing has been logged in any drawing so far, so this line
                    // is added at most once per call.
                    if (Status.Length == 0) Status.AppendLine(string.Format(StringProtection.StringTable.Get(40978), drawingsCol[drawingCounter].DrawingName));
                }
            }

            // Clears the cancel flag so that the next long operation does not stop at once.
            bCancelCurrentOperation = false;
            if (WCGenericEvent != null) WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(41046), ""));
            // Sends a final progress event with maximum 100 and position 0 after the loop.
            if (Progress != null) Progress(this, new ProgressEventArgs(100, 0, null));

            // Returns the log of all drawings in the order they were processed; an empty table
            // gives an empty string.
            return Status.ToString();
        }
    }
}
