/*
 * Base collection for tblRTRInputs rows. Its queries fill the collection through OnQueryLoaded,
 * and the typed members cast the base members to TblRTRInputs.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblRTRInputsCollection : esEntityCollection
	{
		public esTblRTRInputsCollection()
		{

		}
	
		/// <summary>
		/// Returns a fixed name for this collection type.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "TblRTRInputsCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblRTRInputsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
	
		/// <summary>
		/// Returns true when at least one row was loaded and false for an empty result.
		/// </summary>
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
		/// The cast yields null for any query that is not an esTblRTRInputsQuery, and InitQuery
		/// would then throw.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblRTRInputsQuery);
		}
		#endregion

		public virtual TblRTRInputs DetachEntity(TblRTRInputs entity)
		{
			return base.DetachEntity(entity) as TblRTRInputs;
		}
		
		public virtual TblRTRInputs AttachEntity(TblRTRInputs entity)
		{
			return base.AttachEntity(entity) as TblRTRInputs;
		}

		public virtual void Combine(TblRTRInputsCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer. The as cast returns null for an item that is not a TblRTRInputs.
		/// </summary>
		new public TblRTRInputs this[int index]
		{
			get
			{
				return base[index] as TblRTRInputs;
			}
		}
		
		/// <summary>
		/// Tells the base collection which entity type to create for each row.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(TblRTRInputs);
		}
	}
}
