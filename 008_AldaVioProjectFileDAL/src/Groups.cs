using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
#region Groups
    
    /// <summary>
    /// Entity for one group row. Deleting it through a collection also records a tombstone so the
    /// delete can be replayed by sync.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Groups ({GroupGUID})")]
    public class Groups : esGroups
    {
        //This method overridden to write records to the tombstone table to track deletes for sync and backup.
        public override void MarkAsDeleted()
        {
            // Collection is null for an entity loaded on its own; then no tombstone is written and
            // only the base delete runs.
            GroupsCollection coll = (GroupsCollection)this.Collection;

            if (coll != null)
            {
                GroupsTombstonesCollection tombstoneColl = coll.GetTombstonesCollection();

                // Queries the tombstone table on the same connection first, so a group deleted,
                // restored and deleted again gets no second tombstone with the same key.
                GroupsTombstonesCollection checkGroups = new GroupsTombstonesCollection();
                checkGroups.es.Connection = tombstoneColl.es.Connection; 
                checkGroups.Query.Where(checkGroups.Query.DeletedPK == this.GroupGUID);
                if (!checkGroups.Query.Load())
                {
                    // The tombstone is only added to the collection here; it reaches the database
                    // when that collection is saved.
                    GroupsTombstones TH = tombstoneColl.AddNew();
                    // Local time is stored, and sync compares it with ModifiedOn, so both sides
                    // must stamp times the same way.
                    TH.DeletedDate = DateTime.Now;
                    TH.DeletedPK = this.GroupGUID;
                    System.Console.WriteLine("Added Tombstone");
                }
            }
            // Runs after the tombstone step, so the row is marked deleted whether or not a
            // tombstone was added.
            base.MarkAsDeleted();
        }

		#region Collections

		/// <summary>
		/// Loaded lazily on first read and cached; hidden from XML so serialising a group does not
		/// pull in its permissions.
		/// </summary>
		[XmlIgnore]
		public PermissionsCollection PermissionsCollectionByGroupID
		{
			get
			{
				if(_PermissionsCollectionByGroupID == null)
				{
					_PermissionsCollectionByGroupID = new PermissionsCollection();
                    // The child collection uses this group's connection name, so it reads from the
                    // same database as its parent.
                    _PermissionsCollectionByGroupID.es.Connection.Name = this.es.Connection.Name;
					// Registers the collection for the hierarchical save, so saving the group also
					// saves permissions added here.
					this.SetPostSave("PermissionsCollectionByGroupID", _PermissionsCollectionByGroupID);
					// A new group with no key yet gets an empty collection; ApplyPostSaveKeys
					// fills GroupID in after save.
					if(this.GroupGUID != null)
					{
						 _PermissionsCollectionByGroupID.Query.Where(_PermissionsCollectionByGroupID.Query.GroupID == this.GroupGUID);
						 _PermissionsCollectionByGroupID.Query.Load();

						// Auto-hookup Foreign Keys
						_PermissionsCollectionByGroupID.fks.Add("GroupID", this.GroupGUID);
					}
				}

				return _PermissionsCollectionByGroupID;
			}
				
			set
			{
				// Only null may be assigned; that drops the cached collection so the next read
				// reloads it.
				if(value != null) throw new Exception("'value' Must be null");

				// Setting null when nothing is cached does nothing and raises no change event.
				if(_PermissionsCollectionByGroupID != null) 
				{ 
					this.RemovePostSave("PermissionsCollectionByGroupID"); 
					_PermissionsCollectionByGroupID = null;
					
					this.OnPropertyChanged("PermissionsCollectionByGroupID");
				}
			} 			
		}

		private PermissionsCollection _PermissionsCollectionByGroupID;
		/// <summary>
		/// Same lazy load and save hookup as the permissions collection, for users of this group.
		/// </summary>
		[XmlIgnore]
		public UsersCollection UsersCollectionByGroupID
		{
			get
			{
				if(_UsersCollectionByGroupID == null)
				{
					_UsersCollectionByGroupID = new UsersCollection();
                    _UsersCollectionByGroupID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("UsersCollectionByGroupID", _UsersCollectionByGroupID);
					if(this.GroupGUID != null)
					{
						 _UsersCollectionByGroupID.Query.Where(_UsersCollectionByGroupID.Query.GroupID == this.GroupGUID);
						 _UsersCollectionByGroupID.Query.Load();

						// Auto-hookup Foreign Keys
						_UsersCollectionByGroupID.fks.Add("GroupID", this.GroupGUID);
					}
				}

				return _UsersCollectionByGroupID;
			}
				
			set
			{
				// Only null may be assigned, to drop the cache and force a reload.
				if(value != null) throw new Exception("'value' Must be null");

				if(_UsersCollectionByGroupID != null) 
				{ 
					this.RemovePostSave("UsersCollectionByGroupID"); 
					_UsersCollectionByGroupID = null;
					
					this.OnPropertyChanged("UsersCollectionByGroupID");
				}
			} 			
		}

		private UsersCollection _UsersCollectionByGroupID;
		#endregion

        /// <summary>
        /// Lists the child collections for data binding and hierarchical browsing.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			props.Add(new esPropertyDescriptor(this, "PermissionsCollectionByGroupID", typeof(PermissionsCollection), new Permissions()));
			props.Add(new esPropertyDescriptor(this, "UsersCollectionByGroupID", typeof(UsersCollection), new Users()));

            return props;
        }

		#region ApplyPreSaveKeys (formerly ApplyPreSaveKey)

		/// <summary>
		/// Useful to override. Automatically called by save. Allows you to 
		/// set a primary key that you may be dependent upon in a hierarchical 
		/// save. For example if you are saving an Order and OrderDetail record 
		/// together the Order record's primary key may need to be set before 
		/// the OrderDetail record is saved.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		#endregion
	
		#region ApplyPostSaveKeys (formerly ApplyPostSaveKey)

		/// <summary>
		/// Useful to override. Automatically called by save. Allows you to 
		/// set any key (typically foreign keys) that depend on a primary key 
		/// from a hierachical save.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// After the group is saved, copies its key into child rows added before it had one.
			// Rows already in the database keep their GroupID.
			if(this._PermissionsCollectionByGroupID != null)
			{
				foreach(Permissions obj in this._PermissionsCollectionByGroupID)
				{
					if(obj.es.IsAdded)
					{
						obj.GroupID = this.GroupGUID;
					}
				}
			}

			if(this._UsersCollectionByGroupID != null)
			{
				foreach(Users obj in this._UsersCollectionByGroupID)
				{
					if(obj.es.IsAdded)
					{
						obj.GroupID = this.GroupGUID;
					}
				}
			}
		}
		#endregion

		#region ApplyPostOneSaveKeys (formerly ApplyPostOneSaveKey)

		/// <summary>
		/// Useful to override. Automatically called by save. Allows you to 
		/// set foreign keys on any child records if there was a OneToOne relationship.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion

        #region Constructors

        public Groups()
        {
        }

        public Groups(DataRow row)
            : base(row)
        {
        }

        #endregion

		#region Protected Properties
		override protected IMetadata Meta
		{
			get
			{
				return GroupsMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Builds the query once and binds it to this entity's load callback and connection.
		/// </summary>
		override protected esGroupsQuery GetDynamicQuery()
        {
            this.QueryReset();
            if (this.query == null)
            {
                this.query = new GroupsQuery();
                this.InitQuery(query);
            }

            return this.query;
        }		
		#endregion

		#region public Properties

        [Browsable(false)]
		public GroupsQuery Query
		{
            get
            {
                if (this.query == null)
                {
                    this.query = new GroupsQuery();
                    this.InitQuery(query);
                }

                return this.query;
            }
        }
		#endregion		

		/// <summary>
		/// Drops the cached query so the next use of Query starts with no Where clauses.
		/// </summary>
		public void QueryReset()
		{
            this.query = null;
		}
		
		/// <summary>
		/// Adopts a query built elsewhere and rebinds it to this entity before loading.
		/// </summary>
		public bool Load(GroupsQuery query)
		{
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
		}
		
		 
		#region Protected Data - for dynamic queries



        private GroupsQuery query;
		#endregion		
	}
	

	#endregion
	
}
