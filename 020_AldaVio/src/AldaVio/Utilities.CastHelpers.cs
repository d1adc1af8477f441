/*
 * Gives the rest of Utilities a set of thin static bridges marked NoInlining. Each method takes
 * its operands as object, sometimes with a bool, int, double or enum alongside. It casts them to
 * the concrete VectorDraw, EntitySpaces, data-layer or BCL type and then does exactly one property
 * read, property write, method call or operator. Return values are also handed back as object, so
 * results can be passed straight into other helpers here: GetActiveDocument's vdDocument fits
 * GetCommandAction, whose vdCommandAction fits ZoomCommand or RegenAll. No method holds state of
 * its own; everything lives in the objects passed in. A wrong runtime type fails with
 * InvalidCastException at the cast, a null receiver fails with NullReferenceException at the
 * member access, and null strings pass through the (string) casts unchanged.
 */
namespace AldaVio
{
    public partial class Utilities : AldaVio.Interfaces.IUtilities
    {
        /// <summary>
        /// Reads EquipmentName through the esSystems type, so any object of that type or a subclass
        /// is accepted. The value comes back boxed as object, and callers must cast it back to the
        /// property's own type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSystemEquipmentName(object system)
        {
            return ((AldaVio.ProjectFile.DAL.esSystems)system).EquipmentName;
        }

        /// <summary>
        /// The figure is cast first and the tooltip second, so a non-string toolTip throws
        /// InvalidCastException before anything is assigned. A null toolTip is stored as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFigureToolTip(object figure, object toolTip)
        {
            ((VectorDraw.Professional.vdPrimaries.vdFigure)figure).ToolTip = (string)toolTip;
        }

        /// <summary>
        /// Delegates to XDataFunctions.SetWCDB_REF_2 and returns its bool unchanged. What true or
        /// false means is decided there, not here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetDbRef2(object figure, object value)
        {
            return XDataFunctions.SetWCDB_REF_2((VectorDraw.Professional.vdPrimaries.vdFigure)figure, (string)value);
        }

        /// <summary>
        /// Calls the delegate synchronously. If several handlers are attached they run in order,
        /// and an exception in one stops the rest. A null handler throws NullReferenceException, so
        /// callers must check for subscribers before calling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeGenericEvent(object handler, object sender, object args)
        {
            ((AldaVio.Delegates.WCGenericEventHandler)handler).Invoke(sender, (AldaVio.Delegates.WCGenericEventArgs)args);
        }

        /// <summary>
        /// Same pattern as GetSystemEquipmentName but for User4. The value is boxed, and the caller
        /// casts it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSystemUser4(object system)
        {
            return ((AldaVio.ProjectFile.DAL.esSystems)system).User4;
        }

        /// <summary>
        /// Uses string.Format semantics. A null format throws ArgumentNullException, a placeholder
        /// above {2} throws FormatException, and null arguments render as empty text. Example:
        /// format "{0}-{1}.{2}" with "A", 3, "x" yields "A-3.x".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatThree(object format, object arg0, object arg1, object arg2)
        {
            return string.Format((string)format, arg0, arg1, arg2);
        }

        /// <summary>
        /// Only requires vdBaseObject, so any object deriving from it can be asked for its owning
        /// document through this one helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocument(object baseObject)
        {
            return ((VectorDraw.Professional.vdObjects.vdBaseObject)baseObject).Document;
        }

        /// <summary>
        /// Regenerates the drawing through its command action. Use it after bulk changes to figures
        /// so the display reflects them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RegenAll(object commandAction)
        {
            ((VectorDraw.Professional.ActionUtilities.vdCommandAction)commandAction).RegenAll();
        }

        /// <summary>
        /// Returns the workspace's DataAccess property as object. GetGlobalManufacturers and
        /// GetCablesCollection take a DataAccess and can be fed from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataAccess(object workspace)
        {
            return ((Workspace)workspace).DataAccess;
        }

