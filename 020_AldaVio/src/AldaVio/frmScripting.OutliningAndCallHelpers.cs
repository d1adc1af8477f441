/*
 * Runs the scripting form's editor commands and status updates, plus a long run of one-step static
 * helpers that configure its editor, bars, images and resources. The selection handler turns the
 * comment, uncomment and cut buttons on or off from the editor's current selection. The mouse-move
 * handler turns the pointer position into a line and column caption. The outlining and refresh
 * handlers route the editor through the helpers dn, dp, ds and du. Every helper takes plain
 * objects, casts each to one concrete control, bar, collection or resource type, then reads, sets,
 * adds or subscribes exactly one member.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using QWhale.Editor;
using System.Runtime.CompilerServices;

namespace AldaVio
{
    public partial class frmScripting : XtraForm
        {
            private void CodeField_SelectionChanged(object b, EventArgs c)
            {
                // Comment and uncomment depend on the selection's Options flags, not on its
                // length, so they can stay enabled with only a caret. Cut and the text-selected
                // check need SelectionLength > 0: with a caret and nothing selected, length is 0,
                // cut is disabled and the check item shows up (not down).
                this.barBtnComment.Enabled = (((ISelection)this.syntaxEdit.Selection).Options != SelectionOptions.None);
                this.barBtnCut.Enabled = (this.syntaxEdit.Selection.SelectionLength > 0);
                this.barChkTextSelected.Down = (((ISelection)this.syntaxEdit.Selection).SelectionLength > 0);
                this.barBtnUncomment.Enabled = (((ISelection)this.syntaxEdit.Selection).Options != SelectionOptions.None);
            }
            private void barCollapseAll_ItemClick(object b, ItemClickEventArgs c)
            {
                // dn hands the editor's outlining back as an object, and dp casts it to
                // ICollapsable before collapsing, so the outlining object must implement that
                // interface or the cast throws.
                dp(dn(this.syntaxEdit));
            }
            private void barExpandAll_ItemClick(object b, ItemClickEventArgs c)
            {
                ((ICollapsable)dn(this.syntaxEdit)).FullExpand();
            }
            private void BCJFNGPABCDJEOFIOEHGEGKEOHJKHMCLONBD(object b, EventArgs c)
            {
            }
            private void CodeField_MouseMove(object b, MouseEventArgs c)
            {
                HitTestInfo hitInfo = new HitTestInfo();
                // Cursor.Position is in screen coordinates, so it is converted to editor client
                // coordinates before hit testing. The out parameter replaces the freshly built
                // HitTestInfo.
                this.syntaxEdit.HitTest(this.syntaxEdit.PointToClient(Cursor.Position), out hitInfo);
                // The caption follows the mouse pointer, not the text caret, because the values
                // come from the hit test above.
                this.barStCaretPosition.Caption = ("Line:" + hitInfo.Line + ", Col: " + hitInfo.Column);
                // Repaints the status item so the new caption appears while the mouse is still
                // moving.
                ds(this.barStCaretPosition);
            }
            private void barRefreshEditor_ItemClick(object b, ItemClickEventArgs c)
            {
                du(this.syntaxEdit);
            }
            private void HPGCMOBHKAHEDOCNIPEBIKGKIPKDHOGFDDOF(object b, ItemClickEventArgs c)
            {
            }
            /// <summary>
            /// Casts to ISupportInitialize and throws if the object does not implement it. Under
            /// that interface's contract, work that depends on several properties waits until
            /// EndInit.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
internal static void BeginInitComponent(object b)
{
((System.ComponentModel.ISupportInitialize)b).BeginInit();
}

/// <summary>
/// Helpers of the outlining and status handlers above, written from their calls: dn gives the
/// editor's outlining (collapsible regions), dp collapses them all, ds repaints a bar item after
/// its caption changed, du repaints the editor.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object dn(object b)
{
// A null editor here throws a NullReferenceException after the cast, not an InvalidCastException,
// because casting null to a reference type succeeds.
return ((SyntaxEdit)b).Outlining;
}

/// <summary>
/// FullCollapse is the counterpart of the FullExpand call made directly in the expand-all handler.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void dp(object b)
{
((ICollapsable)b).FullCollapse();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ds(object b)
{
((BarItem)b).Refresh();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void du(object b)
{
((SyntaxEdit)b).Refresh();
}

/// <summary>
/// Accepts any Control. bi below does the same thing but only accepts an XtraForm.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void bh(object b)
{
((System.Windows.Forms.Control)b).SuspendLayout();
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void bi(object b)
{
((DevExpress.XtraEditors.XtraForm)b).SuspendLayout();
}

/// <summary>
/// Returns the container item's persisted link list as an object. Its type is the LinksInfo that
/// AddLinkRange casts to.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bj(object b)
{
return ((DevExpress.XtraBars.BarLinkContainerItem)b).LinksPersistInfo;
}

/// <summary>
/// The second argument must be a LinkPersistInfo array, or an array of a type derived from it; any
/// other array type throws on the cast.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddLinkRange(object b, object c)
{
((DevExpress.XtraBars.LinksInfo)b).AddRange((DevExpress.XtraBars.LinkPersistInfo[])c);
}

/// <summary>
/// The string casts in this and the following setters let a null value through, so a null name or
/// caption is stored as null.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void dv(object b, object c)
{
((DevExpress.XtraBars.BarItem)b).Name = (string)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void dw(object b, object c)
{
((DevExpress.XtraBars.BarItem)b).Caption = (string)c;
}

/// <summary>
/// Takes the Guid as a typed value, so nothing is unboxed, unlike the object-typed setters around
/// it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCategoryGuid(object b, System.Guid c)
{
((DevExpress.XtraBars.BarItem)b).CategoryGuid = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void dx(object b, object c)
{
((DevExpress.XtraBars.BarItem)b).Description = (string)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void dy(object b, object c)
{
((DevExpress.XtraBars.BarItem)b).Hint = (string)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetImageIndex(object b, int c)
{
((DevExpress.XtraBars.BarItem)b).ImageIndex = c;
}

/// <summary>
/// Each call adds another subscription. Passing the same delegate twice makes the handler run twice
/// per click.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void dz(object b, object c)
{
((DevExpress.XtraBars.BarItem)b).ItemClick += (DevExpress.XtraBars.ItemClickEventHandler)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void fv(object b, int c)
{
((DevExpress.XtraBars.BarItem)b).Id = c;
}

/// <summary>
/// Returns a Color value. It fits SetTransparentColor's parameter type.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetMagentaColor()
{
return System.Drawing.Color.Magenta;
}

/// <summary>
/// Returns the ImageList's image collection, the type that SetImageKeyName casts to.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bk(object b)
{
return ((System.Windows.Forms.ImageList)b).Images;
}

/// <summary>
/// The index must name an image that already exists in the collection; the key becomes that image's
/// lookup name.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetImageKeyName(object b, int c, object e)
{
((System.Windows.Forms.ImageList.ImageCollection)b).SetKeyName(c, (string)e);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetButtonStyle(object b, DevExpress.XtraBars.BarButtonStyle c)
{
((DevExpress.XtraBars.BarBaseButtonItem)b).ButtonStyle = c;
}

/// <summary>
/// Sets the group number on a button-type bar item.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void fw(object b, int c)
{
((DevExpress.XtraBars.BarBaseButtonItem)b).GroupIndex = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void eb(object b, object c)
{
((DevExpress.XtraBars.BarItem)b).ItemShortcut = (DevExpress.XtraBars.BarShortcut)c;
}

/// <summary>
/// Passes back the index that the tooltip collection's Add reports for the new item.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static int ec(object b, object c)
{
return ((DevExpress.Utils.ToolTipItemCollection)b).Add((DevExpress.Utils.BaseToolTipItem)c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ed(object b, object c)
{
((DevExpress.XtraBars.BarItem)b).SuperTip = (DevExpress.Utils.SuperToolTip)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ee(object b, object c)
{
((DevExpress.Utils.ToolTipItem)b).Text = (string)c;
}

/// <summary>
/// Returns the manager's category collection as an object.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bl(object b)
{
return ((DevExpress.XtraBars.BarManager)b).Categories;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ef(object b, object c)
{
((DevExpress.XtraBars.BarManager)b).Controller = (DevExpress.XtraBars.BarAndDockingController)c;
}

/// <summary>
/// Returns the dock-control collection that eg casts to BarDockControls.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bn(object b)
{
return ((DevExpress.XtraBars.BarManager)b).DockControls;
}

/// <summary>
/// Returns the position reported by the dock-control collection's Add.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static int eg(object b, object c)
{
return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)b).Add((DevExpress.XtraBars.BarDockControl)c);
}

/// <summary>
/// The second argument must be a Control.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void eh(object b, object c)
{
((DevExpress.XtraBars.BarManager)b).Form = (System.Windows.Forms.Control)c;
}

/// <summary>
/// Returns the manager's item collection, the type that ei casts to BarItems.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bo(object b)
{
return ((DevExpress.XtraBars.BarManager)b).Items;
}

/// <summary>
/// As with AddLinkRange, the array must be a BarItem array or an array of a type derived from it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ei(object b, object c)
{
((DevExpress.XtraBars.BarItems)b).AddRange((DevExpress.XtraBars.BarItem[])c);
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ej(object b, object c)
{
((DevExpress.XtraBars.BarManager)b).MainMenu = (DevExpress.XtraBars.Bar)c;
}

/// <summary>
/// MainMenu and StatusBar are set through separate helpers, so a manager can have either one
/// without the other.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ek(object b, object c)
{
((DevExpress.XtraBars.BarManager)b).StatusBar = (DevExpress.XtraBars.Bar)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void em(object b, object c)
{
((DevExpress.XtraBars.Bar)b).BarName = (string)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBarDockStyle(object b, DevExpress.XtraBars.BarDockStyle c)
{
((DevExpress.XtraBars.Bar)b).DockStyle = c;
}

/// <summary>
/// Returns the bar's BarOptions. SetMultiLine, gt, gu and gv all cast their first argument to that
/// type.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bp(object b)
{
return ((DevExpress.XtraBars.Bar)b).OptionsBar;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetMultiLine(object b, bool c)
{
((DevExpress.XtraBars.BarOptions)b).MultiLine = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gt(object b, bool c)
{
((DevExpress.XtraBars.BarOptions)b).UseWholeRow = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void en(object b, object c)
{
((DevExpress.XtraBars.Bar)b).Text = (string)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void fx(object b, int c)
{
((DevExpress.XtraBars.BarCustomContainerItem)b).MenuBarWidth = c;
}

/// <summary>
/// Returns a resource image typed as object. eo casts it to Image before it becomes a bar item's
/// glyph.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object gh()
{
return global::AldaVio.Properties.Resources.disk;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void eo(object b, object c)
{
((DevExpress.XtraBars.BarItem)b).Glyph = (System.Drawing.Image)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object gi()
{
return global::AldaVio.Properties.Resources.disk__pencil;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object gj()
{
return global::AldaVio.Properties.Resources.arrow_turn_right;
}

/// <summary>
/// DockRow and DockCol (fz) together place a docked bar in its dock area.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void fy(object b, int c)
{
((DevExpress.XtraBars.Bar)b).DockRow = c;
}

/// <summary>
/// Bar-level counterpart of bj: returns the bar's persisted links for AddLinkRange.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bq(object b)
{
return ((DevExpress.XtraBars.Bar)b).LinksPersistInfo;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCanDockStyle(object b, DevExpress.XtraBars.BarCanDockStyle c)
{
((DevExpress.XtraBars.Bar)b).CanDockStyle = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void fz(object b, int c)
{
((DevExpress.XtraBars.Bar)b).DockCol = c;
}

/// <summary>
/// FloatLocation takes the Point as a value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetFloatLocation(object b, System.Drawing.Point c)
{
((DevExpress.XtraBars.Bar)b).FloatLocation = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gu(object b, bool c)
{
((DevExpress.XtraBars.BarOptions)b).DrawDragBorder = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gv(object b, bool c)
{
((DevExpress.XtraBars.BarOptions)b).DrawSizeGrip = c;
}

/// <summary>
/// Applies only to static items; any other bar item type fails the BarStaticItem cast.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStaticItemAutoSize(object b, DevExpress.XtraBars.BarStaticItemSize c)
{
((DevExpress.XtraBars.BarStaticItem)b).AutoSize = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStaticItemTextAlignment(object b, System.Drawing.StringAlignment c)
{
((DevExpress.XtraBars.BarStaticItem)b).TextAlignment = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ga(object b, int c)
{
((DevExpress.XtraBars.BarItem)b).Width = c;
}

/// <summary>
/// Sets the bar's Offset within its dock row.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gb(object b, int c)
{
((DevExpress.XtraBars.Bar)b).Offset = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object gk()
{
return global::AldaVio.Properties.Resources.control;
}

/// <summary>
/// Casts to ToolTipItem, so only tooltip items, not whole super tooltips, receive the indent.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gc(object b, int c)
{
((DevExpress.Utils.ToolTipItem)b).LeftIndent = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object gl()
{
return global::AldaVio.Properties.Resources.comment_add;
}

/// <summary>
/// Returns a super tooltip's item list, the type that ec adds tooltip items to.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object br(object b)
{
return ((DevExpress.Utils.SuperToolTip)b).Items;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object gm()
{
return global::AldaVio.Properties.Resources.comment_delete;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object gn()
{
return global::AldaVio.Properties.Resources.text_indent;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object go()
{
return global::AldaVio.Properties.Resources.text_indent_remove;
}

/// <summary>
/// Returns the controller's bar properties, which gw casts to BarManagerProperties.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bs(object b)
{
return ((DevExpress.XtraBars.BarAndDockingController)b).PropertiesBar;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gw(object b, bool c)
{
((DevExpress.XtraBars.BarManagerProperties)b).AllowLinkLighting = c;
}

/// <summary>
/// Static-item counterpart to the tooltip LeftIndent setter gc.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gd(object b, int c)
{
((DevExpress.XtraBars.BarStaticItem)b).RightIndent = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetPaintStyle(object b, DevExpress.XtraBars.BarItemPaintStyle c)
{
((DevExpress.XtraBars.BarItem)b).PaintStyle = c;
}

/// <summary>
/// ResourceManager.GetObject returns null when no resource has the given name. The caller then
/// receives null rather than an exception.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object ep(object b, object c)
{
return ((System.Resources.ResourceManager)b).GetObject((string)c);
}

/// <summary>
/// Expects an ImageListStreamer. The object read through ep must be of that type, or this cast
/// throws.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void eq(object b, object c)
{
((System.Windows.Forms.ImageList)b).ImageStream = (System.Windows.Forms.ImageListStreamer)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTransparentColor(object b, System.Drawing.Color c)
{
((System.Windows.Forms.ImageList)b).TransparentColor = c;
}

/// <summary>
/// SystemColors.Window follows the current system color scheme, so the value can differ between
/// machines.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color gp()
{
return System.Drawing.SystemColors.Window;
}

/// <summary>
/// Returns the editor's brace settings, the object that SetBracesOptions and gx cast to
/// IEditBraceMatching.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bt(object b)
{
return ((QWhale.Editor.SyntaxEdit)b).Braces;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBracesOptions(object b, QWhale.Editor.TextSource.BracesOptions c)
{
((QWhale.Editor.IEditBraceMatching)b).BracesOptions = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gx(object b, bool c)
{
((QWhale.Editor.IEditBraceMatching)b).UseRoundRect = c;
}

/// <summary>
/// Returns the standard text-insertion cursor, typed as object. er casts it back to Cursor.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object gq()
{
return System.Windows.Forms.Cursors.IBeam;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void er(object b, object c)
{
((System.Windows.Forms.Control)b).Cursor = (System.Windows.Forms.Cursor)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bu(object b)
{
return ((QWhale.Editor.SyntaxEdit)b).Gutter;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bv(object b)
{
return ((QWhale.Editor.SyntaxEdit)b).HyperText;
}

/// <summary>
/// The lexer must implement ILexer. gf and SetSyntaxOptions configure the concrete lexer and parser
/// types.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void es(object b, object c)
{
((QWhale.Editor.SyntaxEdit)b).Lexer = (QWhale.Syntax.Lexer.ILexer)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void hl(object b, System.Drawing.Point c)
{
((System.Windows.Forms.Control)b).Location = c;
}

/// <summary>
/// Casts to IOutlining, the same editor Outlining object that dn returns.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gy(object b, bool c)
{
((QWhale.Editor.IOutlining)b).AllowOutlining = c;
}

/// <summary>
/// bw, bx and bu each return one editor sub-object. The setters cast these sub-objects to
/// interfaces such as IEditPages and IPrinting.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bw(object b)
{
return ((QWhale.Editor.SyntaxEdit)b).Pages;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gz(object b, bool c)
{
((QWhale.Editor.IEditPages)b).Transparent = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bx(object b)
{
return ((QWhale.Editor.SyntaxEdit)b).Printing;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ha(object b, bool c)
{
((QWhale.Editor.IPrinting)b).ShowPrintOptionsDialog = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void et(object b, object c)
{
((QWhale.Editor.ScrollingButton)b).Name = (string)c;
}

/// <summary>
/// Returns the vertical scroll-button collection, the type that eu casts to IScrollingButtons.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object bz(object b)
{
return ((QWhale.Editor.IScrolling)b).VertButtons;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void eu(object b, object c)
{
((QWhale.Editor.IScrollingButtons)b).Add((QWhale.Editor.IScrollingButton)c);
}

/// <summary>
/// Returns the Selection object. SetSelectionOptions writes the Options flags that the
/// selection-changed handler reads to enable comment and uncomment.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object cb(object b)
{
return ((QWhale.Editor.SyntaxEdit)b).Selection;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetSelectionOptions(object b, QWhale.Editor.SelectionOptions c)
{
((QWhale.Editor.ISelection)b).Options = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void hb(object b, bool c)
{
((QWhale.Editor.IEditSyntaxPaint)b).DrawColumnsIndent = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ge(object b, int c)
{
((System.Windows.Forms.Control)b).TabIndex = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ev(object b, object c)
{
((System.Windows.Forms.Control)b).Text = (string)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ew(object b, object c)
{
((System.Windows.Forms.Control)b).CursorChanged += (System.EventHandler)c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void ex(object b, object c)
{
((System.Windows.Forms.Control)b).Click += (System.EventHandler)c;
}

/// <summary>
/// Casts to the concrete Lexer class rather than to ILexer, so an ILexer implementation of another
/// class fails here.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void gf(object b, int c)
{
((QWhale.Syntax.Lexer.Lexer)b).DefaultState = c;
}

[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetSyntaxOptions(object b, QWhale.Syntax.SyntaxOptions c)
{
((QWhale.Syntax.SyntaxParser)b).Options = c;
}

/// <summary>
/// ResourceManager.GetString returns null for a missing name and throws InvalidOperationException
/// if the named resource is not a string.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object ey(object b, object c)
{
return ((System.Resources.ResourceManager)b).GetString((string)c);
}

/// <summary>
/// Returns the child control collection as an object. The caller must cast it back before adding
/// controls.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object cc(object b)
{
return ((System.Windows.Forms.Control)b).Controls;
}
        }
    }
