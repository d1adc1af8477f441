/*
 * Provides the query, collection and serialization-proxy types for the drawing revisions table,
 * built on the EntitySpaces base classes. esDrawingRevisionsQuery exposes each column as a typed
 * query item named from DrawingRevisionsMetadata. DrawingRevisionsCollection creates one
 * DrawingRevisionsQuery when first needed and caches it; GetDynamicQuery, Query and Load all share
 * that instance until QueryReset clears it. The proxy stubs turn an entity or a collection into
 * serializable objects: the entity stub forwards each property to its wrapped DrawingRevisions,
 * and the collection stub copies rows into stubs and later rebuilds a collection by attaching the
 * stubs' entities.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;


/// <summary>
/// Encapsulates the 'DrawingRevisions' table
/// </summary>

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    abstract public class esDrawingRevisionsQuery : esDynamicQuery
	{
		/// <summary>
		/// Returns the shared metadata object; every column item below takes its column name from
		/// the same metadata class.
		/// </summary>
		override protected IMetadata Meta
		{
			get{ return DrawingRevisionsMetadata.Meta(); }
		}
			
		public esQueryItem DwgRevGUID
		{
			// Each read builds a new esQueryItem bound to this query, pairing the column name with
			// the value type used for it (Guid here, String, DateTime or Boolean below).
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.DwgRevGUID, esSystemType.Guid); }
		} 
			
		public esQueryItem DrawingID
		{
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.DrawingID, esSystemType.Guid); }
		} 
			
		public esQueryItem RevisionName
		{
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.RevisionName, esSystemType.String); }
		} 
			
		public esQueryItem RevisionDescription
		{
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.RevisionDescription, esSystemType.String); }
		} 
			
		public esQueryItem RevisionDate
		{
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.RevisionDate, esSystemType.DateTime); }
		} 
			
		public esQueryItem Current
		{
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.Current, esSystemType.Boolean); }
		} 
			
		public esQueryItem ArchivePath
		{
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.ArchivePath, esSystemType.String); }
		} 
			
		public esQueryItem Notes
		{
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.Notes, esSystemType.String); }
		} 
			
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		} 
			
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		} 
			
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, DrawingRevisionsMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		} 
	
	}



	[Serializable]
	[XmlType("DrawingRevisionsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public partial class DrawingRevisionsCollection : esDrawingRevisionsCollection, IEnumerable<DrawingRevisions>
	{
		/// <summary>
		/// Cached query, null until GetDynamicQuery, Query or Load sets it, and null again after
		/// QueryReset.
		/// </summary>
		private DrawingRevisionsQuery query;
		/// <summary>
		/// Tombstone rows for this collection, created on first call to GetTombstonesCollection and
		/// reused after that.
		/// </summary>
		private DrawingRevisionsTombstonesCollection tombstonesCollection;

		public DrawingRevisionsCollection()
		{
		}

		/// <summary>
		/// Builds a new list holding the same entity objects in enumeration order; the entities are
		/// not copied, so changes through the list show in the collection.
		/// </summary>
		public static implicit operator List<DrawingRevisions>(DrawingRevisionsCollection coll)
		{
			List<DrawingRevisions> list = new List<DrawingRevisions>();
			
			foreach (DrawingRevisions rec in coll)
			{
				list.Add(rec);
			}
			
			return list;
		}

		override protected IMetadata Meta
		{
			get{ return DrawingRevisionsMetadata.Meta(); }
		}
		
		
		
		/// <summary>
		/// Uses the same lazy setup as Query: the query is created and passed to InitQuery once,
		/// then the cached instance is returned on every later call.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new DrawingRevisionsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// Wraps one loaded DataRow as an entity when the base class fills the collection from a
		/// query result.
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new DrawingRevisions(row);
		}

		override protected esEntity CreateEntity()
		{
			return new DrawingRevisions();
		}
		
		
		#region Query Logic
		
		[System.ComponentModel.Browsable(false)]
		public DrawingRevisionsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DrawingRevisionsQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
        /// <summary>
        /// Dropping the cached query makes the next GetDynamicQuery or Query call build and
        /// initialize a fresh one.
        /// </summary>
        public void QueryReset()
        {
			this.query = null;
        }			
		
		/// <summary>
		/// Replaces the cached query with the caller's, runs InitQuery on it, and then loads
		/// through Query, which now returns that same object because the field is no longer null.
		/// </summary>
		public bool Load(DrawingRevisionsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}		
		#endregion		


		
		/// <summary>
		/// The as cast yields null if the base creates an entity of another type.
		/// </summary>
		public DrawingRevisions AddNew()
		{
			DrawingRevisions entity = base.AddNewEntity() as DrawingRevisions;
			
			return entity;		
		}

		/// <summary>
		/// The as cast yields null if the base result is not a DrawingRevisions.
		/// </summary>
		public DrawingRevisions FindByPrimaryKey(System.Guid dwgRevGUID)
		{
			return base.FindByPrimaryKey(dwgRevGUID) as DrawingRevisions;
		}

		#region IEnumerable<DrawingRevisions> Members

		/// <summary>
		/// Walks the non-generic enumeration and casts each item with as, so an item of another
		/// type comes out as null rather than throwing.
		/// </summary>
		IEnumerator<DrawingRevisions> IEnumerable<DrawingRevisions>.GetEnumerator()
		{
			foreach (object obj in (System.Collections.IEnumerable)this)
			{
				yield return obj as DrawingRevisions;
			}
		}

		#endregion
			
	}


	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class DrawingRevisionsQuery : esDrawingRevisionsQuery
	{
		public DrawingRevisionsQuery()
		{

		}
		
		/// <summary>
		/// The alias goes into es.JoinAlias, so this query can be told apart from others that refer
		/// to the same table.
		/// </summary>
		public DrawingRevisionsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
	

	#region DrawingRevisionsProxyStub

	[Serializable]
	[XmlType(TypeName = "DrawingRevisionsProxyStub")]
	public class DrawingRevisionsProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Marked NonSerialized and XmlIgnore, so only the property values below are serialized;
		/// the constructors and the Entity setter keep the base field theEntity pointing at the
		/// same object.
		/// </summary>
		[NonSerialized]
		[System.CLSCompliant(false)]
		[XmlIgnore]
		public DrawingRevisions entity;

		/// <summary>
		/// Starts with an empty entity, so properties set during deserialization have an object to
		/// write into.
		/// </summary>
		public DrawingRevisionsProxyStub()
		{
			this.theEntity = this.entity = new DrawingRevisions();
		}

		public DrawingRevisionsProxyStub(DrawingRevisions obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// dirtyColumnsOnly is stored on the base stub, whose IncludeColumn decides which of the
		/// column getters below return a value.
		/// </summary>
		public DrawingRevisionsProxyStub(DrawingRevisions obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override System.Type GetEntityType()
		{
			return typeof(DrawingRevisions);
		}

    	public System.Guid? DwgRevGUID
    	{
    		get
    		{
    			// The key getter never checks IncludeColumn, so the key is always emitted; for an
    			// entity marked deleted it returns the original column value rather than the
    			// current one.
    			if(this.Entity.es.IsDeleted)
    				return (System.Guid?)this.Entity.GetOriginalColumnValue(DrawingRevisionsMetadata.ColumnNames.DwgRevGUID);
    		
    			return this.Entity.DwgRevGUID;
    		}
    		set
    		{
    			this.Entity.DwgRevGUID = value;
    		}
    	}

    	public System.Guid? DrawingID
    	{
    		get
    		{
    			// Each non-key getter returns null when IncludeColumn excludes its column, so
    			// excluded columns serialize as null; every setter writes straight through to the
    			// entity.
    			if(this.IncludeColumn(DrawingRevisionsMetadata.ColumnNames.DrawingID))
    				return this.Entity.DrawingID;
    			else
    				return null;
    		}
    		set
    		{
    			this.Entity.DrawingID = value;
    		}
    	}

    	public System.String RevisionName
    	{
    		get
    		{
    			if(this.IncludeColumn(DrawingRevisionsMetadata.ColumnNames.RevisionName))
    				return this.Entity.RevisionName;
    			else
    				return null;
    		}
    		set
    		{
    			this.Entity.RevisionName = value;
    		}
    	}

    	public System.String RevisionDescription
    	{
    		get
    		{
    			if(this.IncludeColumn(DrawingRevisionsMetadata.ColumnNames.RevisionDescription))
    				return this.Entity.RevisionDescription;
    			else
    				return null;
    		}
    		set
    		{
    			this.Entity.RevisionDescription = value;
    		}
    	}

    	public System.DateTime? RevisionDate
    	{
    		get
    		{
    			if(this.IncludeColumn(DrawingRevisionsMetadata.ColumnNames.RevisionDate))
    				return this.Entity.RevisionDate;
    			else
    				return null;
    		}
    		set
    		{
    			this.Entity.RevisionDate = value;
    		}
    	}

    	public System.Boolean? Current
    	{
    		get
    		{
    			if(this.IncludeColumn(DrawingRevisionsMetadata.ColumnNames.Current))
    				return this.Entity.Current;
    			else
    				return null;
    		}
    		set
    		{
    			this.Entity.Current = value;
    		}
    	}

    	public System.String ArchivePath
    	{
    		get
    		{
    			if(this.IncludeColumn(DrawingRevisionsMetadata.ColumnNames.ArchivePath))
    				return this.Entity.ArchivePath;
    			else
    				return null;
    		}
    		set
    		{
    			this.Entity.ArchivePath = value;
    		}
    	}

    	public System.String Notes
    	{
    		get
    		{
    			if(this.IncludeColumn(DrawingRevisionsMetadata.ColumnNames.Notes))
    				return this.Entity.Notes;
    			else
    				return null;
    		}
    		set
    		{
    			this.Entity.Notes = value;
    		}
    	}

    	public System.DateTime? CreatedOn
    	{
    		get
    		{
    			if(this.IncludeColumn(DrawingRevisionsMetadata.ColumnNames.CreatedOn))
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
    			if(this.IncludeColumn(DrawingRevisionsMetadata.ColumnNames.ModifiedOn))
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
    			if(this.IncludeColumn(DrawingRevisionsMetadata.ColumnNames.RepGUID))
    				return this.Entity.RepGUID;
    			else
    				return null;
    		}
    		set
    		{
    			this.Entity.RepGUID = value;
    		}
    	}
	
		/// <summary>
		/// Exposes the base row state as a public string property, so the state is serialized along
		/// with the column values.
		/// </summary>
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

		/// <summary>
		/// Creates an empty entity on first read when none was set; the setter updates theEntity
		/// too.
		/// </summary>
		[XmlIgnore]
		public DrawingRevisions Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new DrawingRevisions();
				}
				
				return this.entity;
				
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}
	}


	#endregion		
		
	#region DrawingRevisionsCollectionProxyStub

	[Serializable]
	[XmlType(TypeName = "DrawingRevisionsCollectionProxyStub")]
	public class DrawingRevisionsCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// _coll is not serialized; GetCollection rebuilds it from the public Collection list.
		/// </summary>
		[NonSerialized]
		private DrawingRevisionsCollection _coll;		
		public List<DrawingRevisionsProxyStub> Collection = new List<DrawingRevisionsProxyStub>();
	
		protected DrawingRevisionsCollectionProxyStub()
		{
			
		}
			
		public DrawingRevisionsCollectionProxyStub(esEntityCollection coll)
			:this(coll, false, false)
		{
		
		}
			
		public DrawingRevisionsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
			
		}
				
		public override Type GetEntityType()
		{
			return typeof(DrawingRevisions);
		}
				
		/// <summary>
		/// Example with a filter of CurrentRows and dirtyRowsOnly true: OR-ing in Deleted and
		/// XOR-ing out Unchanged gives Added, ModifiedCurrent and Deleted; the closing steps toggle
		/// Deleted off and put Unchanged back, leaving CurrentRows again.
		/// </summary>
		public DrawingRevisionsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Always attempt to save deleted rows
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (DrawingRevisions entity in coll)
			{
				this.Collection.Add(new DrawingRevisionsProxyStub(entity, dirtyColumnsOnly));
			}
				
			// XOR toggles the flag, so this clears the Deleted bit that was OR-ed in above.
			coll.RowStateFilter ^= DataViewRowState.Deleted; 


			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}

		/// <summary>
		/// Builds the collection only on the first call; stubs added to Collection after that are
		/// not attached.
		/// </summary>
		public DrawingRevisionsCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new DrawingRevisionsCollection();			 
				foreach (DrawingRevisionsProxyStub stub in this.Collection)
				{
					// Reading stub.Entity creates an empty entity for any stub whose entity was
					// never set.
					this._coll.AttachEntity( stub.Entity );				
				}				
			}
			return this._coll;
		}
	}

	#endregion
}
