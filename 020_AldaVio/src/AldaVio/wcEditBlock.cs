/*
 * Edits a placed equipment block in place. EditBlock looks up the block's system and equipment and
 * passes them, with the displayed inputs and outputs, to the modal equipment library dialog. When
 * the dialog yields a new insert, it deletes the old one and moves the new one so that its base
 * connection point lands where the old one was. SetLibraryConnections then reroutes the cables
 * that were attached before the edit, using LoadConnections to collect pin positions from the new
 * insert's attributes into CablesEndLocations. VD must be set before EditBlock is called, and the
 * replacement is wrapped in one undo group.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using AldaVio.GlobalDataAccess;
using AldaVio.Translation;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace AldaVio
{
    public class wcEditBlock
    {
        #region Declare Variables
        private const string ModuleName = "wcEditBlock";
        private InputsCollection InputIDs;
        private OutputsCollection OutputIDs;
        private Workspace WS;
        /// <summary>
        /// Pin positions read from the edited insert by LoadConnections. Entries are only appended,
        /// so each SetLibraryConnections call on this instance searches everything loaded so far.
        /// </summary>
        private List<CableEndLocation> CablesEndLocations = new List<CableEndLocation>();
        private string SourcePin;
        private string DestPin;
        private Utilities Utility;
        /// <summary>
        /// Base point of the original insert, read before it is deleted; the new insert is moved
        /// onto this point.
        /// </summary>
        private gPoint BasePoint;
        /// <summary>
        /// Base point of the insert returned by the library, used as the start of the move.
        /// </summary>
        private gPoint PointMoved;
        private vdDocument vd;
        private CablesCollection attachedCables;
        public vdInsert FinishedInsert = new vdInsert();
        private Systems editedSystem;
        #endregion
        public wcEditBlock(Workspace ws)
        {
            WS = ws;
        }
        #region Properties
        /// <summary>
        /// Must be set before EditBlock is called, which throws if it is null; its ActionControl's
        /// form is cast to frmDraw.
        /// </summary>
        public vdDocument VD
        {
            get
            {
                return vd;
            }
            set
            {
                vd = value;
            }
        }
        /// <summary>
        /// Filled by EditBlock from the original insert before it is deleted, so the wires can
        /// still be found afterwards.
        /// </summary>
        public CablesCollection AttachedCables
        {
            get
            {
                return attachedCables;
            }
            set
            {
                attachedCables = value;
            }
        }
        public Systems SystemToEdit
        {
            get
            {
                {
                    return this.editedSystem;
                }
            }
            set
            {
                editedSystem = value;
            }
        }
        #endregion
        /// <summary>
        /// Overload that reroutes the attached wires rather than only listing them.
        /// </summary>
        public vdInsert EditBlock(vdInsert Ent)
        {
            bool ignoreWires = false;
            return EditBlock(Ent, ignoreWires);
        }
        /// <summary>
        /// Returns the new insert. It returns null when the system or equipment lookup fails, or
        /// when the dialog closes without a finished insert.
        /// </summary>
        public vdInsert EditBlock(vdInsert Ent, bool ignoreWires)
        {
            vdInsert vdInsert = Ent;
            Utility = new Utilities(WS);
            if (VD == null)
                throw new NullReferenceException("The VectorDraw document for this block is null");
            // The form is needed later to raise ForceDeletion around removing the old insert.
            frmDraw g = (frmDraw)VD.ActionControl.FindForm();
            if (g == null)
                throw new NullReferenceException("The VectorDraw parent control for this Cable object is null");
            //#1 Create the Equipment Library, and set the edit mode
            if (WS.EquipmentLibrary == null)
                WS.EquipmentLibrary = new frmEquipmentLibrary(WS);
            // A library form that was closed earlier is disposed and cannot be shown again, so a
            // fresh one is created.
            if (WS.EquipmentLibrary.IsDisposed)
                WS.EquipmentLibrary = new frmEquipmentLibrary(WS);
            frmEquipmentLibrary library = WS.EquipmentLibrary;
            // Cleared so that a value left from an earlier session is not taken as the result of
            // this one by the check after ShowDialog.
            library.FinishedEditedInsert = null;
            library.EditMode = frmEquipmentLibrary.EquipmentLibraryEditModes.EditBlockInPlace;
            //#2 Get the system from the insert
            SystemToEdit = Utility.GetSystemFromInsert(vdInsert, VD);
            if (SystemToEdit == null)
                return null;
            //#3 Get the equipment from the part number of the block
            Equipment editEquipment = (Equipment)Utility.GetEquipmentFromSystem(SystemToEdit);
            if (editEquipment == null)
            {
                XtraMessageBox.Show("The equipment for this block could not be found in the library.");
                return null;
            }
            //#4 Tell the library about the system to edit
            library.EquipmentToEdit = editEquipment;
            library.SysInfoToEdit = SystemToEdit;
            //#5 Set the Inputs and Outputs
            library.InputsToEdit = Utility.DisplayedSystemInputs(VD, vdInsert.Handle.ToStringValue());
            library.OutputsToEdit = Utility.DisplayedSystemOuputs(VD, vdInsert.Handle.ToStringValue());
            //#5.5 get the location of the insert
            BasePoint = GetBasePoint(vdInsert);
            //#5.6 get the cables attached to the insert... before the insert is moved
            AttachedCables = Utility.GetwcCablesListFromInsert(vdInsert, VD);
            // Called only after every ...ToEdit value above is assigned.
            library.PrepareEdit();
            // ShowDialog throws if the form is already visible, so it is hidden first.
            library.Visible = false;
            //#6 Show the Equipment Library Dialog
            library.ShowDialog();
            // Restored right after the dialog closes, whatever the dialog's result.
            library.EditMode = frmEquipmentLibrary.EquipmentLibraryEditModes.Standard;
            if (library.FinishedEditedInsert != null)
            {
                // CmdMove below shifts the new insert by BasePoint minus PointMoved. For example,
                // PointMoved (4,2) and BasePoint (10,7) move it by (6,5).
                PointMoved = GetBasePoint(library.FinishedEditedInsert);
                // Opens the undo group that is closed after this block, so the deletion, the move
                // and the rerouting undo together.
                VD.UndoHistory.StoreUndoGroup(true, "Edit Block");
                //#7 Remove the old block
                g.ForceDeletion = true;
                vdInsert.Deleted = true;
                vdInsert.Invalidate();
                g.ForceDeletion = false;
                //#8 Move the new block to the location of the old one
                vdSelection selection = VD.Selections.FindName("EditBlockSelection");
                if (selection == null)
                    selection = VD.Selections.Add("EditBlockSelection");
                selection.RemoveAll();
                selection.AddItem(library.FinishedEditedInsert, false, vdSelection.AddItemCheck.Nochecking);
                VD.CommandAction.CmdMove(selection, PointMoved, BasePoint);
                library.FinishedEditedInsert.Invalidate();
                //#9 Reconnect the wires
                if (AttachedCables != null)
                {
                    string wireInfo = "";
                    // SetLibraryConnections returns an empty string when every wire was rerouted,
                    // and then no message is shown.
                    if (!ignoreWires)
                        wireInfo = SetLibraryConnections(library.FinishedEditedInsert, AttachedCables);
                    else
                    {
                        // Each attached cable adds a line of the form "number: source system and
                        // pin - destination system and pin".
                        wireInfo = "Wires to this block have not been adjusted.";
                        foreach (Cables c in AttachedCables)
                            wireInfo += string.Format("\n{0}: {1} {2} - {3} {4}", c.CableNo, c.SRCSys, c.SRCPin, c.DestSys, c.DestPin);
                    }
                    if (!string.IsNullOrEmpty(wireInfo))
                        XtraMessageBox.Show(WS.MainForm, wireInfo);
                }
            }

            VD.UndoHistory.StoreUndoGroup(false, "Edit Block");
            // Null when the dialog closed without producing a finished insert.
            vdInsert = library.FinishedEditedInsert;
            // The library used here is disposed, and a fresh one is left on the workspace for the
            // next caller.
            library.Dispose();
            if (WS.EquipmentLibrary == null)
                WS.EquipmentLibrary = new frmEquipmentLibrary(WS);
            if (WS.EquipmentLibrary.IsDisposed)
                WS.EquipmentLibrary = new frmEquipmentLibrary(WS);

            return vdInsert;
        }

        /// <summary>
        /// Returns the grip point of the CP_N_1 attribute, falls back to CB_P_U, and returns null
        /// if the insert has neither. The same lookup on the old and new inserts makes the move
        /// align matching points.
        /// </summary>
        private gPoint GetBasePoint(vdInsert insert)
        {
            gPoint endPoint = null;
            if (endPoint == null)
                endPoint = GetSrcDest.GetCPPointFromAttrib("CP_N_1", insert);
            if (endPoint == null)
                endPoint = GetSrcDest.GetCPPointFromAttrib("CB_P_U", insert);
            return endPoint;
        }

        /// <summary>
        /// Whichever branch is taken, the sign times the absolute difference equals pointMoved
        /// minus endPoint, so the result is basePoint shifted by that offset. Example: basePoint
        /// (10,5), endPoint (2,3) and pointMoved (4,1) give x = 10+2 = 12 and, since 3 &gt; 1, y =
        /// 5-2 = 3, which is (12,3).
        /// </summary>
        private gPoint GetSecondPoint(gPoint basePoint, gPoint endPoint, gPoint pointMoved)
        {
            gPoint secondPoint = new gPoint();
            int directionX;
            int directionY;
            if (endPoint.x <= pointMoved.x)
                directionX = 1;
            else
                directionX = -1;
            if (endPoint.y <= pointMoved.y)
                directionY = 1;
            else
                directionY = -1;
            secondPoint.x = (basePoint.x + (directionX * Math.Abs(pointMoved.x - endPoint.x)));
            secondPoint.y = (basePoint.y + (directionY * Math.Abs(pointMoved.y - endPoint.y)));
            return secondPoint;
        }

        /// <summary>
        /// Reroutes each attached cable to its matching pin on the new insert. Returns one report
        /// line per cable that could not be handled, or an empty string.
        /// </summary>
        private string SetLibraryConnections(vdInsert insert, CablesCollection attachedCables)
        {
            string result = "";
            vdPolyline cable = new vdPolyline();
            string wireUpdateInHeader = "";
            // Filled by AutoRoute through ref, then assigned as the cable's new vertex list.
            VectorDraw.Geometry.Vertexes v = new VectorDraw.Geometry.Vertexes();
            vdText bubble = new vdText();

            //load the connections
            LoadConnections(insert);

            foreach (Cables c in attachedCables)
            {
                // Cables are found again by their stored handle; a handle with no polyline is
                // reported and skipped.
                cable = (vdPolyline)VD.FindFromHandle(new vdHandle(c.Handle), typeof(vdPolyline));
                if (cable == null)
                {
                    wireUpdateInHeader += "Wire is not connected to block...\n";
                    continue;
                }
                else
                {
                    //get wire from block and prepare all grips for connections
                    Box box = (Box)insert.BoundingBox;
                    // Widened by 0.25 so that a wire end sitting just outside the block outline
                    // still counts as being in the block.
                    box.AddWidth(0.25);
                    bool StartIsInBlock = false;
                    // Only the first vertex decides. StartIsInBlock is false whenever the first
                    // vertex lies outside, whether or not the last vertex is inside, so the else
                    // branch changes nothing.
                    if (box.PointInBox(cable.VertexList[0])) StartIsInBlock = true;
                    else if (box.PointInBox(cable.VertexList[cable.VertexList.Count - 1])) StartIsInBlock = false;

                    gPoint startPoint = null;
                    gPoint endPoint = null;

                    //get the end info for the connections
                    foreach (CableEndLocation endLocation in CablesEndLocations)
                    {
                        // A cable starting at the block is matched by its source pin to a CP_U_
                        // location. A cable ending at the block is matched by its destination pin
                        // to a CP_C_ location. The first match ends the search, so at most one of
                        // startPoint and endPoint is set.
                        if (endLocation.Pin == c.SRCPin && !endLocation.IsConnection && StartIsInBlock)
                        {
                            startPoint = endLocation.EndPoint;
                            break;
                        }
                        if (endLocation.Pin == c.DestPin && endLocation.IsConnection && !StartIsInBlock)
                        {
                            endPoint = endLocation.EndPoint;
                            break;
                        }
                    }

                    // With no matching pin, the cable keeps its route but is drawn dashed, and a
                    // translated line is added to the report.
                    if (startPoint == null && endPoint == null)
                    {
                        wireUpdateInHeader = wireUpdateInHeader + string.Format(xlate.TR("Wire from {0} pin {1} to {2} pin {3} could not be connected to the block.\n"),
                            c.SRCSys,
                            c.SRCPin,
                            c.DestSys,
                            c.DestPin);
                        cable.LineType = VD.LineTypes.FindName("DASHED");
                        cable.Update();
                        cable.Invalidate();
                    }
                    else
                    {
                        gPoint firstVertex = cable.VertexList[0];
                        gPoint lastVertex = cable.VertexList[cable.VertexList.Count - 1];
                        // The end away from the block keeps its current vertex, so only the block
                        // end moves.
                        if (startPoint == null)
                            startPoint = cable.VertexList[0];
                        if (endPoint == null)
                            endPoint = cable.VertexList[cable.VertexList.Count - 1];

                        // AutoRoute writes the new route between the two points into v. When the
                        // drawing options' orthogonal toggle is down, the orthogonal pass reworks
                        // v.
                        NorviLix.modAutoRoute.AutoRoute(startPoint, endPoint, ref v, VD, null, null, false);
                        if (WS.MainForm.DrawingOptions.chkOrthogonal.Down)
                            RouteFunctions.Ortho.MakeOrthogonal(startPoint, endPoint, VD, ref v);

                        //move the cable bubbles with the wire ends
                        DrawCableFunctions drawFunctions = new DrawCableFunctions(WS);
                        DrawCableInfo cableInfo = null;
                        // Bubble names stored on the cable, if any, tell GetCableBubbleTexts which
                        // texts belong to it; otherwise an empty DrawCableInfo is used.
                        vdXProperty infoProperty = cable.XProperties.FindName(Constants.Cable_EquipmentBubbleNames);
                        if (infoProperty == null)
                            cableInfo = new DrawCableInfo();
                        else
                            cableInfo = new DrawCableInfo(infoProperty.PropValue.ToString());
                        vdSelection bubbles = null;
                        if (StartIsInBlock)
                            bubbles = (vdSelection)drawFunctions.GetCableBubbleTexts(VD, cable, cableInfo, GripsToInclude.StartGrip);
                        else
                            bubbles = (vdSelection)drawFunctions.GetCableBubbleTexts(VD, cable, cableInfo, GripsToInclude.EndGrip);

                        // At the start end, the first bubble's insertion point moves to the new
                        // start point. At the destination end, only its y changes to the end
                        // point's y and its x is kept. Every bubble in the selection moves by the
                        // same offset.
                        if (bubbles.Count > 0)
                        {
                            bubble = (vdText)bubbles[0];
                            if (StartIsInBlock)
                                VD.CommandAction.CmdMove(bubbles, bubble.InsertionPoint, new gPoint(startPoint.x, startPoint.y));
                            else
                                VD.CommandAction.CmdMove(bubbles, bubble.InsertionPoint, new gPoint(bubble.InsertionPoint.x, endPoint.y));
                        }
                        else
                        {
                            //look for the bubble text near the old end of the wire
                            gPoints corners = new gPoints();
                            // When no bubble is found by name, any text crossing a window above
                            // the old end vertex is taken as the bubble. The window runs from
                            // x-0.5 to x+0.5 and from y to y+0.5, so an old end at (20,4) searches
                            // (19.5,4) to (20.5,4.5).
                            vdFilterObject filter = new vdFilterObject();
                            filter.Types.AddItem("vdText");
                            if (StartIsInBlock)
                            {
                                bubbles.RemoveAll();
                                corners.RemoveAll();
                                if (firstVertex != null)
                                {
                                    corners.Add(firstVertex.x - 0.5, firstVertex.y, 0d);
                                    corners.Add(firstVertex.x + 0.5, firstVertex.y + 0.5, 0d);
                                    bubbles.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, corners);
                                    bubbles.ApplyFilter(filter);
                                    // Only the first text found sets the offset; every selected
                                    // text moves by it.
                                    if (bubbles.Count > 0 && bubbles[0] is vdText)
                                    {
                                        bubble = (vdText)bubbles[0];
                                        VD.CommandAction.CmdMove(bubbles, bubble.InsertionPoint, new gPoint(startPoint.x, startPoint.y));
                                    }
                                }
                            }
                            else
                            {
                                bubbles.RemoveAll();
                                corners.RemoveAll();
                                corners.Add(lastVertex.x - 0.5, lastVertex.y, 0d);
                                corners.Add(lastVertex.x + 0.5, lastVertex.y + 0.5, 0d);
                                bubbles.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, corners);
                                bubbles.ApplyFilter(filter);
                                if (bubbles.Count > 0 && bubbles[0] is vdText)
                                {
                                    bubble = (vdText)bubbles[0];
                                    // Unlike the named-bubble case, the whole end point is used
                                    // here, so x moves as well.
                                    VD.CommandAction.CmdMove(bubbles, bubble.InsertionPoint, new gPoint(endPoint.x, endPoint.y));
                                }
                            }
                        }

                        // firstVertex and lastVertex were saved before this assignment, so the
                        // fallback searches above look around the old ends.
                        cable.VertexList = v;
                        cable.Update();
                        cable.Invalidate();

                        // cables were found attached to blocks that did not have attributes
                        // cable info was getting lost when the block was moved
                        // to a new location.
                        if (cable.XProperties.Count < 1)
                            continue;
                    }
                }
            }
            // Empty when every cable was rerouted; EditBlock then shows no message.
            result = wireUpdateInHeader;
            return result;
        }

        /// <summary>
        /// Adds one CableEndLocation per CP_C_ or CP_U_ attribute, placed at the attribute's first
        /// grip point. Nothing is added unless Constants.AttributesOnBlocksUseBars is set; without
        /// entries, every found cable in SetLibraryConnections is reported and drawn dashed.
        /// </summary>
        private void LoadConnections(vdInsert insert)
        {
            vdAttrib attrib;
            string[] strPins;

            if (Constants.AttributesOnBlocksUseBars)
            {
                attrib = new vdAttrib();
                strPins = null;
                for (int i = 0; i <= insert.Attributes.Count - 1; i++)
                {
                    if (insert.Attributes[i].TagString.StartsWith("CP_C_", StringComparison.Ordinal))
                    {
                        //connection point
                        attrib = insert.Attributes[i];
                        //the CP connection is one with a | seperater for 2 different
                        //pins if encircled. 
                        strPins = ((vdText)attrib).TextString.Split('|');
                        CableEndLocation connectToInsert = new CableEndLocation();
                        connectToInsert.IsConnection = true;
                        // The attribute's first grip point is taken as the wire end location on
                        // the block.
                        connectToInsert.EndPoint = attrib.GetGripPoints()[0];
                        // Only the text before the first bar is kept as the pin, so "A|B" gives
                        // pin A, and text with no bar is kept whole.
                        connectToInsert.Pin = strPins[0];
                        // Every entry from this insert gets the same value, read from the insert's
                        // drawing attribute.
                        connectToInsert.Drawing = Utility.SafeGetAttributeValueFromTagString(insert, Constants.AttributeTag_Drawing);
                        CablesEndLocations.Add(connectToInsert);
                    }
                    if (insert.Attributes[i].TagString.StartsWith("CP_U_", StringComparison.Ordinal))
                    {
                        attrib = insert.Attributes[i];
                        strPins = attrib.TextString.Split('|');
                        CableEndLocation connectToInsert = new CableEndLocation();
                        connectToInsert.IsConnection = false;
                        connectToInsert.EndPoint = attrib.GetGripPoints()[0];
                        connectToInsert.Pin = strPins[0];
                        connectToInsert.Drawing = Utility.SafeGetAttributeValueFromTagString(insert, Constants.AttributeTag_Drawing);
                        CablesEndLocations.Add(connectToInsert);
                    }
                }
            }
        }

        #region Structures

        /// <summary>
        /// IsConnection is true for CP_C_ attributes, matched against a cable's destination pin,
        /// and false for CP_U_ attributes, matched against its source pin.
        /// </summary>
        private struct CableEndLocation
        {
            public string Drawing;
            public bool IsConnection;
            public string Pin;
            public gPoint EndPoint;
        }
        #endregion
    }
}
