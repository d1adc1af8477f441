/*
 * Builds a VectorDraw block for one piece of equipment and inserts it into the open document, all
 * inside one undo group. CreateBlockInDrawing first searches for an unused block name made from
 * the manufacturer and equipment names. It then takes one of several routes: a mechanical route (a
 * block built from dimensions, or an external DWG), a custom shape, one of four stock outlines
 * with input and output pins, or a mappable terminal. Label attributes such as system name,
 * location and manufacturer are filled in where the shape already has them and added where it does
 * not, before the block is inserted at a picked or given point. The inserted entity then gets
 * equipment-ID extended data and a tooltip, and the drawing is regenerated. The method shares
 * class state with its partner files: the VD document, bodyHeight, InputCount and OutputCount, and
 * the pin helpers AddInputPin and BuildTerminal.
 */
using System;
using System.Collections.Generic;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using AldaVio;
using System.Windows.Forms;
using AldaVio.ProjectFile;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Constants;
using System.Text.RegularExpressions;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;
using AldaVio.CommonPaths;

namespace AldaVio
{
    public partial class CreateBlock : ICreateBlock
    {
        /// <summary>
        /// This routine create an equipment block based on its number of inputs,outputs,pinspacing, bodywidth.
        /// It goes into the WCXD of the block inserted putting the property of equipment(equipmentId,equipName,eqipDescription,inputs,outputs,manufacturer) and the connector inserted
        /// </summary>        
        /// <param name="InputsCol"></param>
        /// <param name="OutputsCol"></param>
        /// <param name="UseDefaultBlockNames"></param>
        /// <param name="sBlockName"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public vdInsert CreateBlockInDrawing(bool UseDefaultBlockNames, gPoint AtPt, string sBlockName, bool Silent, DisplayPropertyInfo pi, Systems SysInfo, Equipment equip, List<Inputs> InputsCol, List<Outputs> OutputsCol, Manufacturers man)
        {
            // Returns the inserted vdInsert only when the insert step succeeds and the last drawn
            // entity is an insert of the new block; every jump to AssignData and the mechanical
            // return give null. VD, pi and SysInfo are checked here. man and equip are read at
            // once for their names, so they and those names must also be non-null.
            if (VD == null) throw new NullReferenceException("Document object (VD) for the CreateBlock causes NullReferenceException. Check whether VD was not set or already disposed prematurely.");
            if (pi == null) throw new NullReferenceException("Property bag (Display) for the CreateBlock causes NullReferenceException. Check whether PI object for the Display property was not set correctly in parent function.");
            if (SysInfo == null) throw new NullReferenceException("Property bag (Systems) for the CreateBlock causes NullReferenceException. Check whether SysInfo object for the Systems property was not set correctly in parent function.");

            // pi goes through CleanupDescriptorLoc before any other use; GetDescriptorPoint later
            // receives the same pi when it places labels.
            CleanupDescriptorLoc(pi);

            string value = "";
            int i;
            vdInsert blk = null;
            int AddBlock = -1;
            vdSelection pVsel2 = new vdSelection();
            // The document's selection set named "SELECT" replaces the fresh one. This one set is
            // emptied before each stock shape, holds what CreateBlockShape puts in it for mappable
            // terminals, and at the end holds the inserted block for tagging.
            pVsel2 = VD.Selections.Add("SELECT");

            // For ConceptLowDetail both pin lists are replaced by what KontrolleriYap returns; all
            // later counts and pin loops use the replaced lists.
            if (pi.CreationMode == CreationModes.ConceptLowDetail)
            {
                InputsCol = KontrolleriYap(InputsCol);
                OutputsCol = KontrolleriYap(OutputsCol);
            }

            // Opens an undo group; every path through the method, including the early gotos, must
            // reach the closing StoreUndoGroup(false) under Cleanup to keep the group balanced.
            // The return null in the mechanical branch closes the group itself before returning.
            VD.UndoHistory.StoreUndoGroup(true, "Create block");            
            double Lscale;
            vdBlock pBlock = new vdBlock();

            string Name;
            string Mname;
            string Ename;
            vdLayer Lu= new vdLayer();
            vdLayer Lu1 = new vdLayer();
            vdLayer Lu2 = new vdLayer();

            // Lscale keeps the label text height. Only the alias label uses it; the other labels
            // read pi.TextHeight directly, which is the same value.
            Lscale = pi.TextHeight;

            vdDocument pVdDoc;

            vdBlocks mblocks = VD.Blocks;
            pVdDoc = VD;

            int counter = 0;
            // Block names join up to the first eight characters of each name with a numeric
            // suffix; for example, manufacturer "Loudspeakers" and equipment "Amp" give
            // "Loudspea_Amp_0".
            Mname = man.ManufacturerName.Substring(0, man.ManufacturerName.Length <= 8 ? man.ManufacturerName.Length : 8);
            Ename = equip.EquipmentName.Substring(0, equip.EquipmentName.Length <= 8 ? equip.EquipmentName.Length : 8);
            Name = Mname + "_" + Ename + "_" + counter;

            // Searches for an unused name. The loop stops as soon as FindName returns null,
            // leaving pBlock null and Name free, or once counter reaches 9999.
            do
            {
                pBlock = pVdDoc.Blocks.FindName(Name);
                if (pBlock == null)
                {
                    break;
                }
                // Reads the numeric suffix of the taken name by trying a four-, three-, two- and
                // then one-digit tail. For "Loudspea_Ctrl_12" the last five and last four
                // characters do not match, "_12" does, so value becomes "12".
                if (Regex.IsMatch(Name.Substring(Name.Length - 5), "_[0-9][0-9][0-9][0-9]$")) value = Name.Substring(Name.Length - 4).ToString();

                else if (Regex.IsMatch(Name.Substring(Name.Length - 4), "_[0-9][0-9][0-9]$")) value = Name.Substring(Name.Length - 3).ToString();

                else if (Regex.IsMatch(Name.Substring(Name.Length - 3), "_[0-9][0-9]$")) value = Name.Substring(Name.Length - 2).ToString();

                else if (Regex.IsMatch(Name.Substring(Name.Length - 2), "_[0-9]$")) value = Name.Substring(Name.Length - 1).ToString();

                // The next candidate is the parsed suffix plus one, so a taken "_12" gives a Name
                // ending in "_13". counter is bumped again only for the 9999 loop limit, because
                // the next Name is built from the parsed suffix, not from counter.
                counter = Int16.Parse(value) + 1;
                Name = Mname + "_" + Ename + "_" + counter;

                counter = counter + 1;

            } while (counter < 9999);

            // InputCount and OutputCount are class members that are only added to here, counting
            // selected pins; the triangle shape later reads OutputCount for its output bar.
            foreach (Inputs o in InputsCol)
                if (o.IsSelected) InputCount++;

            foreach (Outputs o in OutputsCol)
                if (o.IsSelected) OutputCount++;

            // Mechanical front elevation leaves the method here unless CreateEquipmentBlock
            // returned a block. A non-null pBlock jumps to the label stage; otherwise the undo
            // group is closed and null is returned. DWG insertion through CreateMechBlockInDWG
            // leaves pBlock as it was after the name search.
            if (pi.CreationMode == AldaVio.CreationModes.MechanicalFrontElevation)
            {
                switch (pi.MechanicalViewRule)
                {
                    case MechanicalViewRules.CreateFromDimensions:
                        {
                            // If CreateEquipmentBlock yields nothing, control skips labels and
                            // insertion and goes to AssignData. That stage tags whatever is in the
                            // "SELECT" set and then closes the undo group, and the method returns
                            // null.
                            pBlock = CreateEquipmentBlock(pi, equip, Lscale, pVdDoc, pBlock, Name);
                            if (pBlock == null) goto AssignData;
                            break;
                        }
                    case MechanicalViewRules.CreateFromDimensionIfNotFound:
                        {
                            // An equipment BlockRef, when set, is resolved through the support
                            // path and overwrites pi.BlockReferecePath. With a path the DWG is
                            // inserted directly, and the switch ends whether or not that
                            // succeeded; without a path the block is built from dimensions.
                            if (!string.IsNullOrEmpty(equip.BlockRef)) pi.BlockReferecePath = Paths.GetFullPathFromSupportPath(equip.BlockRef);
                            if (!string.IsNullOrEmpty(pi.BlockReferecePath))
                            {
                                if (!CreateMechBlockInDWG(pi.BlockReferecePath, AtPt, true, pi, SysInfo, equip))
                                {
                                    break;
                                }
                            }
                            else pBlock = CreateEquipmentBlock(pi, equip, Lscale, pVdDoc, pBlock, Name);
                            break;
                        }
                    case MechanicalViewRules.ShowDwginPath:
                        {
                            // Nothing happens unless the equipment names a BlockRef. An empty
                            // resolved path puts a translated hint in PreviewMessage instead of
                            // inserting.
                            if (!string.IsNullOrEmpty(equip.BlockRef))
                            {
                                pi.BlockReferecePath = Paths.GetFullPathFromSupportPath(equip.BlockRef);
                                if (!string.IsNullOrEmpty(pi.BlockReferecePath))
                                {
                                    CreateMechBlockInDWG(pi.BlockReferecePath, AtPt, true, pi, SysInfo, equip);
                                }
                                else PreviewMessage = AldaVio.Translation.xlate.TR("No block reference found. Please select another mechanical view  rule.");
                            }
                            break;
                        }
                }
                if (pBlock != null) goto CreateAttdef;
                VD.UndoHistory.StoreUndoGroup(false, "Create block");
                return null;
            }
     

            // The name the search found free is taken now. All stock and custom geometry below
            // goes into this block definition, drawn around a local origin at (0, 0).
            pBlock = pVdDoc.Blocks.Add(Name);

            double startX = 0;
            int startY = 0;
            double pinSpacing = pi.PinSpacing;
            // Body width is rounded to an integer through Convert.ToInt32, which rounds halves to
            // even, so 2.5 becomes 2 and 3.5 becomes 4.
            double bodyWidth = System.Convert.ToInt32(pi.BodyWidth);

            // Selected pins are counted again in locals, so the pin helpers receive counts for
            // this call only.
            int selectedInputs = 0;
            int selectedOutputs = 0;
            foreach (Inputs o in InputsCol)
                if (o.IsSelected) selectedInputs++;
            foreach (Outputs o in OutputsCol)
                if (o.IsSelected) selectedOutputs++;
            int inputPins = selectedInputs;
            int outputPins = selectedOutputs;
            int inputRows;
            int outputRows;
            // With a pin spacing of exactly 1, each side gets one extra row: three selected inputs
            // give four input rows. Any other spacing uses the pin count as the row count.
            if (pinSpacing == 1)
            {
                inputRows = inputPins + System.Convert.ToInt32(pinSpacing);
                outputRows = outputPins + System.Convert.ToInt32(pinSpacing);
            }
            else
            {
                inputRows = inputPins;
                outputRows = outputPins;
            }

            // A custom shape that InsertCustomShape reports as inserted skips all stock outlines
            // and goes to the labels. If it reports failure, control falls through to the
            // stock-shape tests, and if none of them matches, the block reaches the labels with
            // whatever it holds.
            if (pi.ShapeMode == ShapeModes.CustomShape && pi.ShapePath != "")
            {
                if (InsertCustomShape(pBlock, pi, equip, SysInfo)) goto CreateAttdef;
            }
            if (pi.ShapeMode == ShapeModes.StockShape && pi.StockShapeNumber == 0)
            {
                pVsel2.RemoveAll();

                #region Structure of fills and outlines
                vdPolyline pline = new vdPolyline();
                int Add_addInputIndex = 0;

                // Stock shape 0 is a padded rectangle. bodyHeight is a class member shared with
                // the pin helpers, and the side with more rows sets it. When outputs have more
                // rows, or the sides are equal, half a pin spacing is taken off. Example: four
                // rows on each side, spacing 1 and padding 0.5 give 4 + 1 - 0.5 = 4.5.
                if (inputRows > outputRows)
                {
                    bodyHeight = System.Convert.ToSingle(inputRows * pinSpacing + pi.VerticalPadding * 2);
                }
                else if (inputRows < outputRows)
                {
                    bodyHeight = System.Convert.ToSingle(outputRows * pinSpacing + pi.VerticalPadding * 2);
                    bodyHeight = System.Convert.ToSingle(outputRows * pinSpacing + pi.VerticalPadding * 2 - pinSpacing / 2);
                }
                else if (inputRows == outputRows)
                {
                    bodyHeight = System.Convert.ToSingle(outputRows * pinSpacing + pi.VerticalPadding * 2 - pinSpacing / 2);
                }

                pline = new vdPolyline();
                // The polyline gets the document through SetUnRegisterDocument and takes document
                // defaults before it is added to the block; the other stock outlines and the
                // triangle's bar do the same.
                pline.SetUnRegisterDocument(VD);
                pline.setDocumentDefaults();

                // Nine vertices trace the outline counterclockwise from the origin, with a
                // midpoint on each side so that each side is two segments: 0 bottom-left, 1 bottom
                // middle, 2 bottom-right, 3 right middle, 4 top-right, 5 top middle, 6 top-left, 7
                // left middle, 8 back at the start. The midpoint formulas halve startX +
                // bodyWidth, which is the true middle only because startX and startY are 0 here.
                Vertexes basePolar = new Vertexes();
                basePolar.Add(new gPoint(startX, startY ));
                basePolar.Add(new gPoint((startX + bodyWidth) / 2, startY ));
                basePolar.Add(new gPoint(startX + bodyWidth, startY ));
                basePolar.Add(new gPoint(startX + bodyWidth, (startY + bodyHeight) / 2 ));
                basePolar.Add(new gPoint(startX + bodyWidth, startY + bodyHeight ));
                basePolar.Add(new gPoint((startX + bodyWidth) / 2, startY + bodyHeight ));
                basePolar.Add(new gPoint(startX, startY + bodyHeight ));
                basePolar.Add(new gPoint(startX, (startY + bodyHeight) / 2 ));
                basePolar.Add(new gPoint(startX, startY ));

                pline.VertexList = basePolar;
                pBlock.Entities.AddItem(pline);
                pline.PenWidth = pi.BodyPenWidth;
                pline.PenColor = pi.BodyColor;
                // A tear bends one side into an S. A bulge on a vertex arcs the segment to the
                // next vertex, so opposite bulges on the two halves of a side curve them in
                // opposite directions. Top uses vertices 4 and 5, left 6 and 7, right 2 and 3,
                // bottom 0 and 1, matching the vertex order above.
                if (pi.TearTop)
                {
                    pline.VertexList[4].Bulge = -pi.TopBulgeFactor;
                    pline.VertexList[5].Bulge = pi.TopBulgeFactor;
                }
                if (pi.TearLeftSide)
                {
                    pline.VertexList[6].Bulge = -pi.LeftBulgeFactor;
                    pline.VertexList[7].Bulge = pi.LeftBulgeFactor;
                }
                if (pi.TearRightSide)
                {
                    pline.VertexList[2].Bulge = -pi.RightBulgeFactor;
                    pline.VertexList[3].Bulge = pi.RightBulgeFactor;
                }
                if (pi.TearBottom)
                {
                    pline.VertexList[0].Bulge = -pi.BottomBulgeFactor;
                    pline.VertexList[1].Bulge = pi.BottomBulgeFactor;
                }

                pline.PenColor = pi.BodyColor;
                pline.Update();
                pline.Invalidate();
                #endregion Structure of fills and outlines
                #region Code to create input pins
                vdAttribDef pVTag = new vdAttribDef();
                vdAttribDef pVprompt = new vdAttribDef();
                vdLine line = new vdLine();

                // AddBlock is a one-based running index of selected inputs passed to AddInputPin,
                // while ind is the zero-based position among selected inputs; both advance only
                // for selected pins. Three selected inputs out of five call AddInputPin with index
                // pairs (1,0), (2,1) and (3,2).
                AddBlock = 1;
                int ind = -1;

                if (InputsCol != null)
                {
                    foreach (Inputs o in InputsCol)
                    {
                        if (o.IsSelected)
                        {
                            ind++;
                            AddInputPin(startX, startY, bodyHeight, o, pBlock, AddBlock, ind, pline, pi, inputPins);
                            AddBlock++;
                        }
                    }
                }
                pVTag = new vdAttribDef();
                pVprompt = new vdAttribDef();
                line = new vdLine();
                pVprompt = new vdAttribDef();
                // Outputs use their own one-based index, Add_addInputIndex, and ind restarts at -1
                // so the first selected output is at position 0.
                Add_addInputIndex = 1;
                #endregion Code to create input pins

                ind = -1;
                if (OutputsCol != null)
                {
                    foreach (Outputs o in OutputsCol)
                    {

                        if (o.IsSelected)
                        {
                            ind++;
                            // BuildTerminal receives startX by reference, so it may move startX
                            // from one output to the next; the inputs for this shape are already
                            // built by then.
                            BuildTerminal(ref startX, startY, bodyHeight, o, pBlock, Add_addInputIndex, ind, pline, pi, outputPins);
                            Add_addInputIndex++;
                        }

                    }
                }
            }
            else if (pi.ShapeMode == ShapeModes.StockShape && pi.StockShapeNumber == 1)
            {
                #region Structure of fills and outlines
                // Stock shape 1 is a triangle pointing right. Its rows come from the full list
                // sizes plus pinSpacing, not from the selected counts: five inputs and spacing 1
                // give six rows and a body height of 6 * 1 + 1 = 7.
                int addOutputIndex = 1;
                pVsel2.RemoveAll();
                vdPolyline pline1 = new vdPolyline();
                pline1.SetUnRegisterDocument(VD);
                pline1.setDocumentDefaults();
                inputRows = System.Convert.ToInt32(InputsCol.Count + pinSpacing);
                outputRows = System.Convert.ToInt32(OutputsCol.Count + pinSpacing);
                bodyHeight = System.Convert.ToSingle(inputRows * pinSpacing + pinSpacing);
                // Four vertices: base-left, the apex at the right middle, top-left, and back to
                // the start.
                Vertexes basePolar1 = new Vertexes();
                basePolar1.Add(new gPoint(startX, startY));
                basePolar1.Add(new gPoint(startX + bodyWidth, startY + bodyHeight / 2));
                basePolar1.Add(new gPoint(startX, startY + bodyHeight));
                basePolar1.Add(new gPoint(startX, startY));
                
                pline1.VertexList = basePolar1;
                pBlock.Entities.AddItem(pline1);
                pline1.PenColor = pi.BodyColor;
                pline1.PenWidth = pi.BodyPenWidth;
                pline1.Update();
                pline1.Invalidate();

                #region Creation of tails dots in case of triangle shape
                // A vertical bar at the apex gives the outputs something to attach to, and
                // BuildTerminal gets this line rather than the triangle. Because 1 * pinSpacing
                // binds first, the bar reaches (OutputCount - pinSpacing) / 2 above and below the
                // middle: OutputCount 3 and spacing 1 give a bar from middle + 1 to middle - 1.
                vdLine lineLeft = new vdLine();
                lineLeft.SetUnRegisterDocument(VD);
                lineLeft.setDocumentDefaults();
                lineLeft.StartPoint = new gPoint((startX + bodyWidth), ((startY + bodyHeight) / 2) + ((OutputCount - 1 * pinSpacing) / 2));
                lineLeft.EndPoint = new gPoint((startX + bodyWidth), ((startY + bodyHeight) / 2) - ((OutputCount - 1 * pinSpacing) / 2));
                pBlock.Entities.AddItem(lineLeft);
                lineLeft.Invalidate();
                #endregion
                
                // In this shape outputs are built before inputs; ind and ind1 keep separate
                // zero-based positions for outputs and inputs.
                int ind = -1;
                int ind1 = -1;
                if (OutputsCol != null)
                {
                    foreach (Outputs o in OutputsCol)
                    {
                        if (o.IsSelected)
                        {
                            ind++;
                            BuildTerminal(ref startX, startY, bodyHeight, o, pBlock, addOutputIndex, ind, lineLeft, pi, outputPins);
                            addOutputIndex++;
                        }
                    }
                }
                #region Code to create input pins
                int addInputIndex = 1;
                // startX goes back to 0 because BuildTerminal took it by reference during the
                // outputs, and the inputs must start from the left edge.
                startX = 0;
                if (InputsCol != null)
                {
                    foreach (Inputs o in InputsCol)
                    {
                        if (o.IsSelected)
                        {
                            ind1++;
                            AddInputPin(startX, startY, bodyHeight, o, pBlock, addInputIndex, ind1, pline1, pi, inputPins);
                            addInputIndex++;
                        }
                    }
                }
                #endregion Code to create input pins
                #endregion Structure of fills and outlines over
            }
            else if (pi.ShapeMode == ShapeModes.StockShape && pi.StockShapeNumber == 2)
            {
                // Stock shape 2 is a rectangle whose height comes from the larger row count plus
                // padding on both sides, with no half-spacing reduction.
                pVsel2.RemoveAll();
                if (inputRows > outputRows)
                {
                    bodyHeight = System.Convert.ToSingle(inputRows * pinSpacing + pi.VerticalPadding * 2);
                }
                else if (inputRows < outputRows)
                {
                    bodyHeight = System.Convert.ToSingle(outputRows * pinSpacing + pi.VerticalPadding * 2);
                }
                else if (inputRows == outputRows)
                {
                    bodyHeight = System.Convert.ToSingle(outputRows * pinSpacing + pi.VerticalPadding * 2);
                }

                vdPolyline pline3 = new vdPolyline();
                pline3.SetUnRegisterDocument(VD);
                pline3.setDocumentDefaults();
                Vertexes basePolar3 = new Vertexes();
                basePolar3.Add(new gPoint(startX, startY));
                basePolar3.Add(new gPoint(startX + bodyWidth, startY));
                basePolar3.Add(new gPoint(startX + bodyWidth, startY + bodyHeight));
                basePolar3.Add(new gPoint(startX, startY + bodyHeight));
                basePolar3.Add(new gPoint(startX, startY));
                pline3.VertexList = basePolar3;
                pBlock.Entities.AddItem(pline3);
                pline3.PenWidth = pi.BodyPenWidth;

                // Vertex 3 starts the left edge (top to bottom) and vertex 1 starts the right edge
                // (bottom to top), so these bulges bow the two sides.
                pline3.VertexList[3].Bulge = pi.LeftBulgeFactor;
                pline3.VertexList[1].Bulge = pi.RightBulgeFactor;

                pline3.PenColor = pi.BodyColor;
                pline3.Update();
                pline3.Invalidate();

                // The first output index is 1 when an input list is given, and 0 when InputsCol is
                // null.
                int addInputIndex = 1;
                int addOutputIndex = 0;
                int ind3 = -1;
                if (InputsCol != null)
                {
                    foreach (Inputs o in InputsCol)
                    {
                        if (o.IsSelected)
                        {
                            ind3++;
                            AddInputPin(startX, startY, bodyHeight, o, pBlock, addInputIndex, ind3, pline3, pi, inputPins);
                            addInputIndex++;
                        }
                    }
                    addOutputIndex = 1;
                }
                
                int ind4 = -1;
                if (OutputsCol != null)
                {
                    foreach (Outputs o in OutputsCol)
                    {

                        if (o.IsSelected)
                        {
                            ind4++;
                            BuildTerminal(ref startX, startY, bodyHeight, o, pBlock, addOutputIndex, ind4, pline3, pi, outputPins);
                            addOutputIndex++;
                        }
                    }
                }
            }
            else if (pi.ShapeMode == ShapeModes.StockShape && pi.StockShapeNumber == 3)
            {
                // Stock shape 3 has six corners: the right side points out to a tip at 1.25 times
                // bodyWidth, and the left side notches in to 0.25 times bodyWidth, both at half
                // height. Example: width 4 and height 6 put the tip at (5, 3) and the notch at (1,
                // 3).
                pVsel2.RemoveAll();
                if (inputRows > outputRows)
                {
                    bodyHeight = System.Convert.ToSingle(inputRows * pinSpacing + pi.VerticalPadding * 2);
                }
                else if (inputRows < outputRows)
                {
                    bodyHeight = System.Convert.ToSingle(outputRows * pinSpacing + pi.VerticalPadding * 2);
                }
                else if (inputRows == outputRows)
                {
                    bodyHeight = System.Convert.ToSingle(outputRows * pinSpacing + pi.VerticalPadding * 2);
                }

                vdPolyline pline4 = new vdPolyline();
                pline4.SetUnRegisterDocument(VD);
                pline4.setDocumentDefaults();
                Vertexes basePolar3 = new Vertexes();
                basePolar3.Add(new gPoint(startX, startY));
                basePolar3.Add(new gPoint(startX + bodyWidth, startY));
                basePolar3.Add(new gPoint(startX + bodyWidth + (bodyWidth * 0.25), startY + (bodyHeight / 2)));
                basePolar3.Add(new gPoint(startX + bodyWidth, startY + bodyHeight));
                basePolar3.Add(new gPoint(startX, startY + bodyHeight));
                basePolar3.Add(new gPoint(startX + (bodyWidth * 0.25), startY + (bodyHeight / 2)));
                basePolar3.Add(new gPoint(startX, startY));
                pline4.VertexList = basePolar3;
                pBlock.Entities.AddItem(pline4);
                pline4.PenWidth = pi.BodyPenWidth;

                // Both segments on each side share the same negative bulge: vertices 4 and 5 curve
                // the segments into and out of the left notch, and 1 and 2 the segments to and
                // from the right tip.
                pline4.VertexList[5].Bulge = -pi.LeftBulgeFactor;
                pline4.VertexList[4].Bulge = -pi.LeftBulgeFactor;
                pline4.VertexList[1].Bulge = -pi.RightBulgeFactor;
                pline4.VertexList[2].Bulge = -pi.RightBulgeFactor;
                pline4.PenColor = pi.BodyColor;
                pline4.Update();
                pline4.Invalidate();

                int addInputIndex = 1;
                int addOutputIndex = 0;
                int ind5 = -1;
                // Vertical centring of pins is switched off for this shape while property-change
                // events are frozen, so the temporary change raises no events. The saved setting
                // and the events are put back after the output loop. The pin helpers here get the
                // whole list sizes rather than the selected counts.
                bool centerPins = pi.VerticallyCenterPins;
                pi.FreezePropertyChangedEvent(true);
                pi.VerticallyCenterPins = false;
                if (InputsCol != null)
                {
                    foreach (Inputs o in InputsCol)
                    {
                        if (o.IsSelected)
                        {
                            ind5++;
                            AddInputPin(startX, startY, bodyHeight, o, pBlock, addInputIndex, ind5, pline4, pi, InputsCol.Count);
                            addInputIndex++;
                        }
                    }
                    addOutputIndex = 1;
                }

                int ind6 = -1;
                if (OutputsCol != null)
                {
                    foreach (Outputs o in OutputsCol)
                    {

                        if (o.IsSelected)
                        {
                            ind6++;
                            BuildTerminal(ref startX, startY, bodyHeight, o, pBlock, addOutputIndex, ind6, pline4, pi, OutputsCol.Count);
                            addOutputIndex++;
                        }
                    }
                    pi.VerticallyCenterPins = centerPins;
                    pi.FreezePropertyChangedEvent(false);
                }
            }
            else
            {
                // A mappable terminal first asks for system names through frmAssignSysNames, but
                // only outside the property editor; only an OK replaces SysInfo with the form's
                // system. CreateBlockShape then builds the shape with pVsel2, and the label and
                // insert stages are skipped.
                if (pi.ShapeMode == ShapeModes.MappableTerminal)
                {
                    pVsel2.RemoveAll();
                    if (!string.Equals(VD.ActionControl.Name, "vdpropertyeditor", StringComparison.CurrentCultureIgnoreCase))
                    {
                        frmAssignSysNames frm = new frmAssignSysNames(Workspace1);
                        SysInfo.Manufacturer = equip.UpToManufacturersByFKManufacturer.ManufacturerName;
                        SysInfo.EquipmentName = equip.EquipmentName;
                        frm.InitNew(equip, SysInfo);
                        frm.FormMode = frmAssignSysNames.FormModes.NewWithBlock;
                        frm.ShowAddManyButton = false;
                        if (frm.ShowDialog() == DialogResult.OK)
                            SysInfo = frm.SystemToWorkWith;
                    }
                    CreateBlockShape(pVsel2, equip, InputsCol, OutputsCol, pi, SysInfo);
                    VD.SnapMode = true;
                    if (string.Equals(VD.ActionControl.Name, "vdpropertyeditor", StringComparison.CurrentCultureIgnoreCase))
                    {
                        goto AssignData;
                    }
                    // Outside the property editor the user moves the selection, with (0, 0) as the
                    // base point, before it is tagged at AssignData.
                    VD.CommandAction.CmdMove(pVsel2, new gPoint(0, 0), null);
                    goto AssignData;
                }
                else if (pi.CreationMode == CreationModes.MechanicalFrontElevation)
                {
                    CreateMechBlockInDWG(pi.BlockReferecePath, AtPt, true, pi, SysInfo, equip);
                    goto AssignData;
                }
            }

        // Label stage, reached by falling through from the shape code or by the jumps from a
        // custom shape or a dimension-built mechanical block.
        CreateAttdef:


            vdAttribDef pVTagName = new vdAttribDef();
            vdAttribDef pVUsrLbl = new vdAttribDef();
            vdAttribDef mVTag = new vdAttribDef();

            vdAttribDef mVusernLbl = new vdAttribDef();

            vdAttribDef mVUsrLbl = new vdAttribDef();
            VdConstVerJust VJUsed = (VdConstVerJust)100;
           
            // The block gets its picture or DWG icon (by ImageDisplayMode) before the labels.
            BlkGetirHazirla(pBlock, pi, equip);


            bool sysFound = false;
            bool eqFound = false;
            bool manFound = false;
            bool locFound = false;
            bool aliFound = false;
            bool desFound = false;
            bool us1Found = false;
            bool us2Found = false;
            bool us3Found = false;
            bool us4Found = false;
            bool ipFound = false;
            bool subFound = false;


            // Tags already in the block, for instance from a custom shape, are compared in upper
            // case and filled from SysInfo or equip, so a tag "Alias" fills like "ALIAS". Each
            // match sets a flag, so the steps below add only the labels the block lacks.
            foreach (vdFigure pfigure in pBlock.Entities)
            {
                if (pfigure is vdAttribDef)
                {
                    vdAttribDef pttribdef = (vdAttribDef)pfigure;
                    if (pttribdef.TagString.ToUpper() == "EQUIPMENT AND SYSTEM NAME")
                    {
                        sysFound = true;
                        pttribdef.ValueString = SysInfo.Sysname;
                    }
                    else if (pttribdef.TagString.ToUpper() == "MANUFACTURER")
                    {
                        manFound = true;
                        // Manufacturer and equipment name fall back to an empty string when
                        // SysInfo has none.
                        pttribdef.ValueString = SysInfo.Manufacturer != null ? SysInfo.Manufacturer : "";
                    }
                    else if (pttribdef.TagString.ToUpper() == "EQUIPMENT NAME")
                    {
                        eqFound = true;
                        pttribdef.ValueString = SysInfo.EquipmentName != null ? SysInfo.EquipmentName : "";
                    }
                    else if (pttribdef.TagString.ToUpper() == "LOCATION")
                    {
                        locFound = true;
                        pttribdef.ValueString = SysInfo.Location;
                    }
                    else if (pttribdef.TagString.ToUpper() == "ALIAS")
                    {
                        aliFound = true;
                        pttribdef.ValueString = SysInfo.Alias;
                    }
                    else if (pttribdef.TagString.ToUpper() == "EQUIPMENT DESCRIPTION SYSTEM VIEW")
                    {
                        desFound = true;
                        pttribdef.ValueString = equip.EquipmentDescription;
                    }
                    else if (pttribdef.TagString.ToUpper() == "USER1")
                    {
                        us1Found = true;
                        pttribdef.ValueString = SysInfo.User1;
                    }
                    else if (pttribdef.TagString.ToUpper() == "USER2")
                    {
                        us2Found = true;
                        pttribdef.ValueString = SysInfo.User2;
                    }
                    else if (pttribdef.TagString.ToUpper() == "USER3")
                    {
                        us3Found = true;
                        pttribdef.ValueString = SysInfo.User3;
                    }
                    else if (pttribdef.TagString.ToUpper() == "USER4")
                    {
                        us4Found = true;
                        pttribdef.ValueString = SysInfo.User4;
                    }
                    else if (pttribdef.TagString.ToUpper() == "IP ADDRESS")
                    {
                        ipFound = true;
                        pttribdef.ValueString = SysInfo.IPAddress;
                    }
                    else if (pttribdef.TagString.ToUpper() == "SUBNET MASK")
                    {
                        subFound = true;
                        pttribdef.ValueString = SysInfo.SubnetMask;
                    }
                }
            }

            gPoint OptGpt;
            bool selFound = false;

            VdConstHorJust LtHPUsed;


            // GetDescriptorPoint places each missing label from its descriptor and the block's
            // bounding box. The box is read afresh after the earlier labels were added. The call
            // also returns the horizontal justification and the selFound flag, which is passed to
            // CreateVdAttribDef. Every new label goes on the WCLABEL layer with WCLABEL_STYLE
            // text.
            if (sysFound == false)
            {
                OptGpt = GetDescriptorPoint(liSysname, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
                startX = 0;
                mVUsrLbl = CreateVdAttribDef(selFound, "EQUIPMENT AND SYSTEM NAME", SysInfo.Sysname, OptGpt, pi.TextHeight, "LABEL_SYSNAME");
                mVUsrLbl.HorJustify = LtHPUsed;
                mVUsrLbl.VerJustify = VJUsed;
                mVUsrLbl.Layer = VD.Layers.FindName("WCLABEL");
                mVUsrLbl.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVUsrLbl.Invalidate();
                pBlock.Entities.AddItem(mVUsrLbl);
                mVUsrLbl = null;
            }
            selFound = false;
            if (locFound == false)
            {
                OptGpt = GetDescriptorPoint(liLocation, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
                // For a new label, UseQualifiedLocation picks SysInfo.QualifiedLocation over
                // SysInfo.Location; an existing LOCATION tag always gets Location.
                if (UseQualifiedLocation) mVTag = CreateVdAttribDef(selFound, "LOCATION", SysInfo.QualifiedLocation, OptGpt, pi.TextHeight, "LABEL_LOCATION");
                else mVTag = CreateVdAttribDef(selFound, "LOCATION", SysInfo.Location, OptGpt, pi.TextHeight, "LABEL_LOCATION");
                mVTag.HorJustify = LtHPUsed;
                mVTag.VerJustify = VJUsed;
                mVTag.Layer = VD.Layers.FindName("WCLABEL");
                mVTag.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVTag.Invalidate();
                pBlock.Entities.AddItem(mVTag);
            }

            selFound = false;
            if (manFound == false)
            {
                OptGpt = GetDescriptorPoint(liManufacturer, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
                // A new manufacturer label shows the full man.ManufacturerName. That is neither
                // the eight-character part used in the block name nor SysInfo.Manufacturer, which
                // fills an existing tag.
                mVusernLbl = CreateVdAttribDef(selFound, "MANUFACTURER", man.ManufacturerName, OptGpt, pi.TextHeight, "LABEL_MANUFACTURER");
                mVusernLbl.HorJustify = LtHPUsed;
                mVusernLbl.VerJustify = VJUsed;
                mVusernLbl.Layer = VD.Layers.FindName("WCLABEL");
                mVusernLbl.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVusernLbl.Invalidate();
                pBlock.Entities.AddItem(mVusernLbl);
            }

            selFound = false;
            if (eqFound == false)
            {
                OptGpt = GetDescriptorPoint(liEquipmentName, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
                pVTagName = CreateVdAttribDef(selFound, "EQUIPMENT NAME", equip.EquipmentName, OptGpt, pi.TextHeight, "LABEL_EQUIPMENT");
                pVTagName.HorJustify = LtHPUsed;
                pVTagName.VerJustify = VJUsed;
                pVTagName.Layer = VD.Layers.FindName("WCLABEL");
                pVTagName.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                pVTagName.Invalidate();
                pBlock.Entities.AddItem(pVTagName);
            }
            selFound = false;
            if (aliFound == false)
            {
                OptGpt = GetDescriptorPoint(liAlias, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
                // The alias label takes Lscale, which equals pi.TextHeight.
                mVUsrLbl = CreateVdAttribDef(selFound, "ALIAS", SysInfo.Alias, OptGpt, Lscale, "LABEL_ALIAS");
                mVUsrLbl.HorJustify = LtHPUsed;
                mVUsrLbl.VerJustify = VJUsed;
                mVUsrLbl.Layer = VD.Layers.FindName("WCLABEL");
                mVUsrLbl.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVUsrLbl.Invalidate();
                pBlock.Entities.AddItem(mVUsrLbl);
            }
            // These point display settings are set on the whole document, not on this block.
            VD.PointStyleMode = 7;
            VD.PointStyleSize = 0.25;

            selFound = false;
            // Each text style is looked up and added under that name only if it is missing, so
            // repeated calls create no duplicates.
            vdTextstyle txSt = new vdTextstyle();
            txSt = VD.TextStyles.FindName("Standard2");
            if (txSt == null) VD.TextStyles.Add("Standard2");
            txSt = VD.TextStyles.FindName("Connection Number");
            if (txSt == null) VD.TextStyles.Add("Connection Number");
            txSt = VD.TextStyles.FindName("Function Sign");
            if (txSt == null) VD.TextStyles.Add("Function Sign");
            txSt = VD.TextStyles.FindName("Exclamation");
            if (txSt == null) VD.TextStyles.Add("Exclamation");
            txSt = VD.TextStyles.FindName("Help Point");
            if (txSt == null) VD.TextStyles.Add("Help Point");
            txSt = VD.TextStyles.FindName("Interconnection");
            if (txSt == null) VD.TextStyles.Add("Interconnection");
            txSt = VD.TextStyles.FindName("Annotation");
            if (txSt == null) VD.TextStyles.Add("Annotation");

            // Layers are ensured the same way. The WCLABEL layer and WCLABEL_STYLE style used by
            // the labels are only looked up here, not created.
            vdLayer La = new vdLayer();
            La = VD.Layers.FindName("ANNOTATION"); ;
            if (La == null) VD.Layers.Add("ANNOTATION");
            La = VD.Layers.FindName("ATTRIBUTE");
            if (La == null) VD.Layers.Add("ATTRIBUTE");
            La = VD.Layers.FindName("BUS");
            if (La == null) VD.Layers.Add("BUS");
            La = VD.Layers.FindName("COLOR");
            if (La == null) VD.Layers.Add("COLOR");
            La = VD.Layers.FindName("COMPLEX");
            if (La == null) VD.Layers.Add("COMPLEX");
            La = VD.Layers.FindName("CONNECTION");
            if (La == null) VD.Layers.Add("CONNECTION");
            La = VD.Layers.FindName("DEFAULT");
            if (La == null) VD.Layers.Add("DEFAULT");

            selFound = false;
            OptGpt = GetDescriptorPoint(liDescription, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
            // An empty description is written back into equip as "None", so the caller's object
            // changes even when the block already has the tag; the point is computed either way.
            if (String.IsNullOrEmpty(equip.EquipmentDescription)) equip.EquipmentDescription = "None";
            if (!desFound)
            {
                mVusernLbl = null;
                mVusernLbl = CreateVdAttribDef(selFound, "EQUIPMENT DESCRIPTION SYSTEM VIEW", equip.EquipmentDescription, OptGpt, pi.TextHeight, "LABEL_DESC_SYSVIEW");
                mVusernLbl.HorJustify = LtHPUsed;
                mVusernLbl.VerJustify = VJUsed;
                mVusernLbl.Layer = VD.Layers.FindName("WCLABEL");
                mVusernLbl.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVusernLbl.Invalidate();
                pBlock.Entities.AddItem(mVusernLbl);
            }

            selFound = false;
            OptGpt = GetDescriptorPoint(liUser1, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
            // User1 to User4 follow the same pattern. An empty value on equip becomes "None" in
            // equip itself, and a new label shows equip's value, while an existing tag was filled
            // from SysInfo.
            if (String.IsNullOrEmpty(equip.User1)) equip.User1 = "None";
            if (!us1Found)
            {
                mVusernLbl = null;
                mVusernLbl = CreateVdAttribDef(selFound, "USER1", equip.User1, OptGpt, pi.TextHeight, "LABEL_USER1");
                mVusernLbl.HorJustify = LtHPUsed;
                mVusernLbl.VerJustify = VJUsed;
                mVusernLbl.Layer = VD.Layers.FindName("WCLABEL");
                mVusernLbl.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVusernLbl.Invalidate();
                pBlock.Entities.AddItem(mVusernLbl);
            }
            selFound = false;
            OptGpt = GetDescriptorPoint(liUser2, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
            if (String.IsNullOrEmpty(equip.User2)) equip.User2 = "None";
            if (!us2Found)
            {
                mVusernLbl = null;
                mVusernLbl = CreateVdAttribDef(selFound, "USER2", equip.User2, OptGpt, pi.TextHeight, "LABEL_USER2");
                mVusernLbl.HorJustify = LtHPUsed;
                mVusernLbl.VerJustify = VJUsed;
                mVusernLbl.Layer = VD.Layers.FindName("WCLABEL");
                mVusernLbl.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVusernLbl.Invalidate();
                pBlock.Entities.AddItem(mVusernLbl);
            }
            selFound = false;
            OptGpt = GetDescriptorPoint(liUser3, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
            if (String.IsNullOrEmpty(equip.User3)) equip.User3 = "None";
            if (!us3Found)
            {
                mVusernLbl = null;
                mVusernLbl = CreateVdAttribDef(selFound, "USER3", equip.User3, OptGpt, pi.TextHeight, "LABEL_USER3");
                mVusernLbl.HorJustify = LtHPUsed;
                mVusernLbl.VerJustify = VJUsed;
                mVusernLbl.Layer = VD.Layers.FindName("WCLABEL");
                mVusernLbl.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVusernLbl.Invalidate();
                pBlock.Entities.AddItem(mVusernLbl);
            }
            selFound = false;
            OptGpt = GetDescriptorPoint(liUser4, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
            if (String.IsNullOrEmpty(equip.User4)) equip.User4 = "None";
            if (!us4Found)
            {
                mVusernLbl = null;
                mVusernLbl = CreateVdAttribDef(selFound, "USER4", equip.User4, OptGpt, pi.TextHeight, "LABEL_USER4");
                mVusernLbl.HorJustify = LtHPUsed;
                mVusernLbl.VerJustify = VJUsed;
                mVusernLbl.Layer = VD.Layers.FindName("WCLABEL");
                mVusernLbl.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVusernLbl.Invalidate();
                pBlock.Entities.AddItem(mVusernLbl);
                mVusernLbl = null;
                selFound = false;
            }
            selFound = false;
            OptGpt = GetDescriptorPoint(liIP, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
            // New IP and subnet labels always show "None"; an existing tag was filled from SysInfo
            // instead.
            if (!ipFound)
            {
                mVusernLbl = null;
                mVusernLbl = CreateVdAttribDef(selFound, "IP ADDRESS", "None", OptGpt, pi.TextHeight, "LABEL_IP");
                mVusernLbl.HorJustify = LtHPUsed;
                mVusernLbl.VerJustify = VJUsed;
                mVusernLbl.Layer = VD.Layers.FindName("WCLABEL");
                mVusernLbl.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVusernLbl.Invalidate();
                pBlock.Entities.AddItem(mVusernLbl);
                mVusernLbl = null;
                selFound = false;
            }
            selFound = false;
            OptGpt = GetDescriptorPoint(liSubnet, pBlock.BoundingBox(), out LtHPUsed, out selFound, pi);
            if (!subFound)
            {
                mVusernLbl = null;
                mVusernLbl = CreateVdAttribDef(selFound, "SUBNET MASK", "None", OptGpt, pi.TextHeight, "LABEL_SUBN");
                mVusernLbl.HorJustify = LtHPUsed;
                mVusernLbl.VerJustify = VJUsed;
                mVusernLbl.Layer = VD.Layers.FindName("WCLABEL");
                mVusernLbl.Style = VD.TextStyles.FindName("WCLABEL_STYLE");
                mVusernLbl.Invalidate();
                pBlock.Entities.AddItem(mVusernLbl);
                mVusernLbl = null;
                selFound = false;
            }

            // The version and equipment GUID attributes are added on every call, with no check for
            // existing tags. They use the point and justification left from the subnet lookup and
            // get neither the WCLABEL layer nor the style.
            mVUsrLbl = CreateVdAttribDef(true, "WCLABEL_AV", AldaVioVersionNumber.NorviLix.ToString(), OptGpt, pi.TextHeight, "LABEL_VERSION");
            mVUsrLbl.HorJustify = LtHPUsed;
            mVUsrLbl.VerJustify = VJUsed;
            mVUsrLbl.Invalidate();
            pBlock.Entities.AddItem(mVUsrLbl);
            mVUsrLbl = null;
            selFound = false;
            mVUsrLbl = CreateVdAttribDef(true, "WCLABEL_EGUID", equip.EquipmentGUID.ToString(), OptGpt, pi.TextHeight, "LABEL_EGUID");
            mVUsrLbl.HorJustify = LtHPUsed;
            mVUsrLbl.VerJustify = VJUsed;
            mVUsrLbl.Invalidate();
            pBlock.Entities.AddItem(mVUsrLbl);
            mVUsrLbl = null;
            selFound = false;


            // Outside the property editor, ortho is switched off for the insert and restored
            // afterwards; inside the editor, the block is inserted at AtPt as given.
            VD.SnapMode = true;
            if (!string.Equals(VD.ActionControl.Name, "vdpropertyeditor", StringComparison.CurrentCultureIgnoreCase))
            {
                if (!LibEditMode && !IsRackBuilder && !Silent)
                {
                    // In normal editing the given point is discarded and the user picks the insert
                    // point; library edit, rack builder and a silent call keep the supplied point.
                    AtPt = null;
                    VD.Prompt(AldaVio.Translation.xlate.TR("Pick the insert point"));
                }
                bool oldOrtho = VD.OrthoMode;
                VD.OrthoMode = false;
                // Inserts the new block by name at scale 1 and rotation 0; a null AtPt lets the
                // user pick the point, as prompted above.
                VD.CommandAction.CmdInsert(Name, AtPt, 1.0, 1.0, 0.0);
                VD.OrthoMode = oldOrtho;
            }
            else VD.CommandAction.CmdInsert(Name.ToString(), AtPt, 1.0, 1.0, 0.0);

            pVsel2.RemoveAll();
            // The inserted block is the drawing's last figure; anything else there (the insert was
            // cancelled) skips tagging and returns null.
            pVsel2.Select(VectorDraw.Render.RenderSelect.SelectingMode.LastEntity, null);
            if (pVsel2 == null || pVsel2.Count != 1 || !(pVsel2[0] is vdInsert) || ((vdInsert)pVsel2[0]).Block.Name != Name)
            {
                goto Cleanup;
            }
            // blk is set only here, so this is the only way the method returns a non-null result.
            if (pVsel2[0] is vdInsert) blk = (vdInsert)pVsel2[0];

        // Tagging stage, reached after a successful insert, or by jumps from the mechanical and
        // mappable-terminal paths with whatever pVsel2 holds; an empty set is left untouched.
        AssignData:
            if (pVsel2.Count != 0)
            {
                // Every entity in the set gets the equipment GUID as extended data, under a key
                // that depends on creation mode: concept and mechanical modes use the
                // equipment-only key, the others the equipment-and-system key. The tooltip shows a
                // translated "Unassigned" for a system named unassigned in any case; otherwise it
                // shows the equipment and system names.
                if (equip.EquipmentGUID != Guid.Empty)
                {
                    for (i = 0; i <= pVsel2.Count - 1; i++) 
                    {
                        if ((pi.CreationMode == CreationModes.ConceptLowDetail) || (pi.CreationMode == CreationModes.MechanicalFrontElevation) || (pi.CreationMode == CreationModes.MechanicalPlanView) || (pi.CreationMode == CreationModes.MechanicalSideElevation))
                        {
                            XDataFunctions.SetWCXD(pVsel2[i], "EQUIPMENT MULTIPURPOSE IDENTIFICATION NUMBER", equip.EquipmentGUID.ToString(), "", "", "", "", "", "", Workspace1.AppVersion);
                        }
                        else
                        {
                            XDataFunctions.SetWCXD(pVsel2[i], "EQUIPMENT AND SYSTEM MULTIPURPOSE IDENTIFICATION NUMBER", equip.EquipmentGUID.ToString(), "", "", "", "", "", "", Workspace1.AppVersion);
                        }
                        if (SysInfo.Sysname.ToLower() == "unassigned")
                            pVsel2[i].ToolTip = AldaVio.Translation.xlate.TR("Unassigned");
                        else pVsel2[i].ToolTip = SysInfo.EquipmentName + " with system name " + SysInfo.Sysname;
                    }
                }
                else pVsel2[0].ToolTip = "Selected block";
            }

        // Cleanup closes the undo group opened above; it runs on every path except the early
        // mechanical return.
        Cleanup:
            pBlock = null;
            VD.UndoHistory.StoreUndoGroup(false, "Create block");

            // In the property editor the document is regenerated and zoomed with the "E" option.
            // Otherwise, when a drawing is active, the document is regenerated and the active
            // drawing window refreshed.
            if (string.Equals(VD.ActionControl.Name, "vdpropertyeditor", StringComparison.CurrentCultureIgnoreCase))
            {
                VD.CommandAction.RegenAll();
                VD.CommandAction.Zoom("E", null, null);
            }
            else if (Workspace.Current.ActiveDrawing != null)
            {
                VD.CommandAction.RegenAll();
                frmDraw draw = (frmDraw)Workspace.Current.MainForm.ActiveMdiChild;
                if (draw != null) draw.RefreshDrawing();
            }

            // Locals are cleared before returning blk, which stays null unless the insert check
            // succeeded.
            pVdDoc = null;
            pVsel2 = null;
            Lu = null;
            pVsel2 = null;
            return blk;
        }


    }
}
