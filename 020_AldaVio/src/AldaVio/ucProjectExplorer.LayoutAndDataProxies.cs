/*
 * Static helpers for the project explorer control. Each takes its arguments as object, casts them
 * to a concrete WinForms, DevExpress, EntitySpaces or application type, and does a single property
 * read or write, collection call or method call. None of them holds state. Results come back as
 * object, so one helper's return can be passed straight into another: GetOptionsBar into
 * SetDisableClose, CalcHitInfoAt into GetHitNode into GetNodeTag, or GetDrawingsQuery into
 * GetDrawingPathColumn and ApplyWhere. A wrong argument type fails at the cast with
 * InvalidCastException; a null reference argument passes the cast but throws
 * NullReferenceException at the member access. Every helper is marked NoInlining, so the JIT keeps
 * each as a separate call.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace AldaVio
{
    public partial class ucProjectExplorer : DevExpress.XtraEditors.XtraUserControl
    {
        #region Layout Helpers

        /// <summary>
        /// Casts to BaseLayoutItem, so it accepts any layout item, including groups. A null text
        /// passes the string cast and is assigned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemText(object item, object text)
        {
            ((BaseLayoutItem)item).Text = (string)text;
        }

        /// <summary>
        /// Sets the size reserved for the item's caption. Like the other text helpers, it accepts
        /// any BaseLayoutItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextSize(object item, Size size)
        {
            ((BaseLayoutItem)item).TextSize = size;
        }

        /// <summary>
        /// Sets the gap between the item's caption and its control, measured in pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextToControlDistance(object item, int distance)
        {
            ((BaseLayoutItem)item).TextToControlDistance = distance;
        }

        /// <summary>
        /// Casts to LayoutControlItem, which is narrower than the BaseLayoutItem cast used by the
        /// text helpers. A layout group that those helpers accept throws InvalidCastException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemControl(object item, object control)
        {
            ((LayoutControlItem)item).Control = (Control)control;
        }

        #endregion

        #region Bar Helpers

        /// <summary>
        /// Needs a real Bar[] as barArray. An object[] holding Bar instances is a different array
        /// type, so the cast fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBars(object bars, object barArray)
        {
            ((Bars)bars).AddRange((Bar[])barArray);
        }

        /// <summary>
        /// Pairs with GetDockControls, whose return is the BarDockControls collection this helper
        /// casts. Returns the index produced by the collection's Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddDockControl(object dockControls, object dockControl)
        {
            return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)dockControls).Add((BarDockControl)dockControl);
        }

        /// <summary>
        /// Hands back the manager's dock control collection untouched, for use with AddDockControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDockControls(object barManager)
        {
            return ((BarManager)barManager).DockControls;
        }

        /// <summary>
        /// Assigns images without a cast because the property is typed as object, so no type check
        /// happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarManagerImages(object barManager, object images)
        {
            ((BarManager)barManager).Images = images;
        }

        /// <summary>
        /// Returns the manager's item collection as object, leaving it to the caller to cast it
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarManagerItems(object barManager)
        {
            return ((BarManager)barManager).Items;
        }

        /// <summary>
        /// Writes MaxItemId directly. Nothing here compares it with ids assigned through SetItemId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxItemId(object barManager, int maxItemId)
        {
            ((BarManager)barManager).MaxItemId = maxItemId;
        }

        /// <summary>
        /// Sets the bar's BarName. This is a separate property from the caption set by SetBarText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarName(object bar, object name)
        {
            ((Bar)bar).BarName = (string)name;
        }

        /// <summary>
        /// DockCol and DockRow together place the bar within its dock site. This helper sets the
        /// column; the next one sets the row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockCol(object bar, int dockCol)
        {
            ((Bar)bar).DockCol = dockCol;
        }

        /// <summary>
        /// Sets the row half of the bar's dock position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockRow(object bar, int dockRow)
        {
            ((Bar)bar).DockRow = dockRow;
        }

        /// <summary>
        /// Chooses the edge or floating state the bar docks to. BarDockStyle is passed typed, so no
        /// cast is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockStyle(object bar, BarDockStyle dockStyle)
        {
            ((Bar)bar).DockStyle = dockStyle;
        }

        /// <summary>
        /// Returns the bar's LinksPersistInfo, which is the LinksInfo instance that
        /// AddLinksPersistInfo casts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLinksPersistInfo(object bar)
        {
            return ((Bar)bar).LinksPersistInfo;
        }

        /// <summary>
        /// Needs an actual LinkPersistInfo[] array. The collection's AddRange appends the entries
        /// in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinksPersistInfo(object linksInfo, object persistInfos)
        {
            ((LinksInfo)linksInfo).AddRange((LinkPersistInfo[])persistInfos);
        }

        /// <summary>
        /// Returns the bar's BarOptions. SetDisableClose, SetDisableCustomization and
        /// SetDrawDragBorder all cast to that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsBar(object bar)
        {
            return ((Bar)bar).OptionsBar;
        }

        /// <summary>
        /// Sets DisableClose on the BarOptions obtained from GetOptionsBar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisableClose(object options, bool value)
        {
            ((BarOptions)options).DisableClose = value;
        }

        /// <summary>
        /// Sets DisableCustomization on the same BarOptions object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisableCustomization(object options, bool value)
        {
            ((BarOptions)options).DisableCustomization = value;
        }

        /// <summary>
        /// Sets DrawDragBorder on the same BarOptions object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawDragBorder(object options, bool value)
        {
            ((BarOptions)options).DrawDragBorder = value;
        }

        /// <summary>
        /// Sets the bar's Text, which differs from the BarName set by SetBarName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarText(object bar, object text)
        {
            ((Bar)bar).Text = (string)text;
        }

        /// <summary>
        /// Casts to BarItem, so this works for any bar item kind. Caption and Name (next helper)
        /// are separate properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemCaption(object item, object caption)
        {
            ((BarItem)item).Caption = (string)caption;
        }

        /// <summary>
        /// Sets the component name of the bar item, not its visible caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((BarItem)item).Name = (string)name;
        }

        /// <summary>
        /// Sets the item's Id, stored as given with no check for uniqueness.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemId(object item, int id)
        {
            ((BarItem)item).Id = id;
        }

        /// <summary>
        /// Sets the left indent of a plain ToolTipItem. Other BaseToolTipItem kinds fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipLeftIndent(object toolTipItem, int indent)
        {
            ((DevExpress.Utils.ToolTipItem)toolTipItem).LeftIndent = indent;
        }

        /// <summary>
        /// Sets the body text of a ToolTipItem. It is the same cast as the indent helper above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object toolTipItem, object text)
        {
            ((DevExpress.Utils.ToolTipItem)toolTipItem).Text = (string)text;
        }

        /// <summary>
        /// Attaches a SuperToolTip to the item. A null superTip passes the cast and is assigned as
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSuperTip(object item, object superTip)
        {
            ((BarItem)item).SuperTip = (DevExpress.Utils.SuperToolTip)superTip;
        }

        /// <summary>
        /// The index refers to an image in the image list that the bar manager holds, assigned
        /// through SetBarManagerImages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImageIndex(object item, int imageIndex)
        {
            ((BarItem)item).ImageIndex = imageIndex;
        }

        /// <summary>
        /// Takes the collection returned by GetSuperTipItems. Accepts any BaseToolTipItem and
        /// returns the index from Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object items, object toolTipItem)
        {
            // The index returned here is the position the collection's Add reports for the new
            // item.
            return ((DevExpress.Utils.ToolTipItemCollection)items).Add((DevExpress.Utils.BaseToolTipItem)toolTipItem);
        }

        /// <summary>
        /// Subscribes with +=, so calling this twice with the same handler makes it run twice on
        /// each click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((BarItem)item).ItemClick += (ItemClickEventHandler)handler;
        }

        /// <summary>
        /// Returns the super tip's item collection, ready for AddToolTipItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuperTipItems(object superTip)
        {
            return ((DevExpress.Utils.SuperToolTip)superTip).Items;
        }

        /// <summary>
        /// Sets the item's Glyph image directly, unlike SetItemImageIndex, which points into the
        /// manager's image list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemGlyph(object item, object glyph)
        {
            ((BarItem)item).Glyph = (Image)glyph;
        }

        #endregion

        #region Control Helpers

        /// <summary>
        /// Sets the dialog's initial file name. Casting to FileDialog covers both open and save
        /// dialogs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFileName(object dialog, object fileName)
        {
            ((FileDialog)dialog).FileName = (string)fileName;
        }

        /// <summary>
        /// Used together with SetAutoScaleMode. The dimensions only take effect for scaling in the
        /// mode that matches them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        /// <summary>
        /// Sets how the container scales its children. It pairs with the dimensions set above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        /// <summary>
        /// Returns the control's child Controls collection, cast back to object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Sets the control's width and height in one call, without moving its location.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// Finishes an initialization begun with BeginInit on the same component. Calling it
        /// without a matching BeginInit depends on the component's own handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallEndInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Pairs with an earlier SuspendLayout. Passing true makes any pending layout run at once;
        /// false defers it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallResumeLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Delegate.Combine returns the other argument when one is null. Combining with null
        /// therefore just returns the non-null delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object first, object second)
        {
            // If both delegates are non-null, they must be of the same delegate type, or Combine
            // throws ArgumentException.
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        /// <summary>
        /// Removes the last occurrence of value's invocation list from source. It returns source
        /// unchanged when value is not found, and null when nothing remains.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate(object source, object value)
        {
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        /// <summary>
        /// Subscribes with +=. Repeated calls stack the handler, so it runs once per subscription
        /// on every mouse down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDownHandler(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the control's UI thread and blocks until it returns.
        /// The delegate's return value comes back as object, null for a void delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOnControl(object control, object method)
        {
            return ((Control)control).Invoke((Delegate)method);
        }

        /// <summary>
        /// Application.DoEvents pumps queued window messages, so event handlers can re-enter while
        /// the caller is still running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Show makes the control visible, the same as setting Visible to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// EditValue takes object, so the value is assigned without any cast or type check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object edit, object value)
        {
            ((DevExpress.XtraEditors.BaseEdit)edit).EditValue = value;
        }

        /// <summary>
        /// Returns the form's MDI child array, which is empty when there are no children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMdiChildren(object form)
        {
            return ((Form)form).MdiChildren;
        }

        /// <summary>
        /// Shows a DevExpress message box owned by the given window. Returns which button closed
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object owner, object text)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((IWin32Window)owner, (string)text);
        }

        /// <summary>
        /// Close raises the form's closing events, and a handler there can cancel it, so the form
        /// may stay open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        #endregion

        #region Tree Helpers

        /// <summary>
        /// Reads a column by position from a TreeList column collection passed in as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object columns, int index)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumnCollection)columns)[index];
        }

        /// <summary>
        /// Expands every node at every level of the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExpandAllNodes(object treeList)
        {
            ((TreeList)treeList).ExpandAll();
        }

        /// <summary>
        /// Passes the form to the application's translation routine unchanged, without casting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TranslateForm(object form)
        {
            AldaVio.Translation.xlate.xLateForm(form);
        }

        /// <summary>
        /// Returns only the vertical coordinate of the mouse event. Callers that need a point must
        /// supply X separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseY(object mouseEventArgs)
        {
            return ((MouseEventArgs)mouseEventArgs).Y;
        }

        /// <summary>
        /// CalcHitInfo expects a point in the tree list's own client coordinates. The result feeds
        /// GetHitNode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CalcHitInfoAt(object treeList, Point point)
        {
            return ((TreeList)treeList).CalcHitInfo(point);
        }

        /// <summary>
        /// Returns the node under the hit point. If the hit info holds no node, passing this result
        /// on to GetNodeTag fails at its member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHitNode(object hitInfo)
        {
            return ((TreeListHitInfo)hitInfo).Node;
        }

        /// <summary>
        /// Returns whatever object was stored in the node's Tag, for example by SetNodeTag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object node)
        {
            return ((TreeListNode)node).Tag;
        }

        /// <summary>
        /// Sets Consumed on the click event args. The same args object is what InvokeNodeClick
        /// passes to its handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConsumed(object eventArgs, bool consumed)
        {
            ((AldaVio.Delegates.WCProjectExplorerNodeClickEventArgs)eventArgs).Consumed = consumed;
        }

        /// <summary>
        /// Calls the node click delegate directly; a null handler throws NullReferenceException.
        /// When the delegate is multicast, each subscriber sees the same args, including its
        /// Consumed flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeNodeClick(object handler, object sender, object eventArgs)
        {
            ((AldaVio.Delegates.WCProjectExplorerNodeClickDelegate)handler).Invoke(sender, (AldaVio.Delegates.WCProjectExplorerNodeClickEventArgs)eventArgs);
        }

        /// <summary>
        /// Same pattern as InvokeNodeClick, but for the node query delegate and its query object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeNodeQuery(object handler, object sender, object nodeQuery)
        {
            ((AldaVio.Delegates.QueryProjectExplorerNodesDelegate)handler).Invoke(sender, (AldaVio.Delegates.QueryProjectExplorerNodes)nodeQuery);
        }

        /// <summary>
        /// Returns the node's direct children, not all descendants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildNodes(object node)
        {
            return ((TreeListNode)node).Nodes;
        }

        /// <summary>
        /// Reads HasChildren, which reports whether the node has direct children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasChildNodes(object node)
        {
            return ((TreeListNode)node).HasChildren;
        }

        /// <summary>
        /// Returns false once the enumerator is past the last element. After that its Current
        /// should not be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Removing at an index shifts every later node down by one. A caller removing several
        /// nodes must walk backwards or re-read indices.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveNodeAt(object nodes, int index)
        {
            ((TreeListNodes)nodes).RemoveAt(index);
        }

        /// <summary>
        /// Appends under the given parent and returns the new node. GetNodeId can turn that node
        /// into the int parent id that AppendNodeWithImages needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendChildNode(object treeList, object nodeData, object parentNode)
        {
            return ((TreeList)treeList).AppendNode(nodeData, (TreeListNode)parentNode);
        }

        /// <summary>
        /// Returns the node's Id, in the form AppendNodeWithImages expects for its parent id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeId(object node)
        {
            return ((TreeListNode)node).Id;
        }

        /// <summary>
        /// Identifies the parent by Id rather than by node. It also sets the normal, selected and
        /// state image indices in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendNodeWithImages(object treeList, object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            return ((TreeList)treeList).AppendNode(nodeData, parentNodeId, imageIndex, selectImageIndex, stateImageIndex);
        }

        /// <summary>
        /// Passes the key to the application's translation lookup and returns its result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Translate(object key)
        {
            return AldaVio.Translation.xlate.TR((string)key);
        }

        /// <summary>
        /// Stores any object in the node's Tag without a cast; GetNodeTag reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object node, object tag)
        {
            ((TreeListNode)node).Tag = tag;
        }

        /// <summary>
        /// Returns only the tree's top-level nodes. Children are reached through GetChildNodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodes(object treeList)
        {
            return ((TreeList)treeList).Nodes;
        }

        /// <summary>
        /// Returns the node's position in the given collection, or -1 when it is not in that
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfNode(object nodes, object node)
        {
            return ((TreeListNodes)nodes).IndexOf((TreeListNode)node);
        }

        /// <summary>
        /// Clears every node in the given collection, and with them their descendants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearNodes(object nodes)
        {
            ((TreeListNodes)nodes).Clear();
        }

        /// <summary>
        /// Calls ExpandAll on the node, so it expands the node and all its descendants, not just
        /// one level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExpandNode(object node)
        {
            ((TreeListNode)node).ExpandAll();
        }

        /// <summary>
        /// Hides or shows a single node in the tree view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeVisible(object node, bool visible)
        {
            ((TreeListNode)node).Visible = visible;
        }

        #endregion

        #region String And File Helpers

        /// <summary>
        /// Splits on any of the given characters, with no empty entries removed. For example,
        /// "a,,b" split on ',' gives "a", "", "b". A null or empty separator array splits on
        /// whitespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Returns the text from startIndex to its end. For example, "abc" from 1 gives "bc", and
        /// from 3 gives "". A start index past the length throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        /// <summary>
        /// Passes the file name to the application's support path lookup and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSupportPath(object fileName)
        {
            return AldaVio.CommonPaths.Paths.GetSupportPath((string)fileName);
        }

        /// <summary>
        /// Returns the immediate subdirectories only, not a recursive listing. A missing directory
        /// throws DirectoryNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubDirectories(object directory)
        {
            return ((System.IO.DirectoryInfo)directory).GetDirectories();
        }

        /// <summary>
        /// ToLower uses the current culture, so the result can differ between machines with
        /// different culture settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Casts to FileSystemInfo, so it works for both files and directories returned by the
        /// other helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullName(object fileSystemInfo)
        {
            return ((System.IO.FileSystemInfo)fileSystemInfo).FullName;
        }

        /// <summary>
        /// Lists only the top level of the directory. A pattern with a three-letter extension also
        /// matches longer extensions, so "*.abc" matches "x.abcd"; EndsWithString can filter those
        /// out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilesMatching(object directory, object searchPattern)
        {
            return ((System.IO.DirectoryInfo)directory).GetFiles((string)searchPattern);
        }

        /// <summary>
        /// EndsWith(string) compares using the current culture and is case-sensitive. For example,
        /// "A.TXT" does not end with ".txt".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithString(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        /// <summary>
        /// Passes the path to the application's UNC conversion and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUncPath(object path)
        {
            return Pathing.GetUNCPath((string)path);
        }

        /// <summary>
        /// Uses string inequality, an ordinal comparison that is case-sensitive. Null differs from
        /// "" but equals null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsDiffer(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// Path.Combine returns the second path alone when it is rooted. For example, combining
        /// "C:\a" with "\b" gives "\b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePaths(object first, object second)
        {
            return System.IO.Path.Combine((string)first, (string)second);
        }

        /// <summary>
        /// Process.Start returns null when no new process is started, for example when an existing
        /// process handles a document.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName)
        {
            return System.Diagnostics.Process.Start((string)fileName);
        }

        /// <summary>
        /// The argument is typed object, so it binds to the single-argument Format overload. An
        /// array passed in fills {0} alone and is not spread across {0}, {1}, and so on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object argument)
        {
            return string.Format((string)format, argument);
        }

        #endregion

        #region Command Helpers

        /// <summary>
        /// Returns the command's argument array as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommandArgs(object commandInfo)
        {
            return ((CommandInfo)commandInfo).Args;
        }

        /// <summary>
        /// Array covariance lets a string[] pass the object[] cast. An int[] or other value-type
        /// array throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCommandArgs(object commandInfo, object args)
        {
            ((CommandInfo)commandInfo).Args = (object[])args;
        }

        /// <summary>
        /// Sets the method name on the command info, which RouteCommand receives afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMethodName(object commandInfo, object methodName)
        {
            ((CommandInfo)commandInfo).MethodName = (string)methodName;
        }

        /// <summary>
        /// Stores any extra object on the command info without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExtraInfo(object commandInfo, object extraInfo)
        {
            ((CommandInfo)commandInfo).ExtraInfo = extraInfo;
        }

        /// <summary>
        /// Returns the workspace's Commands object, which RouteCommand, RouteCommandByName and
        /// GetCommandInfo all cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommands(object workspace)
        {
            return ((Workspace)workspace).Commands;
        }

        /// <summary>
        /// Routes a prepared CommandInfo and returns the router's bool result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RouteCommand(object commands, object commandInfo)
        {
            return ((Commands)commands).CommandRouter((CommandInfo)commandInfo);
        }

        /// <summary>
        /// Uses the string overload of CommandRouter. The command text goes in unparsed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RouteCommandByName(object commands, object command)
        {
            return ((Commands)commands).CommandRouter((string)command);
        }

        /// <summary>
        /// Looks up a command by name or shortcut. The returned object can be changed with
        /// SetCommandArgs and the other setters before it is routed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommandInfo(object commands, object nameOrShortCut)
        {
            return ((Commands)commands).GetCommandInfoByNameOrShortCut((string)nameOrShortCut);
        }

        /// <summary>
        /// Returns the main form's command line control, which AppendHistory casts to
        /// ucCommandLine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommandLine(object mainForm)
        {
            return ((frmMain)mainForm).TheCommandLine;
        }

        /// <summary>
        /// Adds the text to the command line's history through its AppendHistory method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendHistory(object commandLine, object text)
        {
            ((ucCommandLine)commandLine).AppendHistory((string)text);
        }

        #endregion

        #region Data Helpers

        /// <summary>
        /// Reads DrawingPath from a drawing entity. The next several helpers read other fields of
        /// that same entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingPath(object drawing)
        {
            return ((AldaVio.ProjectFile.DAL.esDrawings)drawing).DrawingPath;
        }

        /// <summary>
        /// Returns the data access object's drawings collection, which GetDrawingsQuery and
        /// ResetDrawingsQuery cast to DrawingsCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingsCollection(object dataAccess)
        {
            return ((DataAccess)dataAccess).DrawingsCollection;
        }

        /// <summary>
        /// Returns the workspace's DataAccess, the starting point for the drawing, related project
        /// and project info collections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataAccess(object workspace)
        {
            return ((Workspace)workspace).DataAccess;
        }

        /// <summary>
        /// Returns the collection's query object, which GetDrawingPathColumn casts to
        /// esDrawingsQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingsQuery(object drawings)
        {
            return ((AldaVio.ProjectFile.DAL.DrawingsCollection)drawings).Query;
        }

        /// <summary>
        /// Returns the DrawingPath column of the query, usable as a condition in the items passed
        /// to ApplyWhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingPathColumn(object query)
        {
            return ((AldaVio.ProjectFile.DAL.esDrawingsQuery)query).DrawingPath;
        }

        /// <summary>
        /// Reads DrawingName from a drawing entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingName(object drawing)
        {
            return ((AldaVio.ProjectFile.DAL.esDrawings)drawing).DrawingName;
        }

        /// <summary>
        /// Reads CheckedOutBy from a drawing entity, returned as object with no conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckedOutBy(object drawing)
        {
            return ((AldaVio.ProjectFile.DAL.esDrawings)drawing).CheckedOutBy;
        }

        /// <summary>
        /// Reads DrawingShort from a drawing entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingShort(object drawing)
        {
            return ((AldaVio.ProjectFile.DAL.esDrawings)drawing).DrawingShort;
        }

        /// <summary>
        /// Reads CurrentRevision from a drawing entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRevision(object drawing)
        {
            return ((AldaVio.ProjectFile.DAL.esDrawings)drawing).CurrentRevision;
        }

        /// <summary>
        /// Returns the collection's es member as object. SetConnectionName casts its argument to
        /// esConnection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntityCollectionEs(object collection)
        {
            return ((EntitySpaces.Core.esEntityCollection)collection).es;
        }

        /// <summary>
        /// Sets the connection's Name property to the given string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnectionName(object connection, object name)
        {
            ((EntitySpaces.Interfaces.esConnection)connection).Name = (string)name;
        }

        /// <summary>
        /// Resets the collection's query before a new one is built through GetDrawingsQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetDrawingsQuery(object drawings)
        {
            ((AldaVio.ProjectFile.DAL.DrawingsCollection)drawings).QueryReset();
        }

        /// <summary>
        /// Needs an actual object[] array, so a typed array of a value type fails the cast. Returns
        /// Where's result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ApplyWhere(object query, object items)
        {
            return ((EntitySpaces.Interfaces.esDynamicQuery)query).Where((object[])items);
        }

        /// <summary>
        /// Loads the query's results and returns Load's bool result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoadQuery(object query)
        {
            return ((EntitySpaces.Interfaces.esDynamicQuery)query).Load();
        }

        /// <summary>
        /// Reads a drawing by position from the drawings collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingAt(object drawings, int index)
        {
            return ((AldaVio.ProjectFile.DAL.esDrawingsCollection)drawings)[index];
        }

        /// <summary>
        /// Loads every entity of the collection and returns LoadAll's bool result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoadAllEntities(object collection)
        {
            return ((EntitySpaces.Core.esEntityCollection)collection).LoadAll();
        }

        /// <summary>
        /// Calls EmitNeedsRefresh on the data access object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EmitNeedsRefresh(object dataAccess)
        {
            ((DataAccess)dataAccess).EmitNeedsRefresh();
        }

        /// <summary>
        /// Returns the data access object's related projects collection. GetEntityCount can count
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRelatedProjects(object dataAccess)
        {
            return ((DataAccess)dataAccess).RelatedProjectsCollection;
        }

        /// <summary>
        /// Returns the number of entities currently held in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEntityCount(object collection)
        {
            return ((EntitySpaces.Core.esEntityCollection)collection).Count;
        }

        /// <summary>
        /// Returns the data access object's project info collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectInfoCollection(object dataAccess)
        {
            return ((DataAccess)dataAccess).ProjectInfoCollection;
        }

        #endregion

        #region Project Helpers

        /// <summary>
        /// Returns the workspace's current project location. The locator helpers that follow cast
        /// it to ProjectLocatorFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentProjectLocation(object workspace)
        {
            return ((Workspace)workspace).CurrentProjectLocation;
        }

        /// <summary>
        /// The next four helpers read fields of the same ProjectLocatorFile; this one reads
        /// ProjectPath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectPath(object locator)
        {
            return ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)locator).ProjectPath;
        }

        /// <summary>
        /// Reads ProjectName from the locator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectName(object locator)
        {
            return ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)locator).ProjectName;
        }

        /// <summary>
        /// Reads the locator's FileName; the next helper reads its FullName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectFileName(object locator)
        {
            return ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)locator).FileName;
        }

        /// <summary>
        /// Reads the locator's FullName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectFullName(object locator)
        {
            return ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)locator).FullName;
        }

        /// <summary>
        /// Returns the workspace's main form. The frmMain helpers below (GetCommandLine,
        /// SetDrawingCheckedOutBy, GetMainFormConnection) cast to that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainForm(object workspace)
        {
            return ((Workspace)workspace).MainForm;
        }

        /// <summary>
        /// Passes the project path and workspace to the project file operation that scans for and
        /// adds drawings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ScanForAndAddDrawings(object projectPath, object workspace)
        {
            AldaVio.ProjectFileFunctions.ProjectFileOperations.ScanforAndAddDrawings((string)projectPath, (Workspace)workspace);
        }

        /// <summary>
        /// Passes the workspace to the project file operation that removes missing drawings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveMissingDrawings(object workspace)
        {
            AldaVio.ProjectFileFunctions.ProjectFileOperations.RemoveMissingDrawings((Workspace)workspace);
        }

        /// <summary>
        /// Passes the drawing name and user string on to the main form's SetDrawingCheckedOutBy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawingCheckedOutBy(object mainForm, object drawingName, object user)
        {
            ((frmMain)mainForm).SetDrawingCheckedOutBy((string)drawingName, (string)user);
        }

        /// <summary>
        /// Returns the result of the main form's GetMRUItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainFormConnection(object mainForm)
        {
            return ((frmMain)mainForm).GetMRUItems();
        }

        /// <summary>
        /// Calls the workspace's OnProjectClosed with the given args, which must be a
        /// WCProjectChangingEventArgs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseProjectClosed(object workspace, object eventArgs)
        {
            ((Workspace)workspace).OnProjectClosed((AldaVio.Delegates.WCProjectChangingEventArgs)eventArgs);
        }

        #endregion
    }
}
