/*
 * Maps toolbar clicks to two kinds of action: changes to the drawing document's object-snap flags,
 * and commands passed to application.Commands. Each snap handler reads the clicked BarCheckItem's
 * Checked state. It ORs its flag into drawingDocument.osnapMode when checked and XORs it when
 * unchecked, then calls UpdateOsnapButtons. ToggleOsnapDisabled flips the disabled flag the same
 * way for callers that have no check item. Each command handler looks up one string by a fixed id
 * in StringProtection.StringTable and hands it to CommandExecute, keeping no state of its own.
 */
using System.Windows.Forms;
using CSScriptLibrary;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using Microsoft.SqlServer.Management.Smo; 
using DevExpress.XtraPrinting;
using QWhale.Editor;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;


using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid;
using VectorDraw.Professional.vdCollections;
using AldaVio.Interfaces;
   

using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraVerticalGrid.ViewInfo;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Import.OpenXml;
    namespace AldaVio
{
  public partial class frmDraw :
    System.Windows.Forms.Form, IDataProviderForAnalyzer,
    IGlobalDrawingSettingsChanged, IIsDirtySaveAndClose
    {
      /// <summary>
      /// The snap modes are single-bit flags packed into one OsnapMode value. Each constant is a
      /// power of two, so OR sets and XOR flips exactly one mode; Insertion is 8, which is bit 3.
      /// </summary>
      private const VectorDraw.Geometry.OsnapMode OsnapInsertion = (VectorDraw.Geometry.OsnapMode)8;
      private const VectorDraw.Geometry.OsnapMode OsnapPerpendicular = (VectorDraw.Geometry.OsnapMode)16;
      private const VectorDraw.Geometry.OsnapMode OsnapTangent = (VectorDraw.Geometry.OsnapMode)32;
      private const VectorDraw.Geometry.OsnapMode OsnapNearest = (VectorDraw.Geometry.OsnapMode)64;
      private const VectorDraw.Geometry.OsnapMode OsnapNode = (VectorDraw.Geometry.OsnapMode)128;
      private const VectorDraw.Geometry.OsnapMode OsnapQuadrant = (VectorDraw.Geometry.OsnapMode)256;
      private const VectorDraw.Geometry.OsnapMode OsnapIntersection = (VectorDraw.Geometry.OsnapMode)512;
      private const VectorDraw.Geometry.OsnapMode OsnapExtension = (VectorDraw.Geometry.OsnapMode)1024;
      /// <summary>
      /// 2047 has bits 0 to 10 all set, so this mask covers every mode above plus the three lowest
      /// bits, which are not named here.
      /// </summary>
      private const VectorDraw.Geometry.OsnapMode OsnapAll = (VectorDraw.Geometry.OsnapMode)2047;
      /// <summary>
      /// 8192 is bit 13, outside the 2047 mask, so setting or flipping OsnapAll leaves this flag as
      /// it was.
      /// </summary>
      private const VectorDraw.Geometry.OsnapMode OsnapDisabled = (VectorDraw.Geometry.OsnapMode)8192;

      /// <summary>
      /// The snap handlers below all follow this pattern and differ only in the flag they change.
      /// </summary>
      private void barOsnapInsertion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        // The cast assumes the handler is wired only to a BarCheckItem; any other item type throws
        // InvalidCastException.
        BarCheckItem item = (BarCheckItem)e.Item;
        // Worked example: with osnapMode = 72 (Insertion 8 plus Nearest 64), checking leaves 72
        // because the bit is already set, while unchecking gives 72 ^ 8 = 64. XOR flips the bit,
        // so it removes the mode only while that bit is set.
        if (item.Checked)
          drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapInsertion;
        else
          drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapInsertion;
        // Called after the assignment so it reads the updated osnapMode.
        UpdateOsnapButtons();
      }

