/*
 * Builds the text labels for cable polylines. InsertCableTextBreak adds vertices that open a gap
 * in a cable. CreateCableText and CreateAuxText each create a vdText placed relative to a point
 * according to the Over, Under or Bubble location in DrawCableInfo. Both text creators return null
 * in Rubberband mode or for empty text. Otherwise they bind a new vdText to the document, choose
 * its insertion point and justification, add it to the active layout, apply the Standard style,
 * call SignalizeItem with the CableNO layer, write XData and call Update. CreateAuxText also
 * writes default height and string values back into the shared DrawCableInfo, so later calls see
 * them.
 */
#region Imports

using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using AldaVio.Interfaces;
using AldaVio.Translation;

#endregion

namespace AldaVio
{
    public partial class DrawCableFunctions : IDisposable, IDrawCableFunctions
    {
        #region Private Methods

        #region Label Code

        /// <summary>
        /// Inserts the vertexes that open a gap in the cable for its text
        /// </summary>
        /// <param name="document">Document the cable belongs to</param>
        /// <param name="text">Text drawn in the gap</param>
        /// <param name="cable">Polyline to insert the vertexes into</param>
        /// <param name="index">Index of the vertex after which the gap starts</param>
        /// <param name="drawCableInfo">Contains settings that control the draw cable process</param>
        /// <returns>int - Index of the last inserted vertex</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int InsertCableTextBreak(vdDocument document, vdText text, vdPolyline cable, int index, DrawCableInfo drawCableInfo)
        {
            // A zero Height means no gap is drawn, so the cable is left unchanged and the caller
            // gets the same index back.
            if (drawCableInfo.Height == 0d)
                return index;

            Vertexes vertexes = cable.VertexList;

            // When NoEndOffset is set and the Y point is not Middle, the first gap vertex sits
            // SpacingAuxCableText closer to the original vertex than the usual Hoffset.
            if (drawCableInfo.NoEndOffset && drawCableInfo.YPointPosition != DrawCableInfo.YpointPositions.Middle)
            {
                vertexes.InsertAt(index + 1, new Vertex(vertexes[index].x - drawCableInfo.Multiplier * (drawCableInfo.Hoffset - drawCableInfo.SpacingAuxCableText), vertexes[index].y, 0d, -drawCableInfo.LeftRightAfterPending));
            }
            else
            {
                vertexes.InsertAt(index + 1, new Vertex(vertexes[index].x - drawCableInfo.Multiplier * drawCableInfo.Hoffset, vertexes[index].y, 0d, -drawCableInfo.LeftRightAfterPending));
            }

            // The next three vertices trace the gap outline. Each takes its x from the vertex just
            // inserted. vertexes[index] is still the original vertex, because all insertions go
            // after it. Example: vertex (10,5), Multiplier 1, Hoffset 1, Shift 0.2, Height 0.6,
            // Width 3 and ContactInsertWidthAdjustNotHV 0.1 give (9,5), (8.8,4.7), (6.0,4.7) and
            // (5.8,5.0).
            vertexes.InsertAt(index + 2, new Vertex(vertexes[index + 1].x - drawCableInfo.Multiplier * drawCableInfo.Shift, vertexes[index].y - drawCableInfo.Height / 2d, 0d, 0d));
            // The bottom run of the gap is Width less twice ContactInsertWidthAdjustNotHV. It
            // keeps the y of the previous vertex and carries the same fourth value,
            // -LeftRightAfterPending, as the first inserted vertex.
            vertexes.InsertAt(index + 3, new Vertex(vertexes[index + 2].x - drawCableInfo.Multiplier * (drawCableInfo.Width - drawCableInfo.ContactInsertWidthAdjustNotHV * 2d), vertexes[index + 2].y, 0d, -drawCableInfo.LeftRightAfterPending));
            // The last vertex climbs back by Height/2, so the cable returns to the original y
            // after the gap.
            vertexes.InsertAt(index + 4, new Vertex(vertexes[index + 3].x - drawCableInfo.Multiplier * drawCableInfo.Shift, vertexes[index + 2].y + drawCableInfo.Height / 2d, 0d, 0d));

            // The index of the fourth inserted vertex lets the caller keep inserting after the
            // gap, for example 2 becomes 6.
            return index + 4;
        }

