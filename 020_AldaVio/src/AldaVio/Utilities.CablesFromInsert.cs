/*
 * Builds cable records from the wires around a placed block and from single polylines.
 * GetwcCablesListFromInsert sweeps a crossing window slightly larger than the insert's bounding
 * box. It splits the wires it finds into those lying wholly inside the grown box and those that
 * only cross it, and for each wire it resolves the port at the first vertex as source and the port
 * at the last vertex as destination. Every cable record is filled by the five-argument
 * CreateCableFromSD; the shorter overloads only resolve or default their inputs before delegating
 * to it. The three named document selections are reused and emptied on each call, so they hold
 * only the latest run's items.
 */
using System;
using System.Runtime.CompilerServices;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using AldaVio.ProjectFile.DAL;
using AldaVio.Interfaces;
using VectorDraw.Render;

namespace AldaVio
{
    public partial class Utilities : IUtilities
    {
        /// <summary>
        /// Returns a new collection with one cable per wire found: wires wholly inside the grown
        /// box come first, then wires that cross its edge. Each record's Handle holds the wire's
        /// handle as a string, which links the record back to the drawing entity.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public CablesCollection GetwcCablesListFromInsert(vdInsert ins, vdDocument VD)
        {
            CablesCollection WCCL = default(CablesCollection);
            PortDescriptionInfo Src = default(PortDescriptionInfo);
            PortDescriptionInfo end = default(PortDescriptionInfo);
            Box bo = default(Box);
            vdPolyline pline = default(vdPolyline);
            vdSelection newSelection = default(vdSelection);
            vdSelection newSel = default(vdSelection);
            vdSelection vdSel = default(vdSelection);
            vdFilterObject filterWires = default(vdFilterObject);
            vdFilterObject filterDevice = default(vdFilterObject);
            Utilities util = default(Utilities);
            AldaVio.ProjectFile.DAL.Cables cable = default(AldaVio.ProjectFile.DAL.Cables);
            gPoint Src_pt = default(gPoint);
            gPoint end_pt = default(gPoint);
            gPoints ptlist = default(gPoints);
            int i = default(int);
            int j = default(int);
            int k = default(int);
            gPoint head_vertex = default(gPoint);
            gPoint tail_vertex = default(gPoint);
            bool startInBox = default(bool);
            bool endInBox = default(bool);

            WCCL = new CablesCollection();
            Src = null;
            end = null;
            filterWires = new vdFilterObject();
            filterDevice = new vdFilterObject();
            util = new Utilities(workspace);

            // Each named selection is looked up or created, then emptied, so items from an earlier
            // call never leak into this one.
            vdSel = VD.Selections.FindName("INTERNAL_WIRES");
            if ((vdSel == null))
                vdSel = VD.Selections.Add("INTERNAL_WIRES");
            vdSel.RemoveAll();

            newSelection = VD.Selections.FindName("INSERTED_WIRES");
            if ((newSelection == null))
                newSelection = VD.Selections.Add("INSERTED_WIRES");
            newSelection.RemoveAll();

            newSel = VD.Selections.FindName("INSERTED_DEVICES");
            if ((newSel == null))
                newSel = VD.Selections.Add("INSERTED_DEVICES");
            newSel.RemoveAll();

            filterWires.Types.AddItem("WIRE_FILTER_TYPE");
            filterDevice.Types.AddItem("DEVICE_FILTER_TYPE");

            // The same grown box serves both as the sweep window and for the inside test. A wire
            // end lying up to 0.5 outside the block's own bounds therefore still counts as inside.
            bo = ins.BoundingBox;
            bo.ExpandBy(0.5);
            ptlist = new gPoints();
            // The lower and upper corners bound the crossing window, so the whole grown box is
            // swept. For a 10 by 10 box at the origin grown to -0.5..10.5, the window spans
            // x -0.5..10.5 and y -0.5..10.5.
            ptlist.Add(bo.Min);
            ptlist.Add(bo.Max);

            newSelection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, ptlist);
            newSelection.ApplyFilter(filterWires);
            newSel.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, ptlist);
            newSel.ApplyFilter(filterDevice);

