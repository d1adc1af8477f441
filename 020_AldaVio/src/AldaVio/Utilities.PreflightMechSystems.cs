/*
 * Checks project systems against their equipment records, and places a system's block insert
 * within its rack in a VectorDraw document, reading the nearby text as the system's notes.
 * PreFlightMECHProjectSystemsInDrawing walks a systems collection, raising status and progress
 * events, and returns a newline-separated problem report. GetMechSytemLocationFromDWG resolves the
 * system's handle and insert, gets rack data from GetInsertLocationPropertiesFromDWG, and works
 * out the slot. It then searches leftward for text with a selection window that grows each step.
 * The two methods share the SlotCount and DefaultTextScale members, the cancel flag and the event
 * handlers.
 */
using System;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;
using DevExpress.XtraGrid;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using System.Drawing;
using AldaVio.Delegates;
using AldaVio.Translation;

using gPoint = System.Drawing.Point;



namespace AldaVio
{
    public partial class Utilities : AldaVio.Interfaces.IUtilities
    {
        /// <summary>
        /// Returns the accumulated messages, or an empty string when every system has equipment
        /// with a non-blank tag name.
        /// </summary>
        public string PreFlightMECHProjectSystemsInDrawing(AldaVio.ProjectFile.DAL.SystemsCollection sysCol)
        {

            string tempStr = "";
            int counter;

            if (WCGenericEvent != null)
                WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(WCGenericEventArgs.DELEGATEGENERICMID, xlate.TR("Validating current systems with the current drawing...")));

            // counter++ passes the value before incrementing, so the first system reports -1 as
            // its progress position.
            counter = -1;

            foreach (AldaVio.ProjectFile.DAL.Systems curSys in sysCol)
            {
                // A cancel stops the walk early, but the final progress call and completion event
                // still run and the partial report is returned.
                if (bCancelCurrentOperation) break;

                if (this.Progress != null)
                    Progress(this, new ProgressEventArgs(sysCol.Count - 1, counter++, null));

                AldaVio.GlobalDataAccess.Equipment objEquipment = this.GetEquipmentFromSystem(curSys);
                if (objEquipment == null)
                {
                    // Without equipment there is nothing to check further, so the tag test is
                    // skipped for this system.
                    tempStr += string.Format(xlate.TR("System {0} has no equipment assigned."), curSys.Sysname) + "\n";
                    continue;
                }

                // A null or whitespace-only tag name counts as missing; this message carries its
                // own trailing newline inside the translated text.
                if ((objEquipment.TagName ?? "").Trim() == "")
                    tempStr += string.Format(xlate.TR("Tag {0} for manufacturer {1} lacks a tag name.\n"), objEquipment.es.ContainerName, objEquipment.UpToManufacturersByFKManufacturer.ManufacturerName);

            }

            if (this.Progress != null)
                Progress(this, new ProgressEventArgs(100, 0, null));

            if (WCGenericEvent != null)
                WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(WCGenericEventArgs.DELEGATEGENERICMID, xlate.TR("System validation complete.")));

