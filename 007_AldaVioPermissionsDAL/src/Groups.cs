/*
 * Represents one group row and reaches its permission rows through a child collection. The
 * collection is loaded lazily, filtered on FKGroups equal to this group's Pk, and registered with
 * SetPostSave so it is saved after the group. Once the group has its key, ApplyPostSaveKeys copies
 * that key into any newly added children. The query, GetDynamicQuery and Load members share one
 * query field. That query is built on first use and wired through InitQuery to this entity's
 * connection and load callback, and QueryReset drops it so the next access starts from a fresh
 * query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Groups ({Pk})")]
	public class Groups : esGroups
	{
		private GroupsQuery query;

		#region General Query/Load

		[System.Xml.Serialization.XmlIgnore]
		public PermissionsCollection PermissionsCollectionByFKGroups
		{
			get
			{
				// The first read builds and caches the collection. Later reads return the cached
				// one without querying again, even if Pk has changed since.
				if (this._PermissionsCollectionByFKGroups == null)
				{
					this._PermissionsCollectionByFKGroups = new PermissionsCollection();
					// The child collection uses the group's named connection, so both load and
					// save against the same database.
					this._PermissionsCollectionByFKGroups.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("PermissionsCollectionByFKGroups", this._PermissionsCollectionByFKGroups);

					// An unsaved group has no Pk, so the collection stays empty and no query runs.
					// Children added to it get the key later in ApplyPostSaveKeys.
					if(this.Pk != null)
					{
						this._PermissionsCollectionByFKGroups.Query.Where(this._PermissionsCollectionByFKGroups.Query.FKGroups == this.Pk);
						this._PermissionsCollectionByFKGroups.Query.Load();

						// Auto-hookup Foreign Keys
						this._PermissionsCollectionByFKGroups.fks.Add("FK_Groups", this.Pk);
					}
				}

				return this._PermissionsCollectionByFKGroups;
			}
			
			set
			{
				// Only null is accepted. Assigning it clears the cache and the post-save
				// registration, so the next read reloads from the database.
				if(value != null) throw new Exception("'value' Must be null");
				
				if (this._PermissionsCollectionByFKGroups != null)
				{
					this.RemovePostSave("PermissionsCollectionByFKGroups");
					this._PermissionsCollectionByFKGroups = null;
					
				}
			} 
		}

		private PermissionsCollection _PermissionsCollectionByFKGroups;
		#endregion

		#region esPropertyDecriptors
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			// Lists the permission collection as a hierarchical child property whose items are
			// Permissions.
			props.Add(new esPropertyDescriptor(this, "PermissionsCollectionByFKGroups", typeof(PermissionsCollection), new Permissions()));

			return props;
		}
		#endregion
		
		#region ApplyPreSaveKeys
		
		protected override void ApplyPreSaveKeys()
		{
		}
		#endregion
		
		#region ApplyPostSaveKeys
		
		protected override void ApplyPostSaveKeys()
		{
			if(this._PermissionsCollectionByFKGroups != null)
			{
				foreach(Permissions obj in this._PermissionsCollectionByFKGroups)
				{
					// Only children in the added state take the key. Rows already stored keep
					// their FKGroups as they are.
					if(obj.es.IsAdded)
					{
						obj.FKGroups = this.Pk;
					}
				}
			}
		}
		#endregion
		
		#region ApplyPostOneSaveKeys
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion
		
		#region Housekeeping methods
		
		public Groups()
		{
		}

		public Groups(DataRow row)
			: base(row)
		{
		}
		#endregion
		
		#region Dynamic Query Engine Support
		
		protected override IMetadata Meta
		{
			get { return GroupsMetadata.Meta(); }
		}
			
		protected override esGroupsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new GroupsQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		[System.ComponentModel.Browsable(false)]
		public GroupsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new GroupsQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(GroupsQuery query)
		{
			// The caller's query replaces the shared one before it is wired, so Query and
			// QueryReset afterwards act on that same object.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
	}
}
