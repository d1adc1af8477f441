/*
 * Abstract base for a serializable EntitySpaces collection of TblBOM entities. InitQuery points a
 * hooked-up query's load callback at OnQueryLoaded and gives it this collection's connection, so
 * running the query fills this collection. The remaining members cast base results to TblBOM.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{	
	
	[Serializable]
	abstract public class esTblBOMCollection : esEntityCollection
	{		
		#region Constructor
		public esTblBOMCollection()
		{
		}
		#endregion
				
		#region Query Logic
		
		protected override string GetCollectionName()
		{
			return "TblBOMCollection";
		}
		
		
		protected void InitQuery(esTblBOMQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table and returns true only when at least one row
		/// resulted.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if (this.RowCount > 0)
			{
				return true;
			}
		
			return false;
		}
		
		
		#region Housekeeping methods
		protected override void HookupQuery(esDynamicQuery query)
		{
			// Expects an esTblBOMQuery; a query of any other type reaches InitQuery as null
			// through the as cast.
			this.InitQuery(query as esTblBOMQuery);
		}
		#endregion
		#endregion
  		
		#region Detached Entities
		public virtual TblBOM DetachEntity(TblBOM entity)
		{
			return base.DetachEntity(entity) as TblBOM;
		}
		
		public virtual TblBOM AttachEntity(TblBOM entity)
		{
			return base.AttachEntity(entity) as TblBOM;
		}
		
		public virtual void Combine(TblBOMCollection collection)
		{
			base.Combine(collection);
		}
		#endregion
		
		#region IEnumerable<TblBOM> Members
		/// <summary>
		/// Returns null rather than throwing when the element at index is not a TblBOM.
		/// </summary>
		public TblBOM this[int index] 
		{
			get { return base[index] as TblBOM; }
		}
		#endregion
				
		public override Type GetEntityType() { return typeof(TblBOM); }
	}
}
