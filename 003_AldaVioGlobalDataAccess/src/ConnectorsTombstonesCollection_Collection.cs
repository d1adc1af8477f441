/*
 * Typed collection of ConnectorsTombstones rows built on esConnectorsTombstonesCollection. It
 * builds each row as a ConnectorsTombstones entity, casts base lookups to that type, and owns one
 * lazily created ConnectorsTombstonesQuery. GetDynamicQuery, Query and Load all read or replace
 * that same query field, and InitQuery wires whichever query is stored so its results fill this
 * collection. QueryReset drops the stored query, so the next access starts a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Diagnostics;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ConnectorsTombstonesCollection")]
	public partial class ConnectorsTombstonesCollection : esConnectorsTombstonesCollection
	#region IEnumerable<ConnectorsTombstones> Members
		, IEnumerable<ConnectorsTombstones>
	#endregion

	{
		public ConnectorsTombstonesCollection()
		{			
		}
		
		#region Static Quick Access Methods
		#endregion

		/// <summary>
		/// Copies the entity references into a new list on every conversion, so the list does not
		/// follow later changes to the collection. A null collection throws NullReferenceException
		/// in the foreach.
		/// </summary>
		public static implicit operator List<ConnectorsTombstones>(ConnectorsTombstonesCollection coll)
		{
			List<ConnectorsTombstones> list = new List<ConnectorsTombstones>();
			
			foreach (ConnectorsTombstones emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		
		#region Query Logic
		private ConnectorsTombstonesQuery query;

		override protected IMetadata Meta
		{
			get
			{
				return ConnectorsTombstonesMetadata.Meta();
			}
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			// Creates and wires the shared query only once. Later calls return the same object, so
			// conditions added to it earlier stay on it until QueryReset.
			if (this.query == null)
			{
				this.query = new ConnectorsTombstonesQuery();
				this.InitQuery(query);
			}

			return query;
		}
		#endregion

		#region Dynamic Query Object Properties
		[BrowsableAttribute( false )]
		public ConnectorsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ConnectorsTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(ConnectorsTombstonesQuery query)
		{
			// The given query replaces the stored one before it is wired, so Query below returns
			// this same query. Passing null fails inside InitQuery when it sets OnLoadDelegate.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new ConnectorsTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new ConnectorsTombstones();
		}
		
		public ConnectorsTombstones AddNew()
		{
			ConnectorsTombstones entity = base.AddNewEntity() as ConnectorsTombstones;
			return entity;
		}

		#region Collection Properties
		#endregion
		
		#region Find Methods
		#region FindByPrimaryKey
		
		/// <summary>
		/// Finds a ConnectorsTombstones by its primary key.
		/// </summary>
		/// <param name="id"></param>
		/// <returns>ConnectorsTombstones</returns>
		public ConnectorsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as ConnectorsTombstones;
		}
		#endregion
				

		#endregion
		
		#region IEnumerable<ConnectorsTombstones> Members

		System.Collections.Generic.IEnumerator<ConnectorsTombstones> System.Collections.Generic.IEnumerable<ConnectorsTombstones>.GetEnumerator()
		{
		    System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;
		    foreach (object entity in enumer)
		        yield return entity as ConnectorsTombstones;
		}

		#endregion
	}
}
