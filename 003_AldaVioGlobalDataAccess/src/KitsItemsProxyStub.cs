/*
 * Wraps kit item entities and collections in serializable objects for transport.
 * KitsItemsProxyStub exposes the columns through its Entity: for a deleted row it reads the
 * original key values, and it returns null for other columns that IncludeColumn rejects.
 * KitsItemsCollectionProxyStub builds one stub per row of a collection, optionally skipping
 * unchanged rows. GetCollection turns the stubs back into a KitsItemsCollection once and caches
 * the result.
 */
#region Using directives

using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;

#endregion

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType(TypeName = "KitsItemsProxyStub")]
	public class KitsItemsProxyStub : esEntityProxyStub
	{
		public KitsItemsProxyStub() : base()
		{
			this.theEntity = entity = new KitsItems();
		}

		/// <summary>
		/// Skipped by both binary and XML serialization; the stub's properties carry the values
		/// instead.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public KitsItems entity;

		public KitsItemsProxyStub(KitsItems obj) : base()
		{
			this.theEntity = this.entity = obj;
		}

		public KitsItemsProxyStub(KitsItems obj, bool dirtyColumnsOnly) : base()
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		public override Type GetEntityType()
		{
			return typeof(KitsItems);
		}

		/// <summary>
		/// The key getters skip IncludeColumn, so both key parts are always carried. For a deleted
		/// row they read the original values, because a deleted row has no current ones.
		/// </summary>
		public System.Nullable<System.Guid> PkKitGUID
		{
			get
			{ 
				if (Entity.es.IsDeleted) 
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("PkKitGUID");
				return Entity.PkKitGUID;
			}
			set
			{
				Entity.PkKitGUID = (System.Nullable<System.Guid>)value;
			}
		}
		
		public System.Nullable<System.Guid> PkEquipGUID
		{
			get
			{ 
				if (Entity.es.IsDeleted) 
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("PkEquipGUID");
				return Entity.PkEquipGUID;
			}
			set
			{
				Entity.PkEquipGUID = (System.Nullable<System.Guid>)value;
			}
		}
		
		/// <summary>
		/// Returns null when IncludeColumn rejects the column; the setter always writes through to
		/// the entity.
		/// </summary>
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if (IncludeColumn("CreatedOn"))
					return Entity.CreatedOn;
				else
					return default(System.Nullable<System.DateTime>);
			}
			set
			{
				Entity.CreatedOn = (System.Nullable<System.DateTime>)value;
			}
		}
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if (IncludeColumn("ModifiedOn"))
					return Entity.ModifiedOn;
				else
					return default(System.Nullable<System.DateTime>);
			}
			set
			{
				Entity.ModifiedOn = (System.Nullable<System.DateTime>)value;
			}
		}
		
		public System.Nullable<System.Int32> Quantity
		{
			get
			{
				if (IncludeColumn("Quantity"))
					return Entity.Quantity;
				else
					return default(System.Nullable<System.Int32>);
			}
			set
			{
				Entity.Quantity = (System.Nullable<System.Int32>)value;
			}
		}
		

		public string esRowState
		{
			get
			{ 
				return base.TheRowState;
			}
			set
			{
				base.TheRowState = value;
			}
		}

		[XmlIgnore]
		public KitsItems Entity 
		{
			// Creates an empty entity on first access when none was given, for example after
			// deserialization, and keeps theEntity pointing at that same entity.
			get
			{ 
				if (this.entity == null)
					this.theEntity = this.entity = new KitsItems();
					
				return entity; 
			} 
			set
			{
				this.entity = value;
			}
		}
	}
	[Serializable]
	[XmlType(TypeName = "KitsItemsCollectionProxyStub")]
	public class KitsItemsCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private KitsItemsCollection _coll;

		/// <summary>Populate this field to use the Object Model for transport.</summary>
		public List<KitsItemsProxyStub> Collection = new List<KitsItemsProxyStub>();

		protected KitsItemsCollectionProxyStub() : base()
		{

		}

        public KitsItemsCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
        {
        }

        public KitsItemsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
        {
        }

		public override Type GetEntityType()
		{
			return typeof(KitsItems);
		}

        public KitsItemsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            // The filter is widened so deleted rows are also turned into stubs, and with
            // dirtyRowsOnly it is narrowed to leave out unchanged rows. The two steps after the
            // loop toggle those flags back.
            coll.RowStateFilter |= DataViewRowState.Deleted;

            if (dirtyRowsOnly)
                coll.RowStateFilter ^= DataViewRowState.Unchanged;

            foreach (KitsItems entity in coll)
            {
                this.Collection.Add(new KitsItemsProxyStub(entity, dirtyColumnsOnly));
            }

            coll.RowStateFilter ^= DataViewRowState.Deleted;

            if (dirtyRowsOnly)
                coll.RowStateFilter |= DataViewRowState.Unchanged;
        }

		/// <summary>
		/// Builds the collection from the stubs once and caches it. Because _coll is not
		/// serialized, a deserialized stub builds it afresh on first call.
		/// </summary>
		public KitsItemsCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new KitsItemsCollection();

				foreach (KitsItemsProxyStub stub in this.Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}

			return _coll;
		}
	}
}
