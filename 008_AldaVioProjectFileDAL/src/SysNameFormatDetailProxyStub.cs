/*
 * Carries one SysNameFormatDetail entity, or a whole collection of them, in a form that XML and
 * binary serializers can move. Each property on the single-row stub reads from or writes to the
 * wrapped entity. Most getters return null when the inherited IncludeColumn check rejects their
 * column, while the key and timestamp getters read original values for deleted rows. The
 * collection stub wraps every row its source collection shows, with deleted rows included by
 * temporarily widening the row filter. On the receiving side, GetCollection rebuilds a typed
 * collection from the deserialized stubs.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Holds the entity in two fields: the typed entity field and the inherited theEntity. Every
	/// constructor and setter assigns both, so the base class and this class work on the same
	/// object.
	/// </summary>
	[Serializable]
	[XmlType("SysNameFormatDetailProxyStub")]
	public class SysNameFormatDetailProxyStub : esEntityProxyStub
	{
		#region Constructors	

		/// <summary>
		/// The parameterless form gives serializers a stub that already has an empty entity to fill
		/// through the property setters.
		/// </summary>
		public SysNameFormatDetailProxyStub()
		{
			this.theEntity = this.entity = new SysNameFormatDetail();
		}
		
		public SysNameFormatDetailProxyStub(SysNameFormatDetail obj)
		{
			this.theEntity = this.entity = obj;
		}

		public SysNameFormatDetailProxyStub(SysNameFormatDetail obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj; 
			// Kept in the inherited field, so the choice of dirty columns stays with this stub.
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#endregion		

        public override Type GetEntityType()
        {
            return typeof(SysNameFormatDetail);
        }

		#region Properties

		/// <summary>
		/// Neither serializer writes this field, so the row's data travels only through the
		/// per-column properties below.
		/// </summary>
		[NonSerialized]
        [XmlIgnore]
		[CLSCompliant(false)]				
		public SysNameFormatDetail entity;
 
        public Guid? SysFmtDetGUID
        {
            get
            {
				// A deleted row is read through its original value, so its key still goes out with
				// the row. This getter does not check IncludeColumn, so the key is sent even when
				// only dirty columns are wanted.
				if (this.Entity.es.IsDeleted)
					return (Guid?)Entity.GetOriginalColumnValue("SysFmtDetGUID");

                return Entity.SysFmtDetGUID;
            }
			
            set
            {
                Entity.SysFmtDetGUID = value;
            }
        }
		
        public int? Id
        {
            get
            {
                // When the column is excluded, null is returned instead of the entity's value. For
                // example, a dirty-columns-only stub where only Field changed gives null here.
                if (this.IncludeColumn("ID"))
                    return Entity.Id;
				
                return null;
            }
			
            set
            {
                Entity.Id = value;
            }
        }
		
        public string FormatName
        {
            get
            {
                if (this.IncludeColumn("FormatName"))
                    return Entity.FormatName;
				
                return null;
            }
			
            set
            {
                Entity.FormatName = value;
            }
        }
		
        public string Field
        {
            get
            {
                if (this.IncludeColumn("Field"))
                    return Entity.Field;
				
                return null;
            }
			
            set
            {
                Entity.Field = value;
            }
        }
		
        public bool? Sequential
        {
            get
            {
                if (this.IncludeColumn("Sequential"))
                    return Entity.Sequential;
				
                return null;
            }
			
            set
            {
                Entity.Sequential = value;
            }
        }
		
        public string SeqOn
        {
            get
            {
                if (this.IncludeColumn("SeqOn"))
                    return Entity.SeqOn;
				
                return null;
            }
			
            set
            {
                Entity.SeqOn = value;
            }
        }
		
        public string Format
        {
            get
            {
                if (this.IncludeColumn("Format"))
                    return Entity.Format;
				
                return null;
            }
			
            set
            {
                Entity.Format = value;
            }
        }
		
        public bool? AllowNull
        {
            get
            {
                if (this.IncludeColumn("AllowNull"))
                    return Entity.AllowNull;
				
                return null;
            }
			
            set
            {
                Entity.AllowNull = value;
            }
        }
		
        public bool? UserEdit
        {
            get
            {
                if (this.IncludeColumn("UserEdit"))
                    return Entity.UserEdit;
				
                return null;
            }
			
            set
            {
                Entity.UserEdit = value;
            }
        }
		
        public bool? AlwaysDisplay
        {
            get
            {
                if (this.IncludeColumn("AlwaysDisplay"))
                    return Entity.AlwaysDisplay;
				
                return null;
            }
			
            set
            {
                Entity.AlwaysDisplay = value;
            }
        }
		
        public int? Order
        {
            get
            {
                if (this.IncludeColumn("Order"))
                    return Entity.Order;
				
                return null;
            }
			
            set
            {
                Entity.Order = value;
            }
        }
		
        public byte[] SSMATimeStamp
        {
            get
            {
				// Like the key, the timestamp skips the IncludeColumn check and comes from the
				// original value when the row is deleted.
				if (this.Entity.es.IsDeleted)
					return (byte[])Entity.GetOriginalColumnValue("SSMA_TimeStamp");

                return Entity.SSMATimeStamp;
            }
			
            set
            {
                Entity.SSMATimeStamp = value;
            }
        }
		
        public DateTime? CreatedOn
        {
            get
            {
                if (this.IncludeColumn("CreatedOn"))
                    return Entity.CreatedOn;
				
                return null;
            }
			
            set
            {
                Entity.CreatedOn = value;
            }
        }
		
        public DateTime? ModifiedOn
        {
            get
            {
                if (this.IncludeColumn("ModifiedOn"))
                    return Entity.ModifiedOn;
				
                return null;
            }
			
            set
            {
                Entity.ModifiedOn = value;
            }
        }
		
        public Guid? RepGUID
        {
            get
            {
                if (this.IncludeColumn("RepGUID"))
                    return Entity.RepGUID;
				
                return null;
            }
			
            set
            {
                Entity.RepGUID = value;
            }
        }
		
        public Guid? FKSysNameFormatDetail
        {
            get
            {
                // IncludeColumn takes the column name, which differs from the property name here,
                // as it also does for ID and SSMA_TimeStamp.
                if (this.IncludeColumn("FK_SysNameFormatDetail"))
                    return Entity.FKSysNameFormatDetail;
				
                return null;
            }
			
            set
            {
                Entity.FKSysNameFormatDetail = value;
            }
        }
		
        public string Delimiter
        {
            get
            {
                if (this.IncludeColumn("Delimiter"))
                    return Entity.Delimiter;
				
                return null;
            }
			
            set
            {
                Entity.Delimiter = value;
            }
        }

		/// <summary>
		/// Exposes the inherited row state as a public property so it is serialized along with the
		/// column values.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		[XmlIgnore]
		public SysNameFormatDetail Entity
		{
			// The entity field is marked NonSerialized, so after binary deserialization it is
			// null. This getter then recreates the entity, so setters and GetCollection always
			// have a target.
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SysNameFormatDetail();
				}

				return this.entity;
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set { this.theEntity = this.entity = value; }
		}

		#endregion
	}
	
	/// <summary>
	/// Its serialized content is the Collection list of row stubs. The typed collection is rebuilt
	/// from that list only on request.
	/// </summary>
	[Serializable]
	[XmlType("SysNameFormatDetailCollectionProxyStub")]
	public class SysNameFormatDetailCollectionProxyStub : esEntityCollectionProxyStub
	{
		protected SysNameFormatDetailCollectionProxyStub()
		{
			
		}
		
		/// <summary>
		/// Uses the defaults: all rows and all columns.
		/// </summary>
		public SysNameFormatDetailCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{

		}

		public SysNameFormatDetailCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

        public override Type GetEntityType()
        {
            return typeof(SysNameFormatDetail);
        }

		public SysNameFormatDetailCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adds deleted rows to the filter so they are also wrapped and sent.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				// XOR clears Unchanged when the filter has it. For example, CurrentRows plus
				// Deleted becomes Added, ModifiedCurrent and Deleted, so only changed rows remain.
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}
			
			foreach (SysNameFormatDetail entity in coll)
			{
				// Each stub shares the live entity and passes along the column choice.
				Collection.Add(new SysNameFormatDetailProxyStub(entity, dirtyColumnsOnly));
			}

			// After the loop, both toggles are reversed so the caller's collection returns to the
			// filter it had before.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}			
		}

		public SysNameFormatDetailCollection GetCollection()
		{
			// Built once and cached. Later calls return the same instance, even if Collection has
			// changed since then.
			if (this._coll == null)
			{
				this._coll = new SysNameFormatDetailCollection();
				foreach (SysNameFormatDetailProxyStub stub in this.Collection)
				{
					// Reading stub.Entity creates an empty entity for any stub that lacks one.
					this._coll.AttachEntity(stub.Entity);
				}
			}
				
			return _coll;
		}
		
		/// <summary>
		/// The cache is not serialized, so each side builds its own copy.
		/// </summary>
		[NonSerialized]
		private SysNameFormatDetailCollection _coll;

		public System.Collections.Generic.List<SysNameFormatDetailProxyStub> Collection = new System.Collections.Generic.List<SysNameFormatDetailProxyStub>();
	}	
	
}
