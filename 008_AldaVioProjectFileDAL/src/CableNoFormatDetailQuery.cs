/*
 * Provides the query type for CableNoFormatDetail and two serialisable stubs that carry entities
 * and collections. The entity stub wraps one CableNoFormatDetail and exposes its columns,
 * returning a value only when IncludeColumn accepts the column name. The key and timestamp are
 * exceptions: they are always returned, and for deleted rows they are read from the original
 * values. The collection stub widens the source collection's row-state filter to take in deleted
 * rows, wraps each row in an entity stub, then toggles the filter back. GetCollection rebuilds a
 * CableNoFormatDetailCollection from the stubs on its first call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CableNoFormatDetailQuery : esCableNoFormatDetailQuery
	{
		public CableNoFormatDetailQuery()
		{

		}
		
		/// <summary>
		/// Stores the alias in es.JoinAlias for use when this query takes part in a join.
		/// </summary>
		public CableNoFormatDetailQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		

		
	}

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="CableNoFormatDetailProxyStub")]
	public class CableNoFormatDetailProxyStub : esEntityProxyStub
	{
		public CableNoFormatDetailProxyStub()
		{
			// The base field theEntity and the typed entity field point at the same object, so
			// base and typed access agree.
			theEntity = this.entity = new CableNoFormatDetail();
		}

		public CableNoFormatDetailProxyStub(CableNoFormatDetail obj)
		{
			theEntity = this.entity = obj;
		}

		public CableNoFormatDetailProxyStub(CableNoFormatDetail obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		override public Type GetEntityType()
		{
			return typeof(CableNoFormatDetail);
		}

		#region Properties

		public System.Nullable<System.Guid> FormatDetailGUID
		{
			get
			{
				// The key is always returned; for a deleted row it comes from the original values.
				if( Entity.es.IsDeleted )
					return ((Guid?)Entity.GetOriginalColumnValue("FormatDetailGUID"));
				else
					return Entity.FormatDetailGUID;
			}
			set { Entity.FormatDetailGUID = value; }
		}

		public System.Nullable<System.Int32> Id
		{
			get
			{
				// IncludeColumn takes the database column name, here ID, which differs from the
				// property name. An excluded column reads as null.
				if (IncludeColumn("ID"))
					return Entity.Id;
				else
					return default(System.Nullable<System.Int32>);
			}
			set { Entity.Id = value; }
		}

		public System.String CableFormat
		{
			get
			{
				if (IncludeColumn("CableFormat"))
					return Entity.CableFormat;
				else
					return null;
			}
			set { Entity.CableFormat = value; }
		}

		public System.String Field
		{
			get
			{
				if (IncludeColumn("Field"))
					return Entity.Field;
				else
					return null;
			}
			set { Entity.Field = value; }
		}

		public System.Nullable<System.Boolean> Sequential
		{
			get
			{
				if (IncludeColumn("Sequential"))
					return Entity.Sequential;
				else
					return default(System.Nullable<System.Boolean>);
			}
			set { Entity.Sequential = value; }
		}

		public System.String SeqOn
		{
			get
			{
				if (IncludeColumn("SeqOn"))
					return Entity.SeqOn;
				else
					return null;
			}
			set { Entity.SeqOn = value; }
		}

		public System.String Format
		{
			get
			{
				if (IncludeColumn("Format"))
					return Entity.Format;
				else
					return null;
			}
			set { Entity.Format = value; }
		}

		public System.Nullable<System.Boolean> AllowNull
		{
			get
			{
				if (IncludeColumn("AllowNull"))
					return Entity.AllowNull;
				else
					return default(System.Nullable<System.Boolean>);
			}
			set { Entity.AllowNull = value; }
		}

		public System.Nullable<System.Boolean> UserEdit
		{
			get
			{
				if (IncludeColumn("UserEdit"))
					return Entity.UserEdit;
				else
					return default(System.Nullable<System.Boolean>);
			}
			set { Entity.UserEdit = value; }
		}

		public System.Nullable<System.Boolean> AlwaysDisplay
		{
			get
			{
				if (IncludeColumn("AlwaysDisplay"))
					return Entity.AlwaysDisplay;
				else
					return default(System.Nullable<System.Boolean>);
			}
			set { Entity.AlwaysDisplay = value; }
		}

		public System.Nullable<System.Int32> Order
		{
			get
			{
				if (IncludeColumn("Order"))
					return Entity.Order;
				else
					return default(System.Nullable<System.Int32>);
			}
			set { Entity.Order = value; }
		}

		public System.Byte[] SSMATimeStamp
		{
			get
			{
				// Like the key, the timestamp is always returned and is read from the original
				// values when the row is deleted.
				if( Entity.es.IsDeleted )
					return ((byte[])Entity.GetOriginalColumnValue("SSMA_TimeStamp"));
				else
					return Entity.SSMATimeStamp;
			}
			set { Entity.SSMATimeStamp = value; }
		}

		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if (IncludeColumn("CreatedOn"))
					return Entity.CreatedOn;
				else
					return default(System.Nullable<System.DateTime>);
			}
			set { Entity.CreatedOn = value; }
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
			set { Entity.ModifiedOn = value; }
		}

		public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				if (IncludeColumn("RepGUID"))
					return Entity.RepGUID;
				else
					return default(System.Nullable<System.Guid>);
			}
			set { Entity.RepGUID = value; }
		}

		public System.Nullable<System.Guid> FKCableFormatMaster
		{
			get
			{
				// Checked under FK_CableFormatMaster, the column name, not the property name.
				if (IncludeColumn("FK_CableFormatMaster"))
					return Entity.FKCableFormatMaster;
				else
					return default(System.Nullable<System.Guid>);
			}
			set { Entity.FKCableFormatMaster = value; }
		}

		/// <summary>
		/// Exposes the base row state so it travels with the serialised stub.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}

		#endregion
		
		#region Entity

		/// <summary>
		/// Excluded from both XML and binary serialisation. After deserialisation, Entity creates a
		/// new blank entity on first access.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		[NonSerialized]
		public CableNoFormatDetail entity;
				
		[System.Xml.Serialization.XmlIgnore]
		public CableNoFormatDetail Entity
		{
			get 
			{
				if (this.entity == null)
					theEntity = this.entity = new CableNoFormatDetail();
					
				return entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		#endregion

	}

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="CableNoFormatDetailCollectionProxyStub")]
	public class CableNoFormatDetailCollectionProxyStub : esEntityCollectionProxyStub
	{
		protected CableNoFormatDetailCollectionProxyStub() {}

		public CableNoFormatDetailCollectionProxyStub(esEntityCollection coll) : this(coll, false, false) {}
		
		public CableNoFormatDetailCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) {}

		override public Type GetEntityType()
		{
			return typeof(CableNoFormatDetail);
		}

		public CableNoFormatDetailCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Example: a filter of Added, Modified and Unchanged gains Deleted here. With
			// dirtyRowsOnly the XOR then drops Unchanged, leaving Added, Modified and Deleted for
			// the loop.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (CableNoFormatDetail obj in coll)
			{
				Collection.Add(new CableNoFormatDetailProxyStub(obj, dirtyColumnsOnly));
			}
			// XOR toggles Deleted off again, and the step below turns Unchanged back on.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		public List<CableNoFormatDetailProxyStub> Collection = new List<CableNoFormatDetailProxyStub>();

		#region Entity

		[NonSerialized]
		private CableNoFormatDetailCollection _coll;
				
		public CableNoFormatDetailCollection GetCollection()
		{
			// Built once from the stubs and cached, so stubs added to Collection afterwards are
			// not attached to the returned collection.
			if (_coll == null)
			{
				_coll = new CableNoFormatDetailCollection();
				foreach (CableNoFormatDetailProxyStub stub in Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}
			
			return _coll;
		}

		#endregion
	}

}
