/*
 * Generated base for building collections. It wires queries to fill the collection and narrows the
 * base collection's untyped members to TblBuilding.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AldaVio.OldProject.DAL;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.OldProject.DAL
{
    [Serializable]
	abstract public class esTblBuildingCollection : esEntityCollection
	{
		public esTblBuildingCollection()
		{

		}

		protected override string GetCollectionName()
		{
			return "TblBuildingCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblBuildingQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and reports true when at least one row
		/// arrived; an empty result returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return this.RowCount > 0 ? true : false;
		}
		
		/// <summary>
		/// Lets the base pass any dynamic query to InitQuery so it loads into this collection.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblBuildingQuery);
		}
		#endregion
				
		virtual public TblBuilding DetachEntity(TblBuilding entity)
		{
			return base.DetachEntity(entity) as TblBuilding;
		}
		
		virtual public TblBuilding AttachEntity(TblBuilding entity)
		{
			return base.AttachEntity(entity) as TblBuilding;
		}
		
		virtual public void Combine(TblBuildingCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with a typed one; the as cast gives null for an entry of another
		/// type.
		/// </summary>
		new public TblBuilding this[int index]
		{
			get
			{
				return base[index] as TblBuilding;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(TblBuilding);
		}
	}
}
