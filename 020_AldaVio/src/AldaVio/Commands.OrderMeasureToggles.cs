/*
 * Static command handlers that act on the workspace's active drawing. Each public command first
 * checks for an active drawing, and the file helper checks for an active project instead.
 * Interactive picks set a prompt, call the drawing's action utility, then clear the prompt with
 * null before looking at the result. Measured values are formatted with the drawing's linear units
 * and handed to the workspace's DrawAcceptedObjects for display.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;
using VectorDraw.Actions;

namespace AldaVio
{
    public partial class Commands
    {

        #region Tech

        public static void PArray(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true)) return;
            var d = ws.ActiveDrawing;
            VectorDraw.Professional.vdCollections.vdSelection sel = d.GetSelection(true);
            // With nothing preselected, the polar array command runs without a selection set and
            // gathers its own input, and no explicit redraw follows on this path.
            if (sel.Count <= 0)
            {
                d.CommandAction.CmdArrayPolar("Rows:=2", "IntervalMeasurement:=F", "Columns:=2", "IntervalMeasurement1:=F", "");
                return;
            }
            // Preselected entities are passed straight to the command, and the drawing is then
            // redrawn.
            d.CommandAction.CmdArrayPolar(sel, "Rows:=2", "IntervalMeasurement:=F", "Columns:=2", "IntervalMeasurement1:=F");
            d.Redraw(true);
        }


        public static void BringToFront(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true)) return;
            var d = ws.ActiveDrawing;
            d.Prompt("Pick an entity:");
            VectorDraw.Professional.vdPrimaries.vdFigure v;
            VectorDraw.Geometry.gPoint p;
            StatusCode Result = d.ActionUtility.getUserEntity(out v, out p);
            d.Prompt(null);
            // A cancelled or failed pick returns before anything is changed, and the null check
            // also covers a success that yields no entity.
            if (Result != StatusCode.Success) return;
            if (v == null) return;
            // Invalidating before and after the reorder repaints the entity's area under both the
            // old and the new drawing order.
            v.Invalidate();
            // The false flag is the only difference from SendToBack, which passes true.
            d.ActiveLayOut.Entities.ChangeOrder(v, false);
            v.Update();
            v.Invalidate();
        }


        public static void SendToBack(Workspace ws)
        {
            if (!IsActiveDrawing(ws, true)) return;
            var d = ws.ActiveDrawing;
            d.Prompt("Select entities to send backward: \n(Press ESC to cancel)");
            VectorDraw.Professional.vdPrimaries.vdFigure v;
            VectorDraw.Geometry.gPoint p;
            StatusCode Result = d.ActionUtility.getUserEntity(out v, out p);
            d.Prompt(null);
            if (Result != StatusCode.Success) return;
            if (v == null) return;
            v.Invalidate();
            d.ActiveLayOut.Entities.ChangeOrder(v, true);
            v.Update();
            v.Invalidate();
        }

       public static void Distance(Workspace ws)
       {
           if (!IsActiveDrawing(ws, true)) return;
           var d = ws.ActiveDrawing;
           d.Prompt("Pick first point: ");
           object l = d.ActionUtility.getUserDist(null);
           d.Prompt(null);
           // A null result means no distance was obtained; otherwise it is a boxed double, unboxed
           // on the next line.
           if (l == null) return;
           double f = (double)l;
           ws.DrawAcceptedObjects("", d.lunits.FormatLength(f));
       }

       public static void ID(Workspace ws)
       {
           if (!IsActiveDrawing(ws, true)) return;
           var d = ws.ActiveDrawing;
           VectorDraw.Geometry.gPoint p;
           d.Prompt("Pick a point:");
           StatusCode Result = d.ActionUtility.getUserPoint(out p);
           d.Prompt(null);
           if (Result != StatusCode.Success) return;
           // x and y are reported together on one line, and z follows under its own label, all
           // formatted as lengths.
           ws.DrawAcceptedObjects("", "Point 1:\r\n" + d.lunits.FormatLength(p.x) + ", " + d.lunits.FormatLength(p.y) + "\r\n" + "Distance From Start:" + "\r\n" + d.lunits.FormatLength(p.z));
       }

       public static void Area(Workspace ws)
       {
           if (!IsActiveDrawing(ws, true)) return;
           var d = ws.ActiveDrawing;
           double l;
           double f;
           l = 0; f = 0;
           // Both outputs are zeroed beforehand, and both are shown as separate lines through
           // FormatLength only when CmdArea returns true.
           if (d.CommandAction.CmdArea(null, null, out l, out f))
           {
               ws.DrawAcceptedObjects("", d.lunits.FormatLength(l));
               ws.DrawAcceptedObjects("", d.lunits.FormatLength(f));
           }
       }

       public static void ToggleGridMode(Workspace ws)
       {
           if (IsActiveDrawing(ws, true))
           {
               var d = ws.ActiveDrawing;
               // Only the flag is flipped; no redraw is requested here, and the same holds for the
               // other two toggles.
               d.GridMode = !d.GridMode;
           }
       }

      
       public static void ToggleSnapMode(Workspace ws)
       {
           if (IsActiveDrawing(ws, true))
           {
               var d = ws.ActiveDrawing;
               d.SnapMode = !d.SnapMode;
           }
       }


       public static void TogglePolarTrackMode(Workspace ws)
       {
           if (IsActiveDrawing(ws, true))
           {
               var d = ws.ActiveDrawing;
               d.PolarTrack = !d.PolarTrack;
           }
       }

       #region Exports

       public static void PDFExport(Workspace ws)
       {
           if (IsActiveDrawing(ws, true))
           {
               var d = ws.ActiveDrawing;
               // The print object is built from the active layout's printer, and its name becomes
               // the drawing's file name without extension plus "-DataSheets".
               var p = new VectorDraw.Professional.vdObjects.vdPrint(d.ActiveLayOut.Printer);
               p.PrinterName = VectorDraw.Professional.Utilities.vdGlobals.GetFileNameWithoutExtension(d.FileName) + "-DataSheets";
               p.Execute(true, true, false, false);
               p.PrintOut();
           }
       }

      /// <summary>
      /// Copies file a into the project's "All Sheets" folder under a timestamp-prefixed name and
      /// returns the new path. It returns null when there is no active project, when the folder
      /// can't be created (after a message box), or when the copy throws.
      /// </summary>
      private static String CopyToAllSheetsFolder(Workspace ws, String a)
         {
             if (IsActiveProject(ws, false))
             {
                 String p = (String)(ws.CurrentProjectLocation.ProjectPath + "\\All Sheets");
                 DateTime dt;
                 dt = DateTime.Now;
                 String q = dt.ToString("_yyyy_MM_dd_hh_mm_ss");
                 try
                 {

                     if (System.IO.Directory.Exists(p) == false)
                     {

                         System.IO.Directory.CreateDirectory(p);
                     }
                 }
                 catch (System.Exception e)
                     {
                            DevExpress.XtraEditors.XtraMessageBox.Show("The path '" + p + "' cannot be created: " + e.ToString());
                         return null;
                     }
                 // The timestamp is prepended with no separator, so "sheet.pdf" becomes
                 // "_yyyy_MM_dd_hh_mm_ss" filled in and followed directly by "sheet.pdf".
                 String n = (String)System.IO.Path.Combine(p, q + System.IO.Path.GetFileName(a));
                 try
                 {

                     // File.Copy does not overwrite, so an existing target throws and the catch
                     // returns null.
                     System.IO.File.Copy(a, n);
                     return n;
                 }
                 catch
                 {
                     return null;
                 }
             }
             else return null;
         }

       public static void SystemSnapshot(Workspace ws)
       {
           if (IsActiveDrawing(ws, true))
           {
               // The snapshot form receives the workspace and is shown modally, so this call
               // blocks until it closes.
               frmSystemSnapshot f = new frmSystemSnapshot(ws);
               f.ShowDialog(); 
           }
       }
       #endregion

        #endregion
    }
}
