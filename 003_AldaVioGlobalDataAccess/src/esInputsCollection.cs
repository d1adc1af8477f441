/*
 * Base collection for Inputs rows. A query hooked up through HookupQuery loads rows into the
 * collection and reports whether any came back, and the typed members cast entities to Inputs.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esInputsCollection : esEntityCollection
	{
		public esInputsCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "InputsCollection";
		}
		#region Query Logic
		protected void InitQuery(esInputsQuery query)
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
		/// The cast uses as, so a query of any other type reaches InitQuery as null.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esInputsQuery);
		}
		#endregion
		
		virtual public Inputs DetachEntity(Inputs entity)
		{
			return base.DetachEntity(entity) as Inputs;
		}
		
		virtual public Inputs AttachEntity(Inputs entity)
		{
			return base.AttachEntity(entity) as Inputs;
		}
		
		virtual public void Combine(InputsCollection collection)
		{
			base.Combine(collection);
		}
		
		new public Inputs this[int index]
		{
			get
			{
				return base[index] as Inputs;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(Inputs);
		}
	}
}
