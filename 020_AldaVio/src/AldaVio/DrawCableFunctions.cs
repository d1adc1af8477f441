/*
 * Builds cable polylines between two points or block inserts and picks the text justification for
 * cable ends from the insert they touch. DrawCableEx takes its endpoints from the drawing info,
 * falling back to the inserts' insertion points, and returns an unregistered, tagged polyline.
 * SetLineType loads a line type file only when the name is not found. The justification methods
 * find the insert under a point in the active drawing and map the side PointHandSide reports to
 * right or left justification.
 */
using System;

using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Constants;
using AldaVio;
using AldaVio.Interfaces;
using VectorDraw.Professional.vdCollections;

namespace AldaVio
{
    public partial class DrawCableFunctions : IDisposable, IDrawCableFunctions
    {
        /// <summary>
        /// Only DrawCableEx reads it, for the application version written into the extra data.
        /// </summary>
        Workspace ws;

        public DrawCableFunctions(Workspace ws)
        {
            this.ws = ws;
        }

        /// <summary>
        /// Builds the cable polyline from cbi.StartPoint to cbi.EndPoint, square-routed through the
        /// middle X when the ends are at different heights, and tags it as a cable with its drawing
        /// info. The polyline is not added to the document: the caller adds or previews it.
        /// </summary>
        public vdPolyline DrawCableEx(string CableNumber, DrawCableInfo cbi, vdInsert SrcIns, vdInsert DestIns, vdDocument VD)
        {
            gPoint start = cbi.StartPoint, end = cbi.EndPoint;
            // Points set in cbi take priority; an insert is used only when its matching point is
            // null. If either end is still null, the method returns null, so callers must handle a
            // null polyline.
            if (SrcIns != null && start == null) start = SrcIns.InsertionPoint;
            if (DestIns != null && end == null) end = DestIns.InsertionPoint;
            if (start == null || end == null) return null;

            vdPolyline pline = new vdPolyline();
            // Ties the polyline to VD without adding it to the drawing's entities, so
            // setDocumentDefaults can apply that document's current settings.
            pline.SetUnRegisterDocument(VD);
            pline.setDocumentDefaults();
            pline.VertexList.Add(new Vertex(start));
            // Bends are added only when both x and y differ; a purely horizontal or vertical pair
            // stays a two-vertex line. Example: start (0,0) and end (10,4) give midX 5 and
            // vertices (0,0), (5,0), (5,4), (10,4). double.Epsilon is the smallest positive
            // double, so any unequal coordinates count as different.
            if (Math.Abs(start.y - end.y) > double.Epsilon && Math.Abs(start.x - end.x) > double.Epsilon)
            {
                double midX = (start.x + end.x) / 2.0;
                pline.VertexList.Add(new Vertex(new gPoint(midX, start.y)));
                pline.VertexList.Add(new Vertex(new gPoint(midX, end.y)));
            }
            pline.VertexList.Add(new Vertex(end));

            // Stores the relationship and the serialized drawing info on the polyline itself, so
            // they go with it when the caller adds it.
            AddXProperty(VD, pline, "Relationship", "AldaVio.CableBase");
            AddXProperty(VD, pline, "CableInfo", cbi.ToString());
            // Tagged as a cable (the type DynamicDrawHelper edits as one) with its drawing info, so its
            // database reference can be set when it is numbered.
            XDataFunctions.SetWCXD(pline, StringProtection.StringTable.Get(445074), "", "", "", cbi.ToString(), "", "", "", ws.AppVersion);
            pline.ToolTip = string.Format(AldaVio.Translation.xlate.TR("S{0}"), CableNumber);
            return pline;
        }

        /// <summary>
        /// Gives the figure the named line type, loading the line type file into the document when
        /// the name is not there yet. If the name is still missing, the figure keeps its line type.
        /// </summary>
        public static void SetLineType(vdDocument VD, vdFigure fig, string lineTypeName, string lineTypeFile)
        {
            vdLineType lineType = VD.LineTypes.FindName(lineTypeName);
            if (lineType == null && System.IO.File.Exists(lineTypeFile))
            {
                VD.LineTypes.AddFromFile(lineTypeFile, false);
                lineType = VD.LineTypes.FindName(lineTypeName);
            }
            if (lineType != null)
                fig.LineType = lineType;
        }

