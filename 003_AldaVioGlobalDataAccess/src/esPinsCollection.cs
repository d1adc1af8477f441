/*
 * Abstract typed base for a collection of Pins entities: it ties each query's load callback and
 * connection to the collection and narrows the base members to Pins.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esPinsCollection : esEntityCollection
	{
		public esPinsCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "PinsCollection";
		}

		#region Query Logic
		/// <summary>
		/// After the query runs, OnQueryLoaded fills this collection; the query uses the
		/// collection's connection.
		/// </summary>
		protected void InitQuery(esPinsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;			
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Returns false when the result table held no rows, true otherwise.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			if (this.RowCount == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}	

		/// <summary>
		/// A query that is not an esPinsQuery becomes null through "as", and InitQuery then throws
		/// a NullReferenceException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esPinsQuery);
		}
		#endregion
		
		virtual public Pins DetachEntity(Pins entity)
		{
			return base.DetachEntity(entity) as Pins;
		}
		
		virtual public Pins AttachEntity(Pins entity)
		{
			return base.AttachEntity(entity) as Pins;
		}
		
		virtual public void Combine(PinsCollection collection)
		{
			base.Combine(collection);
		}
		
		public new Pins this[int index]
		{
			get
			{
				return base[index] as Pins;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(Pins);
		}
	} 
}
