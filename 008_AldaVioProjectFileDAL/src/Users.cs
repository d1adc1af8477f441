/*
 * Represents one user row and adds the parent-group link, query caching and deletion tombstones on
 * top of the generated base class. Reading UpToGroupsByGroupID loads the matching Groups row once
 * and registers it as a pre-save object. ApplyPreSaveKeys then copies that group's GroupGUID back
 * into GroupID before saving. Marking an entity that belongs to a UsersCollection as deleted also
 * adds a tombstone row to that collection's tombstone collection, unless the database already
 * holds one for the same UserGUID.
 */
using System;
using System.ComponentModel;
using System.Data;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Users ({UserGUID})")]
	public class Users : esUsers
	{	
		#region UpToGroupsByGroupID - FK_Users_Groups
		[System.Xml.Serialization.XmlIgnore]
		public Groups UpToGroupsByGroupID
		{
			get
			{
				// The group is loaded at most once per key, because the GroupID setter clears this
				// cached field whenever the key actually changes.
				if (_UpToGroupsByGroupID == null && GroupID != null)
				{
					_UpToGroupsByGroupID = new Groups();
					// The group uses the same connection name, so it is read from the same
					// database as this user.
					_UpToGroupsByGroupID.es.Connection.Name = this.es.Connection.Name;
					// Registering the group here lets ApplyPreSaveKeys pick up its GroupGUID at
					// save time.
					this.SetPreSave("UpToGroupsByGroupID", _UpToGroupsByGroupID);
					_UpToGroupsByGroupID.Query.Where(_UpToGroupsByGroupID.Query.GroupGUID == this.GroupID);
					_UpToGroupsByGroupID.Query.Load();
				}

				return _UpToGroupsByGroupID;
			}
			
			set
			{
				this.RemovePreSave("UpToGroupsByGroupID");
				
				// This comparison is taken before the fields are overwritten below.
				bool changed = _UpToGroupsByGroupID != value;

				if(value == null)
				{
					// The GroupID setter also clears the cached group and raises change events for
					// both properties.
					this.GroupID = null;
					_UpToGroupsByGroupID = null;
				}
				else
				{
					// GroupID must be assigned before the cached field, because that setter clears
					// the cache; reversing the two lines would leave the field null.
					this.GroupID = value.GroupGUID;
					_UpToGroupsByGroupID = value;
					this.SetPreSave("UpToGroupsByGroupID", _UpToGroupsByGroupID);
				}
				
				if(changed)
				{
					base.OnPropertyChanged("UpToGroupsByGroupID");
				}
			}
		}
		#endregion
		#region FK_Users_Groups
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			return props;
		}
		#endregion
		
		#region ApplyPreSaveKeys
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows skip the key copy, so a deleted user keeps its stored GroupID.
			if (!this.es.IsDeleted && (_UpToGroupsByGroupID != null))
			{
				this.GroupID = _UpToGroupsByGroupID.GroupGUID;
			}
		}
		#endregion
		
		#region ApplyPostSaveKeys
		protected override void ApplyPostSaveKeys()
		{
		}
		#endregion

		#region ApplyPostOneSaveKeys
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion

		#region Constructors
		
		public Users() : base()
		{	
		}
		
		public Users(DataRow row) : base(row)
		{	
		}
		#endregion
			
		#region Static Quick Access Methods
		#endregion
		
		#region Static Methods
		#endregion
	
		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				return UsersMetadata.Meta();
			}
		}
		
		#region esDynamicQuery
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esUsersQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new UsersQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}
		#endregion
		
		[BrowsableAttribute(false)]
		public UsersQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UsersQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(UsersQuery query)
		{
			// The supplied query replaces the cached one and is wired to OnQueryLoaded, so its
			// results fill this entity.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		
		UsersQuery query;
		#endregion

		
		
		#region Tombstones
		
		/// <summary>
		/// Called when a MarkAsDeleted() is called.
		/// </summary>
		public override void MarkAsDeleted()
		{
			// Tombstones are recorded only when the entity sits in a collection; a standalone
			// entity is just marked deleted.
			UsersCollection coll = (UsersCollection)this.Collection;
			if (coll != null)
			{
				UsersTombstonesCollection tspsc = coll.GetTombstonesCollection();
				// The lookup runs in a separate collection so that it loads no rows into the
				// tombstone collection that will be saved.
				UsersTombstonesCollection tsptmp = new UsersTombstonesCollection();
				tsptmp.es.Connection = tspsc.es.Connection;
				tsptmp.Query.Where
				(
					tsptmp.Query.DeletedPK.Equal(this.UserGUID)
				);

				// Load returns false when no stored tombstone has this UserGUID, and only then is
				// a new one added.
				if (!tsptmp.Query.Load())
				{
					UsersTombstones tsp = tspsc.AddNew();
					// The deletion time is recorded in local time.
					tsp.DeletedDate = System.DateTime.Now;
					tsp.DeletedPK = this.UserGUID;
					System.Console.WriteLine("Added Tombstone");
				}
			}
			
			base.MarkAsDeleted();
		}
		#endregion

	}
}
