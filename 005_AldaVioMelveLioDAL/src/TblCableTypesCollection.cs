/*
 * A collection of TblCableTypes entities with a typed query, typed enumeration and conversion to
 * List. The base collection creates its items through CreateEntity and
 * CreateEntityForCollection(row). GetDynamicQuery lazily builds a TblCableTypesQuery wired by
 * InitQuery, and Load swaps in a query the caller built.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("TblCableTypesCollection")]
	public class TblCableTypesCollection : esTblCableTypesCollection, System.Collections.Generic.IEnumerable<TblCableTypes>
	{
		public TblCableTypesCollection()
		{
		}

		/// <summary>
		/// Copies the current items, in enumeration order, into a new List. Later adds or removes
		/// on either the list or the collection are not reflected in the other.
		/// </summary>
		public static implicit operator List<TblCableTypes>(TblCableTypesCollection coll)
		{
			List<TblCableTypes> list = new List<TblCableTypes>();
			
			// The cast picks the typed enumerator defined below rather than the non-generic one.
			foreach (TblCableTypes emp in (IEnumerable<TblCableTypes>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}

		#region Housekeeping methods
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TblCableTypesMetadata.Meta(); }
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblCableTypesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblCableTypes(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new TblCableTypes();
		}
		#endregion
		
		
		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public TblCableTypesQuery Query
		{
			get { return this.GetDynamicQuery() as TblCableTypesQuery; }
		}
			
		/// <summary>
		/// After this, the next Query read builds a fresh query with no conditions.
		/// </summary>
		public void QueryReset()
		{
            this.query = null;
		}
		
        public bool Load(TblCableTypesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }
		
		#region Underlying Query Types
		private TblCableTypesQuery query;
		#endregion
		#endregion
		

		
		#region IEnumerable<TblCableTypes> Members

		/// <summary>
		/// Wraps the non-generic enumerator. The as cast yields null, instead of throwing, for any
		/// item that is not a TblCableTypes.
		/// </summary>
		IEnumerator<TblCableTypes> System.Collections.Generic.IEnumerable<TblCableTypes>.GetEnumerator()
		{
			System.Collections.IEnumerable enumerable = this;
			System.Collections.IEnumerator iterator = enumerable.GetEnumerator();

			while (iterator.MoveNext())
			{
			    yield return iterator.Current as TblCableTypes;
			}
		}

		#endregion
		
		#region Casting methods
		
		#endregion
		
        #region Convenience Methods
        public TblCableTypes AddNew()
        {
            TblCableTypes entity = base.AddNewEntity() as TblCableTypes;
            
            return entity;
        }

		/// <summary>
		/// Returns null if the base lookup's result is not a TblCableTypes.
		/// </summary>
		public TblCableTypes FindByPrimaryKey(int cableTypeID)
        {
            return base.FindByPrimaryKey(cableTypeID) as TblCableTypes;
        }
        #endregion
		
	}
}
