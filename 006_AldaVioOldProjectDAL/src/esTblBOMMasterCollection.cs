/*
 * Abstract collection of TblBOMMaster entities. Queries are wired to the collection's connection
 * and to OnQueryLoaded, which fills the collection from the result table and reports whether any
 * row came back. Typed wrappers cast the base attach, detach and indexer results to TblBOMMaster.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblBOMMasterCollection : esEntityCollection
	{
		public esTblBOMMasterCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "TblBOMMasterCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblBOMMasterQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if (this.RowCount > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// A query that is not an esTblBOMMasterQuery becomes null here, and InitQuery then throws
		/// a NullReferenceException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblBOMMasterQuery);
		}
		#endregion
		
		#region Casting Methods

		public virtual TblBOMMaster DetachEntity(TblBOMMaster entity)
		{ 
			return base.DetachEntity(entity) as TblBOMMaster;
		}

		public virtual TblBOMMaster AttachEntity(TblBOMMaster entity)
		{ 
			return base.AttachEntity(entity) as TblBOMMaster;
		}

		public virtual void Combine(TblBOMMasterCollection collection)
		{ 
			base.Combine(collection);
		}
		#endregion
		
		#region Indexer - Rows
		public new TblBOMMaster this[int index]
		{
			get
			{
				return base[index] as TblBOMMaster;
			}
		}
		#endregion
		
		public override Type GetEntityType()
		{
			return typeof(TblBOMMaster);
		}		
	}
}
