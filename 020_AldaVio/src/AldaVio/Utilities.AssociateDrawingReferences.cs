/*
 * Links the systems of a project model to the drawing figures that carry their sysname, and
 * records the figures whose sysname is the translated "Unassigned" text as unassigned rows of that
 * drawing. Both public methods follow the same path: load drawing rows, open each non-excluded
 * drawing into a fresh document, read its systems, rewrite the drawing's unassigned rows, then for
 * every system in the given collection drop its old links to the drawing and add one link per
 * matching figure. One method processes every drawing row, the other only rows whose path equals
 * the given one. Progress and generic events are raised along the way, and Application.DoEvents
 * lets the UI keep responding during long runs.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;

using VectorDraw.Geometry;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.Control;

using AldaVio.ProjectFile.DAL;
using AldaVio.Delegates;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.Interfaces;
using DevExpress.XtraEditors;
using AldaVio.Properties;
using System.Diagnostics;
using VectorDraw.Professional.Utilities;
using DevExpress.XtraPrinting;
using System.Data;
using AldaVio.Translation;
namespace AldaVio
{
    public partial class Utilities : IUtilities
    {
        //syncs the sysname table with the equipment in the drawings table. 
        //expects there to be a file path to the drawing in the drawings table
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssociateDrawingReferencesToSysName(SystemsCollection sysCol)
        {
            StringBuilder sb;
            string sysname;

            // Without valid data access nothing is loaded, changed or reported, not even the final
            // progress event.
            if (!this.workspace.HasValidDataAccess)
                return;

            // Resetting first clears any filter left on the shared query, such as the path filter
            // set by the single-drawing method, so LoadAll reads every drawing row.
            this.workspace.DataAccess.DrawingsCollection.QueryReset();
            this.workspace.DataAccess.DrawingsCollection.LoadAll();

            sb = new StringBuilder();
            // The marker is compared in its translated form, so a drawing's sysnames must match
            // the text for the current language.
            sysname = xlate.TR("Unassigned");

            foreach (Systems item in sysCol)
            {
                // Clears any earlier query on each system's link collection before links are read
                // and added below.
                item.SysnamesDrawingsSysnamesCollectionBySysNameID.QueryReset();
            }

            foreach (Drawings dwg in this.workspace.DataAccess.DrawingsCollection)
            {
                // The event fires before the exclusion check, so excluded drawings are still
                // reported.
                if (WCGenericEvent != null) // raise the event
                    this.WCGenericEvent(this, new WCGenericEventArgs("Out.", xlate.TR(Properties.Resources.OUTCURDRAWING) + dwg.DrawingPath));

                Debug.WriteLine(dwg.DrawingPath);

                // Excluded drawings keep their existing unassigned rows and links unchanged.
                if (dwg.ExcludeFromProject == true)
                {
                    continue;
                }


                // Each drawing is loaded into its own new document, so no figures carry over from
                // the previous drawing.
                vdDocumentComponent doc = new vdDocumentComponent();

                // If the drawing can't be loaded, its stored rows are left as they are.
                if (this.LoadWCFile(doc.Document, dwg.DrawingPath)) // open the drawing 
                {
                    SystemsCollection sCol = GetSystemsFromDrawing(doc.Document);
                    if (sCol != null)
                    {
                        // A null or empty result skips all changes, so a drawing with no systems
                        // keeps its old unassigned rows and links.
                        if (sCol.Count > 0)
                        {
                            // This clears the query state before the unassigned rows are
                            // added. The rows already stored for this drawing are removed
                            // here, so a repeat run replaces them.
                            dwg.UnassignedSystemsCollectionByFKDrawing.QueryReset();
                            dwg.UnassignedSystemsCollectionByFKDrawing.MarkAllAsDeleted();
                            dwg.UnassignedSystemsCollectionByFKDrawing.Save();

                            int counter = 0;

                            foreach (Systems s in sCol)
                            {
                                // fire the event, to get progress on the sysname import
                                if (this.Progress != null)
                                    this.Progress(this, new ProgressEventArgs(sCol.Count, counter++, null));

                                Application.DoEvents();

                                // The comparison ignores case by lowering both sides; with a
                                // translated marker of "Unassigned", a figure named "UNASSIGNED"
                                // matches and becomes an unassigned row.
                                if (((Systems)s).Sysname.ToLower() == sysname.ToLower()) // if both systems equate then
                                {
                                    UnassignedSystems unAssSys = dwg.UnassignedSystemsCollectionByFKDrawing.AddNew();
                                    unAssSys.EquipmentName = ((Systems)s).EquipmentName;
                                    unAssSys.Manufacturer = ((Systems)s).Manufacturer;
                                    unAssSys.FKDrawing = dwg.DrawingGUID;
                                    unAssSys.EntityType = s.EntityType;
                                    unAssSys.FigureHandle = ((Systems)s).Handle;

                                    // this will create the records in the unassigned table
                                    unAssSys.Save();
                                }
                            }

                            // Every system in the model is visited, not only those found in the
                            // drawing, so a system whose figures were removed from the drawing
                            // still loses its old link to it.
                            foreach (Systems s in sysCol)
                            {
                                // fire the event, to get progress on the sysname import
                                if (this.Progress != null)
                                    this.Progress(this, new ProgressEventArgs(sCol.Count, counter++, null));

                                Application.DoEvents();

                                // Old links are removed before new ones are added; without this,
                                // each run would add duplicate links for the same drawing.
                                RemoveDrawingLinks(s, dwg);

                                // find the sysname in the collection of systems from the drawing
                                foreach (Systems unAssSys in sCol)
                                {
                                    // Matching is case-insensitive and runs over all figures, so a
                                    // sysname carried by three figures yields three link rows, one
                                    // per figure handle.
                                    if (unAssSys.Sysname.ToLower() == ((string)s.Sysname).ToLower())
                                    {
                                        // save it back to the model....
                                        SysnamesDrawingsSysnames dSys = ((SysnamesDrawingsSysnames)s.SysnamesDrawingsSysnamesCollectionBySysNameID.AddNew());

                                        dSys.DrawingID = dwg.DrawingGUID;
                                        dSys.SysNameID = s.SysNameGUID;
                                        dSys.FigureHandle = unAssSys.Handle;
                                        dSys.DrawingName = dwg.DrawingName;
                                        dSys.SysName = s.Sysname;
                                        dSys.Save();

                                        // Each link made is logged as a line pairing the sysname
                                        // with the drawing path; the log is only written out after
                                        // all drawings are done.
                                        sb.AppendLine(string.Format("Sysname: {0} \tDrawingPath: {1}", 
                                            new object[] 
                                        { 
                                            s.Sysname, 
                                            dwg.DrawingPath 
                                        }));
                                    }
                                }

                            }
                            // save
                            sysCol.Save();
                        }
                    }
                }
            }

            // Saves the drawing rows once after every drawing has been processed.
            this.workspace.DataAccess.DrawingsCollection.Save();

            // A final event with 100 and 0 carries the "clean up" text instead of a per-item
            // position.
            if (this.Progress != null)
                this.Progress(this, new ProgressEventArgs(100, 0, xlate.TR("clean up")));

            // The collected link log goes to debug output only.
            Debug.WriteLine(sb.ToString());

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssociateDrawingReferenceToSysName(SystemsCollection sysCol, string drawingPath)
        {
            StringBuilder sb;
            string sysname;

            if (!this.workspace.HasValidDataAccess)
                return;

            // The path must equal the stored value exactly; if no row matches, the loop below does
            // nothing and only the final progress event is raised.
            this.workspace.DataAccess.DrawingsCollection.Query.Where(this.workspace.DataAccess.DrawingsCollection.Query.DrawingPath == drawingPath);
            // This filter stays on the shared query; the all-drawings method resets it before
            // loading.
            this.workspace.DataAccess.DrawingsCollection.Query.Load();

            sb = new StringBuilder();
            sysname = xlate.TR("Unassigned");

            foreach (Drawings dwg in this.workspace.DataAccess.DrawingsCollection)
            {
                if (WCGenericEvent != null) // raise the event
                    this.WCGenericEvent(this, new WCGenericEventArgs("Out.", xlate.TR(Properties.Resources.OUTCURDRAWING) + dwg.DrawingPath));

                Debug.WriteLine(dwg.DrawingPath);

                if (dwg.ExcludeFromProject == true)
                {
                    continue;
                }


                // A fresh document per drawing, as in the all-drawings method.
                vdDocumentComponent doc = new vdDocumentComponent();

                if (this.LoadWCFile(doc.Document, dwg.DrawingPath)) // open the drawing 
                {
                    SystemsCollection sCol = GetSystemsFromDrawing(doc.Document);
                    if (sCol != null)
                    {
                        // An empty or null system list leaves this drawing's stored rows
                        // untouched.
                        if (sCol.Count > 0)
                        {
                            // The rows already stored for this drawing are removed, so a
                            // repeat run replaces them.
                            dwg.UnassignedSystemsCollectionByFKDrawing.QueryReset();
                            dwg.UnassignedSystemsCollectionByFKDrawing.MarkAllAsDeleted();
                            dwg.UnassignedSystemsCollectionByFKDrawing.Save();
                            // initialize a counter for the progress event
                            int counter = 0;

                            foreach (Systems s in sCol)
                            {
                                // fire the event, to get progress on the sysname import
                                if (this.Progress != null)
                                    this.Progress(this, new ProgressEventArgs(sCol.Count, counter++, null));

                                Application.DoEvents();

                                // Same case-insensitive test against the translated marker as in
                                // the all-drawings method.
                                if (((Systems)s).Sysname.ToLower() == sysname.ToLower()) // if both systems equate then
                                {
                                    UnassignedSystems unAssSys = dwg.UnassignedSystemsCollectionByFKDrawing.AddNew();

                                    unAssSys.EquipmentName = s.EquipmentName;
                                    unAssSys.Manufacturer = s.Manufacturer;
                                    unAssSys.FKDrawing = dwg.DrawingGUID;
                                    unAssSys.EntityType = s.EntityType;
                                    unAssSys.FigureHandle = ((Systems)s).Handle;

                                    // this will create the records in the unassigned table
                                    unAssSys.Save();
                                }
                            }

                            // All model systems are visited so stale links to this drawing are
                            // dropped even for systems no longer in it.
                            foreach (Systems s in sysCol)
                            {
                                // fire the event, to get progress on the sysname import
                                if (this.Progress != null)
                                    this.Progress(this, new ProgressEventArgs(sCol.Count, counter++, null));

                                Application.DoEvents();

                                RemoveDrawingLinks(s, dwg);

                                // find the sysname in the collection of systems from the drawing
                                foreach (Systems unAssSys in sCol)
                                {
                                    // One link row is added per matching figure, so duplicates of
                                    // a sysname in the drawing give several links.
                                    if (unAssSys.Sysname.ToLower() == ((string)s.Sysname).ToLower())
                                    {
                                        // save it back to the model....
                                        SysnamesDrawingsSysnames dSys = ((SysnamesDrawingsSysnamesCollection)s.SysnamesDrawingsSysnamesCollectionBySysNameID).AddNew();
                                        dSys.DrawingID = dwg.DrawingGUID;
                                        dSys.SysNameID = s.SysNameGUID;
                                        dSys.FigureHandle = unAssSys.Handle;
                                        // Unlike the all-drawings method, this one stores the
                                        // drawing path rather than the drawing name on the link.
                                        dSys.DrawingPath = dwg.DrawingPath;
                                        dSys.SysName = s.Sysname;
                                        // The row's edit is ended here rather than saved on its
                                        // own; the system collection is saved right after.
                                        dSys.EndEdit();

                                        sb.AppendLine(string.Format("Sysname: {0} \tDrawingPath: {1}",
                                            new object[] 
                                                { 
                                                    s.Sysname, 
                                                    dwg.DrawingPath 
                                                }));

                                        // save
                                        sysCol.Save();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (this.Progress != null)
                this.Progress(this, new ProgressEventArgs(100, 0, xlate.TR("clean up")));

            // The link log is written to the console rather than debug output.
            Console.WriteLine(sb.ToString());
           
        }

        // Removes the links stored earlier between the system and the drawing, so a repeat run
        // replaces them.
        private static void RemoveDrawingLinks(Systems s, Drawings dwg)
        {
            // Matching links are gathered first so the link collection isn't changed while it is
            // being enumerated.
            List<SysnamesDrawingsSysnames> oldLinks = new List<SysnamesDrawingsSysnames>();
            foreach (SysnamesDrawingsSysnames link in s.SysnamesDrawingsSysnamesCollectionBySysNameID)
            {
                // object.Equals compares the two identifiers by value and allows either side to be
                // null, so links with no drawing identifier are simply not matched.
                if (object.Equals(link.DrawingID, dwg.DrawingGUID))
                    oldLinks.Add(link);
            }
            foreach (SysnamesDrawingsSysnames link in oldLinks)
            {
                // Each old link is deleted and saved one at a time, so the deletions are stored
                // before any new links are added.
                link.MarkAsDeleted();
                link.Save();
            }
        }
    }
}
