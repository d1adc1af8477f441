using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Concrete collection of TblNamedPaths. It keeps one reusable query that Query,
	/// GetDynamicQuery and Load share.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("TblNamedPathsCollection")]
	public class TblNamedPathsCollection : esTblNamedPathsCollection, IEnumerable<TblNamedPaths>
	{
		#region Convenience Methods
		/// <summary>
		/// Copies the items into a new List. Later changes to the collection don't show up in the
		/// list.
		/// </summary>
		public static implicit operator List<TblNamedPaths>(TblNamedPathsCollection coll)
		{
			List<TblNamedPaths> list = new List<TblNamedPaths>();
			
			foreach (TblNamedPaths emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				return TblNamedPathsMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Reuses the Query field, so a query built through Query and the framework's own load are
		/// the same object.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblNamedPathsQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
				
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblNamedPaths(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblNamedPaths();
		}

		#endregion
				

		#region Query Logic
		/// <summary>
		/// Used exclusively by the Query Property 
		/// </summary>
		private TblNamedPathsQuery query = null;
		
        /// <summary>
        /// Exposes the query that this collection will use to populate itself.
        /// </summary>
        [BrowsableAttribute( false )]
		public TblNamedPathsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblNamedPathsQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
						
		/// <summary>
		/// Resets the collection so that a new query can be executed.
		/// </summary>
		public void QueryReset()
		{
			// Drops the query, so any criteria set earlier are gone and the next access starts a
			// fresh unfiltered query.
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the stored query with the caller's query and rebinds it to this collection
		/// before loading.
		/// </summary>
		public bool Load(TblNamedPathsQuery query)
		{
			this.query = query;			
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		#region AddNew
		/// <summary>
		/// Adds a new entity to the collection.
		/// </summary>
		/// <returns></returns>
		public TblNamedPaths AddNew()
		{
			TblNamedPaths entity = base.AddNewEntity() as TblNamedPaths;
			
			return entity;
		}
		#endregion		
		
		#region Find
		/// <summary>
		/// Finds an TblNamedPaths by primary key.
		/// If the TblNamedPaths is not found in the collection, queries the database.
		/// </summary>
		/// <param name="namedPathID">System.Int32 namedPathID</param>
		/// <returns>TblNamedPaths</returns>
		public TblNamedPaths FindByPrimaryKey(int namedPathID)
		{
			// Looks in the loaded items first and falls back to the database when the key isn't
			// there.
			return base.FindByPrimaryKey(namedPathID) as TblNamedPaths;
		}
		#endregion

		/// <summary>
		/// Explicit implementation so foreach over IEnumerable&lt;TblNamedPaths&gt; yields typed
		/// items. It walks the base, non-generic enumeration.
		/// </summary>
		IEnumerator<TblNamedPaths> IEnumerable<TblNamedPaths>.GetEnumerator()
		{
			foreach (TblNamedPaths obj in (System.Collections.IEnumerable)this)
			{
				yield return obj;
			}
		}
	}
}
