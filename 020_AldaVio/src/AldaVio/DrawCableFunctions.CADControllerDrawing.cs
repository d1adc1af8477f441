/*
 * Draws a cable into a VectorDraw document as a polyline with optional text labels, and looks up
 * drawn figures by their extended properties. DrawCable is the public entry point: it prepares the
 * active layout and hands off to DrawUsualCable, which builds the polyline, the tooltip, a main
 * label and an auxiliary label, placing them with GetMiddleVertex or a vertex near the middle of
 * the list. Screen refreshing follows the shared CADFunctions.RefreshMode setting. The lookup
 * methods all reuse one named selection in the document, so each call clears what the previous
 * call left there.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Constants;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.ActionUtilities;

using AldaVio.CommonPaths;
using AldaVio.Interfaces;
using AldaVio.Translation;
using AldaVio.GlobalDataAccess;
using VectorDraw.Render;



namespace AldaVio
{

    /// <summary>
    /// Used to draw created signals (as polylines, texts)
    /// </summary>
    public partial class DrawCableFunctions : IDrawCableFunctions, IDisposable
    {
        #region AutoCad Method

        private void RefreshPolyLineDisplay(vdCADController CAD, vdPolyline polyLine, string toolTip)
        {
            // In Manual refresh mode the method returns before anything is set, so the polyline
            // gets no tooltip and is not invalidated; the caller still receives the tooltip text
            // through DrawUsualCable's out parameter.
            if (CADFunctions.RefreshMode == RefreshMode.Manual) return;

            polyLine.SetUnRegisterDocument(CAD.GetVDocument());
            polyLine.ToolTip = toolTip;
            polyLine.Invalidate();
        }

        /// <summary>
        /// Draws a text.
        /// </summary>
        private void DrawMText(vdCADController CAD, Vertex location, string contents)
        {
            vdText text = new vdText();
            vdDocument vDoc = CAD.GetVDocument();

            text.TextString = contents;
            text.InsertionPoint = location.AsgPoint();

            //Adding primitive and refreshing screen
            text.SetUnRegisterDocument(vDoc);
            // The text goes into the active layout, not into a block, so it is drawn on whatever
            // layout is current when the call is made.
            vDoc.ActiveLayOut.Entities.AddItem(text);
            text.Invalidate();
        }

        /// <summary>
        /// Creates VdPolyline object
        /// </summary>
        private vdPolyline CreateVdPolyLine(Vertexes list)
        {
            vdPolyline polyLine = new vdPolyline();
            // The vertices are inserted one by one from index 0, and then the same collection is
            // assigned as the polyline's VertexList.
            InsertVerticesToPolyline(polyLine, list, 0);
            polyLine.VertexList = list;
            return polyLine;
        }

        private void InsertVerticesToPolyline(vdPolyline line, Vertexes list, int beginIndex)
        {
            int index = beginIndex;

            foreach (Vertex v in list)
            {
                // The post-increment places the vertices in list order at beginIndex,
                // beginIndex+1, and so on.
                line.InsertVertex(index++, v);
            }
        }

        #endregion

        /// <summary>
        /// Returns the same Vertexes instance it was given, after the polyline and labels have been
        /// added to the active layout. The toolTip out value is always assigned, whatever the label
        /// settings.
        /// </summary>
        private Vertexes DrawUsualCable(vdCADController CAD, vdDocument vDoc, Vertexes list, DrawCableInfo info, bool overSignalFlag, out string toolTip)
        {
            Vertex text_insPoint;
            vdText txt;
            VdConstVerJust verticalJustification;
            //draw the polyline
            Vertexes user_points = list;

            vdPolyline poly = CreateVdPolyLine(user_points);
            // InterpolateVertices returns the polyline exactly as given, so the polyline added
            // below has only the caller's points.
            poly = InterpolateVertices(info, poly);
            vDoc.ActiveLayOut.Entities.AddItem(poly);

            

            toolTip = info.SignalType.SignalName;
            // The aux text is appended in brackets only when it is non-null and non-empty; for
            // example, signal "S1" with aux "2x0.5" gives the tooltip "S1 (2x0.5)".
            if (info.AuxTextString != null && info.AuxTextString.Length != 0)
            {
                toolTip += " (" + info.AuxTextString + ")";
            }
          
            RefreshPolyLineDisplay(CAD, poly, toolTip);

            //Create main text
            if (info.CableTextLocation != DrawCableInfo.CableTextLocations.Invisible)
            {
                // Count / 2 is integer division done before the value becomes a double, so
                // Math.Ceiling below does not change it: 5 points give 2, 4 points give 2.
                double cablePointIndex = user_points.Count / 2;

                #region Text location
                if (info.CableTextLocation == DrawCableInfo.CableTextLocations.AboveCable)
                {
                    // GetMiddleVertex returns a new Vertex, so shifting y by 100 drawing units
                    // moves only the label point.
                    text_insPoint = GetMiddleVertex(user_points);
                    text_insPoint.y += 100;
                    // Bottom justification lets the text grow upward from a point above the cable,
                    // so it does not overlap the line; BelowCable mirrors this with top
                    // justification.
                    verticalJustification = VdConstVerJust.VerBottom;
                }
                else if (info.CableTextLocation == DrawCableInfo.CableTextLocations.BelowCable)
                {
                    text_insPoint = GetMiddleVertex(user_points);
                    text_insPoint.y -= 100;
                    verticalJustification = VdConstVerJust.VerTop;
                }

                else if (info.CableTextLocation == DrawCableInfo.CableTextLocations.ToTheLeft)
                {

                    text_insPoint = user_points[(int)Math.Ceiling(cablePointIndex)];


                    text_insPoint.x -= 100;
                    verticalJustification = VdConstVerJust.VerMiddle;
                }
                else
                {

                    text_insPoint = user_points[(int)Math.Ceiling(cablePointIndex)];

                    text_insPoint.x += 100;
                    verticalJustification = VdConstVerJust.VerMiddle;
                }

                #endregion

                txt = new vdText();
                // overSignalFlag selects the full signal name; otherwise the alias name is shown.
                txt.TextString = overSignalFlag ? info.SignalType.SignalName : info.SignalType.SignalAliasName;
                txt.InsertionPoint = text_insPoint.AsgPoint();

                txt.Height = info.CableTextHeight;

                txt.HorJustify = VdConstHorJust.HorCenter;
                txt.VerJustify = verticalJustification;

                //TextStyle
                vdTextstyles tstyles = vDoc.TextStyles;
                // This repeats the outer Invisible test on the main label location, so it is
                // always true at this point.
                if (info.CableTextLocation != DrawCableInfo.CableTextLocations.Invisible)
                {
                    vdTextstyle tstyle = tstyles.FindName(info.SignalType.DefaultTextStyle);
                    // When the signal's default text style is missing from the document, the
                    // failure is only logged and the main label is not added to the entities.
                    if (tstyle == null)
                    {
                        ExceptionLogger.ExceptionLogger.LogToFile("Text style: " + info.SignalType.DefaultTextStyle + " was not found, loading default style instead");
                    }
                    else
                    {
                        txt.TextStyle = tstyle.Name;

                        //draw the text
                        txt.Layer = poly.Layer;
                        txt.Invalidate();
                        vDoc.ActiveLayOut.Entities.AddItem(txt);
                    }
                }
            }
            //Create the auxiliary text
            if (info.DisplayAuxText && info.AuxTextLocation != DrawCableInfo.CableTextLocations.Invisible && !overSignalFlag)
            {
                {
                    string auxTextString = info.AuxTextString ?? string.Empty;

                    string lpStr = CableDesignText.MLPColumn.ToString(), wcStr = CableDesignText.WireCountColumnn.ToString(), lcStr = CableDesignText.LastColumnName.ToString(), lb = CableDesignText.LeftBracket.ToString();


                    // Each CableDesignText placeholder in the aux string is replaced by its
                    // translation from xlate.
                    auxTextString = auxTextString.Replace(lpStr, xlate.TR(lpStr));
                    auxTextString = auxTextString.Replace(wcStr, xlate.TR(wcStr));
                    auxTextString = auxTextString.Replace(lcStr, xlate.TR(lcStr));
                    auxTextString = auxTextString.Replace(lb, xlate.TR(lb));


                    // The translated string is written back into info, so the caller's
                    // DrawCableInfo is changed and any later use of it sees the translated text.
                    info.AuxTextString = auxTextString;
                }

                // Only BelowCable produces an aux label; the other visible locations pass the
                // checks above but draw nothing.
                if (info.AuxTextLocation == DrawCableInfo.CableTextLocations.BelowCable)
                {

                    Vertex middleVertex = GetMiddleVertex(user_points);

                    text_insPoint = middleVertex;

                    // The aux label sits 100 units below the midpoint with top justification, the
                    // same anchor a BelowCable main label uses.
                    text_insPoint.y -= 100;


                    txt = new vdText();

                    txt.TextString = info.AuxTextString;
                    txt.InsertionPoint = text_insPoint.AsgPoint();

                    txt.Height = info.AuxTextHeight;

                    txt.HorJustify = VdConstHorJust.HorCenter;
                    txt.VerJustify = VdConstVerJust.VerTop;

                    //TextStyle
                    vdTextstyles tstyles = vDoc.TextStyles;
                    // This tests the aux label location, so an Invisible main label does not
                    // suppress the aux label.
                    if (info.AuxTextLocation != DrawCableInfo.CableTextLocations.Invisible)
                    {
                        // The aux label is looked up with the signal's AuxTextStyle, which is
                        // separate from the main label's style. A missing style is handled the
                        // same way as for the main label.
                        vdTextstyle tstyle = tstyles.FindName(info.SignalType.AuxTextStyle);
                        if (tstyle == null)
                        {
                            ExceptionLogger.ExceptionLogger.LogToFile("Text style: " + info.SignalType.AuxTextStyle + " was not found, loading default style instead");
                        }
                        else
                        {
                            txt.TextStyle = tstyle.Name;

                            //draw the text
                            //assigning the layer of the polyline to the text instead of main layer
                            txt.Layer = poly.Layer;
                            txt.Invalidate();
                            vDoc.ActiveLayOut.Entities.AddItem(txt);
                        }
                    }
                }
            }
            return user_points;
        }



        /// <summary>
        /// Draws the actual cable by inserting new points (vertexes) to the list (if needed)
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Vertexes DrawCable(vdCADController CAD, Vertexes list, DrawCableInfo info, bool overSignalFlag, out string toolTip)
        {
            vdDocument vDoc;

            vDoc = CAD.GetVDocument();
            // Only in Automatic mode is the active layout given the document this way, matching
            // RefreshPolyLineDisplay, which does its work only outside Manual mode.
            if (CADFunctions.RefreshMode == RefreshMode.Automatic) vDoc.ActiveLayOut.SetUnRegisterDocument(vDoc);

            return DrawUsualCable(CAD, vDoc, list, info, overSignalFlag, out toolTip);
        }



        private vdPolyline InterpolateVertices(DrawCableInfo info, vdPolyline line)
        {
            return line;
        }

        /// <summary>
        /// Averages the middle vertex with one neighbour: for an even count the neighbour is the
        /// one before it, for an odd count the one after. With 4 points, mid = 2 and it averages
        /// points 2 and 1; with 5 points it averages points 2 and 3. The list needs at least two
        /// vertices, because with one the neighbour index is 1. The result has only x and y.
        /// </summary>
        private Vertex GetMiddleVertex(Vertexes list)
        {
            int mid = list.Count / 2;

            Vertex middleVertex = list[mid];
            Vertex secondMiddleVertex = list[mid + ((list.Count % 2 == 0) ? -1 : 1)];

            return new Vertex((middleVertex.x + secondMiddleVertex.x) / 2.0f, (middleVertex.y + secondMiddleVertex.y) / 2.0f);
        }

        #region IDisposable Members


        #endregion
    }

}

namespace AldaVio
{
    public partial class DrawCableFunctions : IDrawCableFunctions, IDisposable
    {
        #region IDrawCableFunctions Members



        public void DrawArrow(vdCADController CAD, Vertexes list, out Vertex v)
        {
            // v is set to null first, so it has a defined value on the early return when the
            // Sheet_Mark drawing is not in the support path.
            v = null;

            const string SHEET_MK = "Sheet_Mark"; vdBlock b;

            if (!File.Exists(CommonPaths.Paths.GetSupportPath(SHEET_MK + ".dwg"))) return;

            vdBlocks blocks = CAD.GetVDocument().Blocks;
            b = blocks.FindName(SHEET_MK);

            Vertex middlePoint = GetMiddleVertex(list);

            vdInsert insert = new vdInsert();

            vdSelections sel = CAD.GetVDocument().Selections;
            // A selection named after the block is reused between calls and emptied if it already
            // exists.
            vdSelection tempSel = sel.FindName("TempSel_" + SHEET_MK);
            if (tempSel == null)
            {
                tempSel = sel.Add("TempSel_" + SHEET_MK);
            }
            else
            {
                tempSel.RemoveAll();
            }

            vdFigure fig = tempSel[0];

            Vertexes v2 = fig.VertexList;
        }

        /// <summary>
        /// Returns through fig the first filtered figure whose named extended property equals
        /// xPropertyValue, or null if there is none. The property value is cast to string, so a
        /// non-string value throws InvalidCastException.
        /// </summary>
        public void FindEntity(vdCADController CAD, string xPropertyName, string xPropertyValue, out vdFigure fig)
        {
            vdXProperty xp;
            vdXProperties xps;
            fig = null;

            vdSelections sel = CAD.GetVDocument().Selections;
            // "TempSel" is shared with SelectEntities and the other FindEntity overload; every
            // call empties it first, so results do not carry over between calls.
            vdSelection tempSel = sel.FindName("TempSel");
            if (tempSel == null)
            {
                tempSel = sel.Add("TempSel");
            }
            else
            {
                tempSel.RemoveAll();
            }

            if (tempSel == null) return;

            tempSel.Select(VectorDraw.Render.RenderSelect.SelectingMode.ModeWindow, VectorDraw.Geometry.gPoint.Origin);
            // Figures are checked only when applying the document's FilterEntity returns true;
            // otherwise fig stays null.
            if (tempSel.ApplyFilter(CAD.GetVDocument().FilterEntity) == true)
            {
                for (int i = 0; i < tempSel.Count; i++)
                {
                    fig = (vdFigure)tempSel[i];

                    xps = fig.XProperties;
                    xp = xps.FindName(xPropertyName);
                    // A figure that lacks the property resets fig to null before moving on.
                    if (xp == null) { fig = null; continue; }

                    if ((string)xp.PropValue == xPropertyValue)
                    {
                        break;
                    }
                    else
                        fig = null;
                }
            }
        }

        /// <summary>
        /// Collects every filtered figure whose named extended property equals xPropertyValue, in
        /// selection order. The list is created before any lookup, so the caller gets an empty list
        /// rather than null when nothing matches or the filter is not applied.
        /// </summary>
        public void SelectEntities(vdCADController CAD, string xPropertyName, string xPropertyValue, out List<vdFigure> fig)
        {
            fig = new List<vdFigure>();
            vdXProperty xp;
            vdXProperties xps;

            vdSelections sel = CAD.GetVDocument().Selections;
            vdSelection tempSel = sel.FindName("TempSel");
            if (tempSel == null)
            {
                tempSel = sel.Add("TempSel");
            }
            else
            {
                tempSel.RemoveAll();
            }

            tempSel.Select(VectorDraw.Render.RenderSelect.SelectingMode.ModeWindow, VectorDraw.Geometry.gPoint.Origin);
            if (tempSel.ApplyFilter(CAD.GetVDocument().FilterEntity) == true)
            {
                for (int i = 0; i < tempSel.Count; i++)
                {
                    vdFigure f = (vdFigure)tempSel[i];
                    xps = f.XProperties;
                    xp = xps.FindName(xPropertyName);
                    if (xp == null) continue;

                    // The comparison is ordinal and case-sensitive string equality.
                    if ((string)xp.PropValue == xPropertyValue)
                    {
                        fig.Add(f);

                    }
                }
            }
        }


        /// <summary>
        /// Unlike the three-argument overload, this one tests only that the property exists, not
        /// what its value is.
        /// </summary>
        public void FindEntity(vdCADController CAD, string xPropertyName, out vdFigure fig)
        {
            vdXProperty xp;
            vdXProperties xps;
            fig = null;

            vdSelections sel = CAD.GetVDocument().Selections;
            vdSelection tempSel = sel.FindName("TempSel");
            if (tempSel == null)
            {
                tempSel = sel.Add("TempSel");
            }
            else
            {
                tempSel.RemoveAll();
            }

            if (tempSel == null) return;

            tempSel.Select(VectorDraw.Render.RenderSelect.SelectingMode.ModeWindow, VectorDraw.Geometry.gPoint.Origin);
            if (tempSel.ApplyFilter(CAD.GetVDocument().FilterEntity) == true)
            {
                for (int i = 0; i < tempSel.Count; i++)
                {
                    fig = (vdFigure)tempSel[i];

                    xps = fig.XProperties;
                    xp = xps.FindName(xPropertyName);
                    // The first figure that has the property at all is returned, whatever its
                    // value. If none has it, fig is null.
                    if (xp == null) { fig = null; continue; }
                    else
                        break;
                }
            }
        }

        #endregion
    }
}
