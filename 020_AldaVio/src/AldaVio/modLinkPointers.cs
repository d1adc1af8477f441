/*
 * Links two connector symbols (vdInsert blocks) placed on cable polylines, and later follows such
 * a link back across drawings. LinkPointers finds the cable under each insert with a pick-box
 * selection, resolves the source and destination ports at the cable ends, and writes
 * cross-referencing attributes and each other's handle into both inserts. The static GetOther*
 * methods read those attributes back. They open the named drawing from the project database when
 * it differs from the given document, find the partner insert by its stored handle in the
 * workspace's active drawing, and return that insert, its handle, its cable or the port at the
 * cable's far end.
 */
namespace AldaVio
{
  using DevExpress.XtraEditors;
  using System;
  using System.Drawing;
  using System.IO;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using VectorDraw.Geometry;
  using VectorDraw.Professional.vdCollections;
  using VectorDraw.Professional.vdFigures;
  using VectorDraw.Professional.vdObjects;
  using VectorDraw.Render;
  using AldaVio.ProjectFile.DAL;

  public class modLinkPointers
  {
    private const string ModuleName = "modLinkPointers";
    /// <summary>
    /// LinkPointers shows its mismatch message over workspace.MainForm and passes utilities to the
    /// GetSrcDest port lookups.
    /// </summary>
    private Workspace workspace;
    private Utilities utilities;

