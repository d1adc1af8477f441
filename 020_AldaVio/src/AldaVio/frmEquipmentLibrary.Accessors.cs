/*
 * Static pass-through helpers for the equipment library form. Each one takes its target and
 * arguments as object, casts them to the type the member needs, and does one thing: reads a
 * property, sets one, attaches an event handler or calls a method. The targets include the
 * workspace, data access, EntitySpaces collections and queries, WinForms and DevExpress controls,
 * and the VectorDraw control. The helpers share no state, so each call stands alone. A target of
 * the wrong runtime type throws InvalidCastException at the cast, and a null target throws
 * NullReferenceException when its member is used.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using VectorDraw.Generics;
using VectorDraw.Professional.vdCollections;
using AldaVio.Controls;
using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;
using AldaVio.Properties;
using AldaVio.Translation;
namespace AldaVio
{
	public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
	{
		/// <summary>
		/// Returns the constant true, with no side effects and no reads of state.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			return true;
		}
		/// <summary>
		/// Returns the constant false unconditionally, the counterpart of AlwaysTrue.
		/// </summary>
		internal static bool AlwaysFalse()
		{
			return false;
		}
		/// <summary>
		/// NoInlining keeps each helper as its own call frame, so the JIT does not copy its body
		/// into the caller; every helper below carries the same attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			// Takes no arguments and returns nothing; any exception raised inside
			// Bootstrap.Initialize reaches the caller unchanged.
			RuntimeProtection.Bootstrap.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProgramIcon(object b)
		{
			// The workspace's icon comes back as object; SetFormIcon casts it back to Icon, so the
			// two are used as a pair to put the program icon on a form.
			return ((Workspace)b).ProgramIcon;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormIcon(object b, object value)
		{
			((Form)b).Icon = (Icon)value;
		}
		/// <summary>
		/// Returns the workspace's DataAccess. GetGlobalManufacturersCollection,
		/// GetPermissionsFunctions and GetPermsCollection expect that object as their argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataAccess(object b)
		{
			return ((Workspace)b).DataAccess;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGlobalManufacturersCollection(object b)
		{
			return ((DataAccess)b).GlobalManufacturersCollection;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionEs(object b)
		{
			return ((EntitySpaces.Core.esEntityCollection)b).es;
		}
		/// <summary>
		/// Reads Connection through the IEntityCollection interface, not the concrete class, so any
		/// collection that implements it is accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionConnection(object b)
		{
			return ((EntitySpaces.Core.IEntityCollection)b).Connection;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGlobalEquipmentConnection(object b)
		{
			return ((Workspace)b).GlobalEquipmentConnection;
		}
		/// <summary>
		/// A value that is not a string throws InvalidCastException; a null value passes the cast
		/// and is assigned as the name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetConnectionName(object b, object value)
		{
			((EntitySpaces.Interfaces.esConnection)b).Name = (string)value;
		}
		/// <summary>
		/// Uses +=, so each call adds one more subscription: calling it twice with the same handler
		/// makes that handler run twice for every ListChanged event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddListChangedHandler(object b, object value)
		{
			((EntitySpaces.Core.esEntityCollection)b).ListChanged += (ListChangedEventHandler)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGlobalCommunityConnection(object b)
		{
			return ((Workspace)b).GlobalCommunityConnection;
		}
		/// <summary>
		/// Assigns the value with no cast, so any list, collection or null is handed to the
		/// BindingSource as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBindingSourceDataSource(object b, object value)
		{
			((BindingSource)b).DataSource = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPositionChangedHandler(object b, object value)
		{
			((BindingSource)b).PositionChanged += (EventHandler)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCustomDrawColumnHeaderHandler(object b, object value)
		{
			((DevExpress.XtraGrid.Views.Grid.GridView)b).CustomDrawColumnHeader += (DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnPanelRowHeight(object b, int value)
		{
			((DevExpress.XtraGrid.Views.Grid.GridView)b).ColumnPanelRowHeight = value;
		}
		/// <summary>
		/// This overload passes no workspace. The overload further down that takes a Workspace is
		/// the one that pairs with SetProjectSetting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProjectSetting(SettingsPaths sp, object b, object c)
		{
			return SettingsUtilities.GetProjectSetting(sp, (string)b, (string)c);
		}
		/// <summary>
		/// bool.Parse accepts "True" or "False" in any case, with surrounding whitespace; "yes" or
		/// "1" throws FormatException and null throws ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ParseBool(object b)
		{
			return bool.Parse((string)b);
		}
		/// <summary>
		/// Attach this handler and the DoWork handler before RunWorkerAsync is called, or the first
		/// run has no work to do or no completion callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRunWorkerCompletedHandler(object b, object value)
		{
			((BackgroundWorker)b).RunWorkerCompleted += (RunWorkerCompletedEventHandler)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDoWorkHandler(object b, object value)
		{
			((BackgroundWorker)b).DoWork += (DoWorkEventHandler)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object b, DockStyle value)
		{
			((Control)b).Dock = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddQueryPopUpHandler(object b, object value)
		{
			((DevExpress.XtraEditors.PopupBaseEdit)b).QueryPopUp += (CancelEventHandler)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioGroupSelectedIndex(object b, int value)
		{
			((DevExpress.XtraEditors.RadioGroup)b).SelectedIndex = value;
		}
		/// <summary>
		/// This sets a static DevExpress property, so the change applies to every
		/// CurrencyDataController in the process, not only to this form's grids.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDisableThreadingProblemsDetection(bool value)
		{
			DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddActivatedHandler(object b, object value)
		{
			((Form)b).Activated += (EventHandler)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPermissionsFunctions(object b)
		{
			return ((DataAccess)b).PermissionsFunctions;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIdentity(object b)
		{
			return ((Workspace)b).Identity;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPermissionsOnCollection(object b, object c, object c2)
		{
			((AldaVio.Permissions.DAL.PermissionsFunctions)b).SetPermissionsOnCollection((string)c, (EntitySpaces.Core.esEntityCollection)c2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMyGroup(object b)
		{
			return ((Identity)b).MyGroup;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentProjectLocation(object b)
		{
			return ((Workspace)b).CurrentProjectLocation;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConnectionElementName(object b)
		{
			return ((EntitySpaces.Interfaces.esConnectionElement)b).Name;
		}
		/// <summary>
		/// short.Parse accepts -32768 to 32767: "120" gives 120, "40000" throws OverflowException
		/// and "abc" throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ParseShort(object b)
		{
			return short.Parse((string)b);
		}
		/// <summary>
		/// Returns false once the enumerator has moved past its last element; call it before each
		/// read of Current.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext(object b)
		{
			return ((IEnumerator)b).MoveNext();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object b)
		{
			((IDisposable)b).Dispose();
		}
		/// <summary>
		/// Control.Invoke runs the delegate on the thread that owns the control's handle and blocks
		/// the caller until it finishes; the return value is the delegate's result, or null for a
		/// void delegate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeDelegate(object b, object c)
		{
			return ((Control)b).Invoke((Delegate)c);
		}
		/// <summary>
		/// The elements of the object array become the delegate's arguments in order; a string[]
		/// also passes the cast, because arrays of reference types convert to object[].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeDelegateWithArgs(object b, object c, object c2)
		{
			return ((Control)b).Invoke((Delegate)c, (object[])c2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridDataSource(object b, object value)
		{
			((DevExpress.XtraGrid.GridControl)b).DataSource = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object b, bool value)
		{
			((Control)b).Enabled = value;
		}
		/// <summary>
		/// Hands the button map this form and the workspace; both casts must succeed before
		/// Initialize runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeButtonMap(object b, object c, object c2)
		{
			((ucButtonMap)b).Initialize((frmEquipmentLibrary)c, (Workspace)c2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarItemEnabled(object b, bool value)
		{
			((DevExpress.XtraBars.BarItem)b).Enabled = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCustomDrawHandled(object b, bool value)
		{
			((DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs)b).Handled = value;
		}
		/// <summary>
		/// Paints the header through the shared painter. Setting Handled to true through
		/// SetCustomDrawHandled afterwards stops the grid from drawing its default header over it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DrawColumnHeader(object b)
		{
			Helpers.GridHeaderPainter.DrawColumnHeader((DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs)b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBindingSourceCurrent(object b)
		{
			return ((BindingSource)b).Current;
		}
		/// <summary>
		/// Reads the property through the generated base type esEquipment, so a derived Equipment
		/// instance is accepted too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEquipmentName(object b)
		{
			return ((esEquipment)b).EquipmentName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManufacturer(object b)
		{
			return ((Equipment)b).UpToManufacturersByFKManufacturer;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEntityConnection(object b)
		{
			return ((EntitySpaces.Core.IEntity)b).Connection;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConnectionName(object b)
		{
			return ((EntitySpaces.Interfaces.esConnection)b).Name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object b, object value)
		{
			((Control)b).Text = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object b)
		{
			return ((EntitySpaces.Core.esEntityCollection)b).Count;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOutputsCollection(object b)
		{
			return ((Equipment)b).OutputsCollectionByFkEquipment;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object b)
		{
			return ((Control)b).Focus();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ForceGridInitialize(object b)
		{
			((DevExpress.XtraGrid.GridControl)b).ForceInitialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HideControl(object b)
		{
			((Control)b).Hide();
		}
		/// <summary>
		/// Application.DoEvents handles pending window messages before returning, so other event
		/// handlers of this form can run during the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DoEvents()
		{
			Application.DoEvents();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPropertyGridSelectedObject(object b, object value)
		{
			((DevExpress.XtraVerticalGrid.PropertyGridControl)b).SelectedObject = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildRows(object b)
		{
			return ((DevExpress.XtraVerticalGrid.Rows.BaseRow)b).ChildRows;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowByName(object b, object c)
		{
			return ((DevExpress.XtraVerticalGrid.Rows.VGridRows)b)[(string)c];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowEdit(object b, object value)
		{
			((DevExpress.XtraVerticalGrid.Rows.RowProperties)b).RowEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTimerEnabled(object b, bool value)
		{
			((System.Windows.Forms.Timer)b).Enabled = value;
		}
		/// <summary>
		/// ShowUCSAxis and EnableToolTips act on a vdDocument, which GetActiveDocument returns from
		/// the control; EnsureDocument can be called first so that a document exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowUCSAxis(object b, bool value)
		{
			((VectorDraw.Professional.vdObjects.vdDocument)b).ShowUCSAxis = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveDocument(object b)
		{
			return ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).ActiveDocument;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEnableToolTips(object b, bool value)
		{
			((VectorDraw.Professional.vdObjects.vdDocument)b).EnableToolTips = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnsureDocument(object b)
		{
			((VectorDraw.Professional.Control.VectorDrawBaseControl)b).EnsureDocument();
		}
		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException while the worker is busy, so check this
		/// flag before starting another run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWorkerBusy(object b)
		{
			return ((BackgroundWorker)b).IsBusy;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunWorkerAsync(object b)
		{
			((BackgroundWorker)b).RunWorkerAsync();
		}
		/// <summary>
		/// Show returns at once and leaves the form modeless with the given owner; ShowFormDialog
		/// and ShowFormDialogOwned block until the form closes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowForm(object b, object value)
		{
			((Form)b).Show((IWin32Window)value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCreationMode(object b, CreationModes value)
		{
			((DisplayPropertyInfo)b).CreationMode = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static AppModes GetAppMode(object b)
		{
			return ((Workspace)b).AppMode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFocusedRowChangedHandler(object b, object value)
		{
			((DevExpress.XtraGrid.Views.Base.ColumnView)b).FocusedRowChanged += (DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TranslateForm(object b)
		{
			xlate.xLateForm(b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool LoadAll(object b)
		{
			return ((EntitySpaces.Core.esEntityCollection)b).LoadAll();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCollectionSort(object b, object value)
		{
			((EntitySpaces.Core.esEntityCollection)b).Sort = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVGridDataSource(object b, object value)
		{
			((DevExpress.XtraVerticalGrid.VGridControl)b).DataSource = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyGridSelectedObject(object b)
		{
			return ((DevExpress.XtraVerticalGrid.PropertyGridControl)b).SelectedObject;
		}
		/// <summary>
		/// The string == operator compares values ordinally and with case: "A" and "a" differ, two
		/// nulls are equal, and null differs from "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object b, object c)
		{
			return (string)b == (string)c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static CreationModes GetCreationMode(object b)
		{
			return ((DisplayPropertyInfo)b).CreationMode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBodyColor(object b)
		{
			return ((DisplayPropertyInfo)b).BodyColor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColorPalette(object b)
		{
			return ((VectorDraw.Professional.vdObjects.vdColor)b).Palette;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object b)
		{
			return ((Form)b).ShowDialog();
		}
		/// <summary>
		/// Reads a setting for the given workspace; SetProjectSetting writes one with the same
		/// path, key and workspace arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProjectSetting(SettingsPaths sp, object b, object c, object c2)
		{
			return SettingsUtilities.GetProjectSetting(sp, (string)b, (string)c, (Workspace)c2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Translate(object b)
		{
			return xlate.TR((string)b);
		}
		/// <summary>
		/// The first string is the message text and the second is the caption; the buttons and icon
		/// are passed through, and the result tells which button closed the box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object b, object c, object c2, MessageBoxButtons f, MessageBoxIcon m)
		{
			return DevExpress.XtraEditors.XtraMessageBox.Show((IWin32Window)b, (string)c, (string)c2, f, m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProjectSetting(SettingsPaths sp, object b, object c, object c2)
		{
			SettingsUtilities.SetProjectSetting(sp, (string)b, (string)c, (Workspace)c2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitDescriptorPositions(object b, object c)
		{
			((ucDescriptorLocations)b).InitDescriptorPositions((string)c);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetVGridRows(object b)
		{
			return ((DevExpress.XtraVerticalGrid.VGridControlBase)b).Rows;
		}
		/// <summary>
		/// BeginUpdate and EndUpdate must be paired: the view holds back repaints until the
		/// matching EndUpdate, so a missing EndUpdate leaves the view frozen.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginViewUpdate(object b)
		{
			((DevExpress.XtraGrid.Views.Base.BaseView)b).BeginUpdate();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewColumns(object b)
		{
			return ((DevExpress.XtraGrid.Views.Base.ColumnView)b).Columns;
		}
		/// <summary>
		/// Looks up the column by its string key in the collection returned by GetViewColumns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnByName(object b, object c)
		{
			return ((DevExpress.XtraGrid.Columns.GridColumnCollection)b)[(string)c];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnVisible(object b, bool value)
		{
			((DevExpress.XtraGrid.Columns.GridColumn)b).Visible = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEquipmentQuery(object b)
		{
			return ((EquipmentCollection)b).Query;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModifiedOnItem(object b)
		{
			return ((esEquipmentQuery)b).ModifiedOn;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCreatedOnItem(object b)
		{
			return ((esEquipmentQuery)b).CreatedOn;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManufacturerIdItem(object b)
		{
			return ((esEquipmentQuery)b).ManufacturerID;
		}
		/// <summary>
		/// Converts with the explicit string conversion that esQueryItem defines, not with
		/// ToString, and returns that string for use in query text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QueryItemToString(object b)
		{
			return (string)((EntitySpaces.Interfaces.esQueryItem)b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAccessoryOfItem(object b)
		{
			return ((esEquipmentQuery)b).AccessoryOf;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndViewUpdate(object b)
		{
			((DevExpress.XtraGrid.Views.Base.BaseView)b).EndUpdate();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageText(object b)
		{
			return DevExpress.XtraEditors.XtraMessageBox.Show((string)b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddNewManufacturer(object b)
		{
			return ((ManufacturersCollection)b).AddNew();
		}
		/// <summary>
		/// Forwards the permissions collection, the workspace and a string to an external static
		/// method and returns its result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasPermission(object b, object c, object c2)
		{
			return KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM.JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE((AldaVio.Permissions.DAL.PermissionsCollection)b, (Workspace)c, (string)c2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object b, FormStartPosition value)
		{
			((Form)b).StartPosition = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialogOwned(object b, object c)
		{
			return ((Form)b).ShowDialog((IWin32Window)c);
		}
		/// <summary>
		/// Empty entries are kept: "a,,b" split on ',' gives three parts, "a", "" and "b"; an empty
		/// or null separator array splits on whitespace.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitString(object b, object c)
		{
			return ((string)b).Split((char[])c);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectRow(object b, int value)
		{
			((DevExpress.XtraGrid.Views.Base.ColumnView)b).SelectRow(value);
		}
		/// <summary>
		/// Finds the cell by field name as a string, while SetRowCellValue needs a GridColumn
		/// object, such as one returned by GetColumnByName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowCellValue(object b, int value, object c)
		{
			return ((DevExpress.XtraGrid.Views.Base.ColumnView)b).GetRowCellValue(value, (string)c);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRowSelected(object b, int value)
		{
			return ((DevExpress.XtraGrid.Views.Base.ColumnView)b).IsRowSelected(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowCellValue(object b, int value, object c, object c2)
		{
			((DevExpress.XtraGrid.Views.Base.ColumnView)b).SetRowCellValue(value, (DevExpress.XtraGrid.Columns.GridColumn)c, c2);
		}
		/// <summary>
		/// RowCount counts the rows the view shows, so row handles from 0 to RowCount minus 1 can
		/// be used with IsRowSelected and GetRowCellValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowCount(object b)
		{
			return ((DevExpress.XtraGrid.Views.Base.BaseView)b).RowCount;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object b)
		{
			return ((DevExpress.XtraEditors.CheckEdit)b).Checked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPermsCollection(object b)
		{
			return ((DataAccess)b).PermsCollection;
		}
		/// <summary>
		/// Discards pending changes on the whole collection cast as esEntityCollection, not on a
		/// single entity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RejectChanges(object b)
		{
			((EntitySpaces.Core.esEntityCollection)b).RejectChanges();
		}
		/// <summary>
		/// String concatenation treats null as empty: "Pump" plus null gives "Pump", and null plus
		/// null gives "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object b, object c)
		{
			return (string)b + (string)c;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetQuery(object b)
		{
			((EquipmentCollection)b).QueryReset();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object b)
		{
			return ((Control)b).Text;
		}
		/// <summary>
		/// True for null and "", but false for " ", because whitespace counts as content.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty(object b)
		{
			return string.IsNullOrEmpty((string)b);
		}
		/// <summary>
		/// The query must be an EquipmentQuery; one obtained from GetEquipmentQuery and then
		/// filtered is cast here and loaded into the same collection type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool LoadEquipment(object b, object c)
		{
			return ((EquipmentCollection)b).Load((EquipmentQuery)c);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetQueryConnection(object b)
		{
			return ((EntitySpaces.Interfaces.esDynamicQuery.DynamicQueryProps)b).Connection;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetQueryEs(object b)
		{
			return ((EntitySpaces.Interfaces.esDynamicQuery)b).es;
		}
		/// <summary>
		/// Sets the conjunction that joins where-conditions when none is given explicitly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDefaultConjunction(object b, EntitySpaces.Interfaces.esConjunction value)
		{
			((EntitySpaces.Interfaces.esDynamicQuery.DynamicQueryProps)b).DefaultConjunction = value;
		}
		/// <summary>
		/// The array is passed as the params argument, so each element becomes one selected item; a
		/// value that is not an array throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectColumns(object b, object c)
		{
			return ((EntitySpaces.Interfaces.esDynamicQuery)b).Select((object[])c);
		}
	}
}
