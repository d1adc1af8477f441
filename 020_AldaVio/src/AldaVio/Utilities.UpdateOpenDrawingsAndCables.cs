/*
 * Propagates changes to systems into open drawing windows and into the cables table, and builds a
 * text report of what changed. UpdateSystemInAllDrawings matches each drawing's systems to the
 * requested ones by Sysname. It writes each match into the drawing, moves its mechanical symbols,
 * appends the report from an overload, and then redraws. UpdateSystemInCablesDB rewrites the
 * cables whose source is the system, then those whose destination is the system, and saves the
 * collection after each pass. Both methods raise WCGenericEvent status messages while they work.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional;
using VectorDraw.Actions;
using VectorDraw.Generics;

using AldaVio.Delegates;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class Utilities : IUtilities
    {
        /// <summary>
        /// Report entries are appended per matching system per drawing, so a system found in two
        /// drawings yields two blocks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UpdateSystemInAllDrawings(SystemsCollection SystemsToUpdate, string NewSysNameIfAny)
        {
            StringBuilder builder = new StringBuilder();
            Form mainForm = this.workspace.MainForm;

            // Only windows of type frmDraw hold a drawing; other MDI children are skipped.
            foreach (Form child in mainForm.MdiChildren)
            {
                frmDraw draw = child as frmDraw;
                if (draw == null)
                {
                    continue;
                }

                vdDocument document = draw.vdScrollableControl1.BaseControl.ActiveDocument;

                if (this.WCGenericEvent != null)
                {
                    this.WCGenericEvent(this, new WCGenericEventArgs(
                        StringProtection.StringTable.Get(41098),
                        string.Format(xlate.TR(StringProtection.StringTable.Get(41110)), Path.GetFileName(document.FileName))));
                }

                SystemsCollection collection = this.GetSystemsFromDrawing(document);
                if (collection == null)
                {
                    continue;
                }

                // Every drawing system is compared with every requested system, so the work grows
                // with the product of the two counts.
                foreach (Systems systems2 in collection)
                {
                    foreach (Systems systems in SystemsToUpdate)
                    {
                        if (systems2.Sysname != systems.Sysname)
                        {
                            continue;
                        }

                        // The caller's Systems object takes its layer from the drawing's copy, so
                        // the update targets the layer the drawing already uses; this change stays
                        // in the caller's collection.
                        systems.Layer = systems2.Layer;

                        string oldName = null;
                        // The rename applies only to the UpdateSystemInDrawing call and is undone
                        // right after it, so SystemsToUpdate keeps its old names when the method
                        // returns.
                        if (!string.IsNullOrEmpty(NewSysNameIfAny))
                        {
                            oldName = systems.Sysname;
                            systems.Sysname = NewSysNameIfAny;
                        }

                        if (this.UpdateSystemInDrawing(document, systems))
                        {
                            // These three lines are written only when UpdateSystemInDrawing
                            // returns true, and they use the new name if one was given.
                            builder.AppendLine(string.Format(xlate.TR(StringProtection.StringTable.Get(41166)), systems.Sysname));
                            builder.AppendLine(string.Format(xlate.TR(StringProtection.StringTable.Get(41194)), Path.GetFileName(document.FileName)));
                            builder.AppendLine(xlate.TR(StringProtection.StringTable.Get(41210)));
                        }

                        if (!string.IsNullOrEmpty(NewSysNameIfAny))
                        {
                            systems.Sysname = oldName;
                        }

                        // This runs after the name is restored, so it sees the old Sysname, and
                        // its result is appended whether or not the drawing update succeeded.
                        string str2 = this.MoveMechSysInDwg(systems, document);
                        builder.AppendLine(str2);
                        builder.AppendLine(StringProtection.StringTable.Get(41308));
                        builder.AppendLine("");
                    }
                }
            }

            // The overload's report for the GetOpenDrawingsList result is appended after all
            // per-window entries.
            builder.Append(this.UpdateSystemInAllDrawings(SystemsToUpdate, NewSysNameIfAny, this.GetOpenDrawingsList()));

            // Redraw waits until every drawing and the overload have been processed, so each
            // window refreshes once.
            foreach (Form child in mainForm.MdiChildren)
            {
                frmDraw draw = child as frmDraw;
                if (draw != null)
                {
                    draw.vdScrollableControl1.BaseControl.ActiveDocument.Redraw(true);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns the changed cable numbers under a source heading and a destination heading, or
        /// null when no cable matched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UpdateSystemInCablesDB(Systems sys, bool OverWriteAlias, string sNewSysName)
        {
            if (this.WCGenericEvent != null)
            {
                this.WCGenericEvent(this, new WCGenericEventArgs(
                    StringProtection.StringTable.Get(41348),
                    StringProtection.StringTable.Get(41360)));
            }

            StringBuilder builder = new StringBuilder();
            int plus = 0;
            StringBuilder builder2 = new StringBuilder();
            // The separator comes from project settings and is used only to join Location and
            // Elevation for destination locations.
            string separator = (string)SettingsUtilities.GetProjectSetting(SettingsPaths.Project,
                StringProtection.StringTable.Get(41442),
                StringProtection.StringTable.Get(41480),
                this.workspace);

            DataAccess dataAccess = (DataAccess)this.workspace.DataAccess;

            // QueryReset clears any earlier filter, so only this Where clause applies to the load.
            dataAccess.CablesCollection.QueryReset();
            dataAccess.CablesCollection.Query.Where(dataAccess.CablesCollection.Query.SRCSys == sys.Sysname);
            if (dataAccess.CablesCollection.Query.Load())
            {
                foreach (Cables cables in dataAccess.CablesCollection)
                {
                    if (this.Progress != null)
                    {
                        // Progress reports Count - 1 as the maximum and a zero-based index, so
                        // three cables send (2,0), (2,1) and (2,2).
                        this.Progress(this, new ProgressEventArgs(dataAccess.CablesCollection.Count - 1, plus++, null));
                    }

                    if (string.IsNullOrEmpty(sys.Elevation))
                    {
                        cables.SRCLoc = sys.Location;
                    }
                    else
                    {
                        cables.SRCLoc = sys.QualifiedLocation;
                    }

                    if (OverWriteAlias)
                    {
                        cables.SRCAlias = sys.Alias;
                    }

                    if (!string.IsNullOrEmpty(sNewSysName))
                    {
                        cables.SRCSys = sNewSysName;
                    }

                    // EndEdit commits the row's edits before the collection is saved.
                    cables.EndEdit();
                    builder2.AppendLine(cables.CableNo);
                }
            }

            // This save runs even when the load found nothing, and it stores the source-side edits
            // before the collection is reused for the destination query.
            dataAccess.CablesCollection.Save();

            if (builder2.Length > 0)
            {
                builder.AppendLine(xlate.TR(StringProtection.StringTable.Get(41486)));
                builder.AppendLine(builder2.ToString());
                builder.AppendLine("");
            }

            // The builder and counter are reset so the destination heading and progress cover only
            // destination cables.
            builder2 = new StringBuilder();
            plus = 0;

            dataAccess.CablesCollection.QueryReset();
            // The filter uses sys.Sysname, which this method never changes, so destination cables
            // still match after the source cables were renamed.
            dataAccess.CablesCollection.Query.Where(dataAccess.CablesCollection.Query.DestSys == sys.Sysname);
            if (dataAccess.CablesCollection.Query.Load())
            {
                foreach (Cables cables in dataAccess.CablesCollection)
                {
                    if (this.Progress != null)
                    {
                        this.Progress(this, new ProgressEventArgs(dataAccess.CablesCollection.Count - 1, plus++, null));
                    }

                    // With an elevation, DestLoc is Location, then the separator, then Elevation,
                    // joined with nothing between them.
                    if (!string.IsNullOrEmpty(sys.Elevation))
                    {
                        cables.DestLoc = string.Concat(sys.Location, separator, sys.Elevation);
                    }
                    else
                    {
                        cables.DestLoc = sys.Location;
                    }

                    if (OverWriteAlias)
                    {
                        cables.DSTAlias = sys.Alias;
                    }

                    if (!string.IsNullOrEmpty(sNewSysName))
                    {
                        cables.DestSys = sNewSysName;
                    }

                    cables.EndEdit();
                    builder2.AppendLine(cables.CableNo);
                }
            }

            if (builder2.Length > 0)
            {
                builder.AppendLine(xlate.TR(StringProtection.StringTable.Get(41630)));
                builder.AppendLine(builder2.ToString());
                builder.AppendLine("");
            }

            if (this.WCGenericEvent != null)
            {
                this.WCGenericEvent(this, new WCGenericEventArgs(
                    StringProtection.StringTable.Get(41784), ""));
            }

            dataAccess.CablesCollection.Save();

            // The builder is empty only when neither pass matched a cable, so callers must handle
            // a null result.
            if (builder.Length <= 0)
            {
                return null;
            }
            return builder.ToString();
        }
    }
}
