/*
 * Provides the abstract base for a collection of TblDrawings entities. Queries are wired so their
 * results fill the collection through OnQueryLoaded, and the base collection's attach, detach,
 * combine and indexing are narrowed to the TblDrawings type.
 */
#region Using directives

using System;
using System.Data;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

#endregion

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblDrawingsCollection : esEntityCollection
	{
		public esTblDrawingsCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "TblDrawingsCollection";
		}
		
		#region Query Logic		
		protected void InitQuery(esTblDrawingsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			// The query runs on the collection's own connection.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns true only when at least one row was loaded; an empty result gives false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The base class passes a general query here; the as cast gives null for any type
			// other than esTblDrawingsQuery.
			this.InitQuery(query as esTblDrawingsQuery);
		}
		#endregion
		
		#region Detach methods
		public virtual TblDrawings DetachEntity(TblDrawings entity)
		{
			return base.DetachEntity(entity) as TblDrawings;
		}
		
		public virtual TblDrawings AttachEntity(TblDrawings entity)
		{
			return base.AttachEntity(entity) as TblDrawings;
		}
		#endregion

		#region Combine methods
		public virtual void Combine(TblDrawingsCollection collection)
		{
			base.Combine(collection);
		}
		#endregion

		#region Array Like Access
		public TblDrawings this[int index]
		{
			get
			{
				// This type cast is safe, our table is type TblDrawings
				return base[index] as TblDrawings;
			}
		}
		#endregion

		#region Explicit Implementation
		public override Type GetEntityType()
		{
			return typeof(TblDrawings);
		}
		#endregion
	}
}
