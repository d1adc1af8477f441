/*
 * Refreshes the cable-number labels at both ends of a cable polyline in a VectorDraw document and
 * sets the polyline's tooltip. UpdateCableTextAt first picks a source and an end vertex, either
 * from the given indexes or from the cable's relationship when it has no error. It then places one
 * small rectangle next to each vertex, according to the cable's text location (over, under or
 * bubble). In each rectangle it selects TEXT entities through a reused named selection and
 * rewrites the first one it finds. The source end is always handled before the end point.
 */
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using AldaVio.Interfaces;
using AldaVio.Translation;

namespace AldaVio
{
    using System;

    public partial class DrawCableFunctions : IDisposable, IDrawCableFunctions
    {
        /// <summary>
        /// The srcindex and destIndex values pick the two cable ends, and -1 stands for the first
        /// and the last vertex. Despite its name, m_destPoint holds the source end and EndPoint
        /// holds the destination end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateCableTextAt(vdDocument VD, vdPolyline pline, DrawCableInfo cbi, string CableNumber, int srcindex, int destIndex)
        {
            vdText text;
            Vertex EndPoint, m_destPoint;
            vdFilterObject filter;
            vdSelection solids;
            gPoints selectedPoints;

            text = null;
            // With destIndex -1 the last vertex is used, so a five-vertex polyline gives index 4.
            if (destIndex == -1)
                EndPoint = pline.Vertexes[pline.Vertexes.Count - 1];
            else
                EndPoint = pline.Vertexes[destIndex];

            if (srcindex == -1)
                m_destPoint = pline.Vertexes[0];
            else
                m_destPoint = pline.VertexList[srcindex];

            // The relationship indexes replace the points chosen above only when the cable has no
            // error. An erroneous cable keeps the points picked from the index arguments.
            if (cbi.Error == DrawCableInfo.CableErrors.None)
            {
                // ManyToOne moves only the source point, to SrcYPointIndex. The end point stays as
                // chosen above.
                if (cbi.CableRelationship == DrawCableInfo.CableRelationships.ManyToOne)
                {
                    m_destPoint = pline.Vertexes[cbi.SrcYPointIndex];
                }
                else if (cbi.CableRelationship == DrawCableInfo.CableRelationships.OneToMany)
                {
                    // OneToMany moves only the end point, to DestYPointIndex.
                    EndPoint = pline.VertexList[cbi.DestYPointIndex];
                }
                else if (cbi.CableRelationship == DrawCableInfo.CableRelationships.ManyToMany)
                {
                    // An index at or past the vertex count falls back to the first or last vertex.
                    // With four vertices and SrcYPointIndex 4, vertex 0 is used.
                    if (cbi.SrcYPointIndex >= pline.VertexList.Count)
                        m_destPoint = pline.Vertexes[0];
                    else
                        m_destPoint = pline.Vertexes[cbi.SrcYPointIndex];

                    if (cbi.DestYPointIndex >= pline.VertexList.Count)
                        EndPoint = pline.VertexList[pline.Vertexes.Count - 1];
                    else
                        EndPoint = pline.Vertexes[cbi.DestYPointIndex];
                }
                // Formats the cable number into a translated template for the tooltip.
                pline.ToolTip = string.Format(xlate.TR("S{0}"), CableNumber);
            }
            else
            {
                // The tooltip flags the error, but the labels below are still updated.
                pline.ToolTip = xlate.TR("One side of cable has not been set");
            }

            // The filter is applied after each window selection, so only TEXT entities remain for
            // the solids[0] check.
            filter = new vdFilterObject();
            filter.Types.AddItem("TEXT");
            // A single named selection is looked up and reused across calls, and it is created on
            // first use.
            solids = VD.Selections.FindName("sss111");
            if (solids == null)
                solids = VD.Selections.Add("sss111");
            // Clears picks left from an earlier call so they cannot be mistaken for text near this
            // cable.
            solids.RemoveAll();
            selectedPoints = new gPoints();
            switch (cbi.CableTextLocation)
            {
                case DrawCableInfo.CableTextLocations.Over:
                    // The Over window is 1 unit wide and rises 0.5 from the vertex. A vertex at
                    // (10,4) gives the corners (9.5,4) and (10.5,4.5).
                    if (m_destPoint != null)
                    {
                        //select the source text
                        selectedPoints.Add(m_destPoint.x - 0.5, m_destPoint.y, 0);
                        selectedPoints.Add(m_destPoint.x + 0.5, m_destPoint.y + 0.5, 0);
                        // A crossing window picks any entity that touches the rectangle, not only
                        // those fully inside it.
                        solids.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, selectedPoints);
                        DrawBoundary(selectedPoints, VD);
                        solids.ApplyFilter(filter);
                        // Only the first matching text is changed. An empty or null CableNumber
                        // writes a translated placeholder instead.
                        if (solids.Count > 0 && solids[0] is vdText)
                        {
                            text = (vdText)solids[0];
                            text.TextString = string.IsNullOrEmpty(CableNumber) ? xlate.TR("Cable Number not exist") : CableNumber;
                            SignalizeItem(text, cbi, VD, SignalLayers.CableNO);
                            // Update recomputes the changed entity, and Invalidate then repaints
                            // it.
                            text.Update();
                            text.Invalidate();
                        }
                    }
                    // When there is no end point, only the source label is refreshed.
                    text = null;
                    if (EndPoint == null)
                        return;

                    //select the destination text
                    solids.RemoveAll();
                    // Both the selection and the window corners are emptied, so the destination
                    // search starts from nothing.
                    selectedPoints.RemoveAll();
                    selectedPoints.Add(EndPoint.x - 0.5, EndPoint.y, 0);
                    selectedPoints.Add(EndPoint.x + 0.5, EndPoint.y + 0.5, 0);
                    solids.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, selectedPoints);
                    DrawBoundary(selectedPoints, VD);
                    solids.ApplyFilter(filter);
                    if (solids.Count > 0 && solids[0] is vdText)
                    {
                        text = (vdText)solids[0];
                        text.TextString = string.IsNullOrEmpty(CableNumber) ? xlate.TR("Cable Number not exist") : CableNumber;
                        SignalizeItem(text, cbi, VD, SignalLayers.CableNO);
                        text.Update();
                        text.Invalidate();
                    }
                    return;
                // The Under window mirrors Over below the vertex. A vertex at (10,4) gives the
                // corners (9.5,3.5) and (10.5,4).
                case DrawCableInfo.CableTextLocations.Under:
                    if (m_destPoint != null)
                    {
                        //select the source text
                        selectedPoints.Add(m_destPoint.x - .5, m_destPoint.y - .5, 0);
                        selectedPoints.Add(m_destPoint.x + 0.5, m_destPoint.y, 0);
                        solids.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, selectedPoints);
                        DrawBoundary(selectedPoints, VD);
                        solids.ApplyFilter(filter);
                        if (solids.Count > 0 && solids[0] is vdText)
                        {
                            text = (vdText)solids[0];
                            text.TextString = string.IsNullOrEmpty(CableNumber) ? xlate.TR("Cable Number not exist") : CableNumber;
                            SignalizeItem(text, cbi, VD, SignalLayers.CableNO);
                            text.Update();
                            text.Invalidate();
                        }
                    }
                    text = null;
                    if (EndPoint == null)
                        return;

