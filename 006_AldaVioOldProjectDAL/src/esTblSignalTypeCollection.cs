/*
 * Base collection of signal-type entities. InitQuery, which HookupQuery also reaches, binds a
 * query to this collection's connection and to OnQueryLoaded; that method fills the collection
 * from the result table and reports whether any row came back. The members declared with new
 * return TblSignalType instead of the base entity type, and GetEntityType names that class as the
 * item type.
 */
using System;
using System.Data;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblSignalTypeCollection : esEntityCollection
	{
		public esTblSignalTypeCollection() {}

		protected override string GetCollectionName()
		{
			return "TblSignalTypeCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblSignalTypeQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

			// Unlike the single entity, the collection accepts any number of rows; zero rows gives
			// false.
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

                this.InitQuery(query as esTblSignalTypeQuery);	            

		}
		#endregion

		#region DetachEntity Override
		public virtual new TblSignalType DetachEntity(TblSignalType entity)
		{
			return base.DetachEntity(entity) as TblSignalType;
		}
		#endregion

		#region AttachEntity Override
		public virtual new TblSignalType AttachEntity(TblSignalType entity)
		{
			return base.AttachEntity(entity) as TblSignalType;
		}
		#endregion
		
		#region Combine Override
		public virtual new void Combine(TblSignalTypeCollection collection)
		{
			base.Combine(collection);
		}
		#endregion
		
		public new TblSignalType this[int index]
		{
			get
			{
                // The as cast yields null instead of throwing when the stored item is not a
                // TblSignalType.
                return base[index] as TblSignalType;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblSignalType);
		} 
	}
}
