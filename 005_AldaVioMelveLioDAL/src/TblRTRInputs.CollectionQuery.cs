/*
 * Wraps the tblRTRInputs table as a typed collection of TblRTRInputs entities, paired with its
 * query class. The collection creates its query lazily on first use and hooks it up through
 * InitQuery, and loading runs through that stored query. Load puts a caller's query in its place
 * first. The two factory overrides build entities from a data row or blank, and AddNew and
 * FindByPrimaryKey cast the base results to TblRTRInputs.
 */
using System;
using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlTypes;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblRTRInputsCollection")]

	public class TblRTRInputsCollection : esTblRTRInputsCollection, IEnumerable<TblRTRInputs>
	{
		public TblRTRInputsCollection()
		{
		}
	
		/// <summary>
		/// Copies every entity into a new list, so later adds or removals on the collection do not
		/// change the returned list.
		/// </summary>
		public static implicit operator List<TblRTRInputs>(TblRTRInputsCollection coll)
		{
			List<TblRTRInputs> list = new List<TblRTRInputs>();
			
			foreach (TblRTRInputs emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}

		#region IEnumerable<TblRTRInputs> Members


		IEnumerator<TblRTRInputs> IEnumerable<TblRTRInputs>.GetEnumerator()
		{
			// Casting to the non-generic IEnumerable runs the base enumerator, so this explicit
			// implementation does not call itself.
			foreach (TblRTRInputs emp in (System.Collections.IEnumerable)this)
				yield return emp;
		}


		#endregion
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return TblRTRInputsMetadata.Meta();
			}
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// The query is created and initialized once, then reused until QueryReset sets it back
			// to null.
			if (this.query == null)
			{
				this.query = new TblRTRInputsQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblRTRInputs(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new TblRTRInputs();
		}

		#region Query Logic
		
		[BrowsableAttribute( false )]
		public TblRTRInputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRTRInputsQuery();
					base.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		
		/// <summary>
		/// Replaces any stored query, so earlier conditions are dropped; the result is whatever the
		/// query's Load returns.
		/// </summary>
		public bool Load(TblRTRInputsQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
		
			
		public TblRTRInputs AddNew()
		{
			TblRTRInputs entity = base.AddNewEntity() as TblRTRInputs;
			
			return entity;
		}


		/// <summary>
		/// Because the cast uses as, this gives null when the base result is null or is not a
		/// TblRTRInputs.
		/// </summary>
		public TblRTRInputs FindByPrimaryKey(int inputID)
		{
			return base.FindByPrimaryKey(inputID) as TblRTRInputs;
		}

		private TblRTRInputsQuery query;
	}


	/// <summary>
	/// Encapsulates the 'tblRTRInputs' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblRTRInputsQuery : esTblRTRInputsQuery
	{
		public TblRTRInputsQuery()
		{

		}
		
		public TblRTRInputsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

}
