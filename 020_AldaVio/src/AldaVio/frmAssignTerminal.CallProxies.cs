/*
 * Static helpers for frmAssignTerminal that each forward exactly one member access, method call or
 * event subscription to a WinForms, DevExpress, .NET or data-layer member, with the target and
 * values passed in as arguments. They keep no state and add no checks. Behaviour, side effects and
 * exceptions are those of the wrapped member, and a null target throws NullReferenceException at
 * the forwarded access. The helpers are used in three ways: building the form's layout (controls,
 * bars, grid columns, layout items, format conditions), driving the grid and popup editors at run
 * time, and opening dialogs and message boxes. Where a wrapped API has an ordering rule, such as
 * BeginInit before EndInit or SuspendLayout before ResumeLayout, the caller has to keep it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using AldaVio.ProjectFile.DAL;
using DevExpress.Utils;

namespace AldaVio
{
    public partial class frmAssignTerminal : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Setting Enabled to true starts the Windows Forms timer and false stops it, the same as
        /// Start and Stop; Tick then fires on the UI thread.
        /// </summary>
        internal static void SetTimerEnabled(System.Windows.Forms.Timer timer, bool enabled)
        {
            timer.Enabled = enabled;
        }

        /// <summary>
        /// Opens the editor's drop-down window from code, as if the user had pressed its drop-down
        /// button.
        /// </summary>
        internal static void ShowEditorPopup(PopupBaseEdit edit)
        {
            edit.ShowPopup();
        }

        /// <summary>
        /// Closes a drop-down opened by the user or by ShowEditorPopup.
        /// </summary>
        internal static void CloseEditorPopup(PopupBaseEdit edit)
        {
            edit.ClosePopup();
        }

        internal static void ClearViewSelection(ColumnView view)
        {
            view.ClearSelection();
        }

        /// <summary>
        /// GetPressedButton and GetButtonKind together let a ButtonClick handler find which button
        /// was pressed and branch on its predefined kind, for example Ellipsis or Delete, rather
        /// than on its position in the button collection.
        /// </summary>
        internal static DevExpress.XtraEditors.Controls.EditorButton GetPressedButton(DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            return e.Button;
        }

        internal static DevExpress.XtraEditors.Controls.ButtonPredefines GetButtonKind(DevExpress.XtraEditors.Controls.EditorButton button)
        {
            return button.Kind;
        }

        /// <summary>
        /// The query is returned typed as object, so callers must cast it back before using query
        /// members.
        /// </summary>
        internal static object GetFormatMasterQuery(SysNameFormatMasterCollection collection)
        {
            return collection.Query;
        }

        /// <summary>
        /// The value comes back boxed as object; callers cast it to the type they expect.
        /// </summary>
        internal static object GetSelectedFormat(esSysNameFormatMasterQuery query)
        {
            return query.SelectedFormat;
        }

        /// <summary>
        /// With only a text argument the box shows a single OK button and is modal to owner, so the
        /// result is normally DialogResult.OK.
        /// </summary>
        internal static DialogResult ShowMessage(IWin32Window owner, string text)
        {
            return XtraMessageBox.Show(owner, text);
        }

        /// <summary>
        /// Blocks until the form closes and returns its DialogResult; a form shown modally is not
        /// disposed when it closes, so the caller owns its disposal.
        /// </summary>
        internal static DialogResult ShowFormDialog(Form form)
        {
            return form.ShowDialog();
        }

        /// <summary>
        /// The index goes straight to the collection indexer, so the valid range and out-of-range
        /// behaviour are the collection's own.
        /// </summary>
        internal static object GetFormatMaster(esSysNameFormatMasterCollection collection, int index)
        {
            return collection[index];
        }

        /// <summary>
        /// Passes equipment and system to InitNew in that order and returns its result unchanged.
        /// </summary>
        internal static bool InitSysNames(frmAssignSysNames form, AldaVio.GlobalDataAccess.Equipment equipment, Systems system)
        {
            return form.InitNew(equipment, system);
        }

        /// <summary>
        /// Row handles refer to rows as the view currently sorts and filters them, not to
        /// data-source indices; negative handles stand for non-data rows such as group rows.
        /// </summary>
        internal static int GetFocusedRowHandle(ColumnView view)
        {
            return view.FocusedRowHandle;
        }

        /// <summary>
        /// Selects every row from startRowHandle to endRowHandle, both ends included, so (2, 5)
        /// selects handles 2, 3, 4 and 5; the view changes multi-row selection only when
        /// multi-select is on.
        /// </summary>
        internal static void SelectRowRange(ColumnView view, int startRowHandle, int endRowHandle)
        {
            view.SelectRange(startRowHandle, endRowHandle);
        }

        /// <summary>
        /// Moving focus raises FocusedRowChanged, so handlers attached through
        /// AddFocusedRowChangedHandler run as a direct result of this setter.
        /// </summary>
        internal static void SetFocusedRowHandle(ColumnView view, int rowHandle)
        {
            view.FocusedRowHandle = rowHandle;
        }

        /// <summary>
        /// Adds the row to the current selection without clearing rows that are already selected.
        /// </summary>
        internal static void SelectViewRow(ColumnView view, int rowHandle)
        {
            view.SelectRow(rowHandle);
        }

        internal static void SetBarItemCaption(BarItem item, string caption)
        {
            item.Caption = caption;
        }

        /// <summary>
        /// Disabling a layout group disables every item and control inside it as well.
        /// </summary>
        internal static void SetLayoutGroupEnabled(LayoutGroup group, bool enabled)
        {
            group.Enabled = enabled;
        }

        /// <summary>
        /// Calls the form's Dispose(bool) overload; passing true also releases managed components,
        /// and the form must not be used afterwards.
        /// </summary>
        internal static void DisposeForm(frmAssignTerminal form, bool disposing)
        {
            form.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit defers the component's processing of property changes until a matching EndInit
        /// on the same component.
        /// </summary>
        internal static void BeginInitComponent(ISupportInitialize component)
        {
            component.BeginInit();
        }

        /// <summary>
        /// SuspendLayout calls nest, and layout runs again only after the same number of
        /// ResumeLayout calls.
        /// </summary>
        internal static void SuspendControlLayout(Control control)
        {
            control.SuspendLayout();
        }

        internal static void SuspendFormLayout(XtraForm form)
        {
            form.SuspendLayout();
        }

        /// <summary>
        /// With AllowEdit false no in-place editor opens in the column; SetColumnReadOnly instead
        /// lets the editor open but blocks value changes.
        /// </summary>
        internal static void SetColumnAllowEdit(OptionsColumn options, bool allowEdit)
        {
            options.AllowEdit = allowEdit;
        }

        internal static OptionsColumn GetColumnOptions(GridColumn column)
        {
            return column.OptionsColumn;
        }

        internal static void SetColumnReadOnly(OptionsColumn options, bool readOnly)
        {
            options.ReadOnly = readOnly;
        }

        /// <summary>
        /// The field name binds the column to the data-source field of that name, and the column's
        /// cell values are read from that field.
        /// </summary>
        internal static void SetColumnFieldName(GridColumn column, string fieldName)
        {
            column.FieldName = fieldName;
        }

        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        /// <summary>
        /// Adding a control sets its Parent; a control already inside another collection is moved,
        /// not copied.
        /// </summary>
        internal static void AddControl(Control.ControlCollection controls, Control control)
        {
            controls.Add(control);
        }

        /// <summary>
        /// Any Dock value other than None makes the parent position and size the control,
        /// overriding SetControlLocation and SetControlSize.
        /// </summary>
        internal static void SetControlDock(Control control, DockStyle dock)
        {
            control.Dock = dock;
        }

        internal static void SetControlLocation(Control control, Point location)
        {
            control.Location = location;
        }

        internal static void SetControlName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void SetLayoutRoot(LayoutControl layoutControl, LayoutControlGroup root)
        {
            layoutControl.Root = root;
        }

        internal static void SetControlSize(Control control, Size size)
        {
            control.Size = size;
        }

        /// <summary>
        /// TabIndex orders focus movement only among controls with the same parent.
        /// </summary>
        internal static void SetControlTabIndex(Control control, int tabIndex)
        {
            control.TabIndex = tabIndex;
        }

        internal static void SetCheckEditCaption(RepositoryItemCheckEdit item, string caption)
        {
            item.Caption = caption;
        }

        internal static void SetStyleController(BaseControl control, IStyleController styleController)
        {
            control.StyleController = styleController;
        }

        internal static Bars GetBars(BarManager manager)
        {
            return manager.Bars;
        }

        internal static DevExpress.XtraBars.Helpers.Docking.BarDockControls GetDockControls(BarManager manager)
        {
            return manager.DockControls;
        }

        /// <summary>
        /// Returns the index at which the dock control was added to the collection.
        /// </summary>
        internal static int AddDockControl(DevExpress.XtraBars.Helpers.Docking.BarDockControls dockControls, BarDockControl dockControl)
        {
            return dockControls.Add(dockControl);
        }

        internal static void SetBarManagerForm(BarManager manager, Control form)
        {
            manager.Form = form;
        }

        internal static BarItems GetBarItems(BarManager manager)
        {
            return manager.Items;
        }

        /// <summary>
        /// New bar items receive Ids above MaxItemId, so the value must stay greater than every
        /// existing item's Id to keep Ids unique.
        /// </summary>
        internal static void SetMaxItemId(BarManager manager, int maxItemId)
        {
            manager.MaxItemId = maxItemId;
        }

        /// <summary>
        /// Makes the bar the manager's status bar, shown at the bottom of the managed form.
        /// </summary>
        internal static void SetStatusBar(BarManager manager, Bar bar)
        {
            manager.StatusBar = bar;
        }

        internal static void SetBarName(Bar bar, string name)
        {
            bar.BarName = name;
        }

        /// <summary>
        /// CanDockStyle limits which form edges the user may dock the bar to, while SetBarDockStyle
        /// and SetBarDockRow choose its current edge and row.
        /// </summary>
        internal static void SetBarCanDockStyle(Bar bar, BarCanDockStyle style)
        {
            bar.CanDockStyle = style;
        }

        internal static void SetBarDockRow(Bar bar, int dockRow)
        {
            bar.DockRow = dockRow;
        }

        internal static void SetBarDockStyle(Bar bar, BarDockStyle style)
        {
            bar.DockStyle = style;
        }

        internal static void SetAllowQuickCustomization(BarOptions options, bool allow)
        {
            options.AllowQuickCustomization = allow;
        }

        internal static void SetDrawDragBorder(BarOptions options, bool draw)
        {
            options.DrawDragBorder = draw;
        }

        internal static BarOptions GetBarOptions(Bar bar)
        {
            return bar.OptionsBar;
        }

        /// <summary>
        /// UseWholeRow stretches the bar across its entire dock row.
        /// </summary>
        internal static void SetUseWholeRow(BarOptions options, bool useWholeRow)
        {
            options.UseWholeRow = useWholeRow;
        }

        internal static void SetBarText(Bar bar, string text)
        {
            bar.Text = text;
        }

        internal static void SetBarItemName(BarItem item, string name)
        {
            item.Name = name;
        }

        internal static void SetBarItemWidth(BarItem item, int width)
        {
            item.Width = width;
        }

        internal static RepositoryItemCheckEdit GetCheckEditProperties(CheckEdit edit)
        {
            return edit.Properties;
        }

        /// <summary>
        /// Clicking a button with a DialogResult other than None on a modally shown form sets the
        /// form's DialogResult and closes it.
        /// </summary>
        internal static void SetButtonDialogResult(BaseButton button, DialogResult result)
        {
            button.DialogResult = result;
        }

        /// <summary>
        /// Handlers accumulate in a multicast delegate; adding the same handler twice makes it run
        /// twice per click.
        /// </summary>
        internal static void AddClickHandler(Control control, EventHandler handler)
        {
            control.Click += handler;
        }

        internal static void SetMainView(GridControl grid, BaseView view)
        {
            grid.MainView = view;
        }

        internal static ViewRepositoryCollection GetViewCollection(GridControl grid)
        {
            return grid.ViewCollection;
        }

        internal static void AddViews(ViewRepositoryCollection views, BaseView[] items)
        {
            views.AddRange(items);
        }

        /// <summary>
        /// DataMember picks the list inside the binding source's DataSource that the source
        /// exposes.
        /// </summary>
        internal static void SetDataMember(BindingSource bindingSource, string dataMember)
        {
            bindingSource.DataMember = dataMember;
        }

        internal static void AddColumns(GridColumnCollection columns, GridColumn[] items)
        {
            columns.AddRange(items);
        }

        /// <summary>
        /// Alpha is fixed at 255, so (255, 0, 0) gives opaque red; a component outside 0 to 255
        /// throws ArgumentException.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static AppearanceObjectEx GetConditionAppearance(StyleFormatConditionBase condition)
        {
            return condition.Appearance;
        }

        internal static AppearanceOptions GetAppearanceExOptions(AppearanceObjectEx appearance)
        {
            return appearance.Options;
        }

        /// <summary>
        /// BackColor set on a condition's appearance is applied only while UseBackColor is true.
        /// </summary>
        internal static void SetUseBackColor(AppearanceOptions options, bool useBackColor)
        {
            options.UseBackColor = useBackColor;
        }

        internal static void SetConditionColumn(StyleFormatCondition condition, GridColumn column)
        {
            condition.Column = column;
        }

        /// <summary>
        /// For example, with Condition Equal, Value1 true and ApplyToRow true, every row whose
        /// value in the condition's column equals true is coloured as a whole rather than only that
        /// cell.
        /// </summary>
        internal static void SetApplyToRow(StyleFormatCondition condition, bool applyToRow)
        {
            condition.ApplyToRow = applyToRow;
        }

        internal static void SetCondition(StyleFormatConditionBase condition, FormatConditionEnum kind)
        {
            condition.Condition = kind;
        }

        /// <summary>
        /// Value1 is the operand the column value is compared against under the chosen Condition.
        /// </summary>
        internal static void SetConditionValue(StyleFormatConditionBase condition, object value)
        {
            condition.Value1 = value;
        }

        internal static StyleFormatConditionCollection GetFormatConditions(BaseView view)
        {
            return view.FormatConditions;
        }

        internal static void AddFormatConditions(StyleFormatConditionCollection conditions, StyleFormatCondition[] items)
        {
            conditions.AddRange(items);
        }

        internal static void SetViewGridControl(BaseView view, GridControl grid)
        {
            view.GridControl = grid;
        }

        internal static void SetViewName(BaseView view, string name)
        {
            view.Name = name;
        }

        internal static GridOptionsCustomization GetOptionsCustomization(GridView view)
        {
            return view.OptionsCustomization;
        }

        internal static void SetAllowGroup(GridOptionsCustomization options, bool allowGroup)
        {
            options.AllowGroup = allowGroup;
        }

        internal static void SetColumnAutoWidth(GridOptionsView options, bool autoWidth)
        {
            options.ColumnAutoWidth = autoWidth;
        }

        internal static void SetShowGroupPanel(GridOptionsView options, bool show)
        {
            options.ShowGroupPanel = show;
        }

        /// <summary>
        /// FocusedRowChanged also fires when focus moves from code through SetFocusedRowHandle, not
        /// only from user input.
        /// </summary>
        internal static void AddFocusedRowChangedHandler(ColumnView view, FocusedRowChangedEventHandler handler)
        {
            view.FocusedRowChanged += handler;
        }

        internal static void SetColumnVisible(GridColumn column, bool visible)
        {
            column.Visible = visible;
        }

        /// <summary>
        /// VisibleIndex sets the column's position among the visible columns, from left to right.
        /// </summary>
        internal static void SetColumnVisibleIndex(GridColumn column, int visibleIndex)
        {
            column.VisibleIndex = visibleIndex;
        }

        internal static void SetColumnName(GridColumn column, string name)
        {
            column.Name = name;
        }

        internal static void SetColumnCaption(GridColumn column, string caption)
        {
            column.Caption = caption;
        }

        internal static DevExpress.XtraEditors.Controls.EditorButtonCollection GetEditorButtons(RepositoryItemButtonEdit item)
        {
            return item.Buttons;
        }

        internal static void AddEditorButtons(DevExpress.XtraEditors.Controls.EditorButtonCollection buttons, DevExpress.XtraEditors.Controls.EditorButton[] items)
        {
            buttons.AddRange(items);
        }

        internal static DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection GetLookUpColumns(RepositoryItemLookUpEdit item)
        {
            return item.Columns;
        }

        internal static void AddLookUpColumns(DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection columns, DevExpress.XtraEditors.Controls.LookUpColumnInfo[] items)
        {
            columns.AddRange(items);
        }

        /// <summary>
        /// DataSource gives the lookup its rows, and DisplayMember names the field whose text shows
        /// in the edit box.
        /// </summary>
        internal static void SetLookUpDataSource(RepositoryItemLookUpEditBase item, object dataSource)
        {
            item.DataSource = dataSource;
        }

        internal static void SetLookUpDisplayMember(RepositoryItemLookUpEditBase item, string displayMember)
        {
            item.DisplayMember = displayMember;
        }

        /// <summary>
        /// ButtonClick fires for each button of the edit; use GetPressedButton inside the handler
        /// to tell them apart.
        /// </summary>
        internal static void AddButtonClickHandler(ButtonEdit edit, DevExpress.XtraEditors.Controls.ButtonPressedEventHandler handler)
        {
            edit.ButtonClick += handler;
        }

        /// <summary>
        /// Turns a runtime type handle, as produced by typeof, back into its Type object.
        /// </summary>
        internal static Type TypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static void SetGridDataSource(GridControl grid, object dataSource)
        {
            grid.DataSource = dataSource;
        }

        internal static void SetHorzScrollVisibility(GridView view, ScrollVisibility visibility)
        {
            view.HorzScrollVisibility = visibility;
        }

        internal static GridOptionsView GetOptionsView(GridView view)
        {
            return view.OptionsView;
        }

        /// <summary>
        /// The named field's value appears as a tip while the user drags the vertical scroll bar.
        /// </summary>
        internal static void SetVertScrollTipFieldName(GridView view, string fieldName)
        {
            view.VertScrollTipFieldName = fieldName;
        }

        /// <summary>
        /// Items is returned typed as object, so callers cast it before adding layout items.
        /// </summary>
        internal static object GetGroupItems(LayoutControlGroup group)
        {
            return group.Items;
        }

        internal static void SetItemLocation(BaseLayoutItem item, Point location)
        {
            item.Location = location;
        }

        internal static void SetItemSize(BaseLayoutItem item, Size size)
        {
            item.Size = size;
        }

        internal static void SetItemText(BaseLayoutItem item, string text)
        {
            item.Text = text;
        }

        /// <summary>
        /// With TextVisible false the item's caption is hidden, and SetItemTextSize and
        /// SetTextToControlDistance have no visible effect.
        /// </summary>
        internal static void SetItemTextVisible(BaseLayoutItem item, bool visible)
        {
            item.TextVisible = visible;
        }

        internal static void SetItemControl(LayoutControlItem item, Control control)
        {
            item.Control = control;
        }

        internal static void SetItemCustomizationText(BaseLayoutItem item, string text)
        {
            item.CustomizationFormText = text;
        }

        internal static void SetItemTextSize(BaseLayoutItem item, Size size)
        {
            item.TextSize = size;
        }

        /// <summary>
        /// The group appearance styles group captions within the container; a font set on it
        /// applies only once UseFont is enabled through its options.
        /// </summary>
        internal static AppearanceObject GetGroupAppearance(LayoutItemContainer container)
        {
            return container.AppearanceGroup;
        }

        internal static void SetAppearanceFont(AppearanceObject appearance, Font font)
        {
            appearance.Font = font;
        }

        internal static void SetUseFont(AppearanceOptions options, bool useFont)
        {
            options.UseFont = useFont;
        }

        internal static AppearanceOptions GetAppearanceOptions(AppearanceObject appearance)
        {
            return appearance.Options;
        }

        /// <summary>
        /// TextOptions such as alignment and wrapping take effect only while UseTextOptions is
        /// true.
        /// </summary>
        internal static void SetUseTextOptions(AppearanceOptions options, bool useTextOptions)
        {
            options.UseTextOptions = useTextOptions;
        }

        internal static DevExpress.Utils.TextOptions GetTextOptions(AppearanceObject appearance)
        {
            return appearance.TextOptions;
        }

        internal static AppearanceObject GetItemCaptionAppearance(BaseLayoutItem item)
        {
            return item.AppearanceItemCaption;
        }

        internal static void SetItemName(BaseLayoutItem item, string name)
        {
            item.Name = name;
        }

        internal static void SetTextToControlDistance(BaseLayoutItem item, int distance)
        {
            item.TextToControlDistance = distance;
        }

        internal static void SetAllowHotTrack(LayoutControlItem item, bool allowHotTrack)
        {
            item.AllowHotTrack = allowHotTrack;
        }

        /// <summary>
        /// The interval is in milliseconds and must be at least 1, otherwise
        /// ArgumentOutOfRangeException is thrown.
        /// </summary>
        internal static void SetTimerInterval(System.Windows.Forms.Timer timer, int interval)
        {
            timer.Interval = interval;
        }

        /// <summary>
        /// Tick handlers accumulate just like Click handlers, so adding one twice makes it run
        /// twice per interval.
        /// </summary>
        internal static void AddTickHandler(System.Windows.Forms.Timer timer, EventHandler handler)
        {
            timer.Tick += handler;
        }

        internal static void SetAcceptButton(Form form, IButtonControl button)
        {
            // Pressing Enter on the form clicks the accept button, unless the focused control
            // handles Enter itself.
            form.AcceptButton = button;
        }
    }
}
