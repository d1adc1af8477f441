/*
 * Wraps ManufacturersTombstones entities and collections in plain objects that serializers can
 * carry, and rebuilds them on the receiving side. The entity stub reads and writes every value
 * through its wrapped entity. For a deleted row it reports the original ID, and it reports null
 * for any column that IncludeColumn leaves out. The collection stub widens the source collection's
 * row filter so deleted rows are wrapped too, then reverses that change. GetCollection attaches
 * each stub's entity to a new collection once and caches the result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType(TypeName = "ManufacturersTombstonesProxyStub")]
	public class ManufacturersTombstonesProxyStub : esEntityProxyStub
	{
		public ManufacturersTombstonesProxyStub()
		{
			// Assigns both the base field and this class's field, so the base class and this stub
			// refer to the same new entity.
			theEntity = this.entity = new ManufacturersTombstones();
		}

		public ManufacturersTombstonesProxyStub(ManufacturersTombstones obj)
		{
			theEntity = this.entity = obj;
		}

		public ManufacturersTombstonesProxyStub(ManufacturersTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(ManufacturersTombstones);
		}

		public System.Nullable<System.Guid> Id
		{
			get
			{
				// For a deleted row the key is read from its original column value, so the stub
				// still carries which row was deleted.
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id;
			}
			set { this.Entity.Id = value; }
		}

		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// Reads as null when the base IncludeColumn check rejects the column, for example
				// for an unchanged column on a stub built with dirtyColumnsOnly.
				if (this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return null;
			}
			set { this.Entity.DeletedPK = value; }
		}

		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return null;
			}
			set { this.Entity.DeletedDate = value; }
		}

		/// <summary>
		/// Exposes the base row-state text as a public read/write property, so XML serialization
		/// includes it with the column values.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}

		[XmlIgnore]
		public ManufacturersTombstones Entity
		{
			get
			{
				// The entity field is neither XML- nor binary-serialized, so a deserialized stub
				// starts without one and creates an empty entity on first access.
				if (this.entity == null)
				{
					theEntity = this.entity = new ManufacturersTombstones();
				}
				return this.entity;
			}
			set { this.entity = value; }
		}

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public ManufacturersTombstones entity;
	}

	[Serializable]
	[XmlType(TypeName = "ManufacturersTombstonesCollectionProxyStub")]
	public class ManufacturersTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		protected ManufacturersTombstonesCollectionProxyStub()
		{
		}

		/// <summary>
		/// Wraps every row, with no row or column filtering.
		/// </summary>
		public ManufacturersTombstonesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		public ManufacturersTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(ManufacturersTombstones);
		}

		public ManufacturersTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adding Deleted to the filter makes deleted rows enumerable so they are wrapped too.
			// With dirtyRowsOnly, the XOR toggles Unchanged, so a filter that included unchanged
			// rows now skips them.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}

			foreach (ManufacturersTombstones entity in (System.Collections.IEnumerable)coll)
			{
				Collection.Add(new ManufacturersTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			// Reverses the two filter changes above after the stubs are built.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// The collection is built only on the first call. Later calls return the cached instance,
		/// so stubs added to Collection afterward do not appear in it.
		/// </summary>
		public ManufacturersTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new ManufacturersTombstonesCollection();

				foreach (ManufacturersTombstonesProxyStub proxy in this.Collection)
				{
					this._coll.AttachEntity(proxy.Entity);
				}
			}

			return this._coll;
		}

		/// <summary>
		/// Not serialized, so a deserialized stub rebuilds this collection from Collection on the
		/// first GetCollection call.
		/// </summary>
		[NonSerialized]
		private ManufacturersTombstonesCollection _coll;

		/// <summary>
		/// Public field, so serializers write out and read back the list of entity stubs.
		/// </summary>
		public List<ManufacturersTombstonesProxyStub> Collection = new List<ManufacturersTombstonesProxyStub>();
	}
}
