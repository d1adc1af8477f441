/*
 * Typed base for collections of SysnamesDrawingsSysnamesTombstones entities on EntitySpaces'
 * esEntityCollection. Queries attached through HookupQuery or InitQuery get this collection's
 * connection and a callback that fills the collection from the loaded table. The casting members
 * narrow base results to the entity type.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysnamesDrawingsSysnamesTombstonesCollection : esEntityCollection
	{
		public esSysnamesDrawingsSysnamesTombstonesCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "SysnamesDrawingsSysnamesTombstonesCollection";
		} 
		
		protected void InitQuery(esSysnamesDrawingsSysnamesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}	
		
		protected bool OnQueryLoaded(DataTable table)
		{
		    this.PopulateCollection(table);
			// Reports success only when the loaded table left at least one row in the collection;
			// an empty result gives false.
			return (this.RowCount > 0) ? true : false; 
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esSysnamesDrawingsSysnamesTombstonesQuery);
		}
		
		#region Casting Static Methods
		public virtual SysnamesDrawingsSysnamesTombstones DetachEntity(SysnamesDrawingsSysnamesTombstones entity)
		{
			return base.DetachEntity(entity) as SysnamesDrawingsSysnamesTombstones;
		}
		
		public virtual SysnamesDrawingsSysnamesTombstones AttachEntity(SysnamesDrawingsSysnamesTombstones entity)
		{
			return base.AttachEntity(entity) as SysnamesDrawingsSysnamesTombstones;
		}

		public virtual void Combine(SysnamesDrawingsSysnamesTombstonesCollection collection)
		{
			base.Combine(collection);
		}

        /// <summary>
        /// Hides the base indexer. An entity of another type comes back as null rather than
        /// throwing.
        /// </summary>
        new public SysnamesDrawingsSysnamesTombstones this[int index]
        {
            get
            {
                return base[index] as SysnamesDrawingsSysnamesTombstones;
            }
        }

		public override System.Type GetEntityType()
		{
			return typeof(SysnamesDrawingsSysnamesTombstones);
		}
		#endregion		
	}
}
