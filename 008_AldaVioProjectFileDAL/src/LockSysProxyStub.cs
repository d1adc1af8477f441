/*
 * Serializable wrapper around one LockSys entity, used by LockSysCollectionProxyStub. Each
 * property reads and writes through Entity; every column except the key returns null when the base
 * class's IncludeColumn excludes it, and the key of a deleted entity is read from its original
 * value. The entity field and the base theEntity are always assigned together, so both refer to
 * the same object.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[XmlType("LockSysProxyStub")]
	public class LockSysProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Not serialized and ignored by XML serialization; after deserialization it may be null,
		/// and Entity then creates a new LockSys.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public LockSys entity;

		public LockSysProxyStub()
		{
			this.theEntity = this.entity = new LockSys();
		}
		
		public LockSysProxyStub(LockSys obj)
		{
			this.theEntity = this.entity = obj;
		}

		public LockSysProxyStub(LockSys obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(LockSys);
		}

		/// <summary>
		/// No IncludeColumn check, so the key is always carried, even with dirtyColumnsOnly. A
		/// deleted entity's key comes from the original column value.
		/// </summary>
		public System.Int32? LockID
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Int32?)this.Entity.GetOriginalColumnValue(LockSysMetadata.ColumnNames.LockID);
				else
					return this.Entity.LockID;
			}
			
			set { this.Entity.LockID = value; }
		}

		public System.Boolean? LockSystems
		{
			get
			{
				// A null here can mean the column was excluded or that the stored value is null.
				if(this.IncludeColumn(LockSysMetadata.ColumnNames.LockSystems)==false) return null;
				return this.Entity.LockSystems;
			}
			
			set { this.Entity.LockSystems = value; }
		}

		public System.String LockedBy
		{
			get
			{
				if(this.IncludeColumn(LockSysMetadata.ColumnNames.LockedBy)==false) return null;
				return this.Entity.LockedBy;
			}
			
			set { this.Entity.LockedBy = value; }
		}

		public System.DateTime? CreatedOn
		{
			get
			{
				if(this.IncludeColumn(LockSysMetadata.ColumnNames.CreatedOn)==false) return null;
				return this.Entity.CreatedOn;
			}
			
			set { this.Entity.CreatedOn = value; }
		}

		public System.DateTime? ModifiedOn
		{
			get
			{
				if(this.IncludeColumn(LockSysMetadata.ColumnNames.ModifiedOn)==false) return null;
				return this.Entity.ModifiedOn;
			}
			
			set { this.Entity.ModifiedOn = value; }
		}

		public System.Guid? RepGUID
		{
			get
			{
				if(this.IncludeColumn(LockSysMetadata.ColumnNames.RepGUID)==false) return null;
				return this.Entity.RepGUID;
			}
			
			set { this.Entity.RepGUID = value; }
		}

		/// <summary>
		/// Exposes the base TheRowState as a serializable property so the row state travels with
		/// the column values.
		/// </summary>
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

		[XmlIgnore]
		public LockSys Entity
		{
			get
			{
				// Creates an empty LockSys on demand, so setters still have a target when the
				// field was not restored.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new LockSys();
				}

				return this.entity;
			}

			// Both fields are updated so the base stub and this class see one entity.
			set
			{
				this.theEntity = this.entity = value;
			}
			
		}
	}
}
