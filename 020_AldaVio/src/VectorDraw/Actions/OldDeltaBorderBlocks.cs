/*
 * Builds a framed title block for a VectorDraw document: a rectangular or open frame sized from a
 * core count, slot-shaped position markers in its side margins, and a grid of tagged attribute
 * definitions. Each public method clears a named selection in vDocument, creates fresh figures,
 * and returns that selection holding them, except that ModelDeltaBorder and
 * PlusHeightOpenDeltaBorder put their polylines straight into the model entities. PosDeltaBorder
 * and DeltaBorderBlocks feed the outer methods through their own named selections, whose items are
 * copied in. vDocument must be set before any call, and a later call empties selections an earlier
 * caller may still hold.
 */
using System;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Constants;
using AldaVio.Enums;

namespace VectorDraw.Actions
{
    /// <summary>
    /// Stateless apart from the document reference, so one instance can build borders repeatedly;
    /// every call rebuilds its figures rather than reusing earlier ones.
    /// </summary>
    internal class OldDeltaBorderBlocks
    {
        /// <summary>
        /// Horizontal justification applied to the visible attribute definitions only; the hidden
        /// ones keep whatever justification they were created with.
        /// </summary>
        private const VdConstHorJust AttribHorJustify = (VdConstHorJust)6;

        /// <summary>
        /// Backing field for vDocument; every method dereferences it without a null check, so it
        /// must be assigned first.
        /// </summary>
        private vdDocument MyDocument;
        public vdDocument vDocument
        {
            get { return MyDocument; }
            set { MyDocument = value; }
        }


        /// <summary>
        /// Full border with markers on both sides: a closed outer rectangle, an inner rectangle
        /// inset 0.75 on left and right and 0.125 top and bottom, the side markers, and the
        /// attribute definitions. Returns the "DELTIOPLISIO" selection, the same object on every
        /// call.
        /// </summary>
        public vdSelection PlusHeightDeltaBorder(int maxCoreNum, double deletedblankspace, double hdistancebetwnbl, double blockll)
        {
            vdPolyline plColink;
            vdSelection vSel = null;
            // Height grows 1.75 per core, e.g. maxCoreNum 4 gives YPoint 7.0; zero or negative
            // counts give a zero or inverted frame.
            double YPoint = maxCoreNum * 1.75;

            // The selection is looked up by name and created only if absent, so repeated calls
            // share one selection object.
            vSel = vDocument.Selections.FindName("DELTIOPLISIO");
            if (vSel == null)
                vSel = vDocument.Selections.Add("DELTIOPLISIO");

            // Emptying first keeps figures from a previous call out of the result, but also
            // empties a selection any earlier caller still holds.
            vSel.RemoveAll();

            plColink = new vdPolyline();

            // Each figure is tied to vDocument and given document defaults before its geometry is
            // set, so the later property assignments override those defaults.
            plColink.SetUnRegisterDocument(vDocument);
            plColink.setDocumentDefaults();

            // Vertices run counter-clockwise from the origin; the closed flag below joins the last
            // vertex back to the first.
            plColink.VertexList.Add(new gPoint(0.0, 0.0));
            plColink.VertexList.Add(new gPoint(blockll, 0.0));
            plColink.VertexList.Add(new gPoint(blockll, YPoint));
            plColink.VertexList.Add(new gPoint(0.0, YPoint));

            plColink.Flag = VdConstPlineFlag.PlFlagCLOSE;
            plColink.Thickness = 0.125;

            plColink.Update();
            plColink.Invalidate();

            vSel.AddItem(plColink, false, vdSelection.AddItemCheck.Nochecking);

            plColink = new vdPolyline();

            plColink.SetUnRegisterDocument(vDocument);
            plColink.setDocumentDefaults();

            // Inner rectangle leaves a 0.75 strip at each side, which is where PosDeltaBorder
            // centres its markers at x = 0.375 and blockll - 0.375.
            plColink.VertexList.Add(new gPoint(0.75, 0.125));
            plColink.VertexList.Add(new gPoint(blockll - 0.75, 0.125));
            plColink.VertexList.Add(new gPoint(blockll - 0.75, YPoint - 0.125));
            plColink.VertexList.Add(new gPoint(0.75, YPoint - 0.125));

            plColink.Flag = VdConstPlineFlag.PlFlagCLOSE;
            // The inner frame takes its thickness from the negated deletedblankspace, unlike the
            // fixed 0.125 of the outer one.
            plColink.Thickness = -deletedblankspace;

            plColink.Update();
            plColink.Invalidate();

            vSel.AddItem(plColink, false, vdSelection.AddItemCheck.Nochecking);

            // rowHeight is passed as 1.75, matching the per-core height used for YPoint, so the
            // default marker case lands one row in from each edge.
            foreach (vdFigure figure in PosDeltaBorder(blockll, maxCoreNum, 1.75, YPoint, AldaVio.Enums.Sides.Both))
            {
                vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);
            }

