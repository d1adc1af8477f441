/*
 * Provides a typed collection of TblOutputs entities on top of its EntitySpaces base. A single
 * lazily created TblOutputsQuery is shared by Query, GetDynamicQuery and Load. When loading, the
 * base supplies data rows, which CreateEntityForCollection wraps as TblOutputs objects. The typed
 * wrappers and the typed enumerator cast the base's untyped members back to TblOutputs.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[XmlType("TblOutputsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblOutputsCollection : esTblOutputsCollection, IEnumerable<TblOutputs> 
	{
		/// <summary>
		/// Cached query; it is null until first use or after QueryReset, and is then built and
		/// passed to InitQuery once.
		/// </summary>
		private TblOutputsQuery query;
		
		public TblOutputsCollection() { }
		
		public static implicit operator List<TblOutputs>(TblOutputsCollection coll)
		{
			List<TblOutputs> list = new List<TblOutputs>();
			// The cast selects the explicit typed enumerator below; the new list holds references
			// to the same entities rather than copies.
			foreach (TblOutputs entity in (IEnumerable<TblOutputs>)coll)
			{
				list.Add(entity);
			}
			
			return list;
		}

		protected override IMetadata Meta
		{
			get { return TblOutputsMetadata.Meta(); }
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (null == this.query)
			{
				this.query = new TblOutputsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row) 
		{
			return new TblOutputs(row);
		}

		protected override esEntity CreateEntity()
		{
			return new TblOutputs();
		}	
			
		#region QUERY LOGIC
		
		[BrowsableAttribute( false )]
		public TblOutputsQuery Query
		{
			get
			{
				if (null == this.query)
				{
					this.query = new TblOutputsQuery();
					this.InitQuery(query);
				}
	
				return this.query;
			}
		}

		public void QueryReset()
		{
			// The next access to Query or GetDynamicQuery builds a fresh query, so any conditions
			// set on the old one are dropped.
			this.query = null;
		}

		public bool Load(TblOutputsQuery query)
		{
			// The passed query replaces the cached one and is initialised before loading, so Query
			// returns it instead of building a new one.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
		
		#region ACTIVE RECORD LOGIC
		/// <summary>
		/// Function to add a new entity
		/// </summary>
		public TblOutputs AddNew()
		{
			TblOutputs entity = base.AddNewEntity() as TblOutputs;
			
			return entity;
		}

		/// <summary>
		/// Function to return a strongly typed <see cref="TblOutputs"/> entity in the collection matching
		/// <paramref name="outputID"/>
		/// </summary>
		public TblOutputs FindByPrimaryKey(Int32 outputID)
		{
			return base.FindByPrimaryKey(outputID) as TblOutputs;
		}

		#endregion
		
		#region IEnumerable<TblOutputs> Members

		IEnumerator<TblOutputs> IEnumerable<TblOutputs>.GetEnumerator()
		{
			foreach (object entity in (IEnumerable)this)
			{
				// The as cast yields null for any item that is not a TblOutputs instead of
				// throwing.
				yield return entity as TblOutputs;
			}
		}

		#endregion
	}
}
