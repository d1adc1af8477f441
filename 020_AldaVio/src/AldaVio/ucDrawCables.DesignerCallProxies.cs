/*
 * Static one-line wrappers, each acting only on the object passed in: they set a property, return
 * a property or collection, subscribe an event handler, or finish initialization and layout for
 * layout items, DevExpress editors, radio groups, list views, image lists and a VectorDraw
 * control. The class keeps no state of its own between calls, so any order of calls comes from the
 * caller. As with the wrapped members, EndInit and ResumeLayout are normally called after the
 * other setters, once a component's setup is complete.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using VectorDraw.Professional.Control;

using AldaVio.Interfaces;

namespace AldaVio
{
    public partial class ucDrawCables : DevExpress.XtraEditors.XtraUserControl, IGlobalDrawingSettingsChanged
    {
    //Static
        internal static void SetItemSize(BaseLayoutItem item, Size size)
        {
            // Size is in pixels and is set on the item as a whole, caption included.
            item.Size = size;
        }

        internal static void SetItemTextVisible(BaseLayoutItem item, bool visible)
        {
            item.TextVisible = visible;
        }

        internal static void SetItemControl(LayoutControlItem item, Control control)
        {
            item.Control = control;
        }

        internal static void SetItemName(BaseLayoutItem item, string name)
        {
            item.Name = name;
        }

        /// <summary>
        /// Sets the caption area's size, which is separate from the item's total size.
        /// </summary>
        internal static void SetItemTextSize(BaseLayoutItem item, Size size)
        {
            item.TextSize = size;
        }

        /// <summary>
        /// The distance is the pixel gap between the caption and its control.
        /// </summary>
        internal static void SetItemTextToControlDistance(BaseLayoutItem item, int distance)
        {
            item.TextToControlDistance = distance;
        }

        /// <summary>
        /// The collection comes back typed as object, so a caller must cast it before enumerating
        /// or adding to it.
        /// </summary>
        internal static object GetGroupItems(LayoutControlGroup group)
        {
            return group.Items;
        }

        internal static void SetItemText(BaseLayoutItem item, string text)
        {
            item.Text = text;
        }

        internal static void SetControlToolTip(BaseControl control, string toolTip)
        {
            control.ToolTip = toolTip;
        }

        internal static void AddClickHandler(Control control, EventHandler handler)
        {
            // Uses +=, so calling this twice with the same handler subscribes it twice and it then
            // runs twice per click.
            control.Click += handler;
        }

        internal static void SetItemAllowHotTrack(LayoutControlItem item, bool allow)
        {
            item.AllowHotTrack = allow;
        }

        internal static void SetGroupExpandButtonVisible(LayoutGroup group, bool visible)
        {
            group.ExpandButtonVisible = visible;
        }

        internal static void SetEditMask(MaskProperties mask, string editMask)
        {
            // The mask string is read according to the MaskProperties' mask type, so the same
            // string can mean different masks under different types.
            mask.EditMask = editMask;
        }

        internal static void SetRadioGroupColumns(RepositoryItemRadioGroup item, int columns)
        {
            // The columns value sets how many columns the radio buttons are laid out in.
            item.Columns = columns;
        }

        internal static void SetRadioGroupEnableFocusRect(RepositoryItemRadioGroup item, bool enable)
        {
            item.EnableFocusRect = enable;
        }

        internal static RadioGroupItemCollection GetRadioGroupItems(RepositoryItemRadioGroup item)
        {
            return item.Items;
        }

        /// <summary>
        /// Items are appended in array order, so each item's position in the array becomes its
        /// index as reported through SelectedIndex.
        /// </summary>
        internal static void AddRadioGroupItems(RadioGroupItemCollection items, RadioGroupItem[] range)
        {
            items.AddRange(range);
        }

        internal static void AddSelectedIndexChangedHandler(RadioGroup radioGroup, EventHandler handler)
        {
            // The handler fires when the selected index changes, including when code sets it, not
            // only on user clicks.
            radioGroup.SelectedIndexChanged += handler;
        }

        internal static MaskProperties GetTextEditMask(RepositoryItemTextEdit item)
        {
            return item.Mask;
        }

        internal static void AddEditValueChangedHandler(BaseEdit edit, EventHandler handler)
        {
            // The handler fires on any change of EditValue, whether typed by the user or assigned
            // in code.
            edit.EditValueChanged += handler;
        }

        internal static void SetItemMaxSize(BaseLayoutItem item, Size size)
        {
            // MaxSize and MinSize are only enforced when the item's SizeConstraintsType is Custom,
            // so this setter works together with SetItemSizeConstraintsType.
            item.MaxSize = size;
        }

        internal static void SetItemMinSize(BaseLayoutItem item, Size size)
        {
            item.MinSize = size;
        }

        /// <summary>
        /// Pass SizeConstraintsType.Custom here to make the MinSize and MaxSize set on this item
        /// take effect.
        /// </summary>
        internal static void SetItemSizeConstraintsType(LayoutControlItem item, SizeConstraintsType type)
        {
            item.SizeConstraintsType = type;
        }

        internal static void SetItemTextAlignMode(LayoutControlItem item, TextAlignModeItem mode)
        {
            item.TextAlignMode = mode;
        }

        internal static Cursor GetSizeWECursor()
        {
            // Returns the shared horizontal two-headed resize cursor from Cursors rather than
            // creating a new cursor.
            return Cursors.SizeWE;
        }

        internal static void SetListViewActivation(ListView listView, ItemActivation activation)
        {
            // The activation mode decides whether a single click, a double click or a standard
            // activation activates an item.
            listView.Activation = activation;
        }

        internal static void SetListViewGroupName(ListViewGroup group, string name)
        {
            group.Name = name;
        }

        internal static void SetListViewGroupHeader(ListViewGroup group, string header)
        {
            group.Header = header;
        }

        internal static void SetListViewHeaderStyle(ListView listView, ColumnHeaderStyle style)
        {
            listView.HeaderStyle = style;
        }

        internal static void SetListViewLabelEdit(ListView listView, bool labelEdit)
        {
            // When label editing is enabled, the user can rename items in place, which raises
            // BeforeLabelEdit and AfterLabelEdit.
            listView.LabelEdit = labelEdit;
        }

        internal static void SetListViewLargeImageList(ListView listView, ImageList imageList)
        {
            listView.LargeImageList = imageList;
        }

        /// <summary>
        /// ItemDrag is raised when the user starts dragging an item; the handler decides whether a
        /// drag-and-drop operation begins.
        /// </summary>
        internal static void AddItemDragHandler(ListView listView, ItemDragEventHandler handler)
        {
            listView.ItemDrag += handler;
        }

        internal static void SetControlSuperTip(BaseControl control, SuperToolTip superTip)
        {
            control.SuperTip = superTip;
        }

        /// <summary>
        /// Groups are appended in array order, which is also the order they are shown in.
        /// </summary>
        internal static void AddListViewGroups(ListViewGroupCollection groups, ListViewGroup[] range)
        {
            groups.AddRange(range);
        }

        internal static void SetListViewMultiSelect(ListView listView, bool multiSelect)
        {
            listView.MultiSelect = multiSelect;
        }

        internal static void SetListViewShowItemToolTips(ListView listView, bool show)
        {
            listView.ShowItemToolTips = show;
        }

        /// <summary>
        /// With true, the list view keeps the older state-image behavior of ListView.
        /// </summary>
        internal static void SetListViewUseCompatibleStateImageBehavior(ListView listView, bool use)
        {
            listView.UseCompatibleStateImageBehavior = use;
        }

        /// <summary>
        /// In the handler, e.Label is null when the user leaves the text unchanged, and setting
        /// e.CancelEdit rejects the new label.
        /// </summary>
        internal static void AddAfterLabelEditHandler(ListView listView, LabelEditEventHandler handler)
        {
            listView.AfterLabelEdit += handler;
        }

        internal static void AddMouseUpHandler(Control control, MouseEventHandler handler)
        {
            control.MouseUp += handler;
        }

        /// <summary>
        /// The handler runs before in-place editing starts and can cancel it through e.CancelEdit.
        /// </summary>
        internal static void AddBeforeLabelEditHandler(ListView listView, LabelEditEventHandler handler)
        {
            listView.BeforeLabelEdit += handler;
        }

        internal static void SetImageListColorDepth(ImageList imageList, ColorDepth depth)
        {
            imageList.ColorDepth = depth;
        }

        internal static void SetEnableAutoGripOn(VectorDrawBaseControl control, bool enable)
        {
            control.EnableAutoGripOn = enable;
        }

        internal static void SetControlAccessibleRole(Control control, AccessibleRole role)
        {
            control.AccessibleRole = role;
        }

        /// <summary>
        /// ucPropWindow's Font is assigned a string here, not a System.Drawing.Font.
        /// </summary>
        internal static void SetPropWindowFont(ucPropWindow propWindow, string font)
        {
            propWindow.Font = font;
        }

        internal static void SetItemAllowHide(BaseLayoutItem item, bool allow)
        {
            item.AllowHide = allow;
        }

        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        internal static void SetControlName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void AddLoadHandler(UserControl control, EventHandler handler)
        {
            control.Load += handler;
        }

        /// <summary>
        /// Completes an initialization begun with BeginInit, and the component applies its deferred
        /// settings at that point.
        /// </summary>
        internal static void EndInit(ISupportInitialize component)
        {
            component.EndInit();
        }

        /// <summary>
        /// Passing true runs any pending layout at once; false only re-enables layout logic without
        /// laying out now.
        /// </summary>
        internal static void ResumeControlLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        /// <summary>
        /// Performs the same ResumeLayout call as ResumeControlLayout on whichever control is
        /// passed in.
        /// </summary>
        internal static void ResumeChildLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }
    }
}
