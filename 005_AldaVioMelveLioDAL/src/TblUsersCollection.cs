using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Typed collection of TblUsers rows; the base class drives loading, and this class supplies
	/// the metadata, the query and the entity factory.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblUsersCollection")]
	public class TblUsersCollection : esTblUsersCollection, IEnumerable<TblUsers>
	{
		/// <summary>
		/// Copies the entities into a new list, so adding to or removing from the list leaves the
		/// collection unchanged, while the entities themselves are shared.
		/// </summary>
		public static implicit operator List<TblUsers>(TblUsersCollection coll)
		{
			List<TblUsers> list = new List<TblUsers>();
			
			foreach (TblUsers emp in coll)
				list.Add(emp);
				
			return list;
		}

		#region IEnumerable<TblUsers> Members

		/// <summary>
		/// Gives foreach and LINQ a TblUsers-typed enumerator over the base collection, so callers
		/// need no casts.
		/// </summary>
		IEnumerator<TblUsers> IEnumerable<TblUsers>.GetEnumerator()
		{
			foreach (TblUsers obj in (System.Collections.IEnumerable)this)
			{
				yield return obj;
			}
		}

		#endregion

		protected override IMetadata Meta { get { return TblUsersMetadata.Meta(); } }
		/// <summary>
		/// Creates the query lazily and wires it once, so repeated calls reuse the same query and
		/// its conditions.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery() 
		{ 
			if (this.query == null)
			{
				this.query = new TblUsersQuery();
				// InitQuery hooks the load callback and connection; a query that skips this would
				// not fill this collection.
				this.InitQuery(query);
			}

			return this.query; 
		}

		protected override esEntity CreateEntityForCollection(DataRow row) 
		{
		  return new TblUsers(row);
		}

		protected override esEntity CreateEntity() 
		{
		  return new TblUsers();
		}

		/// <summary>
		/// Provides access to the query that was last used to populate this collection.
		/// </summary>
		[BrowsableAttribute(false)]		
		public TblUsersQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblUsersQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Resets the collection so that the next load will pull all rows.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Populates the collection given the specified query.
		/// </summary>
		/// <param name="query">The TblUsersQuery</param>
		public bool Load(TblUsersQuery query)
		{
			// The caller's query replaces any earlier one, and conditions set on the old query are
			// dropped.
			this.query = query;
			// Wiring must happen before Load, or the results would not reach this collection.
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Adds a new entity to the collection.  Entity may be already
		/// attached to a different collection.
		/// </summary>
		/// <returns>TblUsers</returns>
		public TblUsers AddNew()
		{
			return this.AddNewEntity() as TblUsers;
		}
		
        /// <summary>
        /// Finds a single entity in the collection. This function will scan the current 
        /// collection and look for a match. The entity also has to be attached to 
        /// the current collection i.e. the result of an action similar to myEntity.Parent.CreateCollection().
        /// </summary>
        /// <returns>TblUsers</returns>
		public TblUsers FindByPrimaryKey()
		{
			// Passes an empty key array because the users metadata marks no column as primary key.
			return base.FindByPrimaryKey(new object[0]) as TblUsers;
		}

		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load; null means the next access builds a fresh
		/// query.
		/// </summary>
		private TblUsersQuery query;
	}
}
