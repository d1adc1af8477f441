/*
 * Lays out equipment racks for a set of systems in a VectorDraw document. It first fills the
 * shared RackLocations list with one marker point per location. Each marker reuses a base point
 * already in the drawing, or is a new point spaced RackSpacing units along x from InsertionPoint.
 * It then labels each marker with text. Next it walks the systems, finds each one's marker by
 * location, and either inserts an equipment block through CreateBlock or drops a "Device Name"
 * text placeholder. Vertical placement comes from the system's User1 field, read as a rack unit,
 * optionally followed by a slot after SlotDelimiter. Problems are gathered into the returned
 * string rather than thrown, and the finally block resets UI and cancel state on every exit from
 * the try.
 */
using System;

using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.Delegates;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;
using System.Globalization;
using AldaVio.Interfaces;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class Utilities:IUtilities
    {
        #region Public Members

        /// <summary>
        /// Builds system rack in the given drawing. 
        /// </summary>
        public string BuildMECHProjectSystemsInDrawing(SystemsCollection sysCol, vdDocument VD, int RackSpacing, bool IncludeRackHashes,
            int HeightInRackUnits, MechanicalViewRules viewRule, bool textIfNoCreate,
            bool dummyRack, bool gradientFill, vdColor FillColor, vdColor GradColor2, vdColor AttribColor, double AttribHeight, bool TopDown, gPoint InsertionPoint)
        {
            //Setting Workpace State to busy
            frmDraw oFormDraw = (frmDraw)VD.ActionControl.FindForm();
            // The form is marked busy before any work starts. The finally block clears it again,
            // so early returns on cancellation also leave the form not busy.
            oFormDraw.IsBusy = true;
            string ansError = string.Empty;
            try
            {
                // RackLocations is class-level state. Clearing it means the first new marker is
                // placed at InsertionPoint.x, because Count is 0.
                RackLocations.Clear();
                double x = 0;
                double y = 0;
                //Query the distinct locations
                SystemsCollection oSystemsCol = new SystemsCollection();
                // The query runs on the current project connection and loads only the Location
                // column, with Distinct set, so it yields one row per distinct location.
                oSystemsCol.es.Connection.Name = workspace.CurrentProjectConnection.Name;
                oSystemsCol.Query.es.Distinct = true;
                oSystemsCol.Query.Select(oSystemsCol.Query.Location);
                oSystemsCol.Query.Load();
                if (WCGenericEvent != null)
                {
                    WCGenericEvent(this, new WCGenericEventArgs("Building Rack System...", xlate.TR("Reading Rack Locations...")));
                }

                foreach (Systems oSystems in sysCol)
                {
                    // Only systems with a null or empty Sysname go on to the placement below;
                    // named systems are skipped in this pass.
                    if (!string.IsNullOrEmpty(oSystems.Sysname))
                        continue;
                    // A null result means the drawing holds no base point for this location, so a
                    // new marker position is computed.
                    gPoint oSystemInsertionPoint = GetLocationBasePtFromDWG(oSystems.Location, VD);
                    if (oSystemInsertionPoint == null)
                    {
                        RackLocationInfo objRackLocationInfo = new RackLocationInfo();
                        objRackLocationInfo.Location = oSystems.Location;
                        objRackLocationInfo.MarkerPoint = new gPoint();
                        // Count is read before Add, so markers step along in insertion order. For
                        // example, with InsertionPoint.x = 100, RackSpacing = 30 and two entries
                        // already present, the marker goes at x = 100 + 2 * 30 = 160.
                        objRackLocationInfo.MarkerPoint.x = (InsertionPoint.x + RackLocations.Count * RackSpacing);
                        objRackLocationInfo.MarkerPoint.y = InsertionPoint.y;
                        RackLocations.Add(objRackLocationInfo);
                        // Hash marks are drawn only for newly computed markers, with a height of
                        // HeightInRackUnits * DefaultTextScale. Locations reusing a drawing base
                        // point get none.
                        if (IncludeRackHashes == true)
                            RackHashes(VD, objRackLocationInfo.MarkerPoint, HeightInRackUnits * DefaultTextScale, oSystems.Location, TopDown);
                    }
                    else
                    {
                        RackLocationInfo objRackLocationInfo = new RackLocationInfo();
                        objRackLocationInfo.Location = oSystems.Location;
                        // The point returned from the drawing is stored as the marker itself.
                        objRackLocationInfo.MarkerPoint = oSystemInsertionPoint;
                        RackLocations.Add(objRackLocationInfo);
                    }
                }

                // Second pass: each distinct project location that also occurs in sysCol is
                // appended, whatever the first pass already added.
                if (oSystemsCol.Count > 0)
                {
                    foreach (Systems oSystems in oSystemsCol)
                    {
                        // Cancelling returns the messages gathered so far; the finally block still
                        // runs and resets the flag.
                        if (bCancelCurrentOperation)
                            return ansError;
                        bool bCreateNewRack = false;

                        foreach (Systems oSysAdded in sysCol)
                        {
                            // This location match is case-sensitive, while the lookup further down
                            // compares upper-cased strings.
                            if (oSysAdded.Location == oSystems.Location)
                            {
                                bCreateNewRack = true;
                                break;
                            }
                        }

                        if (bCreateNewRack == true)
                        {
                            gPoint oSystemInsertionPoint = GetLocationBasePtFromDWG(oSystems.Location, VD);
                            if (oSystemInsertionPoint == null)
                            {
                                RackLocationInfo objRackLocationInfo = new RackLocationInfo();
                                objRackLocationInfo.Location = oSystems.Location;
                                objRackLocationInfo.MarkerPoint = new gPoint();
                                objRackLocationInfo.MarkerPoint.x = (InsertionPoint.x + RackLocations.Count * RackSpacing);
                                objRackLocationInfo.MarkerPoint.y = InsertionPoint.y;
                                RackLocations.Add(objRackLocationInfo);
                                if (IncludeRackHashes == true)
                                    RackHashes(VD, objRackLocationInfo.MarkerPoint, HeightInRackUnits * DefaultTextScale, oSystems.Location, TopDown);
                            }
                            else
                            {
                                RackLocationInfo objRackLocationInfo = new RackLocationInfo();
                                objRackLocationInfo.Location = oSystems.Location;
                                objRackLocationInfo.MarkerPoint = oSystemInsertionPoint;
                                RackLocations.Add(objRackLocationInfo);
                            }
                            bCreateNewRack = false;
                        }
                    }
                }
                else if (WCGenericEvent != null)
                {
                    WCGenericEvent(this, new WCGenericEventArgs("Building Rack System...", xlate.TR("Building Rack System Locations...")));
                }

                foreach (RackLocationInfo oRackLoc in RackLocations)
                {
                    if (bCancelCurrentOperation)
                        return ansError;
                    // Each location gets a text label of height 1 with pen color index 0.
                    vdText TxT = new vdText();
                    TxT.SetUnRegisterDocument(VD);
                    TxT.setDocumentDefaults();
                    TxT.TextString = oRackLoc.Location;
                    TxT.PenColor.ColorIndex = 0;
                    TxT.Height = 1.0;
                    VD.ActiveLayOut.Entities.AddItem(TxT);
                    TxT.Invalidate();
                    // The insertion point is set after the text is added and invalidated. Update
                    // then recomputes it at 8 units below the marker.
                    TxT.InsertionPoint.x = oRackLoc.MarkerPoint.x;
                    TxT.InsertionPoint.y = oRackLoc.MarkerPoint.y - 8;
                    TxT.Update();
                }
                #region Create the rack
                // A single CreateBlock instance is reused for every system; its VD and
                // IsRackBuilder are set again on each iteration.
                CreateBlock oblk = new CreateBlock(workspace);
                // An empty sysCol produces only this message: no blocks or placeholders are
                // placed, although the location labels above are still drawn.
                if (sysCol.Count == 0)
                {
                    ansError += xlate.TR("No systems to build.");
                }
                else
                {
                    ((Control)VD.ActionControl).Cursor = Cursors.WaitCursor;
                    int iPrg = -1;
                    foreach (Systems oSystems in sysCol)
                    {
                        if (bCancelCurrentOperation)
                            return ansError;
                        Equipment col = GetEquipmentFromSystem(oSystems);
                        // A system without equipment records a message and is skipped entirely,
                        // with neither a block nor a placeholder.
                        if (col == null)
                        {
                            ansError += string.Format(xlate.TR("No equipment found for system: {0} "), oSystems.Sysname);
                            continue;
                        }
                        foreach (RackLocationInfo oRackLoc in RackLocations)
                        {
                            if (bCancelCurrentOperation)
                                return ansError;
                            // The first case-insensitive match supplies the marker. If nothing
                            // matches, x stays 0 from the reset at the end of the loop, and y
                            // keeps the last matched value, or 0.
                            if (oSystems.Location.ToUpper() == oRackLoc.Location.ToUpper())
                            {
                                y = oRackLoc.MarkerPoint.y;
                                x = oRackLoc.MarkerPoint.x;
                                break;
                            }
                        }
                        VD.ActiveLayer = VD.Layers.FindName(Rack.CANVAS_LAYER);

                        // iPrg starts at -1 and is post-incremented, so the first reported
                        // progress value is -1 against a maximum of sysCol.Count - 1.
                        if (Progress != null)
                            Progress(this, new ProgressEventArgs(sysCol.Count - 1, iPrg++, null));

                        oblk.VD = VD;
                        oblk.IsRackBuilder = true;
                        // A fresh DisplayPropertyInfo is built for each system. The block path is
                        // set only when the equipment has a BlockRef.
                        DisplayPropertyInfo info = new DisplayPropertyInfo(AldaVio.PresetModes.DefaultValues);
                        info.CreationMode = AldaVio.CreationModes.MechanicalFrontElevation;
                        if (!string.IsNullOrEmpty(col.BlockRef))
                            info.BlockReferecePath = xlate.TR(col.BlockRef);
                        info.MechanicalViewRule = viewRule;

                        // This is the horizontal offset per slot. For example, with SlotCount = 5,
                        // step = 3.5, so slot 2 shifts x by 7.
                        double step = 17.5 / SlotCount;
                        bool bPlaceBlock;
                        // The view rule decides whether an equipment block is drawn.
                        // ShowDwginPath needs a block reference, and any other rule falls
                        // through to the text placeholder.
                        switch (viewRule)
                        {
                            case MechanicalViewRules.CreateFromDimensionIfNotFound:
                            case MechanicalViewRules.CreateFromDimensions:
                                bPlaceBlock = true;
                                break;
                            case MechanicalViewRules.ShowDwginPath:
                                bPlaceBlock = !string.IsNullOrEmpty(col.BlockRef);
                                break;
                            default:
                                bPlaceBlock = false;
                                break;
                        }

                        if (bPlaceBlock)
                        {
                            // A numeric User1 is taken as a rack unit, and a parsed value of 0
                            // falls back to the marker y. For example, with InsertionPoint.y = 0,
                            // HeightInRackUnits = 42, dy = 10 and DefaultTextScale = 1.75,
                            // top-down placement gives (42 - 10) * 1.75 = 56, and bottom-up
                            // placement gives (10 - 1) * 1.75 = 15.75.
                            if (StringChecker.IsNumeric(oSystems.User1))
                            {
                                double dy;
                                if (!double.TryParse(oSystems.User1, out dy))
                                    dy = 0;
                                double finalyValue = 0;
                                if (dy == 0)
                                    dy = y;
                                if (TopDown)
                                    finalyValue = InsertionPoint.y + (HeightInRackUnits - dy) * DefaultTextScale;
                                else
                                    finalyValue = InsertionPoint.y + (dy - 1) * DefaultTextScale;
                                oblk.CreateBlockInDrawing(true, new gPoint(x, finalyValue), null, true, info, oSystems, col);
                                // Redrawing and pumping messages after each block keeps the view
                                // current and lets pending UI events run between systems.
                                VD.Redraw(true);
                                Application.DoEvents();
                            }
                            else if (!string.IsNullOrEmpty(oSystems.User1) && oSystems.User1.IndexOf(SlotDelimiter) > 0)
                            {
                                string[] dailyCosts = null;
                                dailyCosts = oSystems.User1.Split(Convert.ToChar(SlotDelimiter));
                                if (!StringChecker.IsNumeric(dailyCosts[0]))
                                {
                                    VD.ActiveTextStyle.Height = AttribHeight;
                                    oblk.CreateBlockInDrawing(true, new gPoint(x, y), null, true, info, oSystems, col);
                                }
                                else if (StringChecker.IsNumeric(dailyCosts[1]))
                                {
                                    double dy;
                                    if (!double.TryParse(dailyCosts[0], out dy))
                                        dy = 0;

                                    double finalyValue = 0;
                                    if (dy == 0)
                                        dy = y;
                                    if (TopDown)
                                        finalyValue = InsertionPoint.y + (HeightInRackUnits - dy) * DefaultTextScale;
                                    else
                                        finalyValue = InsertionPoint.y + (dy - 1) * DefaultTextScale;
                                    oblk.CreateBlockInDrawing(true, new gPoint(x + Convert.ToInt32(dailyCosts[1]) * step, finalyValue), null, true, info, oSystems, col);
                                }
                                else
                                {
                                    VD.ActiveTextStyle.Height = AttribHeight;
                                    oblk.CreateBlockInDrawing(true, new gPoint(x, y), null, true, info, oSystems, col);
                                }
                            }
                            else
                            {
                                VD.ActiveTextStyle.Height = AttribHeight;
                                oblk.CreateBlockInDrawing(true, new gPoint(x, y), null, true, info, oSystems, col);
                            }
                        }
                        else
                        {
                            gPoint txtPt;
                            // In the placeholder case, a numeric User1 raises the text by (unit -
                            // 1) * DefaultTextScale from the marker y, parsed with the current
                            // culture. TopDown and InsertionPoint are not used here.
                            if (StringChecker.IsNumeric(oSystems.User1))
                                txtPt = new gPoint(x, y + (double.Parse(oSystems.User1, NumberStyles.Any, NumberFormatInfo.CurrentInfo) - 1) * DefaultTextScale);
                            else
                                txtPt = new gPoint(x, y);

                            double dummyAtt = 0.5;

                            vdText TxtToGroup = new vdText();
                            TxtToGroup.SetUnRegisterDocument(VD);
                            TxtToGroup.setDocumentDefaults();
                            TxtToGroup.TextString = string.Format(xlate.TR("Device Name: {0}"), oSystems.Sysname);
                            TxtToGroup.InsertionPoint = txtPt;
                            VD.ActiveLayOut.Entities.AddItem(TxtToGroup);

                            // The placeholder height is a fixed 0.5, set after the text has been
                            // added to the layout.
                            TxtToGroup.Height = dummyAtt;

                            TxtToGroup.PenColor.ColorIndex = 0;
                            TxtToGroup.Invalidate();
                            // Tags the placeholder with the location XData key and the current
                            // user name, leaving the other fields empty.
                            XDataFunctions.SetWCXD(TxtToGroup, AldaVio.FormsAndFunctions.PWC_ALDAVIO_XDATA_LOCATION, "", "", "", "", "", "", "", workspace.Identity.MyUser);
                            TxtToGroup.ToolTip = xlate.TR("Click Build Wire Labels to update");
                            // Placeholders are also reported in the returned string. Messages are
                            // concatenated without a separator.
                            ansError += string.Concat(xlate.TR("Failed To Find Equipment for system:"), oSystems.Sysname);
                        }
                        // Point style and zoom extents are applied after every system, not once at
                        // the end.
                        VD.PointStyleMode = 3;
                        VD.PointStyleSize = 0.25;
                        VD.CommandAction.Zoom("E", null, null);
                        // Resetting x means a later system with no matching location is placed at
                        // x = 0.
                        x = 0;
                    }
                }
                #endregion
            }
            finally
            {
                ((Control)VD.ActionControl).Cursor = Cursors.Default;
                // Regenerates the whole drawing on every exit path, including cancellation.
                VD.CommandAction.RegenAll();
                // Clearing the flag here lets the next operation start uncancelled.
                bCancelCurrentOperation = false;
                if (Progress != null)
                {
                    Progress(this, new ProgressEventArgs(100, 0, null));
                }
                if (WCGenericEvent != null)
                {
                    // Sends an empty status message to clear the text shown during the build.
                    WCGenericEvent(this, new WCGenericEventArgs("Building Rack Systems...", string.Empty));
                }
                //Set Workspace State to not busy
                oFormDraw.IsBusy = false;
            }
            // Returns the accumulated messages; an empty string means nothing was recorded.
            return ansError;
        }
        #endregion Public Members
    }
}
