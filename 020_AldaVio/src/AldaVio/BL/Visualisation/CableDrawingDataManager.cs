/*
 * Builds a cable snapshot drawing in a VectorDraw document from the cable records in the project
 * database, and can also walk the same cable chains without drawing to measure them. For each
 * cable, the destination port and its system are resolved. The cables that continue from that
 * system and pin are then found by an exact pin match or, failing that, by pin number.
 * DrawSnapshotRecursive inserts a block for each destination, draws the cable between the two port
 * points and recurses on the continuing cables, while DrawSnapshotUpstream does a single level in
 * the opposite direction. Port positions come from the document's input/output point lookup, so a
 * cable is drawn only when its starting port is already on the drawing. Per-instance path sets end
 * recursion on cyclic wiring, and a counter keeps the largest fan-out that FillSnapshotRecursive
 * has seen.
 */
using System;
using System.Collections.Generic;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Serialize;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using System.IO;
using AldaVio.Delegates;
using AldaVio.Translation;
using EntitySpaces.Interfaces;

namespace AldaVio.BL.Visualisation
{
    internal class CableDrawingDataManager
    {
        /// <summary>
        /// Raised once per cable before it is drawn, with the cable number formatted into a
        /// translated status text. It is only raised when a handler is attached.
        /// </summary>
        public event WCGenericEventHandler UpdateStatus;
        /// <summary>
        /// Supplies the project connection name for every cable query and the shared systems
        /// collection for system lookups. It has to be set before any query method runs.
        /// </summary>
        Workspace ws;

        /// <summary>
        /// Largest number of continuing cables that FillSnapshotRecursive has met. Nothing in this
        /// class resets it, so the value is the maximum over every call made on this instance.
        /// </summary>
        int _DBFillSnapshotRecursiveCounter = 0;

        /// <summary>
        /// Keys (system|pin|type) of the ports on the current downstream drawing path. A key is
        /// removed again when its branch returns, so the same port can still be reached through
        /// another branch; only a revisit inside one path is blocked.
        /// </summary>
        HashSet<string> _DrawSnapshotPath = new HashSet<string>();
        /// <summary>
        /// Same path tracking as _DrawSnapshotPath, but for the non-drawing fill walk.
        /// </summary>
        HashSet<string> _FillSnapshotPath = new HashSet<string>();

        /// <summary>
        /// Collects every numeric character of the pin name and returns them as a number, provided
        /// they stand next to each other in the name. For example, "PIN12" gives "12", which occurs
        /// in the name, so the result is 12. "X1A2" gives "12", which does not occur, so the result
        /// is 0. Values beyond the Int16 range make Convert.ToInt16 throw an OverflowException.
        /// </summary>
        public int GetPinNumber(string aPinName)
        {
            string digits = "";

            for (int i = 1; i <= aPinName.Length; i++)
            {
                string ch = aPinName.Substring(i - 1, 1);
                if (!NorviLix.Common.ValueHelper.IsNumeric(ch)) continue;

                digits = digits + ch;
            }

            if (!NorviLix.Common.ValueHelper.IsNumeric(digits)) return 0;

            // This check is what rejects digits scattered through the name. Only one unbroken run
            // of digits survives it.
            if (aPinName.IndexOf(digits, 0) < 0) return 0;

            return Convert.ToInt16(digits);
        }

