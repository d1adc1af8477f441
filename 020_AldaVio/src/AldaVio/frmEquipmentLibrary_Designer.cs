/*
 * Gathers small static accessors for the equipment library form. Most take their arguments as
 * object, cast them to a DevExpress, WinForms, VectorDraw or application type, and do one property
 * read or write, one event subscription or one call. Every one is marked NoInlining, so the JIT
 * keeps each as its own call frame instead of folding it into the caller. None of them touches a
 * field of the form, so they share no state. Order matters only where the wrapped objects need it:
 * set the initial directory before the dialog is shown, read the file name after it closes, and
 * fetch an options object before setting its flags.
 */
namespace AldaVio
{
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Helpers;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using VectorDraw.Professional.ActionUtilities;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;
    using AldaVio;
    using AldaVio.Enums;
    using AldaVio.Equipment_Library;
    using AldaVio.Interfaces;
    using AldaVio.ProjectFile.DAL;

    public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Returns the vertical grid's focused row typed as object, and GetRowName can take it
        /// straight from here. A grid argument of any other type fails the cast with
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedRow(object grid)
        {
            return ((VGridControlBase) grid).FocusedRow;
        }

        /// <summary>
        /// InitialDirectory only takes effect if set before ShowCommonDialog opens the dialog. A
        /// null directory passes the string cast and is assigned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInitialDirectory(object dialog, object directory)
        {
            ((FileDialog) dialog).InitialDirectory = (string) directory;
        }

        /// <summary>
        /// Read after ShowCommonDialog returns OK; the value is whatever path the dialog holds at
        /// the moment of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object dialog)
        {
            return ((FileDialog) dialog).FileName;
        }

        /// <summary>
        /// An instance call on the helpers object, so a null helpers throws NullReferenceException
        /// before either path is used. The converted path comes back typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertFullPathToSupportPath(object helpers, object fullPath, object supportPath)
        {
            return ((EquipmentLibraryHelpers) helpers).ConvertFullPathToSupportPath((string) fullPath, (string) supportPath);
        }

        /// <summary>
        /// Any BaseRow works, including one from GetFocusedRow. A null row passes the cast and then
        /// throws on the Name read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowName(object row)
        {
            return ((BaseRow) row).Name;
        }

