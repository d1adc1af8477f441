/*
 * Abstract base for the equipment collection that supplies its name and fixes its entity type. It
 * wires each query so that loaded rows come back into this collection through OnQueryLoaded, using
 * the collection's own connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblEquipmentCollection : esEntityCollection
	{
		public esTblEquipmentCollection()
		{			
		}
		
		protected override string GetCollectionName()
		{
			return "TblEquipmentCollection";
		}		
		#region Housekeeping methods
		
		protected void InitQuery(esTblEquipmentQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
		
			// Returns true only when the loaded table left at least one row; an empty result
			// returns false.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblEquipmentQuery);
		}

		#endregion
		
		virtual public TblEquipment DetachEntity(TblEquipment entity)
		{
			return base.DetachEntity(entity) as TblEquipment;
		}
		
		virtual public TblEquipment AttachEntity(TblEquipment entity)
		{
			return base.AttachEntity(entity) as TblEquipment;
		}
		
		virtual public void Combine(TblEquipmentCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer to return TblEquipment; an item of any other type comes back as
		/// null.
		/// </summary>
		new public TblEquipment this[int index]
		{
			get
			{
				return base[index] as TblEquipment;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(TblEquipment);
		}
	}
}
