/*
 * Lets the user drag cable polyline grips and block-insert grips in a VectorDraw document, and
 * draws rubber-band previews while a cable is drawn or moved or a system block is placed
 * automatically. ProcessGripsEx runs in two passes. The first pass picks the grip, sets Mode,
 * saves state and asks for a point. The next call commits the edit inside an undo group and resets
 * that state. While the user drags, the framework calls Draw, which reads Mode, selectedFigure and
 * the grip index and stores each routed cable preview in VertexList. The commit pass then copies
 * VertexList onto the real polyline, so Draw has to run between the two passes.
 */
using System;
using System.Windows.Forms;


using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;

using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Render;
using VectorDraw.Actions;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;
using System.IO;

using VectorDraw.Professional.Constants;

namespace AldaVio
{
    /// <summary>
    /// Holds the grip-editing and preview state for one draw form. Mode, selectedFigure,
    /// gripsActive and VertexList are shared between ProcessGripsEx and Draw, and ResetProcs clears
    /// the part that decides which pass runs next.
    /// </summary>
    public class DynamicDrawHelper
    {

        private const int PreviewColorIndex = 2;
        private frmDraw drawForm;
        public DrawCableInfo cableDrawingInfo;
        internal DrawCableFunctions cableFunctions;
        /// <summary>
        /// Grip point of a dragged block insert, saved in the first pass and used as the start of
        /// the move in the commit pass.
        /// </summary>
        private gPoint refPoint;
        /// <summary>
        /// False means the next ProcessGripsEx call picks a grip; true means it commits the edit
        /// held in the other fields.
        /// </summary>
        private bool gripsActive;
        /// <summary>
        /// Last vertex list built by a wcMoveCable preview; the commit pass copies a clone of it
        /// onto the cable.
        /// </summary>
        private Vertexes vertexList;
        public vdDocument VD;
        private DrawType mode;
        /// <summary>
        /// Figure under the grip in the first pass; cleared before the first pass returns, except
        /// on early exits.
        /// </summary>
        private vdFigure gripFigure;
        /// <summary>
        /// Snap mode saved before a cable drag turns snapping off, and put back when the drag is
        /// committed.
        /// </summary>
        private OsnapMode osnap;
        /// <summary>
        /// Figure being edited between the two passes; set to null when the commit pass finishes.
        /// </summary>
        private vdFigure selectedFigure;
        private MoveType moveMode;
        private int gripIndex;
        private Utilities utilities;
        internal SystemsCollection systemsCollection;
        private Systems destinationSystem;
        public bool FastDrawCable;
        public string AutoPlaceSrcSysBlockName;
        public double AutoPlaceDestDist;
        /// <summary>
        /// Bounding box of the insert before it moves, passed to MoveEntWithWires so the wires at
        /// the old position can be found.
        /// </summary>
        private Box gripBoundingBox;
        /// <summary>
        /// Clone of the cable's vertices taken before inline points are removed or added; used to
        /// undo a cancelled drag and to count the vertices routing added.
        /// </summary>
        private Vertexes originalVertexes;
        private bool isMovingGrip;

        /// <summary>
        /// Keeps the form so later calls can reach its application object. VD is set later by Draw
        /// from the sender.
        /// </summary>
        public DynamicDrawHelper(frmDraw form)
        {
            drawForm = form;
            utilities = new Utilities(form.application);
        }

        public MoveType MoveMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return moveMode; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { moveMode = value; }
        }