        /// <summary>
        /// Finds the cable that ends at the given pin on the given system with the same signal
        /// type, matching the pin name case-insensitively first and by pin number second. It
        /// returns a port for that cable's destination pin on the same system, plus the cables that
        /// end at that pin. Returns null, with a null collection, when nothing matches. It returns
        /// the port with a null collection when the matched pin has no cables to load.
        /// </summary>
        private PortDescriptionInfo FillOtherSidePortDescriptionInfo(PortDescriptionInfo aPortDescriptionInfo, out CablesCollection aCablesCollection)
        {
            PortDescriptionInfo OtherSidePortDescriptionInfo = new PortDescriptionInfo();

            CablesCollection cc = new CablesCollection();

            cc.es.Connection.Name = ws.CurrentProjectConnection.Name;

            cc.Query.es.DefaultConjunction = esConjunction.And;

            cc.Query.Where(
                cc.Query.DestSys == aPortDescriptionInfo.Sys.Sysname,
                cc.Query.SignalType == aPortDescriptionInfo.Type
                );

            // Load reports false here when the query cannot be loaded, and then there is nothing
            // to match against.
            if (!cc.Query.Load())
            {
                aCablesCollection = null;
                return null;
            }

            bool found = false;

            foreach (Cables c in cc)
            {
                if (c.DestPin.ToLower() != aPortDescriptionInfo.Name.ToLower()) continue;

                OtherSidePortDescriptionInfo.Name = c.DestPin;
                OtherSidePortDescriptionInfo.Type = c.SignalType;
                OtherSidePortDescriptionInfo.Conn = c.DestConn;
                OtherSidePortDescriptionInfo.Sys = aPortDescriptionInfo.Sys;

                found = true;
                break;
            }

            // Fallback for pin names written differently. For example, "P3" and "Pin3" both reduce
            // to 3. A name without digits gives 0, which skips the fallback entirely.
            if (!found)
            {
                int intVal = GetPinNumber(aPortDescriptionInfo.Name);
                if (intVal > 0)
                {
                    foreach (Cables c in cc)
                    {
                        if (intVal != GetPinNumber(c.DestPin)) continue;

                        OtherSidePortDescriptionInfo.Name = c.DestPin;
                        OtherSidePortDescriptionInfo.Type = c.SignalType;
                        OtherSidePortDescriptionInfo.Conn = c.DestConn;
                        OtherSidePortDescriptionInfo.Sys = aPortDescriptionInfo.Sys;

                        break;
                    }
                }
            }

            // Sys is filled only when one of the two searches found a cable, so a null Sys means
            // no match.
            if (OtherSidePortDescriptionInfo.Sys == null)
            {
                aCablesCollection = null;
                return null;
            }

            // The second query uses the matched spelling of the pin, not the caller's, so it finds
            // cables stored under the database form of the name.
            CablesCollection otherSideCables = new CablesCollection();
            otherSideCables.es.Connection.Name = ws.CurrentProjectConnection.Name;
            otherSideCables.Query.Where(
                otherSideCables.Query.DestSys == OtherSidePortDescriptionInfo.Sys.Sysname,
                otherSideCables.Query.DestPin == OtherSidePortDescriptionInfo.Name,
                otherSideCables.Query.SignalType == aPortDescriptionInfo.Type
                );

            if (!otherSideCables.Query.Load())
            {
                aCablesCollection = null;
                return OtherSidePortDescriptionInfo;
            }

            aCablesCollection = otherSideCables;
            return OtherSidePortDescriptionInfo;
        }

