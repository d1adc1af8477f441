/*
 * Collects the text entities that label a cable polyline into a named document selection by
 * searching small rectangles around the cable's vertices. GetCableBubbleTexts reads the polyline's
 * XProperties named "CableText…", each holding '|'-separated vertex indices. It picks start and
 * end vertices from the cable relationship, the branch type and the requested grips, then calls
 * GrabTxt to find the cable-number text. When aux text is displayed, it searches a second box
 * placed by AuxTextLocation. The selections "AuxTextSelection" and "CableTextSelection" live in
 * the document and are reused across calls, and each search box is passed to DrawBoundary.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using System.Windows;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Constants;
using VectorDraw.Render;
using AldaVio.Interfaces;

namespace AldaVio
{
    public partial class DrawCableFunctions : IDrawCableFunctions, IDisposable
    {
        /// <summary>
        /// Returns the document's "CableTextSelection", emptied and refilled on every call, so a
        /// caller holding the previous result sees it change. A polyline with exactly nine
        /// XProperties takes a shortcut that ignores gripsToInclude and the CableText entries.
        /// </summary>
        public vdSelection GetCableBubbleTexts(vdDocument VD, vdPolyline pline, DrawCableInfo cbi, GripsToInclude gripsToInclude)
        {
            vdSelection txtSelection;
            vdSelection auxSelection;
            vdFilterObject filterObject;
            vdText txt;
            Vertex strtVertex, endVertex;
            gPoints textInsPts;
            List<int> usedVertices;
            string[] textData;
            // FindName returns null until the selection exists, so it is created on the first call
            // and then found and reused on later calls.
            auxSelection = VD.Selections.FindName("AuxTextSelection");
            if (auxSelection == null)
            {
                auxSelection = VD.Selections.Add("AuxTextSelection");
            }
            // RemoveAll drops whatever a previous call or search left in the shared selection.
            auxSelection.RemoveAll();
            txtSelection = VD.Selections.FindName("CableTextSelection");
            if (txtSelection == null)
            {
                txtSelection = VD.Selections.Add("CableTextSelection");
            }
            txtSelection.RemoveAll();
            // The filter is applied after each crossing-window select, so the window may first
            // catch cables or other figures that ApplyFilter then removes, leaving only vdText
            // items.
            filterObject = new vdFilterObject();
            filterObject.Types.AddItem("vdText");
            strtVertex = null;
            endVertex = null;
            // textInsPts holds the two opposite corners of the current search rectangle and is
            // cleared before each new box is built.
            textInsPts = new gPoints();
            // usedVertices records vertex indices already taken across all CableText entries, so
            // the one-to-one branches search a shared vertex only once; the many-relationship
            // branches add to it without checking it.
            usedVertices = new List<int>();
            txt = null;
            textData = null;
            // With nine XProperties only the first and last vertices are searched, by GrabTxt with
            // CableTextLocation, and no aux text is looked for.
            if (pline.XProperties.Count == 9)
            {
                strtVertex = (Vertex)pline.VertexList[0];
                endVertex = (Vertex)pline.VertexList[pline.VertexList.Count - 1];
                // GrabTxt fills txtSelection itself, so its returned text is not needed before the
                // early return.
                txt = GrabTxt(VD, cbi, auxSelection, txtSelection, filterObject, strtVertex, endVertex, textInsPts, txt);
                return txtSelection;
            }
            // The enumerator is walked by hand and disposed in the finally block when it
            // implements IDisposable, as a foreach loop would do.
            System.Collections.IEnumerator XProperties = pline.XProperties.GetEnumerator();
            try
            {
                while (XProperties.MoveNext())
                {
                    vdXProperty xprop = (vdXProperty)XProperties.Current;
                    // The vertices are reset for every entry, so an entry that yields no vertex
                    // cannot reuse the previous entry's ends.
                    strtVertex = null;
                    endVertex = null;
                    auxSelection.RemoveAll();
                    // Only XProperties whose name starts with "CableText" describe text positions;
                    // all others are skipped.
                    if (!((string)xprop.Name).StartsWith("CableText"))
                    {
                        continue;
                    }
                    // The value is split on '|', so "3|7" gives start index 3 and end index 7, and
                    // "4" gives a single element. Convert.ToInt32 throws FormatException on a part
                    // that is not an integer.
                    textData = (((object)xprop.PropValue)).ToString().Split('|');
                    if (gripsToInclude == GripsToInclude.StartGrip || gripsToInclude == GripsToInclude.Both)
                    {
                        // For the three many-sided relationships the start vertex is taken whether
                        // or not it was used before.
                        if (cbi.CableRelationship == DrawCableInfo.CableRelationships.OneToMany
                            || cbi.CableRelationship == DrawCableInfo.CableRelationships.ManyToOne
                            || cbi.CableRelationship == DrawCableInfo.CableRelationships.ManyToMany)
                        {
                            // For a Y-point branch the start is the source Y-point vertex, taken
                            // only when the index is inside the vertex list, though the index is
                            // recorded either way.
                            if (cbi.BranchType == DrawCableInfo.BranchTypes.YPoint)
                            {
                                usedVertices.Add(cbi.SrcYPointIndex);
                                if (cbi.SrcYPointIndex <= pline.VertexList.Count - 1)
                                {
                                    strtVertex = pline.VertexList[cbi.SrcYPointIndex];
                                }
                            }
                            else
                            {
                                // Other branch types take the start index straight from the first
                                // part of the entry.
                                usedVertices.Add(Convert.ToInt32(textData[0]));
                                strtVertex = pline.VertexList[Convert.ToInt32(textData[0])];
                            }
                        }
                        else if (textData.Length == 2)
                        {
                            // The duplicate check looks at the start index, the one recorded and
                            // used.
                            if (!usedVertices.Contains(Convert.ToInt32(textData[0])))
                            {
                                usedVertices.Add(Convert.ToInt32(textData[0]));
                                strtVertex = pline.VertexList[Convert.ToInt32(textData[0])];
                            }
                        }
                        else if (!usedVertices.Contains(0))
                        {
                            usedVertices.Add(0);
                            strtVertex = pline.VertexList[0];
                        }
                    }
                    // A single-index entry has no end vertex, so GrabTxt and the aux-text search
                    // are skipped for it when no start vertex was taken either.
                    if (textData.Length == 1 && strtVertex == null)
                    {
                        continue;
                    }
                    // An end vertex needs a second index in the entry and a request that includes
                    // the end grip.
                    if (textData.Length > 1 && (gripsToInclude == GripsToInclude.EndGrip || gripsToInclude == GripsToInclude.Both))
                    {
                        if (cbi.CableRelationship == DrawCableInfo.CableRelationships.OneToMany
                            || cbi.CableRelationship == DrawCableInfo.CableRelationships.ManyToOne
                            || cbi.CableRelationship == DrawCableInfo.CableRelationships.ManyToMany)
                        {
                            if (cbi.BranchType == DrawCableInfo.BranchTypes.YPoint)
                            {
                                // The Y-point branch mirrors the start side with the destination
                                // Y-point index and the same bounds check.
                                usedVertices.Add(cbi.DestYPointIndex);
                                if (cbi.DestYPointIndex <= pline.VertexList.Count - 1)
                                {
                                    endVertex = pline.VertexList[cbi.DestYPointIndex];
                                }
                            }
                            else
                            {
                                // The end index is recorded even when it lies past the last vertex
                                // and no end vertex is taken.
                                usedVertices.Add(Convert.ToInt32(textData[1]));
                                if (Convert.ToInt32(textData[1]) <= pline.VertexList.Count - 1)
                                {
                                    endVertex = pline.VertexList[Convert.ToInt32(textData[1])];
                                }
                            }
                        }
                        else if (!usedVertices.Contains(Convert.ToInt32(textData[1])))
                        {
                            usedVertices.Add(Convert.ToInt32(textData[1]));
                            if (Convert.ToInt32(textData[1]) <= pline.VertexList.Count - 1)
                            {
                                endVertex = pline.VertexList[Convert.ToInt32(textData[1])];
                            }
                        }
                    }
                    // GrabTxt searches both chosen ends with the CableTextLocation boxes and
                    // returns the last text it found, or the incoming txt when none is found.
                    txt = GrabTxt(VD, cbi, auxSelection, txtSelection, filterObject, strtVertex, endVertex, textInsPts, txt);
                    // Aux text is searched only when DisplayAuxText is set, and with the separate
                    // AuxTextLocation.
                    if (!cbi.DisplayAuxText)
                    {
                        continue;
                    }
                    switch (cbi.AuxTextLocation)
                    {
                        case DrawCableInfo.CableTextLocations.Bubble:
                            // The aux selection and corner list are cleared first, since GrabTxt
                            // left its last search in them.
                            auxSelection.RemoveAll();
                            textInsPts.RemoveAll();
                            if (strtVertex != null)
                            {
                                // The bubble search box is 1.0 wide and 0.4 tall. Its centre is
                                // moved toward the cable interior by Multiplier * (Hoffset + Height/2):
                                // for example Multiplier 1, Hoffset 2 and Height 1 put it 2.5 to the
                                // right of the start vertex.
                                textInsPts.Add(strtVertex.x + (cbi.Multiplier * (cbi.Hoffset + (cbi.Height / 2.0))) - 0.5, strtVertex.y - 0.2, 0.0);
                                textInsPts.Add(strtVertex.x + (cbi.Multiplier * (cbi.Hoffset + (cbi.Height / 2.0))) + 0.5, strtVertex.y + 0.2, 0.0);
                                auxSelection.RemoveAll();
                                auxSelection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, textInsPts);
                                auxSelection.ApplyFilter(filterObject);
                                DrawBoundary(textInsPts, VD);
                                // Only the first entity left after filtering is taken; any further
                                // texts inside the same box are ignored.
                                if (auxSelection.Count > 0 && auxSelection[0] is vdText)
                                {
                                    txt = (vdText)auxSelection[0];
                                    txtSelection.AddItem(txt, true, vdSelection.AddItemCheck.Nochecking);
                                }
                            }
                            auxSelection.RemoveAll();
                            textInsPts.RemoveAll();
                            if (endVertex != null)
                            {
                                // The end box mirrors the start box and moves left of the end
                                // vertex: with Multiplier 1, Hoffset 2 and Height 1 it spans
                                // endVertex.x - 3.0 to endVertex.x - 2.0.
                                textInsPts.Add(endVertex.x - (cbi.Multiplier * (cbi.Hoffset + (cbi.Height / 2.0))) - 0.5, endVertex.y - 0.2, 0.0);
                                textInsPts.Add(endVertex.x - (cbi.Multiplier * (cbi.Hoffset + (cbi.Height / 2.0))) + 0.5, endVertex.y + 0.2, 0.0);
                                auxSelection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, textInsPts);
                                DrawBoundary(textInsPts, VD);
                                auxSelection.ApplyFilter(filterObject);
                                if (auxSelection.Count > 0 && auxSelection[0] is vdText)
                                {
                                    txt = (vdText)auxSelection[0];
                                    txtSelection.AddItem(txt, true, vdSelection.AddItemCheck.Nochecking);
                                }
                            }
                            break;
                        // The Over box is 1.0 wide, centred on the vertex x, and reaches 0.5 above
                        // the vertex: a vertex at (10, 4) gives corners (9.5, 4) and (10.5, 4.5).
                        case DrawCableInfo.CableTextLocations.Over:
                            auxSelection.RemoveAll();
                            textInsPts.RemoveAll();
                            if (strtVertex != null)
                            {
                                textInsPts.Add(strtVertex.x - 0.5, strtVertex.y, 0.0);
                                textInsPts.Add(strtVertex.x + 0.5, strtVertex.y + 0.5, 0.0);
                                auxSelection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, textInsPts);
                                DrawBoundary(textInsPts, VD);
                                auxSelection.ApplyFilter(filterObject);
                                if (auxSelection.Count > 0 && auxSelection[0] is vdText)
                                {
                                    txt = (vdText)auxSelection[0];
                                    txtSelection.AddItem(txt, true, vdSelection.AddItemCheck.Nochecking);
                                }
                            }
                            // txt is cleared between the start and end searches, so after this
                            // case it holds the end text or null.
                            txt = null;
                            if (endVertex != null)
                            {
                                auxSelection.RemoveAll();
                                textInsPts.RemoveAll();
                                textInsPts.Add(endVertex.x - 0.5, endVertex.y, 0.0);
                                textInsPts.Add(endVertex.x + 0.5, endVertex.y + 0.5, 0.0);
                                auxSelection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, textInsPts);
                                DrawBoundary(textInsPts, VD);
                                auxSelection.ApplyFilter(filterObject);
                                if (auxSelection.Count > 0 && auxSelection[0] is vdText)
                                {
                                    txt = (vdText)auxSelection[0];
                                    txtSelection.AddItem(txt, true, vdSelection.AddItemCheck.Nochecking);
                                }
                            }
                            break;
                        // The Under box mirrors Over below the vertex: a vertex at (10, 4) gives
                        // corners (9.5, 3.5) and (10.5, 4).
                        case DrawCableInfo.CableTextLocations.Under:
                            auxSelection.RemoveAll();
                            textInsPts.RemoveAll();
                            if (strtVertex != null)
                            {
                                textInsPts.Add(strtVertex.x - 0.5, strtVertex.y - 0.5, 0.0);
                                textInsPts.Add(strtVertex.x + 0.5, strtVertex.y, 0.0);
                                auxSelection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, textInsPts);
                                DrawBoundary(textInsPts, VD);
                                auxSelection.ApplyFilter(filterObject);
                                if (auxSelection.Count > 0 && auxSelection[0] is vdText)
                                {
                                    txt = (vdText)auxSelection[0];
                                    txtSelection.AddItem(txt, true, vdSelection.AddItemCheck.Nochecking);
                                }
                            }
                            txt = null;
                            if (endVertex != null)
                            {
                                auxSelection.RemoveAll();
                                textInsPts.RemoveAll();
                                textInsPts.Add(endVertex.x - 0.5, endVertex.y - 0.5, 0.0);
                                textInsPts.Add(endVertex.x + 0.5, endVertex.y, 0.0);
                                auxSelection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, textInsPts);
                                DrawBoundary(textInsPts, VD);
                                auxSelection.ApplyFilter(filterObject);
                                if (auxSelection.Count > 0 && auxSelection[0] is vdText)
                                {
                                    txt = (vdText)auxSelection[0];
                                    txtSelection.AddItem(txt, true, vdSelection.AddItemCheck.Nochecking);
                                }
                            }
                            break;
                    }
                }
            }
            finally
            {
                // The enumerator is disposed even when a conversion or indexing step throws inside
                // the loop.
                IDisposable disposable = XProperties as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // txtSelection now holds every cable and aux text found around the chosen vertices, in
            // the order they were found.
            return txtSelection;
        }

        /// <summary>
        /// Searches the cable-number text at the start and end vertex (either may be null) in a
        /// box placed by CableTextLocation, the same boxes as the aux-text search, and adds the
        /// first text found at each end to txtSelection. Returns the last text found, or txt.
        /// </summary>
        private vdText GrabTxt(vdDocument VD, DrawCableInfo cbi, vdSelection auxSelection, vdSelection txtSelection, vdFilterObject filterObject,
            Vertex strtVertex, Vertex endVertex, gPoints textInsPts, vdText txt)
        {
            // Pass 0 handles the start vertex and pass 1 the end vertex; a null vertex skips only
            // its own pass.
            for (int end = 0; end < 2; end++)
            {
                Vertex v = end == 0 ? strtVertex : endVertex;
                if (v == null)
                    continue;
                // The bubble box moves toward the cable interior: right of the start, left of the end.
                double inward = (end == 0 ? 1.0 : -1.0) * cbi.Multiplier * (cbi.Hoffset + (cbi.Height / 2.0));
                // The shared selection and corner list are cleared before each pass, so each box
                // is searched on its own.
                auxSelection.RemoveAll();
                textInsPts.RemoveAll();
                switch (cbi.CableTextLocation)
                {
                    // With Multiplier 1, Hoffset 2 and Height 1, inward is 2.5 at the start,
                    // giving x from v.x + 2.0 to v.x + 3.0, and -2.5 at the end.
                    case DrawCableInfo.CableTextLocations.Bubble:
                        textInsPts.Add(v.x + inward - 0.5, v.y - 0.2, 0.0);
                        textInsPts.Add(v.x + inward + 0.5, v.y + 0.2, 0.0);
                        break;
                    case DrawCableInfo.CableTextLocations.Over:
                        textInsPts.Add(v.x - 0.5, v.y, 0.0);
                        textInsPts.Add(v.x + 0.5, v.y + 0.5, 0.0);
                        break;
                    // Every location other than Bubble and Over, Under included, uses the box that
                    // reaches 0.5 below the vertex.
                    default:
                        textInsPts.Add(v.x - 0.5, v.y - 0.5, 0.0);
                        textInsPts.Add(v.x + 0.5, v.y, 0.0);
                        break;
                }
                // The crossing window catches entities that only touch the box, and the filter
                // then keeps only the vdText items.
                auxSelection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, textInsPts);
                DrawBoundary(textInsPts, VD);
                auxSelection.ApplyFilter(filterObject);
                // Only the first text in each box is added; a pass that finds none leaves txt as
                // it was.
                if (auxSelection.Count > 0 && auxSelection[0] is vdText)
                {
                    txt = (vdText)auxSelection[0];
                    txtSelection.AddItem(txt, true, vdSelection.AddItemCheck.Nochecking);
                }
            }
            // When both ends find a text the end text is returned, because the end pass runs
            // second.
            return txt;
        }
    }
}
