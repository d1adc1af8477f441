/*
 * Base collection for TblJF entities that wires its query so loaded rows land in the collection,
 * and wraps the untyped base members with TblJF-typed ones.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblJFCollection : esEntityCollection
	{
		public esTblJFCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "TblJFCollection";
		}

		#region Query Logic
		/// <summary>
		/// Sets OnQueryLoaded as the load callback and copies this collection's connection onto the
		/// query, so the query runs on the same connection.
		/// </summary>
		protected void InitQuery(esTblJFQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
				
		/// <summary>
		/// Fills the collection from the returned table; returns false when no rows arrived and
		/// true otherwise.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if (this.RowCount <= 0)
			{
			    return false;
			}
			
			return true;

		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblJFQuery);
		}
		#endregion
				
		virtual public TblJF DetachEntity(TblJF entity)
		{
			return base.DetachEntity(entity) as TblJF;
		}
		
		virtual public TblJF AttachEntity(TblJF entity)
		{
			return base.AttachEntity(entity) as TblJF;
		}
		
		virtual public void Combine(TblJFCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblJF this[int index]
		{
			get
			{
				return base[index] as TblJF;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblJF);
		}
	}
}
