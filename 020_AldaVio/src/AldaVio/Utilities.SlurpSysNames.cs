/*
 * Links the system names found in a drawing to the project's database records, inside one
 * transaction, and returns null on success or a message string on failure. It first needs a
 * selected name format with a non-empty simple mask. It then finds the drawing's record by file
 * name and clears that drawing's unassigned-system rows. Next it walks each system from the
 * drawing: default-named ones become unassigned rows, and named ones are linked to existing or
 * newly created system records. Progress and generic events report the work, and filters and
 * queries on the shared workspace collections are reset at the end.
 */
namespace AldaVio
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using EntitySpaces.Interfaces;
    using QWhale.Editor;
    using QWhale.Syntax;
    using QWhale.Syntax.Parsers;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.ActionUtilities;
    using VectorDraw.Professional.Constants;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Render;
    using VectorDraw.Serialize;
    using AldaVio.DAL;
    using AldaVio.Data;
    using AldaVio.Enums;
    using AldaVio.Interfaces;
    using System;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using AldaVio.Delegates;
    using AldaVio.ProjectFile.DAL;

    public partial class Utilities : IUtilities
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SlurpSysNames(vdDocument doc)
        {
            string formatMaskSimple = "";

            // Only the first row whose SelectedFormat is true is used; if no row loads, the method
            // returns a message before touching the drawing.
            SysNameFormatMasterCollection fmats = workspace.DataAccess.ProjectSysNameFormatMasterCollection;
            fmats.QueryReset();
            fmats.Query.Where(fmats.Query.SelectedFormat == true);
            if (fmats.Query.Load())
            {
                formatMaskSimple = fmats[0].FormatMaskSimple;
            }
            else return StringProtection.StringTable.Get(52124);

            // An empty mask stops the work here, because the mask becomes the Description of every
            // newly created system.
            if (string.IsNullOrEmpty(formatMaskSimple))
                return StringProtection.StringTable.Get(52276);

            try
            {
                // Every early return inside this block leaves before scope.Complete() runs. It
                // also skips the filter and query resets after the block.
                using (esTransactionScope scope = new esTransactionScope())
                {
                    // A null result ends the method with a message. An empty collection instead
                    // runs the loop zero times and still completes the scope.
                    SystemsCollection systems = GetSystemsFromDrawing(doc);
                    if (systems == null) return StringProtection.StringTable.Get(52464);

                    if (WCGenericEvent != null)
                        WCGenericEvent.Invoke(this, new WCGenericEventArgs(StringProtection.StringTable.Get(52514),
                                                                         StringProtection.StringTable.Get(52526)));
                    string sysnamePrefix = StringProtection.StringTable.Get(52564);

                    // Both workspace collections are reset and fully reloaded, so FindBySysName
                    // and the drawing filter below see the current database rows.
                    workspace.DataAccess.SystemsCollection.QueryReset();
                    workspace.DataAccess.SystemsCollection.LoadAll();

                    workspace.DataAccess.DrawingsCollection.QueryReset();
                    workspace.DataAccess.DrawingsCollection.LoadAll();
                    
                    // The drawing filter matches on the document's file name, and only the first
                    // matching drawing is used.
                    workspace.DataAccess.DrawingsCollection.Filter = String.Format(StringProtection.StringTable.Get(52582), doc.FileName);

                    if (workspace.DataAccess.DrawingsCollection.Count < 1)
                        return StringProtection.StringTable.Get(52624);

                    Drawings drawing = workspace.DataAccess.DrawingsCollection[0];

                    // The cast assumes the related collection is an UnassignedSystemsCollection;
                    // any other type throws, and the outer catch returns its message.
                    UnassignedSystemsCollection unassignedSysnames = (UnassignedSystemsCollection)drawing.UnassignedSystemsCollectionByFKDrawing;

                    if (unassignedSysnames.Count > 0)
                    {
                        // All existing unassigned rows for this drawing are deleted and saved
                        // first, so the loop rebuilds the unassigned list from the current drawing
                        // contents.
                        unassignedSysnames.MarkAllAsDeleted();
                        unassignedSysnames.Save();
                    }
                    int i = 0;
                    foreach (Systems system in systems)
                    {
                        // The maximum is systems.Count - 1 and i is post-incremented; with 5
                        // systems the events report 0 to 4 against a maximum of 4.
                        if (Progress != null)
                            Progress.Invoke(this,
                                                                        new ProgressEventArgs(systems.Count - 1, i++, null));
                        // A system whose name equals the prefix string, ignoring case, is recorded
                        // as unassigned and never linked to a system record.
                        if (system.Sysname.ToLower() == sysnamePrefix.ToLower())
                        {
                            unassignedSysnames.Filter = null;
                            // The filter is replaced for each system, so Count reflects only rows
                            // matching this system's handle. A row is added only when none
                            // matches, which prevents duplicates.
                            unassignedSysnames.Filter = String.Format(StringProtection.StringTable.Get(52672), system.Handle);

                            // SysNameGUID is nullable, and a null nullable Guid formats as an
                            // empty string, so this test passes only when the GUID has a value.
                            if (unassignedSysnames.Count == 0 && !String.IsNullOrEmpty(system.SysNameGUID.ToString()))
                            {
                                UnassignedSystems usystem = (UnassignedSystems)drawing.UnassignedSystemsCollectionByFKDrawing.AddNew();
                                usystem.EquipmentName = system.EquipmentName;
                                usystem.Manufacturer = system.Manufacturer;
                                usystem.FKDrawing = drawing.DrawingGUID;
                                usystem.FigureID = system.SysNameDrawingGUID;
                                usystem.FigureHandle = system.SysNameGUID.ToString();
                                usystem.EndEdit();
                                drawing.UnassignedSystemsCollectionByFKDrawing.Save();
                            }
                            continue;
                        }

                        // A null result is treated as no existing system with this name; otherwise
                        // the first match is used.
                        SystemsCollection existingSystemNames = workspace.DataAccess.SystemsCollection.FindBySysName(system.Sysname);

                        unassignedSysnames.Filter = null;
                        // Any unassigned row carrying this system's GUID is deleted, because the
                        // system now has a real name.
                        unassignedSysnames.Filter = String.Format(StringProtection.StringTable.Get(52716), system.SysNameGUID.ToString());

                        if(unassignedSysnames.Count > 0)
                        {
                            unassignedSysnames.MarkAllAsDeleted();
                            drawing.UnassignedSystemsCollectionByFKDrawing.Save();
                        }

                        if (existingSystemNames == null)
                        {
                            // A new system record takes the selected simple format mask as its
                            // Description before being attached and saved.
                            system.Description = formatMaskSimple;

                            system.EndEdit();
                            workspace.DataAccess.SystemsCollection.AttachEntity(system);
                            workspace.DataAccess.SystemsCollection.Save();

                            workspace.MainForm.CommandLine.Log(String.Format(StringProtection.StringTable.Get(52760), system.Sysname));

                            // The saved record is looked up again by name, and the GUID of the
                            // first match becomes the SysNameID of the new drawing link.
                            SystemsCollection sys = workspace.DataAccess.SystemsCollection.FindBySysName(system.Sysname);

                            if (sys != null && !String.IsNullOrEmpty(system.SysNameGUID.ToString()))
                            {
                                Guid? sysNameGuid = sys[0].SysNameGUID;

                                if (!String.IsNullOrEmpty(sysNameGuid.ToString()))
                                {
                                    SysnamesDrawingsSysnames newSysname = drawing.SysnamesDrawingsSysnamesCollectionByDrawingID.AddNew();
                                    newSysname.DrawingID = drawing.DrawingGUID.Value;
                                    newSysname.SysNameID = sys[0].SysNameGUID.Value;
                                    newSysname.SysNameDrawingGUID = system.SysNameDrawingGUID.ToString();
                                    newSysname.DrawingName = drawing.DrawingName;
                                    newSysname.SysName = system.Sysname;
                                    newSysname.EndEdit();
                                    drawing.SysnamesDrawingsSysnamesCollectionByDrawingID.Save();
                                    workspace.MainForm.CommandLine.Log(String.Format("Saved sysname {0}", system.Sysname));
                                }
                            }
                        }
                        else
                        {
                            // An existing system is linked only when both the drawing's system and
                            // the stored record have GUID values.
                            if (!string.IsNullOrEmpty(system.SysNameGUID.ToString()))
                            {
                                Guid? _systemGuid = existingSystemNames[0].SysNameGUID;
                                if (!string.IsNullOrEmpty(_systemGuid.ToString()))
                                {
                                    drawing.SysnamesDrawingsSysnamesCollectionByDrawingID.Filter = null;
                                    // The filter combines the figure GUID and the stored system
                                    // GUID, so each pair is linked at most once per drawing; an
                                    // existing pair is skipped.
                                    drawing.SysnamesDrawingsSysnamesCollectionByDrawingID.Filter = "SysNameDrawingGUID='" +
                                                                                                   system.
                                                                                                       SysNameDrawingGUID +
                                                                                                   "' AND SysNameID='" +
                                                                                                   existingSystemNames[
                                                                                                       0].SysNameGUID +
                                                                                                   "'";
                                    if (drawing.SysnamesDrawingsSysnamesCollectionByDrawingID.Count == 0)
                                    {
                                        SysnamesDrawingsSysnames dSystem =
                                            (SysnamesDrawingsSysnames)
                                            drawing.SysnamesDrawingsSysnamesCollectionByDrawingID.AddNew();
                                        dSystem.DrawingID = drawing.DrawingGUID;
                                        dSystem.SysNameID = existingSystemNames[0].SysNameGUID;
                                        dSystem.SysNameDrawingGUID = system.SysNameDrawingGUID.ToString();
                                        dSystem.DrawingName = drawing.DrawingName;
                                        dSystem.SysName = system.Sysname;
                                        dSystem.EndEdit();

                                        // An exception from this save is caught and discarded, so
                                        // the loop goes on to the next system and the log line for
                                        // this one is skipped.
                                        try
                                        {
                                            drawing.SysnamesDrawingsSysnamesCollectionByDrawingID.Save();

                                            workspace.MainForm.CommandLine.Log(String.Format(StringProtection.StringTable.Get(52932), system.Sysname));
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Complete is reached only after every system has been processed without an
                    // early return or an uncaught exception.
                    scope.Complete();
                }
                // Clearing filters and query state leaves the shared workspace collections
                // unfiltered for other callers.
                workspace.DataAccess.DrawingsCollection.Filter = null;
                workspace.DataAccess.SystemsCollection.Filter = null;

                workspace.DataAccess.DrawingsCollection.QueryReset();
                workspace.DataAccess.SystemsCollection.QueryReset();

                // A final progress event with maximum 100 and value 0 follows, and a generic event
                // with null arguments closes the notification started before the loop.
                if (Progress != null)
                    Progress.Invoke(this, new ProgressEventArgs(100, 0, null));
                if (WCGenericEvent != null)
                    WCGenericEvent.Invoke(this, new WCGenericEventArgs(null, null));
            }
            catch (Exception e)
            {
                // Any exception, including one thrown inside the transaction scope, is returned as
                // its message text instead of being rethrown.
                return e.Message;
            }
            // Null is the success result; every other return value is a message for the caller.
            return null;
        }
    }
}
