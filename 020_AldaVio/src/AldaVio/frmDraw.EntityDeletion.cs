/*
 * Keeps the project database in step when a drawn cable or equipment figure is deleted, judging
 * each figure by its AldaVio XData. A figure with no database reference only has its matching
 * unassigned row removed, found by figure handle and drawing GUID. A figure with a reference asks
 * the user through a validation dialog, and on Yes its cable or system record is reset to
 * placeholder values so it can be reused. The dialog answer can be remembered across deletions in
 * two form fields. Cable polylines also lose their bubble texts, and the data layer is refreshed
 * on the paths that run to completion.
 */
using System;
using System.Windows.Forms;
using EntitySpaces.Core;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IIsDirtySaveAndClose
    {
        #region Entity Deletion

        /// <summary>
        /// Deletion hook for a drawn entity. Only cable or wire polylines and equipment, device,
        /// panel or rack inserts with AldaVio XData are handled; any other entity passes through
        /// untouched. Setting cancel to true vetoes the deletion.
        /// </summary>
        private void ValidateEntityDeletion(object entity, ref bool cancel)
        {
            // The property grid is frozen during the database edits, and it is thawed again on the
            // paths that reach the end of the method, the cancel branches and the early returns.
            FreezePropertyGridUpdate = true;
            // Both are filled per branch; they stay null for entities that are neither polylines
            // nor inserts, which go straight to the closing refresh.
            string entityType = null;
            string dbReference = null;

            // A polyline without an entity type leaves at once with the grid thawed. A type other
            // than cable or wire falls through to the closing refresh without touching the
            // database.
            if (entity is vdPolyline)
            {
                #region Cable entity

                vdPolyline polyline = (vdPolyline)entity;
                entityType = XDataFunctions.GetWCEntity_Type(polyline);
                if (string.IsNullOrEmpty(entityType)) { FreezePropertyGridUpdate = false; return; }

                // Comparing through ToLower makes the match case-insensitive, so "Cable" or "WIRE"
                // also qualify.
                if (entityType.ToLower() == "cable" || entityType.ToLower() == "wire")
                {
                    // An empty second reference slot means the cable is not linked to a cable
                    // record, so the only record to clean up is an unassigned-cable row.
                    dbReference = XDataFunctions.GetWCDB_REF_2(polyline);
                    if (string.IsNullOrEmpty(dbReference))
                    {
                        // Without a drawing item there is no drawing GUID to filter on. The method
                        // returns without a database change and without the closing refresh.
                        if (DrawingsItem == null) { FreezePropertyGridUpdate = false; return; }

                        #region Remove unassigned cable

                        UnassignedCablesCollection unassignedCables = new UnassignedCablesCollection();
                        unassignedCables.es.Connection.Name = application.CurrentProjectConnection.Name;
                        // Matching on both the handle and the drawing GUID restricts the row to
                        // this drawing.
                        unassignedCables.Query.Where(unassignedCables.Query.Handle == polyline.Handle.ToStringValue(),
                            unassignedCables.Query.FKDrawing == ((esDrawings)DrawingsItem).DrawingGUID);
                        if (unassignedCables.Query.Load())
                        {
                            application.Commands.AppendHistory(AldaVio.Translation.xlate.TR("Unassigned cable record removed."));
                            // Only the first loaded row is marked deleted and saved.
                            unassignedCables[0].MarkAsDeleted();
                            unassignedCables.Save();
                        }

                        #endregion
                    }
                    else
                    {
                        // The dialog is created each time but shown only while no remembered
                        // answer applies. With ApplyToAll ticked, the stored answer is reused for
                        // each later linked cable or equipment handled by this form as long as the
                        // fields stay set.
                        frmValidateDeletion validateForm = new frmValidateDeletion(application);
                        validateForm.MessageText = AldaVio.Translation.xlate.TR("This cable is linked to a database record. Release the record as well?");
                        if (!_applyDeletionAnswerToAll)
                        {
                            _deletionAnswer = validateForm.ShowDialog();
                            _applyDeletionAnswerToAll = validateForm.ApplyToAll;
                        }

                        // Cancel vetoes the deletion of the figure itself. No lets the figure go
                        // while its record is left as it is.
                        if (_deletionAnswer == DialogResult.Cancel)
                        {
                            FreezePropertyGridUpdate = false;
                            cancel = true;
                            return;
                        }

                        if (_deletionAnswer == DialogResult.Yes)
                        {
                            // The close-set suffix decides how the reference is resolved. With #@q
                            // it may be a numeric cable ID or a GUID; with #@c it is a primary-key
                            // GUID. Any other suffix releases nothing.
                            if (XDataFunctions.GetWCCloseSet(polyline).EndsWith("#@q"))
                            {
                                #region Release cable found by number or guid

                                application.DataAccess.CablesCollection.QueryReset();
                                // queryBuilt records whether the reference could be parsed. For
                                // example "42" queries CableID 42, GUID text queries CableGUID,
                                // and text that is neither leaves queryBuilt false so nothing is
                                // loaded.
                                bool queryBuilt = true;
                                int cableId;
                                if (int.TryParse(dbReference, out cableId))
                                {
                                    application.DataAccess.CablesCollection.Query.Where(application.DataAccess.CablesCollection.Query.CableID == cableId);
                                }
                                else
                                {
                                    // The Guid constructor throws on text that is not a GUID; the
                                    // catch turns that into a skipped lookup.
                                    try
                                    {
                                        Guid cableGuid = new Guid(dbReference);
                                        application.DataAccess.CablesCollection.Query.Where(application.DataAccess.CablesCollection.Query.CableGUID == cableGuid);
                                    }
                                    catch
                                    {
                                        queryBuilt = false;
                                    }
                                }

                                // Only the first loaded cable is released.
                                if (queryBuilt && application.DataAccess.CablesCollection.Query.Load())
                                {
                                    Console.WriteLine(application.DataAccess.CablesCollection[0].CableNo);
                                    ReleaseCable(application.DataAccess.CablesCollection[0]);
                                }

                                #endregion
                            }
                            else if (XDataFunctions.GetWCCloseSet(polyline).EndsWith("#@c"))
                            {
                                #region Release cable found by primary key

                                application.DataAccess.CablesCollection.QueryReset();
                                // The whole cable table is loaded so FindByPrimaryKey can search
                                // it in memory. Here the reference is passed straight to new Guid.
                                application.DataAccess.CablesCollection.LoadAll();
                                Cables cable = application.DataAccess.CablesCollection.FindByPrimaryKey(new Guid(dbReference));
                                if (cable != null)
                                {
                                    Console.WriteLine(((esCables)cable).CableNo);
                                    ReleaseCable(cable);
                                }

                                #endregion
                            }
                        }
                    }

                    #region Redraw cable

                    // This block runs after the unlinked path and after a Yes or No answer, but
                    // not after Cancel. The bubble texts therefore go with the polyline whatever
                    // happened in the database.
                    DrawCableFunctions drawfunc = new DrawCableFunctions(application);
                    try
                    {
                        string guidString = XDataFunctions.GetWCDB_REF_4(polyline);
                        // With no GUID in the fourth reference slot there is nothing to
                        // regenerate, so the method unfreezes the property grid, refreshes the
                        // data and returns.
                        if (string.IsNullOrEmpty(guidString))
                        {
                            FreezePropertyGridUpdate = false;
                            if (Commands.IsActiveProject(application, false))
                                application.DataAccess.Refresh();
                            return;
                        }
                        // The fourth reference slot supplies the GUID that DrawCableInfo is built
                        // from, which is used to collect the text figures tied to this polyline.
                        DrawCableInfo info = new DrawCableInfo(guidString);
                        vdSelection cableSelection = drawfunc.GetCableBubbleTexts(vdScrollableControl1.BaseControl.ActiveDocument, polyline, info, GripsToInclude.Both);
                        // Selection events are frozen while each figure is flagged deleted and
                        // updated, then unfrozen after the loop.
                        cableSelection.FreezeEvents = true;
                        foreach (vdFigure fig in cableSelection)
                        {
                            fig.Deleted = true;
                            fig.Update();
                        }

                        cableSelection.FreezeEvents = false;
                    }
                    finally
                    {
                        // Disposing in finally releases the drawing helper even when the lookup or
                        // the loop throws.
                        drawfunc.Dispose();
                    }

                    #endregion
                }

                #endregion
            }
            else if (entity is vdInsert)
            {
                #region Equipment entity

                // A missing type is tolerated here, and four kinds are compared
                // case-insensitively. Any other insert falls through to the closing refresh.
                vdInsert myInsert = (vdInsert)entity;
                entityType = XDataFunctions.GetWCEntity_Type(myInsert);
                if (!string.IsNullOrEmpty(entityType)
                    && (entityType.ToLower() == "equipment" || entityType.ToLower() == "device"
                        || entityType.ToLower() == "panel" || entityType.ToLower() == "rack"))
                {
                    dbReference = XDataFunctions.GetWCDB_REF_2(myInsert);
                    if (string.IsNullOrEmpty(dbReference))
                    {
                        #region Remove unassigned system

                        // Unlike the cable branch, a missing project connection or drawing item
                        // skips the cleanup without returning early, so the closing refresh still
                        // runs.
                        UnassignedSystemsCollection unassignedSystems = new UnassignedSystemsCollection();
                        if (application.CurrentProjectConnection != null)
                        {
                            unassignedSystems.es.Connection.Name = application.CurrentProjectConnection.Name;
                            if (DrawingsItem != null)
                            {
                                unassignedSystems.Query.Where(unassignedSystems.Query.FigureHandle == myInsert.Handle.ToStringValue(),
                                    unassignedSystems.Query.FKDrawing == ((esDrawings)DrawingsItem).DrawingGUID);
                                if (unassignedSystems.Query.Load())
                                {
                                    application.Commands.AppendHistory(string.Format(AldaVio.Translation.xlate.TR("Unassigned equipment {0} {1} removed."),
                                        unassignedSystems[0].Manufacturer, unassignedSystems[0].EquipmentName));
                                    unassignedSystems[0].MarkAsDeleted();
                                    unassignedSystems.Save();
                                }
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        // The remembered answer is shared with the cable branch, so an answer
                        // given with ApplyToAll for a cable also decides later equipment, and the
                        // reverse.
                        frmValidateDeletion validateForm = new frmValidateDeletion(application);
                        validateForm.MessageText = AldaVio.Translation.xlate.TR("This equipment is linked to a system record. Release the system as well?");
                        if (!_applyDeletionAnswerToAll)
                        {
                            _deletionAnswer = validateForm.ShowDialog();
                            _applyDeletionAnswerToAll = validateForm.ApplyToAll;
                        }

                        if (_deletionAnswer == DialogResult.Cancel)
                        {
                            // Like the cable cancel path, this path thaws the property grid
                            // before it returns.
                            FreezePropertyGridUpdate = false;
                            cancel = true;
                            return;
                        }

                        if (_deletionAnswer == DialogResult.Yes)
                        {
                            // The close set is checked for null or empty before its suffix is
                            // tested. #@s and #@e pick the release path; other values release
                            // nothing.
                            string closeSet = XDataFunctions.GetWCCloseSet(myInsert);
                            if (!string.IsNullOrEmpty(closeSet))
                            {
                                if (XDataFunctions.GetWCCloseSet(myInsert).EndsWith("#@s"))
                                {
                                    #region Release system found by query

                                    application.DataAccess.SystemsCollection.QueryReset();
                                    // The #@s path does not use the figure's reference. It loads
                                    // systems whose Sysname is "Unassigned", resets the first
                                    // one's fields to translated placeholders, saves and logs its
                                    // alias.
                                    application.DataAccess.SystemsCollection.Query.Where(application.DataAccess.SystemsCollection.Query.Sysname == "Unassigned");
                                    if (application.DataAccess.SystemsCollection.Query.Load())
                                    {
                                        ((esSystems)application.DataAccess.SystemsCollection[0]).Available = true;
                                        application.DataAccess.SystemsCollection[0].Location = AldaVio.Translation.xlate.TR("Unassigned");
                                        application.DataAccess.SystemsCollection[0].Manufacturer = AldaVio.Translation.xlate.TR("Unassigned");
                                        application.DataAccess.SystemsCollection[0].Model = AldaVio.Translation.xlate.TR("Unassigned");
                                        application.DataAccess.SystemsCollection[0].Room = AldaVio.Translation.xlate.TR("Unassigned");
                                        application.DataAccess.SystemsCollection[0].EquipmentName = AldaVio.Translation.xlate.TR("Unassigned");
                                        application.DataAccess.SystemsCollection.Save();
                                        application.Commands.AppendHistory(string.Format(AldaVio.Translation.xlate.TR("המערכת בבסיס הנתונים {0} נשמרה."), application.DataAccess.SystemsCollection[0].Alias));
                                    }

                                    #endregion
                                }
                                else if (XDataFunctions.GetWCCloseSet(myInsert).EndsWith("#@e"))
                                {
                                    #region Release system found by primary key

                                    application.DataAccess.SystemsCollection.QueryReset();
                                    application.DataAccess.SystemsCollection.LoadAll();
                                    // The #@e path loads every system and looks up the one whose
                                    // primary key is the reference GUID. It then marks that system
                                    // available and resets its alias, manufacturer, equipment
                                    // name, room and rack before saving and logging its Sysname.
                                    Systems ss = (Systems)application.DataAccess.SystemsCollection.FindByPrimaryKey(new Guid(dbReference));
                                    if (ss != null)
                                    {
                                        ((esSystems)ss).Available = true;
                                        ((esSystems)ss).Alias = AldaVio.Translation.xlate.TR("Unassigned");
                                        ss.Manufacturer = AldaVio.Translation.xlate.TR("Unassigned");
                                        ss.EquipmentName = AldaVio.Translation.xlate.TR("Unassigned");
                                        ss.Room = AldaVio.Translation.xlate.TR("Unassigned");
                                        ss.Rack = AldaVio.Translation.xlate.TR("Unassigned");
                                        application.DataAccess.SystemsCollection.Save();
                                        application.Commands.AppendHistory(string.Format(AldaVio.Translation.xlate.TR("המערכת בבסיס הנתונים {0} נמחקה."), ((esSystems)ss).Sysname));
                                    }

                                    #endregion
                                }
                            }
                        }
                    }
                }

                #endregion
            }

            // This is reached only when no earlier return was taken; the refresh lets other views
            // pick up the released or removed records (a project's; with none open there are none).
            FreezePropertyGridUpdate = false;
            if (Commands.IsActiveProject(application, false))
                application.DataAccess.Refresh();
        }

        /// <summary>
        /// Resets a cable to an available, unconnected state by writing translated placeholder text
        /// into its source and destination fields. The cable must belong to
        /// application.DataAccess.CablesCollection, because only that collection's Save is called;
        /// both callers take it from there.
        /// </summary>
        private void ReleaseCable(Cables cable)
        {
            ((esCables)cable).SRCAlias = AldaVio.Translation.xlate.TR("עבור");
            cable.SRCLoc = AldaVio.Translation.xlate.TR("מפנה");
            cable.SRCConn = AldaVio.Translation.xlate.TR("שקע ");
            ((esCables)cable).SRCPin = AldaVio.Translation.xlate.TR("שקע ");
            cable.SRCDescription = AldaVio.Translation.xlate.TR("מפנה");
            ((esCables)cable).DestConn = AldaVio.Translation.xlate.TR("שקע ");
            ((esCables)cable).DestLoc = AldaVio.Translation.xlate.TR("מפנה");
            ((esCables)cable).DestPin = AldaVio.Translation.xlate.TR("שקע ");
            cable.DestDescription = AldaVio.Translation.xlate.TR("מפנה");
            ((esCables)cable).DSTAlias = AldaVio.Translation.xlate.TR("אל");
            ((esCables)cable).Available = true;
            // The cable's system-name links and conductor rows are marked deleted, so its ties to
            // systems and conductors are dropped along with the field reset.
            cable.SysnamesCablesSysnamesCollectionByCableID.MarkAllAsDeleted();
            cable.CableConductorsCollectionByCableID.MarkAllAsDeleted();
            application.DataAccess.CablesCollection.Save();
            // The history entry is added after the save and names the released cable by its
            // number.
            application.Commands.AppendHistory(string.Format(AldaVio.Translation.xlate.TR("הכבל בבסיס הנתונים {0} נמחק"), ((esCables)cable).CableNo));
        }

        #endregion
    }
}
