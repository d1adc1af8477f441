/*
 * Serializable carrier for one KitsRelationsTombstones entity. Its properties pass straight
 * through to the wrapped entity so that serializers see flat nullable values and the row state. Id
 * is always sent, read from the original row version for deleted entities. DeletedPK and
 * DeletedDate are sent only when IncludeColumn allows them.
 */
using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'KitsRelations_tombstones' table
	/// </summary>

	[Serializable]
	[XmlType(TypeName = "KitsRelationsTombstonesProxyStub")]
	public class KitsRelationsTombstonesProxyStub : esEntityProxyStub
	{		
		#region Constructors

		public KitsRelationsTombstonesProxyStub()
		{
			// Both fields reference one new entity, so the base and the typed wrapper stay in
			// step.
			this.theEntity = this.entity = new KitsRelationsTombstones();
		}
	
		public KitsRelationsTombstonesProxyStub(KitsRelationsTombstones obj)
		{
			this.theEntity = this.entity = obj;		
		}

		/// <summary>
		/// Build a serializable ProxyStub using a Entity.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="dirtyColumnsOnly">If true passes only Modified columns as null.</param>
		public KitsRelationsTombstonesProxyStub(KitsRelationsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
	
		public override Type GetEntityType()
		{
			return typeof(KitsRelationsTombstones);
		}
		#endregion
		
		#region Properties		
	
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted row's current values cannot be read, so the key comes from the
				// original version, addressed by the metadata column name.
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>) this.Entity.GetOriginalColumnValue(KitsRelationsTombstonesMetadata.ColumnNames.Id);
				else
					return Entity.Id;		
			}
			
			set
			{				
				Entity.Id = value;
			}			
		}	
	
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// The base IncludeColumn decides whether this column is sent; when it is not, the
				// getter returns null instead of the entity's value.
				if(this.IncludeColumn("DeletedPK"))
	            {
					return Entity.DeletedPK;
				}
				else
				{
					return default(System.Nullable<System.Guid>);
				}
			}
			
			set
			{
				Entity.DeletedPK = value;
			}			
		}	
	
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
	            {
					return Entity.DeletedDate;
				}
				else
				{
					return default(System.Nullable<System.DateTime>);
				}
			}
			
			set
			{
				Entity.DeletedDate = value;
			}			
		}	
		
		public string esRowState
		{
			get
			{
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}
 
		#endregion
		
		#region Private Properties & Methods
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public KitsRelationsTombstones entity;
		
		[XmlIgnore]
		public KitsRelationsTombstones Entity 
		{ 
			get
			{
				if(entity == null)
				{
					// Created on demand after deserialization, with theEntity set too so the base
					// works on the same object.
					this.theEntity = entity = new KitsRelationsTombstones();
				}
					
				return entity; 
			}
			
			set{ entity = value; }
		}
		#endregion
	}
}