      private void barOsnapPerpendicular_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        BarCheckItem item = (BarCheckItem)e.Item;
        // Perpendicular is 16; starting from osnapMode 8, checking gives 24.
        if (item.Checked)
          drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapPerpendicular;
        else
          drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapPerpendicular;
        UpdateOsnapButtons();
      }

      private void barOsnapTangent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        BarCheckItem item = (BarCheckItem)e.Item;
        // Tangent is 32: 24 | 32 = 56, and unchecking from 56 returns 24.
        if (item.Checked)
          drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapTangent;
        else
          drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapTangent;
        UpdateOsnapButtons();
      }

      private void barOsnapNearest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        BarCheckItem item = (BarCheckItem)e.Item;
        // Nearest is 64, so it can be set together with the lower modes without touching them.
        if (item.Checked)
          drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapNearest;
        else
          drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapNearest;
        UpdateOsnapButtons();
      }

      private void barOsnapQuadrant_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        BarCheckItem item = (BarCheckItem)e.Item;
        // Quadrant is 256, bit 8, which is still inside the 2047 mask used by OsnapAll.
        if (item.Checked)
          drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapQuadrant;
        else
          drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapQuadrant;
        UpdateOsnapButtons();
      }

      private void barOsnapNode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        BarCheckItem item = (BarCheckItem)e.Item;
        // Node is 128; Node and Quadrant are declared in the opposite order to their handlers, but
        // only the bit values matter.
        if (item.Checked)
          drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapNode;
        else
          drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapNode;
        UpdateOsnapButtons();
      }

      private void barOsnapIntersection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        BarCheckItem item = (BarCheckItem)e.Item;
        // Intersection is 512, so from 56 checking gives 568.
        if (item.Checked)
          drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapIntersection;
        else
          drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapIntersection;
        UpdateOsnapButtons();
      }

      private void barOsnapExtension_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        BarCheckItem item = (BarCheckItem)e.Item;
        // Extension is 1024, the highest bit covered by OsnapAll.
        if (item.Checked)
          drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapExtension;
        else
          drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapExtension;
        UpdateOsnapButtons();
      }

      private void barOsnapDisabled_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        BarCheckItem item = (BarCheckItem)e.Item;
        // Only bit 13 changes here, so the chosen snap modes stay in osnapMode and are unchanged
        // once the flag is cleared again.
        if (item.Checked)
          drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapDisabled;
        else
          drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapDisabled;
        UpdateOsnapButtons();
      }

      private void barOsnapAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        BarCheckItem item = (BarCheckItem)e.Item;
        // Checking ORs all eleven low bits at once. Unchecking XORs them, which flips each of
        // those bits: from 2047 it gives 0, and from 72 it gives 1975.
        if (item.Checked)
          drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapAll;
        else
          drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapAll;
        UpdateOsnapButtons();
      }

      /// <summary>
      /// Flips the disabled bit from its current value rather than following a check item, so two
      /// calls in a row restore the original value: 72, then 8264, then 72.
      /// </summary>
      internal void ToggleOsnapDisabled()
      {
        drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapDisabled;
        // UpdateOsnapButtons is called here as in the click handlers, since no bar item click
        // accompanies this change.
        UpdateOsnapButtons();
      }

      /// <summary>
      /// Each command handler passes the string stored under a fixed id to CommandExecute. The id
      /// alone selects the command, so changing it changes what the button runs.
      /// </summary>
      private void barCommand1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        // The lookup runs on every click; no string is cached between clicks.
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370756));
      }

      private void barCommand2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        // Same lookup-and-execute step as barCommand1, with only the id changed.
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370766));
      }

      private void barCommand3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370788));
      }

      private void barCommand4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370812));
      }

      private void barCommand5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370832));
      }

      private void barCommand6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370852));
      }

      private void barCommand7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370872));
      }

      private void barCommand8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370892));
      }

      private void barUnusedItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
      }

      private void barCommand9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        // barCommand9 to barCommand12 repeat the same two-step call with their own ids.
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370924));
      }

      private void barCommand10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370946));
      }

      private void barCommand11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370962));
      }

      private void barCommand12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
        // Whatever CommandExecute returns is discarded here, as in every command handler in this
        // file.
        application.Commands.CommandExecute(StringProtection.StringTable.Get(370976));
      }
    }
}
