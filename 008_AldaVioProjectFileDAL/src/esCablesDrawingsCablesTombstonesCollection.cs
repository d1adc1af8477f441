/*
 * Base collection for tombstone entities that connects queries to the collection and casts base
 * results to the typed entity. InitQuery shares the collection's connection and points a query's
 * load delegate at OnQueryLoaded, which fills the collection and returns true only when at least
 * one row came back. HookupQuery applies the same wiring to queries the base hands in. Because it
 * casts with as, a query of another type reaches InitQuery as null and throws there.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;
	using System.Xml.Serialization;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	[Serializable]
	abstract public class esCablesDrawingsCablesTombstonesCollection : esEntityCollection
	{
		public esCablesDrawingsCablesTombstonesCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "CablesDrawingsCablesTombstonesCollection";
		}

		#region Query Logic
		protected void InitQuery(esCablesDrawingsCablesTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table) 
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0);
		}

		protected override void HookupQuery(esDynamicQuery query) 
		{
			this.InitQuery(query as esCablesDrawingsCablesTombstonesQuery);
		}
		#endregion

		public virtual CablesDrawingsCablesTombstones DetachEntity(CablesDrawingsCablesTombstones entity)
		{
			return base.DetachEntity(entity) as CablesDrawingsCablesTombstones;
		}

		public virtual CablesDrawingsCablesTombstones AttachEntity(CablesDrawingsCablesTombstones entity)
		{
			return base.AttachEntity(entity) as CablesDrawingsCablesTombstones;
		}

		public virtual void Combine(CablesDrawingsCablesTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		new public CablesDrawingsCablesTombstones this[int index]
		{
			get
			{
				return base[index] as CablesDrawingsCablesTombstones;
			}
		}

		override public Type GetEntityType()
		{
			return typeof(CablesDrawingsCablesTombstones);
		}
	}
}