        /// <summary>
        /// Resets the manufacturers collection's query so that the next read of Query through
        /// GetManufacturersQuery starts without conditions left over from an earlier use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetManufacturersQuery(object manufacturers)
        {
            ((AldaVio.GlobalDataAccess.ManufacturersCollection)manufacturers).QueryReset();
        }

        /// <summary>
        /// Fetches the global manufacturers collection from a DataAccess. The result is what
        /// ResetManufacturersQuery, GetManufacturersQuery and GetManufacturerAt work on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGlobalManufacturers(object dataAccess)
        {
            return ((DataAccess)dataAccess).GlobalManufacturersCollection;
        }

        /// <summary>
        /// Returns the collection's query object. GetManufacturerNameItem expects it as an
        /// esManufacturersQuery.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetManufacturersQuery(object manufacturers)
        {
            return ((AldaVio.GlobalDataAccess.ManufacturersCollection)manufacturers).Query;
        }

        /// <summary>
        /// Returns the ManufacturerName column item of a manufacturers query. Pass it to
        /// QueryItemEqualsString to build a name comparison.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetManufacturerNameItem(object query)
        {
            return ((AldaVio.GlobalDataAccess.esManufacturersQuery)query).ManufacturerName;
        }

        /// <summary>
        /// The string cast makes the compiler bind esQueryItem's == overload for strings. The
        /// result is boxed as object rather than typed as bool, so callers receive whatever that
        /// overload produces for use in the query.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object QueryItemEqualsString(object item, object value)
        {
            return (EntitySpaces.Interfaces.esQueryItem)item == (string)value;
        }

        /// <summary>
        /// Indexes the cast collection directly. The index must lie within the loaded items, or the
        /// indexer throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetManufacturerAt(object collection, int index)
        {
            return ((AldaVio.GlobalDataAccess.esManufacturersCollection)collection)[index];
        }

        /// <summary>
        /// Follows the manufacturer's foreign-key relation to its equipment collection. The result
        /// fits GetEquipmentQuery, which casts to EquipmentCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetManufacturerEquipment(object manufacturer)
        {
            return ((AldaVio.GlobalDataAccess.Manufacturers)manufacturer).EquipmentCollectionByFKManufacturer;
        }

        /// <summary>
        /// Equipment counterpart of GetManufacturerNameItem. It returns the EquipmentName column
        /// item for building a comparison.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEquipmentNameItem(object query)
        {
            return ((AldaVio.GlobalDataAccess.esEquipmentQuery)query).EquipmentName;
        }

        /// <summary>
        /// Returns the equipment collection's query object, which GetEquipmentNameItem expects as
        /// an esEquipmentQuery.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEquipmentQuery(object equipment)
        {
            return ((AldaVio.GlobalDataAccess.EquipmentCollection)equipment).Query;
        }

        /// <summary>
        /// The enum is passed through without a cast. Only displayInfo is cast, to
        /// DisplayPropertyInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShapeMode(object displayInfo, ShapeModes value)
        {
            ((DisplayPropertyInfo)displayInfo).ShapeMode = value;
        }

        /// <summary>
        /// Follows the equipment's relation to its outputs collection. The result is an
        /// esEntityCollection-based object that SetCollectionSort or LoadAll can act on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEquipmentOutputs(object equipment)
        {
            return ((AldaVio.GlobalDataAccess.Equipment)equipment).OutputsCollectionByFkEquipment;
        }

        /// <summary>
        /// Sets the collection's Sort string. A non-string sort throws InvalidCastException before
        /// the assignment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCollectionSort(object collection, object sort)
        {
            ((EntitySpaces.Core.esEntityCollection)collection).Sort = (string)sort;
        }

        /// <summary>
        /// Inputs counterpart of GetEquipmentOutputs, using the InputsCollectionByFKEquip relation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEquipmentInputs(object equipment)
        {
            return ((AldaVio.GlobalDataAccess.Equipment)equipment).InputsCollectionByFKEquip;
        }

