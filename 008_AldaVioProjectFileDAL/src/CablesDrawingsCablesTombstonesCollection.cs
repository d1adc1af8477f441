/*
 * Typed collection of tombstone entities that loads many rows through one cached query. Load
 * stores the caller's query, wires it to this collection's load callback and connection through
 * InitQuery, then runs it, so the results land in this collection and not in the query. The single
 * entity starts a new query on each GetDynamicQuery call. Here the query is created once and
 * reused until QueryReset clears it, so conditions added through Query build up across calls.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Collections;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Diagnostics;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	using AldaVio.ProjectFile;

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("CablesDrawingsCablesTombstonesCollection")]
	public class CablesDrawingsCablesTombstonesCollection : esCablesDrawingsCablesTombstonesCollection, IEnumerable<CablesDrawingsCablesTombstones>
	{
		public CablesDrawingsCablesTombstonesCollection()
		{
		}
		
		/// <summary>
		/// Copies each entity into a new List, so adding to or removing from the list leaves the
		/// collection as it was. A null collection throws NullReferenceException in the foreach.
		/// </summary>
		public static implicit operator List<CablesDrawingsCablesTombstones>(CablesDrawingsCablesTombstonesCollection coll)
		{
			List<CablesDrawingsCablesTombstones> list = new List<CablesDrawingsCablesTombstones>();
			
			foreach (CablesDrawingsCablesTombstones emp in coll)
			{
				list.Add(emp);
			}

			return list;
		}
		
		#region Query Logic		
		protected override IMetadata Meta
		{
			get
			{
				return CablesDrawingsCablesTombstonesMetadata.Meta();
			}
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CablesDrawingsCablesTombstonesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion

		#region IEnumerable<CablesDrawingsCablesTombstones> Members

		/// <summary>
		/// Walks the non-generic enumeration and casts with as, so an item that isn't a
		/// CablesDrawingsCablesTombstones comes out as null instead of throwing.
		/// </summary>
		IEnumerator<CablesDrawingsCablesTombstones> IEnumerable<CablesDrawingsCablesTombstones>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;

			foreach (object entity in enumer)
				yield return entity as CablesDrawingsCablesTombstones;
		}

		#endregion

		/// <summary>
		/// Wraps an existing DataRow in a typed entity; CreateEntity below makes one that has no
		/// row yet.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new CablesDrawingsCablesTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new CablesDrawingsCablesTombstones();
		}

		#region Query Logic
		[BrowsableAttribute( false )]
		public CablesDrawingsCablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesDrawingsCablesTombstonesQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// The query must not be null, because InitQuery sets its load delegate straight away.
		/// After the assignment, Query returns that same object, so Load runs the caller's
		/// conditions.
		/// </summary>
		public bool Load(CablesDrawingsCablesTombstonesQuery query)
		{
			this.query = query;
			
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}

		/// <summary>
		/// The as cast yields null if the base hands back any other entity type.
		/// </summary>
		public CablesDrawingsCablesTombstones AddNew()
		{
			CablesDrawingsCablesTombstones entity = base.AddNewEntity() as CablesDrawingsCablesTombstones;
			
			return entity;
		}

		public CablesDrawingsCablesTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as CablesDrawingsCablesTombstones;
		}

		#endregion
		
		private CablesDrawingsCablesTombstonesQuery query;
	}
}
