/*
 * Abstract base for a collection of elevation entities. InitQuery, which is also reached through
 * HookupQuery, gives a query this collection's connection and points its load callback at
 * OnQueryLoaded. OnQueryLoaded fills the collection from the returned table and reports whether
 * any rows arrived. The remaining members narrow base-class results to TblElevation.
 */
using System;
using System.Data;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;



using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblElevationCollection : esEntityCollection
	{
		public esTblElevationCollection()
		{

		}	
	
		protected override string GetCollectionName()
		{
			return "TblElevationCollection";
		}
	
		#region Query Logic
		protected void InitQuery(esTblElevationQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
		
		#region Load Logic
		
		protected bool OnQueryLoaded(DataTable table)
		{
			// Unlike the single entity, any number of rows is accepted; the result is true for one
			// or more rows and false for an empty table.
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
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The query must be an esTblElevationQuery; any other type becomes null through the as
			// cast, and InitQuery then throws NullReferenceException.
			this.InitQuery(query as esTblElevationQuery);
		}
		
		#endregion
		
		#region Attach/Detach
		
		public virtual TblElevation DetachEntity(TblElevation entity)
		{
			return base.DetachEntity(entity) as TblElevation;
		}
		
		public virtual TblElevation AttachEntity(TblElevation entity)
		{
			return base.AttachEntity(entity) as TblElevation;
		}
		
		public virtual void Combine(TblElevationCollection collection)
		{
			base.Combine(collection);
		}		

		#endregion
		
		#region Collection Properties
		public new TblElevation this[int index]
		{
			get
			{
				// Casts with as, so an element that isn't a TblElevation reads as null rather than
				// throwing.
				return base[index] as TblElevation;
			}
		}			

		#endregion

		#region Collection Method - GetEntityType
		
		/// <summary>
		/// Gets the type of the entity.
		/// </summary>
		/// <returns>The type of the entity.</returns>
		public override Type GetEntityType()
		{
			return typeof(TblElevation);
		}

		#endregion
	}		
}
