/*
 * Synchronizes 37 fixed tables between a local and a remote database, one after another, and
 * returns one SyncStats entry per table. For each table, SynchronizeAll raises a coarse progress
 * event and builds a DALCollectionGroup around a new collection of that type. It then connects the
 * group to the four connections and asks the local collection to sync against the remote one,
 * passing the given direction, conflict directive and the two conflict collections. Row-level
 * progress from each local collection is relayed through SyncProgress to SyncProgressFine. A
 * failure in one table is caught and recorded as a named failure entry, and the method moves on to
 * the next table.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Holds no fields besides its two events. Listeners attached to either event stay attached
	/// across calls to SynchronizeAll.
	/// </summary>
	public class wcSynchronizer
	{
		/// <summary>
		/// When it has listeners, this is raised once per table before that table's group is built.
		/// It carries maxCounter as the total, the running counter and a "Syncing &lt;collection
		/// name&gt;" message, with this synchronizer as the sender.
		/// </summary>
		public event DALSyncProgressHandler SyncProgressGross;
		/// <summary>
		/// Carries row-level progress. Each local collection's SyncProgress events are relayed here
		/// unchanged, with the collection as the sender. After the last table, one closing "Done"
		/// event is raised with this synchronizer as the sender.
		/// </summary>
		public event DALSyncProgressHandler SyncProgressFine;

		/// <summary>
		/// Returns the per-table results in the order the tables are processed. Only a null local
		/// or remote connection makes the whole call throw before any work starts. An exception
		/// raised inside a table block is confined to that table. dir and confDir are passed
		/// unchanged to every table's Sync, so all tables share one direction and one conflict
		/// directive.
		/// </summary>
		public List<SyncStats> SynchronizeAll(
			esConnectionElement LocalDbConnection, esConnectionElement RemoteDbConnection, 
			esConnectionElement LocalConflictsDbConnection, esConnectionElement RemoteConflictsDbConnection,
			SyncDirection dir, ConflictDirective confDir)
		{
			// Grows by exactly one entry per table block, on success or failure. A normal return
			// therefore yields 37 entries whose index matches the block order: index 0 is
			// BOMDetailCollection and index 36 is WorkOrderDetailCollection.
			List<SyncStats> syncStats = new List<SyncStats>();
			// Reused by every block. On success it holds the SyncStats returned by Sync. On
			// failure it holds a fresh SyncStats whose only field assigned here is CollectionName.
			SyncStats syncStat = null;
			// Advanced only by the gross progress calls, and only when SyncProgressGross has
			// listeners, because the post-increment sits inside the guarded call. With a listener
			// attached throughout, the first table reports 0 and the last reports 36, against a
			// maximum of 37.
			int counter = 0;
			// This is the total handed to gross progress listeners as the maximum. It is a fixed
			// number and must equal the number of table blocks below.
			int maxCounter = 37;

			// Checked before any event fires or any table is touched, so a null main connection
			// aborts the whole run with an exception instead of producing failure entries.
			if (LocalDbConnection == null)
				throw new NullReferenceException("Local Database Connection is Null");

			// The same rule applies to the remote connection. The two conflict connections get no
			// such check here. Whatever Connect or Sync does with a null conflict connection
			// happens inside each table's try, so any exception it raises becomes that table's
			// failure entry.
			if (RemoteDbConnection == null)
				throw new NullReferenceException("Remote Database Connection is Null");

			// Shared by all blocks; each block replaces it with a new group for its own table. It
			// is cleared after a successful sync in every block but the last, and once more after
			// the last block. After a failed block it keeps pointing at that block's group until
			// the next block overwrites it.
			DALCollectionGroup dalGroup = null;

			//-------------------------------------------------------------------
			//	BOMDetailCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing BOMDetailCollection"));

				// Hands the group a new, empty BOMDetailCollection. After Connect, the code reads
				// the group's local, remote, local conflict and remote conflict collections and
				// casts each one to this same type.
				dalGroup = new DALCollectionGroup(new BOMDetailCollection());
				// Called before any of the group's collections are read. Every table passes all
				// four connections in this same order: local, remote, local conflicts, remote
				// conflicts.
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				// This is an explicit cast. If LocalColl is not a BOMDetailCollection, an
				// InvalidCastException is thrown, caught below and turned into a failure entry for
				// this table.
				BOMDetailCollection localColl = (BOMDetailCollection)dalGroup.LocalColl;
				// Subscribes the private SyncProgress relay so that this table's row-level
				// progress reaches SyncProgressFine. The handler stays subscribed on this
				// collection object after the block ends.
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				// The local collection drives the sync. It receives the remote collection, the
				// caller's direction and conflict directive, and both conflict collections, all
				// cast to BOMDetailCollection, and returns the SyncStats for this table.
				syncStat = localColl.Sync((BOMDetailCollection)dalGroup.RemoteColl, dir, confDir, (BOMDetailCollection)dalGroup.LocalConflictColl, (BOMDetailCollection)dalGroup.RemoteConflictColl);
				// Added only once Sync has returned. If Sync throws, nothing is added here and the
				// catch adds a failure entry instead, so the list grows by one either way.
				syncStats.Add(syncStat);

				// Drops this block's references to the collection and the group before the next
				// table starts; the next block would overwrite dalGroup anyway.
				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				// Reached by an exception from any step of this block: a SyncProgressGross
				// listener, the group constructor, Connect, a cast or Sync itself. A throwing
				// gross listener therefore marks this table as failed, and its Sync never runs.
				syncStat = new SyncStats();
				// Failures are reported only through this text: the table name, " FAILED with
				// message: " and the exception text, for example "BOMDetailCollection FAILED with
				// message: " followed by ex.Message. No other field is set here, so callers can
				// tell a failure only by this name.
				syncStat.CollectionName = "BOMDetailCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	BOMMasterCollection
			//-------------------------------------------------------------------
			try
			{
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing BOMMasterCollection"));

				// This is the second table. BOMDetailCollection has finished or failed before this
				// group is built, because the blocks run strictly one after another. With a gross
				// listener attached from the start, this table reports 1 of 37.
				dalGroup = new DALCollectionGroup(new BOMMasterCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				BOMMasterCollection localColl = (BOMMasterCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				// The remote and both conflict collections come from this block's own group, never
				// from the previous table's group, because dalGroup was reassigned two steps
				// earlier.
				syncStat = localColl.Sync((BOMMasterCollection)dalGroup.RemoteColl, dir, confDir, (BOMMasterCollection)dalGroup.LocalConflictColl, (BOMMasterCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				// A failure here does not undo the BOMDetailCollection sync that already ran. Each
				// table's result stands on its own in the list, here at index 1.
				syncStat = new SyncStats();
				syncStat.CollectionName = "BOMMasterCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	CableNoFormatMasterCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing CableNoFormatMasterCollection"));

				// This is the third table. It reports 2 of 37 when a gross listener has been
				// attached from the start. It runs only after both BOM tables have been attempted.
				dalGroup = new DALCollectionGroup(new CableNoFormatMasterCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				CableNoFormatMasterCollection localColl = (CableNoFormatMasterCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((CableNoFormatMasterCollection)dalGroup.RemoteColl, dir, confDir, (CableNoFormatMasterCollection)dalGroup.LocalConflictColl, (CableNoFormatMasterCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "CableNoFormatMasterCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	CableNoFormatDetailCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing CableNoFormatDetailCollection"));

				// Runs directly after CableNoFormatMasterCollection, so the master table's sync
				// has completed or failed before this one starts. It reports gross value 3.
				dalGroup = new DALCollectionGroup(new CableNoFormatDetailCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				CableNoFormatDetailCollection localColl = (CableNoFormatDetailCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((CableNoFormatDetailCollection)dalGroup.RemoteColl, dir, confDir, (CableNoFormatDetailCollection)dalGroup.LocalConflictColl, (CableNoFormatDetailCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				// The failure entry for this table lands at index 3 of the result list, the same
				// position a successful SyncStats would have taken.
				syncStat = new SyncStats();
				syncStat.CollectionName = "CableNoFormatDetailCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	SystemsCollection
			//-------------------------------------------------------------------
			try
			{
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing SystemsCollection"));

				// This is the fifth table, gross value 4. The same local, remote and conflict
				// connections are reused for every table; only the collection type changes from
				// block to block.
				dalGroup = new DALCollectionGroup(new SystemsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				SystemsCollection localColl = (SystemsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				// dir and confDir are the method's own arguments, so this table is synced in the
				// same direction and under the same conflict directive as every other table.
				syncStat = localColl.Sync((SystemsCollection)dalGroup.RemoteColl, dir, confDir, (SystemsCollection)dalGroup.LocalConflictColl, (SystemsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "SystemsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	CircuitsCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing CircuitsCollection"));

				// This is the sixth table, gross value 5. Like every block, it builds its own
				// group, so no collection or connection state from SystemsCollection is carried
				// into this sync.
				dalGroup = new DALCollectionGroup(new CircuitsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				CircuitsCollection localColl = (CircuitsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((CircuitsCollection)dalGroup.RemoteColl, dir, confDir, (CircuitsCollection)dalGroup.LocalConflictColl, (CircuitsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				// An exception from this table's Sync leaves the SystemsCollection entry already
				// in the list untouched; only a failure entry for CircuitsCollection is added
				// here, at index 5.
				syncStat = new SyncStats();
				syncStat.CollectionName = "CircuitsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	CablesCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing CablesCollection"));

				// This is the seventh table, gross value 6, built after both CircuitsCollection
				// and SystemsCollection have been attempted.
				dalGroup = new DALCollectionGroup(new CablesCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				CablesCollection localColl = (CablesCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((CablesCollection)dalGroup.RemoteColl, dir, confDir, (CablesCollection)dalGroup.LocalConflictColl, (CablesCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "CablesCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	CableConductorsCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing CableConductorsCollection"));

				// Runs directly after CablesCollection and reports gross value 7. Whether
				// CablesCollection succeeded or failed, this block still runs.
				dalGroup = new DALCollectionGroup(new CableConductorsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				CableConductorsCollection localColl = (CableConductorsCollection)dalGroup.LocalColl;
				// The relay is attached before Sync, so row-level events raised during this
				// table's Sync are forwarded to SyncProgressFine as they occur.
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((CableConductorsCollection)dalGroup.RemoteColl, dir, confDir, (CableConductorsCollection)dalGroup.LocalConflictColl, (CableConductorsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "CableConductorsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	ChasesCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing ChasesCollection"));

				// This is the ninth table, gross value 8.
				dalGroup = new DALCollectionGroup(new ChasesCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				ChasesCollection localColl = (ChasesCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((ChasesCollection)dalGroup.RemoteColl, dir, confDir, (ChasesCollection)dalGroup.LocalConflictColl, (ChasesCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				// The message text comes straight from ex.Message. An inner exception's message is
				// not included, so only the outermost exception's text reaches the caller.
				syncStat = new SyncStats();
				syncStat.CollectionName = "ChasesCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	DefaultDisplaySettingsCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing DefaultDisplaySettingsCollection"));

				// This is the tenth table, gross value 9. Listeners on SyncProgressGross receive
				// this table's "Syncing DefaultDisplaySettingsCollection" message before its group
				// is built.
				dalGroup = new DALCollectionGroup(new DefaultDisplaySettingsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				DefaultDisplaySettingsCollection localColl = (DefaultDisplaySettingsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((DefaultDisplaySettingsCollection)dalGroup.RemoteColl, dir, confDir, (DefaultDisplaySettingsCollection)dalGroup.LocalConflictColl, (DefaultDisplaySettingsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "DefaultDisplaySettingsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	DiscrepancyReportCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing DiscrepancyReportCollection"));

				// This is the eleventh table, gross value 10.
				dalGroup = new DALCollectionGroup(new DiscrepancyReportCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				DiscrepancyReportCollection localColl = (DiscrepancyReportCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				// The casts of RemoteColl, LocalConflictColl and RemoteConflictColl are evaluated
				// as arguments before Sync runs. A cast failure on any of them therefore skips
				// Sync entirely and goes to the catch.
				syncStat = localColl.Sync((DiscrepancyReportCollection)dalGroup.RemoteColl, dir, confDir, (DiscrepancyReportCollection)dalGroup.LocalConflictColl, (DiscrepancyReportCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "DiscrepancyReportCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	DrawingRevisionsCollection
			//-------------------------------------------------------------------
			try
			{
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing DrawingRevisionsCollection"));

				// This is the twelfth table, gross value 11. It is synced two tables before
				// DrawingsCollection, with ProjectInfoCollection in between.
				dalGroup = new DALCollectionGroup(new DrawingRevisionsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				DrawingRevisionsCollection localColl = (DrawingRevisionsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((DrawingRevisionsCollection)dalGroup.RemoteColl, dir, confDir, (DrawingRevisionsCollection)dalGroup.LocalConflictColl, (DrawingRevisionsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "DrawingRevisionsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	ProjectInfoCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing ProjectInfoCollection"));

				// This is the thirteenth table, gross value 12.
				dalGroup = new DALCollectionGroup(new ProjectInfoCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				ProjectInfoCollection localColl = (ProjectInfoCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((ProjectInfoCollection)dalGroup.RemoteColl, dir, confDir, (ProjectInfoCollection)dalGroup.LocalConflictColl, (ProjectInfoCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "ProjectInfoCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	DrawingsCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing DrawingsCollection"));

				// This is the fourteenth table, gross value 13. DrawingRevisionsCollection has
				// already been attempted by this point.
				dalGroup = new DALCollectionGroup(new DrawingsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				DrawingsCollection localColl = (DrawingsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((DrawingsCollection)dalGroup.RemoteColl, dir, confDir, (DrawingsCollection)dalGroup.LocalConflictColl, (DrawingsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				// If this table fails, the stats list holds an entry for DrawingsCollection at
				// index 13 whose CollectionName carries the failure text in place of a sync
				// result.
				syncStat = new SyncStats();
				syncStat.CollectionName = "DrawingsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	GroupsCollection
			//-------------------------------------------------------------------
			try
			{
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing GroupsCollection"));

				// This is the fifteenth table, gross value 14.
				dalGroup = new DALCollectionGroup(new GroupsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				GroupsCollection localColl = (GroupsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((GroupsCollection)dalGroup.RemoteColl, dir, confDir, (GroupsCollection)dalGroup.LocalConflictColl, (GroupsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "GroupsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	NamedPathsCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing NamedPathsCollection"));

				// This is the sixteenth table, gross value 15.
				dalGroup = new DALCollectionGroup(new NamedPathsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				NamedPathsCollection localColl = (NamedPathsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((NamedPathsCollection)dalGroup.RemoteColl, dir, confDir, (NamedPathsCollection)dalGroup.LocalConflictColl, (NamedPathsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "NamedPathsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	PermissionsCollection
			//-------------------------------------------------------------------
			try
			{
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing PermissionsCollection"));

				// This is the seventeenth table, gross value 16.
				dalGroup = new DALCollectionGroup(new PermissionsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				PermissionsCollection localColl = (PermissionsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((PermissionsCollection)dalGroup.RemoteColl, dir, confDir, (PermissionsCollection)dalGroup.LocalConflictColl, (PermissionsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "PermissionsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	PermissionValueEnumsCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing PermissionValueEnumsCollection"));

				// Runs directly after PermissionsCollection and reports gross value 17.
				dalGroup = new DALCollectionGroup(new PermissionValueEnumsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				PermissionValueEnumsCollection localColl = (PermissionValueEnumsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((PermissionValueEnumsCollection)dalGroup.RemoteColl, dir, confDir, (PermissionValueEnumsCollection)dalGroup.LocalConflictColl, (PermissionValueEnumsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "PermissionValueEnumsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	AccountInfoCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing AccountInfoCollection"));

				// This is the nineteenth table, gross value 18.
				dalGroup = new DALCollectionGroup(new AccountInfoCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				AccountInfoCollection localColl = (AccountInfoCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				// Like every Sync call here, it runs synchronously within SynchronizeAll, so the
				// next table's gross event is raised only after this call returns or throws.
				syncStat = localColl.Sync((AccountInfoCollection)dalGroup.RemoteColl, dir, confDir, (AccountInfoCollection)dalGroup.LocalConflictColl, (AccountInfoCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "AccountInfoCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	ProjectRevisionsCollection
			//-------------------------------------------------------------------
			try
			{
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing ProjectRevisionsCollection"));

				// This is the twentieth table, gross value 19, just past the halfway point of the
				// 37 tables.
				dalGroup = new DALCollectionGroup(new ProjectRevisionsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				ProjectRevisionsCollection localColl = (ProjectRevisionsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((ProjectRevisionsCollection)dalGroup.RemoteColl, dir, confDir, (ProjectRevisionsCollection)dalGroup.LocalConflictColl, (ProjectRevisionsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "ProjectRevisionsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	ProjectSettingsCollection
			//-------------------------------------------------------------------
			try
			{
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing ProjectSettingsCollection"));

				// This is the twenty-first table, gross value 20.
				dalGroup = new DALCollectionGroup(new ProjectSettingsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				ProjectSettingsCollection localColl = (ProjectSettingsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((ProjectSettingsCollection)dalGroup.RemoteColl, dir, confDir, (ProjectSettingsCollection)dalGroup.LocalConflictColl, (ProjectSettingsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "ProjectSettingsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	ProjectSignalTypesCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing ProjectSignalTypesCollection"));

				// This is the twenty-second table, gross value 21.
				dalGroup = new DALCollectionGroup(new ProjectSignalTypesCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				ProjectSignalTypesCollection localColl = (ProjectSignalTypesCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((ProjectSignalTypesCollection)dalGroup.RemoteColl, dir, confDir, (ProjectSignalTypesCollection)dalGroup.LocalConflictColl, (ProjectSignalTypesCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "ProjectSignalTypesCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	RelatedProjectsCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing RelatedProjectsCollection"));

				// This is the twenty-third table, gross value 22.
				dalGroup = new DALCollectionGroup(new RelatedProjectsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				RelatedProjectsCollection localColl = (RelatedProjectsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((RelatedProjectsCollection)dalGroup.RemoteColl, dir, confDir, (RelatedProjectsCollection)dalGroup.LocalConflictColl, (RelatedProjectsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "RelatedProjectsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	RelatedProjectsSettingsCollection
			//-------------------------------------------------------------------
			try
			{
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing RelatedProjectsSettingsCollection"));

				// Runs directly after RelatedProjectsCollection and reports gross value 23.
				dalGroup = new DALCollectionGroup(new RelatedProjectsSettingsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				RelatedProjectsSettingsCollection localColl = (RelatedProjectsSettingsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((RelatedProjectsSettingsCollection)dalGroup.RemoteColl, dir, confDir, (RelatedProjectsSettingsCollection)dalGroup.LocalConflictColl, (RelatedProjectsSettingsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "RelatedProjectsSettingsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	SalesMasterDataCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing SalesMasterDataCollection"));

				// This is the twenty-fifth table, gross value 24.
				dalGroup = new DALCollectionGroup(new SalesMasterDataCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				SalesMasterDataCollection localColl = (SalesMasterDataCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((SalesMasterDataCollection)dalGroup.RemoteColl, dir, confDir, (SalesMasterDataCollection)dalGroup.LocalConflictColl, (SalesMasterDataCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "SalesMasterDataCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	SalesRowDataCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing SalesRowDataCollection"));

				// Runs directly after SalesMasterDataCollection and reports gross value 25.
				dalGroup = new DALCollectionGroup(new SalesRowDataCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				SalesRowDataCollection localColl = (SalesRowDataCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((SalesRowDataCollection)dalGroup.RemoteColl, dir, confDir, (SalesRowDataCollection)dalGroup.LocalConflictColl, (SalesRowDataCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "SalesRowDataCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	SettingsValueEnumsCollection
			//-------------------------------------------------------------------
			try
			{
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing SettingsValueEnumsCollection"));

				// This is the twenty-seventh table, gross value 26.
				dalGroup = new DALCollectionGroup(new SettingsValueEnumsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				SettingsValueEnumsCollection localColl = (SettingsValueEnumsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((SettingsValueEnumsCollection)dalGroup.RemoteColl, dir, confDir, (SettingsValueEnumsCollection)dalGroup.LocalConflictColl, (SettingsValueEnumsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "SettingsValueEnumsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	SysNameFormatMasterCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing SysNameFormatMasterCollection"));

				// This is the twenty-eighth table, gross value 27. It is followed directly by
				// SysNameFormatDetailCollection.
				dalGroup = new DALCollectionGroup(new SysNameFormatMasterCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				SysNameFormatMasterCollection localColl = (SysNameFormatMasterCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((SysNameFormatMasterCollection)dalGroup.RemoteColl, dir, confDir, (SysNameFormatMasterCollection)dalGroup.LocalConflictColl, (SysNameFormatMasterCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "SysNameFormatMasterCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	SysNameFormatDetailCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing SysNameFormatDetailCollection"));

				// Runs directly after SysNameFormatMasterCollection and reports gross value 28.
				dalGroup = new DALCollectionGroup(new SysNameFormatDetailCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				SysNameFormatDetailCollection localColl = (SysNameFormatDetailCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((SysNameFormatDetailCollection)dalGroup.RemoteColl, dir, confDir, (SysNameFormatDetailCollection)dalGroup.LocalConflictColl, (SysNameFormatDetailCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "SysNameFormatDetailCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	SysnamesCablesSysnamesCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing SysnamesCablesSysnamesCollection"));

				// This is the thirtieth table, gross value 29.
				dalGroup = new DALCollectionGroup(new SysnamesCablesSysnamesCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				SysnamesCablesSysnamesCollection localColl = (SysnamesCablesSysnamesCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((SysnamesCablesSysnamesCollection)dalGroup.RemoteColl, dir, confDir, (SysnamesCablesSysnamesCollection)dalGroup.LocalConflictColl, (SysnamesCablesSysnamesCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "SysnamesCablesSysnamesCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	SysnamesDrawingsSysnamesCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing SysnamesDrawingsSysnamesCollection"));

				// This is the thirty-first table, gross value 30. It runs after
				// SysnamesCablesSysnamesCollection and before CablesDrawingsCablesCollection.
				dalGroup = new DALCollectionGroup(new SysnamesDrawingsSysnamesCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				SysnamesDrawingsSysnamesCollection localColl = (SysnamesDrawingsSysnamesCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((SysnamesDrawingsSysnamesCollection)dalGroup.RemoteColl, dir, confDir, (SysnamesDrawingsSysnamesCollection)dalGroup.LocalConflictColl, (SysnamesDrawingsSysnamesCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "SysnamesDrawingsSysnamesCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	CablesDrawingsCablesCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing CablesDrawingsCablesCollection"));

				// This is the thirty-second table, gross value 31.
				dalGroup = new DALCollectionGroup(new CablesDrawingsCablesCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				CablesDrawingsCablesCollection localColl = (CablesDrawingsCablesCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((CablesDrawingsCablesCollection)dalGroup.RemoteColl, dir, confDir, (CablesDrawingsCablesCollection)dalGroup.LocalConflictColl, (CablesDrawingsCablesCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "CablesDrawingsCablesCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	TblProjectPrefsCollection
			//-------------------------------------------------------------------
			try
			{
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing TblProjectPrefsCollection"));

				// This is the thirty-third table, gross value 32.
				dalGroup = new DALCollectionGroup(new TblProjectPrefsCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				TblProjectPrefsCollection localColl = (TblProjectPrefsCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((TblProjectPrefsCollection)dalGroup.RemoteColl, dir, confDir, (TblProjectPrefsCollection)dalGroup.LocalConflictColl, (TblProjectPrefsCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "TblProjectPrefsCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	TodoListCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing TodoListCollection"));

				// This is the thirty-fourth table, gross value 33.
				dalGroup = new DALCollectionGroup(new TodoListCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				TodoListCollection localColl = (TodoListCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((TodoListCollection)dalGroup.RemoteColl, dir, confDir, (TodoListCollection)dalGroup.LocalConflictColl, (TodoListCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "TodoListCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	UsersCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing UsersCollection"));

				// This is the thirty-fifth table, gross value 34.
				dalGroup = new DALCollectionGroup(new UsersCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				UsersCollection localColl = (UsersCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((UsersCollection)dalGroup.RemoteColl, dir, confDir, (UsersCollection)dalGroup.LocalConflictColl, (UsersCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "UsersCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	WorkOrderCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing WorkOrderCollection"));

				// This is the thirty-sixth table, gross value 35. It is followed directly by
				// WorkOrderDetailCollection.
				dalGroup = new DALCollectionGroup(new WorkOrderCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				WorkOrderCollection localColl = (WorkOrderCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((WorkOrderCollection)dalGroup.RemoteColl, dir, confDir, (WorkOrderCollection)dalGroup.LocalConflictColl, (WorkOrderCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				localColl = null;
				dalGroup = null;
			}
			catch(Exception ex)
			{
				syncStat = new SyncStats();
				syncStat.CollectionName = "WorkOrderCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			//-------------------------------------------------------------------
			//	WorkOrderDetailCollection
			//-------------------------------------------------------------------
			try
			{
				
				// Update the Gross Progress
				if (SyncProgressGross != null)
					SyncProgressGross(this, new DALProgressEventArgs(maxCounter, counter++, 
						"Syncing WorkOrderDetailCollection"));

				// This is the last table, gross value 36, so the highest value a gross listener
				// sees is one below maxCounter.
				dalGroup = new DALCollectionGroup(new WorkOrderDetailCollection());
				dalGroup.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

				WorkOrderDetailCollection localColl = (WorkOrderDetailCollection)dalGroup.LocalColl;
				localColl.SyncProgress +=new DALSyncProgressHandler(SyncProgress);

				syncStat = localColl.Sync((WorkOrderDetailCollection)dalGroup.RemoteColl, dir, confDir, (WorkOrderDetailCollection)dalGroup.LocalConflictColl, (WorkOrderDetailCollection)dalGroup.RemoteConflictColl);
				syncStats.Add(syncStat);

				// Unlike the earlier blocks, dalGroup is not cleared inside this try; the
				// assignment after the catch clears it on both paths.
				localColl = null;
			}
			catch(Exception ex)
			{
				// This final failure entry takes index 36, the last slot in the list.
				syncStat = new SyncStats();
				syncStat.CollectionName = "WorkOrderDetailCollection FAILED with message: " + ex.Message;
				syncStats.Add(syncStat);
			}

			// Runs after the final table's try or catch, so dalGroup ends null whether
			// WorkOrderDetailCollection succeeded or failed.
			dalGroup = null;

			// A single closing fine-progress event with fixed arguments and the message "Done",
			// sent with this synchronizer as the sender. It sits outside every try, so an
			// exception thrown by a SyncProgressFine listener here propagates to the caller and
			// the collected stats are not returned.
			if (SyncProgressFine != null)
				SyncProgressFine(this, new DALProgressEventArgs(10, 0, 
					"Done"));

			// When this line is reached the list holds 37 entries, and it is returned even if
			// every table failed.
			return syncStats;
		}

		/// <summary>
		/// Relay attached to each table's local collection. It passes the collection's own sender
		/// and event args straight on, so fine-progress listeners can see which collection is
		/// reporting through the sender.
		/// </summary>
		void SyncProgress(object sender, DALProgressEventArgs e)
		{
			// Without fine listeners, the row-level events are simply dropped.
			if (this.SyncProgressFine != null)
				SyncProgressFine(sender, e);
		}

	}
}