        /// <summary>
        /// Casts six of the eight arguments and passes the two bools through unchanged. The
        /// parameter order must stay aligned with CreateBlock.CreateBlockInDrawing, because every
        /// object argument is positional and only fails at run time when the wrong one lands in a
        /// slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateBlockInDrawing(object createBlock, bool UseDefaultBlockNames, object insertionPoint, object blockName, bool Silent, object displayInfo, object system, object equipment)
        {
            return ((CreateBlock)createBlock).CreateBlockInDrawing(UseDefaultBlockNames, (VectorDraw.Geometry.gPoint)insertionPoint, (string)blockName, Silent, (DisplayPropertyInfo)displayInfo, (AldaVio.ProjectFile.DAL.Systems)system, (AldaVio.GlobalDataAccess.Equipment)equipment);
        }

        /// <summary>
        /// Returns the document's command action. It is the receiver that ZoomCommand and RegenAll
        /// require.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCommandAction(object document)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)document).CommandAction;
        }

        /// <summary>
        /// Only the command action is cast. The three zoom arguments go to Zoom as objects, so
        /// their meaning and types are whatever vdCommandAction.Zoom accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomCommand(object commandAction, object arg1, object arg2, object arg3)
        {
            ((VectorDraw.Professional.ActionUtilities.vdCommandAction)commandAction).Zoom(arg1, arg2, arg3);
        }

        /// <summary>
        /// Both operands are cast to gPoint first, so the comparison uses the != that the compiler
        /// binds for gPoint rather than object reference inequality.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PointsDiffer(object first, object second)
        {
            return (VectorDraw.Geometry.gPoint)first != (VectorDraw.Geometry.gPoint)second;
        }

