/*
 * Static pass-through helpers for the equipment library form. Each one takes its target and
 * arguments as object, casts them to one concrete type, and forwards to one member. The types come
 * from EntitySpaces, DevExpress grids, Windows Forms, VectorDraw or the app's own data and shape
 * classes, and results come back as object or a plain value. Building a query, reading grid
 * selections, editing entity columns, clearing a drawing and filling shape descriptors can each be
 * written as a chain of these calls, with every returned object fed into the next. No state is
 * kept in this part of the class. Passing an object of another type throws InvalidCastException at
 * the cast, and passing null where a member is then read on it throws NullReferenceException.
 * NoInlining keeps each helper a real call rather than letting the JIT fold it into its caller.
 */
using System.Runtime.CompilerServices;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Returns the FKManufacturer column item of an equipment query; the argument must be an
        /// esEquipmentQuery or a subclass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFKManufacturer(object b) => ((AldaVio.GlobalDataAccess.esEquipmentQuery)b).FKManufacturer;
        /// <summary>
        /// Applies the query item == operator and boxes the result unchanged, so whatever the
        /// EntitySpaces overload yields (not necessarily a bool) reaches the caller for use as a
        /// condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CompareQueryItems(object b, object c) => (object)((EntitySpaces.Interfaces.esQueryItem)b == (EntitySpaces.Interfaces.esQueryItem)c);
        /// <summary>
        /// Forwards a conditions array to the join's On. The second argument must already be an
        /// object[], so a single condition passed without wrapping fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinOn(object b, object c) => ((EntitySpaces.Interfaces.esJoinItem)b).On((object[])c);
        /// <summary>
        /// Reads the Ascending ordering of a query item and passes the object through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAscending(object b) => ((EntitySpaces.Interfaces.esQueryItem)b).Ascending;
        /// <summary>
        /// Calls OrderBy with an array whose runtime type must be esOrderByItem[]. An object[]
        /// holding such items still fails the cast, because array casts follow the array's runtime
        /// element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OrderByItems(object b, object c) => ((EntitySpaces.Interfaces.esDynamicQuery)b).OrderBy((EntitySpaces.Interfaces.esOrderByItem[])c);
        /// <summary>
        /// Builds a Like condition from a query item and a pattern. The pattern stays typed as
        /// object, so no string conversion happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LikeValue(object b, object c) => ((EntitySpaces.Interfaces.esQueryItem)b).Like(c);
        /// <summary>
        /// Returns the Category column item of an equipment query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCategory(object b) => ((AldaVio.GlobalDataAccess.esEquipmentQuery)b).Category;
        /// <summary>
        /// Calls Where with an object[] of conditions; as with JoinOn, the array itself must be
        /// passed, not a single condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WhereItems(object b, object c) => ((EntitySpaces.Interfaces.esDynamicQuery)b).Where((object[])c);
        /// <summary>
        /// Calls ResetBindings on a BindingSource. True tells bound controls that the schema may
        /// have changed as well as the values; false reports only changed values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSourceBindings(object b, bool c) => ((System.Windows.Forms.BindingSource)b).ResetBindings(c);
        /// <summary>
        /// Compares a query item with a string through the library's == overload. The second
        /// argument is cast to string, so null goes on as a null string and a non-string throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CompareQueryItemToString(object b, object c) => (object)((EntitySpaces.Interfaces.esQueryItem)b == (string)c);
        /// <summary>
        /// Runs the query and returns Load's bool result directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoadQuery(object b) => ((EntitySpaces.Interfaces.esDynamicQuery)b).Load();
        /// <summary>
        /// Binds to the single-argument string.Format overload because the argument is typed
        /// object. An object[] is therefore treated as one value for {0}, and a pattern using {1}
        /// throws FormatException. Example: "{0} items" with 3 gives "3 items".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object b, object c) => string.Format((string)b, c);
        /// <summary>
        /// Returns the collection an entity belongs to, as reported by its Collection property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntityCollection(object b) => ((EntitySpaces.Core.esEntity)b).Collection;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveCollection(object b) => ((EntitySpaces.Core.esEntityCollection)b).Save();
        /// <summary>
        /// Returns how many rows are selected in a column view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedRowsCount(object b) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).SelectedRowsCount;
        /// <summary>
        /// Returns the selected row handles as an int array boxed into object; the caller must cast
        /// it back before indexing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowHandles(object b) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).GetSelectedRows();
        /// <summary>
        /// Deletes every selected row in the view, with no confirmation step here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteViewSelectedRows(object b) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).DeleteSelectedRows();
        /// <summary>
        /// Reads the row handle from a grid cell, for use with row-handle calls such as
        /// GetViewRowCellValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowHandle(object b) => ((DevExpress.XtraGrid.Views.Base.GridCell)b).RowHandle;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshViewData(object b) => ((DevExpress.XtraGrid.Views.Base.BaseView)b).RefreshData();
        /// <summary>
        /// Clears the view's row selection; SelectAllViewRows below does the opposite.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearViewSelection(object b) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).ClearSelection();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectAllViewRows(object b) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).SelectAll();
        /// <summary>
        /// Needs a GridView, a narrower cast than the ColumnView used elsewhere. Returns the
        /// selected cells as an array of GridCell boxed into object, whose items GetCellRowHandle
        /// and GetCellColumn then read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewSelectedCells(object b) => ((DevExpress.XtraGrid.Views.Grid.GridView)b).GetSelectedCells();
        /// <summary>
        /// Reads the raw value at a row handle and column; GetViewRowCellDisplayText reads the same
        /// cell as formatted text instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewRowCellValue(object b, int c, object e) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).GetRowCellValue(c, (DevExpress.XtraGrid.Columns.GridColumn)e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellColumn(object b) => ((DevExpress.XtraGrid.Views.Base.GridCell)b).Column;
        /// <summary>
        /// Returns a column's AbsoluteIndex, its position in the column collection regardless of
        /// visibility, which GetColumnAt can take back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnAbsoluteIndex(object b) => ((DevExpress.XtraGrid.Columns.GridColumn)b).AbsoluteIndex;
        /// <summary>
        /// Indexes a GridColumnCollection by position; an index outside the collection throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object b, int c) => ((DevExpress.XtraGrid.Columns.GridColumnCollection)b)[c];
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewRowCellDisplayText(object b, int c, object e) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).GetRowCellDisplayText(c, (DevExpress.XtraGrid.Columns.GridColumn)e);
        /// <summary>
        /// Returns a string's length; null throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object b) => ((string)b).Length;
        /// <summary>
        /// Passes the value, still untyped, to Utilities.StringChecker.IsNumeric and returns its
        /// answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNumericValue(object b) => Utilities.StringChecker.IsNumeric(b);
        /// <summary>
        /// Takes e characters starting at index c; c plus e beyond the length throws
        /// ArgumentOutOfRangeException. Example: "ABCDEF" with 2 and 3 gives "CDE".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object b, int c, int e) => ((string)b).Substring(c, e);
        /// <summary>
        /// Pads on the left to total width c with character e; strings already that long come back
        /// unchanged. Example: "7" with 3 and '0' gives "007".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PadStringLeft(object b, int c, char e) => ((string)b).PadLeft(c, e);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object b) => ((System.Windows.Forms.Form)b).Close();
        /// <summary>
        /// Sets CountAll on a query's DynamicQueryProps, so the props object must be passed, not
        /// the query itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCountAll(object b, bool c) => ((EntitySpaces.Interfaces.esDynamicQuery.DynamicQueryProps)b).CountAll = c;
        /// <summary>
        /// Runs the query and returns its single scalar result as object, leaving conversion to the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExecuteQueryScalar(object b) => ((EntitySpaces.Interfaces.esDynamicQuery)b).ExecuteScalar();
        /// <summary>
        /// Compares a query item with an untyped value. Unlike CompareQueryItemToString, the value
        /// is not cast, so the overload matching an object operand is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CompareQueryItemToValue(object b, object c) => (object)((EntitySpaces.Interfaces.esQueryItem)b == c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckEditProperties(object b) => ((DevExpress.XtraEditors.CheckEdit)b).Properties;
        /// <summary>
        /// Calls LowLevelBind on an entity collection and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLowLevelBind(object b) => ((EntitySpaces.Core.esEntityCollection)b).LowLevelBind();
        /// <summary>
        /// Shows a DevExpress message box owned by b, with text c and caption e, and returns the
        /// button the user pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageWithCaption(object b, object c, object e) => DevExpress.XtraEditors.XtraMessageBox.Show((System.Windows.Forms.IWin32Window)b, (string)c, (string)e);
        /// <summary>
        /// Returns the Query object of a manufacturers collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManufacturersQuery(object b) => ((AldaVio.GlobalDataAccess.ManufacturersCollection)b).Query;
        /// <summary>
        /// Attaches a Manufacturers entity to the collection and returns what AttachEntity returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AttachManufacturer(object b, object c) => ((AldaVio.GlobalDataAccess.esManufacturersCollection)b).AttachEntity((AldaVio.GlobalDataAccess.Manufacturers)c);
        /// <summary>
        /// Marks every column of an entity dirty, passing the given DataRowState through to the
        /// library.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkAllEntityColumnsAsDirty(object b, System.Data.DataRowState c) => ((EntitySpaces.Core.esEntity)b).MarkAllColumnsAsDirty(c);
        /// <summary>
        /// Shows a DevExpress message box with text only, owned by b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageText(object b, object c) => DevExpress.XtraEditors.XtraMessageBox.Show((System.Windows.Forms.IWin32Window)b, (string)c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntityEs(object b) => ((EntitySpaces.Core.esEntity)b).es;
        /// <summary>
        /// Reads Current from an enumerator; under the IEnumerator contract this is valid only
        /// after MoveNext has returned true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object b) => ((System.Collections.IEnumerator)b).Current;
        /// <summary>
        /// Uses the parameterless ToLower, so casing follows the current culture and results can
        /// differ between cultures for some letters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object b) => ((string)b).ToLower();
        /// <summary>
        /// Compares with string !=, which is ordinal and case-sensitive. Two nulls count as equal,
        /// and null against "" as different. Example: "Abc" and "abc" differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsDiffer(object b, object c) => (string)b != (string)c;
        /// <summary>
        /// Reads an entity column by name; SetEntityColumn below writes one the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntityColumn(object b, object c) => ((EntitySpaces.Core.esEntity)b).GetColumn((string)c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEntityColumn(object b, object c, object e) => ((EntitySpaces.Core.esEntity)b).SetColumn((string)c, e);
        /// <summary>
        /// Indexes a manufacturers collection by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManufacturerAt(object b, int c) => ((AldaVio.GlobalDataAccess.esManufacturersCollection)b)[c];
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndEntityEdit(object b) => ((EntitySpaces.Core.esEntity)b).EndEdit();
        /// <summary>
        /// Returns the equipment entity's InputsCollectionByFKEquip member; AddNewInput adds rows
        /// to an InputsCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInputsCollection(object b) => ((AldaVio.GlobalDataAccess.Equipment)b).InputsCollectionByFKEquip;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddNewInput(object b) => ((AldaVio.GlobalDataAccess.InputsCollection)b).AddNew();
        /// <summary>
        /// Returns the column metadata of an IMetadata. Together with GetColumnsEnumerator,
        /// GetEnumeratorCurrent and GetColumnMetadataName, this can let a caller walk columns by
        /// name and read or write them through GetEntityColumn and SetEntityColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMetadataColumns(object b) => ((EntitySpaces.Interfaces.IMetadata)b).Columns;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnsEnumerator(object b) => ((EntitySpaces.Interfaces.esColumnMetadataCollection)b).GetEnumerator();
        /// <summary>
        /// Parses with int.Parse under the current culture. Null throws ArgumentNullException,
        /// non-numeric text FormatException, and values beyond int range OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object b) => int.Parse((string)b);
        /// <summary>
        /// Returns the EquipmentGUID column item of an equipment query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEquipmentGuid(object b) => ((AldaVio.GlobalDataAccess.esEquipmentQuery)b).EquipmentGUID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInputType(object b) => ((AldaVio.GlobalDataAccess.esInputs)b).Type;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOutputType(object b) => ((AldaVio.GlobalDataAccess.esOutputs)b).Type;
        /// <summary>
        /// Returns the value held in a vertical-grid row's properties, which GetRowProperties
        /// supplies from a row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowPropertiesValue(object b) => ((DevExpress.XtraVerticalGrid.Rows.RowProperties)b).Value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowProperties(object b) => ((DevExpress.XtraVerticalGrid.Rows.BaseRow)b).Properties;
        /// <summary>
        /// Sets an output's Type; a value that is not a string throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOutputType(object b, object c) => ((AldaVio.GlobalDataAccess.esOutputs)b).Type = (string)c;
        /// <summary>
        /// Adds a new equipment entity to the collection and returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddNewEquipment(object b) => ((AldaVio.GlobalDataAccess.EquipmentCollection)b).AddNew();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntityMeta(object b) => ((EntitySpaces.Core.IEntity)b).Meta;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnMetadataName(object b) => ((EntitySpaces.Interfaces.esColumnMetadata)b).Name;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddNewOutput(object b) => ((AldaVio.GlobalDataAccess.OutputsCollection)b).AddNew();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormatConditions(object b) => ((DevExpress.XtraGrid.Views.Base.BaseView)b).FormatConditions;
        /// <summary>
        /// Clears any CollectionBase; a type not derived from it throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearCollection(object b) => ((System.Collections.CollectionBase)b).Clear();
        /// <summary>
        /// Looks up equipment in the collection by its Guid primary key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindEquipmentByKey(object b, System.Guid c) => ((AldaVio.GlobalDataAccess.EquipmentCollection)b).FindByPrimaryKey(c);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsInCommunity(object b, bool c) => ((AldaVio.GlobalDataAccess.Equipment)b).IsInCommunity = c;
        /// <summary>
        /// With ApplyToRow true, a style format condition paints the whole row rather than only its
        /// column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetApplyToRow(object b, bool c) => ((DevExpress.XtraGrid.StyleFormatCondition)b).ApplyToRow = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConditionAppearance(object b) => ((DevExpress.XtraEditors.StyleFormatConditionBase)b).Appearance;
        /// <summary>
        /// Returns SystemColors.ControlDark, which follows the current Windows colour scheme and
        /// can be applied through SetAppearanceForeColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlDarkColor() => System.Drawing.SystemColors.ControlDark;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceForeColor(object b, System.Drawing.Color c) => ((DevExpress.Utils.AppearanceObject)b).ForeColor = c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainView(object b) => ((DevExpress.XtraGrid.GridControl)b).MainView;
        /// <summary>
        /// Sets a Windows Forms timer interval in milliseconds; zero or less throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerInterval(object b, int c) => ((System.Windows.Forms.Timer)b).Interval = c;
        /// <summary>
        /// Returns the data object behind a row handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewRow(object b, int c) => ((DevExpress.XtraGrid.Views.Base.BaseView)b).GetRow(c);
        /// <summary>
        /// Assigns a vdDocument to a CreateBlock's VD; GetBlockDocument reads it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBlockDocument(object b, object c) => ((CreateBlock)b).VD = (VectorDraw.Professional.vdObjects.vdDocument)c;
        /// <summary>
        /// Writes BottomBulgeFactor. This and the top, left and right bulge accessors below are
        /// plain property reads and writes with no range check of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBottomBulgeFactor(object b, double value) => ((DisplayPropertyInfo)b).BottomBulgeFactor = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetTopBulgeFactor(object b) => ((DisplayPropertyInfo)b).TopBulgeFactor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTopBulgeFactor(object b, double value) => ((DisplayPropertyInfo)b).TopBulgeFactor = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetLeftBulgeFactor(object b) => ((DisplayPropertyInfo)b).LeftBulgeFactor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLeftBulgeFactor(object b, double value) => ((DisplayPropertyInfo)b).LeftBulgeFactor = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetRightBulgeFactor(object b) => ((DisplayPropertyInfo)b).RightBulgeFactor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetTextHeight(object b) => ((DisplayPropertyInfo)b).TextHeight;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBodyPenWidth(object b) => ((DisplayPropertyInfo)b).BodyPenWidth;
        /// <summary>
        /// Sets a system's Alias; the value is cast to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSystemAlias(object b, object c) => ((AldaVio.ProjectFile.DAL.esSystems)b).Alias = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBlockDocument(object b) => ((CreateBlock)b).VD;
        /// <summary>
        /// Returns the document's ActionControl, which RedrawDrawingControl expects as a
        /// VectorDrawBaseControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActionControl(object b) => ((VectorDraw.Professional.vdObjects.vdDocument)b).ActionControl;
        /// <summary>
        /// Returns the active layout. GetLayoutEntities, RemoveAllEntities, ClearDocumentEraseItems
        /// and RedrawDrawingControl can then empty the drawing and repaint it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveLayout(object b) => ((VectorDraw.Professional.vdObjects.vdDocument)b).ActiveLayOut;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLayoutEntities(object b) => ((VectorDraw.Professional.vdPrimaries.vdLayout)b).Entities;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveAllEntities(object b) => ((VectorDraw.Professional.vdCollections.vdEntities)b).RemoveAll();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearDocumentEraseItems(object b) => ((VectorDraw.Professional.vdObjects.vdDocument)b).ClearEraseItems();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RedrawDrawingControl(object b) => ((VectorDraw.Professional.Control.VectorDrawBaseControl)b).Redraw();
        /// <summary>
        /// Writes a cell chosen by row handle and field name. Because e is cast to string, the
        /// string-name overload of SetRowCellValue is used rather than the GridColumn one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetViewRowCellValue(object b, int c, object e, object f) => ((DevExpress.XtraGrid.Views.Base.ColumnView)b).SetRowCellValue(c, (string)e, f);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetBottomBulgeFactor(object b) => ((DisplayPropertyInfo)b).BottomBulgeFactor;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRightBulgeFactor(object b, double value) => ((DisplayPropertyInfo)b).RightBulgeFactor = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBodyPenWidth(object b, double value) => ((DisplayPropertyInfo)b).BodyPenWidth = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLibEditMode(object b, bool value) => ((CreateBlock)b).LibEditMode = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlName(object b) => ((System.Windows.Forms.Control)b).Name;
        /// <summary>
        /// Stores a string into DisplayParams on an equipment entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayParams(object b, object c) => ((AldaVio.GlobalDataAccess.esEquipment)b).DisplayParams = (string)c;
        /// <summary>
        /// Forwards eight arguments to CreateBlock.CreateBlockInDrawing. It casts c to gPoint, e to
        /// string, f to DisplayPropertyInfo, m to Systems and o to Equipment, while the two bool
        /// flags pass straight through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateBlockInDrawing(object b, bool UseDefaultBlockNames, object c, object e, bool Silent, object f, object m, object o) => ((CreateBlock)b).CreateBlockInDrawing(UseDefaultBlockNames, (VectorDraw.Geometry.gPoint)c, (string)e, Silent, (DisplayPropertyInfo)f, (AldaVio.ProjectFile.DAL.Systems)m, (AldaVio.GlobalDataAccess.Equipment)o);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeMode(object b, ShapeModes value) => ((DisplayPropertyInfo)b).ShapeMode = value;
        /// <summary>
        /// Refresh invalidates the control and repaints it at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object b) => ((System.Windows.Forms.Control)b).Refresh();
        /// <summary>
        /// Returns the image resource frmLib_3_il128x1280 from the app's Resources; the other
        /// GetStockShapeImage helpers below each read their own resource image the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStockShapeImage0() => AldaVio.Properties.Resources.frmLib_3_il128x1280;
        /// <summary>
        /// Assigns an image to a StockShapesInfo. With the description, number, text, centre, tear
        /// and bulge setters below, a shape descriptor can be filled field by field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeImage(object b, object c) => ((StockShapesInfo)b).ShapeImage = (System.Drawing.Image)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeDescription(object b, object c) => ((StockShapesInfo)b).Description = (string)c;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextOutside(object b, bool value) => ((StockShapesInfo)b).TextOutside = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForceCenter(object b, bool value) => ((StockShapesInfo)b).ForceCenter = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStockShapeImage2() => AldaVio.Properties.Resources.frmLib_3_il128x1282;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeNumber(object b, int value) => ((StockShapesInfo)b).ShapeNumber = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTearBottom(object b, bool value) => ((StockShapesInfo)b).TearBottom = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStockShapeImage3() => AldaVio.Properties.Resources.frmLib_3_il128x1283;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStockShapeImage4() => AldaVio.Properties.Resources.frmLib_3_il128x1284;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStockShapeImage5() => AldaVio.Properties.Resources.frmLib_3_il128x1285;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTearTop(object b, bool value) => ((StockShapesInfo)b).TearTop = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTearLeft(object b, bool value) => ((StockShapesInfo)b).TearLeft = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTearRight(object b, bool value) => ((StockShapesInfo)b).TearRight = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBulgeLeft(object b, double value) => ((StockShapesInfo)b).BulgeLeft = value;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStockShapeImage7() => AldaVio.Properties.Resources.frmLib_3_il128x1287;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStockShapeImage8() => AldaVio.Properties.Resources.frmLib_3_il128x1288;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBulgeRight(object b, double value) => ((StockShapesInfo)b).BulgeRight = value;
    }
}
