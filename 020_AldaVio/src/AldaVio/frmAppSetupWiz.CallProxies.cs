/*
 * Gathers static proxy methods that let the setup wizard's other code reach WinForms, DevExpress
 * grid and wizard, VectorDraw color, EntitySpaces data and settings members through untyped object
 * arguments. Each proxy casts its arguments to the concrete type the call needs, makes one call or
 * property access, and hands the result back, boxed as object unless a value type such as bool,
 * int or DialogResult is returned directly. None of them keep state; all state lives in the
 * controls, collections, connections and settings objects passed in. A wrong argument type raises
 * InvalidCastException at the cast, while a null passes the cast and then fails at the member
 * access unless the called member accepts null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Net.NetworkInformation;
using System.Xml.XPath;

using Microsoft.Win32;
using AldaVio.GlobalDataAccess;
using AldaVio.Permissions.DAL;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.CommonPaths;
using AldaVio.Interfaces;
using VectorDraw.Professional.vdPrimaries;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VectorDraw.Professional.vdObjects;
using DevExpress.Utils;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;


namespace AldaVio
{
    public partial class frmAppSetupWiz : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Shows a DevExpress message box with owner cast to IWin32Window, so the box is parented
        /// to that window; a form works as owner.
        /// </summary>
        internal static DialogResult ShowMessage(object owner, object text)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((IWin32Window)owner, (string)text);
        }

        /// <summary>
        /// Reads which way the wizard just moved, so handlers can tell Next from Back; args must be
        /// WizardPageChangedEventArgs, not the Changing variant.
        /// </summary>
        internal static DevExpress.XtraWizard.Direction GetPageChangedDirection(object args)
        {
            return ((DevExpress.XtraWizard.WizardPageChangedEventArgs)args).Direction;
        }

        /// <summary>
        /// Returns the page that was left, as object, from the same PageChanged args that
        /// GetPageChangedDirection reads.
        /// </summary>
        internal static object GetPreviousPage(object args)
        {
            return ((DevExpress.XtraWizard.WizardPageChangedEventArgs)args).PrevPage;
        }

        internal static bool IsChecked(object checkEdit)
        {
            return ((DevExpress.XtraEditors.CheckEdit)checkEdit).Checked;
        }

        /// <summary>
        /// Assigning Page on the PageChanging args replaces the page the wizard is about to show,
        /// which is how navigation is redirected to another page.
        /// </summary>
        internal static void SetChangingPage(object args, object page)
        {
            ((DevExpress.XtraWizard.WizardPageChangingEventArgs)args).Page = (DevExpress.XtraWizard.BaseWizardPage)page;
        }

        /// <summary>
        /// Current culture of the calling thread; GetNumberFormat and then GetDecimalSeparator take
        /// this value in turn to reach the separator string.
        /// </summary>
        internal static object GetCurrentCulture()
        {
            return System.Globalization.CultureInfo.CurrentCulture;
        }

        internal static object GetNumberFormat(object culture)
        {
            return ((System.Globalization.CultureInfo)culture).NumberFormat;
        }

        /// <summary>
        /// Culture dependent: "." under en-US and "," under de-DE; ToCharArray turns such a result
        /// into a one-element char array.
        /// </summary>
        internal static object GetDecimalSeparator(object numberFormat)
        {
            return ((System.Globalization.NumberFormatInfo)numberFormat).NumberDecimalSeparator;
        }

        internal static object ToCharArray(object text)
        {
            return ((string)text).ToCharArray();
        }

        /// <summary>
        /// Reads one value from the project settings store by section and key and returns it
        /// untyped; converters such as ParseBool turn it into a typed value.
        /// </summary>
        internal static object GetProjectSetting(SettingsPaths sp, object section, object key)
        {
            return SettingsUtilities.GetProjectSetting(sp, (string)section, (string)key);
        }

        /// <summary>
        /// Joins with the platform separator, for example "C:\Data" and "Support" give
        /// "C:\Data\Support"; if path2 is rooted it is returned alone, and a null part throws
        /// ArgumentNullException.
        /// </summary>
        internal static object CombinePath(object path1, object path2)
        {
            return System.IO.Path.Combine((string)path1, (string)path2);
        }

        internal static object GetSupportPath(object name)
        {
            return AldaVio.CommonPaths.Paths.GetSupportPath((string)name);
        }

        /// <summary>
        /// bool.Parse accepts "true" or "false" in any letter case with surrounding white space;
        /// other text throws FormatException and null throws ArgumentNullException.
        /// </summary>
        internal static bool ParseBool(object text)
        {
            return bool.Parse((string)text);
        }

        internal static void SetChecked(object checkEdit, bool value)
        {
            ((DevExpress.XtraEditors.CheckEdit)checkEdit).Checked = value;
        }

        /// <summary>
        /// Uses string value equality, which is ordinal and case sensitive: "Abc" and "abc" differ,
        /// and two nulls count as equal.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static object GetUserDrawingSettings()
        {
            return SettingsUtilities.DrawingSettings.GetUserDrawingSettings();
        }

        /// <summary>
        /// Adds, never replaces, a ValidateRow handler; calling this twice with the same delegate
        /// makes it run twice per validation.
        /// </summary>
        internal static void AddValidateRowHandler(object view, object handler)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).ValidateRow += (DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler)handler;
        }

        internal static void SetColumnVisible(object column, bool value)
        {
            ((DevExpress.XtraGrid.Columns.GridColumn)column).Visible = value;
        }

        /// <summary>
        /// Returns the view's column collection untyped; GetColumnByName indexes it by field name.
        /// </summary>
        internal static object GetColumns(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).Columns;
        }

        internal static object GetColumnOptions(object column)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumn)column).OptionsColumn;
        }

        /// <summary>
        /// options must be the OptionsColumn object obtained from GetColumnOptions; false makes the
        /// column read-only in the grid.
        /// </summary>
        internal static void SetAllowEdit(object options, bool value)
        {
            ((DevExpress.XtraGrid.Columns.OptionsColumn)options).AllowEdit = value;
        }

        internal static object GetColumnByName(object columns, object fieldName)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumnCollection)columns)[(string)fieldName];
        }

        /// <summary>
        /// Expects the GridView's options view object; with ColumnAutoWidth off, widths set through
        /// SetColumnWidth are kept instead of being scaled to fit the grid.
        /// </summary>
        internal static void SetColumnAutoWidth(object optionsView, bool value)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridOptionsView)optionsView).ColumnAutoWidth = value;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((DevExpress.XtraGrid.Columns.GridColumn)column).Width = width;
        }

        /// <summary>
        /// Returns the index the item received in the combo's item collection, which
        /// SetComboSelectedIndex can then use to select it.
        /// </summary>
        internal static int AddComboItem(object items, object item)
        {
            return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)items).Add(item);
        }

        /// <summary>
        /// Subscribes a handler that picks an editor per cell; the handler answers through
        /// SetRepositoryItem on the same args and reads the row with GetCustomRowCellRowHandle.
        /// </summary>
        internal static void AddCustomRowCellEditHandler(object view, object handler)
        {
            ((DevExpress.XtraGrid.Views.Grid.GridView)view).CustomRowCellEdit += (DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler)handler;
        }

        /// <summary>
        /// Uses the single-argument StartsWith, which compares under the current culture and is
        /// case sensitive.
        /// </summary>
        internal static bool StartsWith(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }

        /// <summary>
        /// Lowercases with current culture rules, so results can differ by locale, for example for
        /// "I" under a Turkish culture.
        /// </summary>
        internal static object ToLower(object text)
        {
            return ((string)text).ToLower();
        }

        internal static void SetComboSelectedIndex(object comboBox, int index)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)comboBox).SelectedIndex = index;
        }

        /// <summary>
        /// Casts to the shared CustomRowCellEventArgs base, so it reads the row handle from
        /// CustomRowCellEdit args as well.
        /// </summary>
        internal static int GetCustomRowCellRowHandle(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomRowCellEventArgs)args).RowHandle;
        }

        /// <summary>
        /// Setting RepositoryItem makes the grid use that editor for this one cell instead of the
        /// column's default editor.
        /// </summary>
        internal static void SetRepositoryItem(object args, object item)
        {
            ((DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs)args).RepositoryItem = (DevExpress.XtraEditors.Repository.RepositoryItem)item;
        }

        /// <summary>
        /// The result is a grid row handle, not a data source index; group rows and the new item
        /// row have negative handles.
        /// </summary>
        internal static int GetFocusedRowHandle(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).FocusedRowHandle;
        }

        /// <summary>
        /// Can be null when no column has focus, in which case a following GetFieldName call throws
        /// NullReferenceException.
        /// </summary>
        internal static object GetFocusedColumn(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).FocusedColumn;
        }

        internal static object GetFieldName(object column)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumn)column).FieldName;
        }

        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// Takes the CustomDrawEventArgs base, so the same RowCellCustomDraw args also serve
        /// GetGraphics, GetGraphicsCache and GetAppearance.
        /// </summary>
        internal static System.Drawing.Rectangle GetDrawBounds(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)args).Bounds;
        }

        internal static void SetColorPalette(object color, object palette)
        {
            ((VectorDraw.Professional.vdObjects.vdColor)color).Palette = (VectorDraw.Professional.vdObjects.vdPalette)palette;
        }

        internal static object GetDisplayText(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs)args).DisplayText;
        }

        /// <summary>
        /// int.Parse uses the current culture and throws FormatException on non-numeric text and
        /// OverflowException outside Int32 range, for example "3000000000".
        /// </summary>
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        internal static void SetColorFromInt32(object color, int value)
        {
            ((VectorDraw.Professional.vdObjects.vdColor)color).FromInt32(value);
        }

        internal static void SetColorFromString(object color, object value)
        {
            ((VectorDraw.Professional.vdObjects.vdColor)color).FromString((string)value);
        }

        /// <summary>
        /// The casts make overload resolution pick the typed DrawColorCell overload of this class;
        /// without them the call would bind back to this method and recurse endlessly.
        /// </summary>
        internal static System.Drawing.Rectangle DrawColorCell(object args, System.Drawing.Rectangle bounds, object color)
        {
            return DrawColorCell((DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs)args, bounds, (VectorDraw.Professional.vdObjects.vdColor)color);
        }

        /// <summary>
        /// Reads a cell by row handle and field name; the value comes back boxed in whatever type
        /// the data source stores.
        /// </summary>
        internal static object GetRowCellValue(object view, int rowHandle, object fieldName)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetRowCellValue(rowHandle, (string)fieldName);
        }

        internal static int GetCustomDrawRowHandle(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs)args).RowHandle;
        }

        /// <summary>
        /// Convert.ToInt16 returns 0 for null text, unlike ParseInt which throws, and raises
        /// OverflowException outside -32768 to 32767, for example for "40000".
        /// </summary>
        internal static short ToInt16(object text)
        {
            return System.Convert.ToInt16((string)text);
        }

        internal static void SetColorIndex(object color, short index)
        {
            ((VectorDraw.Professional.vdObjects.vdColor)color).ColorIndex = index;
        }

        /// <summary>
        /// Writes a value to the project settings store under section; unlike GetProjectSetting
        /// there is no separate key argument, the third argument is the value.
        /// </summary>
        internal static void SetProjectSetting(SettingsPaths sp, object section, object value)
        {
            SettingsUtilities.SetProjectSetting(sp, (string)section, (string)value);
        }

        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// Removes leading and trailing white space, so "  C:\Temp " becomes "C:\Temp"; null text
        /// throws NullReferenceException.
        /// </summary>
        internal static object Trim(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Unlike Trim this tolerates null: null and "" both give true, while " " gives false, so
        /// text must be trimmed first for blanks to count as empty.
        /// </summary>
        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static void SetSupportPath(object name, object path)
        {
            AldaVio.CommonPaths.Paths.SetSupportPath((string)name, (string)path);
        }

        /// <summary>
        /// table must be a DataTable and is handed over whole to the drawing settings store.
        /// </summary>
        internal static void SetDrawingSettings(object table)
        {
            SettingsUtilities.DrawingSettings.setDrawingSettings((System.Data.DataTable)table);
        }

        internal static bool IsShortcutsDirty(object shortcuts)
        {
            return ((ucKBShortCuts)shortcuts).IsDirty;
        }

        internal static void SortShortcuts(object shortcuts)
        {
            ((ucKBShortCuts)shortcuts).Sort();
        }

        internal static object GetWorkspaceCommands(object workspace)
        {
            return ((Workspace)workspace).Commands;
        }

        /// <summary>
        /// Replaces the connection string; the new value takes effect at the next OpenConnection.
        /// </summary>
        internal static void SetConnectionString(object connection, object connectionString)
        {
            ((System.Data.Common.DbConnection)connection).ConnectionString = (string)connectionString;
        }

        /// <summary>
        /// Returns values such as Open and Closed, which tell a caller whether OpenConnection or
        /// CloseConnection is the call to make.
        /// </summary>
        internal static ConnectionState GetConnectionState(object connection)
        {
            return ((System.Data.Common.DbConnection)connection).State;
        }

        internal static void OpenConnection(object connection)
        {
            ((System.Data.Common.DbConnection)connection).Open();
        }

        internal static void SetProviderClass(object element, object providerClass)
        {
            ((EntitySpaces.Interfaces.esConnectionElement)element).ProviderClass = (string)providerClass;
        }

        internal static void SetSqlAccessType(object element, EntitySpaces.Interfaces.esSqlAccessType accessType)
        {
            ((EntitySpaces.Interfaces.esConnectionElement)element).SqlAccessType = accessType;
        }

        internal static void SetDatabaseVersion(object element, object version)
        {
            ((EntitySpaces.Interfaces.esConnectionElement)element).DatabaseVersion = (string)version;
        }

        internal static object GetConnectionInfo()
        {
            return EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo;
        }

        internal static object GetConnections(object settings)
        {
            return ((EntitySpaces.Interfaces.esConfigSettings)settings).Connections;
        }

        internal static object GetCollectionEs(object collection)
        {
            return ((EntitySpaces.Core.esEntityCollection)collection).es;
        }

        internal static object GetCollectionConnection(object collection)
        {
            return ((EntitySpaces.Core.IEntityCollection)collection).Connection;
        }

        internal static object GetConnectionElementName(object element)
        {
            return ((EntitySpaces.Interfaces.esConnectionElement)element).Name;
        }

        internal static void SetConnectionName(object connection, object name)
        {
            ((EntitySpaces.Interfaces.esConnection)connection).Name = (string)name;
        }

        internal static object GetEquipmentQuery(object collection)
        {
            return ((AldaVio.GlobalDataAccess.EquipmentCollection)collection).Query;
        }

        internal static object GetEquipmentNameItem(object query)
        {
            return ((AldaVio.GlobalDataAccess.esEquipmentQuery)query).EquipmentName;
        }

        /// <summary>
        /// Applies the EntitySpaces == operator between a query item and a string; the result is a
        /// query condition, not a bool, returned untyped.
        /// </summary>
        internal static object QueryItemEquals(object item, object value)
        {
            return (EntitySpaces.Interfaces.esQueryItem)item == (string)value;
        }

        /// <summary>
        /// items must be an object array whose entries are conditions such as QueryItemEquals
        /// results; Where's return value is passed back untyped.
        /// </summary>
        internal static object AddWhere(object query, object items)
        {
            return ((EntitySpaces.Interfaces.esDynamicQuery)query).Where((object[])items);
        }

        internal static void RemoveConnection(object connections, object element)
        {
            ((EntitySpaces.Interfaces.esConnectionsCollection)connections).Remove((EntitySpaces.Interfaces.esConnectionElement)element);
        }

        /// <summary>
        /// string.Concat treats null as empty, so Concat(null, "x") gives "x".
        /// </summary>
        internal static object Concat(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static System.Drawing.Color GetSystemColor(object color)
        {
            return ((VectorDraw.Professional.vdObjects.vdColor)color).SystemColor;
        }

        internal static object GetGraphics(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)args).Graphics;
        }

        internal static object GetGraphicsCache(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)args).Cache;
        }

        internal static object GetAppearance(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)args).Appearance;
        }

        /// <summary>
        /// font and format must be a Font and a StringFormat; maxWidth is passed through as the
        /// layout width for measuring the text.
        /// </summary>
        internal static System.Drawing.SizeF CalcTextSize(object cache, object text, object font, object format, int maxWidth)
        {
            return ((DevExpress.Utils.Drawing.GraphicsCache)cache).CalcTextSize((string)text, (System.Drawing.Font)font, (System.Drawing.StringFormat)format, maxWidth);
        }

        /// <summary>
        /// Each channel is a byte from 0 to 255, read alongside GetGreen and GetBlue.
        /// </summary>
        internal static byte GetRed(object color)
        {
            return ((VectorDraw.Professional.vdObjects.vdColor)color).Red;
        }

        /// <summary>
        /// Returns the same StringBuilder instance, so appends can be chained.
        /// </summary>
        internal static object AppendText(object builder, object text)
        {
            return ((System.Text.StringBuilder)builder).Append((string)text);
        }

        internal static byte GetGreen(object color)
        {
            return ((VectorDraw.Professional.vdObjects.vdColor)color).Green;
        }

        internal static byte GetBlue(object color)
        {
            return ((VectorDraw.Professional.vdObjects.vdColor)color).Blue;
        }

        internal static object GetPressedButton(object args)
        {
            return ((DevExpress.XtraEditors.Controls.ButtonPressedEventArgs)args).Button;
        }

        /// <summary>
        /// Comparing Kind with a ButtonPredefines value, for example Ellipsis, tells which editor
        /// button from GetPressedButton was pressed.
        /// </summary>
        internal static DevExpress.XtraEditors.Controls.ButtonPredefines GetButtonKind(object button)
        {
            return ((DevExpress.XtraEditors.Controls.EditorButton)button).Kind;
        }

        internal static object GetFocusedRowCellDisplayText(object view, object fieldName)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).GetFocusedRowCellDisplayText((string)fieldName);
        }

        /// <summary>
        /// Blocks until the form closes and returns the DialogResult it closed with.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }

        /// <summary>
        /// Forwards to the typed GetColorInfo of this class and returns its result untyped.
        /// </summary>
        internal static object ColorToText(object color)
        {
            return GetColorInfo((VectorDraw.Professional.vdObjects.vdColor)color);
        }

        /// <summary>
        /// Writes to the given column of the focused row, whereas SetFocusedValue writes to
        /// whichever cell has focus.
        /// </summary>
        internal static void SetFocusedRowCellValue(object view, object column, object value)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).SetFocusedRowCellValue((DevExpress.XtraGrid.Columns.GridColumn)column, value);
        }

        internal static void SetFocusedValue(object view, object value)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).SetFocusedValue(value);
        }

        /// <summary>
        /// Works for any CommonDialog, for example a FolderBrowserDialog whose chosen folder
        /// GetSelectedPath then reads.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object dialog, object owner)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog((IWin32Window)owner);
        }

        internal static object GetSelectedPath(object dialog)
        {
            return ((System.Windows.Forms.FolderBrowserDialog)dialog).SelectedPath;
        }

        internal static int GetComboSelectedIndex(object comboBox)
        {
            return ((DevExpress.XtraEditors.ComboBoxEdit)comboBox).SelectedIndex;
        }

        /// <summary>
        /// Overload with caption, buttons and icon; the returned DialogResult tells which button
        /// closed the box.
        /// </summary>
        internal static DialogResult ShowMessage(object owner, object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Replaces every occurrence, ordinal and case sensitive, for example "a\b\c" with "\"
        /// replaced by "/" gives "a/b/c"; an empty oldValue throws ArgumentException.
        /// </summary>
        internal static object Replace(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object GetDataAccess(object workspace)
        {
            return ((Workspace)workspace).DataAccess;
        }

        internal static object GetPermissionConnection(object dataAccess)
        {
            return ((DataAccess)dataAccess).GetPermissionConnection();
        }

        internal static void SetPermissionsCollectionConnection(object dataAccess, object element)
        {
            ((DataAccess)dataAccess).SetPermissionsCollectionConnection((EntitySpaces.Interfaces.esConnectionElement)element);
        }

        internal static object GetPermsCollection(object dataAccess)
        {
            return ((DataAccess)dataAccess).PermsCollection;
        }

        internal static void CreateGroup(object functions, object groupName, object description)
        {
            ((AldaVio.Permissions.DAL.PermissionsFunctions)functions).CreateGroup((string)groupName, (string)description);
        }

        internal static object GetUsersQuery(object users)
        {
            return ((AldaVio.Permissions.DAL.UsersCollection)users).Query;
        }

        internal static object GetUserNameItem(object query)
        {
            return ((AldaVio.Permissions.DAL.esUsersQuery)query).UserName;
        }

        /// <summary>
        /// Adds a new entity to the collection and returns it; SetUserName fills it and
        /// SaveCollection persists it.
        /// </summary>
        internal static object AddNewUser(object users)
        {
            return ((AldaVio.Permissions.DAL.UsersCollection)users).AddNew();
        }

        /// <summary>
        /// Name of the user account the process runs under, without a domain part.
        /// </summary>
        internal static object GetEnvironmentUserName()
        {
            return System.Environment.UserName;
        }

        internal static void SetUserName(object user, object userName)
        {
            ((AldaVio.Permissions.DAL.esUsers)user).UserName = (string)userName;
        }

        /// <summary>
        /// Persists the pending changes of the collection through EntitySpaces.
        /// </summary>
        internal static void SaveCollection(object collection)
        {
            ((EntitySpaces.Core.esEntityCollection)collection).Save();
        }

        internal static object GetUserGroup(object user)
        {
            return ((AldaVio.Permissions.DAL.esUsers)user).Group;
        }

        internal static void SetIdentityGroup(object identity, object group)
        {
            ((Identity)identity).MyGroup = (string)group;
        }

        internal static object GetIdentity(object workspace)
        {
            return ((Workspace)workspace).Identity;
        }

        internal static object GetUserName(object user)
        {
            return ((AldaVio.Permissions.DAL.esUsers)user).UserName;
        }

        internal static void SetIdentityUser(object identity, object userName)
        {
            ((Identity)identity).MyUser = (string)userName;
        }

        internal static void SetUserGroup(object user, object group)
        {
            ((AldaVio.Permissions.DAL.esUsers)user).Group = (string)group;
        }

        internal static void SetIsAdministrator(object workspace, bool value)
        {
            ((Workspace)workspace).IsAdministrator = value;
        }

        internal static object GetUserAt(object users, int index)
        {
            return ((AldaVio.Permissions.DAL.esUsersCollection)users)[index];
        }

        internal static object GetPermissionsQuery(object permissions)
        {
            return ((AldaVio.Permissions.DAL.PermissionsCollection)permissions).Query;
        }

        internal static object GetGroupNameItem(object query)
        {
            return ((AldaVio.Permissions.DAL.esPermissionsQuery)query).GroupName;
        }

        internal static object GetIdentityGroup(object identity)
        {
            return ((Identity)identity).MyGroup;
        }

        /// <summary>
        /// Runs the dynamic query, for example one narrowed through AddWhere, and returns the
        /// library's bool result unchanged.
        /// </summary>
        internal static bool LoadQuery(object query)
        {
            return ((EntitySpaces.Interfaces.esDynamicQuery)query).Load();
        }

        /// <summary>
        /// Overload with no owner window and no caption.
        /// </summary>
        internal static DialogResult ShowMessage(object text)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show((string)text);
        }

        /// <summary>
        /// DbConnection.Close may be called on a connection that is already closed without raising
        /// an error.
        /// </summary>
        internal static void CloseConnection(object connection)
        {
            ((System.Data.Common.DbConnection)connection).Close();
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        /// <summary>
        /// connection must be an esConnection, such as one named through SetConnectionName, and
        /// replaces the collection's current connection.
        /// </summary>
        internal static void SetCollectionConnection(object collection, object connection)
        {
            ((EntitySpaces.Core.IEntityCollection)collection).Connection = (EntitySpaces.Interfaces.esConnection)connection;
        }
    }
}
