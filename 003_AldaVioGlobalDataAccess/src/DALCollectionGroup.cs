/*
 * Holds the four collections of one table that a sync works on: the local rows, the remote rows
 * and a conflict collection for each side. Each constructor takes a collection only to learn its
 * runtime type, and creates four new, empty instances of that type. Connect must be called next to
 * point each instance at its configured connection. It loads only the remote side, and a missing
 * conflict connection leaves that conflict property null. wcSynchronizer builds one group per
 * table, calls Connect, then hands the four collections to the local collection's Sync.
 */
using System;
using AldaVio.GlobalDataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
    public class DALCollectionGroup 
    {
        /// <summary>
        /// Backing field of LocalColl. No other member reads or writes it directly; the
        /// constructors and Connect go through the property.
        /// </summary>
        private esEntityCollection LocalColl1;
        /// <summary>
        /// The collection that receives the sync. wcSynchronizer casts it back to the concrete type
        /// and calls Sync on it with the other three. Connect sets its connection name but does not
        /// load it.
        /// </summary>
        public esEntityCollection LocalColl
        {
            get
            {
                return LocalColl1;
            }
            set
            {
                LocalColl1 = value;
            }
        }
        /// <summary>
        /// Becomes null after Connect when no local conflict connection is given. Callers cast it
        /// with as, so Sync then receives null for it.
        /// </summary>
        public esEntityCollection LocalConflictColl
        {
            get;
            set;
        }
        /// <summary>
        /// The only collection Connect loads: LoadAll reads every row from the remote connection.
        /// </summary>
        public esEntityCollection RemoteColl
        {
            get;
            set;
        }
        /// <summary>
        /// Follows the same null rule as LocalConflictColl, driven by the remote conflict
        /// connection.
        /// </summary>
        public esEntityCollection RemoteConflictColl
        {
            get;
            set;
        }
        
       

        /// <summary>
        /// Every constructor follows one pattern. The argument is used only through t.GetType() and
        /// is never stored. Each of the four properties gets its own new instance, so the group
        /// shares no rows with the argument or among its members. A null argument throws
        /// NullReferenceException at GetType. The overloads differ only in the cast, which fixes
        /// the static type a caller must pass.
        /// </summary>
        public DALCollectionGroup(CablePairsCollection t)
        {
            // Activator.CreateInstance needs a public parameterless constructor on the runtime
            // type. If t is a subclass, the subclass is created and the cast to this overload's
            // type still succeeds.
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (CablePairsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (CablePairsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (CablePairsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (CablePairsCollection)o1;
        }

        /// <summary>
        /// Same four-instance pattern as above; only the cast type changes.
        /// </summary>
        public DALCollectionGroup(CableTypesCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (CableTypesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (CableTypesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (CableTypesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (CableTypesCollection)o1;
        }

        public DALCollectionGroup(ColorCodesCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (ColorCodesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (ColorCodesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (ColorCodesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (ColorCodesCollection)o1;
        }

        public DALCollectionGroup(ConnectorsCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (ConnectorsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (ConnectorsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (ConnectorsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (ConnectorsCollection)o1;
        }

        public DALCollectionGroup(EquipmentCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (EquipmentCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (EquipmentCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (EquipmentCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (EquipmentCollection)o1;
        }

        public DALCollectionGroup(InputsCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (InputsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (InputsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (InputsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (InputsCollection)o1;
        }

        public DALCollectionGroup(KitsCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (KitsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (KitsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (KitsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (KitsCollection)o1;
        }

        public DALCollectionGroup(KitsRelationsCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (KitsRelationsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (KitsRelationsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (KitsRelationsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (KitsRelationsCollection)o1;
        }

        public DALCollectionGroup(ManufacturersCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (ManufacturersCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (ManufacturersCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (ManufacturersCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (ManufacturersCollection)o1;
        }

        public DALCollectionGroup(OutputsCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (OutputsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (OutputsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (OutputsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (OutputsCollection)o1;
        }

        public DALCollectionGroup(PinOutProfilesCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (PinOutProfilesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (PinOutProfilesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (PinOutProfilesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (PinOutProfilesCollection)o1;
        }

        public DALCollectionGroup(PinsCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (PinsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (PinsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (PinsCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (PinsCollection)o1;
        }

        public DALCollectionGroup(PreferencesCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (PreferencesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (PreferencesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (PreferencesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (PreferencesCollection)o1;
        }

        public DALCollectionGroup(SignalTypesCollection t)
        {
            object o1 = Activator.CreateInstance(t.GetType());
            LocalColl = (SignalTypesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            LocalConflictColl = (SignalTypesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteColl = (SignalTypesCollection)o1;

            o1 = Activator.CreateInstance(t.GetType());
            RemoteConflictColl = (SignalTypesCollection)o1;
        }



        /// <summary>
        /// Must be called before any query. The connection names are set (they must match
        /// connections configured for EntitySpaces) and the remote collection is loaded. local
        /// must be non-null, because its Name is read without a check.
        /// </summary>
        public void Connect( esConnectionElement local, esConnectionElement remote, esConnectionElement localConflict , esConnectionElement RemoteConflict)
        {
            // Written first and without a null check. A null local throws here before any other
            // connection name is set or any row is loaded.
            LocalColl.es.Connection.Name = local.Name;
            // With no local conflict connection, the property itself is replaced by null rather
            // than left as an unconnected empty collection. Nothing in the group recreates it
            // afterwards.
            if (localConflict == null)
                LocalConflictColl = null;
            else
            LocalConflictColl.es.Connection.Name = localConflict == null ? null : localConflict.Name;

            // The remote conflict side is checked independently, so either conflict collection may
            // be null while the other is connected.
            if (RemoteConflict == null)
                RemoteConflictColl = null;
            else
            RemoteConflictColl.es.Connection.Name = RemoteConflict == null ? null : RemoteConflict.Name;

            // A null remote leaves the name null here instead of throwing. wcSynchronizer rejects
            // a null remote before it calls Connect.
            RemoteColl.es.Connection.Name = remote == null ? null : remote.Name;
            // The remote rows are loaded here, so an Import's check for incoming data sees them.
            RemoteColl.LoadAll();
        }
    }
}
