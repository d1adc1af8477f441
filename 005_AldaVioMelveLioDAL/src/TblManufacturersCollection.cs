/*
 * Concrete collection of manufacturer entities, with the same query handling as the single entity.
 * It holds one TblManufacturersQuery, built on first use and wired through the base InitQuery so
 * that a load fills the collection. It gives the framework factories that create TblManufacturers
 * items. The typed enumerator, the implicit List conversion, AddNew and FindByPrimaryKey each
 * narrow base results to TblManufacturers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType("TblManufacturersCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class TblManufacturersCollection : esTblManufacturersCollection, System.Collections.Generic.IEnumerable<TblManufacturers>, System.Collections.IEnumerable
	{
		public TblManufacturersCollection()
		{
		}
		
		/// <summary>
		/// Builds a new List holding the same entity references in enumeration order; an empty
		/// collection gives an empty list.
		/// </summary>
		static public implicit operator System.Collections.Generic.List<TblManufacturers>(TblManufacturersCollection coll)
		{
			System.Collections.Generic.List<TblManufacturers> list = new System.Collections.Generic.List<TblManufacturers>();
			
			foreach (TblManufacturers emp in (System.Collections.Generic.IEnumerable<TblManufacturers>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return TblManufacturersMetadata.Meta(); }
		}		
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblManufacturersQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// The framework calls this for each loaded DataRow, so every item built from data is a
		/// TblManufacturers.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblManufacturers(row);
		}

		protected override esEntity CreateEntity()
		{
			return new TblManufacturers();
		}

		[BrowsableAttribute( false )]
		public TblManufacturersQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblManufacturersQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		

		public bool Load(TblManufacturersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		/// <summary>
		/// The cast uses as, so an entity of another type from the base comes back as null.
		/// </summary>
		public TblManufacturers AddNew()
		{
			TblManufacturers entity = base.AddNewEntity() as TblManufacturers;
			return entity;
		}

		/// <summary>
		/// Searches by the string ManufacturerID key; a miss, or an entity of another type, gives
		/// null.
		/// </summary>
		public TblManufacturers FindByPrimaryKey(string manufacturerID)
		{
			return base.FindByPrimaryKey(manufacturerID) as TblManufacturers;
		}

		#region IEnumerable<TblManufacturers> Members

		/// <summary>
		/// Walks the non-generic enumerator and casts each item with as, so an item that is not a
		/// TblManufacturers comes out as null instead of throwing.
		/// </summary>
		System.Collections.Generic.IEnumerator<TblManufacturers> System.Collections.Generic.IEnumerable<TblManufacturers>.GetEnumerator()
		{
			System.Collections.IEnumerable enumerable = this;

			foreach(object e in enumerable)
			{
				yield return e as TblManufacturers;
			}
		}

		#endregion
		
		private TblManufacturersQuery query;
	}
}
