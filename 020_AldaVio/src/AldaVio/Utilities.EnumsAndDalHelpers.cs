/*
 * Holds nested helper types for the partial Utilities class, plus a long run of static one-line
 * adapters. Each adapter takes its arguments as object, casts them to one concrete VectorDraw,
 * EntitySpaces, data-access or BCL type, and does a single member access: it reads or sets a
 * property, calls AddNew or an indexer, runs a query accessor, or invokes one method. Callers can
 * therefore work with drawing documents, selections and project or global database entities
 * through untyped references. The adapters keep no state and do not depend on each other, so any
 * order of calls works here; ordering only matters inside the wrapped libraries. A wrong argument
 * type fails at the cast with InvalidCastException before any member is touched.
 */
using System;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Microsoft.Win32;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;
using InputBoxes;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.Utilities;
using VectorDraw.Render;
using VectorDraw.Serialize;
using vdxFcnv;
using EntitySpaces.Loader;
using System.Xml.Serialization;
using AldaVio.GlobalDataAccess;
using VectorDraw.Professional.vdFigures;

using EntitySpaces.Interfaces;
using AldaVio.Interfaces;





namespace AldaVio
{
    public partial class Utilities : IUtilities
    {

        /// <summary>
        /// Private value type, so it is visible only inside Utilities. Assigning it or reading it
        /// out of an array or list gives a copy, so changing Name, Point, either index or Flag on
        /// that copy leaves the stored element unchanged.
        /// </summary>
        private struct NamedPoint
        {
            public string Name;
            public gPoint Point;
            public int FirstIndex;
            public int SecondIndex;
            public bool Flag;
        }

        /// <summary>
        /// Result of a rename attempt. NameAlreadyExists is declared first, so it has the value 0
        /// and is also default(RenameSysNameResults): a result variable that is never assigned
        /// reads as NameAlreadyExists, not Success.
        /// </summary>
        public enum RenameSysNameResults
        {
            NameAlreadyExists,
            Success
        }

        /// <summary>
        /// Values are 0 for None, 1 for Guess and 2 for Circuits. SnapshotCables passes the chosen
        /// mode on unchanged to DrawSourceCables, which is where it takes effect.
        /// </summary>
        public enum SnapshotRecursionModes
        {
            None,
            Guess,
            Circuits
        }

