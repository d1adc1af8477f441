using System.IO;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio
{
    // Members CreateBlockInDrawing (CreateBlock.BlockInDrawing) and BuildTerminal (CreateBlock.BuildTerminal) call, written
    // from their callers: the input-side pin, the custom shape and the location label choice.
    public partial class CreateBlock : ICreateBlock
    {
        /// <summary>
        /// When set, the LOCATION label shows the system's qualified location instead of its location.
        /// </summary>
        public bool UseQualifiedLocation { get; set; }

        /// <summary>
        /// Copies the figures of the custom shape file (pi.ShapePath) into pBlock. The shape is loaded
        /// as a block named after the file unless the document already holds one. False when the file
        /// is missing or holds nothing, so the caller falls back to the stock shapes.
        /// </summary>
        bool InsertCustomShape(vdBlock pBlock, DisplayPropertyInfo pi, Equipment equip, Systems SysInfo)
        {
            vdBlock shape = VD.Blocks.FindName(Path.GetFileNameWithoutExtension(pi.ShapePath));
            if (shape == null && File.Exists(pi.ShapePath))
                shape = VD.Blocks.AddFromFile(pi.ShapePath, false);
            if (shape == null || shape.Entities.Count == 0)
                return false;

            foreach (vdFigure figure in shape.Entities)
                pBlock.Entities.AddItem((vdFigure)figure.Clone(VD));
            return true;
        }

        /// <summary>
        /// Places one input terminal on the left side of the body, the mirror of BuildTerminal: the
        /// pin runs from posX (the body's left edge) outward by PinWidth, the Term attribute sits at
        /// its outer end and the name label above the pin, right-justified at the body edge.
        /// </summary>
        void AddInputPin(double posX, int requiredPinCount, float opposingPosition, Inputs matchingInput, vdBlock Block, int numberTerminals, int termIndex, vdFigure boundingPolyline, DisplayPropertyInfo displayInfo, int multiplier)
        {
            double posY;
            vdLine terminalPinLine;
            vdAttribDef textAttrib;
            vdAttribDef nameAttrib;
            vdLayer termPinLayer;
            string layerName;

            if (VD == null) throw new System.NullReferenceException();

            // The same vertical layout as BuildTerminal.
            if (displayInfo.VerticallyCenterPins)
                posY = (requiredPinCount + opposingPosition) / 2f + (multiplier - 1) * displayInfo.PinSpacing / 2.0 - termIndex * displayInfo.PinSpacing;
            else if (displayInfo.PinSpacing == 1)
                posY = requiredPinCount + opposingPosition - 1f - displayInfo.VerticalPadding - termIndex * displayInfo.PinSpacing;
            else
                posY = requiredPinCount + opposingPosition - displayInfo.VerticalPadding - termIndex * displayInfo.PinSpacing - displayInfo.PinSpacing / 4.0;

            terminalPinLine = new vdLine(new gPoint(posX - displayInfo.PinWidth, posY), new gPoint(posX, posY));
            terminalPinLine.SetUnRegisterDocument(VD);
            terminalPinLine.setDocumentDefaults();
            if (displayInfo.CreationMode == CreationModes.FunctionalBlock)
                Block.Entities.AddItem(terminalPinLine);

            textAttrib = CreateVdAttribDef(true, "Term" + numberTerminals.ToString(), matchingInput.TagString + "&#" + matchingInput.Conn + "&#" + matchingInput.Type, terminalPinLine.StartPoint, displayInfo.TextHeight, "16");
            SetJustification(textAttrib, VdConstHorJust.VdTextHorLeft);
            Block.Entities.AddItem(textAttrib);

            nameAttrib = CreateVdAttribDef(false, "Name" + numberTerminals.ToString(), matchingInput.TagString, new gPoint(posX - 0.1 - displayInfo.NudgeHorizontalPinTextPosition, posY + 0.1 + displayInfo.NudgeVerticalPinTextPosition), displayInfo.TextHeight, "16");
            nameAttrib.Style = VD.TextStyles.FindName("MonoTxt");
            SetJustification(nameAttrib, VdConstHorJust.VdTextHorRight);
            SetJustification(nameAttrib, VdConstVerJust.VdTextVerBottom);
            nameAttrib.Update();
            Block.Entities.AddItem(nameAttrib);

            // The pin goes on the "_automated_" layer of its signal type, as in BuildTerminal.
            layerName = matchingInput.Type;
            if (!displayInfo.NoSignalTypeDisplay && displayInfo.CreationMode == CreationModes.FunctionalBlock && !string.IsNullOrEmpty(layerName))
            {
                termPinLayer = VD.Layers.FindName(layerName + "_automated_");
                if (termPinLayer == null)
                {
                    termPinLayer = VD.Layers.Add(layerName + "_automated_");
                    termPinLayer.Update();
                }
                terminalPinLine.Layer = termPinLayer;
            }

            VD.ActiveLayer = VD.Layers.FindName("0");
        }

        /// <summary>
        /// The point of points nearest the middle of the block's extents (null when there is none).
        /// </summary>
        gPoint GetNearestPoint(gPoints points, vdBlock block)
        {
            gPoint middle = block.BoundingBox().MidPoint;
            gPoint nearest = null;
            foreach (gPoint point in points)
                if (nearest == null || point.Distance2D(middle) < nearest.Distance2D(middle))
                    nearest = point;
            return nearest;
        }
    }
}
