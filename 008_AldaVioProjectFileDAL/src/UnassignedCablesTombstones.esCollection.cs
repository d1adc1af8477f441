/*
 * Typed base for collections of UnassignedCablesTombstones entities. InitQuery points a query's
 * load callback at OnQueryLoaded and gives it the collection's connection, so loading that query
 * fills this collection. HookupQuery applies the same wiring to queries handed over by the base
 * class, and the remaining members cast base results to the entity type.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedCablesTombstonesCollection : esEntityCollection
	{
		public esUnassignedCablesTombstonesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "UnassignedCablesTombstonesCollection";
		}
			

		#region Query Logic

		protected void InitQuery(esUnassignedCablesTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// True when the loaded table produced at least one row, false for an empty result.
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esUnassignedCablesTombstonesQuery);
		}

		#endregion			

		virtual public UnassignedCablesTombstones DetachEntity(UnassignedCablesTombstones entity)
		{
			return base.DetachEntity(entity) as UnassignedCablesTombstones;
		}
		
		virtual public UnassignedCablesTombstones AttachEntity(UnassignedCablesTombstones entity)
		{
			return base.AttachEntity(entity) as UnassignedCablesTombstones;
		}
		
		virtual public void Combine(UnassignedCablesTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public UnassignedCablesTombstones this[int index]
		{
			get
			{
				// The as cast yields null for an element of another type instead of throwing.
				return base[index] as UnassignedCablesTombstones;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(UnassignedCablesTombstones);
		}
	}

}
