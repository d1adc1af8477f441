/*
 * Represents one Permissions row as an EntitySpaces entity. It adds a lazily loaded link to the
 * row's parent Groups record and a cached query object. The Groups link is read through FKGroups.
 * When a group is assigned, its key is written back to FKGroups at once and again just before save
 * through ApplyPreSaveKeys. Query, GetDynamicQuery and Load share one query field, and InitQuery
 * wires it to this entity's connection and to a load callback that rejects results with more than
 * one row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Xml.Serialization;

using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Permissions ({PermGUID})")]
	public class Permissions : esPermissions
	{
		#region UpToGroupsByFKGroups - Many To One
		/// <summary>
		/// Many To One
		/// </summary>
		[XmlIgnore]
		public Groups UpToGroupsByFKGroups
		{
			get
			{
				// The group is loaded only once and then cached. The FKGroups setter clears the
				// cached group when the key changes, so the next read reloads it. A null key
				// yields null.
				if(_UpToGroupsByFKGroups == null && FKGroups != null)
				{
					_UpToGroupsByFKGroups = new Groups();
					_UpToGroupsByFKGroups.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToGroupsByFKGroups", _UpToGroupsByFKGroups);
					_UpToGroupsByFKGroups.Query.Where(_UpToGroupsByFKGroups.Query.Pk == this.FKGroups);
					_UpToGroupsByFKGroups.Query.Load();
				}
				
				return _UpToGroupsByFKGroups;
			}
			
			set
			{
				this.RemovePreSave("UpToGroupsByFKGroups");
				
				if(value == null)
				{
					this.FKGroups = null;
					this._UpToGroupsByFKGroups = null;
				}
				else
				{
					this.FKGroups = value.Pk;
					// Assigned after FKGroups because setting a changed key clears this field.
					this._UpToGroupsByFKGroups = value;
					this.SetPreSave("UpToGroupsByFKGroups", _UpToGroupsByFKGroups);
				}

			}
		}
		#endregion
		
		
		private PermissionsQuery query;
		
		protected override List< esPropertyDescriptor > GetHierarchicalProperties()
		{
			List< esPropertyDescriptor > props = new List< esPropertyDescriptor >();
			
			return props;
		}
		
		
		
		protected override void ApplyPreSaveKeys()
		{
			// Copies the attached group's current Pk so the saved key matches that group. Deleted
			// rows are skipped.
			if(!this.es.IsDeleted && _UpToGroupsByFKGroups != null)
			{
				this.FKGroups = _UpToGroupsByFKGroups.Pk;
			}
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}	
			
		protected override void ApplyPostOneSaveKeys()
		{
		}
		

		
		public Permissions()
		{
		}
	
		public Permissions(DataRow row)
			: base(row)
		{
		}
		
		#region Dynamic Query Mechanism
		protected override IMetadata Meta 
		{
		  get { return PermissionsMetadata.Meta(); }
		}
		
		protected override esPermissionsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PermissionsQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		#endregion
		
		#region Dynamic Query Properties
		[BrowsableAttribute(false)]
		public PermissionsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PermissionsQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		#endregion 
		
		/// <summary>
		/// Dropping the cached query lets the next Query access start without earlier Where
		/// clauses.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's, so later Query reads return this one.
		/// </summary>
		public bool Load(PermissionsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
	}
}
