/*
 * Adds one terminal's pin graphics and text to a block being built. BuildTerminal works out the
 * pin's height from the display settings, then runs a probe line against the block outline to find
 * where the pin starts and passes that x back through posX. In functional-block mode it draws the
 * pin line and, for pins that are not ties, an angled pin polyline, and it colours and layers
 * these from the global signal-type table. Outside that mode it only places the text. Either way
 * it adds a Term attribute that combines tag, part number and type, and a Name attribute;
 * functional blocks also get part-number text. The two SetJustification overloads set horizontal
 * or vertical text alignment.
 */
using System;
using AldaVio.GlobalDataAccess;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Constants;
using VectorDraw.Geometry;

namespace AldaVio
{
    public partial class CreateBlock : ICreateBlock
    {
        /// <summary>
        /// The numberTerminals value becomes the suffix of the Term and Name attribute tags. Each
        /// step of termIndex moves the pin down by one PinSpacing, and multiplier is used only when
        /// pins are vertically centred. On return, posX holds the x where this pin begins.
        /// </summary>
        void BuildTerminal(ref double posX, int requiredPinCount, float opposingPosition, Outputs matchingOutput, vdBlock Block, int numberTerminals, int termIndex, vdFigure boundingPolyline, DisplayPropertyInfo displayInfo, int multiplier)
        {
            vdLine terminalPinLine = null;
            vdLayer termPinLayer;
            gPoints intersections;
            vdAttribDef nameAttrib;
            vdText partNumberText;
            gPoint nearestPoint = null;
            vdAttribDef textAttrib = null;
            double posY;
            Vertexes line;
            vdPolyline pinPolyline;
            string[] inputParams;
            string[] longInput;
            string layerName;
            string attribValue = "";
            string tagText = "";
            bool hasPin = false;
            double halfHeight;

            // Fails before anything is added to the block, because every later step reads layers
            // and text styles from VD.
            if (VD == null) throw new System.NullReferenceException();

            intersections = new gPoints();
            // Centred layout: with 4 pins, opposingPosition 0, multiplier 1 and spacing 1, index 0
            // gives posY = 2 and index 1 gives posY = 1.
            if (displayInfo.VerticallyCenterPins)
                posY = (requiredPinCount + opposingPosition) / 2f + (multiplier - 1) * displayInfo.PinSpacing / 2.0 - termIndex * displayInfo.PinSpacing;
            else if (displayInfo.PinSpacing == 1)
                posY = requiredPinCount + opposingPosition - 1f - displayInfo.VerticalPadding - termIndex * displayInfo.PinSpacing;
            else
            {
                // The extra quarter-height drop applies only when PinSpacing is not 1. With
                // height 2, padding 0.5, 4 pins and index 1, posY = 4 - 0.5 - 2 - 0.5 = 1.
                posY = requiredPinCount + opposingPosition - displayInfo.VerticalPadding - termIndex * displayInfo.PinSpacing - displayInfo.PinSpacing / 4.0;
            }

            terminalPinLine = new vdLine();
            terminalPinLine.StartPoint = new gPoint(posX + displayInfo.BodyWidth, posY);
            terminalPinLine.EndPoint = new gPoint(posX + displayInfo.BodyWidth + displayInfo.PinWidth, posY);
            // The probe runs one pin width to the right of posX + BodyWidth, and VdIntExtendThis
            // extends it along its own direction, so it can meet an outline edge beyond the
            // segment. The first intersection supplies the new posX. When nothing is hit, posX
            // becomes BodyWidth on its own, without the incoming posX.
            if (terminalPinLine.IntersectWith(boundingPolyline, VdConstInters.VdIntExtendThis, intersections))
            {
                // Only outside functional-block mode is a point chosen by GetNearestPoint kept,
                // and it anchors the Term attribute there.
                if (displayInfo.CreationMode != CreationModes.FunctionalBlock)
                    nearestPoint = GetNearestPoint(intersections, Block);
                posX = intersections[0].x;
            }
            else
                posX = displayInfo.BodyWidth;

            // The probe line is only for measuring. Outside functional-block mode the pin line stays null, and
            // every later use of it is guarded by a functional-block check.
            terminalPinLine = null;
            if (displayInfo.CreationMode == CreationModes.FunctionalBlock)
            {
                terminalPinLine = new vdLine(new gPoint(posX, posY), new gPoint(posX + displayInfo.PinWidth, posY));
                // Ties the new line to the document and applies the document's default entity
                // settings before it joins the block. The layer and colour set further down
                // override those defaults.
                terminalPinLine.SetUnRegisterDocument(VD);
                terminalPinLine.setDocumentDefaults();
                Block.Entities.AddItem(terminalPinLine);

                // With tag A1, part P2 and type T, the value is "A1&#P2&#T".
                attribValue = matchingOutput.TagString + "&#" + matchingOutput.PartNumber + "&#" + matchingOutput.Type;
                // Placed at the right end of the pin and right-justified, so the attribute ends
                // where the pin ends.
                textAttrib = CreateVdAttribDef(true, "Term" + numberTerminals.ToString(), attribValue, terminalPinLine.EndPoint, displayInfo.TextHeight, "16");
                SetJustification(textAttrib, VdConstHorJust.VdTextHorRight);
                Block.Entities.AddItem(textAttrib);
            }
            else
            {
                // Builds the same "tag&#part&#type" value as the functional-block branch.
                inputParams = new string[5];
                inputParams[0] = matchingOutput.TagString;
                inputParams[1] = "&#";
                inputParams[2] = matchingOutput.PartNumber;
                inputParams[3] = "&#";
                inputParams[4] = matchingOutput.Type;
                attribValue = string.Concat(inputParams);
                // Where the probe line meets no outline, the attribute sits at the pin start.
                textAttrib = CreateVdAttribDef(true, "Term" + numberTerminals.ToString(), attribValue, nearestPoint ?? new gPoint(posX, posY), displayInfo.TextHeight, "16");
                SetJustification(textAttrib, VdConstHorJust.VdTextHorRight);
                Block.Entities.AddItem(textAttrib);
            }

            tagText = matchingOutput.TagString;
            // Inside text sits just above the pin, 0.1 right and 0.1 up plus the nudges. Outside
            // text is right-justified at posX, so it ends where the pin starts.
            if (!displayInfo.TextOutSide)
            {
                nameAttrib = CreateVdAttribDef(false, "Name" + numberTerminals.ToString(), tagText, new gPoint(posX + 0.1 + displayInfo.NudgeHorizontalPinTextPosition, posY + 0.1 + displayInfo.NudgeVerticalPinTextPosition), displayInfo.TextHeight, "16");
                nameAttrib.Style = VD.TextStyles.FindName("MonoTxt");
                SetJustification(nameAttrib, VdConstVerJust.VdTextVerBottom);
                nameAttrib.Update();
                Block.Entities.AddItem(nameAttrib);

                if (displayInfo.CreationMode == CreationModes.FunctionalBlock)
                {
                    // The part number goes 0.25 below the pin and is top-justified, so it hangs
                    // under the line while the name sits above it.
                    partNumberText = CreateVdText(matchingOutput.PartNumber, new gPoint(posX + 0.1 + displayInfo.NudgeHorizontalConnectorTextPosition, posY - 0.25 + displayInfo.NudgeVerticalConnectorTextPosition), displayInfo.TextHeight, "16");
                    SetJustification(partNumberText, VdConstHorJust.VdTextHorLeft);
                    SetJustification(partNumberText, VdConstVerJust.VdTextVerTop);
                    partNumberText.Invalidate();
                    partNumberText.Style = VD.TextStyles.FindName("MonoTxt");
                    partNumberText.Update();
                    Block.Entities.AddItem(partNumberText);
                }
            }
            else
            {
                // Here the horizontal nudge is subtracted, so a positive value moves the name
                // further left, away from the pin.
                nameAttrib = CreateVdAttribDef(false, "Name" + numberTerminals.ToString(), tagText, new gPoint(posX - displayInfo.NudgeHorizontalPinTextPosition, posY + displayInfo.NudgeVerticalPinTextPosition), displayInfo.TextHeight, "16");
                nameAttrib.HorJustify = VdConstHorJust.VdTextHorRight;
                nameAttrib.VerJustify = VdConstVerJust.VdTextVerBottom;
                nameAttrib.Style = VD.TextStyles.FindName("MonoTxt");
                nameAttrib.Update();
                Block.Entities.AddItem(nameAttrib);

                if (displayInfo.CreationMode == CreationModes.FunctionalBlock)
                {
                    partNumberText = CreateVdText(matchingOutput.PartNumber, new gPoint(posX + displayInfo.NudgeHorizontalConnectorTextPosition, posY + displayInfo.NudgeVerticalConnectorTextPosition), displayInfo.TextHeight, "16");
                    SetJustification(partNumberText, VdConstHorJust.VdTextHorLeft);
                    SetJustification(partNumberText, VdConstVerJust.VdTextVerBottom);
                    partNumberText.Style = VD.TextStyles.FindName("MonoTxt");
                    partNumberText.Update();
                    Block.Entities.AddItem(partNumberText);
                }
            }

            // The layer name falls back to the signal type itself when no usable colour is found.
            layerName = matchingOutput.Type;
            if (!displayInfo.NoSignalTypeDisplay)
            {
                if (displayInfo.CreationMode == CreationModes.FunctionalBlock)
                {
                    SignalTypesCollection signalTypes = Workspace1.DataAccess.GlobalSignalTypesCollection;
                    signalTypes.QueryReset();
                    // Filters the shared signal-type collection by this terminal's type. Only the
                    // first loaded row is used below.
                    signalTypes.Query.Where(signalTypes.Query.Type.Equal(matchingOutput.Type));
                    if (signalTypes.Query.Load())
                    {
                        if (!String.IsNullOrEmpty(signalTypes[0].Color) && signalTypes[0].Color != "Gray")
                            layerName = signalTypes[0].Color;

                        if (!String.IsNullOrEmpty(layerName))
                        {
                            // Notes signals are sent to a fixed pinning layer name instead of a
                            // "Notes" layer.
                            if (layerName == "Notes")
                                layerName = "AutoCAD_Pinning";

                            // The base, "_automated_" and "_Pinning" layers are each created only
                            // if missing, so later terminals of the same colour reuse them. Only
                            // "_automated_" is assigned to the pin line.
                            termPinLayer = VD.Layers.FindName(layerName);
                            if (termPinLayer == null)
                            {
                                termPinLayer = VD.Layers.Add(layerName);
                                termPinLayer.Update();
                            }
                            termPinLayer = VD.Layers.FindName(layerName + "_automated_");
                            if (termPinLayer == null)
                            {
                                termPinLayer = VD.Layers.Add(layerName + "_automated_");
                                termPinLayer.Update();
                            }
                            termPinLayer = VD.Layers.FindName(layerName + "_Pinning");
                            if (termPinLayer == null)
                            {
                                termPinLayer = VD.Layers.Add(layerName + "_Pinning");
                                termPinLayer.Update();
                            }
                            terminalPinLine.Layer = VD.Layers.FindName(layerName + "_automated_");
                        }
                        terminalPinLine.PenColor = ColorConvert.FromDisplayText(signalTypes[0].Color);
                    }
                }

                if (!String.IsNullOrEmpty(matchingOutput.PinType) && matchingOutput.PinType.ToLower() != "tie") //don't create a pin for tie terminals
                    hasPin = true;

                // Tie terminals, and any terminal outside functional-block mode, get no pin
                // polyline.
                if (hasPin && displayInfo.CreationMode == CreationModes.FunctionalBlock)
                {
                    halfHeight = displayInfo.PinSpacing / 2.0;
                    pinPolyline = new vdPolyline();
                    pinPolyline.SetUnRegisterDocument(VD);
                    pinPolyline.setDocumentDefaults();

                    // The polyline starts at the pin start and drops half a spacing at a quarter
                    // of the pin width, then runs flat to the pin end. With PinWidth 2 and spacing
                    // 1: (x, y), (x+0.5, y-0.5), (x+2, y-0.5).
                    line = new Vertexes();
                    line.Add(new gPoint(terminalPinLine.StartPoint));
                    line.Add(new gPoint(posX + displayInfo.PinWidth * .25, posY - halfHeight));
                    line.Add(new gPoint(posX + displayInfo.PinWidth, posY - halfHeight));
                    pinPolyline.VertexList = line;
                    Block.Entities.AddItem(pinPolyline);
                    // Gives the polyline the same layer and pen colour as the pin line, whether or
                    // not a signal-type colour was applied above.
                    pinPolyline.Layer = VD.Layers.FindName(terminalPinLine.Layer.Name);
                    pinPolyline.PenColor = terminalPinLine.PenColor;

                    // This value uses "&##" after the tag, where the first Term attribute used
                    // "&#".
                    longInput = new string[5];
                    longInput[0] = matchingOutput.TagString;
                    longInput[1] = "&##";
                    longInput[2] = matchingOutput.PartNumber;
                    longInput[3] = "&#";
                    longInput[4] = matchingOutput.Type;
                    attribValue = string.Concat(longInput);
                    // Carries the same "Term" tag name as the attribute added earlier for this
                    // terminal. It is anchored at the polyline's end point and right-justified.
                    textAttrib = CreateVdAttribDef(true, "Term" + numberTerminals.ToString(), attribValue, new gPoint(posX + displayInfo.PinWidth, posY - halfHeight), displayInfo.TextHeight, "16");
                    Block.Entities.AddItem(textAttrib);
                    textAttrib.HorJustify = VdConstHorJust.VdTextHorRight;
                    pinPolyline.Update();
                }
            }

            // Leaves layer "0" active after the layer lookups and additions above.
            VD.ActiveLayer = VD.Layers.FindName("0");
        }

        /// <summary>
        /// Changes only horizontal alignment; the overload is chosen by the enum type.
        /// </summary>
        void SetJustification(vdText text, VdConstHorJust justify)
        {
            text.HorJustify = justify;
        }

        /// <summary>
        /// Changes only vertical alignment; the horizontal setting is left as it was.
        /// </summary>
        void SetJustification(vdText text, VdConstVerJust justify)
        {
            text.VerJustify = justify;
        }
    }
}
