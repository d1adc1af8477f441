/*
 * Updates a stored system record and draws a snapshot of one project system into a VectorDraw
 * document. The snapshot loads the cables whose source system matches the system's name and those
 * whose destination system matches it. It then builds the system's equipment drawing at the
 * origin, fills a point lookup from that drawing, and has a CableConnectivity object draw the
 * source and destination cables. Structure-change events raised by that object are forwarded
 * through WCGenericEvent, and one more WCGenericEvent is raised after each snapshot that gets past
 * the equipment lookup. Both failure paths place a single text entity at the origin in place of
 * the drawing.
 */
namespace AldaVio
{
    using System.Data;
    using System.Windows.Forms;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.Interfaces;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Utility functions
    /// </summary>
	public partial class Utilities : IUtilities
	{
        /// <summary>
        /// Updates a system in the systems database.
        /// </summary>
        /// <param name="sys">System </param>
        /// <param name="UpdateAlias">Update system alias</param>
        /// <returns>System updated  true,false otherwise</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateSystemInSystemsDB(AldaVio.ProjectFile.DAL.Systems sys, bool UpdateAlias)
        {
            ((AldaVio.ProjectFile.DAL.SystemsCollection)this.workspace.DataAccess.SystemsCollection).Query.Where(this.workspace.DataAccess.SystemsCollection.Query.Sysname == ((AldaVio.ProjectFile.DAL.esSystems)sys).Sysname);
            // The shared workspace SystemsCollection is filtered by the given system's Sysname and
            // loaded; when Load reports false, nothing is written and the method returns false.
            if (!((EntitySpaces.Interfaces.esDynamicQuery)((AldaVio.ProjectFile.DAL.SystemsCollection)this.workspace.DataAccess.SystemsCollection).Query).Load())
            {
                return false;
            }
            ((AldaVio.ProjectFile.DAL.esSystemsCollection)this.workspace.DataAccess.SystemsCollection)[0].Location = ((AldaVio.ProjectFile.DAL.esSystems)sys).Location;
            ((DataAccess)this.workspace.DataAccess).SystemsCollection[0].Elevation = ((AldaVio.ProjectFile.DAL.esSystems)sys).Elevation;
            // Only the first loaded row is changed: Location and Elevation are always copied from
            // sys, and Alias only when UpdateAlias is true.
            if (UpdateAlias)
            {
                this.workspace.DataAccess.SystemsCollection[0].Alias = ((AldaVio.ProjectFile.DAL.esSystems)sys).Alias;
            }
            ((EntitySpaces.Core.esEntityCollection)this.workspace.DataAccess.SystemsCollection).Save();
            // Save runs on the whole collection, so if a second row shared the same Sysname it
            // would be saved unchanged.
            return true;
        }

        /// <summary>
        /// Takes a system shapshoot in a VDraw document
        /// </summary>
        /// <param name="system">Current project system</param>
        /// <param name="VD">VDraw document</param>
        /// <param name="UseTerminals">Not used</param>
        /// <param name="VDLookup">Not used</param>
        /// <param name="SortDisplayOrder">if true sorts the equipment by system display order</param>
        /// <param name="recursionMode">recursion mode 1:recursive 0:not recursive</param>
        /// <returns>true when shapshot was taken. false otherwise</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SystemSnapShot(AldaVio.ProjectFile.DAL.Systems system, VectorDraw.Professional.vdObjects.vdDocument VD, bool UseTerminals, VectorDraw.Professional.vdObjects.vdDocument VDLookup, bool SortDisplayOrder, Utilities.SnapshotRecursionModes recursionMode, string terminalPath)
        {
            // Sets functional-block, stock-shape display values with colour 0 and pin spacing 2,
            // then delegates to the overload taking DisplayPropertyInfo; the spacing of 2 is kept
            // only when recursionMode is None.
            DisplayPropertyInfo displayProperties = new DisplayPropertyInfo(PresetModes.DefaultValues);
            displayProperties.CreationMode = CreationModes.FunctionalBlock;
            displayProperties.ShapeMode = ShapeModes.StockShape;
            displayProperties.FBColor = 0;
            displayProperties.PinSpacing = 2;
            return this.SystemSnapShot(system, VD, UseTerminals, VDLookup, SortDisplayOrder, recursionMode, terminalPath, displayProperties);
        }