            // Wires lying completely inside the block are moved to their own selection.
            for (k = newSelection.Count - 1; k >= 0; k--)
            {
                // The loop walks backwards so that RemoveItem never shifts an index still to be
                // visited. For items 0..4, removing item 3 at k = 3 leaves 0..2 in place for the
                // next steps. The cast relies on the wire filter leaving only polylines.
                pline = (vdPolyline)newSelection[k];
                Src_pt = pline.VertexList[0];
                end_pt = pline.VertexList[pline.VertexList.Count - 1];
                startInBox = bo.PointInBox(Src_pt);
                endInBox = bo.PointInBox(end_pt);
                if (startInBox && endInBox)
                {
                    // The wire is added without a duplicate check and then removed from the
                    // crossing set, so it lands in exactly one of the two selections.
                    vdSel.AddItem(pline, false, vdSelection.AddItemCheck.Nochecking);
                    newSelection.RemoveItem(pline);
                }
            }

            // Unlike the crossing loop, this loop skips any item that is not a vdPolyline instead
            // of casting it.
            for (i = 0; i <= vdSel.Count - 1; i++)
            {
                if (vdSel[i] is vdPolyline)
                {
                    pline = (vdPolyline)vdSel[i];
                    head_vertex = pline.VertexList[0];
                    tail_vertex = pline.VertexList[pline.VertexList.Count - 1];
                    // Either lookup may return null; CreateCableFromSD then substitutes a "<None>"
                    // port.
                    Src = GetSrcDest.GetSRC(head_vertex, VD, util);
                    end = GetSrcDest.GetDest(tail_vertex, VD, util);
                    cable = WCCL.AddNew();
                    CreateCableFromSD(Src, end, cable, VD, true);
                    cable.Handle = pline.Handle.ToStringValue();
                }
            }

            // Everything left here has at least one end outside the grown box.
            for (j = 0; j <= newSelection.Count - 1; j++)
            {
                pline = (vdPolyline)newSelection[j];
                head_vertex = pline.VertexList[0];
                tail_vertex = pline.VertexList[pline.VertexList.Count - 1];
                Src = GetSrcDest.GetSRC(head_vertex, VD, util);
                end = GetSrcDest.GetDest(tail_vertex, VD, util);
                cable = WCCL.AddNew();
                CreateCableFromSD(Src, end, cable, VD, true);
                cable.Handle = pline.Handle.ToStringValue();
            }

