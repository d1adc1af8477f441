/*
 * Typed base for a collection of NamedPaths entities, built on the generic EntitySpaces
 * collection. When a query is hooked up, it gets the collection's connection and a load callback.
 * When the query returns a DataTable, OnQueryLoaded fills the collection from it. The remaining
 * members cast the base class's results to NamedPaths.
 */
using System;
using System.Data;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esNamedPathsCollection : esEntityCollection
	{
		public esNamedPathsCollection()
		{
  
		}
  
		protected override string GetCollectionName()
		{
			return "NamedPathsCollection";
		}

    #region Private Methods

	
	protected void InitQuery(esNamedPathsQuery query)
	{
		// The query calls this back with its result table, so loaded rows land in this collection.
		query.OnLoadDelegate = this.OnQueryLoaded;
		query.es.Connection = ((IEntityCollection)this).Connection;
	}
	
	#endregion
	
	#region Query Logic
	protected bool OnQueryLoaded(DataTable table)
	{
		this.PopulateCollection(table);
		// True only when at least one row was loaded; an empty table yields false.
		return (this.RowCount > 0) ? true : false;
	}

	#region HookupQuery
	protected override void HookupQuery( esDynamicQuery query )
	{
		// The query must be an esNamedPathsQuery; with any other type the cast yields null and
		// InitQuery throws a NullReferenceException.
		this.InitQuery( query as esNamedPathsQuery);
	}	
	#endregion

	
	#endregion	
		
    #region Overrides
	public new virtual NamedPaths DetachEntity(NamedPaths entity)
	{
		return base.DetachEntity(entity) as NamedPaths;
	}

	public new virtual NamedPaths AttachEntity(NamedPaths entity)
	{
		return base.AttachEntity(entity) as NamedPaths;
	}

	public virtual void Combine(NamedPathsCollection collection)
	{
		base.Combine(collection);
	}

    public new NamedPaths this[int index]
    {
		get
		{
			// Yields null if the entity at that index is not a NamedPaths.
			return base[index] as NamedPaths;
		}
    }

	public override Type GetEntityType()
	{
		return typeof(NamedPaths);
	}
	
	#endregion
	 
	}
}