            // Attribute definitions are added last, after the frame and markers.
            foreach (vdFigure figure in DeltaBorderBlocks(blockll, YPoint, hdistancebetwnbl))
            {
                vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);
            }
            return vSel;
        }


        /// <summary>
        /// Creates eleven attribute definitions tagged DELTIOTAG1 to DELTIOTAG11, five visible at
        /// fixed fractions of the frame and six hidden at the origin, all with text height
        /// hdistancebetwnbl. Each tag gets its own layer through CreateAttribDef.
        /// </summary>
        public vdSelection DeltaBorderBlocks(double blockll, double YPoint, double hdistancebetwnbl)
        {
            // Uses its own named selection, distinct from the outer methods' one, so callers can
            // copy its items into theirs while iterating it.
            vdSelection vSel = vDocument.Selections.FindName("PLIDOSGENDELTIOU");
            if (vSel == null)
                vSel = vDocument.Selections.Add("PLIDOSGENDELTIOU");

            vSel.RemoveAll();

            // Tag 1 sits at the frame centre; with blockll 8 and YPoint 7 that is (4, 3.5).
            vdAttribDef figure =
            CreateAttribDef(false, "DELTIOTAG1", "DELTIOVALUE1", new gPoint(blockll / 2, YPoint / 2), hdistancebetwnbl, null);
            figure.HorJustify = AttribHorJustify;
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);

            // Tag 2 is at a quarter of the width and two thirds of the height: (2, 4.667) for
            // blockll 8 and YPoint 7.
            figure =
            CreateAttribDef(false, "DELTIOTAG2", "DELTIOVALUE2", new gPoint(blockll / 4, YPoint - YPoint / 3), hdistancebetwnbl, null);
            figure.HorJustify = AttribHorJustify;
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);

            // Tag 3 mirrors tag 2 at three quarters of the width: (6, 4.667) for the same sizes.
            figure =
            CreateAttribDef(false, "DELTIOTAG3", "DELTIOVALUE3", new gPoint(3 * (blockll / 4), YPoint - YPoint / 3), hdistancebetwnbl, null);
            figure.HorJustify = AttribHorJustify;
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);

            // Hidden attributes are placed at the origin and get no justification, since their
            // position is not drawn.
            figure =
            CreateAttribDef(true, "DELTIOTAG4", "DELTIOVALUE4", new gPoint(0.0, 0.0), hdistancebetwnbl, null);
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);

            // Tags 5 and 6 form the lower row at one third of the height: (6, 2.333) and (2,
            // 2.333) for blockll 8 and YPoint 7.
            figure =
            CreateAttribDef(false, "DELTIOTAG5", "DELTIOVALUE5", new gPoint(3 * (blockll / 4), YPoint / 3), hdistancebetwnbl, null);
            figure.HorJustify = AttribHorJustify;
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);

            figure =
            CreateAttribDef(false, "DELTIOTAG6", "DELTIOVALUE6", new gPoint(blockll / 4, YPoint / 3), hdistancebetwnbl, null);
            figure.HorJustify = AttribHorJustify;
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);

            // Tags 7 to 11 are all hidden, created the same way as tag 4.
            figure =
            CreateAttribDef(true, "DELTIOTAG7", "DELTIOVALUE7", new gPoint(0.0, 0.0), hdistancebetwnbl, null);
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);

            figure =
            CreateAttribDef(true, "DELTIOTAG8", "DELTIOVALUE8", new gPoint(0.0, 0.0), hdistancebetwnbl, null);
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);

            figure =
            CreateAttribDef(true, "DELTIOTAG9", "DELTIOVALUE9", new gPoint(0.0, 0.0), hdistancebetwnbl, null);
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);

            figure =
            CreateAttribDef(true, "DELTIOTAG10", "DELTIOVALUE10", new gPoint(0.0, 0.0), hdistancebetwnbl, null);
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);

            figure =
            CreateAttribDef(true, "DELTIOTAG11", "DELTIOVALUE11", new gPoint(0.0, 0.0), hdistancebetwnbl, null);
            figure.Update();

            vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);
            // Returns the shared selection; a later call to this method empties it and refills it
            // with new objects.
            return vSel;
        }


        /// <summary>
        /// Builds an unattached attribute definition with the given tag, value, height, visibility
        /// and position. A non-null layerName uses whatever FindName returns, including when no
        /// such layer exists; a null one falls back to a layer named after the tag.
        /// </summary>
        private vdAttribDef CreateAttribDef(bool invisible, string tag, string value, gPoint insertionPoint, double height, string layerName)
        {
            vdAttribDef attrib = new vdAttribDef();
            attrib.SetUnRegisterDocument(vDocument);
            attrib.setDocumentDefaults();
            attrib.Height = height;
            attrib.TagString = tag;
            attrib.ValueString = value;

            // No caller here passes a layer name, so in practice each attribute lands on a layer
            // named after its tag.
            if (layerName != null)
            {
                attrib.Layer = vDocument.Layers.FindName(layerName);
            }
            else
            {
                // Find-or-add keeps one layer per tag name even across repeated calls, instead of
                // adding a duplicate layer each time.
                vdLayer layer = vDocument.Layers.FindName(tag);
                if (layer == null)
                    layer = vDocument.Layers.Add(tag);
                attrib.Layer = layer;
            }

            // True hides the attribute; DeltaBorderBlocks passes true for tags 4 and 7 to 11.
            attrib.InVisibleMode = invisible;
            attrib.InsertionPoint = insertionPoint;
            return attrib;
        }


        /// <summary>
        /// Places two markers per chosen side, each an insert of the shared "DELTIOTHESI" block,
        /// with heights picked by maxCoreNum. side equal to the zero value of Sides or Both fills
        /// the left margin at x = 0.375; Right or Both fills the right one at blockll - 0.375.
        /// </summary>
        private vdSelection PosDeltaBorder(double blockll, int maxCoreNum, double rowHeight, double YPoint, AldaVio.Enums.Sides side)
        {
            vdInsert insert;

            // Own named selection, cleared on each call, so only the markers from the latest call
            // remain in it.
            vdSelection vSel = vDocument.Selections.FindName("DELTIOTHESEIS");
            if (vSel == null)
                vSel = vDocument.Selections.Add("DELTIOTHESEIS");

            vSel.RemoveAll();

            // The marker block is built only when the document lacks it; an existing block with
            // that name is reused as is, whatever its contents.
            vdBlock block = vDocument.Blocks.FindName("DELTIOTHESI");
            if (block == null)
            {
                block = vDocument.Blocks.Add("DELTIOTHESI");

                // Left half-circle: radius 0.125 centred at (-0.125, 0), sweeping from pi/2 to
                // 3pi/2 radians through the negative x side.
                vdArc arc = new vdArc();
                arc.SetUnRegisterDocument(vDocument);
                arc.setDocumentDefaults();
                arc.Center = new gPoint(-0.125, 0.0);
                arc.Radius = 0.125;
                arc.StartAngle = Math.PI / 2;
                arc.EndAngle = 3 * Math.PI / 2;
                arc.Thickness = 0.125;
                arc.Update();
                block.Entities.AddItem(arc);

                // Right half-circle centred at (0.125, 0), sweeping from 3pi/2 round to pi/2
                // through the positive x side.
                arc = new vdArc();
                arc.SetUnRegisterDocument(vDocument);
                arc.setDocumentDefaults();
                arc.Center = new gPoint(0.125, 0.0);
                arc.Radius = 0.125;
                arc.StartAngle = 3 * Math.PI / 2;
                arc.EndAngle = Math.PI / 2;
                arc.Thickness = 0.125;
                arc.Update();
                block.Entities.AddItem(arc);

                // Top and bottom straight edges at y = +0.125 and -0.125 join the arc ends,
                // closing a slot 0.5 wide and 0.25 tall centred on the block origin.
                vdLine vl = new vdLine();
                vl.SetUnRegisterDocument(vDocument);
                vl.setDocumentDefaults();
                vl.StartPoint = new gPoint(-0.125, 0.125);
                vl.EndPoint = new gPoint(0.125, 0.125);
                vl.Thickness = 0.125;
                vl.Update();
                block.Entities.AddItem(vl);

                vl = new vdLine();
                vl.SetUnRegisterDocument(vDocument);
                vl.setDocumentDefaults();
                vl.StartPoint = new gPoint(-0.125, -0.125);
                vl.EndPoint = new gPoint(0.125, -0.125);
                vl.Thickness = 0.125;
                vl.Update();
                block.Entities.AddItem(vl);

                // The block is finished once here; inserts below only reference it with unit
                // scale.
                block.Update();
            }

            // Core counts 1 and 2 and count 3 have fixed offsets; every other value, including
            // zero or negative, takes the rowHeight-based default.
            switch (maxCoreNum)
            {
                case 1:
                case 2:
                    // Both sides use the same y pair per case; only the x and the order of the two
                    // inserts differ.
                    if (side == 0 || side == AldaVio.Enums.Sides.Both)
                    {
                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        // Markers sit 0.25 in from top and bottom; for maxCoreNum 1, YPoint 1.75
                        // gives y = 1.5 and 0.25.
                        insert.InsertionPoint = new gPoint(0.375, YPoint - 0.25);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);

                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        // The 0.5-wide slot centred at x = 0.375 spans 0.125 to 0.625, inside the
                        // 0.75 side strip.
                        insert.InsertionPoint = new gPoint(0.375, 0.25);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);
                    }
                    if (side == AldaVio.Enums.Sides.Right || side == AldaVio.Enums.Sides.Both)
                    {
                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        insert.InsertionPoint = new gPoint(blockll - 0.375, 0.25);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);

                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        insert.InsertionPoint = new gPoint(blockll - 0.375, YPoint - 0.25);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);
                    }
                    break;

                // Three cores give YPoint 5.25, so markers at y = 1.0 and 4.25.
                case 3:
                    if (side == 0 || side == AldaVio.Enums.Sides.Both)
                    {
                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        insert.InsertionPoint = new gPoint(0.375, 1.0);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);

                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        insert.InsertionPoint = new gPoint(0.375, YPoint - 1.0);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);
                    }
                    if (side == AldaVio.Enums.Sides.Right || side == AldaVio.Enums.Sides.Both)
                    {
                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        insert.InsertionPoint = new gPoint(blockll - 0.375, YPoint - 1.0);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);

                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        insert.InsertionPoint = new gPoint(blockll - 0.375, 1.0);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);
                    }
                    break;

                // With rowHeight 1.75 and maxCoreNum 4, YPoint 7 gives markers at y = 2.0 and 5.5;
                // both offsets add 0.25 rather than one adding and one subtracting.
                default:
                    if (side == 0 || side == AldaVio.Enums.Sides.Both)
                    {
                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        insert.InsertionPoint = new gPoint(0.375, rowHeight + 0.25);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);

                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        insert.InsertionPoint = new gPoint(0.375, YPoint - rowHeight + 0.25);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);
                    }
                    if (side == AldaVio.Enums.Sides.Right || side == AldaVio.Enums.Sides.Both)
                    {
                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        insert.InsertionPoint = new gPoint(blockll - 0.375, YPoint - rowHeight + 0.25);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);

                        insert = new vdInsert();
                        insert.SetUnRegisterDocument(vDocument);
                        insert.setDocumentDefaults();
                        insert.InsertionPoint = new gPoint(blockll - 0.375, rowHeight + 0.25);
                        insert.Block = block;
                        insert.Xscale = 1.0;
                        insert.Yscale = 1.0;
                        insert.Zscale = 1.0;
                        insert.Update();
                        vSel.AddItem(insert, false, vdSelection.AddItemCheck.Nochecking);
                    }
                    break;
            }

            // Returns the shared "DELTIOTHESEIS" selection; callers copy its items before any
            // later call clears it.
            return vSel;
        }


        /// <summary>
        /// Border from an explicit height instead of a core count: one closed rectangle added
        /// directly to the model entities, plus the attribute definitions. The returned selection
        /// holds only the attributes, not the rectangle.
        /// </summary>
        public vdSelection ModelDeltaBorder(double YPoint, double blockll, double deletedblankspace, double hdistancebetwnbl)
        {
            vdPolyline plColink;

            // Shares the "DELTIOPLISIO" name with the other border methods, so calling any of them
            // clears this result.
            vdSelection vSel = vDocument.Selections.FindName("DELTIOPLISIO");
            if (vSel == null)
                vSel = vDocument.Selections.Add("DELTIOPLISIO");

            vSel.RemoveAll();

            plColink = new vdPolyline();

            plColink.SetUnRegisterDocument(vDocument);
            plColink.setDocumentDefaults();

            plColink.VertexList.Add(new gPoint(0.0, 0.0));
            plColink.VertexList.Add(new gPoint(blockll, 0.0));
            plColink.VertexList.Add(new gPoint(blockll, YPoint));
            plColink.VertexList.Add(new gPoint(0.0, YPoint));

            plColink.Flag = VdConstPlineFlag.PlFlagCLOSE;
            plColink.Thickness = 0.125;
            plColink.Thickness = -deletedblankspace;

            // Added to the model before Update, whereas the selection-based methods only add their
            // frames to a selection.
            vDocument.Model.Entities.AddItem(plColink);

            plColink.Update();
            plColink.Invalidate();

            // No position markers are produced here; only DeltaBorderBlocks output goes into the
            // selection.
            foreach (vdFigure figure in DeltaBorderBlocks(blockll, YPoint, hdistancebetwnbl))
            {
                vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);
            }
            return vSel;
        }


        /// <summary>
        /// Same as PlusHeightDeltaBorder except that the margin and markers are on the left only.
        /// </summary>
        public vdSelection PlusHeightDeltaBorderLeftMargin(int maxCoreNum, double deletedblankspace, double hdistancebetwnbl, double blockll)
        {
            vdPolyline plColink;
            vdSelection vSel = null;
            double YPoint = maxCoreNum * 1.75;

            vSel = vDocument.Selections.FindName("DELTIOPLISIO");
            if (vSel == null)
                vSel = vDocument.Selections.Add("DELTIOPLISIO");

            vSel.RemoveAll();

            plColink = new vdPolyline();

            plColink.SetUnRegisterDocument(vDocument);
            plColink.setDocumentDefaults();

            plColink.VertexList.Add(new gPoint(0.0, 0.0));
            plColink.VertexList.Add(new gPoint(blockll, 0.0));
            plColink.VertexList.Add(new gPoint(blockll, YPoint));
            plColink.VertexList.Add(new gPoint(0.0, YPoint));

            plColink.Flag = VdConstPlineFlag.PlFlagCLOSE;
            plColink.Thickness = 0.125;

            plColink.Update();
            plColink.Invalidate();

            vSel.AddItem(plColink, false, vdSelection.AddItemCheck.Nochecking);

            plColink = new vdPolyline();

            plColink.SetUnRegisterDocument(vDocument);
            plColink.setDocumentDefaults();

            // Inner rectangle starts at x = 0.75 but stops 0.125 short of the right edge, so only
            // the left strip is wide enough for markers.
            plColink.VertexList.Add(new gPoint(0.75, 0.125));
            plColink.VertexList.Add(new gPoint(blockll - 0.125, 0.125));
            plColink.VertexList.Add(new gPoint(blockll - 0.125, YPoint - 0.125));
            plColink.VertexList.Add(new gPoint(0.75, YPoint - 0.125));

            plColink.Flag = VdConstPlineFlag.PlFlagCLOSE;
            plColink.Thickness = -deletedblankspace;

            plColink.Update();
            plColink.Invalidate();

            vSel.AddItem(plColink, false, vdSelection.AddItemCheck.Nochecking);

            // Passing Left means only the zero-value or Both branch in PosDeltaBorder can match
            // for the left markers; no right-side markers are made.
            foreach (vdFigure figure in PosDeltaBorder(blockll, maxCoreNum, 1.75, YPoint, AldaVio.Enums.Sides.Left))
            {
                vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);
            }

            foreach (vdFigure figure in DeltaBorderBlocks(blockll, YPoint, hdistancebetwnbl))
            {
                vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);
            }
            return vSel;
        }


        /// <summary>
        /// Mirror of the left-margin variant: wide strip and markers on the right only.
        /// </summary>
        public vdSelection PlusHeightDeltaBorderRightMargin(int maxCoreNum, double deletedblankspace, double hdistancebetwnbl, double blockll)
        {
            vdPolyline plColink;
            vdSelection vSel = null;
            double YPoint = maxCoreNum * 1.75;

            vSel = vDocument.Selections.FindName("DELTIOPLISIO");
            if (vSel == null)
                vSel = vDocument.Selections.Add("DELTIOPLISIO");

            vSel.RemoveAll();

            plColink = new vdPolyline();

            plColink.SetUnRegisterDocument(vDocument);
            plColink.setDocumentDefaults();

            plColink.VertexList.Add(new gPoint(0.0, 0.0));
            plColink.VertexList.Add(new gPoint(blockll, 0.0));
            plColink.VertexList.Add(new gPoint(blockll, YPoint));
            plColink.VertexList.Add(new gPoint(0.0, YPoint));

            plColink.Flag = VdConstPlineFlag.PlFlagCLOSE;
            plColink.Thickness = 0.125;

            plColink.Update();
            plColink.Invalidate();

            vSel.AddItem(plColink, false, vdSelection.AddItemCheck.Nochecking);

            plColink = new vdPolyline();

            plColink.SetUnRegisterDocument(vDocument);
            plColink.setDocumentDefaults();

            // Inner rectangle runs from x = 0.125 to blockll - 0.75, leaving the 0.75 strip on the
            // right where markers sit at blockll - 0.375.
            plColink.VertexList.Add(new gPoint(0.125, 0.125));
            plColink.VertexList.Add(new gPoint(blockll - 0.75, 0.125));
            plColink.VertexList.Add(new gPoint(blockll - 0.75, YPoint - 0.125));
            plColink.VertexList.Add(new gPoint(0.125, YPoint - 0.125));

            plColink.Flag = VdConstPlineFlag.PlFlagCLOSE;
            plColink.Thickness = -deletedblankspace;

            plColink.Update();
            plColink.Invalidate();

            vSel.AddItem(plColink, false, vdSelection.AddItemCheck.Nochecking);

            // With Right, only the right-side branch in PosDeltaBorder adds markers.
            foreach (vdFigure figure in PosDeltaBorder(blockll, maxCoreNum, 1.75, YPoint, AldaVio.Enums.Sides.Right))
            {
                vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);
            }

            foreach (vdFigure figure in DeltaBorderBlocks(blockll, YPoint, hdistancebetwnbl))
            {
                vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);
            }
            return vSel;
        }


        /// <summary>
        /// Open-top variant: the frame polylines go into the model entities, while the returned
        /// selection holds only markers on both sides and the attribute definitions. Note the
        /// parameter order differs from the other core-count methods, with blockll second.
        /// </summary>
        public vdSelection PlusHeightOpenDeltaBorder(int maxCoreNum, double blockll, double deletedblankspace, double hdistancebetwnbl)
        {
            vdPolyline plColink;

            vdSelection vSel = vDocument.Selections.FindName("DELTIOPLISIO");
            if (vSel == null)
                vSel = vDocument.Selections.Add("DELTIOPLISIO");

            vSel.RemoveAll();

            // Height comes from the core count as elsewhere: 1.75 per core.
            double YPoint = maxCoreNum * 1.75;

            plColink = new vdPolyline();

            plColink.SetUnRegisterDocument(vDocument);
            plColink.setDocumentDefaults();

            // Eight vertices trace a U: full outer width along the bottom, then down the inside of
            // the right strip to y = 0.125, across, and up the inside of the left strip, leaving
            // the top open between x = 0.75 and blockll - 0.75.
            plColink.VertexList.Add(new gPoint(0.0, 0.0));
            plColink.VertexList.Add(new gPoint(blockll, 0.0));
            plColink.VertexList.Add(new gPoint(blockll, YPoint));
            plColink.VertexList.Add(new gPoint(blockll - 0.75, YPoint));
            plColink.VertexList.Add(new gPoint(blockll - 0.75, 0.125));
            plColink.VertexList.Add(new gPoint(0.75, 0.125));
            plColink.VertexList.Add(new gPoint(0.75, YPoint));
            plColink.VertexList.Add(new gPoint(0.0, YPoint));

            plColink.Flag = VdConstPlineFlag.PlFlagCLOSE;
            plColink.Thickness = 0.125;

            vDocument.Model.Entities.AddItem(plColink);

            plColink.Update();
            plColink.Invalidate();

            // Second polyline retraces the inner edge of the U and, having no closed flag, stays
            // open across the top.
            plColink = new vdPolyline();

            plColink.SetUnRegisterDocument(vDocument);
            plColink.setDocumentDefaults();

            plColink.VertexList.Add(new gPoint(0.75, YPoint));
            plColink.VertexList.Add(new gPoint(0.75, 0.125));
            plColink.VertexList.Add(new gPoint(blockll - 0.75, 0.125));
            plColink.VertexList.Add(new gPoint(blockll - 0.75, YPoint));

            plColink.Thickness = -deletedblankspace;

            // Like the outer U, it goes straight into the model entities, so it is not part of the
            // returned selection.
            vDocument.Model.Entities.AddItem(plColink);

            plColink.Update();
            plColink.Invalidate();

            // Markers on both sides sit in the 0.75 strips that the U shape leaves solid.
            foreach (vdFigure figure in PosDeltaBorder(blockll, maxCoreNum, 1.75, YPoint, AldaVio.Enums.Sides.Both))
            {
                vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);
            }

            foreach (vdFigure figure in DeltaBorderBlocks(blockll, YPoint, hdistancebetwnbl))
            {
                vSel.AddItem(figure, false, vdSelection.AddItemCheck.Nochecking);
            }
            return vSel;
        }

    }
}
