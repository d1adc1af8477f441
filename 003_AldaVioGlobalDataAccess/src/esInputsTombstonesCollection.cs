/*
 * Abstract typed collection base for InputsTombstones entities. HookupQuery passes each query to
 * InitQuery, which routes the query's results into this collection through OnQueryLoaded.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esInputsTombstonesCollection : esEntityCollection
	{
		public esInputsTombstonesCollection()
		{}
		
		override protected string GetCollectionName()
		{
			return "InputsTombstonesCollection";
		}
		
        #region Housekeeper methods
		
		protected void InitQuery(esInputsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns false when the query produced no rows, and true otherwise.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
						
			if (this.RowCount > 0)
			{
			}
			else 
			{
				return false;
			}
			
						
			return true;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The as-cast passes null to InitQuery for a query of any other type.
			this.InitQuery(query as esInputsTombstonesQuery);
		}
		#endregion
		

		/// <summary>
		/// These typed wrappers cast the base result with as, which yields null instead of throwing
		/// if the object is not an InputsTombstones.
		/// </summary>
		virtual public InputsTombstones DetachEntity(InputsTombstones entity)
		{
			return base.DetachEntity(entity) as InputsTombstones;
		}
		
		virtual public InputsTombstones AttachEntity(InputsTombstones entity)
		{
			return base.AttachEntity(entity) as InputsTombstones;
		}
		
		virtual public void Combine(InputsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public InputsTombstones this[int index]
		{
			get
			{
				return base[index] as InputsTombstones;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(InputsTombstones);
		}
	}
}
