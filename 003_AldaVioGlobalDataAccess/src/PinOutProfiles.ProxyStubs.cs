/*
 * Wraps a PinOutProfiles entity, and a collection of them, in stub objects marked for binary and
 * XML serialization. Each public column property forwards to the wrapped entity. Getters return
 * null for columns that IncludeColumn rejects. The two GUID properties read the original value
 * when the entity is deleted. The collection stub walks an esEntityCollection under a temporarily
 * widened RowStateFilter, makes one entity stub per row, then restores the filter. GetCollection
 * goes the other way: it attaches each stub's entity to a new PinOutProfilesCollection and caches
 * that collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType("PinOutProfilesProxyStub")]
	public class PinOutProfilesProxyStub : esEntityProxyStub
	{
		#pragma warning disable 1591

		/// <summary>
		/// Excluded from both binary and XML serialization, so only the public column properties
		/// and esRowState carry data. The constructors assign this field and the inherited
		/// theEntity together so both refer to the same object.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[CLSCompliant(false)]
		public PinOutProfiles entity;
		
		/// <summary>
		/// Starts with a fresh empty entity, which the property setters then fill when a stub is
		/// rebuilt from serialized data.
		/// </summary>
		public PinOutProfilesProxyStub()
		{ 
 			this.theEntity = this.entity = new PinOutProfiles();
 		}
		
		public PinOutProfilesProxyStub(PinOutProfiles obj)
		{ 
 			this.theEntity = this.entity = obj;
    	}
		
		/// <summary>
		/// The flag goes into an inherited field, so the column filtering applied by the property
		/// getters can depend on it.
		/// </summary>
		public PinOutProfilesProxyStub(PinOutProfiles obj, bool dirtyColumnsOnly)
		{ 
 			this.theEntity = this.entity = obj; 
 			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(PinOutProfiles);
		}

		#region Entity

		public System.Nullable<System.Guid> PinoutGUID
		{
			get
			{ 
 				// For a deleted entity the getter returns the value the column was loaded with,
 				// looked up by column name, so the stub still carries the key of the row being
 				// removed. Unlike most other column getters, this one makes no IncludeColumn
 				// check, so the key is returned whatever the column filter.
 				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>) this.Entity.GetOriginalColumnValue(PinOutProfilesMetadata.ColumnNames.PinoutGUID);
 				else
					return Entity.PinoutGUID;
  			}

			set
			{
 				this.Entity.PinoutGUID = value;
			}
		}

		public System.Nullable<System.Int32> PtoPKey
		{
			get
			{
                // When IncludeColumn rejects the name, the getter returns null. A caller then
                // cannot tell an excluded column from one whose stored value really is null.
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.PtoPKey))
 					return Entity.PtoPKey;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.PtoPKey = value;
			}
		}

		public System.String PinoutProfileName
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.PinoutProfileName))
 					return Entity.PinoutProfileName;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.PinoutProfileName = value;
			}
		}

		public System.String Conn1
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Conn1))
 					return Entity.Conn1;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Conn1 = value;
			}
		}

		public System.String Pin1
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Pin1))
 					return Entity.Pin1;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Pin1 = value;
			}
		}

		public System.String Function1
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Function1))
 					return Entity.Function1;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Function1 = value;
			}
		}

		public System.String Conn2
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Conn2))
 					return Entity.Conn2;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Conn2 = value;
			}
		}

		public System.String Pin2
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Pin2))
 					return Entity.Pin2;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Pin2 = value;
			}
		}

		public System.String Function2
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Function2))
 					return Entity.Function2;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Function2 = value;
			}
		}

		public System.String CableManu
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.CableManu))
 					return Entity.CableManu;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.CableManu = value;
			}
		}

		public System.String CablePN
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.CablePN))
 					return Entity.CablePN;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.CablePN = value;
			}
		}

		public System.String Conductor
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Conductor))
 					return Entity.Conductor;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Conductor = value;
			}
		}

		public System.String ColorCode
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.ColorCode))
 					return Entity.ColorCode;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.ColorCode = value;
			}
		}

		public System.String PairNumber
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.PairNumber))
 					return Entity.PairNumber;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.PairNumber = value;
			}
		}

		public System.String PairColorCode
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.PairColorCode))
 					return Entity.PairColorCode;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.PairColorCode = value;
			}
		}

		public System.String Notes
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Notes))
 					return Entity.Notes;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Notes = value;
			}
		}

		public System.String Gauge
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Gauge))
 					return Entity.Gauge;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Gauge = value;
			}
		}

		public System.String Conn1JumperedTo
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Conn1JumperedTo))
 					return Entity.Conn1JumperedTo;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Conn1JumperedTo = value;
			}
		}

		public System.String Conn2JumperedTo
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.Conn2JumperedTo))
 					return Entity.Conn2JumperedTo;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.Conn2JumperedTo = value;
			}
		}

		public System.String TerminationMethod1
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.TerminationMethod1))
 					return Entity.TerminationMethod1;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.TerminationMethod1 = value;
			}
		}

		public System.String TerminationMethod2
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.TerminationMethod2))
 					return Entity.TerminationMethod2;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.TerminationMethod2 = value;
			}
		}

		public System.String DetailSheet
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.DetailSheet))
 					return Entity.DetailSheet;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.DetailSheet = value;
			}
		}

		public System.Nullable<System.Int32> ModifiedBy
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.ModifiedBy))
 					return Entity.ModifiedBy;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.ModifiedBy = value;
			}
		}

		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.ModifiedOn))
 					return Entity.ModifiedOn;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.ModifiedOn = value;
			}
		}

		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.CreatedOn))
 					return Entity.CreatedOn;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.CreatedOn = value;
			}
		}

		public System.String CableConductorList
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.CableConductorList))
 					return Entity.CableConductorList;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.CableConductorList = value;
			}
		}

		public System.Nullable<System.Int32> TotalBundlesInLayer
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.TotalBundlesInLayer))
 					return Entity.TotalBundlesInLayer;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.TotalBundlesInLayer = value;
			}
		}

		/// <summary>
		/// Follows the same deleted-entity rule as PinoutGUID, with no IncludeColumn check.
		/// </summary>
		public System.Nullable<System.Guid> WireTagGuid
		{
			get
			{ 
 				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>) this.Entity.GetOriginalColumnValue(PinOutProfilesMetadata.ColumnNames.WireTagGuid);
 				else
					return Entity.WireTagGuid;
  			}

			set
			{
 				this.Entity.WireTagGuid = value;
			}
		}

		public System.String SRCPinsCfg
		{
			get
			{
                if (this.IncludeColumn(PinOutProfilesMetadata.PropertyNames.SRCPinsCfg))
 					return Entity.SRCPinsCfg;
 				else 
 					return null;
			}

			set
			{
 				this.Entity.SRCPinsCfg = value;
			}
		}

		#endregion

		#region esRowState
	
		/// <summary>
		/// Surfaces the inherited TheRowState as a public string property, so the row state is
		/// serialized with the column values.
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
		
		/// <summary>
		/// XmlIgnore keeps the serializer from walking into the entity itself. The getter creates
		/// an empty entity on first use if none is held, and sets both fields, so callers never get
		/// null.
		/// </summary>
		[XmlIgnore]
		public PinOutProfiles Entity
		{
			get 
            { 
    			if(this.entity == null)
    			{
     				this.theEntity = this.entity = new PinOutProfiles();
                }

    			return this.entity;
 			}

			set
			{	
    			this.entity = value;
			}
		}
		
		#pragma warning restore 1591
	}
	
	[Serializable]
	[System.Xml.Serialization.XmlType("PinOutProfilesCollectionProxyStub")]
	public class PinOutProfilesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#pragma warning disable 1591
		
		/// <summary>
		/// Cache for the rebuilt collection. It is built once by GetCollection and is not
		/// serialized.
		/// </summary>
		[NonSerialized]
		private PinOutProfilesCollection _coll;
		/// <summary>
		/// The serialized content: one stub per row that was visible under the constructor's
		/// widened filter.
		/// </summary>
		public List<PinOutProfilesProxyStub> Collection = new List<PinOutProfilesProxyStub>();
		
		/// <summary>
		/// Leaves Collection as an empty list, to be filled by deserialization or by a derived
		/// type.
		/// </summary>
		protected PinOutProfilesCollectionProxyStub()
		{
		}

		public PinOutProfilesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}

		public PinOutProfilesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public override Type GetEntityType()
		{
			return typeof(PinOutProfiles);
		}

		/// <summary>
		/// RowStateFilter is a DataViewRowState bit set. OR adds Deleted. When dirtyRowsOnly is
		/// set, XOR toggles Unchanged. Example: a filter of CurrentRows
		/// (Unchanged|Added|ModifiedCurrent) becomes Added|ModifiedCurrent|Deleted, so only new,
		/// changed and deleted rows are enumerated.
		/// </summary>
		public PinOutProfilesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{		
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;

			if(dirtyRowsOnly) 
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;

			// Each row visible under the adjusted filter becomes a stub that shares the same
			// entity object and carries the column flag.
			foreach(PinOutProfiles obj in coll)
            {
				this.Collection.Add(new PinOutProfilesProxyStub(obj, dirtyColumnsOnly));
            }

			// XOR clears Deleted and OR sets Unchanged. The caller's original filter comes back
			// exactly only if Deleted was off and Unchanged was on at entry.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;

			if(dirtyRowsOnly) 
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
		}

		/// <summary>
		/// Builds the collection on the first call only. Stubs added to Collection later are not
		/// attached unless _coll is null. Reading stub.Entity creates an empty entity for any stub
		/// whose entity is null.
		/// </summary>
		public PinOutProfilesCollection GetCollection()
		{
			if(this._coll == null)
			{
				_coll = new PinOutProfilesCollection();
				
				foreach (PinOutProfilesProxyStub stub in this.Collection)
				{
						this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return _coll;
	    }
		#pragma warning restore 1591
	}
}