        /// <summary>
        /// Mirror of FillOtherSidePortDescriptionInfo on the source columns. It resolves the pin on
        /// the given system that cables leave from, and returns that port with the cables whose
        /// source is that pin. This gives the cables that continue onward from a destination port.
        /// </summary>
        private PortDescriptionInfo FillTargetPortDescriptionInfo(PortDescriptionInfo aPortDescriptionInfo, out CablesCollection aCablesCollection)
        {
            PortDescriptionInfo OtherSidePortDescriptionInfo = new PortDescriptionInfo();

            CablesCollection cc = new CablesCollection();

            cc.es.Connection.Name = ws.CurrentProjectConnection.Name;

            cc.Query.es.DefaultConjunction = esConjunction.And;

            cc.Query.Where(
                cc.Query.SRCSys == aPortDescriptionInfo.Sys.Sysname,
                cc.Query.SignalType == aPortDescriptionInfo.Type
                );

            if (!cc.Query.Load())
            {
                aCablesCollection = null;
                return null;
            }

            bool found = false;

            foreach (Cables c in cc)
            {
                if (c.SRCPin.ToLower() != aPortDescriptionInfo.Name.ToLower()) continue;

                OtherSidePortDescriptionInfo.Name = c.SRCPin;
                OtherSidePortDescriptionInfo.Type = c.SignalType;
                OtherSidePortDescriptionInfo.Conn = c.SRCConn;
                OtherSidePortDescriptionInfo.Sys = aPortDescriptionInfo.Sys;

                found = true;
                break;
            }

            if (!found)
            {
                int intVal = GetPinNumber(aPortDescriptionInfo.Name);
                if (intVal > 0)
                {
                    foreach (Cables c in cc)
                    {
                        if (intVal != GetPinNumber(c.SRCPin)) continue;

                        OtherSidePortDescriptionInfo.Name = c.SRCPin;
                        OtherSidePortDescriptionInfo.Type = c.SignalType;
                        OtherSidePortDescriptionInfo.Conn = c.SRCConn;
                        OtherSidePortDescriptionInfo.Sys = aPortDescriptionInfo.Sys;

                        break;
                    }
                }
            }

            if (OtherSidePortDescriptionInfo.Sys == null)
            {
                aCablesCollection = null;
                return null;
            }

            CablesCollection targetCables = new CablesCollection();
            targetCables.es.Connection.Name = ws.CurrentProjectConnection.Name;
            targetCables.Query.Where(
                targetCables.Query.SRCSys == OtherSidePortDescriptionInfo.Sys.Sysname,
                targetCables.Query.SRCPin == OtherSidePortDescriptionInfo.Name,
                targetCables.Query.SignalType == aPortDescriptionInfo.Type
                );

            if (!targetCables.Query.Load())
            {
                aCablesCollection = null;
                return OtherSidePortDescriptionInfo;
            }

            aCablesCollection = targetCables;
            return OtherSidePortDescriptionInfo;
        }

        /// <summary>
        /// Queries the cables leaving the given system with the port's signal type. The loaded
        /// collection is held only in a local variable.
        /// </summary>
        public void LoadSourceCables(PortDescriptionInfo aPortDescriptionInfo)
        {
            CablesCollection cc = new CablesCollection();
            cc.es.Connection.Name = ws.CurrentProjectConnection.Name;
            cc.Query.Where(
                cc.Query.SRCSys == aPortDescriptionInfo.Sys.Sysname,
                cc.Query.SignalType == aPortDescriptionInfo.Type
                );
            cc.Query.Load();
        }

        /// <summary>
        /// Builds the destination port of a cable from its destination system and pin. It also
        /// resolves, through FillTargetPortDescriptionInfo, the same pin seen as a source and the
        /// cables that leave from it. Throws when the destination system is not in the systems
        /// table.
        /// </summary>
        public PortDescriptionInfo FillPortDescriptionInfoDest(Cables aCable, out PortDescriptionInfo aNextTargetPort, out CablesCollection nextCablesCollection)
        {
            // The shared systems collection is reset and fully reloaded on every call, so
            // FindBySysName searches current data. If several systems share the name, the first
            // one is used.
            ws.DataAccess.SystemsCollection.QueryReset();
            ws.DataAccess.SystemsCollection.LoadAll();

            SystemsCollection systems = ws.DataAccess.SystemsCollection.FindBySysName(aCable.DestSys);
            if (systems.Count == 0) throw new Exception("System data not found!");

            Systems sys = systems[0];

            PortDescriptionInfo aDestPD = new PortDescriptionInfo(aCable.DestPin, aCable.SignalType, aCable.DestConn, sys);

            CablesCollection aCC = null;
            aNextTargetPort = FillTargetPortDescriptionInfo(aDestPD, out aCC);
            nextCablesCollection = aCC;

            return aDestPD;
        }

