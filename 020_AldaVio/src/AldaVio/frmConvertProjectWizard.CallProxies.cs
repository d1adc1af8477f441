/*
 * Static helpers for building the wizard form's WinForms and DevExpress controls, each taking its
 * target as a plain object and doing exactly one thing after a cast: setting a property, adding to
 * a collection, subscribing a handler, reading a property or ending initialisation. The methods
 * share no state, so nothing here imposes a call order. The getters return collections, option
 * objects and look-and-feel objects as object, and each of these fits the cast of a matching
 * helper, such as GetControls feeding AddControl. A target or argument of the wrong type fails its
 * cast with InvalidCastException before anything is changed.
 */
namespace AldaVio
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraWizard;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmConvertProjectWizard : XtraForm
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding any of these helpers into its caller, so each call
        /// keeps its own stack frame. Here the collection must be a Control.ControlCollection, such
        /// as the one GetControls returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        /// <summary>
        /// The pages argument must be a BaseWizardPage[] or a more derived page array, which passes
        /// through array covariance; an object[] holding pages fails the cast even when every
        /// element is a page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWizardPages(object collection, object pages)
        {
            ((WizardPageCollection)collection).AddRange((BaseWizardPage[])pages);
        }

        /// <summary>
        /// A docked control takes its bounds from its parent, so a location or size set through the
        /// helpers below is overridden while Dock is anything but None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Same body as SetName further down; both accept any Control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// The root must be a LayoutControlGroup, not just any layout group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutRoot(object layoutControl, object root)
        {
            ((LayoutControl)layoutControl).Root = (LayoutControlGroup)root;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// Works on any Control, whereas SetPictureTabIndex below requires a PictureBox and fails
        /// its cast for other controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeMode(object pictureBox, PictureBoxSizeMode sizeMode)
        {
            ((PictureBox)pictureBox).SizeMode = sizeMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object pictureBox, int tabIndex)
        {
            ((PictureBox)pictureBox).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object pictureBox, bool tabStop)
        {
            ((PictureBox)pictureBox).TabStop = tabStop;
        }

        /// <summary>
        /// Needs a DevExpress LabelControl; a WinForms Label fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelAutoSizeMode(object label, LabelAutoSizeMode autoSizeMode)
        {
            ((LabelControl)label).AutoSizeMode = autoSizeMode;
        }

        /// <summary>
        /// The controller must implement IStyleController, and the target must derive from the
        /// DevExpress BaseControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleController(object control, object styleController)
        {
            ((BaseControl)control).StyleController = (IStyleController)styleController;
        }

        /// <summary>
        /// The check-edit helpers take the editor's Properties object, a RepositoryItemCheckEdit,
        /// not the CheckEdit control itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckCaption(object properties, object caption)
        {
            ((RepositoryItemCheckEdit)properties).Caption = (string)caption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckStyle(object properties, CheckStyles checkStyle)
        {
            ((RepositoryItemCheckEdit)properties).CheckStyle = checkStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditTabStop(object edit, bool tabStop)
        {
            ((BaseEdit)edit).TabStop = tabStop;
        }

        /// <summary>
        /// Check edits whose properties share the same non-negative index behave as one radio
        /// group, so checking one clears the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioGroupIndex(object properties, int radioGroupIndex)
        {
            ((RepositoryItemCheckEdit)properties).RadioGroupIndex = radioGroupIndex;
        }

        /// <summary>
        /// Sets the caption used for the item in the layout customization form, which is separate
        /// from the Text that SetItemText sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormText(object item, object text)
        {
            ((BaseLayoutItem)item).CustomizationFormText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemLocation(object item, Point location)
        {
            ((BaseLayoutItem)item).Location = location;
        }

        /// <summary>
        /// Returns the group's text options as object; SetGroupTextToControlDistance casts that
        /// value back to OptionsItemTextGroup to change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsItemText(object group)
        {
            return ((LayoutGroup)group).OptionsItemText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, Size size)
        {
            ((BaseLayoutItem)item).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((BaseLayoutItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemTextSize(object item, Size textSize)
        {
            ((BaseLayoutItem)item).TextSize = textSize;
        }

        /// <summary>
        /// Unlike the other item helpers, which accept any BaseLayoutItem, this one needs a
        /// LayoutControlItem, the kind of item that can host a control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemControl(object item, object control)
        {
            ((LayoutControlItem)item).Control = (Control)control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((BaseLayoutItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemTextVisible(object item, bool textVisible)
        {
            ((BaseLayoutItem)item).TextVisible = textVisible;
        }

        /// <summary>
        /// The returned look-and-feel object is what SetUseWindowsXPTheme and
        /// SetUseDefaultLookAndFeel expect, since both cast to UserLookAndFeel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookAndFeel(object layoutControl)
        {
            return ((LayoutControl)layoutControl).LookAndFeel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseWindowsXPTheme(object lookAndFeel, bool useWindowsXPTheme)
        {
            ((UserLookAndFeel)lookAndFeel).UseWindowsXPTheme = useWindowsXPTheme;
        }

        /// <summary>
        /// A TextBox only shows these scroll bars when it is multiline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object textBox, ScrollBars scrollBars)
        {
            ((TextBox)textBox).ScrollBars = scrollBars;
        }

        /// <summary>
        /// Accepts the collection returned by GetGroupItems; the items must be a BaseLayoutItem[]
        /// or a more derived array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLayoutItems(object collection, object items)
        {
            ((BaseItemCollection)collection).AddRange((BaseLayoutItem[])items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupTextToControlDistance(object options, int distance)
        {
            ((OptionsItemTextGroup)options).TextToControlDistance = distance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemTextToControlDistance(object item, int distance)
        {
            ((BaseLayoutItem)item).TextToControlDistance = distance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool useDefaultLookAndFeel)
        {
            ((UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = useDefaultLookAndFeel;
        }

        /// <summary>
        /// Every call adds another subscription, so registering the same handler twice makes it run
        /// twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Raised by the CheckEdit control, not by its properties object, so this takes the editor
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object checkEdit, object handler)
        {
            ((CheckEdit)checkEdit).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the editor's button collection, which AddEditorButtons casts back to
        /// EditorButtonCollection before appending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object properties)
        {
            return ((RepositoryItemButtonEdit)properties).Buttons;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object collection, object buttons)
        {
            ((EditorButtonCollection)collection).AddRange((EditorButton[])buttons);
        }

        /// <summary>
        /// Looks the name up for the current UI culture, falling back through parent cultures;
        /// GetString returns null when no resource has that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object resourceManager, object name)
        {
            return ((ResourceManager)resourceManager).GetString((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupItems(object group)
        {
            return ((LayoutControlGroup)group).Items;
        }

        /// <summary>
        /// Timer here is the WinForms timer, whose interval is in milliseconds; a value below 1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerInterval(object timer, int interval)
        {
            ((Timer)timer).Interval = interval;
        }

        /// <summary>
        /// Tick is raised on the UI thread that owns the timer, and only while the timer is
        /// enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTickHandler(object timer, object handler)
        {
            ((Timer)timer).Tick += (EventHandler)handler;
        }

        /// <summary>
        /// Sets the inner area of the form; the outer window size is derived from it plus the
        /// border and caption chosen by the form's style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size clientSize)
        {
            ((Form)form).ClientSize = clientSize;
        }

        /// <summary>
        /// Returns the live child collection, so adding through AddControl changes the control at
        /// once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object form, FormBorderStyle borderStyle)
        {
            ((Form)form).FormBorderStyle = borderStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object form, bool maximizeBox)
        {
            ((Form)form).MaximizeBox = maximizeBox;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object form, bool minimizeBox)
        {
            ((Form)form).MinimizeBox = minimizeBox;
        }

        /// <summary>
        /// Same body as SetControlName; either helper accepts any Control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// StartPosition only takes effect if set before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition startPosition)
        {
            ((Form)form).StartPosition = startPosition;
        }

        /// <summary>
        /// Load is raised once, just before the form is shown for the first time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Passing true performs any pending layout immediately; false only re-enables layout and
        /// leaves it to the next layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Ends a BeginInit/EndInit batch, at which point the component applies the properties that
        /// were set during it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Like ResumeControlLayout but the target must be an XtraForm, so a plain Form fails the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object form, bool performLayout)
        {
            ((XtraForm)form).ResumeLayout(performLayout);
        }
    }
}
