/*
 * Abstract base for SignalDefault collections that wires each query to this collection's load
 * callback and connection, fills the collection from the loaded table and narrows base members to
 * SignalDefault.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esSignalDefaultCollection : esEntityCollection
	{
		public esSignalDefaultCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "SignalDefaultCollection";
		}

		#region Query Logic		
		protected void InitQuery(esSignalDefaultQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

			// Reports whether the load produced anything: 0 rows gives false, and 1 or more gives
			// true.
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
			// A query of another type becomes null through the as cast, and InitQuery then throws
			// NullReferenceException.
			this.InitQuery(query as esSignalDefaultQuery);
		}
		#endregion
				
		virtual public SignalDefault DetachEntity(SignalDefault entity)
		{
			return base.DetachEntity(entity) as SignalDefault;
		}
		
		virtual public SignalDefault AttachEntity(SignalDefault entity)
		{
			return base.AttachEntity(entity) as SignalDefault;
		}
		
		virtual public void Combine(SignalDefaultCollection collection)
		{
			base.Combine(collection);
		}
		
		new public SignalDefault this[int index]
		{
			get
			{
				// Hides the base indexer and returns null for an element that is not a
				// SignalDefault.
				return base[index] as SignalDefault;
			}
		}
		
		public override Type GetEntityType()
		{
			return typeof(SignalDefault);
		}
	}
}