        /// <summary>
        /// Counterpart of FillPortDescriptionInfoDest for a cable's source side. It returns the
        /// source port and, through FillOtherSidePortDescriptionInfo, the cables that end at that
        /// pin.
        /// </summary>
        private PortDescriptionInfo FillPortDescriptionInfoSource(Cables aCable, out PortDescriptionInfo aNextSourcePort, out CablesCollection nextCablesCollection)
        {
            ws.DataAccess.SystemsCollection.QueryReset();
            ws.DataAccess.SystemsCollection.LoadAll();

            SystemsCollection systems = ws.DataAccess.SystemsCollection.FindBySysName(aCable.SRCSys);
            if (systems.Count == 0) throw new Exception("System data not found!");

            Systems sys = systems[0];

            PortDescriptionInfo aSrcPD = new PortDescriptionInfo(aCable.SRCPin, aCable.SignalType, aCable.SRCConn, sys);

            CablesCollection aCC = null;
            aNextSourcePort = FillOtherSidePortDescriptionInfo(aSrcPD, out aCC);
            nextCablesCollection = aCC;

            return aSrcPD;
        }

        /// <summary>
        /// Fixed depth of one, independent of any data. The overload further down computes a value
        /// from the cable chain.
        /// </summary>
        internal int GetSnapshotDepth()
        {
            return 1;
        }

        /// <summary>
        /// Draws each cable's destination block and the cable itself, then recurses downstream on
        /// the cables leaving the destination pin. A cable whose source port is not yet drawn is
        /// skipped, so the chain must start from a port already on the drawing. A port already on
        /// the current recursion path is not entered again, so cyclic wiring ends.
        /// </summary>
        internal int DrawSnapshotRecursive(CablesCollection aCablesCollection, vdDocument aDocument, string aBlockFile, Utilities.SnapshotRecursionModes aRecursionMode)
        {
            foreach (Cables cable in aCablesCollection)
            {
                if (UpdateStatus != null)
                {
                    // The format argument is the cable number, so the status text names the cable
                    // being processed.
                    UpdateStatus(this, new WCGenericEventArgs("", string.Format(xlate.TR(""), cable.CableNo)));
                }

                ws.DataAccess.SystemsCollection.QueryReset();
                ws.DataAccess.SystemsCollection.LoadAll();

                // The source system is looked up only to build the source port, whose point must
                // already exist on the drawing.
                SystemsCollection systems = ws.DataAccess.SystemsCollection.FindBySysName(cable.SRCSys);
                if (systems.Count == 0) throw new Exception("System data not found!");

                Systems sys = systems[0];

                PortDescriptionInfo sourcePort = new PortDescriptionInfo(cable.SRCPin, cable.SignalType, cable.SRCConn, sys);
                PortDescriptionInfo nextPort = null;
                CablesCollection nextCables = null;

                PortDescriptionInfo destPort = FillPortDescriptionInfoDest(cable, out nextPort, out nextCables);

                // Source ports are looked up as outputs (false). A source with no drawn point
                // skips the cable entirely, including its recursion.
                gPoint sourcePoint = GetPortPoint(sourcePort, aDocument, false);
                if (sourcePoint == null) continue;

                // The destination block goes four units to the right of the source point. The
                // point is cloned so that moving it leaves the source point unchanged.
                gPoint insertionPoint = (gPoint)sourcePoint.Clone();
                insertionPoint.x = insertionPoint.x + 4;
                insertionPoint = FindFreeInsertionPoint(insertionPoint, aDocument);

                // InsertBlock does nothing when the destination already has an input point. In
                // that case the cable is drawn to the existing block.
                InsertBlock(destPort, nextPort, insertionPoint, aBlockFile, aDocument, true);
                DrawCable(cable, sourcePort, destPort, aDocument);

                // Recursion needs both a continuing port and its cables, and a recursion mode
                // other than None.
                if (nextPort == null || nextCables == null || aRecursionMode == Utilities.SnapshotRecursionModes.None) continue;

                string pathKey = nextPort.Sys.Sysname + "|" + nextPort.Name + "|" + nextPort.Type;
                // Add returns false when the key is already on the current path, which ends a
                // cycle at that port.
                if (!_DrawSnapshotPath.Add(pathKey)) continue;
                try
                {
                    DrawSnapshotRecursive(nextCables, aDocument, aBlockFile, aRecursionMode);
                }
                finally
                {
                    _DrawSnapshotPath.Remove(pathKey);
                }
            }

            return 0;
        }

