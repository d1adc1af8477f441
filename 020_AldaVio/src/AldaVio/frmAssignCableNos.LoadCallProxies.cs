/*
 * Static pass-through helpers for the cable-number assignment form. Most of them take their
 * arguments as object, cast each one to a concrete workspace, EntitySpaces data, DevExpress
 * editor, WinForms or System.Drawing type, and make a single call, property read or property
 * write. They read and write no shared state of their own, so they can be called in any order. The
 * only ordering that matters is the one the wrapped members need. Passing an object of the wrong
 * runtime type throws InvalidCastException inside the helper, not at the caller. All of them
 * except AlwaysTrue and AlwaysFalse carry NoInlining, so each stays a separate frame in stack
 * traces.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio
{
    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Joins two delegates into one multicast delegate whose invocation list holds first's
        /// targets and then second's. If one argument is null, Delegate.Combine returns the other,
        /// and if both are null it returns null. Delegates of different types make Combine throw
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object first, object second)
        {
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        /// <summary>
        /// Constant predicates with no arguments. Unlike the other helpers they have no NoInlining
        /// attribute, so the JIT may fold them into the caller.
        /// </summary>
        internal static bool AlwaysTrue() => true;

        internal static bool AlwaysFalse() => false;

        /// <summary>
        /// Color is a struct, so each caller receives its own copy of the predefined white.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        /// <summary>
        /// The argument must be a Workspace. The icon comes back as object and the caller casts it
        /// to the type it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProgramIcon(object workspace) => ((Workspace)workspace).ProgramIcon;

        /// <summary>
        /// The argument must derive from Form; a control that is not a Form fails the cast before
        /// the translation helper runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TranslateForm(object form)
        {
            AldaVio.Translation.xlate.xLateForm((Form)form);
        }

        /// <summary>
        /// Accepts any IEntityCollection, whereas the sort, count and LoadAll helpers below need
        /// the concrete esEntityCollection base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionConnection(object collection) => ((IEntityCollection)collection).Connection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentProjectConnection(object workspace) => ((Workspace)workspace).CurrentProjectConnection;

        /// <summary>
        /// Reads Name from an esConnectionElement. SetConnectionName writes Name on an esConnection
        /// instead, and each helper enforces its own cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnectionElementName(object element) => ((esConnectionElement)element).Name;

        /// <summary>
        /// The sort must be a string or null; any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCollectionSort(object collection, object sort) => ((esEntityCollection)collection).Sort = (string)sort;

        /// <summary>
        /// The page must be a LayoutGroup; it is assigned as the tabbed group's SelectedTabPage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabPage(object tabbedGroup, object page) => ((DevExpress.XtraLayout.TabbedGroup)tabbedGroup).SelectedTabPage = (DevExpress.XtraLayout.LayoutGroup)page;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookUpColumnValue(object lookUp, object fieldName) => ((LookUpEdit)lookUp).GetColumnValue((string)fieldName);

        /// <summary>
        /// Rounds to the nearest integer with ties going to the even value: 2.5 gives 2, 3.5 gives
        /// 4, and -1.5 gives -2. NaN, or a value outside the Int32 range, makes Convert.ToInt32
        /// throw OverflowException instead of wrapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(double value)
        {
            return Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEs(object collection) => ((esEntityCollection)collection).es;

        /// <summary>
        /// Sets Cancelable on a WCGenericEventArgs. GetEventArgsTag reads Tag from the same
        /// argument type, so one args object can go to both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelable(object args, bool value) => ((AldaVio.Delegates.WCGenericEventArgs)args).Cancelable = value;

        /// <summary>
        /// Returns true for null and for the empty string; a string of spaces counts as non-empty.
        /// A non-string argument throws InvalidCastException instead of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }

        /// <summary>
        /// Returns the Query of a format-master collection, and the next helper reads its
        /// FormatName column. Indexing a row is done with GetFormatMasterAt, which casts to the
        /// esCableNoFormatMasterCollection base instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatMasterCollectionQuery(object collection) => ((AldaVio.ProjectFile.DAL.CableNoFormatMasterCollection)collection).Query;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatMasterQueryFormatName(object query) => ((AldaVio.ProjectFile.DAL.esCableNoFormatMasterQuery)query).FormatName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventArgsTag(object args) => ((AldaVio.Delegates.WCGenericEventArgs)args).Tag;

        /// <summary>
        /// The result of == is returned as object without further processing. QueryItemEqualsString
        /// differs only in casting value to string first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryItemEquals(object item, object value)
        {
            return (esQueryItem)item == value;
        }

        /// <summary>
        /// The conditions must already be an array convertible to object[]. A single condition that
        /// is not wrapped in an array throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryWhere(object query, object conditions) => ((esDynamicQuery)query).Where((object[])conditions);

        /// <summary>
        /// Any Where conditions must be applied to the query before this call for them to affect
        /// what Load fetches. The bool result is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool QueryLoad(object query) => ((esDynamicQuery)query).Load();

        /// <summary>
        /// The index must lie between zero and the count reported by GetCollectionCount, minus one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatMasterAt(object collection, int index) => ((AldaVio.ProjectFile.DAL.esCableNoFormatMasterCollection)collection)[index];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatDetails(object master) => ((AldaVio.ProjectFile.DAL.CableNoFormatMaster)master).CableNoFormatDetailCollectionByFKCableFormatMaster;

        /// <summary>
        /// The master must be the concrete CableNoFormatMaster and the details a
        /// CableNoFormatDetailCollection. GetFormatMasterName and the mask readers accept the
        /// esCableNoFormatMaster base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EnsureRegex(object helper, object master, object details) => ((CableNumberHelper)helper).EnsureRegex((AldaVio.ProjectFile.DAL.CableNoFormatMaster)master, (AldaVio.ProjectFile.DAL.CableNoFormatDetailCollection)details);

        /// <summary>
        /// Returns the lookup editor's Properties. GetTextEditMask casts that value to
        /// RepositoryItemTextEdit to reach Mask, so the two calls chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookUpProperties(object lookUp) => ((LookUpEdit)lookUp).Properties;

        /// <summary>
        /// Returns the MaskProperties that SetEditMask writes EditMask on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextEditMask(object properties) => ((RepositoryItemTextEdit)properties).Mask;

        /// <summary>
        /// Reads FormatName from one format-master row. GetFormatMasterQueryFormatName returns the
        /// query column instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatMasterName(object master) => ((AldaVio.ProjectFile.DAL.esCableNoFormatMaster)master).FormatName;

        /// <summary>
        /// Formats with one argument, so "Cable {0}" with 12 yields "Cable 12". A null format
        /// throws ArgumentNullException, and a {1} placeholder with only one argument throws
        /// FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        /// <summary>
        /// Works on any WinForms control; the text must be a string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnectionName(object connection, object name) => ((esConnection)connection).Name = (string)name;

        /// <summary>
        /// Passes name and defaultValue through as strings, so both must be strings or null. The
        /// overload further down also passes a workspace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectSetting(SettingsPaths path, object name, object defaultValue)
        {
            return SettingsUtilities.GetProjectSetting(path, (string)name, (string)defaultValue);
        }

        /// <summary>
        /// Both sides are cast to string, so this compares values, not references. Two separate
        /// "A1" strings are equal and two nulls are equal, but null against "" is not. Non-string
        /// arguments throw InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Replacing DataSource makes the BindingSource rebind its controls. ResetBindings further
        /// down refreshes them without changing the source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceDataSource(object bindingSource, object dataSource) => ((BindingSource)bindingSource).DataSource = dataSource;

        /// <summary>
        /// The signal-types Query, whose Type column the next helper returns for building
        /// conditions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSignalTypesQuery(object collection) => ((AldaVio.GlobalDataAccess.SignalTypesCollection)collection).Query;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSignalTypesQueryType(object query) => ((AldaVio.GlobalDataAccess.esSignalTypesQuery)query).Type;

        /// <summary>
        /// From here on the cable accessors cast to esCables and read or write one field, returning
        /// reads as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableSignalType(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).SignalType;

        /// <summary>
        /// SetCableTypeManu and SetCableType cast their value to string, so a value read here can
        /// be passed on only if it is a string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSignalTypeCableManu(object signalType) => ((AldaVio.GlobalDataAccess.esSignalTypes)signalType).CableManu;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCableTypeManu(object cable, object value) => ((AldaVio.ProjectFile.DAL.esCables)cable).CableTypeManu = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSignalTypeAt(object collection, int index) => ((AldaVio.GlobalDataAccess.esSignalTypesCollection)collection)[index];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSignalTypeCableType(object signalType) => ((AldaVio.GlobalDataAccess.esSignalTypes)signalType).CableType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCableType(object cable, object value) => ((AldaVio.ProjectFile.DAL.esCables)cable).CableType = (string)value;

        /// <summary>
        /// The argument must derive from System.Collections.CollectionBase, not merely be an entity
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearCollection(object collection) => ((System.Collections.CollectionBase)collection).Clear();

        /// <summary>
        /// Returns the workspace's Commands; AppendHistory casts it back to Commands to add an
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommands(object workspace) => ((Workspace)workspace).Commands;

        /// <summary>
        /// The key must be a string or null; any other type fails the cast before TR is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Translate(object key)
        {
            return AldaVio.Translation.xlate.TR((string)key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendHistory(object commands, object entry) => ((Commands)commands).AppendHistory((string)entry);

        /// <summary>
        /// IsQueryHandled reads Handled from this same args object, so that check reflects the
        /// handlers only after this call has returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseQueryNextCableNumber(object workspace, object args) => ((Workspace)workspace).OnQueryNextCableNumber((AldaVio.Delegates.QueryNextNumberEventArgs)args);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsQueryHandled(object args) => ((AldaVio.Delegates.QueryNextNumberEventArgs)args).Handled;

        /// <summary>
        /// The form must be a frmOptionCableAssignment; a plain Form fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetErrorMode(object form, AldaVio.Enums.CableErrors value) => ((frmOptionCableAssignment)form).ErrorMode = value;

        /// <summary>
        /// Shows the form modally, returns only after it closes, and passes back its DialogResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCableNo(object cable, object value) => ((AldaVio.ProjectFile.DAL.esCables)cable).CableNo = (string)value;

        /// <summary>
        /// Reads CableMask. A string value can be applied to an editor through SetEditMask.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableMask(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).CableMask;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditMask(object mask, object value) => ((DevExpress.XtraEditors.Mask.MaskProperties)mask).EditMask = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourceSystem(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).SRCSys;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDestSystem(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).DestSys;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourcePin(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).SRCPin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDestPin(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).DestPin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableNo(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).CableNo;

        /// <summary>
        /// Same as the earlier overload, but also passes a workspace, which must be a Workspace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProjectSetting(SettingsPaths path, object name, object defaultValue, object workspace)
        {
            return SettingsUtilities.GetProjectSetting(path, (string)name, (string)defaultValue, (Workspace)workspace);
        }

        /// <summary>
        /// SetLayoutGroupEnabled does the same for a DevExpress layout group, which is not a
        /// WinForms control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool value) => ((Control)control).Enabled = value;

        /// <summary>
        /// A second workspace connection, separate from GetCurrentProjectConnection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGlobalEquipmentConnection(object workspace) => ((Workspace)workspace).GlobalEquipmentConnection;

        /// <summary>
        /// The pin-out profiles Query. The next two helpers return its PinoutProfileName and Conn1
        /// columns for use in conditions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPinOutProfilesQuery(object collection) => ((AldaVio.GlobalDataAccess.PinOutProfilesCollection)collection).Query;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPinOutQueryProfileName(object query) => ((AldaVio.GlobalDataAccess.esPinOutProfilesQuery)query).PinoutProfileName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPinOutQueryConn1(object query) => ((AldaVio.GlobalDataAccess.esPinOutProfilesQuery)query).Conn1;

        /// <summary>
        /// Like QueryItemEquals, but only a string or null is accepted as value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryItemEqualsString(object item, object value)
        {
            return (esQueryItem)item == (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDestConnector(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).DestConn;

        /// <summary>
        /// The object must be a RepositoryItemComboBox, such as the Properties that
        /// GetComboBoxProperties returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object properties) => ((RepositoryItemComboBox)properties).Items;

        /// <summary>
        /// Returns the index the item received in the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboBoxItem(object items, object item) => ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)items).Add(item);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxProperties(object comboBox) => ((ComboBoxEdit)comboBox).Properties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPinOutProfileName(object profile) => ((AldaVio.GlobalDataAccess.esPinOutProfiles)profile).PinoutProfileName;

        /// <summary>
        /// Returns false once the enumerator has moved past the last element, and Current must not
        /// be read after that. DisposeObject disposes any IDisposable, such as an enumerator that
        /// implements it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object enumerator) => ((System.Collections.IEnumerator)enumerator).MoveNext();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable) => ((IDisposable)disposable).Dispose();

        /// <summary>
        /// The Graphics belongs to the paint event and is valid only while that handler runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGraphics(object args) => ((PaintEventArgs)args).Graphics;

        /// <summary>
        /// Pens.Black and the Brushes values below are shared instances owned by System.Drawing, so
        /// callers must not dispose them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBlackPen()
        {
            return Pens.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawRectangle(object graphics, object pen, float x, float y, float width, float height) => ((Graphics)graphics).DrawRectangle((Pen)pen, x, y, width, height);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawLine(object graphics, object pen, float x1, float y1, float x2, float y2) => ((Graphics)graphics).DrawLine((Pen)pen, x1, y1, x2, y2);

        /// <summary>
        /// Alignment is horizontal and LineAlignment is vertical. With both set to Center,
        /// DrawString centres the text on its x,y point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAlignment(object format, StringAlignment value) => ((StringFormat)format).Alignment = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineAlignment(object format, StringAlignment value) => ((StringFormat)format).LineAlignment = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRedBrush()
        {
            return Brushes.Red;
        }

        /// <summary>
        /// The text must be a string, font a Font, brush a Brush and format a StringFormat; the
        /// format decides how the text sits relative to x,y.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawString(object graphics, object text, object font, object brush, float x, float y, object format) => ((Graphics)graphics).DrawString((string)text, (Font)font, (Brush)brush, x, y, (StringFormat)format);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBlueBrush()
        {
            return Brushes.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGreenBrush()
        {
            return Brushes.Green;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIndianRedBrush()
        {
            return Brushes.IndianRed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourceConnector(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).SRCConn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaroonBrush()
        {
            return Brushes.Maroon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSourceLocation(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).SRCLoc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDestAlias(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).DSTAlias;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDestLocation(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).DestLoc;

        /// <summary>
        /// A stopwatch that is stopped and then started again keeps accumulating; it does not
        /// restart from zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartStopwatch(object stopwatch) => ((System.Diagnostics.Stopwatch)stopwatch).Start();

        /// <summary>
        /// Forwards every argument. Unlike the single-field readers, it needs the concrete Cables,
        /// CableNoFormatMaster and SignalTypes types. coreNumber, cableType and cableTypeManu must
        /// be strings or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BuildCableNoString(object helper, object cable, object master, object coreNumber, object cableType, object cableTypeManu, object signalType) => ((CableNumberHelper)helper).BuildCableNoString((AldaVio.ProjectFile.DAL.Cables)cable, (AldaVio.ProjectFile.DAL.CableNoFormatMaster)master, (string)coreNumber, (string)cableType, (string)cableTypeManu, (AldaVio.GlobalDataAccess.SignalTypes)signalType);

        /// <summary>
        /// Elapsed can be read while running or after StopStopwatch, and it covers every started
        /// interval so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan GetElapsed(object stopwatch) => ((System.Diagnostics.Stopwatch)stopwatch).Elapsed;

        /// <summary>
        /// Makes bound controls re-read the data. Passing true also signals that the list's schema
        /// may have changed; false refreshes values only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetBindings(object bindingSource, bool metadataChanged) => ((BindingSource)bindingSource).ResetBindings(metadataChanged);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopStopwatch(object stopwatch) => ((System.Diagnostics.Stopwatch)stopwatch).Stop();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutItemText(object item, object text) => ((DevExpress.XtraLayout.BaseLayoutItem)item).Text = (string)text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutGroupEnabled(object group, bool value) => ((DevExpress.XtraLayout.LayoutGroup)group).Enabled = value;

        /// <summary>
        /// Writes Status on a CableNoInfo, and GetStatus further down reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStatus(object info, AldaVio.Enums.AvailableStatus value) => ((CableNoInfo)info).Status = value;

        /// <summary>
        /// Loads every row through LoadAll and returns its bool result unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoadAllCollection(object collection) => ((esEntityCollection)collection).LoadAll();

        /// <summary>
        /// This helper and GetManufacturerName both read columns from an esManufacturersQuery, for
        /// use in conditions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisplayInCableTypes(object query) => ((AldaVio.GlobalDataAccess.esManufacturersQuery)query).DisplayInCableTypes;

        /// <summary>
        /// Works on any DevExpress BaseEdit. The value's type depends on the editor and may be
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditValue(object edit) => ((BaseEdit)edit).EditValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManufacturerName(object query) => ((AldaVio.GlobalDataAccess.esManufacturersQuery)query).ManufacturerName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManufacturersQuery(object collection) => ((AldaVio.GlobalDataAccess.ManufacturersCollection)collection).Query;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableTypesQuery(object collection) => ((AldaVio.GlobalDataAccess.CableTypesCollection)collection).Query;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableTypesManufacturerId(object query) => ((AldaVio.GlobalDataAccess.esCableTypesQuery)query).ManufacturerID;

        /// <summary>
        /// Formats with two arguments, so "{0}-{1}" with "A" and 3 yields "A-3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// The valid indexes for GetFormatMasterAt and GetSignalTypeAt run from zero to this count
        /// minus one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection) => ((esEntityCollection)collection).Count;

        /// <summary>
        /// Returns GetLikeString's result as object; QueryItemLike passes such a value to a query
        /// item's Like.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLikeString(object helper, object cable, object master) => ((CableNumberHelper)helper).GetLikeString((AldaVio.ProjectFile.DAL.Cables)cable, (AldaVio.ProjectFile.DAL.CableNoFormatMaster)master);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object checkEdit) => ((CheckEdit)checkEdit).Checked;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetCablesQuery(object collection) => ((AldaVio.ProjectFile.DAL.CablesCollection)collection).QueryReset();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCablesQuery(object collection) => ((AldaVio.ProjectFile.DAL.CablesCollection)collection).Query;

        /// <summary>
        /// The columns are passed to Select as one object, unlike QueryWhere, which requires an
        /// array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QuerySelect(object query, object columns) => ((esDynamicQuery)query).Select(columns);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCablesQueryCableNo(object query) => ((AldaVio.ProjectFile.DAL.esCablesQuery)query).CableNo;

        /// <summary>
        /// Uses esQueryItem's explicit conversion to string and returns the result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryItemToString(object item)
        {
            return (string)(esQueryItem)item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryItemLike(object item, object pattern) => ((esQueryItem)item).Like(pattern);

        /// <summary>
        /// The simple and complex masks are two separate fields of the format master, read by this
        /// helper and the next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatMaskSimple(object master) => ((AldaVio.ProjectFile.DAL.esCableNoFormatMaster)master).FormatMaskSimple;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatMaskComplex(object master) => ((AldaVio.ProjectFile.DAL.esCableNoFormatMaster)master).FormatMaskComplex;

        /// <summary>
        /// GetCloseUpValue reads the close-up value from the same CloseUpEventArgs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PopupCloseMode GetCloseMode(object args) => ((DevExpress.XtraEditors.Controls.CloseUpEventArgs)args).CloseMode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AldaVio.Enums.AvailableStatus GetStatus(object info) => ((CableNoInfo)info).Status;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCloseUpValue(object args) => ((DevExpress.XtraEditors.Controls.CloseUpEventArgs)args).Value;

        /// <summary>
        /// Reads back the fields that SetCableType and SetCableTypeManu write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableType(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).CableType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCableTypeManu(object cable) => ((AldaVio.ProjectFile.DAL.esCables)cable).CableTypeManu;

        /// <summary>
        /// The destination setters cast their value to string, so any non-string value throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDestConnector(object cable, object value) => ((AldaVio.ProjectFile.DAL.esCables)cable).DestConn = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDestLocation(object cable, object value) => ((AldaVio.ProjectFile.DAL.esCables)cable).DestLoc = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDestPin(object cable, object value) => ((AldaVio.ProjectFile.DAL.esCables)cable).DestPin = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDestSystem(object cable, object value) => ((AldaVio.ProjectFile.DAL.esCables)cable).DestSys = (string)value;
    } // end of class frmAssignCableNos
} // end of namespace AldaVio
