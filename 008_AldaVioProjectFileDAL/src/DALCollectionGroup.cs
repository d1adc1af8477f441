/*
 * Provides two parts of a project-file data layer built on EntitySpaces. DALCollectionGroup holds
 * four collections of one entity type: local, local conflict, remote and remote conflict. They are
 * created from the runtime type of a sample collection, and Connect then points each one at a
 * named connection or drops the conflict ones. WorkOrderTombstonesMetadata describes the
 * WorkOrder_tombstones table: its three columns and, for each provider map name, the SQL type
 * names, source table and stored procedure names. Its static initializers build one shared
 * instance and register two map delegates, "VISTADB" and "esDefault", which GetProviderMetadata
 * looks up by name.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using AldaVio.ProjectFile.DAL;

using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL {
/// <summary>
/// Declares no members, so it offers only the default parameterless constructor.
/// </summary>
public class DALCollectionGroupFactory {
}
/// <summary>
/// Each constructor overload matches one entity collection type. The overload is chosen by the
/// argument's compile-time type, while the new instances take its runtime type. After construction
/// all four slots hold separate fresh instances of that one type, and Connect relies on this
/// because it dereferences them.
/// </summary>
public class DALCollectionGroup {
    /// <summary>
    /// Backing fields for the four public properties, typed as the EntitySpaces base collection so
    /// that one class can hold any entity collection type. Inside Connect the parameters local,
    /// remote and localConflict have the same names and hide these fields.
    /// </summary>
    private esEntityCollection local;
    private esEntityCollection localConflict;
    private esEntityCollection remote;
    private esEntityCollection remoteConflict;
    /// <summary>
    /// The argument serves only as a type sample: its contents are never read. A null argument
    /// throws NullReferenceException at t.GetType(). Activator.CreateInstance needs a public
    /// parameterless constructor on that runtime type.
    /// </summary>
    public DALCollectionGroup(AccountInfoCollection t) {
        // Because the type comes from t.GetType() rather than the declared type, passing a
        // subclass yields subclass instances, and the cast still succeeds. Each call makes a
        // separate object, so the four slots never share one instance.
        LocalColl = (AccountInfoCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (AccountInfoCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (AccountInfoCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (AccountInfoCollection)Activator.CreateInstance(t.GetType());
    }
    /// <summary>
    /// Same pattern as the constructor above, repeated for each collection type. Changing how the
    /// slots are built means editing every overload the same way.
    /// </summary>
    public DALCollectionGroup(BOMDetailCollection t) {
        LocalColl = (BOMDetailCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (BOMDetailCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (BOMDetailCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (BOMDetailCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(BOMMasterCollection t) {
        LocalColl = (BOMMasterCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (BOMMasterCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (BOMMasterCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (BOMMasterCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(CableConductorsCollection t) {
        LocalColl = (CableConductorsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (CableConductorsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (CableConductorsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (CableConductorsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(CableNoFormatDetailCollection t) {
        LocalColl = (CableNoFormatDetailCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (CableNoFormatDetailCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (CableNoFormatDetailCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (CableNoFormatDetailCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(CableNoFormatMasterCollection t) {
        LocalColl = (CableNoFormatMasterCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (CableNoFormatMasterCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (CableNoFormatMasterCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (CableNoFormatMasterCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(CablesCollection t) {
        LocalColl = (CablesCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (CablesCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (CablesCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (CablesCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(ChasesCollection t) {
        LocalColl = (ChasesCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (ChasesCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (ChasesCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (ChasesCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(CircuitsCollection t) {
        LocalColl = (CircuitsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (CircuitsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (CircuitsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (CircuitsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(DefaultDisplaySettingsCollection t) {
        LocalColl = (DefaultDisplaySettingsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (DefaultDisplaySettingsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (DefaultDisplaySettingsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (DefaultDisplaySettingsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(DiscrepancyReportCollection t) {
        LocalColl = (DiscrepancyReportCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (DiscrepancyReportCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (DiscrepancyReportCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (DiscrepancyReportCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(DrawingRevisionsCollection t) {
        LocalColl = (DrawingRevisionsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (DrawingRevisionsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (DrawingRevisionsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (DrawingRevisionsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(DrawingsCollection t) {
        LocalColl = (DrawingsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (DrawingsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (DrawingsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (DrawingsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(DrawingStatesEnumCollection t) {
        LocalColl = (DrawingStatesEnumCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (DrawingStatesEnumCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (DrawingStatesEnumCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (DrawingStatesEnumCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(GroupsCollection t) {
        LocalColl = (GroupsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (GroupsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (GroupsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (GroupsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(NamedPathsCollection t) {
        LocalColl = (NamedPathsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (NamedPathsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (NamedPathsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (NamedPathsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(PermissionsCollection t) {
        LocalColl = (PermissionsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (PermissionsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (PermissionsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (PermissionsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(PermissionValueEnumsCollection t) {
        LocalColl = (PermissionValueEnumsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (PermissionValueEnumsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (PermissionValueEnumsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (PermissionValueEnumsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(ProjectInfoCollection t) {
        LocalColl = (ProjectInfoCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (ProjectInfoCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (ProjectInfoCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (ProjectInfoCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(ProjectRevisionsCollection t) {
        LocalColl = (ProjectRevisionsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (ProjectRevisionsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (ProjectRevisionsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (ProjectRevisionsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(ProjectSettingsCollection t) {
        LocalColl = (ProjectSettingsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (ProjectSettingsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (ProjectSettingsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (ProjectSettingsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(ProjectSignalTypesCollection t) {
        LocalColl = (ProjectSignalTypesCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (ProjectSignalTypesCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (ProjectSignalTypesCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (ProjectSignalTypesCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(RelatedProjectsCollection t) {
        LocalColl = (RelatedProjectsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (RelatedProjectsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (RelatedProjectsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (RelatedProjectsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(RelatedProjectsSettingsCollection t) {
        LocalColl = (RelatedProjectsSettingsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (RelatedProjectsSettingsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (RelatedProjectsSettingsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (RelatedProjectsSettingsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(SalesMasterDataCollection t) {
        LocalColl = (SalesMasterDataCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (SalesMasterDataCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (SalesMasterDataCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (SalesMasterDataCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(SalesRowDataCollection t) {
        LocalColl = (SalesRowDataCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (SalesRowDataCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (SalesRowDataCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (SalesRowDataCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(SettingsValueEnumsCollection t) {
        LocalColl = (SettingsValueEnumsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (SettingsValueEnumsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (SettingsValueEnumsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (SettingsValueEnumsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(SysNameFormatDetailCollection t) {
        LocalColl = (SysNameFormatDetailCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (SysNameFormatDetailCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (SysNameFormatDetailCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (SysNameFormatDetailCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(SysNameFormatMasterCollection t) {
        LocalColl = (SysNameFormatMasterCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (SysNameFormatMasterCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (SysNameFormatMasterCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (SysNameFormatMasterCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(SysnamesCablesSysnamesCollection t) {
        LocalColl = (SysnamesCablesSysnamesCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (SysnamesCablesSysnamesCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (SysnamesCablesSysnamesCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (SysnamesCablesSysnamesCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(SysnamesDrawingsSysnamesCollection t) {
        LocalColl = (SysnamesDrawingsSysnamesCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (SysnamesDrawingsSysnamesCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (SysnamesDrawingsSysnamesCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (SysnamesDrawingsSysnamesCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(SystemsCollection t) {
        LocalColl = (SystemsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (SystemsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (SystemsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (SystemsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(TblProjectPrefsCollection t) {
        LocalColl = (TblProjectPrefsCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (TblProjectPrefsCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (TblProjectPrefsCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (TblProjectPrefsCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(TodoListCollection t) {
        LocalColl = (TodoListCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (TodoListCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (TodoListCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (TodoListCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(UsersCollection t) {
        LocalColl = (UsersCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (UsersCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (UsersCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (UsersCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(WorkOrderCollection t) {
        LocalColl = (WorkOrderCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (WorkOrderCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (WorkOrderCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (WorkOrderCollection)Activator.CreateInstance(t.GetType());
    }
    public DALCollectionGroup(WorkOrderDetailCollection t) {
        LocalColl = (WorkOrderDetailCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (WorkOrderDetailCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (WorkOrderDetailCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (WorkOrderDetailCollection)Activator.CreateInstance(t.GetType());
    }
    /// <summary>
    /// Last overload. A further entity collection type needs its own overload like this one,
    /// because no constructor here accepts a general esEntityCollection.
    /// </summary>
    public DALCollectionGroup(CablesDrawingsCablesCollection t) {
        LocalColl = (CablesDrawingsCablesCollection)Activator.CreateInstance(t.GetType());
        LocalConflictColl = (CablesDrawingsCablesCollection)Activator.CreateInstance(t.GetType());
        RemoteColl = (CablesDrawingsCablesCollection)Activator.CreateInstance(t.GetType());
        RemoteConflictColl = (CablesDrawingsCablesCollection)Activator.CreateInstance(t.GetType());
    }
    /// <summary>
    /// The setters are public, so slots can be replaced after construction. Connect itself sets the
    /// two conflict slots to null when no connection element is given for them.
    /// </summary>
    public esEntityCollection LocalColl {
        get { return local; }
        set { local = value; }
    }
    public esEntityCollection LocalConflictColl {
        get { return localConflict; }
        set { localConflict = value;}
    }
    public esEntityCollection RemoteColl {
        get { return remote; }
        set { remote = value; }
    }
    public esEntityCollection RemoteConflictColl {
        get { return remoteConflict; }
        set { remoteConflict = value; }
    }
    /// <summary>
    /// Assigns each collection's EntitySpaces connection name from the matching element. The
    /// parameter order is local, remote, then the two conflict elements, which differs from the
    /// field order. The local element is required. A null conflict element discards that conflict
    /// collection. A null remote element leaves the remote collection with a null connection name.
    /// After a conflict slot has been nulled, calling again with a non-null element for that slot
    /// throws NullReferenceException.
    /// </summary>
    public void Connect(esConnectionElement local, esConnectionElement remote, esConnectionElement localConflict, esConnectionElement RemoteConflict) {
        // local is dereferenced without a null check, so a null local element throws here before
        // any other slot is touched.
        this.LocalColl.es.Connection.Name = local.Name;
        if (localConflict == null) {
            // This removes the collection itself, not just its connection name, so later code must
            // check LocalConflictColl for null before using it.
            this.LocalConflictColl = null;
        }
        else {
            // Inside this branch localConflict is non-null, so the conditional always yields its
            // Name.
            this.LocalConflictColl.es.Connection.Name = localConflict != null ? localConflict.Name : null;
        }
        if (RemoteConflict == null) {
            // Same rule as the local conflict slot: with no element the remote conflict collection
            // is dropped.
            this.RemoteConflictColl = null;
        }
        else {
            this.RemoteConflictColl.es.Connection.Name = RemoteConflict != null ? RemoteConflict.Name : null;
        }
        // Runs last, after the conflict slots are settled. A null remote element gives a null name
        // rather than removing RemoteColl.
        this.RemoteColl.es.Connection.Name = remote != null ? remote.Name : null;
    }
}
}
namespace AldaVio.ProjectFile.DAL {
/// <summary>
/// Holds the EntitySpaces metadata for the WorkOrder_tombstones table. The column definitions are
/// built once in the constructor. Per-provider maps add the type names, the source and destination
/// table and the stored procedure names. A single shared instance is created during static
/// initialization and returned by Meta().
/// </summary>
[Serializable]
public class WorkOrderTombstonesMetadata : esMetadata, IMetadata {
    /// <summary>
    /// Database column names, matching the names passed to esColumnMetadata and AddTypeMap below.
    /// Note that the column ID differs in case from its property name Id.
    /// </summary>
    public class ColumnNames {
        public const string Id = "ID";
        public const string DeletedPK = "DeletedPK";
        public const string DeletedDate = "DeletedDate";
    }
    /// <summary>
    /// Entity property names. Each matches the PropertyName set on its column in the constructor.
    /// </summary>
    public class PropertyNames {
        public const string Id = "Id";
        public const string DeletedPK = "DeletedPK";
        public const string DeletedDate = "DeletedDate";
    }
    /// <summary>
    /// Shared instance created by whichever Register method runs first. Both methods check for
    /// null, so only one instance is made.
    /// </summary>
    private static WorkOrderTombstonesMetadata meta;
    /// <summary>
    /// Maps a provider map name to the method that builds its metadata. It is filled with exactly
    /// two entries, "VISTADB" and "esDefault".
    /// </summary>
    protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
    /// <summary>
    /// Its initializer exists to run RegisterDelegateVISTADB during static initialization; the 0 it
    /// stores carries no meaning. Static initializers run in textual order, so this runs after meta
    /// and mapDelegates start as null and before _esDefault.
    /// </summary>
    static int _VISTADB = RegisterDelegateVISTADB();
    private static int RegisterDelegateVISTADB() {
        // Locking on the type object keeps the lazy creation of the dictionary and the shared
        // instance from interleaving between the two registrations.
        lock (typeof(WorkOrderTombstonesMetadata)) {
            if(mapDelegates == null) {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }
            if (meta == null) {
                meta = new WorkOrderTombstonesMetadata();
            }
            // The delegate is bound to the shared instance, so every lookup through it builds and
            // caches metadata in that instance's _providerMetadataMaps.
            MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
            // Dictionary.Add throws ArgumentException on a duplicate key, so this registration
            // must run only once, which static initialization provides.
            mapDelegates.Add("VISTADB", mapMethod);
            // Invoking the delegate once here builds and caches the VISTADB map now rather than on
            // the first lookup.
            mapMethod("VISTADB");
        }
        return 0;
    }
    /// <summary>
    /// Builds the provider map on the first call and returns the cached one after that. The cache
    /// check uses mapName, while the store and the return use the fixed key "VISTADB". Registration
    /// always passes "VISTADB", so the two agree.
    /// </summary>
    private esProviderSpecificMetadata VISTADB(string mapName)
    {
        if (!_providerMetadataMaps.ContainsKey(mapName))
        {
            // This local meta hides the static field of the same name. It holds only the provider
            // map, not the shared instance.
            esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
            // The VISTADB type names are capitalized, while the esDefault map below uses lower
            // case. Both map to System.Guid and System.DateTime.
            meta.AddTypeMap("ID", new esTypeMap("UniqueIdentifier", "System.Guid"));
            meta.AddTypeMap("DeletedPK", new esTypeMap("UniqueIdentifier", "System.Guid"));
            meta.AddTypeMap("DeletedDate", new esTypeMap("DateTime", "System.DateTime"));
            // Reads and writes go to the same table.
            meta.Source = "WorkOrder_tombstones";
            meta.Destination = "WorkOrder_tombstones";
            // Stored procedure names for insert, update, delete, load-all and load-by-primary-key.
            // They are identical in both provider maps.
            meta.spInsert = "proc_WorkOrder_tombstonesInsert";
            meta.spUpdate = "proc_WorkOrder_tombstonesUpdate";
            meta.spDelete = "proc_WorkOrder_tombstonesDelete";
            meta.spLoadAll = "proc_WorkOrder_tombstonesLoadAll";
            meta.spLoadByPrimaryKey = "proc_WorkOrder_tombstonesLoadByPrimaryKey";
            _providerMetadataMaps["VISTADB"] = meta;
        }
        return _providerMetadataMaps["VISTADB"];
    }
    /// <summary>
    /// Protected, so only this class and its subclasses can construct it. The static initializers
    /// create the single shared instance. Columns are added with ordinals 0, 1 and 2 in table
    /// order.
    /// </summary>
    protected WorkOrderTombstonesMetadata() {
        _columns = new esColumnMetadataCollection();
        esColumnMetadata c;
        // ID is the only primary key column and, unlike the other two, is not marked nullable.
        c = new esColumnMetadata("ID", 0, typeof(System.Guid), esSystemType.Guid);
        c.PropertyName = "Id";
        c.IsInPrimaryKey = true;
        c.NumericPrecision = 0;
        c.HasDefault = true;
        // The default is stored as the SQL text (newid()), which the database evaluates to a new
        // GUID. No value is computed here.
        c.Default = "(newid())";
        _columns.Add(c);
        // DeletedPK holds a nullable GUID.
        c = new esColumnMetadata("DeletedPK", 1, typeof(System.Guid), esSystemType.Guid);
        c.PropertyName = "DeletedPK";
        c.NumericPrecision = 0;
        c.IsNullable = true;
        _columns.Add(c);
        // DeletedDate holds a nullable date-time and is the last column, ordinal 2.
        c = new esColumnMetadata("DeletedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
        c.PropertyName = "DeletedDate";
        c.NumericPrecision = 0;
        c.IsNullable = true;
        _columns.Add(c);
    }
    /// <summary>
    /// Returns the shared instance. Static initialization has created it before any static method
    /// runs, so the result is not null.
    /// </summary>
    static public WorkOrderTombstonesMetadata Meta()
    {
        return meta;
    }
    /// <summary>
    /// Passes through the base class's data ID unchanged.
    /// </summary>
    public Guid DataID {
        get { return base._dataID; }
    }
    /// <summary>
    /// Always reports true.
    /// </summary>
    public bool MultiProviderMode {
        get { return true; }
    }
    public esColumnMetadataCollection Columns {
        get { return base._columns; }
    }
    #pragma warning disable 109
    new public esProviderSpecificMetadata GetProviderMetadata(string mapName) {
        MapToMeta mapDelegate = mapDelegates[mapName];
        if (mapDelegate != null) {
            return mapDelegate(mapName);
        }
        return null;
    }
    #pragma warning restore 109
    /// <summary>
    /// Second registration. It runs after _VISTADB because it appears later in the text, and its
    /// null checks reuse the dictionary and instance already created.
    /// </summary>
    static int _esDefault = RegisterDelegateesDefault();
    private static int RegisterDelegateesDefault() {
        lock (typeof(WorkOrderTombstonesMetadata)) {
            if(mapDelegates == null) {
                    mapDelegates = new Dictionary<string, MapToMeta>();
                }
            if (meta == null) {
                meta = new WorkOrderTombstonesMetadata();
            }
            // Bound to the same shared instance, so both provider maps live in one
            // _providerMetadataMaps.
            MapToMeta mapMethod = new MapToMeta(meta.esDefault);
            mapDelegates.Add("esDefault", mapMethod);
            mapMethod("esDefault");
        }
        return 0;
    }
    
    /// <summary>
    /// Same build-and-cache pattern as VISTADB, under the key "esDefault" and with lower-case SQL
    /// type names. The cache check again uses mapName while the store and return use the fixed key.
    /// </summary>
    private esProviderSpecificMetadata esDefault(string mapName)
    {
        if (!_providerMetadataMaps.ContainsKey(mapName))
        {
            esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
            // The lower-case names are the only difference from the VISTADB map; table and
            // procedure names are the same.
            meta.AddTypeMap("ID", new esTypeMap("uniqueidentifier", "System.Guid"));
            meta.AddTypeMap("DeletedPK", new esTypeMap("uniqueidentifier", "System.Guid"));
            meta.AddTypeMap("DeletedDate", new esTypeMap("datetime", "System.DateTime"));
            meta.Source = "WorkOrder_tombstones";
            meta.Destination = "WorkOrder_tombstones";
            meta.spInsert = "proc_WorkOrder_tombstonesInsert";
            meta.spUpdate = "proc_WorkOrder_tombstonesUpdate";
            meta.spDelete = "proc_WorkOrder_tombstonesDelete";
            meta.spLoadAll = "proc_WorkOrder_tombstonesLoadAll";
            meta.spLoadByPrimaryKey = "proc_WorkOrder_tombstonesLoadByPrimaryKey";
            _providerMetadataMaps["esDefault"] = meta;
        }
        return _providerMetadataMaps["esDefault"];
    }
    }
}