        /// <summary>
        /// Lowers the point's y by one unit at a time until DrawingFunctions reports the position
        /// as free. For example, with y = 5 occupied and 4 free, the point ends at y = 4. The
        /// adjustment is made on the point object passed in, which is then returned.
        /// </summary>
        private gPoint FindFreeInsertionPoint(gPoint aPoint, vdDocument aDocument)
        {
            if (DrawingFunctions.IsPointOccupied(aDocument, aPoint))
            {
                aPoint.y = aPoint.y - 1;
                FindFreeInsertionPoint(aPoint, aDocument);
            }

            return aPoint;
        }

        /// <summary>
        /// Draws the cable from the source port's output point to the destination port's input
        /// point. If either point is missing, nothing is drawn.
        /// </summary>
        private void DrawCable(Cables aCable, PortDescriptionInfo aStartPort, PortDescriptionInfo aEndPort, vdDocument aDocument)
        {
            DrawCableInfo info = new DrawCableInfo();

            info.StartPoint = GetPortPoint(aStartPort, aDocument, false);
            if (info.StartPoint == null) return;

            info.EndPoint = GetPortPoint(aEndPort, aDocument, true);
            if (info.EndPoint == null) return;

            // The line takes its signal type from the start port. The text height of 0.25 is in
            // drawing units.
            info.SignalType = aStartPort.Type;
            info.CableBubbleDrawMode = DrawCableInfo.CableBubbleDrawModes.Normal;
            info.CableTextHeight = 0.25;

            DrawCableFunctions functions = new DrawCableFunctions(ws);
            vdPolyline polyline = functions.DrawCableEx(aCable.CableNo, info, null, null, aDocument);
            if (polyline == null) return;

            // DrawCableEx only returns the polyline, so it has to be added to the active layout
            // here for it to appear.
            aDocument.ActiveLayOut.Entities.AddItem(polyline);
            polyline.Invalidate();
        }

        private bool HasPortPoint(PortDescriptionInfo aPort, vdDocument aDocument, bool aIsInput)
        {
            gPoint point = GetPortPoint(aPort, aDocument, aIsInput);
            return point != null;
        }

        /// <summary>
        /// Returns the drawn point of a port, or null when none exists. The lookup is rebuilt from
        /// the document on every call, so points just inserted are found. The key is the direction
        /// flag text followed by the system name and the pin name. For example, an input pin P3 on
        /// system S1 gives "TrueS1P3".
        /// </summary>
        private gPoint GetPortPoint(PortDescriptionInfo aPort, vdDocument aDocument, bool aIsInput)
        {
            Utilities util = new Utilities(ws);

            Dictionary<string, IOPt> lookUp = util.FillPtsLookUp(aDocument);
            string key = aIsInput.ToString() + aPort.Sys.Sysname + aPort.Name;

            if (!lookUp.ContainsKey(key)) return null;

            IOPt ioPt = lookUp[key];

            // After the key matches, name and direction are checked again against the entry. A
            // port with an empty name is always treated as undrawn.
            if (string.IsNullOrEmpty(aPort.Name)) return null;
            if (ioPt.sName != aPort.Name) return null;
            if (ioPt.IsInput != aIsInput) return null;

            return ioPt.pt;
        }

