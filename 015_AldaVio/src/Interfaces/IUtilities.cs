/*
 * Contract for the helper layer that moves systems, cables and pointers between VectorDraw
 * documents and the EntitySpaces DAL collections, builds and updates inserts in drawings, and
 * exposes events for messages and progress. Many operations come as overload chains whose shorter
 * forms simply take fewer options. Results come back in three forms: bools, collections, and
 * strings or out parameters carrying message text.
 */
using System;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using System.Data.OleDb;
using VectorDraw.Geometry;
using AldaVio;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdFigures;
using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.Enums;
using AldaVio.Delegates;

namespace AldaVio.Interfaces
{
    public interface IUtilities
    {
        /// <summary>
        /// Four of the five events use WCGenericEventHandler, so their payload is a key and value,
        /// a cancel pair or a Tag in WCGenericEventArgs. Progress uses ProgressHandler instead.
        /// </summary>
        event AldaVio.Delegates.WCGenericEventHandler SBMessage;
        event AldaVio.Delegates.WCGenericEventHandler Error;
        event ProgressHandler Progress;
        event AldaVio.Delegates.WCGenericEventHandler CommandHistory;
        event AldaVio.Delegates.WCGenericEventHandler WCGenericEvent;
        int GridSpacing { get; set; }
        void ConnectToSQLServer();
        int SlotCount { get; set; }
        string SlotDelimiter { get; set; }
        double PanelWidth { get; set; }
        double ChassisWidth { get; set; }
        Dictionary<string, IOPt> FillPtsLookUp(vdDocument VD);
        /// <summary>
        /// Same lookup as the overload above, with an IncludePointers flag added. Both return a
        /// dictionary with string keys and IOPt values.
        /// </summary>
        Dictionary<string, IOPt> FillPtsLookUp(vdDocument VD, bool IncludePointers);
        gPoint IOPtFromDwg(string SysName, string IOString, bool IsInput, vdDocument VD);
        SystemsCollection GetSystemsFromDrawing(vdDocument VD);
        /// <summary>
        /// Adds a Distinct flag to the single-argument form.
        /// </summary>
        SystemsCollection GetSystemsFromDrawing(vdDocument VD, bool Distinct);
        bool UpdateSystemInDrawing(vdDocument VD, Systems SystemToUpdate);
        /// <summary>
        /// Takes a single vdInsert instead of a whole document.
        /// </summary>
        bool UpdateSystemInDrawing(vdInsert ins, Systems SystemToUpdate);
        Equipment GetEquipmentFromSystem(Systems sys);
        bool BuildProjectSystemInDrawing(Systems sys, vdDocument VD);
        /// <summary>
        /// Each overload in this chain adds parameters: first a location, then equipment, display
        /// properties and a sort flag in the longest form.
        /// </summary>
        bool BuildProjectSystemInDrawing(Systems sys, vdDocument VD, gPoint Location);
        bool BuildProjectSystemInDrawing(Systems sys, vdDocument VD, gPoint Location, Equipment equip, DisplayPropertyInfo pi, bool SortDisplayOrder);
        /// <summary>
        /// The plural form takes a whole SystemsCollection with grid spacing, a column limit and an
        /// optional signal-type filter. This overload also adds a trailing sort flag.
        /// </summary>
        bool BuildProjectSystemsInDrawing(SystemsCollection systemsCol, vdDocument VD, int GridSpacing, int MaxCols, bool PullFromProjectCablesDBOnly, gPoint StartingPoint, DisplayPropertyInfo pi, SignalTypesCollection LimitToTheseSignalTypes, bool SortDisplayOrder);
        bool BuildProjectSystemsInDrawing(SystemsCollection systemsCol, vdDocument VD, int GridSpacing, int MaxCols, bool PullFromProjectCablesDBOnly, gPoint StartingPoint, DisplayPropertyInfo pi, SignalTypesCollection LimitToTheseSignalTypes);

        /// <summary>
        /// Three overloads that return a string. The longest also takes a DrawingsCollection, and
        /// the shortest takes only the systems and the new name.
        /// </summary>
        string UpdateSystemInAllDrawings(AldaVio.ProjectFile.DAL.SystemsCollection SystemsCol, string sNewSysName, List<Drawings> OpenDrawings);
        string UpdateSystemInAllDrawings(AldaVio.ProjectFile.DAL.SystemsCollection SystemsCol, string sNewSysName, List<Drawings> OpenDrawings, DrawingsCollection drawingsCol);
        string UpdateSystemInAllDrawings(AldaVio.ProjectFile.DAL.SystemsCollection SystemsToUpdate, string NewSysNameIfAny);

