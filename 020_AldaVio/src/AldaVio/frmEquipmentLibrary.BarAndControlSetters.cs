/*
 * Static helpers that each perform exactly one member access on a DevExpress, WinForms,
 * ResourceManager or VectorDraw object that arrives typed as plain object. Each helper casts its
 * target to the concrete type and then sets a property, subscribes an event handler, appends an
 * array of children, or reads and returns a sub-object. The getters return object, so what one
 * getter returns can be handed straight to another helper; for example, the result of
 * GetOptionsBar goes into SetDisableCustomization, or GetRowAppearance feeds GetTextOptions and
 * then SetHAlignment. None of the helpers keep state, and a wrong runtime type surfaces as an
 * InvalidCastException inside the helper.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Drawing;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using System.ComponentModel;
using System.Resources;

using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views;
using System.Data.SqlTypes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using AldaVio.Interfaces;
using VectorDraw.Generics;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Actions;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Every helper carries NoInlining, so the JIT keeps each one as its own call frame instead
        /// of folding its body into the caller. MaxItemId is set on the BarManager here, while
        /// SetItemId sets each item's Id separately; neither helper compares the two values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaxItemId(object b, int c) => ((DevExpress.XtraBars.BarManager)b).MaxItemId = c;
        /// <summary>
        /// The (string) cast lets null through as a null name, but any other non-string value
        /// throws InvalidCastException. Because b is cast before c and the setter runs last, a
        /// failed cast leaves the bar unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarName(object b, object c) => ((DevExpress.XtraBars.Bar)b).BarName = (string)c;
        /// <summary>
        /// DockCol and DockRow are plain ints passed straight through with no range check. Together
        /// with SetDockRow they give the bar's column and row inside its dock site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockCol(object b, int c) => ((DevExpress.XtraBars.Bar)b).DockCol = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockRow(object b, int c) => ((DevExpress.XtraBars.Bar)b).DockRow = c;
        /// <summary>
        /// Sets where the bar is docked right now, while SetBarCanDockStyle further down sets which
        /// dock positions are allowed. These are separate properties, and nothing here keeps them
        /// consistent with each other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarDockStyle(object b, DevExpress.XtraBars.BarDockStyle c) => ((DevExpress.XtraBars.Bar)b).DockStyle = c;
        /// <summary>
        /// Returns the bar's link list as object so it can be passed to AddLinksPersistInfoRange,
        /// which casts it back to LinksInfo before appending.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBarLinksPersistInfo(object b) => ((DevExpress.XtraBars.Bar)b).LinksPersistInfo;
        /// <summary>
        /// Returns the BarOptions object so SetDisableCustomization, SetUseWholeRow and
        /// SetAllowQuickCustomization can change it in place. Each of those three casts its target
        /// to BarOptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsBar(object b) => ((DevExpress.XtraBars.Bar)b).OptionsBar;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDisableCustomization(object b, bool c) => ((DevExpress.XtraBars.BarOptions)b).DisableCustomization = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseWholeRow(object b, bool c) => ((DevExpress.XtraBars.BarOptions)b).UseWholeRow = c;
        /// <summary>
        /// Any BarItem subtype is accepted, because the cast is to the base class BarItem rather
        /// than to a specific item kind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemCaption(object b, object c) => ((DevExpress.XtraBars.BarItem)b).Caption = (string)c;
        /// <summary>
        /// Only the Id is written. No uniqueness check is made against other items or against the
        /// manager's MaxItemId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemId(object b, int c) => ((DevExpress.XtraBars.BarItem)b).Id = c;
        /// <summary>
        /// Reads the link list of a container item rather than a bar. Its result is also a
        /// LinksInfo, so AddLinksPersistInfoRange accepts what both this getter and
        /// GetBarLinksPersistInfo return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetContainerLinksPersistInfo(object b) => ((DevExpress.XtraBars.BarLinkContainerItem)b).LinksPersistInfo;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemName(object b, object c) => ((DevExpress.XtraBars.BarItem)b).Name = (string)c;
        /// <summary>
        /// The index refers to an image list held elsewhere. The value is stored without any bounds
        /// check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemImageIndex(object b, int c) => ((DevExpress.XtraBars.BarItem)b).ImageIndex = c;
        /// <summary>
        /// The c argument must be a BarShortcut instance or null. Any other object, including a raw
        /// Keys value, fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemShortcut(object b, object c) => ((DevExpress.XtraBars.BarItem)b).ItemShortcut = (DevExpress.XtraBars.BarShortcut)c;
        /// <summary>
        /// Uses += so earlier handlers stay attached, and calling this twice with the same delegate
        /// makes it run twice per click. A null delegate leaves the event unchanged, but a delegate
        /// of another type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemClick(object b, object c) => ((DevExpress.XtraBars.BarItem)b).ItemClick += (DevExpress.XtraBars.ItemClickEventHandler)c;
        /// <summary>
        /// The cast relies on array covariance, so an array whose element type derives from
        /// LinkPersistInfo also passes. An array of unrelated elements fails before anything is
        /// appended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLinksPersistInfoRange(object b, object c) => ((DevExpress.XtraBars.LinksInfo)b).AddRange((DevExpress.XtraBars.LinkPersistInfo[])c);
        /// <summary>
        /// Sets only the text shown for the shortcut, independently of the BarShortcut set by
        /// SetItemShortcut.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShortcutKeyDisplayString(object b, object c) => ((DevExpress.XtraBars.BarItem)b).ShortcutKeyDisplayString = (string)c;
        /// <summary>
        /// Sets which dock positions the bar may take. This is a flags-style enum that is distinct
        /// from the current DockStyle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarCanDockStyle(object b, DevExpress.XtraBars.BarCanDockStyle c) => ((DevExpress.XtraBars.Bar)b).CanDockStyle = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowQuickCustomization(object b, bool c) => ((DevExpress.XtraBars.BarOptions)b).AllowQuickCustomization = c;
        /// <summary>
        /// Sets the bar's Text, which is a different property from the BarName set by SetBarName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarText(object b, object c) => ((DevExpress.XtraBars.Bar)b).Text = (string)c;
        /// <summary>
        /// Controls how a static item sizes itself. This works together with SetItemWidth, which
        /// sets an explicit Width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStaticItemAutoSize(object b, DevExpress.XtraBars.BarStaticItemSize c) => ((DevExpress.XtraBars.BarStaticItem)b).AutoSize = c;
        /// <summary>
        /// Uses the System.Drawing StringAlignment values Near, Center and Far for the item's text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStaticItemTextAlignment(object b, System.Drawing.StringAlignment c) => ((DevExpress.XtraBars.BarStaticItem)b).TextAlignment = c;
        /// <summary>
        /// Width is set through the BarItem base class, so it applies to any item kind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemWidth(object b, int c) => ((DevExpress.XtraBars.BarItem)b).Width = c;
        /// <summary>
        /// ResourceManager.GetObject returns null when the name is missing, so callers receive null
        /// rather than an exception in that case. The result is untyped, and the caller must cast
        /// it to the image, string or other resource type it expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object b, object c) => ((System.Resources.ResourceManager)b).GetObject((string)c);
        /// <summary>
        /// Works on any WinForms Control, so the same helper serves editors, grids and drawing
        /// controls alike.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object b, bool c) => ((System.Windows.Forms.Control)b).AllowDrop = c;
        /// <summary>
        /// The cast targets VectorDrawBaseControl, so this helper and SetEnableAutoGripOn both
        /// accept any control derived from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDisableVdrawDxf(object b, bool c) => ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).DisableVdrawDxf = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnableAutoGripOn(object b, bool c) => ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).EnableAutoGripOn = c;
        /// <summary>
        /// Sets the body text of a tooltip item. SetToolTipItemLeftIndent shifts that text sideways
        /// by the given number of units.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemText(object b, object c) => ((DevExpress.Utils.ToolTipItem)b).Text = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipItemLeftIndent(object b, int c) => ((DevExpress.Utils.ToolTipItem)b).LeftIndent = c;
        /// <summary>
        /// This is the only helper that adds a single child and returns a value: the int from
        /// ToolTipItemCollection.Add. It takes a BaseToolTipItem, so both plain items and derived
        /// item kinds are accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddToolTipItem(object b, object c) => ((DevExpress.Utils.ToolTipItemCollection)b).Add((DevExpress.Utils.BaseToolTipItem)c);
        /// <summary>
        /// Returns the button collection of a repository button-edit so that AddEditorButtonRange
        /// can append to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object b) => ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).Buttons;
        /// <summary>
        /// Appends buttons after any that already exist; nothing is cleared first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditorButtonRange(object b, object c) => ((DevExpress.XtraEditors.Controls.EditorButtonCollection)b).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])c);
        /// <summary>
        /// Sets TextEditStyle on the repository item, so it affects every editor that uses that
        /// item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object b, DevExpress.XtraEditors.Controls.TextEditStyles c) => ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).TextEditStyle = c;
        /// <summary>
        /// Returns the radio group's item collection as object. The array helpers in this file
        /// (link infos, editor buttons, tab pages, view repository, combo items, grid rows, lookup
        /// columns) do not take it, and only AddToolTipItem among them takes a single item, so
        /// nothing here appends to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRadioGroupItems(object b) => ((DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup)b).Items;
        /// <summary>
        /// Returns the SuperToolTip's item collection, which is the target that AddToolTipItem
        /// expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSuperToolTipItems(object b) => ((DevExpress.Utils.SuperToolTip)b).Items;
        /// <summary>
        /// The cast is to DevExpress BaseControl, so a plain WinForms control passed here throws
        /// instead of receiving the tooltip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSuperTip(object b, object c) => ((DevExpress.XtraEditors.BaseControl)b).SuperTip = (DevExpress.Utils.SuperToolTip)c;
        /// <summary>
        /// Pairs with AddTabPageRange: the TabPages collection returned here is the
        /// XtraTabPageCollection that the range helper casts to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTabPages(object b) => ((DevExpress.XtraTab.XtraTabControl)b).TabPages;
        /// <summary>
        /// Array covariance lets an array of XtraTabPage subclasses pass the cast. Pages are
        /// appended in array order after any existing pages.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTabPageRange(object b, object c) => ((DevExpress.XtraTab.XtraTabPageCollection)b).AddRange((DevExpress.XtraTab.XtraTabPage[])c);
        /// <summary>
        /// Changes the repository item's Caption, not a single CheckEdit control, so every editor
        /// bound to that item shows the new caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckEditCaption(object b, object c) => ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)b).Caption = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckStyle(object b, DevExpress.XtraEditors.Controls.CheckStyles c) => ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)b).CheckStyle = c;
        /// <summary>
        /// The group index is stored as given, with no check against other repository items that
        /// use the same index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioGroupIndex(object b, int c) => ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)b).RadioGroupIndex = c;
        /// <summary>
        /// The cast is to BaseEdit, whereas SetControlTabStop further down accepts any Control for
        /// the same TabStop property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditTabStop(object b, bool c) => ((DevExpress.XtraEditors.BaseEdit)b).TabStop = c;
        /// <summary>
        /// Subscribes on a CheckEdit control rather than on a repository item. The += keeps
        /// handlers already attached, and a null delegate changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object b, object c) => ((DevExpress.XtraEditors.CheckEdit)b).CheckedChanged += (System.EventHandler)c;
        /// <summary>
        /// Returns the repository item's Mask settings object as object. No setter for it appears
        /// among these helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextEditMask(object b) => ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)b).Mask;
        /// <summary>
        /// NullValuePrompt is a separate property from the NullText set by SetNullText further
        /// down. This one is cast to RepositoryItemTextEdit, while SetNullText accepts any
        /// RepositoryItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNullValuePrompt(object b, object c) => ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)b).NullValuePrompt = (string)c;
        /// <summary>
        /// Location, padding and customization visibility are set through BaseLayoutItem, so they
        /// work on groups and empty space items as well as on control items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemLocation(object b, System.Drawing.Point c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).Location = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemPadding(object b, DevExpress.XtraLayout.Utils.Padding c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).Padding = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowInCustomizationForm(object b, bool c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).ShowInCustomizationForm = c;
        /// <summary>
        /// TextAlignMode exists only on LayoutControlItem, so a group or other BaseLayoutItem
        /// passed here throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextAlignMode(object b, DevExpress.XtraLayout.TextAlignModeItem c) => ((DevExpress.XtraLayout.LayoutControlItem)b).TextAlignMode = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextToControlDistance(object b, int c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).TextToControlDistance = c;
        /// <summary>
        /// Binds a WinForms control to the layout item. Any Control is accepted, and null is also
        /// allowed because a reference cast lets null through.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemControl(object b, object c) => ((DevExpress.XtraLayout.LayoutControlItem)b).Control = (System.Windows.Forms.Control)c;
        /// <summary>
        /// DevExpress applies MinSize and MaxSize to a layout item only when its
        /// SizeConstraintsType is Custom. A size set here may therefore also need
        /// SetSizeConstraintsType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemMinSize(object b, System.Drawing.Size c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).MinSize = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSizeConstraintsType(object b, DevExpress.XtraLayout.SizeConstraintsType c) => ((DevExpress.XtraLayout.LayoutControlItem)b).SizeConstraintsType = c;
        /// <summary>
        /// Takes a VGridControl specifically, while the scroll, button-mode and cell-event helpers
        /// below take VGridControlBase and so also accept a property grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridLayoutStyle(object b, DevExpress.XtraVerticalGrid.LayoutViewStyle c) => ((DevExpress.XtraVerticalGrid.VGridControl)b).LayoutStyle = c;
        /// <summary>
        /// The cast to VGridOptionsBehavior also accepts a PropertyGridControl's behavior options
        /// returned by GetPropertyGridOptionsBehavior, as long as that object derives from
        /// VGridOptionsBehavior.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowEditorOnMouseUp(object b, bool c) => ((DevExpress.XtraVerticalGrid.VGridOptionsBehavior)b).ShowEditorOnMouseUp = c;
        /// <summary>
        /// Appends rows as they are given in the array; nested child rows are not handled here. An
        /// array of a BaseRow subtype passes through covariance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridRowRange(object b, object c) => ((DevExpress.XtraVerticalGrid.Rows.VGridRows)b).AddRange((DevExpress.XtraVerticalGrid.Rows.BaseRow[])c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScrollVisibility(object b, DevExpress.XtraVerticalGrid.ScrollVisibility c) => ((DevExpress.XtraVerticalGrid.VGridControlBase)b).ScrollVisibility = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowButtonMode(object b, DevExpress.XtraVerticalGrid.ShowButtonModeEnum c) => ((DevExpress.XtraVerticalGrid.VGridControlBase)b).ShowButtonMode = c;
        /// <summary>
        /// Attaches a cell-value handler on the grid base class. The handler adds on top of
        /// existing ones, so repeat calls cause repeat notifications.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCellValueChanged(object b, object c) => ((DevExpress.XtraVerticalGrid.VGridControlBase)b).CellValueChanged += (DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler)c;
        /// <summary>
        /// Returns the combo box's item collection so that AddComboBoxItemRange can append to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object b) => ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)b).Items;
        /// <summary>
        /// The cast to object[] accepts any array of reference types through covariance: string[] {
        /// "A", "B" } passes and adds two items. An int[] throws because value-type arrays are not
        /// covariant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItemRange(object b, object c) => ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)b).AddRange((object[])c);
        /// <summary>
        /// AutoHeight is defined on the RepositoryItem base class, so every repository editor type
        /// is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoHeight(object b, bool c) => ((DevExpress.XtraEditors.Repository.RepositoryItem)b).AutoHeight = c;
        /// <summary>
        /// Takes the collection itself, which is what GetLookUpColumns returns, and appends the
        /// LookUpColumnInfo entries after any that already exist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLookUpColumnRange(object b, object c) => ((DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection)b).AddRange((DevExpress.XtraEditors.Controls.LookUpColumnInfo[])c);
        /// <summary>
        /// The DataSource receives c without a cast, so any object, including null, is stored.
        /// Whether it binds correctly is left to the lookup editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLookUpDataSource(object b, object c) => ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)b).DataSource = c;
        /// <summary>
        /// ValueMember and DisplayMember are field names resolved against the DataSource set above.
        /// Both are plain strings and are not checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValueMember(object b, object c) => ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)b).ValueMember = (string)c;
        /// <summary>
        /// Subscribes on the repository item, so button clicks from every editor that shares the
        /// item reach the handler. AddButtonEditButtonClick further down subscribes on a single
        /// control instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRepositoryButtonClick(object b, object c) => ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)b).ButtonClick += (DevExpress.XtraEditors.Controls.ButtonPressedEventHandler)c;
        /// <summary>
        /// Row Name is set on BaseRow, whereas Caption, FieldName and ReadOnly are set on
        /// RowProperties, which is a separate object from the row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowName(object b, object c) => ((DevExpress.XtraVerticalGrid.Rows.BaseRow)b).Name = (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowCaption(object b, object c) => ((DevExpress.XtraVerticalGrid.Rows.RowProperties)b).Caption = (string)c;
        /// <summary>
        /// FieldName links the row to a data field. The string is stored without checking that such
        /// a field exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowFieldName(object b, object c) => ((DevExpress.XtraVerticalGrid.Rows.RowProperties)b).FieldName = (string)c;
        /// <summary>
        /// Returns the row's appearance so that GetTextOptions and SetHAlignment can be chained
        /// onto it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAppearance(object b) => ((DevExpress.XtraVerticalGrid.Rows.BaseRow)b).Appearance;
        /// <summary>
        /// DevExpress uses TextOptions such as HAlignment and WordWrap only when UseTextOptions is
        /// true, so this flag normally goes with those setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object b, bool c) => ((DevExpress.Utils.AppearanceOptions)b).UseTextOptions = c;
        /// <summary>
        /// Accepts any AppearanceObject, including row appearances and repository-item appearances.
        /// Its TextOptions result is the target of SetHAlignment and SetWordWrap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object b) => ((DevExpress.Utils.AppearanceObject)b).TextOptions;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object b, int c) => ((DevExpress.XtraVerticalGrid.Rows.BaseRow)b).Height = c;
        /// <summary>
        /// Cast to AppearanceObjectEx, unlike GetAppearanceOptions further down, which accepts the
        /// base AppearanceObject. Both return an object that SetUseTextOptions and SetUseImage can
        /// take.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearanceExOptions(object b) => ((DevExpress.Utils.AppearanceObjectEx)b).Options;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object b, DevExpress.Utils.HorzAlignment c) => ((DevExpress.Utils.TextOptions)b).HAlignment = c;
        /// <summary>
        /// The FormatInfo target is not produced by any getter in this group, so the caller must
        /// obtain it separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormatType(object b, DevExpress.Utils.FormatType c) => ((DevExpress.Utils.FormatInfo)b).FormatType = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowReadOnly(object b, bool c) => ((DevExpress.XtraVerticalGrid.Rows.RowProperties)b).ReadOnly = c;
        /// <summary>
        /// Size goes straight onto the tab page, whereas SetMinimumSize works on any Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageSize(object b, System.Drawing.Size c) => ((DevExpress.XtraTab.XtraTabPage)b).Size = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object b, System.Drawing.Size c) => ((System.Windows.Forms.Control)b).MinimumSize = c;
        /// <summary>
        /// Returns the SpinEdit's repository properties, which can be passed to SetNullText because
        /// they derive from RepositoryItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSpinEditProperties(object b) => ((DevExpress.XtraEditors.SpinEdit)b).Properties;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNullText(object b, object c) => ((DevExpress.XtraEditors.Repository.RepositoryItem)b).NullText = (string)c;
        /// <summary>
        /// The cast is to TextEdit, the class that declares Spin, so a SpinEdit is accepted here as
        /// well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSpin(object b, object c) => ((DevExpress.XtraEditors.TextEdit)b).Spin += (DevExpress.XtraEditors.Controls.SpinEventHandler)c;
        /// <summary>
        /// Subscribes on a ButtonEdit control instance, separate from the repository-level
        /// subscription in AddRepositoryButtonClick.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddButtonEditButtonClick(object b, object c) => ((DevExpress.XtraEditors.ButtonEdit)b).ButtonClick += (DevExpress.XtraEditors.Controls.ButtonPressedEventHandler)c;
        /// <summary>
        /// Returns the navigator's Append button object. No setter for it appears among these
        /// helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNavigatorAppendButton(object b) => ((DevExpress.XtraEditors.ControlNavigatorButtons)b).Append;
        /// <summary>
        /// MainView accepts any BaseView. AddViewRange registers extra views in the grid's
        /// ViewRepositoryCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMainView(object b, object c) => ((DevExpress.XtraGrid.GridControl)b).MainView = (DevExpress.XtraGrid.Views.Base.BaseView)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddViewRange(object b, object c) => ((DevExpress.XtraGrid.Repository.ViewRepositoryCollection)b).AddRange((DevExpress.XtraGrid.Views.Base.BaseView[])c);
        /// <summary>
        /// DataMember is set on the BindingSource alone; its DataSource is not touched here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataMember(object b, object c) => ((System.Windows.Forms.BindingSource)b).DataMember = (string)c;
        /// <summary>
        /// Returns the customization options that SetAllowGroup expects; GetOptionsMenu and
        /// GetOptionsSelection work the same way for their own option objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsCustomization(object b) => ((DevExpress.XtraGrid.Views.Grid.GridView)b).OptionsCustomization;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowGroup(object b, bool c) => ((DevExpress.XtraGrid.Views.Grid.GridOptionsCustomization)b).AllowGroup = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsMenu(object b) => ((DevExpress.XtraGrid.Views.Grid.GridView)b).OptionsMenu;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object b) => ((DevExpress.XtraGrid.Views.Grid.GridView)b).OptionsSelection;
        /// <summary>
        /// Multi-select mode applies only when the view's multi-select is enabled elsewhere in the
        /// same options object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMultiSelectMode(object b, DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode c) => ((DevExpress.XtraGrid.Views.Grid.GridOptionsSelection)b).MultiSelectMode = c;
        /// <summary>
        /// Casts to GridOptionsView. No getter for that object appears in this group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowGroupPanel(object b, bool c) => ((DevExpress.XtraGrid.Views.Grid.GridOptionsView)b).ShowGroupPanel = c;
        /// <summary>
        /// EndSorting takes a plain EventHandler, while SelectionChanged below takes
        /// DevExpress.Data.SelectionChangedEventHandler, so the delegate types are not
        /// interchangeable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEndSorting(object b, object c) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).EndSorting += (System.EventHandler)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectionChanged(object b, object c) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).SelectionChanged += (DevExpress.Data.SelectionChangedEventHandler)c;
        /// <summary>
        /// DefaultBoolean has a Default value besides True and False, which leaves the choice to
        /// the view's own setting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowMerge(object b, DevExpress.Utils.DefaultBoolean c) => ((DevExpress.XtraGrid.Columns.OptionsColumn)b).AllowMerge = c;
        /// <summary>
        /// Returns the lookup's column collection for AddLookUpColumnRange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLookUpColumns(object b) => ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)b).Columns;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDisplayMember(object b, object c) => ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)b).DisplayMember = (string)c;
        /// <summary>
        /// Returns a column's options object, which is the target of SetAllowMerge.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOptionsColumn(object b) => ((DevExpress.XtraGrid.Columns.GridColumn)b).OptionsColumn;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object b) => ((DevExpress.Utils.AppearanceObject)b).Options;
        /// <summary>
        /// DevExpress uses an appearance image only when UseImage is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseImage(object b, bool c) => ((DevExpress.Utils.AppearanceOptions)b).UseImage = c;
        /// <summary>
        /// MaxSize is subject to the same SizeConstraintsType rule as MinSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemMaxSize(object b, System.Drawing.Size c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).MaxSize = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowHotTrack(object b, bool c) => ((DevExpress.XtraLayout.LayoutControlItem)b).AllowHotTrack = c;
        /// <summary>
        /// Spacing is outer space around the layout item, set independently of the Padding set by
        /// SetLayoutItemPadding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemSpacing(object b, DevExpress.XtraLayout.Utils.Padding c) => ((DevExpress.XtraLayout.BaseLayoutItem)b).Spacing = c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabStop(object b, bool c) => ((System.Windows.Forms.Control)b).TabStop = c;
        /// <summary>
        /// Returns the property grid's default-editor mapping as object. No helper here adds to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultEditors(object b) => ((DevExpress.XtraVerticalGrid.PropertyGridControl)b).DefaultEditors;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPropertyGridOptionsBehavior(object b) => ((DevExpress.XtraVerticalGrid.PropertyGridControl)b).OptionsBehavior;
        /// <summary>
        /// Repository-item appearance can be chained into GetTextOptions and SetWordWrap, just like
        /// a row's appearance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItemAppearance(object b) => ((DevExpress.XtraEditors.Repository.RepositoryItem)b).Appearance;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object b, DevExpress.Utils.WordWrap c) => ((DevExpress.Utils.TextOptions)b).WordWrap = c;
        /// <summary>
        /// The handler fires when the selected tab changes. It is added to any existing handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectedPageChanged(object b, object c) => ((DevExpress.XtraTab.XtraTabControl)b).SelectedPageChanged += (DevExpress.XtraTab.TabPageChangedEventHandler)c;
        /// <summary>
        /// Subscribes MouseDown on any Control. A null handler leaves the event unchanged, and a
        /// delegate of another type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseDown(object b, object c) => ((System.Windows.Forms.Control)b).MouseDown += (System.Windows.Forms.MouseEventHandler)c;
    }
}
