using System;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Professional.vdObjects;
using AldaVio.Interfaces;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Render;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Generics;
using System.Windows.Forms;

namespace AldaVio
{
    /// <summary>
    /// The class represents a set of functionality used to draw a cable.
    /// </summary>
    public partial class DrawCableFunctions : IDisposable, IDrawCableFunctions
    {
        #region IDrawCableFunctions Members

        /// <summary>
        /// This method returns the other side of an inline joint pline based on the passed in index.
        /// </summary>
        /// <param name="pline">a Cable. vdPline</param>
        /// <param name="index">the ref index is going to be changed</param>
        /// <returns>an integer</returns>
        public int GetOppositeIndex(vdPolyline pline, ref int index)
        {
            // Each matching property holds "a|b", the two vertex indices at the ends of one joint;
            // this pass looks for the passed index as the first field.
            foreach (vdXProperty xdata in pline.XProperties)
            {
                if (xdata.Name == ConstantsDAL.XDATA_APP_NAME)
                {
                    string[] arrXdata = xdata.PropValue.ToString().Split(new char[] { '|' });

                    // Convert.ToInt32 throws if the first field is not a number.
                    if (Convert.ToInt32 (arrXdata[0]) != index)
                    {
                        continue;
                    }

                    // A property with no second field describes no pairing, so the search moves
                    // on.
                    if (arrXdata.Length == 1)
                    {
                        continue;
                    }

                    if (arrXdata[1] == "-1")
                    {
                        return -1;
                    }

                    return Convert.ToInt32(arrXdata[1]);
                }
            }

            //if we are here, then we must be on arrXdata[1]

            foreach (vdXProperty xdata in pline.XProperties)
            {
                // The second pass looks for the passed index as the second field of a pair.
                if (xdata.Name == ConstantsDAL.XDATA_APP_NAME)
                {
                    string[] arrXdata = xdata.PropValue.ToString().Split(new char[] { '|' });

                    if (arrXdata.Length == 1 || Convert.ToInt32(arrXdata[1]) != index)
                    {
                        continue;
                    }

                    // The ref index is replaced with the first field; the return value is the
                    // second field, which here equals the index that was passed in.
                    index = Convert.ToInt32(arrXdata[0]);

                    if (arrXdata[1] == "-1")
                    {
                        return -1;
                    }

                    return Convert.ToInt32(arrXdata[1]);
                }
            }

            //we should never get here.
            return -1;
        }

        /// <summary>
        /// This method figures out which Z value of a cable is closest to the picked point down.
        /// </summary>
        /// <param name="PickPt">the picked point</param>
        /// <param name="pline">the Cable Polyline</param>
        /// <param name="cbi">the DrawCableInfo</param>
        /// <returns>Integer index</returns>
        public int GetClosestIndexTo(gPoint PickPt, vdPolyline pline, DrawCableInfo cbi)
        {
            // Picks farther than 100000 units from every joint point leave the result at -1.
            double dClosest = 100000;
            double dDist = 0;
            int ClosestZIndex = -1;
            List<int> JnrZPtProcessed = new List<int>();
            
            //for joint ends keep track of ones ends already processed
            foreach (vdXProperty xdata in pline.XProperties)
            {
                // This matches any name that starts with the app name, while GetOppositeIndex
                // needs an exact match.
                if (xdata.Name.StartsWith(ConstantsDAL.XDATA_APP_NAME))
                {
                    string[] arrXdata = xdata.PropValue.ToString().Split(new char[] { '|' });
                    // Both ends of every pair go into the list once each, so each joint point is
                    // measured only once.
                    if (!JnrZPtProcessed.Contains(Convert.ToInt32(arrXdata[0])))
                    {
                        JnrZPtProcessed.Add(Convert.ToInt32(arrXdata[0]));
                    }

                    if (arrXdata.Length == 1)
                    {
                        continue;
                    }

                    if (JnrZPtProcessed.Contains(Convert.ToInt32(arrXdata[1])))
                    {
                        continue;
                    }

                    JnrZPtProcessed.Add(Convert.ToInt32(arrXdata[1]));
                }
            }
            
            foreach (int index in JnrZPtProcessed)
            {
                // The last vertex and indexes past the end are skipped, so the cable's final point
                // is never returned.
                if (index >= pline.VertexList.Count - 1)
                {
                    continue;
                }

                dDist = PickPt.Distance2D(pline.VertexList[index]);
                // With <=, a later point at the same distance replaces an earlier one.
                if (dDist <= dClosest)
                {
                    ClosestZIndex = index;
                    dClosest = dDist;
                }
            }

            // This is -1 when there are no joint properties or no point is near enough.
            return ClosestZIndex;
        }

        /// <summary>
        /// This method removes inline pt from a cable.
        /// </summary>
        /// <param name="pline">the cable pline</param>
        /// <param name="cdi">the DrawCableInfo</param>
        /// <returns>an integer- the number of pt removed</returns>
        public int RemoveInlinePoints(vdPolyline pline, DrawCableInfo cdi)
        {
            Vertexes PtList = pline.VertexList;
            int PtRemoved = 0;

            if (PtList.Count < 3)
                return 0; //a cable must have at least 3 pt. this should never happen.

            vdArray<int> DeleteList = new vdArray<int>();
            // Triples overlap, so four points in a row on one x give deletions 1 and 2 and keep
            // both ends. For example, (0,0),(0,5),(0,9) loses (0,5).
            for (int i = 0; i < PtList.Count - 2; i++)
            {
                // when to merge  XXXX-----XXXX-----XXXX------
                //  three continuous Z pts are on a same x line or same y line
                if ((PtList[i].VertexPoint.x == PtList[i + 1].VertexPoint.x && PtList[i].VertexPoint.x == PtList[i + 2].VertexPoint.x)
                    || (PtList[i].VertexPoint.y == PtList[i + 1].VertexPoint.y && PtList[i].VertexPoint.y == PtList[i + 2].VertexPoint.y))
                {
                    //we don't want to remove the src and dest side of the cable if we are doing an in line search only.
                    if (i < cdi.SrcYPointIndex || i + 2 > cdi.DestYPointIndex)
                    { continue; }
                    // A non-zero bulge makes the segment an arc, so the middle point shapes the
                    // curve and must stay.
                    if (PtList[i].Bulge != 0 || PtList[i + 1].Bulge != 0)
                    { continue; }

                    DeleteList.AddItem(i + 1);
                }
            }
            // Deleting from the highest index down keeps the lower stored indexes pointing at the
            // same vertices.
            for (int i = DeleteList.Count - 1; i > -1; i--)
            {
                PtList.RemoveAt(DeleteList[i]);
                PtRemoved++;
            }

            return PtRemoved;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
