using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using VectorDraw;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Render;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    /// <summary>
    /// Class to provide functionality for creating and retrieving links between
    /// AldaVio pointer inserts on different sheets.
    /// </summary>
    public class SheetPointerFunctions
    {

        private Workspace ws;
        private Utilities u;
        const string CLASS_NAME = "modLinkPointers";

        // Close-set suffix of pointers on continuous wires
        const string CONTINUOUS_SUFFIX = "2";

        // Drawing names that do not lead to a partner sheet
        const string NO_DRAWING = "none";
        const string SUPPLY_DRAWING = "x:supply.dwg";

        // Drawing tags of pointers on continuous wires
        const string CONT_DOD_TAG1 = "cont_dod_tag1";
        const string CONT_DOD_TAG2 = "cont_dod_tag2";

        // Attribute tags of regular pointers
        const string DEST_PORT_TAG = "dest_port";
        const string SRC_PORT_TAG = "src_port";
        const string DEST_PORTNAME_TAG = "dest_port_name";
        const string SRC_PORTNAME_TAG = "src_port_name";
        const string DEST_SYSNAME_TAG = "dest_sysname";
        const string SRC_SYSNAME_TAG = "src_sysname";
        const string DEST_ALIAS_TAG = "dest_alias";
        const string SRC_ALIAS_TAG = "src_alias";
        const string DEST_INFO1_TAG = "dest_info1";
        const string SRC_INFO1_TAG = "src_info1";
        const string DEST_INFO2_TAG = "dest_info2";
        const string SRC_INFO2_TAG = "src_info2";
        const string DEST_LOCATION_TAG = "dest_location";
        const string SRC_LOCATION_TAG = "src_location";

        // Attribute tags of pointers on continuous wires
        const string CONT_DEST_DRAWING_TAG = "cont_dest_drawing";
        const string CONT_SRC_DRAWING_TAG = "cont_src_drawing";
        const string CONT_DEST_PORTNAME_TAG = "cont_dest_port_name";
        const string CONT_SRC_PORTNAME_TAG = "cont_src_port_name";
        const string CONT_DEST_SYSNAME_TAG = "cont_dest_sysname";
        const string CONT_SRC_SYSNAME_TAG = "cont_src_sysname";
        const string CONT_DEST_INFO1_TAG = "cont_dest_info1";
        const string CONT_SRC_INFO1_TAG = "cont_src_info1";
        const string CONT_DEST_INFO2_TAG = "cont_dest_info2";
        const string CONT_SRC_INFO2_TAG = "cont_src_info2";

        // Entity type of pointer symbols
        const string POINTER_ENTITY_TYPE = "pointer";

        public SheetPointerFunctions(Workspace ws)
        {
            this.ws = ws;
            this.u = new Utilities(ws);
        }

        /// <summary>
        /// Links two given pointer inserts, sets their assoc data and syncs the source and destination attributes.
        /// </summary>
        /// <param name="p1">First object to link</param>
        /// <param name="p2">Second object to link</param>
        /// <param name="VD1">Document the first object resides in</param>
        /// <param name="VD2">Document the second insert resides in, null if it resides in VD1</param>
        /// <returns>True if successful, false otherwise.</returns>
        public Boolean LinkPointers(VectorDraw.Professional.vdFigures.vdInsert p1, VectorDraw.Professional.vdFigures.vdInsert p2, vdDocument VD1, vdDocument VD2)
        {
            // Try to find connection-polyline in src (left) insert
            vdPolyline selPolyline = FindPolylineAtInsert(p1, VD1);
            if (selPolyline == null)
                return false;
            // The source port is taken at the first vertex of the wire; the destination below at
            // the last vertex.
            gPoint g = selPolyline.VertexList[0];

            // Find the connection-polyline of the second insert
            vdDocument docRight = VD2 != null ? VD2 : VD1;
            vdPolyline selPolyline2 = FindPolylineAtInsert(p2, docRight);
            if (selPolyline2 == null)
                return false;

            // Get end-point of the second connection
            gPoint g2 = selPolyline2.VertexList[selPolyline2.VertexList.Count - 1];
            PortDescriptionInfo pdiRight = GetSrcDest.GetDest(g2, docRight, u);
            PortDescriptionInfo pdiLeft = GetSrcDest.GetSRC(g, VD1, u);
            if (pdiLeft == null || pdiRight == null)
                return false;

            if (p1.XProperties.Count == 0)
                return false;

            // Get number parts for renumbering!
            // For handling continuous wires they may get renumbered
            int iHNR1 = Convert.ToInt16(XDataFunctions.GetWCCloseSet(p1).Substring(XDataFunctions.GetWCCloseSet(p1).Length - 1));

            string strAssoc = XDataFunctions.GetWCCloseSet(p2);
            int iHNR2 = Convert.ToInt16(strAssoc.Substring(strAssoc.Length - 1));

            // Both pointers must carry the same connection number; otherwise nothing is written.
            if (iHNR1 != iHNR2)
            {
                XtraMessageBox.Show(ws.MainForm, "The pointers could not be linked because their connection numbers do not match.");
                return false;
            }

            string strFilename1 = Path.GetFileName(VD1.FileName);
            string strFilename2 = Path.GetFileName(docRight.FileName);

            // Numbers 3 and above are regular pointers and take the full set of port, system,
            // alias and location attributes.
            if (iHNR1 >= 3)
            {
                p1.SetAttribValue(Constants.XDataTags.AttribTags.DOD_TAG2, strFilename2);
                p2.SetAttribValue(Constants.XDataTags.AttribTags.DOD_TAG1, strFilename1);

                p1.SetAttribValue(DEST_PORT_TAG, pdiRight.ToString());
                p1.SetAttribValue(DEST_PORTNAME_TAG, pdiRight.Name);
                p2.SetAttribValue(SRC_PORTNAME_TAG, pdiLeft.Name);
                p2.SetAttribValue(SRC_PORT_TAG, pdiLeft.ToString());
                p1.SetAttribValue(DEST_SYSNAME_TAG, pdiRight.Sys.Sysname);
                p2.SetAttribValue(SRC_SYSNAME_TAG, pdiLeft.Sys.Sysname);
                p1.SetAttribValue(DEST_ALIAS_TAG, pdiRight.Sys.Alias);
                p2.SetAttribValue(SRC_ALIAS_TAG, pdiLeft.Sys.Alias);
                // The info fields are cleared on every link so text left from an earlier partner
                // is not kept.
                p1.SetAttribValue(DEST_INFO1_TAG, "");
                p2.SetAttribValue(SRC_INFO1_TAG, "");
                p1.SetAttribValue(DEST_INFO2_TAG, "");
                p2.SetAttribValue(SRC_INFO2_TAG, "");
                u.SafeSetAttributeValue(p1, DEST_LOCATION_TAG, pdiRight.Sys.QualifiedLocation);
                u.SafeSetAttributeValue(p2, SRC_LOCATION_TAG, pdiLeft.Sys.QualifiedLocation);
                // Each insert stores the handle of the other, so the link can be followed from
                // either side.
                XDataFunctions.SetWCASSOC(p1, p2.Handle.ToStringValue());
                XDataFunctions.SetWCASSOC(p2, p1.Handle.ToStringValue());
                return true;
            }

            // Number 2 marks a pointer on a continuous wire, matching CONTINUOUS_SUFFIX, and uses
            // the separate cont_ tags. Numbers below 2 link nothing and return false.
            if (iHNR1 == 2)
            {
                p1.SetAttribValue(CONT_DEST_DRAWING_TAG, strFilename2);
                p2.SetAttribValue(CONT_SRC_DRAWING_TAG, strFilename1);

                p1.SetAttribValue(CONT_DEST_PORTNAME_TAG, pdiRight.Name);
                p2.SetAttribValue(CONT_SRC_PORTNAME_TAG, pdiLeft.Name);
                p1.SetAttribValue(CONT_DEST_SYSNAME_TAG, pdiRight.Sys.Sysname);
                p2.SetAttribValue(CONT_SRC_SYSNAME_TAG, pdiLeft.Sys.Sysname);
                p1.SetAttribValue(CONT_DEST_INFO1_TAG, "");
                p2.SetAttribValue(CONT_SRC_INFO1_TAG, "");
                p1.SetAttribValue(CONT_DEST_INFO2_TAG, "");
                p2.SetAttribValue(CONT_SRC_INFO2_TAG, "");
                XDataFunctions.SetWCASSOC(p1, p2.Handle.ToStringValue());
                XDataFunctions.SetWCASSOC(p2, p1.Handle.ToStringValue());
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the corresponding PortDescriptionInfo to a given pdi.
        /// </summary>
        /// <param name="pdiLeft">PortDescriptionInfo to get the corresponding one to</param>
        /// <param name="VD1">It's document</param>
        /// <param name="ws">The AldaVio-Workspace</param>
        /// <returns>The corresponding PortDescriptionInfo, null if not found</returns>
        public static PortDescriptionInfo GetOtherSide(PortDescriptionInfo pdiLeft, vdDocument VD1, Workspace ws)
        {
            Utilities u = new Utilities(ws);
            string strFilename = ws.ActiveDrawing.FileName;
            vdInsert insLeft = (vdInsert)VD1.FindFromHandle(new vdHandle(pdiLeft.Handle), typeof(vdInsert));
            if (insLeft == null)
            {
                return null;
            }

            string strAssocFilename = GetPartnerFilename(insLeft, u);
            if (strAssocFilename == null)
            {
                return null;
            }

            // Open the sheet of the partner, if it is not the given one
            if (!VD1.FileName.EndsWith(strAssocFilename))
            {
                Drawings dono = LoadDrawing(ws, strAssocFilename);
                if (dono == null)
                {
                    return null;
                }
                // Opening the partner makes it ws.ActiveDrawing, which all lookups below rely on.
                Commands.OpenDrawing(ws, dono.DrawingPath, false);
            }

            // The "assoc"-tag holds the handle of the partner insert
            string strAssoc = XDataFunctions.GetWCASSOC(insLeft);
            if (string.IsNullOrEmpty(strAssoc))
            {
                return null;
            }
            // Assumes the partner insert is in the now active drawing; the handle is only
            // meaningful there.
            vdInsert insAssoc = (vdInsert)ws.ActiveDrawing.FindFromHandle(new vdHandle(strAssoc), typeof(vdInsert));
            if (insAssoc == null)
            {
                // Every early return after the partner sheet was opened leaves that sheet active;
                // only the path that reaches the end reopens the original.
                return null;
            }

            vdPolyline selPolyline = FindPolylineAtInsert(insAssoc, ws.ActiveDrawing);
            if (selPolyline == null)
            {
                return null;
            }

            // Now get the DEST PortDescriptionInfo
            PortDescriptionInfo pdiRight = GetSrcDest.GetDest(selPolyline.VertexList[selPolyline.VertexList.Count - 1], ws.ActiveDrawing, u);

            // Return to the originally active drawing
            Commands.OpenDrawing(ws, strFilename, false);

            return pdiRight;
        }

        /// <summary>
        /// Returns the connecting wire at the partner insert of a given port
        /// </summary>
        /// <param name="pdiLeft">PortDescriptionInfo to get the OtherCable for</param>
        /// <param name="VD1">Drawing the insert resides in</param>
        /// <param name="ws">The AldaVio Workspace</param>
        /// <returns>The vdPolyline representing the cable, null if not found</returns>
        public static vdPolyline GetOtherCable(PortDescriptionInfo pdiLeft, vdDocument VD1, Workspace ws)
        {
            Utilities u = new Utilities(ws);
            vdInsert insLeft = (vdInsert)VD1.FindFromHandle(new vdHandle(pdiLeft.Handle), typeof(vdInsert));
            if (insLeft == null)
                return null;

            string strAssocFilename = GetPartnerFilename(insLeft, u);
            if (strAssocFilename == null)
                return null;

            // Open the DrawingSheet containing the partner, if it is not the given one
            if (!VD1.FileName.EndsWith(strAssocFilename))
            {
                Drawings dono = LoadDrawing(ws, strAssocFilename);
                if (dono == null)
                    return null;
                Commands.OpenDrawing(ws, dono.DrawingPath, false);
            }

            string strAssoc = XDataFunctions.GetWCASSOC(insLeft);
            if (string.IsNullOrEmpty(strAssoc))
                return null;

            vdInsert insAssoc = (vdInsert)ws.ActiveDrawing.FindFromHandle(new vdHandle(strAssoc), typeof(vdInsert));
            if (insAssoc == null)
                return null;

            // The partner sheet stays active after this returns; the caller must switch back if
            // needed.
            return FindPolylineAtInsert(insAssoc, ws.ActiveDrawing);
        } // GetOtherCable

        /// <summary>
        /// Returns the partner insert and leaves its sheet as the active drawing, or null when no
        /// partner sheet or handle is found.
        /// </summary>
        public static vdInsert GetOtherInsert(vdInsert ins1, vdDocument VD1, Workspace ws)
        {
            Utilities u = new Utilities(ws);

            string strAssocFilename = GetPartnerFilename(ins1, u);
            if (strAssocFilename == null)
            {
                return null;
            }

            if (!VD1.FileName.EndsWith(strAssocFilename))
            {
                Drawings dono = LoadDrawing(ws, strAssocFilename);
                if (dono == null)
                {
                    return null;
                }
                Commands.OpenDrawing(ws, dono.DrawingPath, false);
            }

            string strAssoc = XDataFunctions.GetWCASSOC(ins1);
            if (string.IsNullOrEmpty(strAssoc))
            {
                return null;
            }

            return (vdInsert)ws.ActiveDrawing.FindFromHandle(new vdHandle(strAssoc), typeof(vdInsert));
        }

        /// <summary>
        /// Asks the user to pick the location of the sheet pointer's target in the drawing of model;
        /// the rubber line starts at location. Null when the pick is cancelled.
        /// </summary>
        public static gPoint FindTargetLocation(vdLayout model, gPoint location)
        {
            model.Document.Prompt(AldaVio.Translation.xlate.TR("Pick the target sheet pointer"));
            gPoint target = model.Document.ActionUtility.getUserRefPoint(location) as gPoint;
            model.Document.Prompt(null);
            return target;
        }

        /// <summary>
        /// Like GetOtherInsert, but for continuous wires falls back to the second drawing tag, and
        /// reports a failed load to the user.
        /// </summary>
        public static string GetOtherInsertHandleString(vdInsert ins1, vdDocument VD1, Workspace ws)
        {
            Utilities u = new Utilities(ws);

            string strAssocFilename = string.Empty;
            if (XDataFunctions.GetWCCloseSet(ins1).EndsWith(CONTINUOUS_SUFFIX))
            {
                strAssocFilename = u.SafeGetAttributeValueFromTagString(ins1, CONT_DOD_TAG1);
                // Fall back to the second tag if the first one names no partner sheet
                if (string.IsNullOrEmpty(strAssocFilename) || strAssocFilename.ToLower() == NO_DRAWING || strAssocFilename.ToLower() == SUPPLY_DRAWING)
                {
                    strAssocFilename = u.SafeGetAttributeValueFromTagString(ins1, CONT_DOD_TAG2);
                }
            }
            else
            {
                strAssocFilename = u.SafeGetAttributeValueFromTagString(ins1, Constants.XDataTags.AttribTags.DOD_TAG1);
            }

            if (string.IsNullOrEmpty(strAssocFilename) || strAssocFilename.ToLower() == NO_DRAWING || strAssocFilename.ToLower() == SUPPLY_DRAWING)
            {
                return null;
            }

            if (!VD1.FileName.EndsWith(strAssocFilename))
            {
                Drawings dono = LoadDrawing(ws, strAssocFilename);
                if (dono == null)
                {
                    XtraMessageBox.Show(ws.MainForm, string.Format("Could not open Drawing \"{0}\", aborting.", strAssocFilename));
                    return null;
                }
                Commands.OpenDrawing(ws, dono.DrawingPath, false);
                // Lets the newly opened drawing finish loading before its entities are searched.
                Application.DoEvents();
            }

            string strAssoc = XDataFunctions.GetWCASSOC(ins1);
            if (string.IsNullOrEmpty(strAssoc))
            {
                return null;
            }

            vdInsert ins2 = (vdInsert)ws.ActiveDrawing.FindFromHandle(new vdHandle(strAssoc), typeof(vdInsert));
            if (ins2 == null)
            {
                return null;
            }
            return ins2.Handle.ToStringValue();
        }

        /// <summary>
        /// Links the given pointer with its partner insert and updates both.
        /// </summary>
        /// <param name="pointer1">SrcInsert</param>
        /// <param name="Doc1">SrcDoc</param>
        /// <param name="ws">The AldaVio-Workspace</param>
        /// <returns>True if successful, false otherwise.</returns>
        public Boolean UpdatePointers(vdInsert pointer1, vdDocument Doc1, Workspace ws)
        {
            // The form is taken before GetOtherInsert may switch the active drawing, so focus can
            // be given back afterwards.
            frmDraw frm = (frmDraw)Doc1.ActionControl.FindForm();

            vdInsert pointer2;

            pointer2 = GetOtherInsert(pointer1, Doc1, ws);

            // Something went wrong in that function, quit!
            if (pointer2 == null)
            {
                return false;
            }

            // Set the pointers
            bool bRet = LinkPointers(pointer1, pointer2, Doc1, ws.ActiveDrawing);

            // Return to the originally loaded document
            frm.Focus();
            // Both the form focus and the workspace's active drawing are reset, even when linking
            // failed.
            ws.ActiveDrawing = Doc1;

            return bRet;
        }

        /// <summary>
        /// Checks whether the given document contains pointer symbols.
        /// </summary>
        /// <param name="doc">Document to check</param>
        /// <returns>True if a pointer was found, false otherwise.</returns>
        public bool DocumentHasPointers(vdDocument doc)
        {
            foreach (vdFigure fig in doc.Model.Entities)
            {
                // Entities without extended data cannot be pointers, and deleted ones are still in
                // the collection.
                if (fig.Deleted || fig.XProperties.Count <= 0) continue;
                string strType = XDataFunctions.GetWCEntity_Type(fig);
                if (string.IsNullOrEmpty(strType)) continue;
                // Substring match, so any entity type containing "pointer" counts.
                if (strType.ToLower().Contains(POINTER_ENTITY_TYPE))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Selects the polyline found at the insertion point of the given insert.
        /// </summary>
        /// <param name="ins">Insert to look at</param>
        /// <param name="doc">Document the insert resides in</param>
        /// <returns>The polyline, null if none was found</returns>
        private static vdPolyline FindPolylineAtInsert(vdInsert ins, vdDocument doc)
        {
            // The named selection is reused across calls, so it is emptied before each search.
            vdSelection sel = doc.Selections.FindName(SelectName.GetName());
            if (sel == null)
            {
                sel = doc.Selections.Add(SelectName.GetName());
            }
            vdFilterObject FO = new vdFilterObject();
            FO.Types.AddItem("VDPOLYLINE");
            sel.RemoveAll();

            // The search box is built in pixels around the insertion point, PickSize wide, then
            // mapped back to view coordinates; a PickSize of 10 gives a box from -5 to +5 pixels.
            gPoint ptPixel = doc.World2PixelMatrix.Transform(ins.InsertionPoint);
            gPoints lcPoints = new gPoints();
            int iPickSize = doc.ActiveLayOut.Render.GlobalProperties.PickSize;
            Point pMin = new Point((int)ptPixel.x - iPickSize / 2, (int)ptPixel.y - iPickSize / 2);
            Point pMax = new Point((int)ptPixel.x + iPickSize / 2, (int)ptPixel.y + iPickSize / 2);
            lcPoints.Add(doc.ActiveLayOut.Render.Pixel2View(pMin));
            lcPoints.Add(doc.ActiveLayOut.Render.Pixel2View(pMax));
            // Crossing mode picks any polyline touching the box, not only those lying within it.
            sel.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, lcPoints);
            sel.ApplyFilter(FO);
            if (sel.Count < 1)
            {
                return null;
            }
            // When several polylines cross the box, the first in the selection is taken.
            return sel[0] as vdPolyline;
        }

        /// <summary>
        /// Reads the name of the partner sheet from the given pointer.
        /// </summary>
        /// <returns>The drawing name, null if there is no partner sheet</returns>
        private static string GetPartnerFilename(vdInsert ins, Utilities u)
        {
            string strAssocFilename;
            // Continuous pointers keep the partner sheet under their own tag.
            if (XDataFunctions.GetWCCloseSet(ins).EndsWith(CONTINUOUS_SUFFIX))
            {
                strAssocFilename = u.SafeGetAttributeValueFromTagString(ins, CONT_DOD_TAG1);
            }
            else
            {
                strAssocFilename = u.SafeGetAttributeValueFromTagString(ins, Constants.XDataTags.AttribTags.DOD_TAG1);
            }

            // "none", the supply drawing, or an empty value mean there is no partner sheet. The
            // comparison is case-insensitive.
            if (string.IsNullOrEmpty(strAssocFilename) || strAssocFilename.ToLower() == NO_DRAWING || strAssocFilename.ToLower() == SUPPLY_DRAWING)
            {
                return null;
            }
            return strAssocFilename;
        }

        /// <summary>
        /// Loads the drawing with the given name from the project database.
        /// </summary>
        /// <returns>The drawing, null if not found</returns>
        private static Drawings LoadDrawing(Workspace ws, string strDrawingName)
        {
            DrawingsCollection drwColl = new DrawingsCollection();
            // Queries the current project's database, not a default connection.
            drwColl.es.Connection.Name = ws.CurrentProjectConnection.Name;
            // Matches on the drawing name only; if several rows match, the first loaded is used.
            drwColl.Query.Where(drwColl.Query.DrawingName == strDrawingName);
            if (drwColl.Query.Load())
            {
                return drwColl[0];
            }
            return null;
        }
    }
}