        /// <summary>
        /// Reads the x coordinate. GetPointY is its counterpart for y.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPointX(object point)
        {
            return ((VectorDraw.Geometry.gPoint)point).x;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDouble(double value)
        {
            return System.Convert.ToDouble(value);
        }

        /// <summary>
        /// Returns the y coordinate of the gPoint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPointY(object point)
        {
            return ((VectorDraw.Geometry.gPoint)point).y;
        }

        /// <summary>
        /// Empties a List&lt;Outputs&gt; in place. Any other reference to the same list sees the
        /// cleared contents too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearOutputsList(object list)
        {
            ((System.Collections.Generic.List<AldaVio.GlobalDataAccess.Outputs>)list).Clear();
        }

        /// <summary>
        /// Sets the IsSelected flag on an Inputs entity. SetOutputSelected is the matching setter
        /// for outputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInputSelected(object input, bool selected)
        {
            ((AldaVio.GlobalDataAccess.Inputs)input).IsSelected = selected;
        }

        /// <summary>
        /// Reads Type from an input entity. GetSignalTypeName and GetOutputType read the same-named
        /// property on signal types and outputs, so values can be compared across the three.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInputType(object input)
        {
            return ((AldaVio.GlobalDataAccess.esInputs)input).Type;
        }

        /// <summary>
        /// Returns the Type property of a signal type entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSignalTypeName(object signalType)
        {
            return ((AldaVio.GlobalDataAccess.esSignalTypes)signalType).Type;
        }

        /// <summary>
        /// Sets the IsSelected flag on an Outputs entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOutputSelected(object output, bool selected)
        {
            ((AldaVio.GlobalDataAccess.Outputs)output).IsSelected = selected;
        }

        /// <summary>
        /// Empties a List&lt;Inputs&gt; in place, mirroring ClearOutputsList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearInputsList(object list)
        {
            ((System.Collections.Generic.List<AldaVio.GlobalDataAccess.Inputs>)list).Clear();
        }

        /// <summary>
        /// Returns the Name of an EntitySpaces connection element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConnectionName(object connection)
        {
            return ((EntitySpaces.Interfaces.esConnectionElement)connection).Name;
        }

        /// <summary>
        /// Returns the query object of the project's cables collection. Call ResetCablesQuery first
        /// when the collection has been queried before.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCablesQuery(object cables)
        {
            return ((AldaVio.ProjectFile.DAL.CablesCollection)cables).Query;
        }

        /// <summary>
        /// Writes the input's Conn field. As with the other setters, a null value is stored and a
        /// non-string one throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInputConn(object input, object conn)
        {
            ((AldaVio.GlobalDataAccess.esInputs)input).Conn = (string)conn;
        }

        /// <summary>
        /// Reads SignalType from a cable entity. SetCableInfoSignalType can copy it into a
        /// DrawCableInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCableSignalType(object cable)
        {
            return ((AldaVio.ProjectFile.DAL.esCables)cable).SignalType;
        }

        /// <summary>
        /// Ends the entity's pending edit. Call it after a sequence of field setters so the changes
        /// are committed to the entity before SaveCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndEdit(object entity)
        {
            ((EntitySpaces.Core.esEntity)entity).EndEdit();
        }

        /// <summary>
        /// Clears the cables collection's query so that GetCablesQuery yields a fresh one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetCablesQuery(object cables)
        {
            ((AldaVio.ProjectFile.DAL.CablesCollection)cables).QueryReset();
        }

        /// <summary>
        /// Returns the SRCSys column item of a cables query. GetCablesQuerySheet and
        /// GetCablesQueryGuid return the Sheet and CableGUID items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCablesQuerySrcSys(object query)
        {
            return ((AldaVio.ProjectFile.DAL.esCablesQuery)query).SRCSys;
        }

        /// <summary>
        /// Reads SRCConn from a cable. GetCableSrcPin and GetCableDestPin read the pin fields of
        /// the two ends.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCableSrcConn(object cable)
        {
            return ((AldaVio.ProjectFile.DAL.esCables)cable).SRCConn;
        }

        /// <summary>
        /// Returns the SRCPin value of a cable entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCableSrcPin(object cable)
        {
            return ((AldaVio.ProjectFile.DAL.esCables)cable).SRCPin;
        }

        /// <summary>
        /// Returns the Type property of an output entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOutputType(object output)
        {
            return ((AldaVio.GlobalDataAccess.esOutputs)output).Type;
        }

        /// <summary>
        /// Points the CreateBlock helper at a document. Set it before calling CreateBlockInDrawing
        /// so blocks are created in that document.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCreateBlockDocument(object createBlock, object document)
        {
            ((CreateBlock)createBlock).VD = (VectorDraw.Professional.vdObjects.vdDocument)document;
        }

        /// <summary>
        /// Returns the figure's bounding box as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFigureBoundingBox(object figure)
        {
            return ((VectorDraw.Professional.vdPrimaries.vdFigure)figure).BoundingBox;
        }

        /// <summary>
        /// Convert.ToInt32 checks the range: 42L returns 42, but 2147483648L throws
        /// OverflowException instead of wrapping around.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32(long value)
        {
            return System.Convert.ToInt32(value);
        }

        /// <summary>
        /// Appends the line plus Environment.NewLine and returns the same builder, so calls can be
        /// chained. A null line appends only the newline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendLine(object builder, object line)
        {
            return ((System.Text.StringBuilder)builder).AppendLine((string)line);
        }

        /// <summary>
        /// Returns the control's ActiveDocument. It is the usual starting point for the
        /// document-based helpers in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveDocument(object control)
        {
            return ((VectorDraw.Professional.Control.VectorDrawBaseControl)control).ActiveDocument;
        }

        /// <summary>
        /// Returns the document's FileName. Pass it to GetFileName to drop the directory part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentFileName(object document)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)document).FileName;
        }

        /// <summary>
        /// Reads Handle from a Systems entity. SetSystemHandle writes it, and HandleToString can
        /// produce a string for it from a vdHandle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSystemHandle(object system)
        {
            return ((AldaVio.ProjectFile.DAL.Systems)system).Handle;
        }

        /// <summary>
        /// Stores the handle string on the Systems entity. A non-string handle throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSystemHandle(object system, object handle)
        {
            ((AldaVio.ProjectFile.DAL.Systems)system).Handle = (string)handle;
        }

