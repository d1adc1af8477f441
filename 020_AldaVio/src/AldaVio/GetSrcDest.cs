/*
 * Turns a point in a VectorDraw drawing into a description of the port symbol (a block insert)
 * found there, for use as a cable's source or destination. GetInsertFromPt picks the insert under
 * the point, and GetSRC and GetDest then read that insert's close-set XData. When the last digit
 * of the close-set is 3 or more, the port fields come from a "WCCTAG" attribute that sits at the
 * point (GetAldaVioTag). Otherwise they come from named attributes chosen by block name. The two
 * methods accept different block names and return null for blocks that cannot play their role.
 */
#region USINGLOADED_NAMESPACES
using System;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using AldaVio.ProjectFile.DAL;
#endregion

namespace AldaVio
{
    public class GetSrcDest
    {
        public static string CbleNo;
        public static string NewCableID;
        public static bool Dump;
        public static string OptionCableNo;
        public static bool MyMultiCore;
        public static bool CalledByMulticore;
        public static string myParentno;
        public static string SRCType;

        public static int DB_Ref;

        #region METHODS
        /// <summary>Get the Source Port information</summary>
        /// <param name="SrcPoint">An insertion Point of the Source port</param>
        /// <param name="VD">The Document</param>
        /// <param name="ut">The Utility</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static PortDescriptionInfo GetSRC(gPoint SrcPoint, VectorDraw.Professional.vdObjects.vdDocument VD, Utilities ut)
        {
            PortDescriptionInfo RetSrcPort = null;
            VectorDraw.Professional.vdFigures.vdInsert Ins = null;
            VectorDraw.Professional.vdFigures.vdAttrib Stag = null;
            string Testfigure;
            string CLoseSet;
            // GetInsertFromPt gives null when no insert near the point has the point inside its
            // bounding box, and then there is no port to describe.
            Ins = (VectorDraw.Professional.vdFigures.vdInsert)GetInsertFromPt(SrcPoint, VD);
            if (Ins == null)
            {
                return null;
            }
            RetSrcPort = new PortDescriptionInfo();
            // Sys is filled before the close-set check, so the branches below can read and
            // overwrite its Alias and Sysname.
            RetSrcPort.Sys = ut.GetSystemFromInsert(Ins, VD);
            // An insert without a close-set in its XData is not treated as a port, and the method
            // returns null.
            CLoseSet = XDataFunctions.GetWCCloseSet(Ins);
            if (string.IsNullOrEmpty(CLoseSet))
            {
                return null;
            }
            // Only the last character of the close-set is parsed. A value ending in "4" gives 4,
            // so the attribute path is taken; one ending in "2" falls through to the block-name
            // path. If the last character is not a digit, Convert.ToInt16 throws a
            // FormatException.
            if (Convert.ToInt16(XDataFunctions.GetWCCloseSet(Ins).Substring(XDataFunctions.GetWCCloseSet(Ins).Length - 1)) >= 3)
            {
                // On the attribute path, the port comes from the tag attribute whose insertion
                // point matches the given point. A null result means no such attribute exists.
                Stag = GetAldaVioTag(SrcPoint, Ins, VD);
                if (Stag == null)
                {
                    return null;
                }
                if (Stag.TagString.Substring(0, 2) == "JB")
                {
                    return null;
                }
                // TagValueParser splits the attribute's single value string into the name, type
                // and connection fields.
                RetSrcPort.Name = TagValueParser.GetField(Stag.ValueString, TagValueParser.TagField.Name);
                RetSrcPort.Type = TagValueParser.GetField(Stag.ValueString, TagValueParser.TagField.Type);
                RetSrcPort.Conn = TagValueParser.GetField(Stag.ValueString, TagValueParser.TagField.Conn);
                return RetSrcPort;
            }
            // On the block-name path, the block name picks which attributes fill the port. A block
            // name that matches no branch falls through and returns the port with only Sys set by
            // this method.
            Testfigure = Ins.Block.Name;
            if (Testfigure == "SIGNAL_PORT" || Testfigure == "SIGNAL_PORT_JUN" || Testfigure == "SIGNAL_PORTR" || Testfigure == "SIGNAL_PORT_SPLT" || Testfigure == "SIGNAL_PORT_JUNR" || Testfigure == "SIGNAL_PORT_SPLICER")
            {
                // The name joins two attributes with "|". For example, SYSALIAS "S1" and CONNTAG
                // "P3" give "S1|P3".
                RetSrcPort.Name = ut.SafeGetAttributeValueFromTagString(Ins, "SYSALIAS") + "|" + ut.SafeGetAttributeValueFromTagString(Ins, "CONNTAG");
                RetSrcPort.Conn = ut.SafeGetAttributeValueFromTagString(Ins, "SIGCONNECTION");
                RetSrcPort.Type = "";
                // If the system has no alias, the system name is used as the alias and is also
                // written to the insert's "CN" attribute, so the drawing keeps it.
                if (string.IsNullOrEmpty(RetSrcPort.Sys.Alias))
                {
                    RetSrcPort.Sys.Alias = RetSrcPort.Sys.Sysname;
                    ut.SafeSetAttributeValue(Ins, "CN", RetSrcPort.Sys.Alias);
                }
            }
            else if (Testfigure == "IFCL" || Testfigure == "IFC" || Testfigure == "IFCLR" || Testfigure == "IFCR")
            {
                // IFCL Portal or IFC Portal
                RetSrcPort.Name = ut.SafeGetAttributeValueFromTagString(Ins, "WCINSTNAME") + "|" + ut.SafeGetAttributeValueFromTagString(Ins, "SIGNAME");
                RetSrcPort.Conn = ut.SafeGetAttributeValueFromTagString(Ins, "SIGCONNECTION");
                RetSrcPort.Type = "";
                if (string.IsNullOrEmpty(RetSrcPort.Sys.Alias))
                {
                    RetSrcPort.Sys.Alias = RetSrcPort.Sys.Sysname;
                    ut.SafeSetAttributeValue(Ins, "CN", RetSrcPort.Sys.Alias);
                }
            }
            else if (Testfigure == "SYSTEM")
            {
                // For a SYSTEM block, Sysname is taken from the insert's own SYSNAME attribute,
                // replacing what GetSystemFromInsert returned. The alias fallback here is not
                // written back to "CN".
                RetSrcPort.Sys.Sysname = ut.SafeGetAttributeValueFromTagString(Ins, "SYSNAME");
                RetSrcPort.Name = ut.SafeGetAttributeValueFromTagString(Ins, "TAG");
                RetSrcPort.Conn = "";
                RetSrcPort.Type = "";
                if (string.IsNullOrEmpty(RetSrcPort.Sys.Alias))
                {
                    RetSrcPort.Sys.Alias = RetSrcPort.Sys.Sysname;
                }
            }
            else if (Testfigure == "WINDOWR")
            {
                RetSrcPort.Name = ut.SafeGetAttributeValueFromTagString(Ins, "CONNTAG") + "|" + ut.SafeGetAttributeValueFromTagString(Ins, "SPLICETAG");
                RetSrcPort.Conn = ut.SafeGetAttributeValueFromTagString(Ins, "SIGCONNECTION");
                RetSrcPort.Type = "";
                if (string.IsNullOrEmpty(RetSrcPort.Sys.Alias))
                {
                    RetSrcPort.Sys.Alias = RetSrcPort.Sys.Sysname;
                    ut.SafeSetAttributeValue(Ins, "CN", RetSrcPort.Sys.Alias);
                }
            }
            else if (Testfigure == "SIGNAL_PORT_SPLICE" || Testfigure == "SIGNAL_PORT_SPLTR" || Testfigure == "SIGNAL_PORT_JNB" || Testfigure == "SYSTEMR" || Testfigure == "WINDOW")
            {
                // These blocks are rejected as a source. Several of them are accepted by GetDest.
                return null;
            }
            return RetSrcPort;
        }
        /// <summary>Get the Destination Port information</summary>
        /// <param name="DestPoint">An insertion Point of the Destination port</param>
        /// <param name="VD">The Document</param>
        /// <param name="ut">The Utilities</param>
        public static PortDescriptionInfo GetDest(gPoint DestPoint, VectorDraw.Professional.vdObjects.vdDocument VD, Utilities ut)
        {
            PortDescriptionInfo DstPort = null;
            VectorDraw.Professional.vdFigures.vdAttrib Stag = null;
            VectorDraw.Professional.vdFigures.vdInsert Ins = null;
            string Testfigure;
            string CloseSet;
            // DstPort is created before the insert lookup. It is discarded when any check below
            // returns null.
            DstPort = new PortDescriptionInfo();
            Ins = (VectorDraw.Professional.vdFigures.vdInsert)GetInsertFromPt(DestPoint, VD);
            if (Ins == null)
            {
                return null;
            }
            // Only GetDest records the insert's handle; GetSRC leaves Handle unset.
            DstPort.Handle = Ins.Handle.ToStringValue();
            DstPort.Sys = ut.GetSystemFromInsert(Ins, VD);
            CloseSet = XDataFunctions.GetWCCloseSet(Ins);
            if (string.IsNullOrEmpty(CloseSet))
            {
                return null;
            }
            if (Convert.ToInt16(XDataFunctions.GetWCCloseSet(Ins).Substring(XDataFunctions.GetWCCloseSet(Ins).Length - 1)) >= 3)
            {
                Stag = GetAldaVioTag(DestPoint, Ins, VD);
                if (Stag == null)
                {
                    return null;
                }
                if (Stag.TagString.Substring(0, 2) != "JB")
                {
                    DstPort.Name = TagValueParser.GetField(Stag.ValueString, TagValueParser.TagField.Name);
                    DstPort.Type = TagValueParser.GetField(Stag.ValueString, TagValueParser.TagField.Type);
                    DstPort.Conn = TagValueParser.GetField(Stag.ValueString, TagValueParser.TagField.Conn);
                    return DstPort;
                }
                // This is a cablejoint
                return null;
            }
            Testfigure = Ins.Block.Name;
            // The destination block set differs from the source set. The splice, SPLTR and JNB
            // ports are accepted here, while JUN and SPLT are rejected further down. Unlike
            // GetSRC, no alias fallback or "CN" write-back happens in this branch.
            if (Testfigure == "SIGNAL_PORT" || Testfigure == "SIGNAL_PORTR" || Testfigure == "SIGNAL_PORT_SPLICE" || Testfigure == "SIGNAL_PORT_SPLTR" || Testfigure == "SIGNAL_PORT_JNB" || Testfigure == "SIGNAL_PORT_SPLICER")
            {
                DstPort.Name = ut.SafeGetAttributeValueFromTagString(Ins, "SYSALIAS") + "|" + ut.SafeGetAttributeValueFromTagString(Ins, "CONNTAG");
                DstPort.Conn = ut.SafeGetAttributeValueFromTagString(Ins, "SIGCONNECTION");
                DstPort.Type = "";
            }
            else if (Testfigure == "IFCL" || Testfigure == "IFC" || Testfigure == "IFCLR" || Testfigure == "IFCR")
            {
                // IFCL Portal or IFC Portal
                DstPort.Name = ut.SafeGetAttributeValueFromTagString(Ins, "WCINSTNAME") + "|" + ut.SafeGetAttributeValueFromTagString(Ins, "SIGNAME");
                DstPort.Conn = ut.SafeGetAttributeValueFromTagString(Ins, "SIGCONNECTION");
                DstPort.Type = "";
            }
            else if (Testfigure == "SYSTEMR" || Testfigure == "SYSTEM" || Testfigure == "WINDOW")
            {
                DstPort.Sys.Sysname = ut.SafeGetAttributeValueFromTagString(Ins, "SYSNAME");
                DstPort.Name = ut.SafeGetAttributeValueFromTagString(Ins, "TAG");
                DstPort.Conn = "";
                DstPort.Type = "";
                if (string.IsNullOrEmpty(DstPort.Sys.Alias))
                {
                    DstPort.Sys.Alias = DstPort.Sys.Sysname;
                }
            }
            else if (Testfigure == "SIGNAL_PORT_JUN" || Testfigure == "SIGNAL_PORT_SPLT" || Testfigure == "SIGNAL_PORT_JUNR" || Testfigure == "WINDOWR")
            {
                // These blocks are rejected as a destination, although GetSRC accepts all of them
                // except WINDOWR.
                return null;
            }
            return DstPort;
        }
        /// <summary>Gets the tag attribute of an insert that lies at a given point</summary>
        /// <param name="Point">A Point in Drawing Space</param>
        /// <param name="Insert">The VectorDraw instance representing an control port symbol</param>
        /// <param name="Doc">The Drawing document</param>
        internal static VectorDraw.Professional.vdFigures.vdAttrib GetAldaVioTag(gPoint Point, VectorDraw.Professional.vdFigures.vdInsert Insert, VectorDraw.Professional.vdObjects.vdDocument Doc)
        {
            // Each attribute visited gets ShowGrips set, has its grips drawn on the active
            // layout's render and is invalidated, whether or not it matches. The loop stops at the
            // first match, so attributes after it are not touched.
            VectorDraw.Professional.vdFigures.vdAttrib Attrib = null;
            gPoint InsPoint = null;
            int i;
            for (i = 0; i <= Insert.Attributes.Count - 1; i++)
            {
                Attrib = (VectorDraw.Professional.vdFigures.vdAttrib)Insert.Attributes[i];
                Attrib.ShowGrips = true;
                Attrib.DrawGrips(Doc.ActiveLayOut.Render);
                Attrib.Invalidate();
                InsPoint = ((VectorDraw.Professional.vdFigures.vdText)Attrib).InsertionPoint;
                // A match needs the attribute's insertion point to lie within 0.1 drawing units of
                // Point and its tag to start with "WCCTAG". Both conditions must hold.
                if (InsPoint.AreEqual(Point, 0.1) && Attrib.TagString.StartsWith("WCCTAG"))
                {
                    return Attrib;
                }
            }
            return null;
        }
        /// <summary>Gets the CP point from an attribute</summary>
        /// <param name="CPTagString">Tag of the CP</param>
        /// <param name="Insert">The port insert to get CP from</param>
        public static gPoint GetCPPointFromAttrib(string CPTagString, VectorDraw.Professional.vdFigures.vdInsert Insert)
        {
            // Tags are compared case-insensitively by lowercasing both sides. The first matching
            // attribute wins and its first grip point is returned. Null is returned when no tag
            // matches.
            gPoint CP = null;
            int i;
            for (i = 0; i <= Insert.Attributes.Count - 1; i++)
            {
                if (Insert.Attributes[i].TagString.ToLower() == CPTagString.ToString().ToLower())
                {
                    CP = (gPoint)Insert.Attributes[i].GetGripPoints()[0];
                    break;
                }
            }
            return CP;
        }
        /// <summary>Gets the CP point from an attribute</summary>
        /// <param name="CP">A class holds the port information of an entity</param>
        /// <param name="Insert">The port insert to get CP from</param>
        public static gPoint GetCPPointFromAttrib(PortDescriptionInfo CP, VectorDraw.Professional.vdFigures.vdInsert Insert)
        {
            gPoint CPTag = null;
            int i;
            for (i = 0; i <= Insert.Attributes.Count - 1; i++)
            {
                // The attribute value is lowercased before it is compared with CP's string form.
                // The first match returns its first grip point, otherwise null.
                if (Insert.Attributes[i].ValueString.ToLower() == CP.ToString())
                {
                    CPTag = Insert.Attributes[i].GetGripPoints()[0];
                    break;
                }
            }
            return CPTag;
        }
        /// <summary>Gets the vdInsert at a given point in drawing window</summary>
        /// <param name="pt">A Point in Drawing Space</param>
        /// <param name="VD">The Drawing document</param>
        public static VectorDraw.Professional.vdFigures.vdInsert GetInsertFromPt(gPoint pt, VectorDraw.Professional.vdObjects.vdDocument VD)
        {
            // One named selection set is reused. It is created when missing and emptied before
            // each pick, so entities from an earlier pick never end up in the result.
            vdSelection _vdSelection = (vdSelection)VD.Selections.FindName("SelectionSet");
            vdFilterObject _vdFilterObject = new vdFilterObject();
            int SelectBoxSize;
            gPoint _gPoint;
            System.Drawing.Point _Point;
            // The filter keeps only INSERT entities in the model layout, which is why the
            // selection items below can be cast to vdInsert.
            _vdFilterObject.LayOuts.AddItem(VD.Model.Name.ToString());
            _vdFilterObject.Types.AddItem("INSERT");
            // The pick box is built in pixels, so the world point is first converted to screen
            // coordinates.
            _gPoint = VD.World2PixelMatrix.Transform(pt);
            if (_vdSelection == null)
            {
                _vdSelection = VD.Selections.Add("SELECTIONSET");
            }
            _vdSelection.RemoveAll();
            gPoints _gPnts = new gPoints();
            // The box is a PickSize-wide square centred on the point. With the point at pixel
            // (200,150) and PickSize 10, the corners are (195,145) and (205,155), and both are
            // converted back to view coordinates. Integer division makes an odd size like 11
            // extend 5 pixels on each side.
            SelectBoxSize = VD.ActiveLayOut.Render.GlobalProperties.PickSize;
            _Point = new System.Drawing.Point((int)_gPoint.x - SelectBoxSize / 2, (int)_gPoint.y - SelectBoxSize / 2);
            _gPnts.Add(((VectorDraw.Professional.vdPrimaries.vdLayout)VD.ActiveLayOut).Render.Pixel2View(_Point));
            _Point = new System.Drawing.Point((int)_gPoint.x + SelectBoxSize / 2, (int)_gPoint.y + SelectBoxSize / 2);
            _gPnts.Add(((VectorDraw.Professional.vdPrimaries.vdLayout)VD.ActiveLayOut).Render.Pixel2View(_Point));
            // A crossing window selects every insert that touches the box, not only those fully
            // inside it.
            _vdSelection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, _gPnts);
            _vdSelection.ApplyFilter(_vdFilterObject);
            if (_vdSelection.Count == 0)
            {
                return null;
            }
            // Because the crossing pick can catch inserts that only touch the box, each insert's
            // bounding box must also contain the original world point. The first insert in
            // selection order that passes this test is returned.
            foreach (vdFigure item in _vdSelection)
            {
                VectorDraw.Professional.vdFigures.vdInsert insert = (VectorDraw.Professional.vdFigures.vdInsert)item;
                if (insert == null)
                {
                    continue;
                }
                Box box = insert.BoundingBox;
                if (box.PointInBox(pt))
                {
                    return insert;
                }
            }
            return null;
        }
        #endregion
    }
}
