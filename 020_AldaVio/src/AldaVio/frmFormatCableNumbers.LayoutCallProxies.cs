/*
 * Static pass-through helpers that form and grid setup code and the cable number and system name
 * format logic call in place of direct member access. Most take their target as object, cast it to
 * one concrete WinForms, DevExpress, EntitySpaces or project data type, and perform a single
 * property set, property read, event subscription or method call. Results come back as object,
 * bool, int or DialogResult, so callers cast them again or feed them into another helper, as in
 * GetCableNoFormatMasters, then GetCableNoFormatMasterQuery, then GetCableFormatNameItem, then
 * QueryItemToString, then SetDisplayMember. No state is kept, so any call order needed is that of
 * the wrapped members.
 */
namespace AldaVio
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraLayout;
    using System;
    using System.Windows.Forms;

    public partial class frmFormatCableNumbers : XtraForm
    {
        /// <summary>
        /// The handler arrives as object and is cast to EventHandler, so a delegate of any other
        /// type throws InvalidCastException before it is subscribed. A null target fails at the
        /// member access with NullReferenceException, as in every helper here that touches a member
        /// of its first argument.
        /// </summary>
        internal static void AddEditValueChanged(object b, object c)
        {
            ((BaseEdit) b).EditValueChanged += (global::System.EventHandler) c;
            return;
        }

        internal static void SetCustomizationFormText(object b, object c)
        {
            ((BaseLayoutItem) b).CustomizationFormText = (string) c;
            return;
        }

        /// <summary>
        /// The collection comes back typed as object, so it must be cast or passed to
        /// AddLayoutItems before items can be added to it.
        /// </summary>
        internal static object GetGroupItems(object b)
        {
            return ((LayoutControlGroup) b).Items;
        }

        /// <summary>
        /// Array covariance lets a LayoutControlItem[] or any other array of BaseLayoutItem
        /// subclasses pass the cast, while an object[] holding the same items throws
        /// InvalidCastException.
        /// </summary>
        internal static void AddLayoutItems(object b, object c)
        {
            ((DevExpress.XtraLayout.Utils.BaseItemCollection) b).AddRange((BaseLayoutItem[]) c);
            return;
        }

        internal static void SetItemLocation(object b, global::System.Drawing.Point c)
        {
            ((BaseLayoutItem) b).Location = c;
            return;
        }

        internal static void SetItemSize(object b, global::System.Drawing.Size c)
        {
            ((BaseLayoutItem) b).Size = c;
            return;
        }

        internal static void SetItemControl(object b, object c)
        {
            ((LayoutControlItem) b).Control = (global::System.Windows.Forms.Control) c;
            return;
        }

        internal static void SetFillControlToClientArea(object b, bool c)
        {
            ((LayoutControlItem) b).FillControlToClientArea = c;
            return;
        }

        /// <summary>
        /// DevExpress applies MaxSize and MinSize only when the item's SizeConstraintsType is
        /// Custom, so this setting has no effect unless SetSizeConstraintsType also sets Custom on
        /// the same item.
        /// </summary>
        internal static void SetItemMaxSize(object b, global::System.Drawing.Size c)
        {
            ((BaseLayoutItem) b).MaxSize = c;
            return;
        }

        internal static void SetItemText(object b, object c)
        {
            ((BaseLayoutItem) b).Text = (string) c;
            return;
        }

        internal static void SetItemTextSize(object b, global::System.Drawing.Size c)
        {
            ((BaseLayoutItem) b).TextSize = c;
            return;
        }

        internal static void SetItemName(object b, object c)
        {
            ((BaseLayoutItem) b).Name = (string) c;
            return;
        }

        internal static void SetItemTextVisible(object b, bool c)
        {
            ((BaseLayoutItem) b).TextVisible = c;
            return;
        }

        internal static void SetItemMinSize(object b, global::System.Drawing.Size c)
        {
            ((BaseLayoutItem) b).MinSize = c;
            return;
        }

        /// <summary>
        /// Setting Custom here turns on the limits from SetItemMinSize and SetItemMaxSize. With
        /// Default, those limits are ignored.
        /// </summary>
        internal static void SetSizeConstraintsType(object b, DevExpress.XtraLayout.SizeConstraintsType c)
        {
            ((LayoutControlItem) b).SizeConstraintsType = c;
            return;
        }

        /// <summary>
        /// The distance is in pixels, between the item's caption and its control.
        /// </summary>
        internal static void SetTextToControlDistance(object b, int c)
        {
            ((BaseLayoutItem) b).TextToControlDistance = c;
            return;
        }

        internal static void SetExpandButtonVisible(object b, bool c)
        {
            ((LayoutGroup) b).ExpandButtonVisible = c;
            return;
        }

        /// <summary>
        /// Returns the strip's ToolStripItemCollection as object, for use with AddToolStripItems.
        /// </summary>
        internal static object GetToolStripItems(object b)
        {
            return ((ToolStrip) b).Items;
        }

        /// <summary>
        /// As with AddLayoutItems, any array of a ToolStripItem subclass is accepted through array
        /// covariance.
        /// </summary>
        internal static void AddToolStripItems(object b, object c)
        {
            ((ToolStripItemCollection) b).AddRange((ToolStripItem[]) c);
            return;
        }

        /// <summary>
        /// The drop-down collection of a menu item is also a ToolStripItemCollection, so
        /// AddToolStripItems works on it as well.
        /// </summary>
        internal static object GetDropDownItems(object b)
        {
            return ((ToolStripDropDownItem) b).DropDownItems;
        }

        internal static void SetToolStripItemName(object b, object c)
        {
            ((ToolStripItem) b).Name = (string) c;
            return;
        }

        internal static void SetToolStripItemSize(object b, global::System.Drawing.Size c)
        {
            ((ToolStripItem) b).Size = c;
            return;
        }

        internal static void SetToolStripItemText(object b, object c)
        {
            ((ToolStripItem) b).Text = (string) c;
            return;
        }

        internal static void AddToolStripItemClick(object b, object c)
        {
            ((ToolStripItem) b).Click += (global::System.EventHandler) c;
            return;
        }

        internal static void SetDialogFileName(object b, object c)
        {
            ((FileDialog) b).FileName = (string) c;
            return;
        }

        /// <summary>
        /// AutoScaleDimensions records the font or DPI size the layout was designed at. WinForms
        /// scales by the ratio of the current size to this one. For example, a stored 6x13 font
        /// size shown at 7x15 widens controls by 7/6 and heightens them by 15/13.
        /// </summary>
        internal static void SetAutoScaleDimensions(object b, global::System.Drawing.SizeF c)
        {
            ((ContainerControl) b).AutoScaleDimensions = c;
            return;
        }

        /// <summary>
        /// Font mode compares font sizes and Dpi mode compares screen resolutions against the
        /// dimensions set by SetAutoScaleDimensions.
        /// </summary>
        internal static void SetAutoScaleMode(object b, AutoScaleMode c)
        {
            ((ContainerControl) b).AutoScaleMode = c;
            return;
        }

        internal static void SetClientSize(object b, global::System.Drawing.Size c)
        {
            ((Form) b).ClientSize = c;
            return;
        }

        internal static object GetControls(object b)
        {
            return ((Control) b).Controls;
        }

        internal static void SetMainMenuStrip(object b, object c)
        {
            ((Form) b).MainMenuStrip = (MenuStrip) c;
            return;
        }

        internal static void SetMaximizeBox(object b, bool c)
        {
            ((Form) b).MaximizeBox = c;
            return;
        }

        internal static void SetMinimizeBox(object b, bool c)
        {
            ((Form) b).MinimizeBox = c;
            return;
        }

        /// <summary>
        /// ISupportInitialize.EndInit closes a batch that BeginInit opened on the same component.
        /// Property changes made between the two are applied together at this point.
        /// </summary>
        internal static void EndInit(object b)
        {
            ((global::System.ComponentModel.ISupportInitialize) b).EndInit();
            return;
        }

        /// <summary>
        /// With false, the layout suspended earlier is resumed but not run, so PerformControlLayout
        /// or PerformFormLayout must follow for pending changes to be laid out.
        /// </summary>
        internal static void ResumeControlLayout(object b, bool c)
        {
            ((Control) b).ResumeLayout(c);
            return;
        }

        internal static void PerformControlLayout(object b)
        {
            ((Control) b).PerformLayout();
            return;
        }

        /// <summary>
        /// Same call as PerformControlLayout. Both cast to Control, so either works on a form.
        /// </summary>
        internal static void PerformFormLayout(object b)
        {
            ((Control) b).PerformLayout();
            return;
        }

        /// <summary>
        /// Takes no arguments and calls Bootstrap.Initialize once per call.
        /// </summary>
        internal static void InitializeRuntime()
        {
            RuntimeProtection.Bootstrap.Initialize();
            return;
        }

        internal static object GetProgramIcon(object b)
        {
            return ((Workspace) b).ProgramIcon;
        }

        internal static void SetFormIcon(object b, object c)
        {
            ((Form) b).Icon = (global::System.Drawing.Icon) c;
            return;
        }

        /// <summary>
        /// The key is cast to string and passed to xlate.TR. Whatever TR returns comes back as
        /// object.
        /// </summary>
        internal static object Translate(object b)
        {
            object obj2;
            obj2 = global::AldaVio.Translation.xlate.TR((string) b);
            return obj2;
        }

        internal static object GetDataAccess(object b)
        {
            return ((Workspace) b).DataAccess;
        }

        /// <summary>
        /// Reading this property does not load it. LoadAll or a query Load has to fill the
        /// collection.
        /// </summary>
        internal static object GetCableNoFormatMasters(object b)
        {
            return ((DataAccess) b).CableNoFormatMasterCollection;
        }

        /// <summary>
        /// The bool that LoadAll reports is passed through unchanged.
        /// </summary>
        internal static bool LoadAll(object b)
        {
            return ((EntitySpaces.Core.esEntityCollection) b).LoadAll();
        }

        /// <summary>
        /// The data source is assigned uncast, so any object the lookup accepts as a source passes
        /// here.
        /// </summary>
        internal static void SetLookUpDataSource(object b, object c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase) b).DataSource = c;
            return;
        }

        internal static object GetCableNoFormatMasterQuery(object b)
        {
            return ((AldaVio.ProjectFile.DAL.CableNoFormatMasterCollection) b).Query;
        }

        /// <summary>
        /// Returns the query column object, not a value. QueryItemToString turns it into the string
        /// that SetDisplayMember and SetValueMember require.
        /// </summary>
        internal static object GetCableFormatNameItem(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esCableNoFormatMasterQuery) b).FormatName;
        }

        internal static void SetDisplayMember(object b, object c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase) b).DisplayMember = (string) c;
            return;
        }

        internal static object GetCableFormatGuidItem(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esCableNoFormatMasterQuery) b).FormatGUID;
        }

        internal static void SetValueMember(object b, object c)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase) b).ValueMember = (string) c;
            return;
        }

        internal static object GetLookUpColumns(object b)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit) b).Columns;
        }

        /// <summary>
        /// Returns the index that the new column received in the lookup's column collection.
        /// </summary>
        internal static int AddLookUpColumn(object b, object c)
        {
            return ((DevExpress.XtraEditors.Controls.LookUpColumnInfoCollection) b).Add((DevExpress.XtraEditors.Controls.LookUpColumnInfo) c);
        }

        internal static object GetCableFormatDescriptionItem(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esCableNoFormatMasterQuery) b).FormatDescription;
        }

        internal static object GetCableSelectedFormatItem(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esCableNoFormatMasterQuery) b).SelectedFormat;
        }

        /// <summary>
        /// Uses esQueryItem's explicit conversion to string. That lets a typed query column supply
        /// a field name where WinForms or DevExpress members expect plain text.
        /// </summary>
        internal static object QueryItemToString(object b)
        {
            return (string)((EntitySpaces.Interfaces.esQueryItem) b);
        }

        internal static object GetCableFormatName(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esCableNoFormatMaster) b).FormatName;
        }

        /// <summary>
        /// Together with DisposeObject, this lets a caller run an enumerator loop by hand: MoveNext
        /// until it returns false, then dispose the enumerator.
        /// </summary>
        internal static bool MoveNext(object b)
        {
            return ((System.Collections.IEnumerator) b).MoveNext();
        }

        /// <summary>
        /// Throws InvalidCastException if the object does not implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object b)
        {
            ((IDisposable) b).Dispose();
            return;
        }

        internal static object GetSysNameFormatMasters(object b)
        {
            return ((DataAccess) b).ProjectSysNameFormatMasterCollection;
        }

        internal static object GetSysNameFormatMasterQuery(object b)
        {
            return ((AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection) b).Query;
        }

        internal static object GetSysNameFormatGuidItem(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esSysNameFormatMasterQuery) b).FormatGUID;
        }

        /// <summary>
        /// CollectionBase.Clear removes every element from the list.
        /// </summary>
        internal static void ClearCollection(object b)
        {
            ((global::System.Collections.CollectionBase) b).Clear();
            return;
        }

        internal static object GetSysNameFormatNameItem(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esSysNameFormatMasterQuery) b).FormatName;
        }

        internal static object GetSysNameFormatDescriptionItem(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esSysNameFormatMasterQuery) b).FormatDescription;
        }

        internal static object GetSysNameSelectedFormatItem(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esSysNameFormatMasterQuery) b).SelectedFormat;
        }

        internal static object GetSysNameFormatName(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esSysNameFormatMaster) b).FormatName;
        }

        internal static object GetSysNameFormatMaskSimple(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esSysNameFormatMaster) b).FormatMaskSimple;
        }

        /// <summary>
        /// The int is a grid row handle, not a position in the data source, so after sorting or
        /// grouping the two can differ.
        /// </summary>
        internal static bool IsRowSelected(object b, int c)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView) b).IsRowSelected(c);
        }

        /// <summary>
        /// RowCount counts the rows the view currently shows, so filtering can make it smaller than
        /// the bound collection.
        /// </summary>
        internal static int GetRowCount(object b)
        {
            return ((DevExpress.XtraGrid.Views.Base.BaseView) b).RowCount;
        }

        /// <summary>
        /// The column is named by its field name string. A name that does not exist is cast to
        /// string without complaint at this point.
        /// </summary>
        internal static void SetRowCellValue(object b, int c, object e, object f)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView) b).SetRowCellValue(c, (string) e, f);
            return;
        }

        internal static object GetSortInfo(object b)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView) b).SortInfo;
        }

        /// <summary>
        /// BeginSort holds back re-sorting while the view's SortInfo is being changed. Sorting is
        /// applied when the view's EndSort is called.
        /// </summary>
        internal static void BeginSort(object b)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView) b).BeginSort();
            return;
        }

        internal static object GetViewColumns(object b)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView) b).Columns;
        }

        /// <summary>
        /// Looks up the column by its string key in the view's column collection.
        /// </summary>
        internal static object GetColumnByName(object b, object c)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumnCollection) b)[(string) c];
        }

        internal static void ClearSelection(object b)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView) b).ClearSelection();
            return;
        }

        internal static void SelectRow(object b, int c)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView) b).SelectRow(c);
            return;
        }

        /// <summary>
        /// The Guid is passed by value as the primary key to match.
        /// </summary>
        internal static object FindCableNoFormatMaster(object b, Guid c)
        {
            return ((AldaVio.ProjectFile.DAL.CableNoFormatMasterCollection) b).FindByPrimaryKey(c);
        }

        internal static object GetCableNoFormatDetails(object b)
        {
            return ((AldaVio.ProjectFile.DAL.CableNoFormatMaster) b).CableNoFormatDetailCollectionByFKCableFormatMaster;
        }

        internal static object GetCableDetailField(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esCableNoFormatDetail) b).Field;
        }

        /// <summary>
        /// ToLower uses the current culture, so results can differ between machines with different
        /// culture settings. A null input throws NullReferenceException.
        /// </summary>
        internal static object ToLower(object b)
        {
            return ((string) b).ToLower();
        }

        /// <summary>
        /// Returns the same StringBuilder it was given, so calls can be chained or the result
        /// discarded.
        /// </summary>
        internal static object AppendText(object b, object c)
        {
            return ((System.Text.StringBuilder) b).Append((string) c);
        }

        internal static object GetCableDetailFormat(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esCableNoFormatDetail) b).Format;
        }

        internal static object GetEditValue(object b)
        {
            return ((DevExpress.XtraEditors.BaseEdit) b).EditValue;
        }

        internal static object FindSysNameFormatMaster(object b, Guid c)
        {
            return ((AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection) b).FindByPrimaryKey(c);
        }

        internal static object GetSysNameFormatDetails(object b)
        {
            return ((AldaVio.ProjectFile.DAL.SysNameFormatMaster) b).SysNameFormatDetailCollectionByFKSysNameFormatDetail;
        }

        /// <summary>
        /// Sets the collection's Sort string, which takes effect on the collection this helper
        /// receives.
        /// </summary>
        internal static void SetCollectionSort(object b, object c)
        {
            ((EntitySpaces.Core.esEntityCollection) b).Sort = (string) c;
            return;
        }

        /// <summary>
        /// String inequality here compares values by ordinal and is case-sensitive. "Abc" against
        /// "abc" returns true, and null against null returns false.
        /// </summary>
        internal static bool StringsDiffer(object b, object c)
        {
            return ((string) b != (string) c);
        }

        internal static object GetSysNameDetailField(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esSysNameFormatDetail) b).Field;
        }

        internal static object GetSysNameDetailFormat(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esSysNameFormatDetail) b).Format;
        }

        internal static void SetSysNameFormatMaskSimple(object b, object c)
        {
            ((AldaVio.ProjectFile.DAL.esSysNameFormatMaster) b).FormatMaskSimple = (string) c;
            return;
        }

        /// <summary>
        /// Because c is typed object, the single-argument string.Format overload is chosen even
        /// when c is an array. "{0} rows" with 5 gives "5 rows", and a placeholder such as {1}
        /// throws FormatException.
        /// </summary>
        internal static object FormatString(object b, object c)
        {
            return string.Format((string) b, c);
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult to any value other than None also
        /// closes the dialog. ShowDialog then returns that value to its caller.
        /// </summary>
        internal static void SetDialogResult(object b, global::System.Windows.Forms.DialogResult c)
        {
            ((Form) b).DialogResult = c;
            return;
        }

        internal static void CloseForm(object b)
        {
            ((Form) b).Close();
            return;
        }

        internal static bool IsCollectionDirty(object b)
        {
            return ((EntitySpaces.Core.esEntityCollection) b).IsDirty;
        }

        /// <summary>
        /// EndEdit commits the pending edit to the list the binding source is bound to. When that
        /// list is an entity collection, IsCollectionDirty and SaveCollection see a grid edit only
        /// after this call.
        /// </summary>
        internal static void EndBindingEdit(object b)
        {
            ((BindingSource) b).EndEdit();
            return;
        }

        internal static void SaveCollection(object b)
        {
            ((EntitySpaces.Core.esEntityCollection) b).Save();
            return;
        }

        /// <summary>
        /// Ordinal, case-sensitive equality. Two nulls compare equal, and null against "" does not.
        /// </summary>
        internal static bool StringsEqual(object b, object c)
        {
            return ((string) b == (string) c);
        }

        internal static object GetCables(object b)
        {
            return ((DataAccess) b).CablesCollection;
        }

        internal static object GetCablesQuery(object b)
        {
            return ((AldaVio.ProjectFile.DAL.CablesCollection) b).Query;
        }

        /// <summary>
        /// The result of esQueryItem's != operator with a string is returned as object, so it can
        /// be placed in the object[] that Where takes.
        /// </summary>
        internal static object QueryItemNotEqual(object b, object c)
        {
            return (((EntitySpaces.Interfaces.esQueryItem) b) != (string) c);
        }

        /// <summary>
        /// The conditions must already be in an object[]. A single condition passed without the
        /// array throws InvalidCastException.
        /// </summary>
        internal static object Where(object b, object c)
        {
            return ((EntitySpaces.Interfaces.esDynamicQuery) b).Where((object[]) c);
        }

        /// <summary>
        /// Returns the button the user pressed, so callers can branch on results such as Yes or No.
        /// </summary>
        internal static global::System.Windows.Forms.DialogResult ShowMessage(object b, object c, MessageBoxButtons e)
        {
            return XtraMessageBox.Show((string) b, (string) c, e);
        }

        internal static object GetCableMaskItem(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esCablesQuery) b).CableMask;
        }

        /// <summary>
        /// Runs the built query and passes its bool result straight back.
        /// </summary>
        internal static bool LoadQuery(object b)
        {
            return ((EntitySpaces.Interfaces.esDynamicQuery) b).Load();
        }

        internal static object GetCableFormatMaskSimple(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esCableNoFormatMaster) b).FormatMaskSimple;
        }

        internal static int GetCollectionCount(object b)
        {
            return ((EntitySpaces.Core.esEntityCollection) b).Count;
        }

        /// <summary>
        /// Shows the text with no caption or owner and returns the default button result.
        /// </summary>
        internal static global::System.Windows.Forms.DialogResult ShowText(object b)
        {
            return XtraMessageBox.Show((string) b);
        }

        internal static void EmitNeedsRefresh(object b)
        {
            ((DataAccess) b).EmitNeedsRefresh();
            return;
        }

        internal static void WriteConsoleLine(object b)
        {
            global::System.Console.WriteLine((string) b);
            return;
        }

        internal static object GetCableFormatMaskComplex(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esCableNoFormatMaster) b).FormatMaskComplex;
        }

        /// <summary>
        /// Passing the form as owner keeps the message box in front of that window.
        /// </summary>
        internal static global::System.Windows.Forms.DialogResult ShowOwnedMessageWithIcon(object b, object c, object e, MessageBoxButtons f, MessageBoxIcon m)
        {
            return XtraMessageBox.Show((IWin32Window) b, (string) c, (string) e, f, m);
        }

        /// <summary>
        /// QueryReset gives the collection a fresh query, so conditions from a previous query do
        /// not carry over into the next GetSystemsQuery.
        /// </summary>
        internal static void ResetSystemsQuery(object b)
        {
            ((AldaVio.ProjectFile.DAL.SystemsCollection) b).QueryReset();
            return;
        }

        internal static object GetSystemsQuery(object b)
        {
            return ((AldaVio.ProjectFile.DAL.SystemsCollection) b).Query;
        }

        internal static object GetSysNameMaskItem(object b)
        {
            return ((AldaVio.ProjectFile.DAL.esSystemsQuery) b).SysNameMask;
        }

        internal static void SetSysNameMask(object b, object c)
        {
            ((AldaVio.ProjectFile.DAL.esSystems) b).SysNameMask = (string) c;
            return;
        }

        /// <summary>
        /// The event arguments are cast to WCGenericEventArgs before they are handed to the
        /// workspace.
        /// </summary>
        internal static void RaiseSysNameFormatChanged(object b, object c)
        {
            ((Workspace) b).OnAfterProjectSysNameFormatChanged((AldaVio.Delegates.WCGenericEventArgs) c);
            return;
        }

        /// <summary>
        /// Guid equality compares all 16 bytes, so two empty Guids are equal.
        /// </summary>
        internal static bool GuidsEqual(Guid b, Guid c)
        {
            return (b == c);
        }

        internal static void SetColumnEdit(object b, object c)
        {
            ((GridColumn) b).ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem) c;
            return;
        }

        /// <summary>
        /// Makes the grid read its data source again, so changes made directly to the bound objects
        /// become visible.
        /// </summary>
        internal static void RefreshGridDataSource(object b)
        {
            ((DevExpress.XtraGrid.GridControl) b).RefreshDataSource();
            return;
        }

        internal static global::System.Windows.Forms.DialogResult ShowOwnedMessage(object b, object c, object e, MessageBoxButtons f)
        {
            return XtraMessageBox.Show((IWin32Window) b, (string) c, (string) e, f);
        }

        /// <summary>
        /// Sets whether the open dialog lets the user select more than one file.
        /// </summary>
        internal static void SetMultiselect(object b, bool c)
        {
            ((OpenFileDialog) b).Multiselect = c;
            return;
        }
    }
}