            return tempStr;
        }

        /// <summary>
        /// Finds the system's insert in the drawing, takes the nearest text on the "AldaVio-Text"
        /// layer as its notes and sets its slot elevation. Returns null when the layer, the insert,
        /// the rack or the text cannot be found, and fills in the handle and SlotCount along the
        /// way.
        /// </summary>
        public AldaVio.ProjectFile.DAL.Systems GetMechSytemLocationFromDWG(AldaVio.ProjectFile.DAL.Systems SystemToLocate, VectorDraw.Professional.vdObjects.vdDocument VD)
        {
            double curset;
            gPoint ScreenXY;
            AldaVio.ProjectFile.DAL.SystemsCollection sys;
            VectorDraw.Geometry.gPoint systXY;
            VectorDraw.Geometry.gPoint screenPt;
            VectorDraw.Professional.vdObjects.vdFilterObject filterObj;
            VectorDraw.Professional.vdPrimaries.vdLayer myLayer;
            VectorDraw.Professional.vdFigures.vdText objText = null;
            VectorDraw.Professional.vdPrimaries.vdFigure BlockDef = null;
            VectorDraw.Professional.vdFigures.vdInsert blockIns = new VectorDraw.Professional.vdFigures.vdInsert();
            int counter = 0;
            VectorDraw.Professional.vdCollections.vdSelection sel;
            VectorDraw.Geometry.gPoints pts;
            Utilities.RackLocationInfo rackInfo;

            string txtCopy = "";

            //locate the corresponding system in the drawing when no handle is known
            if (SystemToLocate.Handle == "")
            {
                // The first system in the drawing with a matching Sysname supplies the handle;
                // with no match the handle stays empty.
                sys = this.GetSystemsFromDrawing(VD);
                foreach (AldaVio.ProjectFile.DAL.Systems curSys in sys)
                    if (curSys.Sysname == SystemToLocate.Sysname)
                    {
                        SystemToLocate.Handle = curSys.Handle;
                        break;
                    }
            }

            // The layer is only checked for presence; the text search below does not filter by it.
            myLayer = (VectorDraw.Professional.vdPrimaries.vdLayer)VD.Layers.FindName("AldaVio-Text");
            if (myLayer == null)
                return null;

            BlockDef = (VectorDraw.Professional.vdPrimaries.vdFigure)VD.FindFromHandle(new VectorDraw.Professional.vdObjects.vdHandle(SystemToLocate.Handle), typeof(VectorDraw.Professional.vdPrimaries.vdFigure));

            if (BlockDef == null)
                return null;

            if (!(BlockDef is VectorDraw.Professional.vdFigures.vdInsert))
                return null;

            blockIns = (VectorDraw.Professional.vdFigures.vdInsert)BlockDef;
            systXY = blockIns.InsertionPoint;

            rackInfo = this.GetInsertLocationPropertiesFromDWG(systXY, VD, blockIns);
            if (rackInfo.MarkerPoint == null)
                return null;

            SlotCount = rackInfo.SlotCount;

            // The slot comes from the vertical distance between insertion point and rack marker in
            // DefaultTextScale units. In 3D mode with RackUnits 42, scale 1 and distance 10 it is
            // 42 - 10 = 32; otherwise it is 10 + 1 = 11.
            if (rackInfo.Use3DInfo)
                curset = rackInfo.RackUnits - System.Math.Round(System.Math.Abs((systXY.y - rackInfo.MarkerPoint.y) / DefaultTextScale), 0);
            else
                curset = System.Math.Round(System.Math.Abs((systXY.y - rackInfo.MarkerPoint.y) / DefaultTextScale) + 1, 0);

            filterObj = new VectorDraw.Professional.vdObjects.vdFilterObject();

            // The named selection "SEL2" is reused across calls and created on first use, so it is
            // emptied before selecting.
            sel = VD.Selections.FindName("SEL2");
            if (sel == null)
                sel = VD.Selections.Add("SEL2");
            sel.RemoveAll();

            pts = new VectorDraw.Geometry.gPoints();
            filterObj.Types.AddItem("vdText");

            // Width of one search step, e.g. SlotCount 38 gives 0.5 drawing units.
            double convH = 19d / SlotCount;

            // The window spans just past the insert on the right, out to the left, and 0.1 above
            // and below the insert's height.
            pts.Add(new VectorDraw.Geometry.gPoint(systXY.x + 0.4, systXY.y - 0.1));
            // counter is still 0 here, so this first window reaches only 0.8 to the left of the
            // insertion point.
            pts.Add(new VectorDraw.Geometry.gPoint(systXY.x - (counter * convH + 0.8), systXY.y + 0.1));

            sel.Select(VectorDraw.Render.RenderSelect.SelectingMode.Window, pts);
            sel.ApplyFilter(filterObj);

            if (sel.Count > 0)
            {
                // On this first pass only text tagged with SELECTINDEX = "TextingName" is
                // accepted; if the window holds anything else, the widening loop never runs and
                // the method returns null.
                if (sel[0] is VectorDraw.Professional.vdFigures.vdText && ((VectorDraw.Professional.vdObjects.vdPrimary)sel[0]).XProperties.Count > 0)
                    if (sel[0].XProperties.FindName("SELECTINDEX").PropValue.ToString() == "TextingName")
                        objText = (VectorDraw.Professional.vdFigures.vdText)sel[0];
            }
            else
            {
                // Runs for counter 1 through SlotCount + 1. With convH 0.5, step 1 probes x - 1.2
                // and widens the window to x - 1.3.
                while (true)
                {
                    counter++;
                    if (counter > SlotCount + 1) break;

                    // GetEntityFromPoint works on screen pixels with a 10-pixel aperture, so the
                    // world probe point is mapped into view coordinates first.
                    screenPt = VD.World2ViewMatrix.Transform(new VectorDraw.Geometry.gPoint(systXY.x - (counter * convH + 0.7), systXY.y));
                    ScreenXY = new gPoint((int)screenPt.x, (int)screenPt.y);

                    BlockDef = (VectorDraw.Professional.vdPrimaries.vdFigure)VD.ActiveLayOut.GetEntityFromPoint(ScreenXY, 10, false);
                    if (BlockDef is VectorDraw.Professional.vdFigures.vdText)
                        objText = (VectorDraw.Professional.vdFigures.vdText)BlockDef;

                    sel.RemoveAll();

                    // The window's two corners replace the last step's, so each step searches wider.
                    pts.RemoveAll();
                    pts.Add(new VectorDraw.Geometry.gPoint(systXY.x + 0.4, systXY.y - 0.1));
                    pts.Add(new VectorDraw.Geometry.gPoint(systXY.x - (counter * convH + 0.8), systXY.y + 0.1));

                    sel.Select(VectorDraw.Render.RenderSelect.SelectingMode.Window, pts);

                    sel.ApplyFilter(filterObj);

                    // Text found by the window in the same step replaces text found by the point
                    // pick.
                    if (sel.Count > 0)
                        if (sel[0] is VectorDraw.Professional.vdFigures.vdText)
                            objText = (VectorDraw.Professional.vdFigures.vdText)sel[0];

                    if (objText != null)
                        break;
                }
            }

            if (objText == null)
                return null;

            txtCopy = objText.TextString;// gets the text from the identified text object

            SystemToLocate.Sysnotes = txtCopy;

            // counter is above zero only when the widening loop ran, giving for example "11A;3"
            // for slot 11 found at step 3, rather than plain "11".
            if (counter > 0)
                SystemToLocate.Elevation = curset.ToString() + "A;" + counter.ToString();
            else
                SystemToLocate.Elevation = curset.ToString();

            return SystemToLocate;
        }


    }
}
