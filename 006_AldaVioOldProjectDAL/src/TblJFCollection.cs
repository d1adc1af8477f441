using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[XmlType("TblJFCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblJFCollection : esTblJFCollection, IEnumerable<TblJF>
	{
		public TblJFCollection()
		{
		}
		
		/// <summary>
		/// Copies the entities into a new list, so later adds or removes on the collection do not
		/// show up in it.
		/// </summary>
		public static implicit operator List<TblJF>(TblJFCollection coll)
		{
			List<TblJF> list = new List<TblJF>();
			
			foreach (TblJF emp in coll)
				list.Add(emp);
				
			return list;
		}


		#region Housekeeping methods
		
		/// <summary>
		/// Rows loaded by a query are wrapped as TblJF, so typed enumeration and FindByPrimaryKey
		/// return the concrete type.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblJF(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblJF();
		}
		
		#endregion
		
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return TblJFMetadata.Meta(); }
		}
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new TblJFQuery();
				InitQuery(query);
			}

			return query;
		}
		
		/// <summary>
		/// ForFill Only. For internal EntitySpaces use only.
		/// </summary>
		[BrowsableAttribute( false )]
		public TblJFQuery Query 
		{
			get
			{
				if (query == null)
				{
					query = new TblJFQuery();
					InitQuery(query);
				}

				return query;
			}
		}

		/// <summary>
		/// used internally by EntitySpaces
		/// </summary>
		public void QueryReset()
		{
			query = null;
		}
		
		/// <summary>
		/// Convenience method provided so a query is not needed.
		/// </summary>		
		public bool Load(TblJFQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}

		#endregion
		
		private TblJFQuery query;
		#region IEnumerable<TblJF> Members

		/// <summary>
		/// Yields from the non-generic enumerator; the 'as' cast gives null for any element that is
		/// not a TblJF.
		/// </summary>
		IEnumerator<TblJF> IEnumerable<TblJF>.GetEnumerator()
		{
			IEnumerable enumer = this as IEnumerable;
			foreach (object obj in enumer)
			{
				yield return obj as TblJF;
			}
		}

		#endregion

		
		/// <summary>
		/// Creates a new instance of the TblJF object using a Collection AddNew method.
		/// </summary>
		public TblJF AddNew()
		{
			TblJF row = this.AddNewEntity() as TblJF;
			return row;
		}
				
		/// <summary>
		/// Searches the Collection for the provided key and returns an instance
		/// of TblJF if found, or NULL if not found.
		/// </summary>
		public TblJF FindByPrimaryKey(System.Int32 jfid)
		{
			// Searches only rows already held in the collection; it does not query the database.
			return base.FindByPrimaryKey(jfid) as TblJF;
		}
		
	}
}
