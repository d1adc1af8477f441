/*
 * Abstract base for the TblLocalProject collection that connects queries to the collection.
 * InitQuery points a query's load callback at OnQueryLoaded and gives the query the collection's
 * connection. HookupQuery applies the same wiring to queries that the base class hands over.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblLocalProjectCollection : esEntityCollection
	{
		public esTblLocalProjectCollection()
		{		
        }

		#region Protected Query Methods				
		
		protected override string GetCollectionName() 
		{          
			return "TblLocalProjectCollection";
		}

		protected void InitQuery(esTblLocalProjectQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}		

		/// <summary>
		/// Fills the collection from the table and reports true only when at least one row arrived;
		/// an empty result returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if(this.RowCount > 0)
			{
				return true;
			}
			else
			{
				return false;			
			}			
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of any other type becomes null in the cast, and InitQuery then throws
			// NullReferenceException.
			this.InitQuery(query as esTblLocalProjectQuery);
		}		
		#endregion
		
		virtual public TblLocalProject DetachEntity(TblLocalProject entity)
		{
			return base.DetachEntity(entity) as TblLocalProject;
		}
		
		virtual public TblLocalProject AttachEntity(TblLocalProject entity)
		{
			return base.AttachEntity(entity) as TblLocalProject;
		}
		
		virtual public void Combine(TblLocalProjectCollection collection)
		{
			base.Combine(collection);
		}

		#region Array Accessor
		
		public TblLocalProject this[int index] 
		{
			get	{ return base[index] as TblLocalProject; }
		}		
		#endregion
		
		#region IEnumerable<TblLocalProject> Members
		
		override public Type GetEntityType()
		{
			return typeof(TblLocalProject);
		}
		
		#endregion
	}
}
