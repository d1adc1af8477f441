/*
 * Gives the snapshot form a set of small static setters and getters for building its user
 * interface. Each helper takes loosely typed object arguments, casts them to the concrete
 * WinForms, DevExpress or VectorDraw type, and does exactly one property write, event subscription
 * or collection call. Getters hand back collections or property objects that are then passed into
 * other helpers, for example radio-group properties to item list, or super tooltip to item
 * collection. NoInlining keeps every helper a separate call, and a wrong argument type fails there
 * with an InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// Summary description for frmSystemSnapshot.
    /// </summary>
    public partial class frmSystemSnapshot : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Pairs with AddToolTipItem: an item's text is usually set before it is added to a
        /// SuperToolTip's collection; a null text casts to a null string without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemText(object item, object text)
        {
            ((DevExpress.Utils.ToolTipItem)item).Text = (string)text;
        }

        /// <summary>
        /// The indent is stored as given, with no range check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemLeftIndent(object item, int indent)
        {
            ((DevExpress.Utils.ToolTipItem)item).LeftIndent = indent;
        }

        /// <summary>
        /// Expects the collection returned by GetSuperToolTipItems; the item only needs to be a
        /// BaseToolTipItem, so title, separator and plain items all fit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object items, object item)
        {
            // Passes back the int result of the collection's Add unchanged.
            return ((DevExpress.Utils.ToolTipItemCollection)items).Add((DevExpress.Utils.BaseToolTipItem)item);
        }

        /// <summary>
        /// Returns the tooltip's live item collection rather than a copy, so adds made through
        /// AddToolTipItem show up on the tooltip itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object toolTip)
        {
            return ((DevExpress.Utils.SuperToolTip)toolTip).Items;
        }

        /// <summary>
        /// Attaches a filled SuperToolTip to any DevExpress BaseControl; items added after this
        /// call still belong to the same tooltip object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(object control, object toolTip)
        {
            ((DevExpress.XtraEditors.BaseControl)control).SuperTip = (DevExpress.Utils.SuperToolTip)toolTip;
        }

        /// <summary>
        /// Thin wrapper over Type.GetTypeFromHandle that resolves a runtime type handle to its Type
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Location is in the parent's client coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Takes the repository item from GetRadioGroupProperties, so reaching a RadioGroup's
        /// choices takes two calls: control to properties, properties to items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRadioGroupItems(object repositoryItem)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup)repositoryItem).Items;
        }

        /// <summary>
        /// Applies to the repository item of a CheckEdit, not to the editor control itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckEditCaption(object repositoryItem, object caption)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)repositoryItem).Caption = (string)caption;
        }

        /// <summary>
        /// On a form shown with ShowDialog, clicking a button whose DialogResult is not None sets
        /// the form's result and closes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((DevExpress.XtraEditors.BaseButton)button).DialogResult = result;
        }

        /// <summary>
        /// The controller is cast to the IStyleController interface, so any implementer is
        /// accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleController(object control, object styleController)
        {
            ((DevExpress.XtraEditors.BaseControl)control).StyleController = (DevExpress.XtraEditors.IStyleController)styleController;
        }

        /// <summary>
        /// Adds to the existing Click handlers rather than replacing them; calling it twice with
        /// the same handler makes that handler run twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAccessibleRole(object control, AccessibleRole role)
        {
            ((Control)control).AccessibleRole = role;
        }

        /// <summary>
        /// Overwrites any context menu already on the control; null removes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        /// <summary>
        /// Returns the shared Cursors.Default instance, meant to be handed to SetCursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        /// <summary>
        /// Only casts the control to VectorDrawBaseControl and stores the flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisableVdrawDxf(object drawControl, bool disable)
        {
            ((VectorDraw.Professional.Control.VectorDrawBaseControl)drawControl).DisableVdrawDxf = disable;
        }

        /// <summary>
        /// Returns the live item collection of a ToolStrip, so items are configured through the
        /// ToolStripItem helpers that follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        /// <summary>
        /// Like AddControlClick, each call adds another subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClick(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormText(object layoutItem, object text)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutItem).CustomizationFormText = (string)text;
        }

        /// <summary>
        /// Returns the group's live item collection for use with AddLayoutItemRange.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLayoutGroupItems(object group)
        {
            return ((DevExpress.XtraLayout.LayoutControlGroup)group).Items;
        }

        /// <summary>
        /// The range must be an array whose runtime type casts to BaseLayoutItem[]; through array
        /// covariance a LayoutControlItem[] passes, while a List or object[] throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLayoutItemRange(object items, object range)
        {
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)items).AddRange((DevExpress.XtraLayout.BaseLayoutItem[])range);
        }

        /// <summary>
        /// Location and size here are layout-item coordinates inside the layout control, not
        /// control coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemLocation(object layoutItem, Point location)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutItem).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemName(object layoutItem, object name)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutItem).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemSize(object layoutItem, Size size)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutItem).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemText(object layoutItem, object text)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutItem).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextVisible(object layoutItem, bool visible)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutItem).TextVisible = visible;
        }

        /// <summary>
        /// Sets the gap in pixels between an item's caption and its hosted control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextToControlDistance(object layoutItem, int distance)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutItem).TextToControlDistance = distance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextSize(object layoutItem, Size size)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutItem).TextSize = size;
        }

        /// <summary>
        /// Casts to LayoutControlItem, narrower than the BaseLayoutItem the neighbouring setters
        /// use, so passing a group or other non-control layout item throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemControl(object layoutItem, object control)
        {
            ((DevExpress.XtraLayout.LayoutControlItem)layoutItem).Control = (Control)control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemPadding(object layoutItem, DevExpress.XtraLayout.Utils.Padding padding)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutItem).Padding = padding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemMinSize(object layoutItem, Size size)
        {
            ((DevExpress.XtraLayout.BaseLayoutItem)layoutItem).MinSize = size;
        }

        /// <summary>
        /// Also needs a LayoutControlItem, like SetLayoutItemControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSizeConstraintsType(object layoutItem, DevExpress.XtraLayout.SizeConstraintsType constraints)
        {
            ((DevExpress.XtraLayout.LayoutControlItem)layoutItem).SizeConstraintsType = constraints;
        }

        /// <summary>
        /// Basis for automatic scaling: at run time the current value is compared with this one, so
        /// design dimensions 6,13 against runtime 12,26 scale the layout by two in each direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        /// <summary>
        /// Chooses whether the scaling basis is font or DPI; it should match the units given to
        /// SetAutoScaleDimensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        /// <summary>
        /// Sets the client area size, excluding borders and caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Returns the control's child collection; adding a control there gives it this parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Takes effect when the form is first shown, so it has to be set before then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        /// <summary>
        /// Load fires once, before the form is first displayed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Closes a SuspendLayout on a plain Control; true runs any pending layout at once, false
        /// only re-enables layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Ends an ISupportInitialize batch begun with BeginInit on the same component, letting it
        /// apply settings that were deferred.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// The returned RepositoryItemRadioGroup is the argument GetRadioGroupItems expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRadioGroupProperties(object radioGroup)
        {
            return ((DevExpress.XtraEditors.RadioGroup)radioGroup).Properties;
        }

        /// <summary>
        /// Same as ResumeControlLayout but typed to XtraForm, so only the form itself, not its
        /// child controls, may be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object form, bool performLayout)
        {
            ((DevExpress.XtraEditors.XtraForm)form).ResumeLayout(performLayout);
        }
    }
}
