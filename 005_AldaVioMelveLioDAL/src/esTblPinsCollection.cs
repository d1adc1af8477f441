/*
 * Base collection for TblPins entities. InitQuery wires each query so that its results fill this
 * collection through OnQueryLoaded, and the typed wrappers cast base results to TblPins.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblPinsCollection : esEntityCollection
	{
		protected override string GetCollectionName()
		{
		    return "TblPinsCollection";
		}
    
		#region Query Logic
		protected void InitQuery(esTblPinsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// Returns true when at least one row was loaded and false for an empty result.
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
			// Lets the base class attach a query it holds to this collection's callback and
			// connection.
			this.InitQuery(query as esTblPinsQuery);
		}
		#endregion
				
		public virtual TblPins DetachEntity(TblPins entity)
		{
			return base.DetachEntity(entity) as TblPins;
		}
		
		public virtual TblPins AttachEntity(TblPins entity)
		{
			return base.AttachEntity(entity) as TblPins;
		}
		
		public virtual void Combine(TblPinsCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblPins this[int index]
		{
			get
			{
				// The as cast returns null rather than throwing if the element is not a TblPins.
				return base[index] as TblPins;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblPins);
		}
	}
}
