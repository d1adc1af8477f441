/*
 * Holds a set of TblPreferences rows, loaded through a TblPreferencesQuery that is created on
 * first use. GetDynamicQuery, Query and Load all share that query, and Load replaces it with the
 * caller's query. The base collection builds its items through CreateEntity and
 * CreateEntityForCollection. The typed members cast its untyped results back to TblPreferences.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
	
namespace AldaVio.MelveLio.DAL
{	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("TblPreferencesCollection")]
	public class TblPreferencesCollection : esTblPreferencesCollection, IEnumerable<TblPreferences>
	{
		private TblPreferencesQuery query;

		public TblPreferencesCollection()
		{
		}

		/// <summary>
		/// Copies the items into a new List in enumeration order; an empty collection gives an
		/// empty list.
		/// </summary>
		public static implicit operator List<TblPreferences>(TblPreferencesCollection coll)
		{
			List<TblPreferences> list = new List<TblPreferences>();
			foreach (TblPreferences tbl in (IEnumerable<TblPreferences>)coll)
			{
				list.Add(tbl);
			}

			return list;
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return TblPreferencesMetadata.Meta();
			}
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblPreferencesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		/// <summary>
		/// Wraps each row the base collection reads into a typed entity.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblPreferences(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new TblPreferences();
		}

		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public TblPreferencesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblPreferencesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(TblPreferencesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
		
		#region Custom Find Functions
		public new TblPreferences AddNew()
		{
			TblPreferences entity = base.AddNewEntity() as TblPreferences;
			
			return entity;
		}

		/// <summary>
		/// The as cast yields null for any result that is not a TblPreferences instead of throwing.
		/// </summary>
		public TblPreferences FindByPrimaryKey(int prefsKey)
		{
			return base.FindByPrimaryKey(prefsKey) as TblPreferences;
		}

		#endregion
		
		/// <summary>
		/// Walks the untyped enumerator; any item that is not a TblPreferences is yielded as null
		/// rather than skipped.
		/// </summary>
		IEnumerator<TblPreferences> IEnumerable<TblPreferences>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = (System.Collections.IEnumerable)this;
			foreach (object entity in enumer)
				yield return entity as TblPreferences;
		}
	}
}
