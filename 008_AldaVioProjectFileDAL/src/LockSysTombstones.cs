using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Security.Permissions;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Entity for one row of the LockSysTombstones table, which records the key and time of a
	/// deleted row. Generated column accessors live in the esLockSysTombstones base.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("LockSysTombstones ({Id})")]
	public class LockSysTombstones : esLockSysTombstones
	{		
		/// <summary>
		/// Shared by GetDynamicQuery and Query, so both hand out the same query object until
		/// QueryReset clears it.
		/// </summary>
		private LockSysTombstonesQuery query;
		
		/// <summary>
		/// Returns an empty list because this entity has no child or parent collections to expose.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
				List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}
		
		/// <summary>
		/// The three key hooks are empty because no related entities need key values copied before
		/// or after a save.
		/// </summary>
		protected override void ApplyPreSaveKeys() { }
		protected override void ApplyPostSaveKeys() { }
		protected override void ApplyPostOneSaveKeys() { }
		#region Housekeeping methods
	
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		public LockSysTombstones()
		{
		}
			
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		/// <param name="row">.</param>
		public LockSysTombstones(DataRow row) : base(row) 
		{
		}
		
		/// <summary>
		/// Gets the IMetadata object which is associated with the type
		/// of this instance (typed LockSysTombstones).
		/// </summary>
		protected override IMetadata Meta
		{
			get 
			{
				return LockSysTombstonesMetadata.Meta();
			}
		}
		
		#endregion
				
		#region Query Logic
		/// <summary>
		/// Used internally by esEntity's DynamicQuery mechanism.
		/// </summary>
		protected override esLockSysTombstonesQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new LockSysTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion
		
		/// <summary>
		/// Hidden from designers and property grids so that binding does not create a query object
		/// as a side effect.
		/// </summary>
		[Browsable(false)]
		public LockSysTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new LockSysTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		#region QueryReset Method
		/// <summary>
		/// Drops the cached query so the next access builds a fresh one with no leftover Where
		/// clauses from an earlier load.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		#endregion
						
		#region Dynamic Query Methods
		/// <summary>
		/// The caller's query replaces any cached one. InitQuery must run first so the results load
		/// into this entity and use its connection.
		/// </summary>
		public bool Load(LockSysTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			// Query now returns the query just assigned, so this call loads that query, not a new
			// one.
			return Query.Load();
		}
		#endregion
	}
	

	/// <summary>
	/// Typed query base that maps each property to its column name and type.
	/// </summary>
	[Serializable]
	abstract public class esLockSysTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return LockSysTombstonesMetadata.Meta();
			}
		}
	
		#region QueryItem Properties
		
		/// <summary>
		/// A new query item is created on every access. Column "ID" is typed as Guid for parameter
		/// building.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		} 
		
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		} 
		
		#endregion
	
	}
	

	/// <summary>
	/// Typed collection of LockSysTombstones rows, also enumerable as the typed entity.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("LockSysTombstonesCollection")]
	public class LockSysTombstonesCollection : esLockSysTombstonesCollection, IEnumerable<LockSysTombstones>
	{
		/// <summary>
		/// Cached separately from the entity's query, because collection loads fill many rows.
		/// </summary>
		private LockSysTombstonesQuery query;
	
		public LockSysTombstonesCollection()
		{

		}
		
		/// <summary>
		/// Copies the entities into a new list. Later changes to the list do not add or remove rows
		/// in the collection.
		/// </summary>
		public static implicit operator List<LockSysTombstones>(LockSysTombstonesCollection coll)
		{
			List<LockSysTombstones> list = new List<LockSysTombstones>();
			
			foreach (LockSysTombstones emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
	
		/// <summary>
		/// Gets the IMetadata object which is associated with the type
		/// of this instance (typed LockSysTombstones).
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return LockSysTombstonesMetadata.Meta();
			}
		}


		#region Query Logic

		/// <summary>
		/// Lazy creation ties the query's load callback to this collection.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new LockSysTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		#endregion

		#region Housekeeping methods

		/// <summary>
		/// Used when rows are loaded from a DataTable, so each entity wraps an existing row.
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new LockSysTombstones(row);
		}

		override protected esEntity CreateEntity()
		{
			return new LockSysTombstones();
		}

		#endregion	
		
		[Browsable(false)]
		public LockSysTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new LockSysTombstonesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		#region QueryReset Method
		public void QueryReset()
		{
			this.query = null;
		}
		#endregion
				
		#region Dynamic Query Methods
		/// <summary>
		/// The passed query becomes the cached one, and InitQuery points its results at this
		/// collection.
		/// </summary>
		public bool Load(LockSysTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion
			
		#region Iterator Pattern

		
		#region IEnumerable<LockSysTombstones> Members

		/// <summary>
		/// Wraps the untyped enumerator. An item that is not a LockSysTombstones would come out as
		/// null rather than throw.
		/// </summary>
		IEnumerator<LockSysTombstones> IEnumerable<LockSysTombstones>.GetEnumerator()
		{
			IEnumerable items = this;
			IEnumerator iterator = items.GetEnumerator();
			while (iterator.MoveNext())
				yield return iterator.Current as LockSysTombstones;
		}

		#endregion
		
		#endregion
		
		/// <summary>
		/// Calls AddNew() on the collection returning a new LockSysTombstones instance.
		/// </summary>
		public LockSysTombstones AddNew()
		{
			// The base creates the row through CreateEntity, so the cast succeeds for entities
			// made here.
			LockSysTombstones obj = this.AddNewEntity() as LockSysTombstones;
			
			return obj;
		}
		
		/// <summary>
		/// Finds the LockSysTombstones object specified by the primary key(s) in the internal collection.
		/// This method does NOT try to fetch the data from the database.
		/// </summary>
		public LockSysTombstones FindByPrimaryKey(Guid id)
		{
			// Searches only rows already in memory, by the Guid key. The result is null when there
			// is no match.
			return base.FindByPrimaryKey(id) as LockSysTombstones;
		}
		
				
	}
}