        string UpdateSystemInCablesDB(Systems sys, bool OverWriteAlias, string sNewSysName);
        CablesCollection GetCablesFromDrawing(vdDocument VD);
        /// <summary>
        /// Both methods take two CablesCollection arguments and return a third. The second expects
        /// database cables first and drawing cables second.
        /// </summary>
        CablesCollection CompareCablesDifference(CablesCollection Cables1, CablesCollection cables2);
        CablesCollection CablesInDBNotInDwg(CablesCollection CablesFromDB, CablesCollection CablesFromDrawing);
        string RatsNest(CablesCollection cablesCol, vdDocument VD, bool DisplayCableNos);
        gPoint GetCPPointFromAttribTextString(string CP, vdInsert Insert, bool IsInput);
        gPoint IOPtFromList(string SysName, string IOName, bool IsInput);
        void ReRouteCables(vdDocument VD);
        void ClearAllCables(vdDocument VD);
        void FilletCables(vdDocument VD, double FilletRadius);
        /// <summary>
        /// Rack spacing and rack-unit height are ints, the colours are VectorDraw vdColor values,
        /// and textIfNoCreate, dummyRack and gradientFill are flags. It returns a string, as does
        /// PreFlightMECHProjectSystemsInDrawing, which takes only the collection.
        /// </summary>
        string BuildMECHProjectSystemsInDrawing(SystemsCollection sysCol, vdDocument VD, int RackSpacing, bool IncludeRackHashes, int HeightInRackUnits, MechanicalViewRules viewRule, bool textIfNoCreate, bool dummyRack, bool gradientFill, vdColor FillColor, vdColor GradColor2, vdColor AttribColor, double AttribHeight);
        string PreFlightMECHProjectSystemsInDrawing(SystemsCollection sysCol);
        Systems GetMechSytemLocationFromDWG(Systems SystemToLocate, vdDocument VD);
        Systems GetMechInsertLocationFromDWG(vdInsert Insert, vdDocument VD);
        gPoint GetLocationBasePtFromDWG(string Location, vdDocument VD);
        void RackHashes(vdDocument VD, gPoint InsertionPt, double Height, string LocationName);
        void ZoomShowWCEntity(string Handle, Drawings drawing);
        /// <summary>
        /// Two overloads find the entity by handle string, in either a Drawings record or a live
        /// vdDocument.
        /// </summary>
        void ZoomShowWCEntity(string Handle, vdDocument VD);
		OutputsCollection DisplayedSystemOuputs(vdDocument VD, string hSystem);
        InputsCollection DisplayedSystemInputs(vdDocument VD, string hSystem);
        bool ResetDrawingCables(vdDocument VD);
        bool ResetDrawingSystems(vdDocument VD);
        bool RecoverCablesFromDatabseIntoDrawing(vdDocument VD);
        bool UpdateCableInDWG(vdDocument VD, Cables cable, vdSelection selTexts);
        Systems GetSystemFromInsert(vdInsert ins, vdDocument VD);
        /// <summary>
        /// Attribute get and set by tag: the getter returns the value as a string, and the setter
        /// returns a bool.
        /// </summary>
        string SafeGetAttributeValueFromTagString(vdInsert ins, string tag);
        bool SafeSetAttributeValue(vdInsert ins, string tag, string value);
        bool UpdateSystemInSystemsDB(Systems sys, bool UpdateAlias);
        /// <summary>
        /// SnapshotRecursionModes is nested in the Utilities class, which IWorkspace exposes as its
        /// Utilities property.
        /// </summary>
        bool SystemSnapShot(Systems system, vdDocument VD, bool UseTerminals, vdDocument VDLookup, bool SortDisplayOrder, Utilities.SnapshotRecursionModes recursionMode, string terminalPath);
        string MoveMechSysInDwg(Systems sys, vdDocument VD);
        vdSelection RetreiveFilteredSelectSetFromAllLayers(string[] FilterFor, vdDocument VD, bool SearchInBlocks, bool SearchInvisible, string InsertLabel);
        bool PurgeNetlist();
        bool SlurpInsert(vdInsert ins, vdDocument VD);
        List<AldaVio.ProjectFile.DAL.Drawings> GetOpenDrawingsList();
        /// <summary>
        /// Returns a Utilities.RenameSysNameResults value and passes text back through
        /// sOutMessages. An out parameter must be assigned before the method returns.
        /// </summary>
        Utilities.RenameSysNameResults RenameSysName(Systems OldSys, string sNewSysName, out string sOutMessages);
        SystemsCollection GetSystemsFromAllDrawings(List<Drawings> OpenDrawings);

        string ReReferencePointersInAllDrawings(string SourceDWGName, string DestDWGName);
        /// <summary>
        /// The per-document form returns an int, while the all-drawings form above returns a
        /// string.
        /// </summary>
        int ReReferencePointersInOneDrawing(string SourceDWGName, string DestDWGName, vdDocument VD);
        SystemsCollection GetPointersFromDrawing(vdDocument VD);
        CablesCollection GetwcCablesListFromInsert(vdInsert ins, vdDocument VD);
        /// <summary>
        /// Three overloads build a Cables record: from source and destination port descriptions,
        /// from those plus an existing Cables object and a UseSourceSig flag, or from a drawn
        /// polyline.
        /// </summary>
        Cables CreateCableFromSD(PortDescriptionInfo pdiSrc, PortDescriptionInfo pdiDst, vdDocument VD);
        Cables CreateCableFromSD(PortDescriptionInfo pdiSrc, PortDescriptionInfo pdiDst, Cables cables, vdDocument VD, bool UseSourceSig);
        Cables CreateCableFromSD(vdPolyline pline, vdDocument VD, bool UseSourceSig);

        /// <summary>
        /// Plural form covers the whole collection. The singular one below adds a single drawing
        /// path.
        /// </summary>
        void AssociateDrawingReferencesToSysName(AldaVio.ProjectFile.DAL.SystemsCollection sysCol);
        void AssociateDrawingReferenceToSysName(AldaVio.ProjectFile.DAL.SystemsCollection sysCol, string drawingPath);
        void ScanDrawingsForCables();
        string SlurpSysNames(vdDocument doc);
    }
}
