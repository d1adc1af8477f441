/*
 * Rewrites the labels already drawn at a cable polyline's two ends, and puts drawing figures on
 * colour-coded layers per signal type. UpdateAuxCableTextAt picks a source and a destination
 * vertex. Near each one it fence-selects a small area and takes the first text found. It sets that
 * text's string, calls SignalizeItem to move it to the signal type's drawing layer, wraps it in
 * the cable's format and redraws it. SignalizeItem finds the signal type record, works out a pen
 * colour, creates or recolours three layers named after the type, and assigns the figure to one of
 * them. One named selection and one boundary polygon are reused for both ends, so both are emptied
 * between searches.
 */
using System;
using System.Linq;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Render;
using AldaVio.Interfaces;
using AldaVio.GlobalDataAccess;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class DrawCableFunctions : IDisposable, IDrawCableFunctions
    {
        /// <summary>
        /// Only edits text objects that already exist and never creates one. An index of -1 means
        /// the first or last vertex. The method returns early once a destination search finds no
        /// text.
        /// </summary>
        public void UpdateAuxCableTextAt(vdDocument VD, vdPolyline pline, DrawCableInfo cbi, string auxText, int srcindex, int destIndex)
        {
            vdText auxTxt = null;
            Vertex src = null;
            Vertex dest = null;
            gPoints boundaryPoly = null;
            vdFilterObject filter = null;
            vdSelection sel = null;
            DrawCableInfo.CableTextLocations textLoc;

            if (destIndex != -1)
            {
                // An out-of-range destIndex is clamped to the last vertex: with 5 vertices,
                // destIndex 9 becomes 4. srcindex gets no such clamp and is used as given.
                if (destIndex >= pline.VertexList.Count)
                    destIndex = pline.VertexList.Count - 1;

                dest = pline.VertexList[destIndex];
            }
            else
            {
                dest = pline.VertexList[pline.VertexList.Count - 1];
            }

            if (srcindex != -1)
                src = pline.VertexList[srcindex];
            else
                src = pline.VertexList[0];

            // With a single database entry the cable's own source and destination point indices
            // override the ends chosen above, but only on the "many" side of the relationship.
            if (cbi.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.SingleEntry)
            {
                // The stored point indices are used without clamping. Any relationship not listed
                // keeps the ends chosen above.
                switch (cbi.CableRelationship)
                {
                    case DrawCableInfo.CableRelationships.ManyToOne:
                        dest = pline.VertexList[cbi.DestYPointIndex];
                        break;
                    case DrawCableInfo.CableRelationships.OneToMany:
                        src = pline.VertexList[cbi.SrcYPointIndex];
                        break;
                    case DrawCableInfo.CableRelationships.ManyToMany:
                        src = pline.VertexList[cbi.SrcYPointIndex];
                        dest = pline.VertexList[cbi.DestYPointIndex];
                        break;
                }
            }

            // One filter is built and applied after each fence selection, so only matching types
            // remain in sel before sel[0] is checked.
            filter = new vdFilterObject();
            filter.Types.AddItem("");

            // A selection with this name is reused if the document already has one. RemoveAll
            // below drops anything left in it from earlier calls.
            sel = (vdSelection)VD.Selections.FindName("");
            if (sel == null)
                sel = VD.Selections.Add("");

            // A null or empty format is replaced, so string.Format below never gets a null format.
            if (string.IsNullOrEmpty(cbi.AuxTextFormat))
                cbi.AuxTextFormat = "";

            sel.RemoveAll();
            boundaryPoly = new gPoints();
            textLoc = cbi.CableTextLocation;

            // The text location decides where to search: a strip above each end (Over), a strip
            // below (Under), or a box offset along x (Bubble).
            switch (textLoc)
            {
                case DrawCableInfo.CableTextLocations.Over:
                    if (src != null)
                    {
                        // The fence runs from half a unit left at vertex height to half a unit
                        // right and half a unit up. A source at (10, 4) gives (9.5, 4) to (10.5,
                        // 4.5).
                        boundaryPoly.Add(src.x - 0.5, src.y, 0);
                        boundaryPoly.Add(src.x + 0.5, src.y + 0.5, 0);
                        sel.Select(RenderSelect.SelectingMode.Fence, boundaryPoly);
                        DrawBoundary(boundaryPoly, VD);
                        sel.ApplyFilter(filter);

                        // Only the first selected object is tested. If it is not a vdText the
                        // source is skipped, but the destination is still searched.
                        if (sel.Count > 0 && sel[0] is vdText)
                        {
                            auxTxt = (vdText)sel[0];
                            // The plain value (or the default when auxText is empty) is set first.
                            // It is then wrapped by the format: "No. {0}" with auxText "C12" gives
                            // "No. C12".
                            auxTxt.TextString = string.IsNullOrEmpty(auxText) ? xlate.TR("Cable No") : auxText;
                            SignalizeItem(auxTxt, cbi, VD, SignalLayers.CableNO);
                            // string.Format throws a FormatException if AuxTextFormat refers to an
                            // argument beyond {0}.
                            auxTxt.TextString = string.Format(cbi.AuxTextFormat, auxTxt.TextString);
                            // Update recomputes the text's geometry and Invalidate redraws it, in
                            // that order.
                            auxTxt.Update();
                            auxTxt.Invalidate();
                        }
                    }

                    // Reset so the destination step cannot act on the source text.
                    auxTxt = null;

                    if (dest == null)
                        return;

                    // Without clearing, sel would still hold the source text and sel[0] could be
                    // the wrong object.
                    sel.RemoveAll();
                    boundaryPoly.RemoveAll();
                    boundaryPoly.Add(dest.x - 0.5, dest.y, 0);
                    boundaryPoly.Add(dest.x + 0.5, dest.y + 0.5, 0);
                    sel.Select(RenderSelect.SelectingMode.Fence, boundaryPoly);
                    DrawBoundary(boundaryPoly, VD);
                    sel.ApplyFilter(filter);

                    // Returning here has the same effect as break, because nothing follows the
                    // switch.
                    if (sel.Count <= 0 || !(sel[0] is vdText))
                        return;

                    auxTxt = (vdText)sel[0];
                    auxTxt.TextString = string.IsNullOrEmpty(auxText) ? xlate.TR("Cable No") : auxText;
                    SignalizeItem(auxTxt, cbi, VD, SignalLayers.CableNO);
                    auxTxt.TextString = string.Format(cbi.AuxTextFormat, auxTxt.TextString);
                    auxTxt.Update();
                    auxTxt.Invalidate();
                    break;

                case DrawCableInfo.CableTextLocations.Under:
                    if (src != null)
                    {
                        // The mirror of Over: the fence runs from half a unit below the vertex up
                        // to vertex height.
                        boundaryPoly.Add(src.x - 0.5, src.y - 0.5, 0);
                        boundaryPoly.Add(src.x + 0.5, src.y, 0);
                        sel.Select(RenderSelect.SelectingMode.Fence, boundaryPoly);
                        DrawBoundary(boundaryPoly, VD);
                        sel.ApplyFilter(filter);

                        if (sel.Count > 0 && sel[0] is vdText)
                        {
                            auxTxt = (vdText)sel[0];
                            auxTxt.TextString = string.IsNullOrEmpty(auxText) ? xlate.TR("Cable No") : auxText;
                            SignalizeItem(auxTxt, cbi, VD, SignalLayers.CableNO);
                            auxTxt.TextString = string.Format(cbi.AuxTextFormat, auxTxt.TextString);
                            auxTxt.Update();
                            auxTxt.Invalidate();
                        }
                    }

                    auxTxt = null;

                    if (dest == null)
                        return;

                    sel.RemoveAll();
                    boundaryPoly.RemoveAll();
                    boundaryPoly.Add(dest.x - 0.5, dest.y - 0.5, 0);
                    boundaryPoly.Add(dest.x + 0.5, dest.y, 0);
                    sel.Select(RenderSelect.SelectingMode.Fence, boundaryPoly);
                    DrawBoundary(boundaryPoly, VD);
                    sel.ApplyFilter(filter);

                    // No text below the destination means there is nothing more to update.
                    if (sel.Count <= 0)
                        return;

                    if (!(sel[0] is vdText))
                        return;

                    auxTxt = (vdText)sel[0];
                    auxTxt.TextString = string.IsNullOrEmpty(auxText) ? xlate.TR("Cable No") : auxText;
                    SignalizeItem(auxTxt, cbi, VD, SignalLayers.CableNO);
                    auxTxt.TextString = string.Format(cbi.AuxTextFormat, auxTxt.TextString);
                    auxTxt.Update();
                    auxTxt.Invalidate();
                    break;

                case DrawCableInfo.CableTextLocations.Bubble:
                    // The bubble centre sits Multiplier × (Hoffset + Width/2) from the
                    // source along x, and the fence is a 1 × 0.4 box around it. For example,
                    // Multiplier 1, Hoffset 2 and Width 3 give a centre 3.5 units to the
                    // right.
                    boundaryPoly.Add(src.x + cbi.Multiplier * (cbi.Hoffset + cbi.Width / 2d) - 0.5, src.y - 0.2, 0);
                    // This is the right-hand edge of the same box, 0.4 units tall in total around
                    // the source's y.
                    boundaryPoly.Add(src.x + cbi.Multiplier * (cbi.Hoffset + cbi.Width / 2d) + 0.5, src.y + 0.2, 0);
                    sel.Select(RenderSelect.SelectingMode.Fence, boundaryPoly);
                    sel.ApplyFilter(filter);
                    DrawBoundary(boundaryPoly, VD);

                    if (sel.Count > 0 && sel[0] is vdText)
                    {
                        auxTxt = (vdText)sel[0];
                        auxTxt.TextString = string.IsNullOrEmpty(auxText) ? xlate.TR("Cable No") : auxText;
                        SignalizeItem(auxTxt, cbi, VD, SignalLayers.CableNO);
                        auxTxt.TextString = string.Format(cbi.AuxTextFormat, auxTxt.TextString);
                        auxTxt.Update();
                        auxTxt.Invalidate();
                    }

                    // Both collections are emptied before the destination search so its results
                    // stand alone.
                    sel.RemoveAll();
                    boundaryPoly.RemoveAll();

                    if (dest == null)
                        return;

                    // The destination box is mirrored to the left of the vertex. With the numbers
                    // above, a destination at x = 20 gives a box from 16 to 17.
                    boundaryPoly.Add(dest.x - cbi.Multiplier * (cbi.Hoffset + cbi.Width / 2d) - 0.5, dest.y - 0.2, 0);
                    boundaryPoly.Add(dest.x - cbi.Multiplier * (cbi.Hoffset + cbi.Width / 2d) + 0.5, dest.y + 0.2, 0);
                    sel.Select(RenderSelect.SelectingMode.Fence, boundaryPoly);
                    DrawBoundary(boundaryPoly, VD);
                    sel.ApplyFilter(filter);

                    if (sel.Count <= 0)
                        return;

                    if (!(sel[0] is vdText))
                        return;

                    auxTxt = (vdText)sel[0];
                    auxTxt.TextString = string.IsNullOrEmpty(auxText) ? xlate.TR("Cable No") : auxText;
                    // Here formatting comes before SignalizeItem. SignalizeItem only reads cdi and
                    // changes the layer, so the resulting string is the same.
                    auxTxt.TextString = string.Format(cbi.AuxTextFormat, auxTxt.TextString);
                    SignalizeItem(auxTxt, cbi, VD, SignalLayers.CableNO);
                    auxTxt.Update();
                    auxTxt.Invalidate();
                    break;

                default:
                    // Any other text location leaves all texts untouched.
                    return;
            }
        }

        private void DrawBoundary(gPoints boundary, vdDocument document)
        {
        }

        /// <summary>
        /// Assigns signal layer and layer color to a specified drawing object.
        /// </summary>
        /// <param name="fig">The drawing object.</param>
        /// <param name="cdi">An instance of the DrawCableInfo class containing the signal information.</param>
        /// <param name="VD">The vdDocument in which the current drawing is located.</param>
        /// <param name="onWhichLayer">On which signal layer (according to its type) to place the object in.</param>
        public void SignalizeItem(vdFigure fig, DrawCableInfo cdi, vdDocument VD, SignalLayers onWhichLayer)
        {
            SignalTypes st = null;
            vdLayer baseLayer = null;
            vdLayer dwgLayer = null;
            vdLayer colLayer = null;
            vdColor dwgClr = null;
            string penClr = null;
            bool isbylayercolor;

            // Each early return leaves fig on its current layer without calling Update.
            if (ws == null)
            {
                return;
            }

            if (cdi == null)
                return;

            if (string.IsNullOrEmpty(cdi.SignalType))
                return;

            if (cdi.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.Rubberband)
                return;

            // The collection is reloaded and then filtered. Count and index 0 refer to the
            // filtered rows, so st is the first match.
            ws.DataAccess.GlobalSignalTypesCollection.Query.Load();
            ws.DataAccess.GlobalSignalTypesCollection.Filter = string.Format("", cdi.SignalType);

            if (ws.DataAccess.GlobalSignalTypesCollection.Count == 0)
            {
                return;
            }

            st = ws.DataAccess.GlobalSignalTypesCollection[0];
            
            // Looks up the three layers that use the signal type name as their base. Any that are
            // missing are created further down.
            baseLayer = (vdLayer)VD.Layers.FindName(cdi.SignalType);
            dwgLayer = (vdLayer)VD.Layers.FindName(cdi.SignalType + "_dwg");
            colLayer = (vdLayer)VD.Layers.FindName(cdi.SignalType + "_color");

            dwgClr = new vdColor();

            // This return happens before any layer is created or recoloured.
            if (string.IsNullOrEmpty(st.Color))
                return;

            penClr = st.Color;

            if (!string.IsNullOrEmpty(st.OnLayer))
            {
                // When OnLayer is set, it replaces Color as the text that is converted to the pen
                // colour.
                penClr = st.OnLayer;
            }

            dwgClr = ColorConvert.FromDisplayText(penClr);

            isbylayercolor = false;

            if (Commands.IsActiveProject(ws, false))
            {
                // isbylayercolor stays false unless a project is active and its setting parses as
                // true. TryParse yields false on unparsable text.
                bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "DrawingLayersByReference", false.ToString()), out isbylayercolor);
            }

            if (baseLayer == null)
                baseLayer = VD.Layers.Add(cdi.SignalType);

            // The base layer and the colour layer always take dwgClr. Only the drawing layer below
            // depends on the project setting.
            baseLayer.PenColor = dwgClr;
            baseLayer.Update();

            if (dwgLayer == null)
                dwgLayer = VD.Layers.Add(cdi.SignalType + "_dwg");

            // With the setting on, the drawing layer's pen is marked ByLayer instead of getting
            // the signal colour.
            if (isbylayercolor)
                dwgLayer.PenColor.IsByLayer = true;
            else
                dwgLayer.PenColor = dwgClr;

            dwgLayer.Update();

            if (colLayer == null)
                colLayer = VD.Layers.Add(cdi.SignalType + "_color");

            colLayer.PenColor = dwgClr;
            colLayer.Update();

            // BaseLayer maps to the base layer, CableNO to the "_dwg" layer and Pin to the
            // "_color" layer. Any other value leaves the layer unchanged, though all three layers
            // are still created and fig is still updated.
            switch (onWhichLayer)
            {
                case SignalLayers.BaseLayer:
                    {
                        fig.Layer = baseLayer;
                        break;
                    }
                case SignalLayers.CableNO:
                    {
                        fig.Layer = dwgLayer;
                        break;
                    }
                case SignalLayers.Pin:
                    {
                        fig.Layer = colLayer;
                        break;
                    }
            }

            fig.Update();
        }
    }
}