                    //select the destination text
                    solids.RemoveAll();
                    selectedPoints.RemoveAll();
                    selectedPoints.Add(EndPoint.x - .5, EndPoint.y - .5, 0);
                    selectedPoints.Add(EndPoint.x + 0.5, EndPoint.y, 0);
                    solids.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, selectedPoints);
                    DrawBoundary(selectedPoints, VD);
                    solids.ApplyFilter(filter);
                    if (solids.Count > 0 && solids[0] is vdText)
                    {
                        text = (vdText)solids[0];
                        text.TextString = string.IsNullOrEmpty(CableNumber) ? xlate.TR("Cable Number not exist") : CableNumber;
                        SignalizeItem(text, cbi, VD, SignalLayers.CableNO);
                        text.Update();
                        text.Invalidate();
                    }
                    return;
                // The bubble label sits horizontally away from the vertex, at Multiplier times
                // (Hoffset plus half the Width). The window is 1 unit wide and 0.4 tall. With
                // Multiplier 1, Hoffset 2, Width 4 and a source at (10,4), the corners are
                // (13.5,3.8) and (14.5,4.2).
                case DrawCableInfo.CableTextLocations.Bubble:
                    //build the points to select the bubble text at the source
                    selectedPoints.Add(m_destPoint.x + cbi.Multiplier * (cbi.Hoffset + cbi.Width / 2) - .5, m_destPoint.y - .2, 0);
                    selectedPoints.Add(m_destPoint.x + cbi.Multiplier * (cbi.Hoffset + cbi.Width / 2) + .5, m_destPoint.y + .2, 0);
                    solids.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, selectedPoints);
                    solids.ApplyFilter(filter);
                    DrawBoundary(selectedPoints, VD);
                    if (solids.Count > 0 && solids[0] is vdText)
                    {
                        text = (vdText)solids[0];
                        text.TextString = string.IsNullOrEmpty(CableNumber) ? xlate.TR("Cable Number not exist") : CableNumber;
                        SignalizeItem(text, cbi, VD, SignalLayers.CableNO);
                        text.Update();
                        text.Invalidate();
                    }
                    // Clears the source results before the destination search reuses the same
                    // selection and point list.
                    solids.RemoveAll();
                    selectedPoints.RemoveAll();
                    if (EndPoint == null)
                        return;

                    //build the points to select the bubble text at the destination
                    selectedPoints.Add(EndPoint.x - cbi.Multiplier * (cbi.Hoffset + cbi.Width / 2) - .5, EndPoint.y - .2, 0);
                    selectedPoints.Add(EndPoint.x - cbi.Multiplier * (cbi.Hoffset + cbi.Width / 2) + .5, EndPoint.y + .2, 0);
                    solids.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, selectedPoints);
                    DrawBoundary(selectedPoints, VD);
                    solids.ApplyFilter(filter);
                    if (solids.Count > 0 && solids[0] is vdText)
                    {
                        text = (vdText)solids[0];
                        text.TextString = string.IsNullOrEmpty(CableNumber) ? xlate.TR("Cable Number not exist") : CableNumber;
                        SignalizeItem(text, cbi, VD, SignalLayers.CableNO);
                        text.Update();
                        text.Invalidate();
                    }
                    return;
                // Any other text location leaves the labels untouched, and only the tooltip set
                // above changes.
                default:
                    return;
            }
        }
    }
}
