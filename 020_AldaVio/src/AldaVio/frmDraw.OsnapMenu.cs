/*
 * Part of the drawing form that handles object-snap menus, window redraw control, dirty-state
 * reporting and file time stamps. Snap check items change the document's osnapMode bit flags and
 * then call UpdateOsnapButtons, which reads the flags back to set every check mark, so the menu
 * always reflects the document rather than the clicked item. Some toolbar items instead pass
 * command strings to the application's command router. BeginUpdate and EndUpdate are meant to be
 * called as a pair around bulk changes.
 */
using System;
using System.IO;
using System.Windows.Forms;

using DevExpress.Data;

using QWhale.Syntax;
using QWhale.Common;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraTreeList;
using DevExpress.XtraPrinting;

using AldaVio.Data;

using VectorDraw.Actions;
using VectorDraw.Generics;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;

using AldaVio.Properties;

using QWhale.Syntax.Parsers;
using CSScriptLibrary;

using AldaVio.Interfaces;



namespace AldaVio {
  public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IDrawing, IIsDirtySaveAndClose {

    /// <summary>
    /// Snap commands are named by string and handed to the shared command router, so the handlers
    /// keep no snap state of their own.
    /// </summary>
    private void itmShowOscnaps_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("Dependent[osnaps]");
    }
    private void itmOsnapApparentIntersection_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("Dependent[osnap_appint]");
    }
    private void itmOsnapPerpendicular_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("Dependent[osnap_perpendicular]");
    }
    private void itmOsnapQuadrant_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("Dependent[osnap_quadrant]");
    }
    /// <summary>
    /// Raises a flag that other parts of the form can poll once the save reply arrives.
    /// </summary>
    private void OnSaveReplyReceived(object sender, EventArgs e) {
      saveReplyReceived = true;
    }
    /// <summary>
    /// Disables itself on the first tick, so the timer fires only once per enabling.
    /// </summary>
    private void tmrCAB2_Tick(object sender, EventArgs e) {
      tmrCAB2.Enabled = false;
    }

    /// <summary>
    /// WM_SETREDRAW with 0 stops the window from painting until EndUpdate turns drawing back on.
    /// </summary>
    public void BeginUpdate() {
      SendMessage(this.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
    }

    /// <summary>
    /// Turning redraw back on does not repaint what changed meanwhile, so Invalidate(true) marks
    /// the form and all child controls for repainting.
    /// </summary>
    public void EndUpdate() {
      SendMessage(this.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
      this.Invalidate(true);
    }

    private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("");
    }

    /// <summary>
    /// The name shown for unsaved drawings is simply the window caption.
    /// </summary>
    public string DirtyObjectDisplayName { get { return this.Text; } }
    /// <summary>
    /// Read-only drawings always report clean, so they never count as unsaved, whatever the
    /// document's own flag says.
    /// </summary>
    public bool IsDirty {
      get {
        if (isReadOnly)
          return false;
        else
          return vdScrollableControl1.BaseControl.ActiveDocument.IsDirty;

      }
    }

    /// <summary>
    /// SilentSave is set before Close so the closing path can read it; for read-only drawings
    /// nothing happens and the form stays open.
    /// </summary>
    public void SaveAndClose() {
      if (!isReadOnly) {
        SilentSave = true;
        this.Close();
      }
    }
    public override string ToString() {
      return this.Text;
    }

    /// <summary>
    /// The control is refreshed after reversing so the new vertex order shows at once.
    /// </summary>
    private void itmReverseVertexes_ItemClick(object sender, ItemClickEventArgs e) {
      ReverseVertexes();
      vdScrollableControl1.Refresh();
    }
    private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("");
    }
    private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("");
    }
    private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("");
    }
    private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("");
    }
    private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e) {
    }

    /// <summary>
    /// Compares the file's UTC last-write time with a saved stamp; any exception while reading
    /// counts as changed.
    /// </summary>
    private bool IsTimeStampUnchanged(DateTime timeStamp, string filePath) {
      bool unchanged;
      try {
        FileInfo info = new FileInfo(filePath);
        DateTime lastWrite = info.LastWriteTimeUtc;
        unchanged = lastWrite.Equals(timeStamp);
      } catch {
        unchanged = false;
      }
      return unchanged;
    }

    /// <summary>
    /// If the file's time cannot be read, the current UTC time is returned instead, so callers
    /// always get a value.
    /// </summary>
    public DateTime GetTimeStamp(string filePath) {
      DateTime timeStamp;
      try {
        FileInfo info = new FileInfo(filePath);
        timeStamp = info.LastWriteTimeUtc;
      } catch {
        timeStamp = DateTime.UtcNow;
      }
      return timeStamp;
    }

    private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("");
    }
    private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e) {
      this.application.Commands.CommandRouter("");
    }
    private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e) {
      MessageBox.Show("");
    }

    private void UpdateOsnapButtons() {
      // All is checked only when all eleven low bits (2047) are set; for example osnapMode 3 gives
      // 3 & 2047 = 3, so only Endpoint (1) and Midpoint (2) are checked.
      mnuOsnapAll.Checked = ((int)drawingDocument.osnapMode & 2047) == 2047;
      mnuOsnapExtension.Checked = ((int)drawingDocument.osnapMode & 1024) == 1024;
      mnuOsnapCenter.Checked = ((int)drawingDocument.osnapMode & 4) == 4;
      mnuOsnapDisabled.Checked = ((int)drawingDocument.osnapMode & 8192) == 8192;
      mnuOsnapEndpoint.Checked = ((int)drawingDocument.osnapMode & 1) == 1;
      mnuOsnapInsertion.Checked = ((int)drawingDocument.osnapMode & 8) == 8;
      mnuOsnapNearest.Checked = ((int)drawingDocument.osnapMode & 64) == 64;
      mnuOsnapMidpoint.Checked = ((int)drawingDocument.osnapMode & 2) == 2;
      mnuOsnapTangent.Checked = ((int)drawingDocument.osnapMode & 32) == 32;
      mnuOsnapNode.Checked = ((int)drawingDocument.osnapMode & 128) == 128;
      mnuOsnapNone.Checked = ((int)drawingDocument.osnapMode & 0) == 0;
      mnuOsnapPerpendicular.Checked = ((int)drawingDocument.osnapMode & 16) == 16;
      mnuOsnapQuadrant.Checked = ((int)drawingDocument.osnapMode & 256) == 256;
      mnuOsnapIntersection.Checked = ((int)drawingDocument.osnapMode & 512) == 512;

      // None is derived from the other items: with osnapMode 3 Endpoint is checked, so None ends
      // up unchecked.
      mnuOsnapNone.Checked = !(mnuOsnapEndpoint.Checked
        | mnuOsnapMidpoint.Checked
        | mnuOsnapAll.Checked
        | mnuOsnapExtension.Checked
        | mnuOsnapCenter.Checked
        | mnuOsnapDisabled.Checked
        | mnuOsnapInsertion.Checked
        | mnuOsnapNearest.Checked
        | mnuOsnapTangent.Checked
        | mnuOsnapNode.Checked
        | mnuOsnapPerpendicular.Checked
        | mnuOsnapQuadrant.Checked
        | mnuOsnapIntersection.Checked);

      // When the disabled flag (8192) is set, every captioned link except the last is greyed out;
      // links with an empty caption are left alone.
      for (int i = 0; i < mnuOsnap.ItemLinks.Count - 1; i++) {
        BarItemLink link = mnuOsnap.ItemLinks[i];
        if (link.Item.Caption != "")
          link.Item.Enabled = !mnuOsnapDisabled.Checked;
      }
    }

    /// <summary>
    /// Unchecking None leaves the flags unchanged; only checking it clears them all to 0.
    /// </summary>
    private void itmOsnapNone_ItemClick(object sender, ItemClickEventArgs e) {
      BarCheckItem item = (BarCheckItem)e.Item;
      if (item.Checked)
        drawingDocument.osnapMode = 0;
      UpdateOsnapButtons();
    }

    /// <summary>
    /// Checking sets the END bit, unchecking XORs the same bit, and the menu is then rebuilt from
    /// the resulting flags.
    /// </summary>
    private void itmOsnapEndpoint_ItemClick(object sender, ItemClickEventArgs e) {
      BarCheckItem item = (BarCheckItem)e.Item;
      if (item.Checked)
        drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapMode.END;
      else
        drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapMode.END;
      UpdateOsnapButtons();
    }

    /// <summary>
    /// Same pattern as Endpoint, using the MID bit.
    /// </summary>
    private void itmOsnapMidpoint_ItemClick(object sender, ItemClickEventArgs e) {
      BarCheckItem item = (BarCheckItem)e.Item;
      if (item.Checked)
        drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapMode.MID;
      else
        drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapMode.MID;
      UpdateOsnapButtons();
    }

    /// <summary>
    /// Same pattern as Endpoint, using the CEN bit.
    /// </summary>
    private void itmOsnapCenter_ItemClick(object sender, ItemClickEventArgs e) {
      BarCheckItem item = (BarCheckItem)e.Item;
      if (item.Checked)
        drawingDocument.osnapMode = drawingDocument.osnapMode | OsnapMode.CEN;
      else
        drawingDocument.osnapMode = drawingDocument.osnapMode ^ OsnapMode.CEN;
      UpdateOsnapButtons();
    }
  }
}
