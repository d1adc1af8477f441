/*
 * Attaches a database file to a SQL Server instance through SMO, and works out a rectangle's
 * extents from two corner points. The extents are widened to cover the bounding boxes of drawing
 * figures that cross that rectangle, and come back as [minX, minY, maxX, maxY].
 */
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using System.Collections.Specialized;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using Microsoft.SqlServer.Management.Smo;


namespace AldaVio.Helpers
{
  #region Section <genericServices>
  internal class GenericServices
  { 
    //Attach Data base
    public void AttachDatabase(string instance, string strFile, string name)
    {
      Server sqlSvr = null;
      System.Collections.Specialized.StringCollection strcolDBFile = null;
      sqlSvr = new Server("dbhost.example\\" + instance);
      strcolDBFile = new System.Collections.Specialized.StringCollection();
      // The single file path goes into a one-item collection, the form that SMO's AttachDatabase
      // takes.
      strcolDBFile.Add(strFile);
      sqlSvr.AttachDatabase(name, strcolDBFile);
    }
  }
  #endregion
  #region Section <wccmUserFunctions>
  internal class UserFunctions
  { 
    //modFences
    private const string ModuleName = "modFences";
    public static double[] GetFenceExtents(gPoint pp, gPoint pp1, vdDocument doc, bool bUseCabinets)
    {
      double[] dims = new double[4];
      // The corners may come in any order, so each axis is sorted; for example pp=(5,8) and
      // pp1=(2,1) give [2,1,5,8].
      if (pp.x > pp1.x)
        { 
        dims[0] = pp1.x;   
        dims[2] = pp.x; 
        }
      else
        { 
        dims[0] = pp.x;  
        dims[2] = pp1.x;
        }
      if (pp.y > pp1.y)
        {
        dims[1] = pp1.y;  
        dims[3] = pp.y;   
        }
      else
        {
        dims[1] = pp.y;   
        dims[3] = pp1.y;
        }

       gPoints pl = new gPoints();
       pl.Add(pp);
       pl.Add(pp1);
       vdSelection sel = doc.Selections.FindName(StringProtection.StringTable.Get(206220));
       // Clears the named selection before selecting again, so figures from earlier calls don't
       // widen this result.
       sel.RemoveAll();
       try
       {
          sel.Select(VectorDraw.Render.RenderSelect.SelectingMode.CrossingWindowRectangle, pl);
       }
       catch
       {
       }

       foreach (vdFigure pv in sel)
       {
          // Polylines are skipped unless bUseCabinets is true.
          if ((pv is vdPolyline) == true && bUseCabinets == false)
                continue;
          // Each bounding box can only grow the extents, never shrink them.
          Box bx = pv.BoundingBox;
          if (bx.Min.y < dims[1])
            dims[1] = bx.Min.y;
          if (bx.Max.y > dims[3])
            dims[3] = bx.Max.y;

          if (bx.Min.x < dims[0])
              dims[0] = bx.Min.x;
          if (bx.Max.x > dims[2])
              dims[2] = bx.Max.x;
       } 
       return dims;
    }
  }
  #endregion
}
