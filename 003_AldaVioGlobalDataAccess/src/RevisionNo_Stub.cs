using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'RevisionNo' table
	/// </summary>
	
	[Serializable]
	[XmlType("RevisionNoProxyStub")]
	public class RevisionNoProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Every constructor sets this field and the base theEntity together, so both refer to the
		/// same entity.
		/// </summary>
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public RevisionNo entity;
		
		public RevisionNoProxyStub()
		{
			this.theEntity = this.entity = new RevisionNo();
		}
		
		public RevisionNoProxyStub(RevisionNo obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public RevisionNoProxyStub(RevisionNo obj, bool dirtyColumnsOnly)
		{
    		this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override System.Type GetEntityType()
		{
			return typeof(RevisionNo);
		}
		#region RevisionNo Properties
		
		public System.Guid? DbRevGUID
		{
			get
			{
				// A deleted row has no current values, so the key is taken from the original
				// column value.
				if(this.Entity.es.IsDeleted) return (System.Guid?)Entity.GetOriginalColumnValue("DbRevGUID");
				return Entity.DbRevGUID;
			}

			set
			{
				Entity.DbRevGUID = value;
			}
		}
		
		public System.Int32? Pk
		{
			get
			{
				// A null result can mean the column was left out of the stub or that its value
				// really is null.
				if(base.IncludeColumn("PK"))
					return Entity.Pk;
				else
					return null;
			}

			set
			{
				Entity.Pk = value;
			}
		}
		
		public System.Int32? MajorRev
		{
			get
			{
				if(base.IncludeColumn("MajorRev"))
					return Entity.MajorRev;
				else
					return null;
			}

			set
			{
				Entity.MajorRev = value;
			}
		}
		
		public System.Int32? MinorRev
		{
			get
			{
				if(base.IncludeColumn("MinorRev"))
					return Entity.MinorRev;
				else
					return null;
			}

			set
			{
				Entity.MinorRev = value;
			}
		}
		
		public System.String Comments
		{
			get
			{
				if(base.IncludeColumn("Comments"))
					return Entity.Comments;
				else
					return null;
			}

			set
			{
				Entity.Comments = value;
			}
		}
		
		public System.Int32? ModifiedBy
		{
			get
			{
				if(base.IncludeColumn("ModifiedBy"))
					return Entity.ModifiedBy;
				else
					return null;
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
				if(base.IncludeColumn("ModifiedOn"))
					return Entity.ModifiedOn;
				else
					return null;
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
				if(base.IncludeColumn("CreatedOn"))
					return Entity.CreatedOn;
				else
					return null;
			}

			set
			{
				Entity.CreatedOn = value;
			}
		}
		
		[XmlIgnore]
		public RevisionNo Entity
		{
			get
			{
				// Creates an empty entity on demand, for instance when the stub was built without
				// one.
				if(this.entity == null)
					this.theEntity = this.entity = new RevisionNo();
				return this.entity;
			}
			set{ this.entity = value; }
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
		#endregion
	}
	
	[Serializable]
	[XmlType("RevisionNoCollectionProxyStub")]
	public class RevisionNoCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private RevisionNoCollection _coll;
		
		public List<RevisionNoProxyStub> Collection = new List<RevisionNoProxyStub>();
		
		protected RevisionNoCollectionProxyStub() {}
		
		public RevisionNoCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}
		
		public RevisionNoCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(RevisionNo);
		}

		public RevisionNoCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adding Deleted to the filter lets deleted rows travel with the stub. With
			// dirtyRowsOnly the XOR turns Unchanged off, which leaves only changed rows.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
			if(dirtyRowsOnly) coll.RowStateFilter    ^= System.Data.DataViewRowState.Unchanged;
			
			foreach(RevisionNo entity in coll)
    			this.Collection.Add(new RevisionNoProxyStub(entity, dirtyColumnsOnly));
		
			// Restores the filter only after the loop, so the collection's normal view is back
			// once the stubs exist.
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
			if(dirtyRowsOnly) coll.RowStateFilter    |= System.Data.DataViewRowState.Unchanged;
		}
		
		public RevisionNoCollection GetCollection()
		{
			// Built once and cached; stubs added to Collection later are not attached to the
			// returned collection.
			if(this._coll == null)
			{
    			this._coll = new RevisionNoCollection();
    			
    			foreach(RevisionNoProxyStub stub in this.Collection)
    				this._coll.AttachEntity( stub.Entity );
    				
  			}
  			
  			return this._coll;
		}			
	}
}
