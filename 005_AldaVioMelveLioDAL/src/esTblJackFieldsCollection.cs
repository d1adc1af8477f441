/*
 * Abstract base for a collection of TblJackFields entities that binds queries to itself. Each
 * query gets the collection's connection and a load callback that fills the collection from the
 * returned table. Typed wrappers over the base housekeeping methods cast their results to
 * TblJackFields.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblJackFieldsCollection : esEntityCollection
	{
		public esTblJackFieldsCollection()
		{

		}
		
		protected override string GetCollectionName()
		{
			return "TblJackFieldsCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblJackFieldsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Runs as the query's load callback: it fills the collection from the table, then reports
		/// whether RowCount is above zero, so an empty result gives false.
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
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblJackFieldsQuery);
		}
		
		#endregion
		
		#region Housekeeping methods

		virtual public TblJackFields DetachEntity(TblJackFields entity)
		{
			return base.DetachEntity(entity) as TblJackFields;
		}
		
		virtual public TblJackFields AttachEntity(TblJackFields entity)
		{
			return base.AttachEntity(entity) as TblJackFields;
		}		

		virtual public void Combine(TblJackFieldsCollection collection)
		{
			base.Combine(collection);
		}

		/// <summary>
		/// Hides the base indexer with a typed one; an element that is not a TblJackFields comes
		/// back as null.
		/// </summary>
		new public TblJackFields this[int index]
		{
			get
			{
				return base[index] as TblJackFields;
			}
		}

		public override Type GetEntityType()
		{
			return typeof(TblJackFields);
		}
		#endregion
		
	}
}