        /// <summary>
        /// Inserts one instance of the block from aBlockFile at the given point and fills its
        /// attributes from the port, its system and, when present, the continuing port. The block
        /// is skipped when the port already has an input point in the document. The block name is
        /// the file name without its extension, so "Port.vdml" becomes "Port".
        /// </summary>
        private void InsertBlock(PortDescriptionInfo aPort, PortDescriptionInfo aOtherPort, gPoint aInsertionPoint, string aBlockFile, vdDocument aDocument, bool aDownstream)
        {
            if (HasPortPoint(aPort, aDocument, true)) return;

            Utilities util = new Utilities(ws);
            string blockName = Path.GetFileNameWithoutExtension(aBlockFile);

            vdBlock block = aDocument.Blocks.FindName(blockName);
            // The block definition is read from file only the first time. Later inserts reuse the
            // definition already held in the document. A missing file throws
            // FileNotFoundException.
            if (block == null)
            {
                if (!File.Exists(aBlockFile)) throw new FileNotFoundException("" + aBlockFile);

                block = aDocument.Blocks.AddFromFile(aBlockFile, true);
                if (block == null) throw new NullReferenceException("");
            }

            // The insert is made at scale 1 in both directions with rotation 0.
            aDocument.CommandAction.CmdInsert(blockName, aInsertionPoint, 1d, 1d, 0d);

            // A named selection is emptied and then filled with the last entity added, which picks
            // up the insert just created so its attributes can be set.
            vdSelection sel = aDocument.Selections.FindName("");
            if (sel == null) sel = aDocument.Selections.Add("");
            sel.RemoveAll();
            sel.Select(RenderSelect.SelectingMode.Last, null);

            vdInsert insert = sel[0] as vdInsert;
            if (insert == null) throw new NullReferenceException("");

            if (aDownstream)
            {
                util.SafeSetAttributeValue(insert, "", aPort.Sys.Sysname);
                util.SafeSetAttributeValue(insert, "", aPort.Sys.Location + "" + aPort.Sys.Elevation);
                util.SafeSetAttributeValue(insert, "", aPort.Name + "" + aPort.Type + "" + aPort.Conn);
                util.SafeSetAttributeValue(insert, "", aPort.Sys.Alias);
                util.SafeSetAttributeValue(insert, "", aPort.Name);
                util.SafeSetAttributeValue(insert, "", aPort.Type);
                util.SafeSetAttributeValue(insert, "", aPort.Conn);

                insert.ToolTip = aPort.Sys.Sysname;

                // When there is no continuing port, the four attributes that describe it are
                // written as empty strings, so they do not keep the block's defaults.
                if (aOtherPort != null)
                {
                    util.SafeSetAttributeValue(insert, "", aOtherPort.Name + "" + aOtherPort.Type + "" + aOtherPort.Conn);
                    util.SafeSetAttributeValue(insert, "", aOtherPort.Name);
                    util.SafeSetAttributeValue(insert, "", aOtherPort.Type);
                    util.SafeSetAttributeValue(insert, "", aOtherPort.Conn);
                }
                else
                {
                    util.SafeSetAttributeValue(insert, "", string.Empty);
                    util.SafeSetAttributeValue(insert, "", string.Empty);
                    util.SafeSetAttributeValue(insert, "", string.Empty);
                    util.SafeSetAttributeValue(insert, "", string.Empty);
                }
            }
            else
            {
                util.SafeSetAttributeValue(insert, "", aPort.Sys.Sysname);
                util.SafeSetAttributeValue(insert, "", aPort.Sys.Location + "" + aPort.Sys.Elevation);
                util.SafeSetAttributeValue(insert, "", aPort.Name + "" + aPort.Type + "" + aPort.Conn);
                util.SafeSetAttributeValue(insert, "", aPort.Sys.Alias);
                util.SafeSetAttributeValue(insert, "", aPort.Name);
                util.SafeSetAttributeValue(insert, "", aPort.Type);
                util.SafeSetAttributeValue(insert, "", aPort.Conn);

                insert.ToolTip = aPort.Sys.Sysname;

                if (aOtherPort != null)
                {
                    util.SafeSetAttributeValue(insert, "", aOtherPort.Name + "" + aOtherPort.Type + "" + aOtherPort.Conn);
                    util.SafeSetAttributeValue(insert, "", aOtherPort.Name);
                    util.SafeSetAttributeValue(insert, "", aOtherPort.Type);
                    util.SafeSetAttributeValue(insert, "", aOtherPort.Conn);
                }
                else
                {
                    util.SafeSetAttributeValue(insert, "", string.Empty);
                    util.SafeSetAttributeValue(insert, "", string.Empty);
                    util.SafeSetAttributeValue(insert, "", string.Empty);
                    util.SafeSetAttributeValue(insert, "", string.Empty);
                }
            }

            insert.Invalidate();
            // The system's database reference is stored as extended data on the insert, which
            // links the block back to its system record.
            XDataFunctions.SetWCDB_REF_1(insert, aPort.Sys.DBRef);
        }

