/*
 * A serializable wrapper around one Groups entity that exposes each column as a property and
 * carries the row state as a string. Setters write straight through to the entity. Getters of
 * non-key columns consult the base IncludeColumn check and return null when it excludes the
 * column. The constructors store the entity in both the typed field and the base field, and one of
 * them also stores the dirtyColumnsOnly flag for the base class.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	
	[Serializable]	
	[System.Xml.Serialization.XmlType(TypeName="GroupsProxyStub")]
	public class GroupsProxyStub : EntitySpaces.Core.esEntityProxyStub
	{		
		#region Constructors
		public GroupsProxyStub()
		{
			this.theEntity = this.entity = new Groups();
		}

		public GroupsProxyStub(Groups obj)
		{
			this.theEntity = this.entity = obj;
		}

		public GroupsProxyStub(Groups obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		public override System.Type GetEntityType()
		{
			return typeof(Groups);
		}
		
		#region esColumnProxy
	
		public System.Nullable<System.Guid> GroupGUID
		{
			get
			{
				// For a deleted entity the key is read from its original value, so the stub still
				// identifies the removed row.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(GroupsMetadata.ColumnNames.GroupGUID);
				return this.Entity.GroupGUID;
			}

			set
			{
				this.Entity.GroupGUID = value;
			}
		}
		
		public string Name
		{
			get
			{
				// When the base check excludes the column, the getter returns null instead of the
				// entity's value.
				if(this.IncludeColumn(GroupsMetadata.ColumnNames.Name))
					return this.Entity.Name;
				return null;
			}
		
			set
			{
				this.Entity.Name = value;
			}
		}
	
		public string Description
		{
			get
			{
				if(this.IncludeColumn(GroupsMetadata.ColumnNames.Description))
					return this.Entity.Description;
				return null;
			}
		
			set
			{
				this.Entity.Description = value;
			}
		}
	
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{	
				if(this.IncludeColumn(GroupsMetadata.ColumnNames.CreatedOn))
					return this.Entity.CreatedOn;
				else
					return default(System.Nullable<System.DateTime>);
			}
			
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{	
				if(this.IncludeColumn(GroupsMetadata.ColumnNames.ModifiedOn))
					return this.Entity.ModifiedOn;
				else
					return default(System.Nullable<System.DateTime>);
			}
			
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}
		
		public System.Nullable<System.Guid> RepGUID
		{
			get
			{	
				if(this.IncludeColumn(GroupsMetadata.ColumnNames.RepGUID))
					return this.Entity.RepGUID;
				else
					return default(System.Nullable<System.Guid>);
			}
			
			set
			{
				this.Entity.RepGUID = value;
			}
		}
		
		
		#endregion
		
		#region esRowStateProxy
		public string esRowState
		{
			get
			{
				// Exposes the base row state as a public string property, so it is serialized
				// along with the columns.
				return base.TheRowState;
			}
			
			set
			{
				base.TheRowState = value;
			}
		}
		#endregion

		#region Entity
		[System.Xml.Serialization.XmlIgnore]
		new public Groups Entity
		{
			get
			{
				// Creates an empty entity when none is set, for example after binary
				// deserialization, because the field below is not serialized.
				if((object)this.entity == null)
				{
					this.theEntity = this.entity = new Groups();
				}
				return this.entity;			
			}
			
			set
			{
				// Keeps the base field and the typed field pointing at the same entity.
				this.theEntity = this.entity = value;
			}
		}
		#endregion
		
		#region Members
		
		/// <summary>
		/// Excluded from both binary and XML serialization, so the data travels through the column
		/// properties.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public Groups entity;
		#endregion
	}
}
