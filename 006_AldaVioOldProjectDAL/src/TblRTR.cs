/*
 * Provides the concrete EntitySpaces types for the RTR table: an abstract query that exposes a
 * typed item per column, a collection, a single-row entity and the concrete query class. The
 * collection and the entity each create a TblRTRQuery lazily and wire it through InitQuery.
 * Callers can build conditions on Query and call its Load, or pass a prepared query to
 * Load(TblRTRQuery). The entity also exposes its child TblXPCollection, matched on RTRID and
 * loaded on first access. ApplyPostSaveKeys copies the parent's Rtrid onto any children that are
 * newly added.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;
using System.Collections.Generic;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Each property returns a new esQueryItem bound to this query, giving the database column name
	/// and its type. The property name can differ from the column name, as Rtrid maps to RTRID and
	/// SGUID maps to s_GUID.
	/// </summary>
	[Serializable]
	abstract public class esTblRTRQuery : esDynamicQuery
	{		
		override protected IMetadata Meta
		{
			get { return TblRTRMetadata.Meta(); }
		}	

		#region QUERY 

		public esQueryItem RTRNum
		{
			get { return new esQueryItem(this, "RTRNum", esSystemType.Int32); }
		} 
		
		public esQueryItem RTRName
		{
			get { return new esQueryItem(this, "RTRName", esSystemType.String); }
		} 
		
		public esQueryItem RTRLayer
		{
			get { return new esQueryItem(this, "RTRLayer", esSystemType.String); }
		} 
		
		public esQueryItem RTRInXP
		{
			get { return new esQueryItem(this, "RTRInXP", esSystemType.Int32); }
		} 
		
		public esQueryItem RTROutXP
		{
			get { return new esQueryItem(this, "RTROutXP", esSystemType.String); }
		} 
		
		public esQueryItem Rtrid
		{
			get { return new esQueryItem(this, "RTRID", esSystemType.Int32); }
		} 
		
		public esQueryItem Signal
		{
			get { return new esQueryItem(this, "Signal", esSystemType.String); }
		} 
		
		public esQueryItem RTRLoc
		{
			get { return new esQueryItem(this, "RTRLoc", esSystemType.String); }
		} 
		
		public esQueryItem RTREl
		{
			get { return new esQueryItem(this, "RTREl", esSystemType.String); }
		} 
		
		public esQueryItem RTRInConn
		{
			get { return new esQueryItem(this, "RTRInConn", esSystemType.String); }
		} 
		
		public esQueryItem RTROutConn
		{
			get { return new esQueryItem(this, "RTROutConn", esSystemType.String); }
		} 
		
		public esQueryItem RTRAlias
		{
			get { return new esQueryItem(this, "RTRAlias", esSystemType.String); }
		} 
		
		public esQueryItem EquipmentID
		{
			get { return new esQueryItem(this, "EquipmentID", esSystemType.Int32); }
		} 
		
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		} 
		
		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		} 
		
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		} 
		
		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		}
		
		#endregion
		
	}


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("TblRTRCollection")]
	public class TblRTRCollection : esTblRTRCollection, IEnumerable<TblRTR>
	{
		/// <summary>
		/// Copies the collection into a new List by walking the typed enumerator. Adding or
		/// removing list items leaves the collection unchanged, but the list holds the same TblRTR
		/// objects, so edits to an item show in both.
		/// </summary>
		public static implicit operator List<TblRTR>(TblRTRCollection coll)
		{
			List<TblRTR> list = new List<TblRTR>();
			
			foreach (TblRTR emp in (IEnumerable<TblRTR>)coll)
				list.Add(emp);
				
			return list;
		}
  		protected override IMetadata Meta 
		{
			get{ return TblRTRMetadata.Meta();}
		}
	
		#region Protected Propertues
	
		/// <summary>
		/// Creates the query lazily, as the Query property does. Both share the query field, so the
		/// base class and callers work on one query object until QueryReset clears it.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRTRQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		#endregion
		
		#region Protected Functions

		/// <summary>
		/// Wraps each DataRow that the base collection loads in a TblRTR. CreateEntity below
		/// supplies an empty one instead.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblRTR(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new TblRTR();
		}

		#endregion

		#region Evil Strongly Typed Functions

		[BrowsableAttribute( false )]
		public TblRTRQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRTRQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// Clears the stored query, so the next Query read builds a new one with none of the
		/// earlier conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Stores the caller's query as this collection's query and runs InitQuery on it before
		/// loading. It then stays in place as Query for later calls.
		/// </summary>
		public bool Load(TblRTRQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}


		/// <summary>
		/// The as-cast gives null, not an exception, if the base returns something other than a
		/// TblRTR.
		/// </summary>
		public TblRTR AddNew()
		{
			TblRTR entity = this.AddNewEntity() as TblRTR;
			
			return entity;
		}

		public TblRTR FindByPrimaryKey(int rtrid)
		{
			return base.FindByPrimaryKey(rtrid) as TblRTR;
		}
		
		#endregion
		
		/// <summary>
		/// Each item passes through an as-cast, so an item that is not a TblRTR is yielded as null.
		/// </summary>
		IEnumerator<TblRTR> IEnumerable<TblRTR>.GetEnumerator()
		{
			foreach (object item in (IEnumerable)this)
				yield return item as TblRTR;
		}

		private TblRTRQuery query;
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblRTR ({Rtrid})")]
	public class TblRTR : esTblRTR
	{
		public TblRTR()
		{
		}

		public TblRTR(DataRow row)
			: base(row)
		{
		}

		#region TblXPCollectionByRtrid - Zero To Many
		
		/// <summary>
		/// Zero To Many
		/// </summary>
		[XmlIgnore]
		public TblXPCollection TblXPCollectionByRtrid
		{
			// On first read, creates the child collection on this entity's connection and
			// registers it with SetPostSave. It queries TblXP rows whose Rtrid matches, and
			// records RTRID in fks, only when this Rtrid is set. For an unkeyed entity the
			// collection stays empty and unloaded. Later reads return the cached collection even
			// if Rtrid has changed since.
			get
			{
				if(this._TblXPCollectionByRtrid == null)
				{
					this._TblXPCollectionByRtrid = new TblXPCollection();
					this._TblXPCollectionByRtrid.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("TblXPCollectionByRtrid", this._TblXPCollectionByRtrid);
					if(this.Rtrid != null)
					{
						this._TblXPCollectionByRtrid.Query.Where(this._TblXPCollectionByRtrid.Query.Rtrid == this.Rtrid);
						this._TblXPCollectionByRtrid.Query.Load();
						
						// Auto-hookup Foreign Keys
						this._TblXPCollectionByRtrid.fks.Add("RTRID", this.Rtrid);
					}
				}
				return this._TblXPCollectionByRtrid;
			}
			
			// Only null may be assigned, and any other value throws. Assigning null unregisters
			// the post-save entry and drops the cache, so the next read builds and loads the
			// collection again.
			set 
			{
				if(value != null) throw new Exception("'value' Must be null");
				if(this._TblXPCollectionByRtrid != null) 
				{ 
					this.RemovePostSave("TblXPCollectionByRtrid"); 
					this._TblXPCollectionByRtrid = null;
					
				} 
			} 
		}
		
		private TblXPCollection _TblXPCollectionByRtrid;
		#endregion

		#region Housekeeping

		override protected IMetadata Meta 
		{
			get{ return TblRTRMetadata.Meta();}
		}
	
		/// <summary>
		/// Same lazy creation as Query below; the two share the query field.
		/// </summary>
		override protected esTblRTRQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRTRQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		/// <summary>
		/// Reports the child collection as the one hierarchical property, with an empty TblXP
		/// supplied as its item prototype.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "TblXPCollectionByRtrid", typeof(TblXPCollection), new TblXP()));
			return props;
		}		
		#endregion
		
		#region Foreign Keys

		override protected void ApplyPreSaveKeys()
		{
		}


		
		/// <summary>
		/// Copies this entity's Rtrid into each child that is still marked as added; children
		/// already saved keep their own value. Nothing happens if the child collection was never
		/// read.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{	
			if(this._TblXPCollectionByRtrid != null)
			{			
				foreach(TblXP obj in this._TblXPCollectionByRtrid)
				{
					if(obj.es.IsAdded)
					{
						obj.Rtrid = this.Rtrid;
					}
				}
			}
		}

		override protected void ApplyPostOneSaveKeys()
		{
		}
		#endregion
				
		#region Evil Strongly Typed Functions

		[BrowsableAttribute( false )]
		public TblRTRQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRTRQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// The caller's query replaces this entity's query. InitQuery routes its loaded table into
		/// OnQueryLoaded, so loading more than one row throws.
		/// </summary>
		public bool Load(TblRTRQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		private TblRTRQuery query;
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblRTRQuery : esTblRTRQuery
	{
		public TblRTRQuery()
		{
		}

		/// <summary>
		/// Stores the alias in es.JoinAlias for use when this query is joined with others.
		/// </summary>
		public TblRTRQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
