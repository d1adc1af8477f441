/*
 * Serializable wrappers that carry Manufacturers rows through serialization.
 * ManufacturersCollectionProxyStub walks a live collection, with deleted rows included and,
 * optionally, unchanged rows left out, and wraps each entity in a ManufacturersProxyStub. Each
 * stub forwards its properties to the wrapped entity and reports its row state through esRowState.
 * GetCollection rebuilds a ManufacturersCollection from the stubs once and caches it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	
	[Serializable]
	[System.Xml.Serialization.XmlType("ManufacturersProxyStub")]
	public partial class ManufacturersProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Not serialized with the stub. The column properties carry the data instead, and Entity
		/// recreates the object when this field is null.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[CLSCompliant(false)]
		public Manufacturers entity;

		public ManufacturersProxyStub()
		{
			theEntity = entity = new Manufacturers();
		}

		public ManufacturersProxyStub(Manufacturers obj)
		{
			theEntity = entity = obj;
		}

		public ManufacturersProxyStub(Manufacturers obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		override public System.Type GetEntityType()
		{
			return typeof(Manufacturers);
		}
		
		#region Properties
		public System.Guid? ManuGUID
		{
			get
			{
				// Deleted DataRows refuse reads of their current values, so a deleted manufacturer
				// reports its key from the original row version. Unlike the other columns, the key
				// ignores IncludeColumn.
				if(Entity.es.IsDeleted)
				{
					return (System.Guid?) entity.GetOriginalColumnValue("ManuGUID");
				}
				else
				{
					return Entity.ManuGUID;
				}
			}
			set
			{
				Entity.ManuGUID = value;
			}
		}
		public System.String ManufacturerID
		{
			get
			{
				// Returns null when IncludeColumn excludes the column, which looks the same as a
				// column that is itself null.
				if(!this.IncludeColumn("ManufacturerID")) return null;
				return Entity.ManufacturerID;
			}
			set
			{
				Entity.ManufacturerID = value;
			}
		}
		public System.String ManufacturerName
		{
			get
			{
				if(!this.IncludeColumn("ManufacturerName")) return null;
				return Entity.ManufacturerName;
			}
			set
			{
				Entity.ManufacturerName = value;
			}
		}
		public System.Boolean? DisplayInEquipment
		{
			get
			{
				if(!this.IncludeColumn("DisplayInEquipment")) return null;
				return Entity.DisplayInEquipment;
			}
			set
			{
				Entity.DisplayInEquipment = value;
			}
		}
		public System.Boolean? DisplayInCableTypes
		{
			get
			{
				if(!this.IncludeColumn("DisplayInCableTypes")) return null;
				return Entity.DisplayInCableTypes;
			}
			set
			{
				Entity.DisplayInCableTypes = value;
			}
		}
		public System.String ManfacturerWebSite
		{
			get
			{
				if(!this.IncludeColumn("ManfacturerWebSite")) return null;
				return Entity.ManfacturerWebSite;
			}
			set
			{
				Entity.ManfacturerWebSite = value;
			}
		}
		public System.Byte[] ManufacturerImage
		{
			get
			{
				if(!this.IncludeColumn("ManufacturerImage")) return null;
				return Entity.ManufacturerImage;
			}
			set
			{
				Entity.ManufacturerImage = value;
			}
		}
		public System.String UserAdded
		{
			get
			{
				if(!this.IncludeColumn("UserAdded")) return null;
				return Entity.UserAdded;
			}
			
			set
			{
				Entity.UserAdded = value;
			}
		}
		public System.Int32? ModifiedBy
		{
			get
			{
				if(!this.IncludeColumn("ModifiedBy")) return null;
				return Entity.ModifiedBy;
			}
			set
			{
				Entity.ModifiedBy = value;
			}
		}

		public System.DateTime? ModifiedOn
		{
			get
			{
				if(!this.IncludeColumn("ModifiedOn")) return null;
				return Entity.ModifiedOn;
			}
			
			set
			{
				Entity.ModifiedOn = value;
			}
		}

		public System.DateTime? CreatedOn
		{
			get
			{
				if(!this.IncludeColumn("CreatedOn")) return null;
				return Entity.CreatedOn;
			}
			
			set
			{
				Entity.CreatedOn = value;
			}
		}

		/// <summary>
		/// Exposes the base TheRowState as a public property, so the row state travels with the
		/// serialized stub.
		/// </summary>
		public string esRowState
		{
			get
			{
				return TheRowState;
			}

			set
			{
				TheRowState = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public Manufacturers Entity
		{
			get
			{
				// After binary deserialization the non-serialized entity field is null. A blank
				// Manufacturers is then created and also assigned to theEntity in the base class.
				if (entity == null)
				{
					theEntity = entity = new Manufacturers();
				}

				return entity;
			}

			set
			{
				entity = value;
			}
		}
		#endregion
	}

	[Serializable]
	[System.Xml.Serialization.XmlType("ManufacturersCollectionProxyStub")]
	public partial class ManufacturersCollectionProxyStub : esEntityCollectionProxyStub
	{
		[System.NonSerialized]
		private ManufacturersCollection _coll;
		public List<ManufacturersProxyStub> Collection = new List<ManufacturersProxyStub>();

		protected ManufacturersCollectionProxyStub() { }

		public ManufacturersCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{

		}

		public ManufacturersCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{ }

		override public System.Type GetEntityType()
		{
			return typeof(Manufacturers);
		}

		public ManufacturersCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Including Deleted makes the loop wrap deleted rows too. The matching XOR after the
			// loop toggles that flag again.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// With dirtyRowsOnly, the XOR toggles Unchanged. If the filter held that flag,
				// unchanged rows are skipped and only added, modified and deleted rows become
				// stubs.
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (Manufacturers entity in coll)
			{
				Collection.Add(new ManufacturersProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// Toggles Unchanged again, which restores the caller's filter when that flag had
				// been set.
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}

		public ManufacturersCollection GetCollection()
		{
			// Built once and cached in the non-serialized _coll, so later edits to Collection do
			// not reach a collection already returned.
			if (_coll == null)
			{
				_coll = new ManufacturersCollection();

				foreach (ManufacturersProxyStub proxyStub in Collection)
				{
					_coll.AttachEntity(proxyStub.Entity);
				}
			}

			return _coll;
		}
	}
}