        /// <summary>
        /// Runs the text through xlate.TR and returns the result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Translate(object text)
        {
            return AldaVio.Translation.xlate.TR((string)text);
        }

        /// <summary>
        /// Path.GetFileName keeps only the part after the last directory separator.
        /// "C:\dwg\plan.vdml" gives "plan.vdml", a path ending in a separator gives "", and null
        /// gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileName(object path)
        {
            return System.IO.Path.GetFileName((string)path);
        }

        /// <summary>
        /// Reports the document's IsModified flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDocumentModified(object document)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)document).IsModified;
        }

        /// <summary>
        /// Returns the cables collection held by a DataAccess. It is the receiver for
        /// GetCablesQuery, ResetCablesQuery and SaveCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCablesCollection(object dataAccess)
        {
            return ((DataAccess)dataAccess).CablesCollection;
        }

        /// <summary>
        /// Returns the QualifiedLocation of a Systems entity. It fits SetCableSrcLoc and
        /// SetCableDestLoc when the property is a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSystemQualifiedLocation(object system)
        {
            return ((AldaVio.ProjectFile.DAL.Systems)system).QualifiedLocation;
        }

        /// <summary>
        /// Sets the source location of a cable. SetCableSrcSys, SetCableDestLoc, SetCableDestSys
        /// and SetCableDstAlias follow the same cast-and-assign pattern for the other end fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCableSrcLoc(object cable, object value)
        {
            ((AldaVio.ProjectFile.DAL.esCables)cable).SRCLoc = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCableSrcSys(object cable, object value)
        {
            ((AldaVio.ProjectFile.DAL.esCables)cable).SRCSys = (string)value;
        }

        /// <summary>
        /// Returns the CableNo of a cable. SetCableNo writes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCableNo(object cable)
        {
            return ((AldaVio.ProjectFile.DAL.esCables)cable).CableNo;
        }

        /// <summary>
        /// Persists the collection's pending changes through esEntityCollection.Save, so field
        /// setters and EndEdit calls must come first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveCollection(object collection)
        {
            ((EntitySpaces.Core.esEntityCollection)collection).Save();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCableDestLoc(object cable, object value)
        {
            ((AldaVio.ProjectFile.DAL.esCables)cable).DestLoc = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCableDstAlias(object cable, object value)
        {
            ((AldaVio.ProjectFile.DAL.esCables)cable).DSTAlias = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCableDestSys(object cable, object value)
        {
            ((AldaVio.ProjectFile.DAL.esCables)cable).DestSys = (string)value;
        }

        /// <summary>
        /// Returns the builder's current character count. A result of 0 means nothing has been
        /// appended yet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBuilderLength(object builder)
        {
            return ((System.Text.StringBuilder)builder).Length;
        }

        /// <summary>
        /// Adds a named selection set to the vdSelections collection and returns what Add returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddSelection(object selections, object name)
        {
            return ((VectorDraw.Professional.vdCollections.vdSelections)selections).Add((string)name);
        }

        /// <summary>
        /// Loads every row into the collection and returns LoadAll's bool result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool LoadAll(object collection)
        {
            return ((EntitySpaces.Core.esEntityCollection)collection).LoadAll();
        }

        /// <summary>
        /// Returns the collection's es member as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEs(object collection)
        {
            return ((EntitySpaces.Core.esEntityCollection)collection).es;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCablesQuerySheet(object query)
        {
            return ((AldaVio.ProjectFile.DAL.esCablesQuery)query).Sheet;
        }

        /// <summary>
        /// Reads the Deleted flag of a vdPrimary. Callers can use it to skip figures that are
        /// marked deleted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPrimaryDeleted(object primary)
        {
            return ((VectorDraw.Professional.vdObjects.vdPrimary)primary).Deleted;
        }

        /// <summary>
        /// Reads the entity type that XDataFunctions.GetWCEntity_Type finds on the figure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEntityType(object figure)
        {
            return XDataFunctions.GetWCEntity_Type((VectorDraw.Professional.vdPrimaries.vdFigure)figure);
        }

        /// <summary>
        /// ToUpper uses the current culture, so the result can differ between cultures. A null text
        /// throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToUpper(object text)
        {
            return ((string)text).ToUpper();
        }

        /// <summary>
        /// Reads DB reference 1 through XDataFunctions. GetDbRef4 reads slot 4, and SetDbRef2 and
        /// SetDbRef4 write slots 2 and 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDbRef1(object figure)
        {
            return XDataFunctions.GetWCDB_REF_1((VectorDraw.Professional.vdPrimaries.vdFigure)figure);
        }

        /// <summary>
        /// Returns the polyline's vertex collection, which GetVertexCount, GetVertexAt and
        /// AddVertex take.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVertexList(object polyline)
        {
            return ((VectorDraw.Professional.vdFigures.vdPolyline)polyline).VertexList;
        }

        /// <summary>
        /// Indexes the Vertexes collection. Valid indexes run from 0 to GetVertexCount minus one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVertexAt(object vertexes, int index)
        {
            return ((VectorDraw.Geometry.Vertexes)vertexes)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetVertexCount(object vertexes)
        {
            return ((VectorDraw.Geometry.Vertexes)vertexes).Count;
        }

        /// <summary>
        /// Extracts the gPoint of a single vertex. It fits GetPointX, GetPointY and PointsDiffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVertexPoint(object vertex)
        {
            return ((VectorDraw.Geometry.Vertex)vertex).VertexPoint;
        }

        /// <summary>
        /// Resolves what lies at a point through GetSrcDest.GetSRC, passing this Utilities instance
        /// along. GetDestination is the matching call to GetDest.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSource(object point, object document, object utilities)
        {
            return GetSrcDest.GetSRC((VectorDraw.Geometry.gPoint)point, (VectorDraw.Professional.vdObjects.vdDocument)document, (Utilities)utilities);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDestination(object point, object document, object utilities)
        {
            return GetSrcDest.GetDest((VectorDraw.Geometry.gPoint)point, (VectorDraw.Professional.vdObjects.vdDocument)document, (Utilities)utilities);
        }

        /// <summary>
        /// Returns the Sys member of a PortDescriptionInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPortSystem(object portInfo)
        {
            return ((PortDescriptionInfo)portInfo).Sys;
        }

        /// <summary>
        /// Returns the EntityType of a Systems entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSystemEntityType(object system)
        {
            return ((AldaVio.ProjectFile.DAL.Systems)system).EntityType;
        }

        /// <summary>
        /// Reads DB reference 4 through XDataFunctions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDbRef4(object figure)
        {
            return XDataFunctions.GetWCDB_REF_4((VectorDraw.Professional.vdPrimaries.vdFigure)figure);
        }

        /// <summary>
        /// Forwards the document, polyline, cable info and grips selection to
        /// DrawCableFunctions.GetCableBubbleTexts. The enum is passed as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCableBubbleTexts(object functions, object document, object polyline, object cableInfo, GripsToInclude gripsToInclude)
        {
            return ((DrawCableFunctions)functions).GetCableBubbleTexts((VectorDraw.Professional.vdObjects.vdDocument)document, (VectorDraw.Professional.vdFigures.vdPolyline)polyline, (DrawCableInfo)cableInfo, gripsToInclude);
        }

        /// <summary>
        /// Returns the CableRelationship of a DrawCableInfo as its own enum type rather than boxed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DrawCableInfo.CableRelationships GetCableRelationship(object cableInfo)
        {
            return ((DrawCableInfo)cableInfo).CableRelationship;
        }

        /// <summary>
        /// Writes DBRef on a Cables entity. Unlike the other cable setters it casts to Cables, not
        /// esCables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCableDbRef(object cable, object dbRef)
        {
            ((AldaVio.ProjectFile.DAL.Cables)cable).DBRef = (string)dbRef;
        }

        /// <summary>
        /// Count of a List&lt;string&gt;. Paired with RemoveStringAt, loops that remove items
        /// should walk from Count - 1 down so that indexes stay valid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        /// <summary>
        /// List.RemoveAt shifts later items down by one and throws ArgumentOutOfRangeException when
        /// index is negative or not below Count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveStringAt(object list, int index)
        {
            ((System.Collections.Generic.List<string>)list).RemoveAt(index);
        }

        /// <summary>
        /// Two-argument form of FormatThree. "{0}:{1}" with "S1", 4 yields "S1:4".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatTwo(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCablesQueryGuid(object query)
        {
            return ((AldaVio.ProjectFile.DAL.esCablesQuery)query).CableGUID;
        }

        /// <summary>
        /// Unlike QueryItemEqualsString, the right operand keeps its static type object, which
        /// decides which == the compiler binds here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object QueryItemEquals(object item, object value)
        {
            return (EntitySpaces.Interfaces.esQueryItem)item == value;
        }

        /// <summary>
        /// Indexes a cables collection. The index must be within the loaded rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCableAt(object collection, int index)
        {
            return ((AldaVio.ProjectFile.DAL.esCablesCollection)collection)[index];
        }

        /// <summary>
        /// Returns the vdObject's Handle. Pass it to HandleToString for a string form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetObjectHandle(object drawingObject)
        {
            return ((VectorDraw.Professional.vdObjects.vdObject)drawingObject).Handle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCableNo(object cable, object cableNo)
        {
            ((AldaVio.ProjectFile.DAL.esCables)cable).CableNo = (string)cableNo;
        }

        /// <summary>
        /// Attaches an existing Cables entity to the collection and returns AttachEntity's result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AttachCable(object collection, object cable)
        {
            return ((AldaVio.ProjectFile.DAL.esCablesCollection)collection).AttachEntity((AldaVio.ProjectFile.DAL.Cables)cable);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCableSrcSys(object cable)
        {
            return ((AldaVio.ProjectFile.DAL.esCables)cable).SRCSys;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCableDestSys(object cable)
        {
            return ((AldaVio.ProjectFile.DAL.esCables)cable).DestSys;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCableDestPin(object cable)
        {
            return ((AldaVio.ProjectFile.DAL.esCables)cable).DestPin;
        }

        /// <summary>
        /// string.Concat treats null parts as empty. "A", null, "-", "1" gives "A-1".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// A null array throws ArgumentNullException, but null elements inside it count as empty
        /// strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Appends a point to the vertex collection. A polyline built this way shows the change
        /// only after it is redrawn, for example with InvalidateFigure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddVertex(object vertexes, object point)
        {
            ((VectorDraw.Geometry.Vertexes)vertexes).Add((VectorDraw.Geometry.gPoint)point);
        }

        /// <summary>
        /// Calls SetUnRegisterDocument on the base object with the given document and returns its
        /// bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UnregisterDocument(object baseObject, object document)
        {
            return ((VectorDraw.Professional.vdObjects.vdBaseObject)baseObject).SetUnRegisterDocument((VectorDraw.Professional.vdObjects.vdDocument)document);
        }

        /// <summary>
        /// Returns the workspace's AppVersion as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppVersion(object workspace)
        {
            return ((Workspace)workspace).AppVersion;
        }

        /// <summary>
        /// Sets the SignalType on a DrawCableInfo. SetCableInfoEndPoint sets its EndPoint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCableInfoSignalType(object cableInfo, object signalType)
        {
            ((DrawCableInfo)cableInfo).SignalType = (string)signalType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCableInfoEndPoint(object cableInfo, object endPoint)
        {
            ((DrawCableInfo)cableInfo).EndPoint = (VectorDraw.Geometry.gPoint)endPoint;
        }

        /// <summary>
        /// Forwards to DrawCableFunctions.SignalizeItem. The layer choice is passed through as a
        /// SignalLayers enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SignalizeItem(object functions, object figure, object cableInfo, object document, SignalLayers onWhichLayer)
        {
            ((DrawCableFunctions)functions).SignalizeItem((VectorDraw.Professional.vdPrimaries.vdFigure)figure, (DrawCableInfo)cableInfo, (VectorDraw.Professional.vdObjects.vdDocument)document, onWhichLayer);
        }

        /// <summary>
        /// Returns the layout's entity collection, the receiver AddEntity expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLayoutEntities(object layout)
        {
            return ((VectorDraw.Professional.vdPrimaries.vdLayout)layout).Entities;
        }

        /// <summary>
        /// Invalidates the figure so it is redrawn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvalidateFigure(object figure)
        {
            ((VectorDraw.Professional.vdPrimaries.vdFigure)figure).Invalidate();
        }

        /// <summary>
        /// The text helpers below each set one vdText property: Height here, then TextString and
        /// the justification enums.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextHeight(object text, double height)
        {
            ((VectorDraw.Professional.vdFigures.vdText)text).Height = height;
        }

        /// <summary>
        /// Converts a vdHandle to text with ToStringValue. The result suits string fields such as
        /// the one SetSystemHandle writes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object HandleToString(object handle)
        {
            return ((VectorDraw.Professional.vdObjects.vdHandle)handle).ToStringValue();
        }

        /// <summary>
        /// Nine values are cast to string and passed positionally to XDataFunctions.SetWCXD.
        /// Swapping two arguments compiles but stores data in the wrong fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetExtendedData(object figure, object value1, object value2, object value3, object value4, object value5, object value6, object value7, object value8, object value9)
        {
            XDataFunctions.SetWCXD((VectorDraw.Professional.vdPrimaries.vdFigure)figure, (string)value1, (string)value2, (string)value3, (string)value4, (string)value5, (string)value6, (string)value7, (string)value8, (string)value9);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextString(object text, object value)
        {
            ((VectorDraw.Professional.vdFigures.vdText)text).TextString = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHorizontalJustify(object text, VectorDraw.Professional.Constants.VdConstHorJust justify)
        {
            ((VectorDraw.Professional.vdFigures.vdText)text).HorJustify = justify;
        }

        /// <summary>
        /// Returns the document's active layout. GetLayoutEntities then gives the collection that
        /// new figures go into.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveLayout(object document)
        {
            return ((VectorDraw.Professional.vdObjects.vdDocument)document).ActiveLayOut;
        }

        /// <summary>
        /// Adds a figure to an entity collection through AddItem. Calling SetDocumentDefaults on
        /// the figure beforehand applies the document's default settings to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEntity(object entities, object figure)
        {
            ((VectorDraw.Professional.vdCollections.vdEntities)entities).AddItem((VectorDraw.Professional.vdPrimaries.vdFigure)figure);
        }

        /// <summary>
        /// Returns the workspace's ActiveDrawing as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveDrawing(object workspace)
        {
            return ((Workspace)workspace).ActiveDrawing;
        }

        /// <summary>
        /// Applies the document's defaults to a primary through setDocumentDefaults and returns its
        /// bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetDocumentDefaults(object primary)
        {
            return ((VectorDraw.Professional.vdObjects.vdPrimary)primary).setDocumentDefaults();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVerticalJustify(object text, VectorDraw.Professional.Constants.VdConstVerJust justify)
        {
            ((VectorDraw.Professional.vdFigures.vdText)text).VerJustify = justify;
        }

        /// <summary>
        /// Writes DB reference 4 through XDataFunctions and returns its bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetDbRef4(object figure, object value)
        {
            return XDataFunctions.SetWCDB_REF_4((VectorDraw.Professional.vdPrimaries.vdFigure)figure, (string)value);
        }

        /// <summary>
        /// Returns the attribute collection of a block insert. GetAttributeAt indexes into it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInsertAttributes(object insert)
        {
            return ((VectorDraw.Professional.vdFigures.vdInsert)insert).Attributes;
        }

        /// <summary>
        /// Indexes vdAttribs by position. The index must be less than the number of attributes on
        /// the insert.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAttributeAt(object attributes, int index)
        {
            return ((VectorDraw.Professional.vdCollections.vdAttribs)attributes)[index];
        }
    }
}