        /// <summary>
        /// Snap mode to restore after a cable drag; this is separate from VD.osnapMode, which is
        /// NONE during the drag.
        /// </summary>
        public OsnapMode iOSnap
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return osnap; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { osnap = value; }
        }

        /// <summary>
        /// Chooses which preview Draw renders and which commit branch handles inserts. wcDrawNone
        /// turns the preview off.
        /// </summary>
        public DrawType Mode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mode; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { mode = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGripIndex(int value)
        {
            gripIndex = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int GetGripIndex()
        {
            int result = 0;
            result = gripIndex;
            return result;
        }

        /// <summary>
        /// Win32 key state query. A negative result means the high bit is set, so the key is down
        /// at the time of the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "GetAsyncKeyState")]
        private static extern short GetAsyncKeyState(Keys vKey);

        /// <summary>
        /// Returns true when a grip edit was started or a cable edit was committed. It returns
        /// false when nothing was picked, when the figure type is not handled, or after insert and
        /// generic moves. The first pass starts when gripsActive is false; every other call
        /// commits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ProcessGripsEx(gPoint CursorPos)
        {
            bool result = false;
            gPoints grips;
            gPoint userPoint = null;
            Int32Array gripIndexes = new Int32Array();
            int index = 0;
            gPoint gripPoint = new gPoint();

            // First pass: find the grip under the cursor and get ready to drag it.
            if (!GetGripsActive())
            {
                gripPoint.CopyFrom(CursorPos);
                // An open command loop means another action owns the mouse, so no grip is picked.
                if (VD.CommandAction.OpenLoops > 0)
                {
                    result = false;
                    VD.ToolTipText = string.Empty;
                    return result;
                }
                // index receives the number of the grip inside gripFigure; later moves use it
                // through GetGripIndex.
                gripFigure = VD.GetGripFromPoint(gripPoint, ref index);
                if (gripFigure == null)
                {
                    result = false;
                    SetGripsActive(false);
                    VD.ToolTipText = string.Empty;
                    return result;
                }
                SetGripIndex(index);
                // Only polylines whose entity type matches one of the two table strings are moved
                // as cables. Polylines without an entity type fall through and return false with
                // nothing set up.
                if (gripFigure is vdPolyline)
                {
                    if (!string.IsNullOrEmpty((string)XDataFunctions.GetWCEntity_Type(gripFigure)))
                    {
                        if (!((string)XDataFunctions.GetWCEntity_Type(gripFigure) == StringProtection.StringTable.Get(445074))
                            && !((string)XDataFunctions.GetWCEntity_Type(gripFigure) == StringProtection.StringTable.Get(445088)))
                        {
                            return false;
                        }
                        // Snapping is turned off so the preview follows the cursor freely; the
                        // commit pass restores iOSnap.
                        iOSnap = VD.osnapMode;
                        VD.osnapMode = OsnapMode.NONE;
                        AldaVio.Components.Layout.ComponentsFunctions.ReferencePoint = new gPoint(CursorPos);
                        selectedFigure = gripFigure;
                        AldaVio.Components.Layout.ComponentsFunctions.GripIndex = GetGripIndex();
                        SetGripsActive(true);
                        Mode = DrawType.wcMoveCable;
                        DrawCableFunctions moveFunctions = new DrawCableFunctions(drawForm.application);
                        // The clone is taken before inline points are removed or segments are
                        // split, so a cancel at the point request gets back the exact original
                        // list.
                        originalVertexes = (Vertexes)((vdPolyline)selectedFigure).VertexList.Clone();
                        string dbRef = (string)XDataFunctions.GetWCDB_REF_4(selectedFigure);
                        if (!string.IsNullOrEmpty(dbRef))
                        {
                            DrawCableInfo moveInfo = new DrawCableInfo(dbRef);
                            if (moveInfo != null)
                            {
                                // Reindexing and removing inline points share one undo group, so a
                                // single undo reverts both.
                                VD.UndoHistory.StoreUndoGroup(true, xlate.TR(StringProtection.StringTable.Get(445112)));
                                ReIndexableVertexList.ReIndexForPline((vdPolyline)selectedFigure);
                                moveFunctions.RemoveInlinePoints((vdPolyline)selectedFigure, moveInfo);
                                VD.UndoHistory.StoreUndoGroup(false);
                            }
                            // Shift while dragging any grip after the first splits the segment
                            // that ends at the grip, but only when that segment is vertical or
                            // horizontal. Diagonal segments are left as they are.
                            if (GetAsyncKeyState(Keys.ShiftKey) < 0 && index > 0)
                            {
                                vdPolyline cable = (vdPolyline)selectedFigure;
                                if (cable.VertexList[index - 1].x == cable.VertexList[index].x)
                                {
                                    if (cable.VertexList[index - 1].x == cable.VertexList[index].x && cable.VertexList[index - 1].y != cable.VertexList[index].y)
                                    {
                                        // Example: vertices (5,2) and (5,10) give middleY = 2 +
                                        // (10 - 2) / 2 = 6. Two vertices at (5,6) are inserted at
                                        // index, so the list reads (5,2),(5,6),(5,6),(5,10) and
                                        // the grip now lies on a doubled vertex in the middle of
                                        // the old segment.
                                        double middleY = cable.VertexList[index - 1].y + (cable.VertexList[index].y - cable.VertexList[index - 1].y) / 2.0;
                                        cable.VertexList.InsertAt(index, new Vertex(cable.VertexList[index].x, middleY, 0.0));
                                        cable.VertexList.InsertAt(index, new Vertex(cable.VertexList[index].x, middleY, 0.0));
                                    }
                                }
                                else if (cable.VertexList[index - 1].y == cable.VertexList[index].y)
                                {
                                    // Same split for a horizontal segment. Example: x from 4 to 12
                                    // gives middleX = 4 + 8 / 2 = 8.
                                    double middleX = cable.VertexList[index - 1].x + (cable.VertexList[index].x - cable.VertexList[index - 1].x) / 2.0;
                                    cable.VertexList.InsertAt(index, new Vertex(middleX, cable.VertexList[index].y, 0.0));
                                    cable.VertexList.InsertAt(index, new Vertex(middleX, cable.VertexList[index].y, 0.0));
                                }
                            }
                            // Removing and inserting vertices changes the grip numbering, so the
                            // grip is found again at the same cursor point and its new index is
                            // stored in both places.
                            gripFigure = VD.GetGripFromPoint(gripPoint, ref index);
                            SetGripIndex(index);
                            AldaVio.Components.Layout.ComponentsFunctions.GripIndex = GetGripIndex();
                            isMovingGrip = true;
                        }
                        VD.ToolTipText = xlate.TR(StringProtection.StringTable.Get(445140));
                    }
                }
                else if (gripFigure is vdInsert)
                {
                    // Grips are marked active before the Shift and index checks. If either check
                    // returns false, the next call still takes the commit branch with Mode left as
                    // it was.
                    selectedFigure = gripFigure;
                    SetGripsActive(true);
                    grips = selectedFigure.GetGripPoints();
                    // Stores the grip position and the box of the insert before it moves; the
                    // commit pass moves the insert and its wires from RefPoint to the new point.
                    RefPoint = grips[index];
                    gripBoundingBox = selectedFigure.BoundingBox;
                    if (GetAsyncKeyState(Keys.ShiftKey) < 0)
                        return false;
                    // Only grip 0 switches to moving the insert together with its wires; other
                    // grips return before Mode is set.
                    if (index != 0)
                        return false;
                    Mode = DrawType.wcInsertAndWires;
                    gripFigure = null;
                    result = true;
                }
                else
                {
                    gripFigure = null;
                    result = false;
                    return result;
                }

                // Asks the user for a point while Draw shows the preview. A null point is treated
                // as a cancel.
                VD.ActionUtility.getUserRefPoint(new gPoint(CursorPos), out userPoint);
                if (userPoint == null)
                {
                    // On cancel, the cable gets its saved vertices back. This also undoes a Shift
                    // split and the removed inline points on screen.
                    if (selectedFigure is vdPolyline)
                        ((vdPolyline)selectedFigure).VertexList = originalVertexes;
                }
                else if (gripFigure is vdPolyline)
                {
                    if (string.IsNullOrEmpty((string)XDataFunctions.GetWCEntity_Type(gripFigure)))
                    {
                        result = true;
                        SetGripsActive(true);
                        VD.ToolTipText = string.Empty;
                        return result;
                    }
                    // Copies the last preview route onto the cable so the drawing shows it until
                    // the commit pass.
                    if (VertexList != null)
                        ((vdPolyline)gripFigure).VertexList = (Vertexes)VertexList.Clone();
                }
                // Grips stay active, so the next call commits.
                gripFigure = null;
                result = true;
                VD.ToolTipText = string.Empty;
                return result;
            }

            // Commit pass: the cursor position is the target of the grip, and gripIndexes holds
            // the single grip to move.
            gripPoint = new gPoint(CursorPos);
            gripIndexes.AddItem(GetGripIndex());
            if (selectedFigure is vdPolyline)
            {
                string entityType = (string)XDataFunctions.GetWCEntity_Type(selectedFigure);
                if (string.IsNullOrEmpty(entityType))
                    return false;
                // Lowercased entity types are compared here, against different table entries from
                // those checked in the first pass.
                if (entityType.ToLower() == StringProtection.StringTable.Get(443850)
                    || entityType.ToLower() == StringProtection.StringTable.Get(443864))
                {
                    // With Control down, only the raw grip moves. The move is applied only when
                    // the stored index is at or past the last grip. Example: grip at (10,5) and
                    // cursor at (12,5) move it by (2,0).
                    if (GetAsyncKeyState(Keys.ControlKey) < 0)
                    {
                        VD.UndoHistory.StoreUndoGroup(true, xlate.TR(StringProtection.StringTable.Get(443888)));
                        grips = selectedFigure.GetGripPoints();
                        if (GetGripIndex() >= grips.Count - 1)
                            selectedFigure.MoveGripPointsAt(gripIndexes, gripPoint.x - grips[GetGripIndex()].x, gripPoint.y - grips[GetGripIndex()].y, 0.0);
                        VD.UndoHistory.StoreUndoGroup(false, xlate.TR(StringProtection.StringTable.Get(443910)));
                        result = true;
                    }
                    else
                    {
                        // No preview was ever built, so nothing is committed and the preview is
                        // turned off.
                        if (VertexList == null)
                        {
                            result = false;
                            Mode = DrawType.wcDrawNone;
                            return result;
                        }
                        vdPolyline cable = (vdPolyline)selectedFigure;
                        VD.UndoHistory.StoreUndoGroup(true, xlate.TR(StringProtection.StringTable.Get(443932)));
                        // The commit is a single undo group: apply the route, remove inline
                        // points, route around blocks, then renumber the stored vertex indexes.
                        cable.VertexList = (Vertexes)VertexList.Clone();
                        cable.Update();
                        // Restores the snap mode the first pass saved before setting it to NONE.
                        VD.osnapMode = iOSnap;
                        DrawCableFunctions functions = new DrawCableFunctions(drawForm.application);
                        DrawCableInfo info = null;
                        string dbRef = XDataFunctions.GetWCDB_REF_4(selectedFigure);
                        if (!string.IsNullOrEmpty(dbRef))
                        {
                            info = new DrawCableInfo(dbRef);
                            if (info != null)
                                functions.RemoveInlinePoints((vdPolyline)selectedFigure, info);
                        }
                        // Optional extra routing, driven by a checkbox on the main form's cable
                        // panel; it may add vertices to the cable.
                        if (((frmMain)((Workspace)drawForm.application).MainForm).ucDrawCables1.chkRouteAroundBlocks.Checked)
                            KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.CableGripRouting.RouteAroundBlocks(cable, VD);
                        // Number of vertices the commit added compared with the list saved in the
                        // first pass. It may be negative when inline points were removed.
                        int addedCount = cable.VertexList.Count - originalVertexes.Count;
                        foreach (vdXProperty property in cable.XProperties)
                        {
                            if (!property.Name.Contains(StringProtection.StringTable.Get(443954)))
                                continue;
                            // Matching properties store "text|index". Example: "A|3" with
                            // addedCount 2 becomes index 5, and the two parts are joined again
                            // with a table separator. Values that do not split into exactly two
                            // parts are skipped.
                            string[] parts = property.PropValue.ToString().Split(new char[] { '|' });
                            if (parts.Length != 2)
                                continue;
                            int pointIndex = Convert.ToInt32(parts[1]);
                            pointIndex += addedCount;
                            parts[1] = pointIndex.ToString();
                            property.PropValue = string.Concat(parts[0], StringProtection.StringTable.Get(443964), parts[1]);
                        }
                        // The destination vertex index saved in the cable's reference data moves
                        // by the same count, and the updated info is written back.
                        if (info != null)
                        {
                            info.DestYPointIndex = info.DestYPointIndex + addedCount;
                            XDataFunctions.SetWCDB_REF_4(cable, info.ToString());
                        }
                        cable.Update();
                        cable.Invalidate();
                        // Ends the running user action before the undo group is closed.
                        VD.CommandAction.Cancel();
                        VD.UndoHistory.StoreUndoGroup(false, xlate.TR(StringProtection.StringTable.Get(443970)));
                        isMovingGrip = false;
                        result = true;
                    }
                }
            }
            else if (selectedFigure is vdInsert)
            {
                // wcInsert moves only the picked grip, under the same last-grip index rule as the
                // other grip moves, and returns false.
                if (Mode == DrawType.wcInsert)
                {
                    VD.UndoHistory.StoreUndoGroup(true, xlate.TR(StringProtection.StringTable.Get(443992)));
                    grips = selectedFigure.GetGripPoints();
                    if (GetGripIndex() >= grips.Count - 1)
                        selectedFigure.MoveGripPointsAt(gripIndexes, gripPoint.x - grips[GetGripIndex()].x, gripPoint.y - grips[GetGripIndex()].y, 0.0);
                    VD.UndoHistory.StoreUndoGroup(false, xlate.TR(StringProtection.StringTable.Get(444018)));
                    result = false;
                }
                else if (Mode == DrawType.wcInsertAndWires)
                {
                    vdInsert insert = (vdInsert)selectedFigure;
                    if (insert == null)
                        return false;
                    VD.UndoHistory.StoreUndoGroup(true, xlate.TR(StringProtection.StringTable.Get(444044)));
                    grips = selectedFigure.GetGripPoints();
                    frmDraw form = (frmDraw)VD.ActionControl.FindForm();
                    // Moves the insert and its attached wires by the distance from RefPoint to the
                    // cursor, using the box saved in the first pass.
                    DynamicEntityMoveFunctions.MoveEntWithWires(gripBoundingBox, insert, RefPoint, gripPoint, ref VD, true, form.application);
                    VD.UndoHistory.StoreUndoGroup(false, xlate.TR(StringProtection.StringTable.Get(444092)));
                    utilities.SlotCount = 11;
                    // The systems database is updated only when a project is active. A null system
                    // returns before the shared cleanup, so grips stay active.
                    if (Commands.IsActiveProject((Workspace)drawForm.application, false))
                    {
                        Systems system = utilities.GetSystemFromInsert(insert, VD);
                        if (system == null)
                            return false;
                        // Systems with an empty name, or a name equal to the table string, are
                        // skipped.
                        if (!string.IsNullOrEmpty(system.Sysname) && system.Sysname.ToUpper() != StringProtection.StringTable.Get(444140))
                        {
                            system = (Systems)utilities.GetMechSytemLocationFromDWG(system, VD);
                            if (system != null)
                            {
                                string message = string.Format(xlate.TR(StringProtection.StringTable.Get(444158)), system.Sysname, system.Location, system.Elevation);
                                DevExpress.XtraEditors.XtraMessageBox.Show(drawForm, message);
                                // Order matters: the systems database gets location and elevation
                                // as separate values. After that, the cables database gets the
                                // location with the elevation appended, and the elevation is
                                // cleared before the system is attached to the collection.
                                utilities.UpdateSystemInSystemsDB(system, false);
                                system.Location = string.Concat(system.Location, StringProtection.StringTable.Get(445020), system.Elevation);
                                utilities.UpdateSystemInCablesDB(system, false, null);
                                system.Elevation = null;
                                systemsCollection.AttachEntity(system);
                                destinationSystem = null;
                            }
                        }
                        result = false;
                    }
                }
            }
            else
            {
                // Other figure types take a plain grip move inside one undo group.
                VD.UndoHistory.StoreUndoGroup(true, xlate.TR(StringProtection.StringTable.Get(445026)));
                grips = selectedFigure.GetGripPoints();
                if (GetGripIndex() >= grips.Count - 1)
                    selectedFigure.MoveGripPointsAt(gripIndexes, gripPoint.x - grips[GetGripIndex()].x, gripPoint.y - grips[GetGripIndex()].y, 0.0);
                VD.UndoHistory.StoreUndoGroup(false, xlate.TR(StringProtection.StringTable.Get(445050)));
                result = false;
            }

            // Shared cleanup for every commit path that reaches it: drop highlight, regenerate,
            // and clear the selection so the next call starts a new first pass.
            selectedFigure.HighLight = false;
            VD.CommandAction.RegenAll();
            selectedFigure = null;
            SetGripsActive(false);
            VD.ToolTipText = string.Empty;
            return result;
        }

        /// <summary>
        /// Written by Draw on each wcMoveCable frame and read by ProcessGripsEx; null until the
        /// first preview frame.
        /// </summary>
        public Vertexes VertexList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return vertexList; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { vertexList = value; }
        }

        /// <summary>
        /// Draws the preview for the current Mode into the action's render for this frame and
        /// returns whether the mode is handled. Entities are created unregistered, so they are
        /// drawn without being added to the document. Most previews use color index 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Draw(object sender, BaseAction action)
        {
            vdPolyline cable = null;
            Int32Array gripIndexes;
            vdRect frame = null;
            vdInsert insert = null;
            vdLineType lineType;
            Box bounds;
            gPoint location;
            Vertexes line;
            string blockName;
            vdBlock block;

            // The sender becomes VD, which ProcessGripsEx then uses, so Draw sets the document
            // that later grip calls work on.
            VD = (vdDocument)sender;
            if (VD == null)
                return false;
            gripIndexes = new Int32Array();
            gripIndexes.AddItem(GetGripIndex());
            // Line type for the auto-place previews; FindName may return null, and the result is
            // assigned as it is.
            lineType = (vdLineType)VD.LineTypes.FindName(StringProtection.StringTable.Get(445282));
            bounds = null;
            location = action.OsnapOrthoMouseLocation;

            switch (Mode)
            {
                case DrawType.wcDrawNone:
                    return false;
                // The preview for a cable being dragged. ProcessGripsEx must have set
                // selectedFigure first.
                case DrawType.wcMoveCable:
                    if (selectedFigure == null)
                        return false;
                    cable = new vdPolyline();
                    cable.SetUnRegisterDocument(VD);
                    cable.setDocumentDefaults();
                    // Zero means Control is not down. MoveSegment reroutes the segment from the
                    // saved reference point to the ortho point, moving it horizontally or
                    // vertically as IsHorizontalMove decides, and the route is kept for the
                    // commit.
                    if (GetAsyncKeyState(Keys.ControlKey) == 0)
                    {
                        Vertexes routed = AldaVio.Components.Layout.ComponentsFunctions.MoveSegment((vdPolyline)selectedFigure, AldaVio.Components.Layout.ComponentsFunctions.ReferencePoint, action.OrthoPoint, AldaVio.Components.Layout.ComponentsFunctions.IsHorizontalMove(action.OrthoPoint));
                        cable.VertexList = routed;
                        VertexList = (Vertexes)routed.Clone();
                    }
                    else
                    {
                        // With Control down, only the stored grip follows the ortho point, and the
                        // vertex list it produces is saved as VertexList.
                        vdPolyline selectedCable = (vdPolyline)selectedFigure;
                        cable.VertexList = selectedCable.VertexList;
                        gPoints grips = cable.GetGripPoints();
                        if (GetGripIndex() <= grips.Count - 1)
                        {
                            cable.MoveGripPointsAt(gripIndexes, action.OrthoPoint.x - grips[GetGripIndex()].x, action.OrthoPoint.y - grips[GetGripIndex()].y, 0.0);
                            VertexList = (Vertexes)cable.VertexList.Clone();
                        }
                    }
                    cable.PenColor.ColorIndex = 2;
                    cable.Draw(action.Render);
                    cable = null;
                    return true;
                case DrawType.wcDrawCable:
                    // Drawing a cable requires cableDrawingInfo and cableFunctions to be set by
                    // the caller beforehand; without them this throws.
                    if (cableDrawingInfo == null)
                        throw new NullReferenceException(StringProtection.StringTable.Get(445300));
                    if (cableFunctions == null)
                        throw new NullReferenceException(StringProtection.StringTable.Get(445346));
                    // Freeze is set to true before the start and end points are updated on each
                    // frame and set back to false after drawing. The rubber band runs from the
                    // action's reference point to the ortho point and is drawn dashed.
                    cableDrawingInfo.FreezePropertyChangedEvent(true);
                    cableDrawingInfo.CableBubbleDrawMode = DrawCableInfo.CableBubbleDrawModes.Rubberband;
                    cableDrawingInfo.StartPoint = action.ReferencePoint;
                    cableDrawingInfo.EndPoint = action.OrthoPoint;
                    cable = cableFunctions.DrawCableEx(StringProtection.StringTable.Get(445402), cableDrawingInfo, null, null, VD);
                    cable.LineType = VD.LineTypes.DPIDash;
                    cable.PenColor.ColorIndex = 2;
                    cable.Draw(action.Render);
                    cableDrawingInfo.FreezePropertyChangedEvent(false);
                    return true;
                case DrawType.wcInsertAndWires:
                    if (selectedFigure == null)
                        return false;
                    // Draws a clone at the raw mouse location, not the snapped one, so the
                    // selected insert stays in place until the commit.
                    insert = (vdInsert)selectedFigure.Clone(VD);
                    insert.InsertionPoint = action.MouseLocation;
                    insert.Draw(action.Render);
                    insert = null;
                    return true;
                // Preview of a source system: a line running AutoPlaceDestDist to the left of the
                // cursor, then a frame the size of the block, drawn to the left of the line's far
                // end.
                case DrawType.wcAutoPlaceSrcSys:
                    line = new Vertexes();
                    line.Add(new Vertex(location.x, location.y, 0.0));
                    line.Add(new Vertex(location.x - AutoPlaceDestDist, location.y, 0.0));
                    cable = new vdPolyline();
                    cable.SetUnRegisterDocument(VD);
                    cable.setDocumentDefaults();
                    cable.VertexList = line;
                    cable.LineType = lineType;
                    cable.PenColor.ColorIndex = 2;
                    // An empty block name ends the case before any entity is drawn.
                    if (AutoPlaceSrcSysBlockName == "")
                        return true;
                    insert = new vdInsert();
                    insert.SetUnRegisterDocument(VD);
                    insert.setDocumentDefaults();
                    // Blocks are looked up by file name without extension; a missing block is
                    // loaded from the file, and so is one marked deleted. Any failure while
                    // loading or looking it up ends the frame with false.
                    blockName = Path.GetFileNameWithoutExtension(AutoPlaceSrcSysBlockName);
                    block = (vdBlock)VD.Blocks.FindName(blockName);
                    if (block == null)
                        VD.Blocks.AddFromFile(AutoPlaceSrcSysBlockName, true);
                    try
                    {
                        if (block != null && block.Deleted)
                            VD.Blocks.AddFromFile(AutoPlaceSrcSysBlockName, true);
                        insert.Block = (vdBlock)VD.Blocks.FindName(blockName);
                    }
                    catch
                    {
                        return false;
                    }
                    insert.Xscale = 1.0;
                    insert.Yscale = 1.0;
                    insert.Rotation = 0.0;
                    bounds = insert.BoundingBox;
                    frame = new vdRect();
                    frame.SetUnRegisterDocument(VD);
                    frame.setDocumentDefaults();
                    frame.LineType = lineType;
                    // Example: cursor at (100,50), distance 20, block 10 wide and 6 high puts the
                    // frame corner at (70,47), so the frame's right edge meets the line's end at x
                    // 80 and the frame is centred on y 50.
                    frame.InsertionPoint = new gPoint(location.x - AutoPlaceDestDist - bounds.Width, location.y - bounds.Height / 2.0);
                    frame.Height = bounds.Height;
                    frame.Width = bounds.Width;
                    frame.PenColor.ColorIndex = 2;
                    // The insert is used only to size the frame; just the line and the frame are
                    // drawn.
                    cable.Draw(action.Render);
                    frame.Draw(action.Render);
                    insert = null;
                    frame = null;
                    cable = null;
                    return true;
                // Mirror of the source case: the line runs to the right and the frame begins at
                // its far end.
                case DrawType.wcAutoPlaceDestSys:
                    line = new Vertexes();
                    line.Add(new Vertex(location.x, location.y, 0.0));
                    line.Add(new Vertex(location.x + AutoPlaceDestDist, location.y, 0.0));
                    cable = new vdPolyline();
                    cable.SetUnRegisterDocument(VD);
                    cable.setDocumentDefaults();
                    cable.VertexList = line;
                    cable.LineType = lineType;
                    cable.PenColor.ColorIndex = 2;
                    if (AutoPlaceSrcSysBlockName == "")
                        return true;
                    insert = new vdInsert();
                    insert.SetUnRegisterDocument(VD);
                    insert.setDocumentDefaults();
                    blockName = Path.GetFileNameWithoutExtension(AutoPlaceSrcSysBlockName);
                    block = (vdBlock)VD.Blocks.FindName(blockName);
                    if (block == null)
                        VD.Blocks.AddFromFile(AutoPlaceSrcSysBlockName, true);
                    try
                    {
                        if (block != null && block.Deleted)
                            VD.Blocks.AddFromFile(AutoPlaceSrcSysBlockName, true);
                        insert.Block = (vdBlock)VD.Blocks.FindName(blockName);
                    }
                    catch
                    {
                        return false;
                    }
                    insert.Xscale = 1.0;
                    insert.Yscale = 1.0;
                    insert.Rotation = 0.0;
                    bounds = insert.BoundingBox;
                    frame = new vdRect();
                    frame.SetUnRegisterDocument(VD);
                    frame.setDocumentDefaults();
                    frame.LineType = lineType;
                    // Same example: the frame corner is at (120,47), so the frame starts where the
                    // line ends.
                    frame.InsertionPoint = new gPoint(location.x + AutoPlaceDestDist, location.y - bounds.Height / 2.0);
                    frame.Height = bounds.Height;
                    frame.Width = bounds.Width;
                    frame.PenColor.ColorIndex = 2;
                    cable.Draw(action.Render);
                    frame.Draw(action.Render);
                    insert = null;
                    frame = null;
                    cable = null;
                    return true;
                // Modes with no preview here report true and draw nothing.
                default:
                    return true;
            }
        }

        public VectorDraw.Geometry.gPoint RefPoint
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return refPoint; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { refPoint = value; }
        }

        /// <summary>
        /// Marks the ends of a cable: a filled circle at the first vertex with color index 2, and
        /// one at the last vertex with color index 0. The radius is half a grip in drawing units.
        /// It returns at once when IsIntact(1812) is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawCableSDArrows(vdPolyline cable, vdRender Render, vdDocument VD)
        {
            Vertexes arrows;
            gPoint point;
            gPoint lastPoint;
            double offSet;
            vdHatchProperties arrowHatch;
            int i;
            vdCircle circle;
            vdCircle endCircle;

            if (StringProtection.StringTable.IsIntact(1812))
                return;
            arrows = new Vertexes();
            point = new gPoint();
            lastPoint = new gPoint();
            arrowHatch = new vdHatchProperties(VdConstFill.VdFillModeSolid);
            arrowHatch.SetUnRegisterDocument(VD);
            // Example: pixel size 0.01 and grip size 10 give 0.1, halved to a radius of 0.05 in
            // drawing units.
            offSet = Render.PixelSize * Render.GlobalProperties.GripSize;
            offSet /= 2;
            point = new gPoint((gPoint)cable.VertexList[0]);
            arrows.Add(new gPoint(point.x - offSet, point.y + offSet));
            arrows.Add(new gPoint(point));
            arrows.Add(new gPoint(point.x - offSet, point.y - offSet));
            for (i = 0; i <= cable.VertexList.Count - 1; i++)
            {
                point = (gPoint)cable.VertexList[i];
                if (i == 0)
                {
                    // Reads the second vertex, so the cable is expected to hold at least two
                    // vertices.
                    lastPoint.CopyFrom(cable.VertexList[i + 1]);
                    circle = new vdCircle();
                    circle.SetUnRegisterDocument(VD);
                    circle.setDocumentDefaults();
                    circle.Center = point;
                    circle.Radius = offSet;
                    circle.HatchProperties = arrowHatch;
                    circle.HatchProperties.FillMode = VdConstFill.VdFillModeSolid;
                    circle.HatchProperties.FillColor.ColorIndex = 2;
                    circle.Draw(Render);
                }
                else if ((NorviLix.Common.ValueHelper.IsEven(i) || i == cable.VertexList.Count - 1) && i == cable.VertexList.Count - 1)
                {
                    // The branch condition reduces to i being the last index, so only the final
                    // vertex gets this circle, whatever IsEven returns.
                    endCircle = new vdCircle();
                    endCircle.SetUnRegisterDocument(VD);
                    endCircle.setDocumentDefaults();
                    endCircle.Center = point;
                    endCircle.Radius = offSet;
                    endCircle.HatchProperties = arrowHatch;
                    endCircle.HatchProperties.FillMode = VdConstFill.VdFillModeSolid;
                    // Both circles share one hatch object, so each sets fill mode and color just
                    // before it draws.
                    endCircle.HatchProperties.FillColor.ColorIndex = 0;
                    endCircle.Draw(Render);
                }
            }
        }

        /// <summary>
        /// Ends any grip edit and turns off the preview. selectedFigure and VertexList keep their
        /// values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ResetProcs()
        {
            SetGripsActive(false);
            Mode = DrawType.wcDrawNone;
        }

        public void Redraw()
        {
            VD.Redraw(true);
        }

        /// <summary>
        /// Read at the start of ProcessGripsEx to choose between picking a grip and committing an
        /// edit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGripsActive(bool value)
        {
            gripsActive = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool GetGripsActive()
        {
            return gripsActive;
        }

        /// <summary>
        /// Draw handles wcDrawNone, wcMoveCable, wcDrawCable, wcInsertAndWires and both auto-place
        /// modes, and ProcessGripsEx also tests wcInsert. Any other value makes Draw return true
        /// without drawing.
        /// </summary>
        public enum DrawType
        {
            wcDrawNone,
            wcDrawCable,
            wcMoveCable,
            wcLine,
            wcpLine,
            wcCircle,
            wcRect,
            wcImage,
            wcText,
            wcInsert,
            wcAttribute,
            wcInsertAndWires,
            wcARC,
            wcDim,
            wcEllipse,
            wcPoint,
            wcViewPort,
            wcAutoPlaceSrcSys,
            wcAutoPlaceDestSys
        }

        /// <summary>
        /// Only stored through MoveMode here; nothing in this class reads it.
        /// </summary>
        public enum MoveType
        {
            wcMove,
            wcScale
        }
    }
}