        /// <summary>
        /// ShowDialog blocks until the user closes the dialog. The caller checks the returned
        /// DialogResult before reading FileName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog) dialog).ShowDialog();
        }

        /// <summary>
        /// ShowEditor opens the in-place editor on the grid's focused cell, so focus has to be
        /// placed on a row first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowVGridEditor(object grid)
        {
            ((VGridControlBase) grid).ShowEditor();
        }

        /// <summary>
        /// A WinForms control reports Visible as false while any parent is hidden, even if its own
        /// flag is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object control)
        {
            return ((Control) control).Visible;
        }

        /// <summary>
        /// The cast requires IButtonControl; after assignment, pressing Enter on the form clicks
        /// that button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAcceptButton(object form, object button)
        {
            ((Form) form).AcceptButton = (IButtonControl) button;
        }

        /// <summary>
        /// Takes the options object from GetGridOptionsView, not the view itself. True makes the
        /// columns share the view's width instead of scrolling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoWidth(object options, bool value)
        {
            ((GridOptionsView) options).ColumnAutoWidth = value;
        }

        /// <summary>
        /// Takes the object from GetOptionsDetail; the flag decides whether detail views appear
        /// under tabs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowDetailTabs(object options, bool value)
        {
            ((GridOptionsDetail) options).ShowDetailTabs = value;
        }

        /// <summary>
        /// Returns the view's own options instance, so setters applied to it change the view
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsDetail(object view)
        {
            return ((GridView) view).OptionsDetail;
        }

        /// <summary>
        /// Same idea as GetOptionsDetail: the returned options object belongs to the view, and
        /// SetColumnAutoWidth or SetShowFilterPanelMode act on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridOptionsView(object view)
        {
            return ((GridView) view).OptionsView;
        }

        /// <summary>
        /// Start of a chain: the level tree root goes to GetLevelNodes, whose collection goes to
        /// AddLevelNode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevelTree(object grid)
        {
            return ((GridControl) grid).LevelTree;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevelNodes(object node)
        {
            return ((GridLevelNode) node).Nodes;
        }

        /// <summary>
        /// Adds a detail level that pairs the relation name with the view, and returns the new
        /// node. The view shows detail rows only when the name matches a relation the bound data
        /// exposes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddLevelNode(object nodes, object relationName, object view)
        {
            return ((GridLevelNodeCollection) nodes).Add((string) relationName, (DevExpress.XtraGrid.Views.Base.BaseView) view);
        }

        /// <summary>
        /// AddField creates a column bound to the given field name and returns it, so its caption,
        /// name and visible index can then be set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddGridColumnField(object columns, object fieldName)
        {
            return ((GridColumnCollection) columns).AddField((string) fieldName);
        }

        /// <summary>
        /// A negative VisibleIndex hides the column; 0 places it first among visible columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object column, int value)
        {
            ((GridColumn) column).VisibleIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewCaption(object view, object caption)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView) view).ViewCaption = (string) caption;
        }

        /// <summary>
        /// Casts to ColumnView, so both grid and layout views are accepted here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowButtonMode(object view, DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum mode)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView) view).ShowButtonMode = mode;
        }

        /// <summary>
        /// Worked example: format "{0}-{1}-{2}" with 1, 2 and 3 yields "1-2-3". A null argument
        /// prints as empty text, a placeholder {3} throws FormatException because only three
        /// arguments exist, and a null format throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object first, object second, object third)
        {
            return string.Format((string) format, first, second, third);
        }

        /// <summary>
        /// Returns the document's palette, typically handed on to SetColorPalette or
        /// SetPaletteBackground.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentPalette(object document)
        {
            return ((vdDocument) document).Palette;
        }

        /// <summary>
        /// Ties the vdColor to the given palette object; a null palette passes the cast and is
        /// assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorPalette(object color, object palette)
        {
            ((vdColor) color).Palette = (vdPalette) palette;
        }

        /// <summary>
        /// The text is passed to vdColor.FromString without any check here; the parsing is done by
        /// the color object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorFromString(object color, object text)
        {
            ((vdColor) color).FromString((string) text);
        }

        /// <summary>
        /// Color is a value type, so the background gets a copy of the given color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPaletteBackground(object palette, Color value)
        {
            ((vdPalette) palette).Background = value;
        }

        /// <summary>
        /// The command action returned here feeds CancelCommandAction and RegenAll.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommandAction(object document)
        {
            return ((vdDocument) document).CommandAction;
        }

        /// <summary>
        /// Looks the setting up by name through the shared drawing settings; the result stays
        /// untyped, so the caller casts it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserDrawingSetting(object settingName)
        {
            return SettingsUtilities.DrawingSettings.GetUserDrawingSetting((string) settingName);
        }

        /// <summary>
        /// Converts stored text into a zoom factor through EnumHelpers; the double is then given to
        /// SetMouseWheelZoomScale on the drawing document.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMouseWheelZoomScale(object text)
        {
            return EnumHelpers.GetMWZoomScaleFromString((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseWheelZoomScale(object document, double value)
        {
            ((vdDocument) document).MouseWheelZoomScale = value;
        }

        /// <summary>
        /// Returns the page that became active in a tab page changed event; args of any other event
        /// type fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChangedPage(object args)
        {
            return ((DevExpress.XtraTab.TabPageChangedEventArgs) args).Page;
        }

        /// <summary>
        /// Setting true in a page changing handler keeps the current tab selected; false lets the
        /// switch go ahead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabChangingCancel(object args, bool value)
        {
            ((DevExpress.XtraTab.TabPageChangingEventArgs) args).Cancel = value;
        }

        /// <summary>
        /// Reads Cancel back, so a handler can see whether an earlier handler already stopped the
        /// switch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetTabChangingCancel(object args)
        {
            return ((DevExpress.XtraTab.TabPageChangingEventArgs) args).Cancel;
        }

        /// <summary>
        /// A DevExpress radio group reports -1 when no item is selected, so callers compare against
        /// the item indexes 0 upward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRadioSelectedIndex(object radioGroup)
        {
            return ((RadioGroup) radioGroup).SelectedIndex;
        }

        /// <summary>
        /// Stops whatever command the document's action object is running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelCommandAction(object commandAction)
        {
            ((vdCommandAction) commandAction).Cancel();
        }

        /// <summary>
        /// Static VectorDraw call on the given document; View3DVinw and View3DRotate follow the
        /// same shape with other view commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void View3DTop(object document)
        {
            vdCommandAction.View3D_VTop((vdDocument) document);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void View3DVinw(object document)
        {
            vdCommandAction.View3D_VINW((vdDocument) document);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void View3DRotate(object document)
        {
            vdCommandAction.View3D_Vrot((vdDocument) document);
        }

        /// <summary>
        /// Regenerates the document's drawing through its command action object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegenAll(object commandAction)
        {
            ((vdCommandAction) commandAction).RegenAll();
        }

        /// <summary>
        /// True only while this view holds focus within its grid control, which separates master
        /// from detail views.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFocusedView(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.BaseView) view).IsFocusedView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShapeFilePath(object shapeFile)
        {
            return ((ShapeFileInfo) shapeFile).Path;
        }

        /// <summary>
        /// Writes the location onto the system record; no value is checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemLocation(object system, object location)
        {
            ((esSystems) system).Location = (string) location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemName(object system, object name)
        {
            ((esSystems) system).Sysname = (string) name;
        }

        /// <summary>
        /// The display property getters return the stored doubles unchanged; no units are
        /// converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPinSpacing(object info)
        {
            return ((DisplayPropertyInfo) info).PinSpacing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPinWidth(object info)
        {
            return ((DisplayPropertyInfo) info).PinWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBodyWidth(object info)
        {
            return ((DisplayPropertyInfo) info).BodyWidth;
        }

        /// <summary>
        /// Rounds the quotient to the nearest integer, unlike the % operator. Example: 10 and 3
        /// give 3.33, rounded to 3, so 10 - 9 = 1; 11 and 3 give 3.67, rounded to 4, so 11 - 12 =
        /// -1, where 11 % 3 gives 2. A zero divisor returns NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double IeeeRemainder(double dividend, double divisor)
        {
            return Math.IEEERemainder(dividend, divisor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetVerticalPadding(object info)
        {
            return ((DisplayPropertyInfo) info).VerticalPadding;
        }

        /// <summary>
        /// Writes the spacing back with no range check, so zero or negative values are stored as
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPinSpacing(object info, double value)
        {
            ((DisplayPropertyInfo) info).PinSpacing = value;
        }

        /// <summary>
        /// Starts batch initialization on the component; its settings are meant to be applied
        /// together once EndInit is called on the same component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object component)
        {
            ((ISupportInitialize) component).BeginInit();
        }

        /// <summary>
        /// Returns the radio group's repository properties, which SetRadioGroupColumns and the item
        /// collection setup use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRadioGroupProperties(object radioGroup)
        {
            return ((RadioGroup) radioGroup).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPopupContainerProperties(object edit)
        {
            return ((PopupContainerEdit) edit).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonEditProperties(object edit)
        {
            return ((ButtonEdit) edit).Properties;
        }

        /// <summary>
        /// Names a repository item, which is a separate object from the editor control it
        /// configures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object item, object name)
        {
            ((RepositoryItem) item).Name = (string) name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point value)
        {
            ((Control) control).Location = value;
        }

        /// <summary>
        /// Returns the container's repository, where AddRepositoryItems registers editors shared by
        /// the grid or layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object container)
        {
            return ((DevExpress.XtraEditors.Container.EditorContainer) container).RepositoryItems;
        }

        /// <summary>
        /// The array must really be a RepositoryItem array; an object array holding repository
        /// items still fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItems(object items, object range)
        {
            ((RepositoryItemCollection) items).AddRange((RepositoryItem[]) range);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int value)
        {
            ((Control) control).TabIndex = value;
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice runs it twice
        /// per click. A delegate that is not an EventHandler fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control) control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// The token is handed straight to the type-handle lookup; nothing here checks it
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            // Returns the handle exactly as the lookup yields it; GetTypeFromHandle turns such a
            // handle into a Type.
            return KOLHEJEHGBGBLLGNCOCKDHCFPFLLMIIJHBFF.DCBAEKDMPIHBEBAMOFAFGKBAGPHGOGPLHOFD.e53w34m968awCm9P85taUZe(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// CurrentChanged fires when the binding source moves to another item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCurrentChangedHandler(object bindingSource, object handler)
        {
            ((BindingSource) bindingSource).CurrentChanged += (EventHandler)handler;
        }

        /// <summary>
        /// CurrentItemChanged also fires when a property of the current item changes, not only when
        /// the position moves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCurrentItemChangedHandler(object bindingSource, object handler)
        {
            ((BindingSource) bindingSource).CurrentItemChanged += (EventHandler)handler;
        }
        
        /// <summary>
        /// Sets the horizontal gap between cards in a layout view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCardHorzInterval(object view, int value)
        {
            ((LayoutView) view).CardHorzInterval = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCardMinSize(object view, Size value)
        {
            ((LayoutView) view).CardMinSize = value;
        }

        /// <summary>
        /// Attaches the view to a grid control; the view is only shown once it is also added to the
        /// grid's views or level tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewGridControl(object view, object grid)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView) view).GridControl = (GridControl) grid;
        }

        /// <summary>
        /// Returns the carousel options, which only affect drawing while the layout view is in
        /// carousel mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCarouselOptions(object view)
        {
            return ((LayoutView) view).OptionsCarouselMode;
        }

        /// <summary>
        /// Pitch and roll angles are floats taken from the carousel options object, not from the
        /// view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPitchAngle(object options, float value)
        {
            ((LayoutViewOptionsCarouselMode) options).PitchAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRollAngle(object options, float value)
        {
            ((LayoutViewOptionsCarouselMode) options).RollAngle = value;
        }

        /// <summary>
        /// Returns the card options object that SetShowCardCaption and SetShowCardFieldBorders
        /// change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLayoutViewOptionsView(object view)
        {
            return ((LayoutView) view).OptionsView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowCardCaption(object options, bool value)
        {
            ((LayoutViewOptionsView) options).ShowCardCaption = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowCardFieldBorders(object options, bool value)
        {
            ((LayoutViewOptionsView) options).ShowCardFieldBorders = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object column, object caption)
        {
            ((GridColumn) column).Caption = (string) caption;
        }

        /// <summary>
        /// Size and TextSize are separate: the first sizes the whole layout item, the second only
        /// its label area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemSize(object item, Size value)
        {
            ((BaseLayoutItem) item).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextSize(object item, Size value)
        {
            ((BaseLayoutItem) item).TextSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemTextVisible(object item, bool value)
        {
            ((BaseLayoutItem) item).TextVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((GridColumn) column).Name = (string) name;
        }

        /// <summary>
        /// Applies to a layout repository item, setting the editor width that the layout view
        /// prefers for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorPreferredWidth(object item, int value)
        {
            ((LayoutRepositoryItem) item).EditorPreferredWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemName(object item, object name)
        {
            ((BaseLayoutItem) item).Name = (string) name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormText(object item, object text)
        {
            ((BaseLayoutItem) item).CustomizationFormText = (string) text;
        }

        /// <summary>
        /// Casts to LayoutGroup, so it accepts both plain and control layout groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExpandButtonLocation(object group, DevExpress.Utils.GroupElementLocation location)
        {
            ((LayoutGroup)group).ExpandButtonLocation = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBordersVisible(object group, bool value)
        {
            ((LayoutGroup) group).GroupBordersVisible = value;
        }

        /// <summary>
        /// Only a LayoutControlGroup works here; its item collection is what AddLayoutItems fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupItems(object group)
        {
            return ((LayoutControlGroup) group).Items;
        }

        /// <summary>
        /// The range must be a BaseLayoutItem array; the items join the group in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLayoutItems(object items, object range)
        {
            ((DevExpress.XtraLayout.Utils.BaseItemCollection) items).AddRange((BaseLayoutItem[]) range);
        }

        /// <summary>
        /// Returns the group's item text options, which apply to the labels of items inside the
        /// group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsItemText(object group)
        {
            return ((LayoutGroup) group).OptionsItemText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemText(object item, object text)
        {
            ((BaseLayoutItem) item).Text = (string) text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewName(object view, object name)
        {
            ((DevExpress.XtraGrid.Views.Base.BaseView) view).Name = (string) name;
        }

        /// <summary>
        /// Takes an options object, not the view, and sets when the filter panel is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFilterPanelMode(object options, DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode mode)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsView)options).ShowFilterPanelMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object column, object fieldName)
        {
            ((GridColumn) column).FieldName = (string) fieldName;
        }

        /// <summary>
        /// Navigator button chain: GetEmbeddedNavigator, then GetNavigatorButtons, then one button
        /// getter, then SetNavigatorButtonVisible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCancelEditButton(object buttons)
        {
            return ((ControlNavigatorButtons) buttons).CancelEdit;
        }

        /// <summary>
        /// Hides or shows a single navigator button without changing the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigatorButtonVisible(object button, bool value)
        {
            ((NavigatorButtonBase) button).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmbeddedNavigator(object grid)
        {
            return ((GridControl) grid).EmbeddedNavigator;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditButton(object buttons)
        {
            return ((ControlNavigatorButtons) buttons).Edit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNavigatorButtons(object navigator)
        {
            return ((ControlNavigator) navigator).Buttons;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEndEditButton(object buttons)
        {
            return ((ControlNavigatorButtons) buttons).EndEdit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRemoveButton(object buttons)
        {
            return ((ControlNavigatorButtons) buttons).Remove;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size value)
        {
            ((Control) control).Size = value;
        }

        /// <summary>
        /// The embedded navigator from GetEmbeddedNavigator appears only while this is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseEmbeddedNavigator(object grid, bool value)
        {
            ((GridControl) grid).UseEmbeddedNavigator = value;
        }

        /// <summary>
        /// Returns the grid's registered views, the collection that view setup adds to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewCollection(object grid)
        {
            return ((GridControl) grid).ViewCollection;
        }

        /// <summary>
        /// Takes a behavior options object; true expands every group row when grouping is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoExpandAllGroups(object options, bool value)
        {
            ((GridOptionsBehavior) options).AutoExpandAllGroups = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object columns, object range)
        {
            ((GridColumnCollection) columns).AddRange((GridColumn[]) range);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control) control).Controls;
        }

        /// <summary>
        /// Adding a control gives it this parent; a control that already has another parent is
        /// moved out of its old collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection) controls).Add((Control) control);
        }

        /// <summary>
        /// Returns the shared default cursor, ready for SetControlCursor, for example to restore a
        /// control after a wait cursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control) control).Cursor = (Cursor) cursor;
        }

        /// <summary>
        /// Replaces the layout control's root group with the given group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutRoot(object layoutControl, object root)
        {
            ((LayoutControl) layoutControl).Root = (LayoutControlGroup) root;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeInLayoutControl(object control, bool value)
        {
            ((BaseControl) control).AutoSizeInLayoutControl = value;
        }

        /// <summary>
        /// The value is assigned uncast, so the editor receives any object as its EditValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object edit, object value)
        {
            ((BaseEdit) edit).EditValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuManager(object edit, object menuManager)
        {
            ((BaseEdit) edit).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)menuManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control) control).Name = (string) name;
        }

        /// <summary>
        /// Sets how many columns the radio items are laid out in; it acts on the properties object
        /// from GetRadioGroupProperties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioGroupColumns(object properties, int value)
        {
            ((RepositoryItemRadioGroup) properties).Columns = value;
        }

        /// <summary>
        /// Items join the radio group in array order, and that order defines the indexes
        /// GetRadioSelectedIndex returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRadioGroupItems(object items, object range)
        {
            ((RadioGroupItemCollection) items).AddRange((RadioGroupItem[]) range);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleController(object control, object styleController)
        {
            ((BaseControl) control).StyleController = (IStyleController) styleController;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBars(object barManager)
        {
            return ((DevExpress.XtraBars.BarManager) barManager).Bars;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDockControls(object barManager)
        {
            return ((DevExpress.XtraBars.BarManager) barManager).DockControls;
        }

        /// <summary>
        /// Returns the index at which the dock control was added to the bar manager's collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddDockControl(object dockControls, object dockControl)
        {
            return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls) dockControls).Add((DevExpress.XtraBars.BarDockControl) dockControl);
        }

        /// <summary>
        /// The bar manager is attached to the given form, where its bars and dock controls are
        /// placed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarManagerForm(object barManager, object form)
        {
            ((DevExpress.XtraBars.BarManager) barManager).Form = (Control) form;
        }

        /// <summary>
        /// The images object is assigned uncast, since the property accepts any object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarManagerImages(object barManager, object images)
        {
            ((DevExpress.XtraBars.BarManager) barManager).Images = images;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBarItems(object items, object range)
        {
            ((DevExpress.XtraBars.BarItems) items).AddRange((DevExpress.XtraBars.BarItem[]) range);
        }

        /// <summary>
        /// Makes the given bar the bar manager's main menu bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainMenu(object barManager, object bar)
        {
            ((DevExpress.XtraBars.BarManager) barManager).MainMenu = (DevExpress.XtraBars.Bar)bar;
        }
    }
}
