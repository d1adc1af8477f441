/*
 * Serializable wrappers that carry ConnectorsTombstones rows through serialization.
 * ConnectorsTombstonesCollectionProxyStub walks a live collection, deleted rows included, and
 * wraps each entity in a ConnectorsTombstonesProxyStub. Each stub exposes the entity's columns and
 * its row state as plain properties. On the receiving side, GetCollection rebuilds a
 * ConnectorsTombstonesCollection by attaching each stub's entity.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	
	[Serializable]
	[System.Xml.Serialization.XmlType("ConnectorsTombstonesProxyStub")]
	public partial class ConnectorsTombstonesProxyStub : esEntityProxyStub
	{
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[CLSCompliant(false)]
		public ConnectorsTombstones entity;

		public ConnectorsTombstonesProxyStub()
		{
			theEntity = entity = new ConnectorsTombstones();
		}

		public ConnectorsTombstonesProxyStub(ConnectorsTombstones obj)
		{
			theEntity = entity = obj;
		}

		public ConnectorsTombstonesProxyStub(ConnectorsTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		override public System.Type GetEntityType()
		{
			return typeof(ConnectorsTombstones);
		}
		
		#region Properties
		public System.Guid? Id
		{
			get
			{
				// A deleted DataRow's current values can't be read, so for a deleted row the key
				// comes from the original row version. The key is returned whatever IncludeColumn
				// says.
				if(Entity.es.IsDeleted)
				{
					return (System.Guid?) entity.GetOriginalColumnValue("ID");
				}
				else
				{
					return Entity.Id;
				}
			}
			set
			{
				Entity.Id = value;
			}
		}
		public System.Guid? DeletedPK
		{
			get
			{
				// When IncludeColumn rejects the column, this property reads as null.
				if(!this.IncludeColumn("DeletedPK")) return null;
				return Entity.DeletedPK;
			}
			set
			{
				Entity.DeletedPK = value;
			}
		}

		public System.DateTime? DeletedDate
		{
			get
			{
				if(!this.IncludeColumn("DeletedDate")) return null;
				return Entity.DeletedDate;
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
				return TheRowState;
			}

			set
			{
				TheRowState = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public ConnectorsTombstones Entity
		{
			get
			{
				// entity is not serialized, so it can be null after binary deserialization. In
				// that case a blank ConnectorsTombstones is created and also stored in theEntity.
				if (entity == null)
				{
					theEntity = entity = new ConnectorsTombstones();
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
	[System.Xml.Serialization.XmlType("ConnectorsTombstonesCollectionProxyStub")]
	public partial class ConnectorsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		[System.NonSerialized]
		private ConnectorsTombstonesCollection _coll;
		public List<ConnectorsTombstonesProxyStub> Collection = new List<ConnectorsTombstonesProxyStub>();

		protected ConnectorsTombstonesCollectionProxyStub() { }

		public ConnectorsTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{

		}

		public ConnectorsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{ }

		override public System.Type GetEntityType()
		{
			return typeof(ConnectorsTombstones);
		}

		public ConnectorsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted is added to the filter so deleted rows are wrapped too. The XOR after the
			// loop toggles that flag again.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// With dirtyRowsOnly, the XOR toggles Unchanged. If that flag was set, only added,
				// modified and deleted rows are enumerated.
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (ConnectorsTombstones entity in coll)
			{
				Collection.Add(new ConnectorsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}

		public ConnectorsTombstonesCollection GetCollection()
		{
			// Built once from Collection and then cached, so stubs added to Collection after the
			// first call are not attached.
			if (_coll == null)
			{
				_coll = new ConnectorsTombstonesCollection();

				foreach (ConnectorsTombstonesProxyStub proxyStub in Collection)
				{
					_coll.AttachEntity(proxyStub.Entity);
				}
			}

			return _coll;
		}
	}
}