        /// <summary>
        /// Inserts the vertexes into the polyline after the given index
        /// </summary>
        /// <param name="polyline">Polyline to insert into</param>
        /// <param name="vertexes">Vertexes to insert</param>
        /// <param name="index">Index after which the vertexes are inserted</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void InsertVertexes(vdPolyline polyline, Vertexes vertexes, int index)
        {
            // Offset starts at 1 so the first vertex goes directly after index. The vertices keep
            // their order, so index 4 with three vertices fills positions 5, 6 and 7.
            int offset = 1;

            foreach (Vertex vertex in vertexes)
            {
                polyline.VertexList.InsertAt(index + offset, vertex);
                offset++;
            }

            // Update runs even when the vertex list is empty and nothing was inserted.
            polyline.Update();
        }

        /// <summary>
        /// Creates the cable text at the configured location
        /// </summary>
        /// <param name="document">Document to add the text to</param>
        /// <param name="drawCableInfo">Contains settings that control the draw cable process</param>
        /// <param name="text">Text to draw</param>
        /// <param name="point">Point the text is placed relative to</param>
        /// <param name="horJustify">Horizontal justification of the text</param>
        /// <param name="rightSide">Whether the text lies on the right side of the bubble</param>
        /// <returns>vdText - The created text, or null when nothing is drawn</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal vdText CreateCableText(vdDocument document, DrawCableInfo drawCableInfo, string text, gPoint point, VdConstHorJust horJustify, bool rightSide)
        {
            // Rubberband mode draws no text at all, so null is returned before the string is
            // checked.
            if (drawCableInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.Rubberband)
                return null;

            vdText cableText = null;
            // A null or empty string also yields null, so callers must handle a null result.
            if (string.IsNullOrEmpty(text))
                return cableText;

            DrawCableInfo.CableTextLocations location = drawCableInfo.CableTextLocation;

            switch (location)
            {
                // Over places the text 0.1 above the point, with the library's default vertical
                // justification.
                case DrawCableInfo.CableTextLocations.Over:
                    cableText = new vdText();
                    cableText.SetUnRegisterDocument(document);
                    cableText.setDocumentDefaults();
                    cableText.InsertionPoint = new gPoint(point.x, point.y + 0.1);
                    cableText.Height = drawCableInfo.CableTextHeight;
                    // Only a Multiplier of exactly -1 forces right justification. Any other value
                    // uses the horJustify the caller passed.
                    if (drawCableInfo.Multiplier == -1)
                        cableText.HorJustify = VdConstHorJust.VdTextHorRight;
                    else
                        cableText.HorJustify = horJustify;
                    cableText.TextString = text;
                    document.ActiveLayOut.Entities.AddItem(cableText);
                    break;

                // Under mirrors Over, 0.1 below the point.
                case DrawCableInfo.CableTextLocations.Under:
                    cableText = new vdText();
                    cableText.SetUnRegisterDocument(document);
                    cableText.setDocumentDefaults();
                    cableText.InsertionPoint = new gPoint(point.x, point.y - 0.1);
                    cableText.Height = drawCableInfo.CableTextHeight;
                    cableText.TextString = text;
                    if (drawCableInfo.Multiplier == -1)
                        cableText.HorJustify = VdConstHorJust.VdTextHorRight;
                    else
                        cableText.HorJustify = horJustify;
                    // Top vertical justification makes the text hang below its insertion point
                    // instead of resting on it.
                    cableText.VerJustify = VdConstVerJust.VdTextVerTop;
                    document.ActiveLayOut.Entities.AddItem(cableText);
                    break;

                // In Bubble mode, ShowBubbles chooses between centring the text inside the bubble
                // and placing it 0.1 above the point with its bottom on the insertion point.
                case DrawCableInfo.CableTextLocations.Bubble:
                    cableText = new vdText();
                    cableText.SetUnRegisterDocument(document);
                    cableText.setDocumentDefaults();
                    if (rightSide)
                    {
                        if (drawCableInfo.ShowBubbles)
                        {
                            // On the right side the bubble centre is Hoffset plus half the Width
                            // from the point, signed by Multiplier. For example, point.x 10,
                            // Multiplier 1, Hoffset 1 and Width 3 give x 11.5.
                            cableText.InsertionPoint = new gPoint(point.x + drawCableInfo.Multiplier * (drawCableInfo.Hoffset + drawCableInfo.Width / 2d), point.y);
                            cableText.HorJustify = VdConstHorJust.VdTextHorCenter;
                            cableText.VerJustify = VdConstVerJust.VdTextVerCen;
                        }
                        else
                        {
                            // Without bubbles, left justification on the right side makes the text
                            // run away from the point.
                            cableText.InsertionPoint = new gPoint(point.x, point.y + 0.1);
                            cableText.HorJustify = VdConstHorJust.VdTextHorLeft;
                            cableText.VerJustify = VdConstVerJust.VdTextVerBottom;
                        }
                    }
                    else
                    {
                        // The left side checks the negated flag, so the branch order is the
                        // reverse of the right side.
                        if (!drawCableInfo.ShowBubbles)
                        {
                            cableText.InsertionPoint = new gPoint(point.x, point.y + 0.1);
                            cableText.HorJustify = VdConstHorJust.VdTextHorRight;
                            cableText.VerJustify = VdConstVerJust.VdTextVerBottom;
                        }
                        else
                        {
                            // The left-side centre subtracts Hoffset and Width/2 without applying
                            // Multiplier. Point.x 10, Hoffset 1 and Width 3 give 7.5.
                            cableText.InsertionPoint = new gPoint(point.x - drawCableInfo.Hoffset - drawCableInfo.Width / 2d, point.y);
                            cableText.HorJustify = VdConstHorJust.VdTextHorCenter;
                            cableText.VerJustify = VdConstVerJust.VdTextVerCen;
                        }
                    }
                    // Height and string are set once here, after the placement branches.
                    cableText.Height = drawCableInfo.CableTextHeight;
                    cableText.TextString = text;
                    document.ActiveLayOut.Entities.AddItem(cableText);
                    break;
            }

            // These finishing steps run for any location the switch handled, after the entity is
            // already in the layout.
            cableText.Style = document.TextStyles.FindName("Standard");
            SignalizeItem(cableText, drawCableInfo, document, SignalLayers.CableNO);
            // The tag is written with an empty first value and the NorviLix version string.
            XDataFunctions.SetWCXD(cableText, "", null, null, null, null, null, null, null, AldaVioVersionNumber.NorviLix.ToString());
            // Update runs last so every property set above is applied to the entity.
            cableText.Update();

            return cableText;
        }