    /// <summary>
    /// Resolves every attribute tag, selection name, filter type and message text in this class by
    /// numeric id from the shared string table.
    /// </summary>
    private static string GetString(int id)
    {
      return StringProtection.StringTable.Get(id);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool LinkPointers(vdInsert p1, vdInsert p2, vdDocument VD1, vdDocument VD2)
    {
      gPoint startPoint;
      gPoint endPoint;
      vdPolyline polyline;
      vdPolyline polyline2;
      PortDescriptionInfo info;
      PortDescriptionInfo info2;
      gPoint point;
      gPoints points;
      int pickSize;
      Point point3;
      Point point4;
      int num;
      int num2;

      // A named selection is reused if present and created otherwise, so repeated calls do not
      // pile up selection sets in the document.
      vdSelection selection = VD1.Selections.FindName(GetString(816194));
      if (selection == null)
      {
        selection = VD1.Selections.Add(GetString(816220));
      }
      vdFilterObject object2 = new vdFilterObject();
      object2.Types.AddItem(GetString(816246));
      // Clearing first means Count and selection[0] below reflect only this pick, not entities
      // left from an earlier call.
      selection.RemoveAll();

      point = VD1.World2PixelMatrix.Transform(p1.InsertionPoint);
      points = new gPoints();
      pickSize = VD1.ActiveLayOut.Render.GlobalProperties.PickSize;
      // The box is PickSize pixels around the insertion point in screen space. For example, a
      // point at (200.7, 150.2) with PickSize 10 truncates to (200, 150) and gives corners (195,
      // 145) and (205, 155). An odd PickSize of 7 halves to 3, so the box is 6 pixels wide.
      point3 = new Point(((int) point.x) - (pickSize / 2), ((int) point.y) - (pickSize / 2));
      point4 = new Point(((int) point.x) + (pickSize / 2), ((int) point.y) + (pickSize / 2));
      points.Add(VD1.ActiveLayOut.Render.Pixel2View(point3));
      points.Add(VD1.ActiveLayOut.Render.Pixel2View(point4));
      // Only entities wholly inside the small box are selected, and the filter then keeps the
      // configured entity type; the first survivor is taken as the cable.
      selection.Select(RenderSelect.SelectingMode.WindowRectangle, points);
      selection.ApplyFilter(object2);
      if (selection.Count < 1)
      {
        return false;
      }
      polyline = selection[0] as vdPolyline;
      if (polyline == null)
      {
        return false;
      }
      // The first vertex of the cable under p1 is taken as its source end.
      startPoint = polyline.VertexList[0];

      // With a second document the same pick-box search runs in VD2 against its own named
      // selection and filter.
      if (VD2 != null)
      {
        vdSelection selection2 = VD2.Selections.FindName(GetString(816270));
        if (selection2 == null)
        {
          selection2 = VD2.Selections.Add(GetString(816296));
        }
        vdFilterObject object3 = new vdFilterObject();
        object3.Types.AddItem(GetString(816322));
        point = VD2.World2PixelMatrix.Transform(p2.InsertionPoint);
        selection2.RemoveAll();
        points = new gPoints();
        pickSize = VD2.ActiveLayOut.Render.GlobalProperties.PickSize;
        point3 = new Point(((int) point.x) - (pickSize / 2), ((int) point.y) - (pickSize / 2));
        point4 = new Point(((int) point.x) + (pickSize / 2), ((int) point.y) + (pickSize / 2));
        points.Add(VD2.ActiveLayOut.Render.Pixel2View(point3));
        points.Add(VD2.ActiveLayOut.Render.Pixel2View(point4));
        selection2.Select(RenderSelect.SelectingMode.WindowRectangle, points);
        selection2.ApplyFilter(object3);
        if (selection2.Count < 1)
        {
          return false;
        }
        polyline2 = selection2[0] as vdPolyline;
        if (polyline2 == null)
        {
          return false;
        }
        // The cable under p2 is read from its last vertex, the destination end, in contrast to the
        // first vertex used for p1.
        endPoint = polyline2.VertexList[polyline2.VertexList.Count - 1];
        info = (PortDescriptionInfo) GetSrcDest.GetDest(endPoint, VD2, this.utilities);
      }
      else
      {
        point = VD1.World2PixelMatrix.Transform(p2.InsertionPoint);
        // The VD1 selection is cleared and reused for p2, which replaces the p1 result; polyline
        // is already captured, so nothing is lost.
        selection.RemoveAll();
        points = new gPoints();
        pickSize = VD1.ActiveLayOut.Render.GlobalProperties.PickSize;
        point3 = new Point(((int) point.x) - (pickSize / 2), ((int) point.y) - (pickSize / 2));
        point4 = new Point(((int) point.x) + (pickSize / 2), ((int) point.y) + (pickSize / 2));
        points.Add(VD1.ActiveLayOut.Render.Pixel2View(point3));
        points.Add(VD1.ActiveLayOut.Render.Pixel2View(point4));
        selection.Select(RenderSelect.SelectingMode.WindowRectangle, points);
        selection.ApplyFilter(object2);
        if (selection.Count < 1)
        {
          return false;
        }
        polyline2 = selection[0] as vdPolyline;
        if (polyline2 == null)
        {
          return false;
        }
        endPoint = polyline2.VertexList[polyline2.VertexList.Count - 1];
        info = (PortDescriptionInfo) GetSrcDest.GetDest(endPoint, VD1, this.utilities);
      }

      // The source port comes from p1's cable start in VD1, and info holds the destination port
      // from p2's cable end; a null from either lookup aborts before any attribute is written.
      info2 = GetSrcDest.GetSRC(startPoint, VD1, this.utilities);
      if ((info2 == null) || (info == null))
      {
        return false;
      }

      // With no extended properties on p1 the close set cannot be read, so linking stops here.
      if (p1.XProperties.Count == 0)
      {
        return false;
      }

      string closeSet1 = modXData.GetWCCloseSet(p1);
      string closeSet2 = modXData.GetWCCloseSet(p2);
      // Only the last character of each close set is parsed. A value ending in "3" gives 3, a
      // non-digit last character makes Convert.ToInt16 throw FormatException, and an empty string
      // makes Substring(-1) throw ArgumentOutOfRangeException.
      num = Convert.ToInt16(closeSet1.Substring(closeSet1.Length - 1));
      num2 = Convert.ToInt16(closeSet2.Substring(closeSet2.Length - 1));
      // Both symbols must share the same close-set digit. On a mismatch the user is told, and
      // false is returned.
      if (num != num2)
      {
        XtraMessageBox.Show(this.workspace.MainForm, GetString(816346));
        return false;
      }

      // Digits 3 to 9 share this branch; digit 2 uses a second set of attribute tags below.
      if (num >= 3)
      {
        // Each insert records the file name of the drawing holding the other side. In one document
        // both get VD1's name; across documents p1 gets VD2's name and p2 gets VD1's. For example,
        // a FileName of "C:\work\B1.vdml" is stored as "B1.vdml".
        if (VD2 == null)
        {
          p1.SetAttribValue(GetString(816536), Path.GetFileName(VD1.FileName));
          p2.SetAttribValue(GetString(816556), Path.GetFileName(VD1.FileName));
        }
        else
        {
          p1.SetAttribValue(GetString(816576), Path.GetFileName(VD2.FileName));
          p2.SetAttribValue(GetString(816596), Path.GetFileName(VD1.FileName));
        }
        // The names are crossed: p1 receives the destination port found at p2's cable, and p2
        // receives the source port found at p1's cable.
        p1.SetAttribValue(GetString(816616), info.Name);
        p2.SetAttribValue(GetString(816640), info2.Name);
        p1.SetAttribValue(GetString(816666), info.Sys.Sysname);
        p2.SetAttribValue(GetString(816684), info2.Sys.Sysname);
        // These four attributes are set to empty strings on every successful link.
        p1.SetAttribValue(GetString(816702), "");
        p2.SetAttribValue(GetString(816728), "");
        p1.SetAttribValue(GetString(816752), "");
        p2.SetAttribValue(GetString(816778), "");
        // Each insert stores the other's handle, so the link can be followed from either side.
        modXData.SetWCASSOC(p1, p2.Handle.ToStringValue());
        modXData.SetWCASSOC(p2, p1.Handle.ToStringValue());
        return true;
      }

      // Digits 0 and 1 reach here and return false with no attributes written.
      if (num != 2)
      {
        return false;
      }

      if (VD2 == null)
      {
        p1.SetAttribValue(GetString(816802), Path.GetFileName(VD1.FileName));
        p2.SetAttribValue(GetString(816814), Path.GetFileName(VD1.FileName));
      }
      else
      {
        p1.SetAttribValue(GetString(816826), Path.GetFileName(VD2.FileName));
        p2.SetAttribValue(GetString(816838), Path.GetFileName(VD1.FileName));
      }
      p1.SetAttribValue(GetString(816850), info.Name);
      p2.SetAttribValue(GetString(816856), info2.Name);
      p1.SetAttribValue(GetString(816862), info.Sys.Sysname);
      p2.SetAttribValue(GetString(816878), info2.Sys.Sysname);
      p1.SetAttribValue(GetString(816896), "");
      p2.SetAttribValue(GetString(816904), "");
      p1.SetAttribValue(GetString(816912), "");
      p2.SetAttribValue(GetString(816922), "");
      modXData.SetWCASSOC(p1, p2.Handle.ToStringValue());
      modXData.SetWCASSOC(p2, p1.Handle.ToStringValue());
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static PortDescriptionInfo GetOtherSide(PortDescriptionInfo pdiLeft, vdDocument VD1, Workspace ws)
    {
      PortDescriptionInfo info = null;
      Utilities utilities;
      vdInsert insert;
      string text;
      Drawings drawings;
      DrawingsCollection drawingss;
      vdInsert insert2;
      vdFilterObject object2;
      gPoint point;
      vdSelection selection;
      gPoints points;
      int pickSize;
      Point point3;
      Point point4;
      vdPolyline polyline;

      utilities = new Utilities(ws);
      // The insert is found by the handle stored in pdiLeft and is cast to vdInsert.
      insert = (vdInsert) VD1.FindFromHandle(new vdHandle(pdiLeft.Handle), typeof(vdInsert));
      if (insert == null)
      {
        return null;
      }
      text = string.Empty;
      // The tag holding the partner's drawing name depends on whether the close set ends with a
      // given suffix, mirroring the two attribute sets LinkPointers writes.
      if (modXData.GetWCCloseSet(insert).EndsWith(GetString(816932)))
      {
        text = utilities.SafeGetAttributeValueFromTagString(insert, GetString(816938));
      }
      else
      {
        text = utilities.SafeGetAttributeValueFromTagString(insert, GetString(816950));
      }
      // An empty drawing name or either of two reserved values means no usable link, so null is
      // returned.
      if (string.IsNullOrEmpty(text) || (text.ToLower() == GetString(816970)))
      {
        return null;
      }
      if (text.ToLower() == GetString(816982))
      {
        return null;
      }

      // The check is a suffix test on the full path, so a stored "B1.vdml" matches
      // "C:\work\B1.vdml". It also matches any file name that ends in the same text.
      if (!VD1.FileName.EndsWith(text))
      {
        drawings = null;
        drawingss = new DrawingsCollection();
        drawingss.es.Connection.Name = ws.CurrentProjectConnection.Name;
        // The drawing is looked up by name through the current project connection; when Load
        // reports rows, the first is used.
        drawingss.Query.Where(drawingss.Query.DrawingName == text);
        if (drawingss.Query.Load())
        {
          drawings = drawingss[0];
        }
        if (drawings == null)
        {
          return null;
        }
        // Routes a command with the drawing's path; the partner is then searched in
        // ws.ActiveDrawing.
        ws.Commands.CommandRouter(GetString(817002), new object[] { drawings.DrawingPath });
      }

      // The partner's handle is the one LinkPointers stored with SetWCASSOC.
      string handle = modXData.GetWCASSOC(insert);
      if (string.IsNullOrEmpty(handle))
      {
        return null;
      }
      insert2 = (vdInsert) ws.ActiveDrawing.FindFromHandle(new vdHandle(handle), typeof(vdInsert));
      if (insert2 == null)
      {
        return null;
      }

      object2 = new vdFilterObject();
      object2.Types.AddItem(GetString(817014));
      point = ws.ActiveDrawing.World2PixelMatrix.Transform(insert2.InsertionPoint);
      selection = ws.ActiveDrawing.Selections.FindName(GetString(817038));
      if (selection == null)
      {
        selection = ws.ActiveDrawing.Selections.Add(GetString(817052));
      }
      selection.RemoveAll();
      points = new gPoints();
      pickSize = ws.ActiveDrawing.ActiveLayOut.Render.GlobalProperties.PickSize;
      point3 = new Point(((int) point.x) - (pickSize / 2), ((int) point.y) - (pickSize / 2));
      point4 = new Point(((int) point.x) + (pickSize / 2), ((int) point.y) + (pickSize / 2));
      points.Add(ws.ActiveDrawing.ActiveLayOut.Render.Pixel2View(point3));
      points.Add(ws.ActiveDrawing.ActiveLayOut.Render.Pixel2View(point4));
      selection.Select(RenderSelect.SelectingMode.WindowRectangle, points);
      selection.ApplyFilter(object2);
      if (selection.Count == 0)
      {
        return null;
      }
      // A direct cast, so a first selected entity that is not a vdPolyline throws
      // InvalidCastException instead of reaching the null check.
      polyline = (vdPolyline) selection[0];
      if (polyline == null)
      {
        return null;
      }
      // As in LinkPointers, the destination port is read from the cable's last vertex.
      info = (PortDescriptionInfo) GetSrcDest.GetDest(polyline.VertexList[polyline.VertexList.Count - 1], ws.ActiveDrawing, utilities);
      return info;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static vdPolyline GetOtherCable(PortDescriptionInfo pdiLeft, vdDocument VD1, Workspace ws)
    {
      Utilities utilities;
      vdInsert insert;
      string text;
      Drawings drawings;
      DrawingsCollection drawingss;
      vdInsert insert2;
      vdFilterObject object2;
      gPoint point;
      vdSelection selection;
      gPoints points;
      int pickSize;
      Point point3;
      Point point4;
      vdPolyline polyline;

      utilities = new Utilities(ws);
      insert = (vdInsert) VD1.FindFromHandle(new vdHandle(pdiLeft.Handle), typeof(vdInsert));
      if (insert == null)
      {
        return null;
      }
      text = string.Empty;
      if (modXData.GetWCCloseSet(insert).EndsWith(GetString(817066)))
      {
        text = utilities.SafeGetAttributeValueFromTagString(insert, GetString(817072));
      }
      else
      {
        text = utilities.SafeGetAttributeValueFromTagString(insert, GetString(817084));
      }
      if (string.IsNullOrEmpty(text) || (text.ToLower() == GetString(817104)))
      {
        return null;
      }
      if (text.ToLower() == GetString(817116))
      {
        return null;
      }

      drawings = null;
      if (!VD1.FileName.EndsWith(text))
      {
        drawingss = new DrawingsCollection();
        drawingss.es.Connection.Name = ws.CurrentProjectConnection.Name;
        drawingss.Query.Where(drawingss.Query.DrawingName == text);
        if (drawingss.Query.Load())
        {
          drawings = drawingss[0];
        }
        if (drawings == null)
        {
          return null;
        }
        ws.Commands.CommandRouter(GetString(817136), new object[] { drawings.DrawingPath });
      }

      string handle = modXData.GetWCASSOC(insert);
      if (string.IsNullOrEmpty(handle))
      {
        return null;
      }
      insert2 = (vdInsert) ws.ActiveDrawing.FindFromHandle(new vdHandle(handle), typeof(vdInsert));
      if (insert2 == null)
      {
        return null;
      }

      object2 = new vdFilterObject();
      object2.Types.AddItem(GetString(817148));
      point = ws.ActiveDrawing.World2PixelMatrix.Transform(insert2.InsertionPoint);
      selection = ws.ActiveDrawing.Selections.FindName(GetString(817172));
      if (selection == null)
      {
        selection = ws.ActiveDrawing.Selections.Add(GetString(817186));
      }
      selection.RemoveAll();
      points = new gPoints();
      pickSize = ws.ActiveDrawing.ActiveLayOut.Render.GlobalProperties.PickSize;
      point3 = new Point(((int) point.x) - (pickSize / 2), ((int) point.y) - (pickSize / 2));
      point4 = new Point(((int) point.x) + (pickSize / 2), ((int) point.y) + (pickSize / 2));
      points.Add(ws.ActiveDrawing.ActiveLayOut.Render.Pixel2View(point3));
      points.Add(ws.ActiveDrawing.ActiveLayOut.Render.Pixel2View(point4));
      selection.Select(RenderSelect.SelectingMode.WindowRectangle, points);
      selection.ApplyFilter(object2);
      if (selection.Count == 0)
      {
        return null;
      }
      polyline = (vdPolyline) selection[0];
      // A non-polyline entity would already have thrown at the cast, so this check only filters a
      // null entry.
      if (polyline != null)
      {
        return polyline;
      }
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static vdInsert GetOtherInsert(vdInsert ins1, vdDocument VD1, Workspace ws)
    {
      Utilities utilities;
      string text;
      Drawings drawings;
      DrawingsCollection drawingss;
      string str2;
      vdInsert insert2;

      utilities = new Utilities(ws);
      text = string.Empty;
      if (modXData.GetWCCloseSet(ins1).EndsWith(GetString(817200)))
      {
        text = utilities.SafeGetAttributeValueFromTagString(ins1, GetString(817206));
      }
      else
      {
        text = utilities.SafeGetAttributeValueFromTagString(ins1, GetString(817218));
      }
      if (string.IsNullOrEmpty(text) || (text.ToLower() == GetString(817238)))
      {
        return null;
      }
      if (text.ToLower() == GetString(817250))
      {
        return null;
      }

      drawings = null;
      if (!VD1.FileName.EndsWith(text))
      {
        drawingss = new DrawingsCollection();
        drawingss.es.Connection.Name = ws.CurrentProjectConnection.Name;
        drawingss.Query.Where(drawingss.Query.DrawingName == text);
        if (drawingss.Query.Load())
        {
          drawings = drawingss[0];
        }
        if (drawings == null)
        {
          return null;
        }
        ws.Commands.CommandRouter(GetString(817270), new object[] { drawings.DrawingPath });
      }

      str2 = modXData.GetWCASSOC(ins1);
      if (string.IsNullOrEmpty(str2))
      {
        return null;
      }
      // No pick-box search is needed here, since the caller wants the insert itself.
      insert2 = (vdInsert) ws.ActiveDrawing.FindFromHandle(new vdHandle(str2), typeof(vdInsert));
      return insert2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetOtherInsertHandleString(vdInsert ins1, vdDocument VD1, Workspace ws)
    {
      Utilities utilities;
      string text;
      Drawings drawings;
      DrawingsCollection drawingss;
      string str2;
      vdInsert insert2;

      utilities = new Utilities(ws);
      text = string.Empty;
      if (modXData.GetWCCloseSet(ins1).EndsWith(GetString(817282)))
      {
        text = utilities.SafeGetAttributeValueFromTagString(ins1, GetString(817288));
        // When the suffix branch's first tag is empty or holds either reserved value, a further
        // tag is tried before the shared checks below.
        if (string.IsNullOrEmpty(text) || (text.ToLower() == GetString(817300)) || (text.ToLower() == GetString(817312)))
        {
          text = utilities.SafeGetAttributeValueFromTagString(ins1, GetString(817332));
        }
      }
      else
      {
        text = utilities.SafeGetAttributeValueFromTagString(ins1, GetString(817344));
      }
      if (string.IsNullOrEmpty(text) || (text.ToLower() == GetString(817364)))
      {
        return null;
      }
      if (text.ToLower() == GetString(817376))
      {
        return null;
      }

      drawings = null;
      if (!VD1.FileName.EndsWith(text))
      {
        drawingss = new DrawingsCollection();
        drawingss.es.Connection.Name = ws.CurrentProjectConnection.Name;
        drawingss.Query.Where(drawingss.Query.DrawingName == text);
        if (drawingss.Query.Load())
        {
          drawings = drawingss[0];
        }
        if (drawings == null)
        {
          // The missing drawing name is formatted into the message so the user sees which one
          // could not be found.
          XtraMessageBox.Show(ws.MainForm, string.Format(GetString(817396), text));
          return null;
        }
        Commands.OpenDrawing(ws, drawings.DrawingPath, false);
        // Pending window messages are processed after opening, before ws.ActiveDrawing is read for
        // the partner.
        Application.DoEvents();
      }

      str2 = modXData.GetWCASSOC(ins1);
      if (string.IsNullOrEmpty(str2))
      {
        return null;
      }
      insert2 = (vdInsert) ws.ActiveDrawing.FindFromHandle(new vdHandle(str2), typeof(vdInsert));
      if (insert2 == null)
      {
        return null;
      }
      // Only the handle text is returned, in the same string form that SetWCASSOC stores.
      return insert2.Handle.ToStringValue();
    }
  }
}