        /// <summary>
        /// Gives right justification when the insert under pt is nearer its left edge and left when
        /// nearer its right edge; with no active drawing or no insert at pt it falls back to right.
        /// </summary>
        public static VdConstHorJust GetEndPointCableTextJustification(gPoint pt)
        {
            VdConstHorJust just = VdConstHorJust.vdTextHorRight;

            if (AldaVio.Workspace.Current.ActiveDrawing == null)
                return just;

            VectorDraw.Professional.vdFigures.vdInsert insObj = (vdInsert)GetSrcDest.GetInsertFromPt(pt, AldaVio.Workspace.Current.ActiveDrawing);
            if (insObj != null)
            {
                PointOnSide leftOrRightPointSide;
                PointOnSide insObjHandlingPoint = PointHandSide(insObj, pt);
                leftOrRightPointSide = insObjHandlingPoint;
                if (leftOrRightPointSide == PointOnSide.LefthandSide)
                    return VdConstHorJust.vdTextHorRight;
                if (leftOrRightPointSide == PointOnSide.RighthandSide)
                    return VdConstHorJust.vdTextHorLeft;
            }
            return just;
        }

        /// <summary>
        /// Same side mapping as GetEndPointCableTextJustification; only the fallback differs, left
        /// when there is no active drawing or no insert at pt.
        /// </summary>
        public static VdConstHorJust GetStartPointCableTextJustification(gPoint pt)
        {
            VdConstHorJust just = VdConstHorJust.vdTextHorLeft;

            if (AldaVio.Workspace.Current.ActiveDrawing == null)
                return just;

            VectorDraw.Professional.vdFigures.vdInsert ins = GetSrcDest.GetInsertFromPt(pt, (vdDocument)AldaVio.Workspace.Current.ActiveDrawing);
            if (ins != null)
            {
                PointOnSide leftOrRightPointSide;
                PointOnSide insObjHandlingPoint = PointHandSide(ins, pt);
                leftOrRightPointSide = insObjHandlingPoint;
                if (leftOrRightPointSide == PointOnSide.LefthandSide)
                    return VdConstHorJust.vdTextHorRight;
                if (leftOrRightPointSide == PointOnSide.RighthandSide)
                    return VdConstHorJust.vdTextHorLeft;
            }
            return just;
        }

        /// <summary>
        /// Only horizontal distance counts: the point is projected onto the box's left and right x
        /// at its own y, so this compares |x - left| with |x - right|. Ties go to RighthandSide.
        /// Example: box x from 0 to 10 and point x 3 give 3 against 7, so LefthandSide.
        /// </summary>
        public static PointOnSide PointHandSide(vdFigure Fig, gPoint PtToCheck)
        {
            double distanceFromUpperLeft = 0, distanceFromLowerRight = 0;
            Box figBox = Fig.BoundingBox;
            distanceFromUpperLeft = PtToCheck.DistanceTo(new gPoint(figBox.UpperLeft.x, PtToCheck.y));
            distanceFromLowerRight = PtToCheck.DistanceTo(new gPoint(figBox.LowerRight.x, PtToCheck.y));
            if (distanceFromUpperLeft < distanceFromLowerRight)
                return PointOnSide.LefthandSide;
            else
                return PointOnSide.RighthandSide;
        }

        /// <summary>
        /// Applies the PointHandSide test to the insert's own insertion point against its bounding
        /// box.
        /// </summary>
        public static PointOnSide InsertBasePointSide(VectorDraw.Professional.vdFigures.vdInsert ins)
        {
            double distanceFromUpperLeft = 0, distanceFromLowerRight = 0;
            Box figBox = ins.BoundingBox;
            distanceFromUpperLeft = ins.InsertionPoint.DistanceTo(new gPoint(figBox.UpperLeft.x, ins.InsertionPoint.y));
            distanceFromLowerRight = ins.InsertionPoint.DistanceTo(new gPoint(((gPoint)(figBox.LowerRight)).x, ins.InsertionPoint.y));
            if (distanceFromUpperLeft < distanceFromLowerRight)
                return PointOnSide.LefthandSide;
            else
                return PointOnSide.RighthandSide;
        }
    }
}
