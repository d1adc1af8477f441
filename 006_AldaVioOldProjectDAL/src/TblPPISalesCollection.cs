/*
 * A typed collection of TblPPISales entities. It creates one TblPPISalesQuery only when first
 * needed and caches it, and both Query and GetDynamicQuery return that same query. The query goes
 * through InitQuery before it is used. Load puts a caller's query in its place, and QueryReset
 * clears it so the next access builds a new one. The implicit List conversion and the typed
 * enumerator both walk the base class's untyped enumeration, and entities are built either from a
 * DataRow or empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblPPISalesCollection")]
	public class TblPPISalesCollection : esTblPPISalesCollection, IEnumerable<TblPPISales>
	{
		/// <summary>
		/// The cached query that Query and GetDynamicQuery share. It is null until first use, and
		/// QueryReset sets it back to null.
		/// </summary>
		private TblPPISalesQuery query = null;

		#region Constructors

		public TblPPISalesCollection() : base()
		{
		}

		#endregion

		#region TblPPISalesCollection Static Converters
		/// <summary>
		/// Copies the entity references into a new list in enumeration order. An empty collection
		/// gives an empty list.
		/// </summary>
		public static implicit operator List<TblPPISales>(TblPPISalesCollection coll)
		{
			List<TblPPISales> list = new List<TblPPISales>();
			foreach (TblPPISales emp in coll)
				list.Add(emp);
			return list;
		}
		#endregion
		
		#region Protected/Private Methods
		protected override IMetadata Meta
		{
			get { return TblPPISalesMetadata.Meta(); }
		}
		
		
		/// <summary>
		/// Uses the same lazy path as Query, so both hand out one query instance and not two.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null) 
			{
				this.query = new TblPPISalesQuery();
				InitQuery(this.query);
			}
			
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblPPISales(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblPPISales();
		}
		#endregion

		#region Query Logic

		[BrowsableAttribute( false )]
		public TblPPISalesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblPPISalesQuery();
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
		/// The caller's query replaces the cached one. It goes through InitQuery, as a lazily built
		/// query would, before it loads, so Query returns it afterwards.
		/// </summary>
		public bool Load(TblPPISalesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
	
		#endregion

		
		
		#region IEnumerable<TblPPISales> Members

		/// <summary>
		/// The cast to the non-generic IEnumerable makes foreach use the base enumerator instead of
		/// calling this method again. An element that is not a TblPPISales throws
		/// InvalidCastException.
		/// </summary>
		IEnumerator<TblPPISales> IEnumerable<TblPPISales>.GetEnumerator()
		{
			foreach (TblPPISales entity in (System.Collections.IEnumerable)this)
				yield return entity;
		}

		#endregion

		#region Convenience Methods
		
			#region AddNew Methods
			
		
		/// <summary>
		/// Hides the base AddNew and gives the new entity its concrete type. The "as" cast returns
		/// null if the base creates some other type.
		/// </summary>
		public new TblPPISales AddNew()
		{
			TblPPISales entity = this.AddNewEntity() as TblPPISales;
			return entity;
		}

			#endregion
				
			#region FindByPrimaryKey
			/// <summary>
			/// 
			/// Finds a TblPPISales by its primary key. 
			/// <br/><br/>
			/// 
			/// This version of the method is generated because some or all of the
			/// columns that make up the table's primary key is not guaranteed unique.
			/// 
			/// </summary>
			/// <returns>An instance of TblPPISales if found, null if not found.</returns>
			public TblPPISales FindByPrimaryKey()
			{
				// The "as" cast also turns a base result that is not a TblPPISales into null.
				return base.FindByPrimaryKey() as TblPPISales;
			}	
			
			#endregion			
		#endregion
		
	}
}