            // Redraw is switched on unconditionally, whatever its state before the call, and the
            // view is repainted.
            VD.DisableRedraw = false;
            VD.Redraw(false);
            WCCL.AcceptChanges();
            return WCCL;
        }

        /// <summary>
        /// Passes a null record, so the full overload creates a new Cables, and the lookup uses the
        /// source port's type.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Cables CreateCableFromSD(PortDescriptionInfo pdiSrc, PortDescriptionInfo pdiDst, vdDocument VD)
        {
            Cables tempCable = default(Cables);
            tempCable = null;
            return CreateCableFromSD(pdiSrc, pdiDst, tempCable, VD, true);
        }

        /// <summary>
        /// Fills the given record, or a new one when null, and returns it. A null port becomes a
        /// "&lt;None&gt;" placeholder whose Sys is null, so every Sys-derived field for that end
        /// falls back to "&lt;None&gt;". The record is only filled here, never saved.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Cables CreateCableFromSD(PortDescriptionInfo pdiSrc, PortDescriptionInfo pdiDst, Cables cables, vdDocument VD, bool UseSourceSig)
        {
            AldaVio.GlobalDataAccess.SignalTypesCollection stColl = default(AldaVio.GlobalDataAccess.SignalTypesCollection);

            if (pdiSrc == null)
                pdiSrc = new PortDescriptionInfo("<None>", "<None>", "<None>", null);
            if (pdiDst == null)
                pdiDst = new PortDescriptionInfo("<None>", "<None>", "<None>", null);
            if ((VD == null))
                throw new System.NullReferenceException("The document is not set.");
            if ((cables == null))
                cables = new Cables();

            stColl = new AldaVio.GlobalDataAccess.SignalTypesCollection();
            // The connection name must be set before the query is reset and built, so that the
            // lookup runs against the global equipment connection rather than a default one.
            stColl.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            stColl.QueryReset();
            if (UseSourceSig)
            {
                stColl.Query.Where(stColl.Query.Type == pdiSrc.Type);
            }
            else
            {
                stColl.Query.Where(stColl.Query.Type == pdiDst.Type);
            }
            // Only the first matching signal type is used. When nothing matches, CableTypeManu and
            // CableType keep whatever the record already held.
            if (stColl.Query.Load())
            {
                // A null manufacturer becomes an empty string. A null or empty cable type also
                // becomes an empty string.
                cables.CableTypeManu = stColl[0].CableManu != null ? stColl[0].CableManu : string.Empty;
                cables.CableType = !string.IsNullOrEmpty(stColl[0].CableType) ? stColl[0].CableType : string.Empty;
            }
            // Every record built here is marked unavailable, whether or not the signal type
            // matched.
            cables.Available = false;

            // Alias and system both take Sysname; when there is no Sys, location and description
            // fall back to "<None>" as well.
            cables.DestConn = pdiDst.Conn;
            cables.DestLoc = pdiDst.Sys != null ? pdiDst.Sys.Location : "<None>";
            cables.DestPin = pdiDst.Name;
            cables.DestDescription = pdiDst.Sys != null ? pdiDst.Sys.Description : "<None>";
            cables.DSTAlias = pdiDst.Sys != null ? pdiDst.Sys.Sysname : "<None>";
            cables.DestSys = pdiDst.Sys != null ? pdiDst.Sys.Sysname : "<None>";
            cables.SRCType = pdiSrc.Type;

            cables.SRCAlias = pdiSrc.Sys != null ? pdiSrc.Sys.Sysname : "<None>";
            cables.SRCSys = pdiSrc.Sys != null ? pdiSrc.Sys.Sysname : "<None>";
            cables.SRCConn = pdiSrc.Conn;
            cables.SRCLoc = pdiSrc.Sys != null ? pdiSrc.Sys.Location : "<None>";
            cables.SRCPin = pdiSrc.Name;
            cables.SRCDescription = pdiSrc.Sys != null ? pdiSrc.Sys.Description : AldaVio.Translation.xlate.TR("<None>");
            // Only the file name without its folder or extension is kept, e.g. "Studio.vdml" gives
            // "Studio".
            cables.ProjectName = System.IO.Path.GetFileNameWithoutExtension(VD.FileName);
            return cables;
        }

        /// <summary>
        /// The first vertex is read as the source end and the last vertex as the destination end,
        /// the same orientation used when cables are built from an inserted block. The UseSourceSig
        /// argument selects whether the lookup uses the source or destination port type.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Cables CreateCableFromSD(vdPolyline pline, vdDocument VD, bool UseSourceSig)
        {
            PortDescriptionInfo pdiSrc = default(PortDescriptionInfo);
            PortDescriptionInfo pdiDst = default(PortDescriptionInfo);

            if ((pline == null))
                throw new System.NullReferenceException("The polyline is not set.");
            if ((VD == null))
                throw new System.NullReferenceException("The document is not set.");

            // The current instance is passed to the lookups, whereas GetwcCablesListFromInsert
            // creates a new Utilities for them.
            pdiSrc = GetSrcDest.GetSRC(pline.VertexList[0], VD, this);
            pdiDst = GetSrcDest.GetDest(pline.VertexList[pline.VertexList.Count - 1], VD, this);
            return CreateCableFromSD(pdiSrc, pdiDst, null, VD, UseSourceSig);
        }
    }
}
