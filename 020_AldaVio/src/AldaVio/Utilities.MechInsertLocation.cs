/*
 * Locates where an equipment block insert sits inside a drawn rack. It finds the rack label text
 * whose area contains the insert, reads rack height, slot count and a 3D flag from that label's
 * extended data, and turns the insert's height above the label into a rack-unit elevation.
 * GetMechInsertLocationFromDWG drives this: it calls GetInsertLocationPropertiesFromDWG, which
 * hands the matching label to GetRackInfoFromText, and then probes leftward at the label's height
 * for slot text. PanelWidth, ChassisWidth and SlotCount are instance state that these methods
 * default, reset or overwrite, so results depend on call order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;
using System.Runtime.CompilerServices;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Generics;
using VectorDraw.Professional.Constants;


namespace AldaVio
{
    public partial class Utilities : IUtilities
    {
        #region Methods

        /// <summary>
        /// Returns null when the wire-frame layer is absent, no rack label encloses the insert, no
        /// system is found for the insert, or no probe hits text. Otherwise it fills Location plus
        /// either Elevation (slot 0) or SlotLocation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Systems GetMechInsertLocationFromDWG(vdInsert Insert, vdDocument VD)
        {
            vdLayer layer = VD.Layers.FindName("C-WIRE-FRAME");
            if (layer == null)
                return null;

            // Zero means unset. The ChassisWidth default feeds the slot width below; SlotCount is
            // later replaced by the rack label's value.
            if (this.PanelWidth == 0.0)
                PanelWidth = 19.0;

            if (this.ChassisWidth == 0.0)
                this.ChassisWidth = 19.0;

            if (SlotCount == 0)
                SlotCount = 11;

            int slot = 0;
            Utilities.RackLocationInfo rackInfo = this.GetInsertLocationPropertiesFromDWG(Insert.InsertionPoint, VD, Insert);
            string location = rackInfo.Location;
            if (string.IsNullOrEmpty(location))
                return null;

            gPoint insertPoint = Insert.InsertionPoint;
            double elevation;
            // Elevation counts whole DefaultTextScale steps from the label up to the insert.
            // Example: an offset of 3.5 steps floors to 3; a 3D rack of 45 units gives 45 - 3 =
            // 42, otherwise 3 + 1 = 4.
            if (rackInfo.Use3DInfo)
            {
                if (rackInfo.MarkerPoint == null)
                    elevation = 0.0;
                else
                    elevation = rackInfo.RackUnits - Math.Round(Math.Floor((insertPoint.y - rackInfo.MarkerPoint.y) / DefaultTextScale), 0);
            }
            else if (rackInfo.MarkerPoint == null)
            {
                elevation = 0.0;
            }
            else
            {
                elevation = Math.Round(Math.Floor((insertPoint.y - rackInfo.MarkerPoint.y) / DefaultTextScale) + 1.0, 0);
            }
            this.SlotCount = rackInfo.SlotCount;

            // A non-empty location comes only from a found label, so MarkerPoint is set here. The
            // first probe is 0.6 left of the insert at the label's height, converted to pixels for
            // picking.
            gPoint pixelPoint = VD.World2PixelMatrix.Transform(new gPoint(insertPoint.x - 0.6, rackInfo.MarkerPoint.y));
            Point pt = new Point((int)pixelPoint.x, (int)pixelPoint.y);
            vdFigure figure = VD.ActiveLayOut.GetEntityFromPoint(pt, VD.GlobalRenderProperties.PickSize, false, vdDocument.LockLayerMethodEnum.DisableAll);

            Systems system = this.GetSystemFromInsert(Insert, VD);
            if (system == null)
                return null;

            // Example: 19 / 11 ≈ 1.727 per slot, so slot 2 is probed at x - (3.455 + 0.6) = x -
            // 4.055.
            double slotWidth = this.ChassisWidth / ((double)this.SlotCount);

            // If the first probe already hits text, slot stays 0 and the insert is treated as
            // unslotted. Otherwise probes step left one slot width at a time, with a 10-pixel pick
            // size, until text is hit.
            while (!(figure is vdText))
            {
                if (figure != null)
                {
                    // Reached only after the inner loop exceeded SlotCount + 1 probes and its last
                    // hit was non-text, which ends the search instead of repeating the scan.
                    if (slot > this.SlotCount)
                        return null;
                    figure = null;
                }

                slot = 0;
                do
                {
                    slot++;
                    if (slot > this.SlotCount + 1)
                        break;
                    pixelPoint = VD.World2PixelMatrix.Transform(new gPoint(insertPoint.x - (slot * slotWidth + 0.6), rackInfo.MarkerPoint.y));
                    pt = new Point((int)pixelPoint.x, (int)pixelPoint.y);
                    figure = VD.ActiveLayOut.GetEntityFromPoint(pt, 10, false, vdDocument.LockLayerMethodEnum.DisableAll);
                }
                while (!(figure is vdText));

                // No probe hit text and the last probe hit nothing.
                if (figure == null)
                    return null;
            }

            system.Location = location;
            // Slot 0 stores only the elevation, e.g. 4 becomes "04". Otherwise elevation 4 at slot
            // 3 gives "04-03".
            if (slot <= 0)
            {
                system.Elevation = elevation.ToString().PadLeft(2, '0');
            }
            else
            {
                system.SlotLocation = elevation.ToString().PadLeft(2, '0') + "-" + slot.ToString().PadLeft(2, '0');
            }
            return system;
        }

        /// <summary>
        /// Scans wire-frame text labels for a rack label whose area contains the insert. The area
        /// starts at the label's insertion point and is PanelWidth wide and RackUnits ×
        /// DefaultTextScale tall; the first match wins. With no match the struct stays default, so
        /// Location is null and the caller stops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Utilities.RackLocationInfo GetInsertLocationPropertiesFromDWG(gPoint BasePoint, vdDocument VD, vdInsert Insert)
        {
            vdSelection selSet = RetreiveFilteredSelectSetFromAllLayers(new string[] { "C-WIRE-FRAME" }, VD, false, false, null);
            Utilities.RackLocationInfo returnClass = default(Utilities.RackLocationInfo);

            // PanelWidth is reset on every call, overriding any earlier value.
            PanelWidth = 19.0;
            if (selSet == null)
                return returnClass;

            vdText text = new vdText();
            gPoint textPoint = null;
            gPoint insertPoint = Insert.InsertionPoint;
            double rackUnits = 0.0;

            foreach (vdFigure figure in selSet)
            {
                if (!(figure is vdText) || figure.Deleted)
                    continue;

                string textType = XDataFunctions.GetWCDB_REF_2(figure);
                if (string.IsNullOrEmpty(textType))
                    continue;
                // Upper-casing makes the tag comparison ignore case.
                if (textType.ToUpper() != "EDMCA_RACK_TEXT")
                    continue;

                string height = XDataFunctions.GetWCDB_REF_1(figure);
                if (string.IsNullOrEmpty(height))
                    continue;

                // TryParse writes 0 on failure, so unparseable and zero heights both fall back to
                // 45 units.
                rackUnits = 45.0;
                double.TryParse(height, out rackUnits);
                if (rackUnits == 0.0)
                    rackUnits = 45.0;

                text = (vdText)figure;
                textPoint = text.InsertionPoint;

                if ((insertPoint.x >= textPoint.x) && (insertPoint.x <= textPoint.x + this.PanelWidth)
                    && (insertPoint.y >= textPoint.y) && (insertPoint.y <= textPoint.y + rackUnits * DefaultTextScale))
                {
                    returnClass = GetRackInfoFromText(text);
                    break;
                }
            }
            return returnClass;
        }

        /// <summary>
        /// Takes the label's text as the location and its insertion point as the marker. Height is
        /// parsed as an integer here, so a fractional value such as "42.5" that passed the double
        /// parse in the scan falls back to 45. Slot count defaults to 11 and the 3D flag to false
        /// when their extended data do not parse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Utilities.RackLocationInfo GetRackInfoFromText(vdText text)
        {
            Utilities.RackLocationInfo rackInfo = default(Utilities.RackLocationInfo);
            rackInfo.Location = text.TextString;
            rackInfo.MarkerPoint = text.InsertionPoint;

            int rackUnits;
            if (!int.TryParse(XDataFunctions.GetWCDB_REF_1(text), out rackUnits))
                rackUnits = 45;

            int slotCount;
            if (!int.TryParse(XDataFunctions.GetWCDB_REF_4(text), out slotCount))
                slotCount = 11;

            bool use3DInfo;
            if (!bool.TryParse(XDataFunctions.GetWCDB_REF_3(text), out use3DInfo))
                use3DInfo = false;

            rackInfo.RackUnits = rackUnits;
            rackInfo.SlotCount = slotCount;
            rackInfo.Use3DInfo = use3DInfo;
            return rackInfo;
        }

        /// <summary>
        /// Finds the first non-deleted equipment-layer text tagged PLATFORM (tag case-insensitive)
        /// whose text exactly matches Location, case included, and returns its insertion point
        /// shifted 0.5 to the right. Returns null when there is no selection or no match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public gPoint GetLocationBasePtFromDWG(string Location, vdDocument VD)
        {
            vdSelection selSet = RetreiveFilteredSelectSetFromAllLayers(new string[] { "C-EQPM" }, VD, false, false, null);
            if (selSet == null)
                return null;

            gPoint center = null;
            bool found = false;
            foreach (vdFigure figure in selSet)
            {
                if (!(figure is vdText) || figure.Deleted)
                    continue;

                string textType = XDataFunctions.GetWCDB_REF_2(figure);
                if (string.IsNullOrEmpty(textType) || textType.ToUpper() != "PLATFORM")
                    continue;

                vdText text = (vdText)figure;
                if (Location == text.TextString)
                {
                    center = text.InsertionPoint;
                    found = true;
                    break;
                }
            }

            if (!found)
                return null;
            return new gPoint(center.x + 0.5, center.y);
        }

        /// <summary>
        /// For Backwards Compatibility
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RackHashes(vdDocument VD, gPoint InsertionPt, double Height, string LocationName)
        {
            // Keeps the four-argument signature working by drawing the full rack hashes, not text
            // only.
            bool drawTextOnly = false;
            this.RackHashes(VD, InsertionPt, Height, LocationName, drawTextOnly);
        }

        #endregion
    }
}