        /// <summary>
        /// Creates the auxiliary cable text at the configured location
        /// </summary>
        /// <param name="document">Document to add the text to</param>
        /// <param name="drawCableInfo">Contains settings that control the draw cable process</param>
        /// <param name="text">Cable text; no auxiliary text is drawn when it is empty</param>
        /// <param name="point">Point the text is placed relative to</param>
        /// <param name="horJustify">Horizontal justification of the text</param>
        /// <param name="rightSide">Whether the text lies on the right side of the bubble</param>
        /// <returns>vdText - The created text, or null when nothing is drawn</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal vdText CreateAuxText(vdDocument document, DrawCableInfo drawCableInfo, string text, gPoint point, VdConstHorJust horJustify, bool rightSide)
        {
            // Auxiliary text is skipped entirely unless DisplayAuxText is set. This is checked before
            // the Rubberband test.
            if (!drawCableInfo.DisplayAuxText)
                return null;

            // Rubberband mode yields null here, as in CreateCableText.
            if (drawCableInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.Rubberband)
                return null;

            vdText auxText = null;
            // The text parameter only decides whether aux text is drawn. The string shown comes
            // from drawCableInfo.AuxTextString.
            if (string.IsNullOrEmpty(text))
                return auxText;

            // The placement uses AuxTextLocation, which is separate from CableTextLocation, so aux
            // and cable text can sit in different places.
            DrawCableInfo.CableTextLocations location = drawCableInfo.AuxTextLocation;

            switch (location)
            {
                case DrawCableInfo.CableTextLocations.Over:
                    auxText = new vdText();
                    auxText.SetUnRegisterDocument(document);
                    auxText.setDocumentDefaults();
                    auxText.InsertionPoint = new gPoint(point.x, point.y + 0.1);
                    // A zero AuxTextHeight is replaced with 0.25 on the shared DrawCableInfo
                    // itself. Later texts therefore inherit it without repeating this check.
                    if (drawCableInfo.AuxTextHeight == 0d)
                        drawCableInfo.AuxTextHeight = 0.25;
                    auxText.Height = drawCableInfo.AuxTextHeight;
                    if (drawCableInfo.Multiplier == -1)
                        auxText.HorJustify = VdConstHorJust.VdTextHorRight;
                    else
                        auxText.HorJustify = horJustify;
                    // An empty AuxTextString is filled with xlate.TR("") and stored back on
                    // DrawCableInfo.
                    if (string.IsNullOrEmpty(drawCableInfo.AuxTextString))
                        drawCableInfo.AuxTextString = xlate.TR("");
                    auxText.TextString = drawCableInfo.AuxTextString;
                    break;

                case DrawCableInfo.CableTextLocations.Under:
                    auxText = new vdText();
                    auxText.SetUnRegisterDocument(document);
                    auxText.setDocumentDefaults();
                    auxText.InsertionPoint = new gPoint(point.x, point.y - 0.1);
                    if (drawCableInfo.AuxTextHeight == 0d)
                        drawCableInfo.AuxTextHeight = 0.25;
                    auxText.Height = drawCableInfo.AuxTextHeight;
                    // Under fills an empty AuxTextString with xlate.TR("CABLE ") instead of the
                    // empty key used by Over and Bubble.
                    if (string.IsNullOrEmpty(drawCableInfo.AuxTextString))
                        drawCableInfo.AuxTextString = xlate.TR("CABLE ");
                    auxText.TextString = drawCableInfo.AuxTextString;
                    // The justification rule is the same as Over's, written with the condition
                    // reversed.
                    if (drawCableInfo.Multiplier != -1)
                        auxText.HorJustify = horJustify;
                    else
                        auxText.HorJustify = VdConstHorJust.VdTextHorRight;
                    auxText.VerJustify = VdConstVerJust.VdTextVerTop;
                    break;

                // Bubble placement follows the same rules and arithmetic as the Bubble case of
                // CreateCableText.
                case DrawCableInfo.CableTextLocations.Bubble:
                    auxText = new vdText();
                    auxText.SetUnRegisterDocument(document);
                    auxText.setDocumentDefaults();
                    // The height and string defaults are applied before placement, then read back
                    // after the branches.
                    if (drawCableInfo.AuxTextHeight == 0d)
                        drawCableInfo.AuxTextHeight = 0.25;
                    if (string.IsNullOrEmpty(drawCableInfo.AuxTextString))
                        drawCableInfo.AuxTextString = xlate.TR("");
                    if (rightSide)
                    {
                        if (drawCableInfo.ShowBubbles)
                        {
                            // The right-side centre is offset by Multiplier times (Hoffset +
                            // Width/2).
                            auxText.InsertionPoint = new gPoint(point.x + drawCableInfo.Multiplier * (drawCableInfo.Hoffset + drawCableInfo.Width / 2d), point.y);
                            auxText.HorJustify = VdConstHorJust.VdTextHorCenter;
                            auxText.VerJustify = VdConstVerJust.VdTextVerCen;
                        }
                        else
                        {
                            auxText.InsertionPoint = new gPoint(point.x, point.y + 0.1);
                            auxText.HorJustify = VdConstHorJust.VdTextHorLeft;
                            auxText.VerJustify = VdConstVerJust.VdTextVerBottom;
                        }
                    }
                    else
                    {
                        if (drawCableInfo.ShowBubbles)
                        {
                            // The left-side centre ignores Multiplier, as in CreateCableText.
                            auxText.InsertionPoint = new gPoint(point.x - drawCableInfo.Hoffset - drawCableInfo.Width / 2d, point.y);
                            auxText.HorJustify = VdConstHorJust.VdTextHorCenter;
                            auxText.VerJustify = VdConstVerJust.VdTextVerCen;
                        }
                        else
                        {
                            auxText.InsertionPoint = new gPoint(point.x, point.y + 0.1);
                            auxText.HorJustify = VdConstHorJust.VdTextHorRight;
                            auxText.VerJustify = VdConstVerJust.VdTextVerBottom;
                        }
                    }
                    auxText.Height = drawCableInfo.AuxTextHeight;
                    auxText.TextString = drawCableInfo.AuxTextString;
                    break;
            }

            // Style, SignalizeItem and XData are applied the same way as for the cable text.
            auxText.Style = document.TextStyles.FindName("Standard");
            SignalizeItem(auxText, drawCableInfo, document, SignalLayers.CableNO);
            // The aux text is added to the layout here, after SignalizeItem. CreateCableText adds
            // its text inside each case instead.
            document.ActiveLayOut.Entities.AddItem(auxText);
            XDataFunctions.SetWCXD(auxText, "", null, null, null, null, null, null, null, AldaVioVersionNumber.NorviLix.ToString());
            auxText.Update();

            // The returned entity is already in the active layout and updated.
            return auxText;
        }

        #endregion Label Code

        #endregion
    }
}
