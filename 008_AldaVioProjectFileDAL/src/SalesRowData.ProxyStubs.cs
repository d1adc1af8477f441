/*
 * Wraps SalesRowData entities in serializable proxy objects, so that a row or a collection of rows
 * can be serialized and later turned back into live entities. Each SalesRowDataProxyStub forwards
 * every property to the entity it holds. Except for the key, each getter returns null for any
 * column that IncludeColumn rejects. SalesRowDataCollectionProxyStub builds one stub per row,
 * including deleted rows. GetCollection later attaches the stubs' entities to a new
 * SalesRowDataCollection.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="SalesRowDataProxyStub")]
	public class SalesRowDataProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// This field is not serialized, so after deserialization it stays null until the Entity
		/// getter creates an empty entity. Every constructor and setter assigns this field and the
		/// base field theEntity together, so both always point at the same object.
		/// </summary>
		[ NonSerialized ]
		[ CLSCompliant(false) ]
		[ XmlIgnore ]
		public SalesRowData entity;
		
		public SalesRowDataProxyStub()
		{
			this.theEntity = this.entity = new SalesRowData();
		}
		
		public SalesRowDataProxyStub(SalesRowData obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public SalesRowDataProxyStub(SalesRowData obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			// The one- and zero-argument constructors leave this base flag at its default value.
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(SalesRowData);
		}
		
		public System.Guid? SalesRowGUID
		{
			get
			{
				// The key getter skips IncludeColumn, so the key is always sent. A deleted DataRow
				// has no current version to read, so the key comes from the original column value
				// instead.
				if (this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue("SalesRowGUID");
				else
					return this.Entity.SalesRowGUID;
			}
			set
			{
				this.Entity.SalesRowGUID = value;
			}
		}
		
		public System.Guid? FKMaster
		{
			get
			{
				// The column name is passed here (FK_Master), not the property name. An excluded
				// column reads as null, so it looks the same as a stored null.
				if (this.IncludeColumn("FK_Master"))
					return this.Entity.FKMaster;
				else
					return null;
			}
			
			set
			{
				this.Entity.FKMaster = value;
			}
		}
		
		public System.String DocNo
		{
			get
			{
				if (this.IncludeColumn("DocNo"))
					return this.Entity.DocNo;
				else
					return null;
			}
			
			set
			{
				this.Entity.DocNo = value;
			}
		}
		
		public System.String LineNo
		{
			get
			{
				if (this.IncludeColumn("LineNo"))
					return this.Entity.LineNo;
				else
					return null;
			}
			
			set
			{
				this.Entity.LineNo = value;
			}
		}
		
		public System.Boolean? AldaVioExclusion
		{
			get
			{
				if (this.IncludeColumn("AldaVioExclusion"))
					return this.Entity.AldaVioExclusion;
				else
					return null;
			}
			
			set
			{
				this.Entity.AldaVioExclusion = value;
			}
		}
		
		public System.String AldaVioName
		{
			get
			{
				if (this.IncludeColumn("AldaVioName"))
					return this.Entity.AldaVioName;
				else
					return null;
			}
			
			set
			{
				this.Entity.AldaVioName = value;
			}
		}
		
		public System.String ItemNo
		{
			get
			{
				if (this.IncludeColumn("ItemNo"))
					return this.Entity.ItemNo;
				else
					return null;
			}
			
			set
			{
				this.Entity.ItemNo = value;
			}
		}
		
		public System.String PkgNo
		{
			get
			{
				if (this.IncludeColumn("PkgNo"))
					return this.Entity.PkgNo;
				else
					return null;
			}
			
			set
			{
				this.Entity.PkgNo = value;
			}
		}
		
		public System.String MfrCode
		{
			get
			{
				if (this.IncludeColumn("MfrCode"))
					return this.Entity.MfrCode;
				else
					return null;
			}
			
			set
			{
				this.Entity.MfrCode = value;
			}
		}
		
		public System.String VariantCode
		{
			get
			{
				if (this.IncludeColumn("VariantCode"))
					return this.Entity.VariantCode;
				else
					return null;
			}
			
			set
			{
				this.Entity.VariantCode = value;
			}
		}
		
		public System.String VendorItemNo
		{
			get
			{
				if (this.IncludeColumn("VendorItemNo"))
					return this.Entity.VendorItemNo;
				else
					return null;
			}
			
			set
			{
				this.Entity.VendorItemNo = value;
			}
		}
		
		public System.String ItemDescription
		{
			get
			{
				if (this.IncludeColumn("ItemDescription"))
					return this.Entity.ItemDescription;
				else
					return null;
			}
			
			set
			{
				this.Entity.ItemDescription = value;
			}
		}
		
		public System.String OrderQty
		{
			get
			{
				if (this.IncludeColumn("OrderQty"))
					return this.Entity.OrderQty;
				else
					return null;
			}
			
			set
			{
				this.Entity.OrderQty = value;
			}
		}
		
		public System.String UnitOfMeas
		{
			get
			{
				if (this.IncludeColumn("UnitOfMeas"))
					return this.Entity.UnitOfMeas;
				else
					return null;
			}
			
			set
			{
				this.Entity.UnitOfMeas = value;
			}
		}
		
		public System.String ChangeOrder
		{
			get
			{
				if (this.IncludeColumn("ChangeOrder"))
					return this.Entity.ChangeOrder;
				else
					return null;
			}
			
			set
			{
				this.Entity.ChangeOrder = value;
			}
		}
		
		public System.String ChangeOrderNo
		{
			get
			{
				if (this.IncludeColumn("ChangeOrderNo"))
					return this.Entity.ChangeOrderNo;
				else
					return null;
			}
			
			set
			{
				this.Entity.ChangeOrderNo = value;
			}
		}
		
		public System.DateTime? CreatedOn
		{
			get
			{
				if (this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
		
		public System.DateTime? ModifiedOn
		{
			get
			{
				if (this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}
		
		public System.Guid? RepGUID
		{
			get
			{
				if (this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				else
					return null;
			}
			
			set
			{
				this.Entity.RepGUID = value;
			}
		}
		
		#region Sub-Properties

		/// <summary>
		/// Exposes the base TheRowState as a serializable string property.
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
		#endregion
		
		[ XmlIgnore ]
		public SalesRowData Entity
		{
			get
			{			
				// Creates an empty entity when the field is null, as it is after deserialization.
				// The property setters go through this getter, so their values land in that new
				// entity.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SalesRowData();
				}

				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}
	}

	[Serializable]
	[XmlType(TypeName="SalesRowDataCollectionProxyStub")]
	public class SalesRowDataCollectionProxyStub : esEntityCollectionProxyStub
	{
		[ NonSerialized ]
		private SalesRowDataCollection _coll;
		
		public List<SalesRowDataProxyStub> Collection = new List<SalesRowDataProxyStub>();
		
		protected SalesRowDataCollectionProxyStub()
		{
		}
		
		public SalesRowDataCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		public SalesRowDataCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(SalesRowData);
		}
		
		public SalesRowDataCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adding Deleted lets deleted rows be enumerated and copied too. For example, a filter
			// of CurrentRows (Added | Unchanged | ModifiedCurrent) becomes those states plus
			// Deleted. With dirtyRowsOnly, the XOR below then drops Unchanged, leaving Added |
			// ModifiedCurrent | Deleted.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly) coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			
			foreach (SalesRowData entity in coll)
			{
				Collection.Add(new SalesRowDataProxyStub(entity, dirtyColumnsOnly));
			}

			// This XOR clears the Deleted flag that the OR above set. When dirtyRowsOnly is true,
			// the next line turns Unchanged back on.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if (dirtyRowsOnly) coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
		}
		
		public SalesRowDataCollection GetCollection()
		{
			// The collection is built once and cached. Stubs added to Collection after the first
			// call are not attached. The cache field is not serialized, so after deserialization
			// the collection is rebuilt from the stubs.
			if (_coll == null)
			{	
				_coll = new SalesRowDataCollection();

				foreach (SalesRowDataProxyStub stub in this.Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}
			
			return _coll;
		}
	}
}
