/*
 * Abstract base for TblRTR collections that wires a query's load callback and connection to the
 * collection and exposes typed wrappers over the base entity operations.
 */
using System;
using System.Data;
using System.Data.OleDb;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblRTRCollection : esEntityCollection
	{
		public esTblRTRCollection()
		{
		
		}
		
		protected override string GetCollectionName()
		{
			return "TblRTRCollection";
		} 
	
		#region Housekeeping methods
		
		protected void InitQuery(esTblRTRQuery query)
		{
			// The load delegate sends loaded rows back into this collection, and the query uses
			// the collection's connection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// An empty result still populates the collection but reports false to the caller.
			if(this.RowCount == 0)
			{
				return false;
			}
			else
			{			
				return true;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The query must be an esTblRTRQuery; any other type reaches InitQuery as null.
			this.InitQuery(query as esTblRTRQuery);
		}
		
		#endregion
		
				
		virtual public TblRTR DetachEntity(TblRTR entity)
		{
			return base.DetachEntity(entity) as TblRTR;
		}
		
		virtual public TblRTR AttachEntity(TblRTR entity)
		{
			return base.AttachEntity(entity) as TblRTR;
		}
		
		virtual public void Combine(TblRTRCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblRTR this[int index]
		{
			get
			{
				return base[index] as TblRTR;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblRTR);
		}
	}
}
