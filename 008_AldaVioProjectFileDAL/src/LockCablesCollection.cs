/*
 * Typed collection of LockCables entities on the EntitySpaces collection base. It supplies the
 * metadata, the entity factories and a lazily created query. On top of these it adds typed
 * enumeration, lookup by key, creation of new entities and conversion to a List.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[XmlType("LockCablesCollection")]
	[DebuggerDisplay("Count = {Count}")]	
	public class LockCablesCollection : esLockCablesCollection, IEnumerable<LockCables>
	{
		/// <summary>
		/// Shared by GetDynamicQuery, Query and Load; it is null until first needed and again after
		/// QueryReset.
		/// </summary>
		private LockCablesQuery query = null;
		
		public LockCablesCollection()
		{
		}
		
		/// <summary>
		/// Copies the entities into a new list in enumeration order; an empty collection gives an
		/// empty list.
		/// </summary>
		public static implicit operator List<LockCables>(LockCablesCollection coll)
		{
			List<LockCables> list = new List<LockCables>();
			
			foreach (LockCables rec in coll)
			{
				list.Add(rec);			
			}
			
			return list;
		}
		
		#region Housekeeping methods
		
		protected override IMetadata Meta
		{
			get
			{
				return LockCablesMetadata.Meta();
			}
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Created and initialized against this collection once; later calls reuse the same
			// query and any conditions set on it.
			if (query == null)
			{
				query = new LockCablesQuery();
				this.InitQuery(query);
			}

			return query;
		}
		
		/// <summary>
		/// Called for each loaded DataRow to wrap it in a typed entity.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new LockCables(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new LockCables();
		}	

		[BrowsableAttribute( false )]
		public LockCablesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new LockCablesQuery();
					InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			// The next access to Query or GetDynamicQuery builds and initializes a fresh query.
			query = null;
		}
		
		public bool Load(LockCablesQuery query)
		{
			// Replaces any existing query with the caller's, so its conditions drive the load;
			// Query then returns it unchanged because it is no longer null.
			this.query = query;
			this.InitQuery(this.query);	
			return Query.Load();
		}
		#endregion
		
        #region IEnumerable<LockCables> Members

        IEnumerator<LockCables> IEnumerable<LockCables>.GetEnumerator()
        {
            IEnumerable items = this;
            IEnumerator iterator = items.GetEnumerator();

            while (iterator.MoveNext())
            {
                // Items that are not LockCables come out as null.
                yield return iterator.Current as LockCables;
            }
        }

        #endregion

		#region ICollectable Members
		
		public LockCables AddNew()
		{
			LockCables entity = base.AddNewEntity() as LockCables;
			
			return entity;
		}

		public LockCables FindByPrimaryKey(int lockID)
		{
			// Returns null when the base lookup yields nothing of type LockCables.
			return base.FindByPrimaryKey(lockID) as LockCables;
		}
		#endregion
    }
    
    
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class LockCablesQuery : esLockCablesQuery
	{
		public LockCablesQuery()
		{
		}
		
		public LockCablesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
