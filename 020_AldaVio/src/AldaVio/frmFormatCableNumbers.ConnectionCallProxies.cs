/*
 * Gathers one-line static helpers for the cable-number format form. Each takes loosely typed
 * object arguments, casts them to a concrete type and forwards the call to a single property,
 * method or operator. They fall into groups: reading project locator and dialog data, filling and
 * registering EntitySpaces connection elements, running collection syncs, editing format master
 * entities, and reading grid, editor and string values. No helper holds state; any state lives in
 * the objects passed in. A wrong argument type raises InvalidCastException at the cast, and a null
 * reference argument fails only when its member is used.
 */
namespace AldaVio
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using QWhale.Common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.ProjectFileFunctions;
    using AldaVio.Properties;

    public partial class frmFormatCableNumbers : XtraForm
    {
        /// <summary>
        /// Returns the chosen path of any FileDialog subclass, such as an open or save dialog, as
        /// object, so callers cast it back to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog) dialog).FileName;
        }

        /// <summary>
        /// Shows a modal DevExpress message box owned by the given window and returns the button
        /// the user pressed; owner must implement IWin32Window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object owner, object text)
        {
            return XtraMessageBox.Show((IWin32Window) owner, (string) text);
        }

        /// <summary>
        /// The three locator getters read FullName, DatabasePath and DatabaseFileName from one
        /// ProjectLocatorFile; the last two can be joined with CombinePath to form a database file
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocatorFullName(object locator)
        {
            return ((ProjectLocatorFile) locator).FullName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocatorDatabasePath(object locator)
        {
            return ((ProjectLocatorFile) locator).DatabasePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocatorDatabaseFileName(object locator)
        {
            return ((ProjectLocatorFile) locator).DatabaseFileName;
        }

        /// <summary>
        /// Path.Combine inserts a separator where needed, so "a" and "b.db" give "a\b.db" on
        /// Windows; if second is rooted, first is dropped and second comes back alone, and a null
        /// argument throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePath(object first, object second)
        {
            return Path.Combine((string) first, (string) second);
        }

        /// <summary>
        /// C# string concatenation treats a null operand as empty: "abc" and null give "abc", and
        /// two nulls give "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return ((string) first) + ((string) second);
        }

        /// <summary>
        /// Together with the setters that follow, this fills one esConnectionElement property by
        /// property; AddConnection puts the element into the collection from GetConnections, and
        /// RemoveConnection takes it out again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementName(object element, object value)
        {
            ((EntitySpaces.Interfaces.esConnectionElement) element).Name = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementConnectionString(object element, object value)
        {
            ((EntitySpaces.Interfaces.esConnectionElement) element).ConnectionString = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementProviderClass(object element, object value)
        {
            ((EntitySpaces.Interfaces.esConnectionElement) element).ProviderClass = (string) value;
        }

        /// <summary>
        /// Hands back the Connections collection typed as object; AddConnection and
        /// RemoveConnection cast it to esConnectionsCollection before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnections(object settings)
        {
            return ((EntitySpaces.Interfaces.esConfigSettings) settings).Connections;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddConnection(object connections, object element)
        {
            ((EntitySpaces.Interfaces.esConnectionsCollection) connections).Add((EntitySpaces.Interfaces.esConnectionElement) element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementProvider(object element, object value)
        {
            ((EntitySpaces.Interfaces.esConnectionElement) element).Provider = (string) value;
        }

        /// <summary>
        /// Unlike the other setters, this one takes the esSqlAccessType enum directly, so the value
        /// is neither boxed nor cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementSqlAccessType(object element, EntitySpaces.Interfaces.esSqlAccessType value)
        {
            ((EntitySpaces.Interfaces.esConnectionElement) element).SqlAccessType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementDatabaseVersion(object element, object value)
        {
            ((EntitySpaces.Interfaces.esConnectionElement) element).DatabaseVersion = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementProviderMetadataKey(object element, object value)
        {
            ((EntitySpaces.Interfaces.esConnectionElement) element).ProviderMetadataKey = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEs(object collection)
        {
            return ((EntitySpaces.Core.esEntityCollection) collection).es;
        }

        /// <summary>
        /// Casts through the IEntityCollection interface rather than a class, so any collection
        /// implementing it works; SetConnectionName then sets the Name of the esConnection returned
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionConnection(object collection)
        {
            return ((EntitySpaces.Core.IEntityCollection) collection).Connection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnectionName(object connection, object value)
        {
            ((EntitySpaces.Interfaces.esConnection) connection).Name = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentProjectConnection(object workspace)
        {
            return ((Workspace) workspace).CurrentProjectConnection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementName(object element)
        {
            return ((EntitySpaces.Interfaces.esConnectionElement) element).Name;
        }

        /// <summary>
        /// The three Sync proxies pass a target, a source, a direction, a conflict directive and
        /// two added-record collections to the Sync method of one collection type. All four
        /// collection arguments must be of that same type or a cast fails, and the result comes
        /// back as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SyncSysNameFormatMasters(object target, object source, AldaVio.ProjectFile.DAL.SyncDirection direction, AldaVio.ProjectFile.DAL.ConflictDirective directive, object addedHere, object addedThere)
        {
            return ((AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection) target).Sync((AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection) source, direction, directive, (AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection) addedHere, (AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection) addedThere);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SyncSysNameFormatDetails(object target, object source, AldaVio.ProjectFile.DAL.SyncDirection direction, AldaVio.ProjectFile.DAL.ConflictDirective directive, object addedHere, object addedThere)
        {
            return ((AldaVio.ProjectFile.DAL.SysNameFormatDetailCollection) target).Sync((AldaVio.ProjectFile.DAL.SysNameFormatDetailCollection) source, direction, directive, (AldaVio.ProjectFile.DAL.SysNameFormatDetailCollection) addedHere, (AldaVio.ProjectFile.DAL.SysNameFormatDetailCollection) addedThere);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SyncCableNoFormatDetails(object target, object source, AldaVio.ProjectFile.DAL.SyncDirection direction, AldaVio.ProjectFile.DAL.ConflictDirective directive, object addedHere, object addedThere)
        {
            return ((AldaVio.ProjectFile.DAL.CableNoFormatDetailCollection) target).Sync((AldaVio.ProjectFile.DAL.CableNoFormatDetailCollection) source, direction, directive, (AldaVio.ProjectFile.DAL.CableNoFormatDetailCollection) addedHere, (AldaVio.ProjectFile.DAL.CableNoFormatDetailCollection) addedThere);
        }

        /// <summary>
        /// Reads RecordsAddedHere from a SyncStats object and, unlike most helpers here, returns
        /// the count as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRecordsAddedHere(object stats)
        {
            return ((AldaVio.ProjectFile.DAL.SyncStats) stats).RecordsAddedHere;
        }

        /// <summary>
        /// StringBuilder.AppendLine adds the text plus Environment.NewLine and returns the same
        /// builder, so calls can be chained; a null text appends only the line break.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendLine(object builder, object text)
        {
            return ((StringBuilder) builder).AppendLine((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveConnection(object connections, object element)
        {
            ((EntitySpaces.Interfaces.esConnectionsCollection) connections).Remove((EntitySpaces.Interfaces.esConnectionElement) element);
        }

        /// <summary>
        /// Returns the EditorButton that raised a ButtonPressed event; GetButtonKind can then read
        /// its Kind to tell predefined buttons apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPressedButton(object args)
        {
            return ((DevExpress.XtraEditors.Controls.ButtonPressedEventArgs) args).Button;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUserStringInput(object inputBoxes, object prompt, object title)
        {
            return ((InputBoxes.InputBoxes) inputBoxes).GetUserStringInput((string) prompt, (string) title);
        }

        /// <summary>
        /// The comparison uses whatever == the compiler binds for esQueryItem and string; its
        /// result is handed back as object, so the caller must cast it to that operator's return
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryItemEquals(object item, object value)
        {
            return ((EntitySpaces.Interfaces.esQueryItem) item) == ((string) value);
        }

        /// <summary>
        /// The entity returned here can go to SetCableNoFormatDescription and then EndEdit,
        /// provided it is an esCableNoFormatMaster.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddNewCableNoFormatMaster(object collection)
        {
            return ((AldaVio.ProjectFile.DAL.CableNoFormatMasterCollection) collection).AddNew();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCableNoFormatDescription(object master, object value)
        {
            ((esCableNoFormatMaster) master).FormatDescription = (string) value;
        }

        /// <summary>
        /// EndEdit and MarkAsDeleted accept any esEntity, so either kind of format master passes
        /// their cast if it derives from esEntity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndEdit(object entity)
        {
            ((EntitySpaces.Core.esEntity) entity).EndEdit();
        }

        /// <summary>
        /// Mirrors SetCableNoFormatDescription but casts to esSysNameFormatMaster.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSysNameFormatDescription(object master, object value)
        {
            ((esSysNameFormatMaster) master).FormatDescription = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DevExpress.XtraEditors.Controls.ButtonPredefines GetButtonKind(object button)
        {
            return ((DevExpress.XtraEditors.Controls.EditorButton) button).Kind;
        }

        /// <summary>
        /// Accepts any Control, such as a text edit, and returns its Text as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control) control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkAsDeleted(object entity)
        {
            ((EntitySpaces.Core.esEntity) entity).MarkAsDeleted();
        }

        /// <summary>
        /// Reads the focused row's formatted display text for the named field rather than its raw
        /// value, so column formatting shows in the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedRowCellDisplayText(object view, object fieldName)
        {
            return ((ColumnView) view).GetFocusedRowCellDisplayText((string) fieldName);
        }

        /// <summary>
        /// FocusedRowHandle is a handle within the view, not a position in the bound collection, so
        /// it needs mapping before indexing the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFocusedRowHandle(object view)
        {
            return ((ColumnView) view).FocusedRowHandle;
        }

        /// <summary>
        /// Returns the index at which the item landed in the combo box item list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item)
        {
            return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection) items).Add(item);
        }

        /// <summary>
        /// GetEventColumn and GetEventRowHandle read the same CustomRowCellEventArgs, so one event
        /// can supply both the column (its name through GetColumnName) and the row handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventColumn(object args)
        {
            return ((CustomRowCellEventArgs) args).Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((GridColumn) column).Name;
        }

        /// <summary>
        /// ToUpper follows the current culture, so some letters can map differently on different
        /// machines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpper(object text)
        {
            return ((string) text).ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEventRowHandle(object args)
        {
            return ((CustomRowCellEventArgs) args).RowHandle;
        }

        /// <summary>
        /// Sets the editor the grid uses for this one cell; args must be CustomRowCellEditEventArgs
        /// or the cast fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItem(object args, object item)
        {
            ((DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs) args).RepositoryItem = (DevExpress.XtraEditors.Repository.RepositoryItem) item;
        }


        /// <summary>
        /// Returns the sort direction enum of one GridColumnSortInfo; paired with GetSortInfoAt it
        /// gives the direction of the sort at a given index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DevExpress.Data.ColumnSortOrder GetSortOrder(object sortInfo)
        {
            return ((GridColumnSortInfo) sortInfo).SortOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSortInfoAt(object sortInfos, int index)
        {
            return ((GridColumnSortInfoCollection) sortInfos)[index];
        }

        /// <summary>
        /// True for null and for "", false for whitespace such as " "; a non-string object throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string) text);
        }

        /// <summary>
        /// Regex.Match never returns null: with no match it yields a Match whose Success is false,
        /// so callers must test Success; a null input throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RegexMatch(object regex, object input)
        {
            return ((Regex) regex).Match((string) input);
        }
    }
}