        /// <summary>
        /// Takes a system shapshoot in a VDraw document
        /// </summary>
        /// <param name="system">Current project system</param>
        /// <param name="VD">VDraw document</param>
        /// <param name="UseTerminals">Not used</param>
        /// <param name="VDLookup">Not used</param>
        /// <param name="SortDisplayOrder">if true sorts the equipment by system display order</param>
        /// <param name="recursionMode">recursion mode 1:recursive 0:not recursive</param>
        /// <param name="pi">display parameters for the functional block</param>
        /// <returns>true when shapshot was taken. false otherwise</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SystemSnapShot(AldaVio.ProjectFile.DAL.Systems system, VectorDraw.Professional.vdObjects.vdDocument VD, bool UseTerminals, VectorDraw.Professional.vdObjects.vdDocument VDLookup, bool SortDisplayOrder, Utilities.SnapshotRecursionModes recursionMode, string terminalPath, DisplayPropertyInfo pi)
        {
            AldaVio.ProjectFile.DAL.CablesCollection cables;
            AldaVio.ProjectFile.DAL.CablesCollection DestinationCables;
            ConnectivityBuilder.CableConnectivity connectivity;
            bool result = false;
            VectorDraw.Professional.vdFigures.vdText txt;
            AldaVio.GlobalDataAccess.Equipment e;
            VectorDraw.Professional.vdCollections.vdSelection selection;

            // Both cable collections are bound to the current project connection's name before
            // their queries are built and loaded.
            cables = new AldaVio.ProjectFile.DAL.CablesCollection();
            cables.es.Connection.Name = this.workspace.CurrentProjectConnection.Name;
            cables.Query.Where(cables.Query.SRCSys == ((AldaVio.ProjectFile.DAL.esSystems)system).Sysname);
            DestinationCables = new AldaVio.ProjectFile.DAL.CablesCollection();
            DestinationCables.es.Connection.Name = this.workspace.CurrentProjectConnection.Name;
            DestinationCables.Query.Where(DestinationCables.Query.DestSys == ((AldaVio.ProjectFile.DAL.esSystems)system).Sysname);
            // Cables whose SRCSys matches go into cables and cables whose DestSys matches go into
            // DestinationCables, so a cable with both ends in this system appears in both
            // collections.
            cables.Query.Load();
            DestinationCables.Query.Load();

            // The handler is attached before any drawing, so structure changes raised while cables
            // are drawn reach eh_StructureChange and are re-raised.
            connectivity = new ConnectivityBuilder.CableConnectivity(this.workspace);
            connectivity.StructureChanged += new AldaVio.Delegates.WCGenericEventHandler(eh_StructureChange);
            // CountCables receives both collections, with DestinationCables passed first.
            if (recursionMode != Utilities.SnapshotRecursionModes.None)
            {
                // In any mode other than None the pin spacing comes from the cable count,
                // so the caller's PinSpacing value is overwritten.
                pi.PinSpacing = connectivity.CountCables(DestinationCables, cables);
            }

            // When the system has no equipment record, a string-table text is drawn at the origin
            // with height 1, and the view is zoomed and redrawn. False is then returned before any
            // Undo command or final event runs.
            e = this.GetEquipmentFromSystem(system);
            if (e == null)
            {
                txt = new VectorDraw.Professional.vdFigures.vdText();
                txt.SetUnRegisterDocument(VD);
                txt.setDocumentDefaults();
                txt.TextString = StringProtection.StringTable.Get(49060);
                txt.InsertionPoint = new VectorDraw.Geometry.gPoint(0, 0);
                txt.Height = 1;
                VD.ActiveLayOut.Entities.AddItem(txt);
                txt.Invalidate();
                VD.CommandAction.Zoom(StringProtection.StringTable.Get(49110), null, null);
                VD.Redraw(false);
                txt = null;
                return false;
            }

            // Looks up a named selection set and creates it when absent, then looks it up again so
            // that selection refers to the set held by the document.
            selection = VD.Selections.FindName(StringProtection.StringTable.Get(49116));
            if (selection == null)
            {
                VD.Selections.Add(StringProtection.StringTable.Get(49130));
                selection = VD.Selections.FindName(StringProtection.StringTable.Get(49144));
            }
            // This Undo command and the one issued after drawing bracket all the drawing work;
            // both take their command strings from the string table.
            VD.CommandAction.Undo(StringProtection.StringTable.Get(49158));

            // The assignment keeps the build outcome as the return value. FillPtsLookUp runs on
            // the built drawing before any cable is drawn, and source cables are drawn before
            // destination cables.
            if (result = BuildProjectSystemInDrawing(system, VD, new VectorDraw.Geometry.gPoint(0, 0), e, pi, SortDisplayOrder))
            {
                this.FillPtsLookUp(VD);
                connectivity.DrawSourceCables(cables, VD, terminalPath, recursionMode);
                connectivity.DrawDestinationCables(DestinationCables, VD, terminalPath, recursionMode);
            }
            else
            {
                // A failed build places a message text the same way as the missing-equipment case,
                // but the method does not return early. The closing Undo command and the final
                // event still run, and false is returned.
                txt = new VectorDraw.Professional.vdFigures.vdText();
                txt.SetUnRegisterDocument(VD);
                txt.setDocumentDefaults();
                txt.TextString = StringProtection.StringTable.Get(49172);
                txt.InsertionPoint = new VectorDraw.Geometry.gPoint(0, 0);
                txt.Height = 1;
                VD.ActiveLayOut.Entities.AddItem(txt);
                txt.Invalidate();
                VD.CommandAction.Zoom(StringProtection.StringTable.Get(49222), null, null);
                VD.Redraw(false);
                txt = null;
            }

            DestinationCables = null;
            cables = null;
            VD.CommandAction.Undo(StringProtection.StringTable.Get(49228));
            // Raised once for each snapshot that found equipment, whether or not the build
            // succeeded, with two fixed string-table values as its arguments.
            if (this.WCGenericEvent != null)
                                                 this.WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(StringProtection.StringTable.Get(49238), StringProtection.StringTable.Get(49250)));
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void eh_StructureChange(object sender, AldaVio.Delegates.WCGenericEventArgs e)
        {
            // Re-raises the connectivity object's event with the original sender and arguments
            // unchanged, and does nothing when no subscriber is attached.
            if (this.WCGenericEvent != null) this.WCGenericEvent(sender, e);
        }
	}
}
