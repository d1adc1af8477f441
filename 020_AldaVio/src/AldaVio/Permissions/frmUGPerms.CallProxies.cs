/*
 * Thin static wrappers, each forwarding to exactly one property read or write, event subscription
 * or method call. The targets are WinForms, DevExpress, EntitySpaces and directory-picker objects,
 * plus a few string helpers. None of them holds state, validates arguments or catches exceptions,
 * so a null target or a failing call surfaces exactly as the wrapped member raises it. The members
 * are independent of one another. Any required order comes from the wrapped objects, such as
 * BeginInit before EndInit or committing a BindingSource before saving.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.Permissions.DAL;
using CubicOrange.Windows.Forms.ActiveDirectory;

namespace AldaVio.Permissions
{
    public partial class frmUGPerms : XtraForm
    {
        #region Helpers
        /// <summary>
        /// Uses +=, so calling it twice with the same handler subscribes it twice, and the handler
        /// then runs twice per click.
        /// </summary>
        internal static void AddItemClick(BarItem item, ItemClickEventHandler handler) => item.ItemClick += handler;

        internal static void SetBarItemName(BarItem item, string name) => item.Name = name;

        internal static void SetAutoScaleDimensions(ContainerControl control, SizeF dimensions) => control.AutoScaleDimensions = dimensions;

        internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode) => control.AutoScaleMode = mode;

        internal static Control.ControlCollection GetControls(Control control) => control.Controls;

        internal static void SetControlName(Control control, string name) => control.Name = name;

        /// <summary>
        /// Like the other event helpers, this adds rather than replaces, so a repeated call with
        /// the same handler subscribes it again.
        /// </summary>
        internal static void AddFormLoad(Form form, EventHandler handler) => form.Load += handler;

        /// <summary>
        /// Ends a batch initialization; ISupportInitialize expects a matching BeginInit on the same
        /// component earlier, and property changes made between the two may be applied only here.
        /// </summary>
        internal static void EndInit(ISupportInitialize component) => component.EndInit();

        internal static RepositoryItemTextEdit GetTextEditProperties(TextEdit edit) => edit.Properties;

        /// <summary>
        /// With performLayout true, layout requests suspended since SuspendLayout run immediately;
        /// with false they wait until the next layout pass.
        /// </summary>
        internal static void ResumeFormLayout(XtraForm form, bool performLayout) => form.ResumeLayout(performLayout);

        internal static void SetFormIcon(Form form, Icon icon) => form.Icon = icon;

        internal static DataAccess GetDataAccess(Workspace workspace) => workspace.DataAccess;

        internal static object GetPermsCollection(DataAccess dataAccess) => dataAccess.PermsCollection;

        internal static IEntityCollection GetCollectionProperties(esEntityCollection collection) => collection.es;

        internal static void AddEditValueChanging(RepositoryItem item, ChangingEventHandler handler) => item.EditValueChanging += handler;

        internal static string GetConnectionName(esConnection connection) => connection.Name;

        internal static void SetConnectionName(esConnection connection, string name) => connection.Name = name;

        internal static string FormatText(string format, object argument)
        {
            // A null argument formats as an empty string, while a null format throws
            // ArgumentNullException; for example, FormatText("{0} rows", 3) gives "3 rows".
            return string.Format(format, argument);
        }

        internal static string ConcatText(string first, string second)
        {
            // Null inputs are treated as empty, so ConcatText(null, "x") returns "x" rather than
            // throwing.
            return string.Concat(first, second);
        }

        internal static Identity GetIdentity(Workspace workspace) => workspace.Identity;

        internal static string GetMyUser(Identity identity) => identity.MyUser;

        /// <summary>
        /// Lowercases with the current culture's casing rules, so the same input can give different
        /// results on machines set to different cultures.
        /// </summary>
        internal static string ToLowerText(string text) => text.ToLower();

        internal static int GetCollectionCount(esEntityCollection collection) => collection.Count;

        internal static void SetAllowedObjectTypes(DirectoryObjectPickerDialog dialog, ObjectTypes types) => dialog.AllowedObjectTypes = types;

        internal static void SetDefaultObjectTypes(DirectoryObjectPickerDialog dialog, ObjectTypes types) => dialog.DefaultObjectTypes = types;

        internal static void SetAllowedLocations(DirectoryObjectPickerDialog dialog, Locations locations) => dialog.AllowedLocations = locations;

        internal static void SetDefaultLocations(DirectoryObjectPickerDialog dialog, Locations locations) => dialog.DefaultLocations = locations;

        internal static void SetMultiSelect(DirectoryObjectPickerDialog dialog, bool multiSelect) => dialog.MultiSelect = multiSelect;

        internal static void SetTargetComputer(DirectoryObjectPickerDialog dialog, string computer) => dialog.TargetComputer = computer;

        /// <summary>
        /// Blocks until the dialog closes, and the owner keeps the dialog above that window while
        /// it is open.
        /// </summary>
        internal static DialogResult ShowCommonDialog(CommonDialog dialog, IWin32Window owner) => dialog.ShowDialog(owner);

        internal static string GetSchemaClassName(DirectoryObject directoryObject) => directoryObject.SchemaClassName;

        internal static string GetDirectoryObjectName(DirectoryObject directoryObject) => directoryObject.Name;

        internal static object GetComboItem(ComboBoxItemCollection items, int index) => items[index];

        internal static string GetExceptionMessage(Exception exception) => exception.Message;

        internal static DialogResult ShowXtraMessage(IWin32Window owner, string text)
        {
            // The message box is parented to owner; ShowMessage below uses the standard MessageBox
            // with no owner, so its box is not tied to this form.
            return XtraMessageBox.Show(owner, text);
        }

        internal static bool LoadAllEntities(esEntityCollection collection) => collection.LoadAll();

        internal static DialogResult ShowMessage(string text)
        {
            return MessageBox.Show(text);
        }

        internal static esConnection GetConnection(IEntityCollection collection) => collection.Connection;

        internal static void SetConnection(IEntityCollection collection, esConnection connection) => collection.Connection = connection;

        internal static ComboBoxItemCollection GetComboItems(RepositoryItemComboBox comboBox) => comboBox.Items;

        internal static object GetGroupName(esGroups group) => group.GroupName;

        internal static int AddComboItem(ComboBoxItemCollection items, object item) => items.Add(item);

        /// <summary>
        /// Returns false once the enumerator passes the last element; Current is only meaningful
        /// after a true result.
        /// </summary>
        internal static bool MoveNext(IEnumerator enumerator) => enumerator.MoveNext();

        internal static string GetControlText(Control control) => control.Text;

        internal static void SetErrorText(BaseEdit edit, string text) => edit.ErrorText = text;

        internal static void CreateUser(PermissionsFunctions functions, string userName, string password) => functions.CreateUser(userName, password);

        internal static void ResetQuery(PermissionsCollection collection) => collection.QueryReset();

        internal static object GetQuery(PermissionsCollection collection) => collection.Query;

        /// <summary>
        /// Returns the query object itself, so the call can be chained straight into Load.
        /// </summary>
        internal static esDynamicQuery SelectAll(esDynamicQuery query) => query.SelectAll();

        internal static object GetQueryGroupName(esPermissionsQuery query) => query.GroupName;

        internal static bool LoadQuery(esDynamicQuery query) => query.Load();

        /// <summary>
        /// Commits the pending edit of the current item to the underlying list; an uncommitted edit
        /// is not yet in the list that a later save would read.
        /// </summary>
        internal static void EndBindingEdit(BindingSource source) => source.EndEdit();

        internal static void SaveCollection(esEntityCollection collection) => collection.Save();

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult closes it and makes ShowDialog
        /// return this value.
        /// </summary>
        internal static void SetDialogResult(Form form, DialogResult result) => form.DialogResult = result;

        internal static NavigatorButton GetNavigatorButton(NavigatorButtonClickEventArgs args) => args.Button;

        internal static object GetFocusedRowCellValue(ColumnView view, string fieldName) => view.GetFocusedRowCellValue(fieldName);

        /// <summary>
        /// The one-argument StartsWith compares using the current culture rather than ordinally,
        /// and a null value throws ArgumentNullException.
        /// </summary>
        internal static bool StartsWithText(string text, string value) => text.StartsWith(value);

        /// <summary>
        /// Setting Handled to true stops the navigator from running the button's built-in action
        /// after the handler returns.
        /// </summary>
        internal static void SetNavigatorHandled(NavigatorButtonClickEventArgs args, bool handled) => args.Handled = handled;
        #endregion
    }
}