        /// <summary>
        /// Draws a single level upstream. For each cable, its source block is placed six units to
        /// the left of the destination's input point, and the cable is drawn. Cables whose
        /// destination is not yet drawn are skipped. No recursion happens here, and the continuing
        /// port is used only to fill attributes.
        /// </summary>
        internal int DrawSnapshotUpstream(CablesCollection aCablesCollection, vdDocument aDocument, string aBlockFile, Utilities.SnapshotRecursionModes aRecursionMode)
        {
            foreach (Cables cable in aCablesCollection)
            {
                if (UpdateStatus != null)
                {
                    UpdateStatus(this, new WCGenericEventArgs("", string.Format(xlate.TR(""), cable.CableNo)));
                }

                ws.DataAccess.SystemsCollection.QueryReset();
                ws.DataAccess.SystemsCollection.LoadAll();

                SystemsCollection systems = ws.DataAccess.SystemsCollection.FindBySysName(cable.DestSys);
                if (systems.Count == 0) throw new Exception("System data not found!");

                Systems sys = systems[0];

                PortDescriptionInfo destPort = new PortDescriptionInfo(cable.DestPin, cable.SignalType, cable.DestConn, sys);
                PortDescriptionInfo nextPort = null;
                CablesCollection nextCables = null;

                PortDescriptionInfo sourcePort = FillPortDescriptionInfoSource(cable, out nextPort, out nextCables);

                gPoint destPoint = GetPortPoint(destPort, aDocument, true);
                if (destPoint == null) continue;

                gPoint insertionPoint = (gPoint)destPoint.Clone();
                insertionPoint.x = insertionPoint.x - 6;

                InsertBlock(sourcePort, nextPort, insertionPoint, aBlockFile, aDocument, false);
                DrawCable(cable, sourcePort, destPort, aDocument);
            }

            return 0;
        }

        /// <summary>
        /// Walks the same downstream chain as DrawSnapshotRecursive without drawing, and returns
        /// the largest count of continuing cables found at any step. For example, counts of 3 at
        /// the first level and 5 further down give 5. The same path-key check ends cycles.
        /// </summary>
        public int FillSnapshotRecursive(CablesCollection aCablesCollection)
        {
            foreach (Cables cable in aCablesCollection)
            {
                ws.DataAccess.SystemsCollection.QueryReset();
                ws.DataAccess.SystemsCollection.LoadAll();

                // The source system is looked up only so that a missing system throws. The walk
                // itself uses the destination side.
                SystemsCollection systems = ws.DataAccess.SystemsCollection.FindBySysName(cable.SRCSys);
                if (systems.Count == 0) throw new Exception("System data not found!");

                PortDescriptionInfo nextPort = null;
                CablesCollection nextCables = null;

                FillPortDescriptionInfoDest(cable, out nextPort, out nextCables);

                if (nextPort == null) continue;
                if (nextCables == null) continue;

                if (nextCables.Count > _DBFillSnapshotRecursiveCounter) _DBFillSnapshotRecursiveCounter = nextCables.Count;

                string pathKey = nextPort.Sys.Sysname + "|" + nextPort.Name + "|" + nextPort.Type;
                if (!_FillSnapshotPath.Add(pathKey)) continue;
                try
                {
                    FillSnapshotRecursive(nextCables);
                }
                finally
                {
                    _FillSnapshotPath.Remove(pathKey);
                }
            }

            return _DBFillSnapshotRecursiveCounter;
        }

        /// <summary>
        /// Returns the maximum fan-out found by walking from aNextCablesCollection. Because the
        /// counter is never reset, a larger value from an earlier call on this instance carries
        /// over into the result.
        /// </summary>
        internal int GetSnapshotDepth(CablesCollection aCablesCollection, CablesCollection aNextCablesCollection)
        {
            return FillSnapshotRecursive(aNextCablesCollection);
        }
    }
}