        /// <summary>
        /// Casts its four arguments to a CableConnectivity, a CablesCollection, a vdDocument and a
        /// string, then returns DrawSourceCables' int result as is. A null string argument passes
        /// through the cast as null; a wrong type in any position throws before drawing starts.
        /// </summary>
        internal static int SnapshotCables(object b, object c, object e, object f, global::AldaVio.Utilities.SnapshotRecursionModes m) => ((global::AldaVio.ConnectivityBuilder.CableConnectivity)b).DrawSourceCables((global::AldaVio.ProjectFile.DAL.CablesCollection)c, (global::VectorDraw.Professional.vdObjects.vdDocument)e, (string)f, m);
        /// <summary>
        /// Uses the string overload of IndexOf, which compares with the current culture. Example:
        /// "cable" searched for "b" returns 2, an absent substring returns -1, and searching for an
        /// empty string returns 0.
        /// </summary>
        internal static int StringIndexOf(object b, object c) => ((string)b).IndexOf((string)c);
        /// <summary>
        /// The caller chooses the NumberStyles and format provider, so the separators depend on the
        /// provider. Example: "1,5" parsed with a provider whose decimal separator is a comma gives
        /// 1.5. Text the styles do not allow throws FormatException, and a null string throws
        /// ArgumentNullException.
        /// </summary>
        internal static double ParseDouble(object b, global::System.Globalization.NumberStyles c, object e) { return double.Parse((string)b, c, (global::System.IFormatProvider)e); }
        /// <summary>
        /// Visibility is a number on the filter object, not a bool, so callers pass a numeric flag.
        /// </summary>
        internal static void SetFilterVisible(object b, short c) => ((global::VectorDraw.Professional.vdObjects.vdFilterObject)b).Visibility = c;
        /// <summary>
        /// Removes by position; the index goes straight to vdSelection.RemoveAt, so any bounds
        /// handling is up to that collection.
        /// </summary>
        internal static void SelectionRemoveAt(object b, int c) => ((global::VectorDraw.Professional.vdCollections.vdSelection)b).RemoveAt(c);
        /// <summary>
        /// Hands the three strings to GetUserStringInput in the same order and returns its result
        /// as object, so callers cast it back themselves.
        /// </summary>
        internal static object AskUserStringInput(object b, object c, object e, object f) => ((global::InputBoxes.InputBoxes)b).GetUserStringInput((string)c, (string)e, (string)f);
        /// <summary>
        /// Returns the new entity from ManufacturersCollection.AddNew as object.
        /// SetManufacturerName and SetManufacturerId below cast their target to esManufacturers.
        /// </summary>
        internal static object AddNewManufacturer(object b) => ((global::AldaVio.GlobalDataAccess.ManufacturersCollection)b).AddNew();
        internal static void SetManufacturerName(object b, object c) => ((global::AldaVio.GlobalDataAccess.esManufacturers)b).ManufacturerName = (string)c;
        internal static void SetManufacturerId(object b, object c) => ((global::AldaVio.GlobalDataAccess.esManufacturers)b).ManufacturerID = (string)c;
        /// <summary>
        /// Sets the manufacturer key on an equipment entity. The value is a plain string, so
        /// nothing here checks that a matching manufacturer row exists.
        /// </summary>
        internal static void SetEquipmentManufacturerId(object b, object c) => ((global::AldaVio.GlobalDataAccess.esEquipment)b).ManufacturerID = (string)c;
        internal static object GetSystemDescription(object b) => ((global::AldaVio.ProjectFile.DAL.Systems)b).Description;
        internal static object GetGlobalEquipmentCollection(object b) => ((global::AldaVio.DataAccess)b).GlobalEquipmentCollection;
        /// <summary>
        /// Attaches an existing Inputs entity to an esInputsCollection, and AttachOutputEntity
        /// below does the same for outputs. Both return whatever AttachEntity gives back.
        /// </summary>
        internal static object AttachInputEntity(object b, object c) => ((global::AldaVio.GlobalDataAccess.esInputsCollection)b).AttachEntity((global::AldaVio.GlobalDataAccess.Inputs)c);
        internal static object AttachOutputEntity(object b, object c) => ((global::AldaVio.GlobalDataAccess.esOutputsCollection)b).AttachEntity((global::AldaVio.GlobalDataAccess.Outputs)c);
        /// <summary>
        /// Returns the SysNameGUID query item, not a value, so callers use it to build criteria on
        /// an esSystemsQuery.
        /// </summary>
        internal static object GetSysNameGuidQueryItem(object b) => ((global::AldaVio.ProjectFile.DAL.esSystemsQuery)b).SysNameGUID;
        internal static object GetWorkspaceMainForm(object b) => ((global::AldaVio.Workspace)b).MainForm;
        internal static object GetDrawingName(object b) => ((global::AldaVio.ProjectFile.DAL.esDrawings)b).DrawingName;
        /// <summary>
        /// Returns the bool result of vdDocument.SaveAs unchanged, so callers must check it
        /// themselves to detect a failed save.
        /// </summary>
        internal static bool SaveDocumentAs(object b, object c) => ((global::VectorDraw.Professional.vdObjects.vdDocument)b).SaveAs((string)c);
        internal static object GetComponentDocument(object b) => ((global::VectorDraw.Professional.Components.vdDocumentComponent)b).Document;
        /// <summary>
        /// Delegates to XDataFunctions.GetWCCloseSet for a single vdFigure and returns its result
        /// untyped.
        /// </summary>
        internal static object GetFigureCloseSet(object b) => global::AldaVio.XDataFunctions.GetWCCloseSet((global::VectorDraw.Professional.vdPrimaries.vdFigure)b);
        internal static int StringLength(object b) => ((string)b).Length;
        /// <summary>
        /// Returns the tail of the string from index c. Example: "SYS-012" with c = 4 gives "012".
        /// When c equals the length the result is an empty string, and a larger c throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object StringSubstring(object b, int c) => ((string)b).Substring(c);
        /// <summary>
        /// The new row comes back as object. SetSystemAppId casts its target to Systems, the same
        /// type name the systems collection holds.
        /// </summary>
        internal static object AddNewSystem(object b) => ((global::AldaVio.ProjectFile.DAL.SystemsCollection)b).AddNew();
        internal static void SetSystemAppId(object b, object c) => ((global::AldaVio.ProjectFile.DAL.Systems)b).AppID = (string)c;
        /// <summary>
        /// The point is cast with (gPoint) and then tested by the Box's own PointInBox, so that
        /// method decides whether edges count as inside.
        /// </summary>
        internal static bool BoxContainsPoint(object b, object c) => ((global::VectorDraw.Geometry.Box)b).PointInBox((gPoint)c);
        /// <summary>
        /// Removes by figure reference rather than by index and returns RemoveItem's bool.
        /// </summary>
        internal static bool SelectionRemoveItem(object b, object c) => ((global::VectorDraw.Professional.vdCollections.vdSelection)b).RemoveItem((global::VectorDraw.Professional.vdPrimaries.vdFigure)c);
        internal static object AddNewCable(object b) => ((global::AldaVio.ProjectFile.DAL.CablesCollection)b).AddNew();
        internal static void SetCableHandle(object b, object c) => ((global::AldaVio.ProjectFile.DAL.Cables)b).Handle = (string)c;
        /// <summary>
        /// Reads the Query object of a SignalTypesCollection. GetSignalTypeQueryItem then reads its
        /// Type item, and GetSignalTypeAt indexes the collection, passing c straight to the
        /// indexer.
        /// </summary>
        internal static object GetSignalTypesQuery(object b) => ((global::AldaVio.GlobalDataAccess.SignalTypesCollection)b).Query;
        internal static object GetSignalTypeQueryItem(object b) => ((global::AldaVio.GlobalDataAccess.esSignalTypesQuery)b).Type;
        internal static object GetSignalTypeAt(object b, int c) => ((global::AldaVio.GlobalDataAccess.esSignalTypesCollection)b)[c];
        internal static object GetSignalTypeCableManufacturer(object b) => ((global::AldaVio.GlobalDataAccess.esSignalTypes)b).CableManu;
        internal static object GetSignalTypeCableType(object b) => ((global::AldaVio.GlobalDataAccess.esSignalTypes)b).CableType;
        /// <summary>
        /// Cable setters in this group all cast to esCables and assign the string unchanged; a null
        /// value is stored as null.
        /// </summary>
        internal static void SetCableType(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esCables)b).CableType = (string)c;
        internal static object GetPortConnector(object b) => ((global::AldaVio.PortDescriptionInfo)b).Conn;
        internal static void SetCableDestConn(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esCables)b).DestConn = (string)c;
        internal static void SetCableDestPin(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esCables)b).DestPin = (string)c;
        internal static void SetCableSignalType(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esCables)b).SignalType = (string)c;
        internal static object GetPortName(object b) => ((global::AldaVio.PortDescriptionInfo)b).Name;
        internal static void SetCableSheet(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esCables)b).Sheet = (string)c;
        internal static object GetDrawingsCollection(object b) => ((global::AldaVio.DataAccess)b).DrawingsCollection;
        internal static object GetSystemDrawingSysnames(object b) => ((global::AldaVio.ProjectFile.DAL.Systems)b).SysnamesDrawingsSysnamesCollectionBySysNameID;
        /// <summary>
        /// Calls MarkAllAsDeleted on any esEntityCollection, so it works for every generated
        /// collection type in both data layers.
        /// </summary>
        internal static void MarkCollectionDeleted(object b) => ((global::EntitySpaces.Core.esEntityCollection)b).MarkAllAsDeleted();
        internal static object GetEntityCollection(object b) => ((global::EntitySpaces.Core.esEntity)b).Collection;
        internal static void WriteConsoleLine(object b) => global::System.Console.WriteLine((string)b);
        /// <summary>
        /// Calls EnsureDefaults on the document passed in; the document itself is the only thing
        /// this adapter touches.
        /// </summary>
        internal static void EnsureDocumentDefaults(object b) => ((global::VectorDraw.Professional.vdObjects.vdDocument)b).EnsureDefaults();
        /// <summary>
        /// Opens a DWG file into an existing vdDocument through ConversionUtilities and returns its
        /// bool success flag.
        /// </summary>
        internal static bool OpenDwgDocument(object b, object c) => global::vdxFcnv.ConversionUtilities.OpenDwg((global::VectorDraw.Professional.vdObjects.vdDocument)b, (string)c);
        internal static object AddNewUnassignedSystem(object b) => ((global::AldaVio.ProjectFile.DAL.UnassignedSystemsCollection)b).AddNew();
        internal static void SetUnassignedSystemEquipmentName(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedSystems)b).EquipmentName = (string)c;
        internal static void SetUnassignedSystemManufacturer(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedSystems)b).Manufacturer = (string)c;
        internal static void SetUnassignedSystemEntityType(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedSystems)b).EntityType = (string)c;
        internal static object AddNewDrawingSysname(object b) => ((global::AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnamesCollection)b).AddNew();
        internal static void SetDrawingSysnameSysName(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esSysnamesDrawingsSysnames)b).SysName = (string)c;
        /// <summary>
        /// Triggers the DataAccess refresh notification; whatever listens to it reacts outside this
        /// adapter.
        /// </summary>
        internal static void EmitDataNeedsRefresh(object b) => ((global::AldaVio.DataAccess)b).EmitNeedsRefresh();
        /// <summary>
        /// Call this before GetDrawingsQuery when a fresh query is needed, so criteria from an
        /// earlier query on the same collection do not carry over.
        /// </summary>
        internal static void ResetDrawingsQuery(object b) => ((global::AldaVio.ProjectFile.DAL.DrawingsCollection)b).QueryReset();
        internal static object GetDrawingsQuery(object b) => ((global::AldaVio.ProjectFile.DAL.DrawingsCollection)b).Query;
        internal static object GetDrawingUnassignedSystems(object b) => ((global::AldaVio.ProjectFile.DAL.Drawings)b).UnassignedSystemsCollectionByFKDrawing;
        internal static void SetUnassignedSystemFigureHandle(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedSystems)b).FigureHandle = (string)c;
        internal static void SetDrawingSysnameDrawingName(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esSysnamesDrawingsSysnames)b).DrawingName = (string)c;
        internal static object GetDrawingCables(object b) => ((global::AldaVio.ProjectFile.DAL.Drawings)b).CablesDrawingsCablesCollectionByDrawingID;
        internal static object AddNewDrawingCable(object b) => ((global::AldaVio.ProjectFile.DAL.CablesDrawingsCablesCollection)b).AddNew();
        internal static void SetDrawingCableSrcSys(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esCablesDrawingsCables)b).SrcSys = (string)c;
        internal static void SetDrawingCableSrcPin(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esCablesDrawingsCables)b).SrcPin = (string)c;
        internal static void SetDrawingCableDestSys(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esCablesDrawingsCables)b).DestSys = (string)c;
        internal static void SetDrawingCableDestPin(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esCablesDrawingsCables)b).DestPin = (string)c;
        internal static void SetDrawingCableFigureHandle(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esCablesDrawingsCables)b).FigureHandle = (string)c;
        /// <summary>
        /// The key must already be a Guid; the result of FindByPrimaryKey is returned untyped.
        /// </summary>
        internal static object FindCableByPrimaryKey(object b, global::System.Guid c) => ((global::AldaVio.ProjectFile.DAL.CablesCollection)b).FindByPrimaryKey(c);
        internal static object AddNewCableSysname(object b) => ((global::AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesCollection)b).AddNew();
        internal static void SetCableSysnameDestPin(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).DestPin = (string)c;
        internal static object GetCableSheet(object b) => ((global::AldaVio.ProjectFile.DAL.esCables)b).Sheet;
        internal static void SetCableSysnameDrawingName(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).DrawingName = (string)c;
        internal static void SetCableSysnameFigureHandle(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).FigureHandle = (string)c;
        internal static void SetCableSysnameSrcPin(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).SrcPin = (string)c;
        internal static object GetCableSysnames(object b) => ((global::AldaVio.ProjectFile.DAL.Cables)b).SysnamesCablesSysnamesCollectionByCableID;
        internal static void SetCableSysnameCableNumber(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).CableNumber = (string)c;
        internal static void SetCableSysnameSrcSys(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esSysnamesCablesSysnames)b).SrcSys = (string)c;
        /// <summary>
        /// Unassigned-cable setters below cast to esUnassignedCables and use its property names as
        /// they stand, such as SRCSys and SRCConn.
        /// </summary>
        internal static void SetUnassignedCableSrcSys(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedCables)b).SRCSys = (string)c;
        internal static void SetUnassignedCableSrcConn(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedCables)b).SRCConn = (string)c;
        internal static void SetUnassignedCableSignalType(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedCables)b).SignalType = (string)c;
        internal static object GetProjectInfoCollection(object b) => ((global::AldaVio.DataAccess)b).ProjectInfoCollection;
        /// <summary>
        /// Indexes the project info collection, for example c = 0 for its first row.
        /// GetCurrentProjectRevision then reads that row's revision.
        /// </summary>
        internal static object GetProjectInfoAt(object b, int c) => ((global::AldaVio.ProjectFile.DAL.esProjectInfoCollection)b)[c];
        internal static object GetCurrentProjectRevision(object b) => ((global::AldaVio.ProjectFile.DAL.esProjectInfo)b).CurrentProjectRevision;
        internal static void SetUnassignedCableProjectRevision(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedCables)b).ProjectRevision = (string)c;
        internal static void SetUnassignedCableHandle(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedCables)b).Handle = (string)c;
        internal static void SetUnassignedCableDestConn(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedCables)b).DestConn = (string)c;
        internal static void SetUnassignedCableCreatedBy(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esUnassignedCables)b).CreatedBy = (string)c;
        internal static object GetSysNameFormatMasterCollection(object b) => ((global::AldaVio.DataAccess)b).ProjectSysNameFormatMasterCollection;
        /// <summary>
        /// Same reset-then-query order as the drawings query: reset the SysNameFormatMaster query
        /// before reading Query and its SelectedFormat item.
        /// </summary>
        internal static void ResetSysNameFormatQuery(object b) => ((global::AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection)b).QueryReset();
        internal static object GetSysNameFormatQuery(object b) => ((global::AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection)b).Query;
        internal static object GetSelectedFormatQueryItem(object b) => ((global::AldaVio.ProjectFile.DAL.esSysNameFormatMasterQuery)b).SelectedFormat;
        internal static object GetSysNameFormatAt(object b, int c) => ((global::AldaVio.ProjectFile.DAL.esSysNameFormatMasterCollection)b)[c];
        /// <summary>
        /// Assigns the string unchanged to the EntitySpaces Filter property, so it has to be a
        /// filter expression that property accepts.
        /// </summary>
        internal static void SetCollectionFilter(object b, object c) => ((global::EntitySpaces.Core.esEntityCollection)b).Filter = (string)c;
        /// <summary>
        /// Looks up a system by its SysName string through the collection's FindBySysName and
        /// returns the match untyped.
        /// </summary>
        internal static object FindSystemBySysName(object b, object c) => ((global::AldaVio.ProjectFile.DAL.SystemsCollection)b).FindBySysName((string)c);
        internal static void SetSystemSysNameMask(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esSystems)b).SysNameMask = (string)c;
        /// <summary>
        /// Casts to the global-namespace ucCommandLine control and appends the text to its history.
        /// </summary>
        internal static void AppendCommandLineHistory(object b, object c) => ((global::ucCommandLine)b).AppendHistory((string)c);
        internal static void SetDrawingSysnameFigureHandle(object b, object c) => ((global::AldaVio.ProjectFile.DAL.esSysnamesDrawingsSysnames)b).FigureHandle = (string)c;
        /// <summary>
        /// Returns the drawing's related sysname collection. AddNewDrawingSysname can add rows to
        /// it, and the SetDrawingSysname setters fill those rows in.
        /// </summary>
        internal static object GetDrawingSysnames(object b) => ((global::AldaVio.ProjectFile.DAL.Drawings)b).SysnamesDrawingsSysnamesCollectionByDrawingID;
    }
}
