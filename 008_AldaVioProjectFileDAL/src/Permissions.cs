/*
 * Permissions entity that adds delete tracking, a lazily loaded parent group and a reusable query
 * object on top of the esPermissions base. When an entity is marked deleted while it sits in a
 * PermissionsCollection, a tombstone row is added for its PermGUID unless the store already holds
 * one. UpToGroupsByGroupID and the GroupID column are kept in step in three ways: reading the
 * property loads the group by GroupID, assigning a group rewrites GroupID, and ApplyPreSaveKeys
 * copies the group's key back before a save.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Permissions ({PermGUID})")]
	public class Permissions : esPermissions
	{
		/// <summary>
		/// Cached query shared by Query, GetDynamicQuery and Load; QueryReset clears it.
		/// </summary>
		private PermissionsQuery query;
		public override void MarkAsDeleted()
		{
		
			// Tombstones are written only for entities that belong to a collection; a standalone
			// entity goes straight to the base deletion.
			PermissionsCollection parent = (PermissionsCollection)this.Collection;
			if (parent != null)
			{
				PermissionsTombstonesCollection tombstones = parent.GetTombstonesCollection();
				// The lookup uses a separate collection, so rows it loads are not added to the
				// tombstone collection that will be saved; it shares that collection's connection.
				PermissionsTombstonesCollection tombstoneQuery = new PermissionsTombstonesCollection();
				tombstoneQuery.es.Connection = tombstones.es.Connection ;
				tombstoneQuery.Query.Where(tombstoneQuery.Query.DeletedPK == this.PermGUID);

				// Load returns false when the store has no tombstone for this key, so a key that
				// is already recorded there is not recorded again.
				if(!tombstoneQuery.Query.Load())
				{ 
					PermissionsTombstones tombstoneObj = tombstones.AddNew();
					// DateTime.Now is local time, not UTC.
					tombstoneObj.DeletedDate = System.DateTime.Now;
					tombstoneObj.DeletedPK = this.PermGUID;
					Console.WriteLine("Added Tombstone");
				}

			}
		
			// Runs whether or not a tombstone was added.
			base.MarkAsDeleted();

		}
		#region UpToGroupsByGroupID - FK_Permissions_Group
		
		/// <summary>
		/// Represents the "many-to-one" used to relate Permissions to Groups
		/// </summary>
		[XmlIgnore]
		public Groups UpToGroupsByGroupID
		{
			get
			{
				// Loads once, and only when GroupID is set; if no group row matches, the empty
				// Groups object is still cached and returned.
				if (this._UpToGroupsByGroupID == null 
					&& GroupID != null )
				{
					this._UpToGroupsByGroupID = new Groups();
					// The group is read through the same named connection as this entity.
					this._UpToGroupsByGroupID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToGroupsByGroupID", this._UpToGroupsByGroupID);
					GroupsQuery query = this._UpToGroupsByGroupID.Query;
					
					query.Where(query.GroupGUID == this.GroupID);
					query.Load();
				}
				
				return this._UpToGroupsByGroupID;
			}
			
			set
			{
				this.RemovePreSave("UpToGroupsByGroupID");
				

				// Captured before the field changes, so the event below fires only when a
				// different object is assigned.
				bool mustSetTheKey = !Object.ReferenceEquals(this._UpToGroupsByGroupID, value);

				if (value == null)
				{

					this.GroupID = null;
					this._UpToGroupsByGroupID = null;
				}
				else
				{

					// GroupID is set before the field because the GroupID setter clears
					// _UpToGroupsByGroupID when the key changes; swapping these two lines would
					// leave the cache empty.
					this.GroupID = value.GroupGUID;
					this._UpToGroupsByGroupID = value;
					this.SetPreSave("UpToGroupsByGroupID", this._UpToGroupsByGroupID);
				}
				
					
				if(mustSetTheKey)
				{
					this.OnPropertyChanged("UpToGroupsByGroupID");
				}
				
			}
		}
		#endregion

        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            return props;
        }

		#region ApplyPreSaveKeys
		
		protected override void ApplyPreSaveKeys()
		{
			// Deleted entities keep their key; otherwise the group's current GroupGUID is written
			// into GroupID, so a key set on the group after it was attached still reaches this
			// row.
			if (!this.es.IsDeleted && this._UpToGroupsByGroupID != null)
			{
				this.GroupID = this._UpToGroupsByGroupID.GroupGUID;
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
		
	
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return PermissionsMetadata.Meta(); }
		}
		
		
		public Permissions()
		{

		}
	 
		public Permissions(DataRow row)
			: base(row)
		{

		}
		
		#region IDynamicQuery Members

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esPermissionsQuery GetDynamicQuery()
		{
			this.QueryReset();
			// QueryReset has just nulled the field, so this branch always runs and each call
			// returns a new query.
			if (this.query == null)
			{
				this.query = new PermissionsQuery();
				base.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion
		
		[BrowsableAttribute( false )]
		public PermissionsQuery Query
		{
			get
			{
				// Created on first use; where conditions added through this query accumulate until
				// QueryReset.
				if (this.query == null)
				{
					this.query = new PermissionsQuery();
					base.InitQuery(this.query);
				}
					
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		

		public bool Load(PermissionsQuery query)
		{
			// Adopts the caller's query and wires it to this entity before loading; the result
			// comes from OnQueryLoaded, which throws if more than one row is returned.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		

		



	}
}
