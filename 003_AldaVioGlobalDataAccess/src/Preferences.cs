/*
 * Wraps one Preferences row as an EntitySpaces entity. It adds a lazily built query for loading
 * the entity and writes a tombstone when an entity held in a PreferencesCollection is marked
 * deleted. The query field is shared by GetDynamicQuery, Query and Load: whichever runs first
 * creates the query, and the others reuse it until QueryReset clears it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("Preferences ({PrefsGUID})")]
	public class Preferences : esPreferences
	{
		/// <summary>
		/// Cached query. It is null until first requested, and null again after QueryReset.
		/// </summary>
		private PreferencesQuery query;

		//Specify dynamic properties here to create hierarchical objects.
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		//no pre save keys for this table.
		protected override void ApplyPreSaveKeys()
		{
		}
		
		//no post save keys for this table.
		protected override void ApplyPostSaveKeys()
		{
		}
		
		//no onepost save keys for this table.
		protected override void ApplyPostOneSaveKeys()
		{
		}

		public Preferences()
        { }
		
		public Preferences(DataRow row) : base(row)
		{}

		
		override protected IMetadata Meta
		{
			get { return PreferencesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Returns the same instance as the Query property, building and initialising it on first
		/// use.
		/// </summary>
		override protected esPreferencesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				query = new PreferencesQuery();
				base.InitQuery(query);
			}
			return query;
		}
		
		#region Static Quick Access Methods

        #region Query Properties
		
		[BrowsableAttribute( false )]
		public PreferencesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new PreferencesQuery();
					InitQuery(query);
				}
				return (PreferencesQuery)this.query;
			}
		}
		
		public void QueryReset()
        {
			this.query = null;
        }

		/// <summary>
		/// Replaces any cached query with the caller's, wires it to this entity, then loads through
		/// it. Later Query calls return this query.
		/// </summary>
		public bool Load(PreferencesQuery query)
        {
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
			
		}
		#endregion
		
		public override void MarkAsDeleted()
		{
			PreferencesCollection coll = this.Collection as PreferencesCollection;
			
			if (coll != null)
			{
				PreferencesTombstonesCollection tombstonesCollection = coll.GetTombstonesCollection();
				
				// The lookup uses a separate collection on the same connection, so loading it
				// leaves the tombstones already queued in the owning collection's set untouched.
				PreferencesTombstonesCollection tcoll = new PreferencesTombstonesCollection();
				tcoll.es.Connection = tombstonesCollection.es.Connection;
				tcoll.Query.Where(tcoll.Query.DeletedPK == this.PrefsGUID);

				// Load returns false when no tombstone with this key exists, and that is the only
				// case that adds one. Deleting the same key twice therefore leaves a single
				// tombstone.
				if (!tcoll.Query.Load())
				{
					PreferencesTombstones newTombstones = tombstonesCollection.AddNew();
					newTombstones.DeletedDate = System.DateTime.Now;
					newTombstones.DeletedPK = this.PrefsGUID;
                    Console.WriteLine("Added Tombstone");
				}
			}
			
			// Runs after any tombstone is queued. It also runs for an entity outside a
			// PreferencesCollection, in which case no tombstone is written.
			base.MarkAsDeleted();
		}
		#endregion
	}
}
