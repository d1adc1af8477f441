/*
 * Holds NamedPathsTombstones entities as a typed collection over the framework's base collection.
 * The base calls CreateEntity and CreateEntityForCollection for new members, so every row read
 * becomes a NamedPathsTombstones. Queries follow the entity's pattern of one cached query, created
 * lazily and wired through InitQuery. Unlike the entity, GetDynamicQuery here keeps the cached
 * query instead of resetting it. AddNew, FindByPrimaryKey, the generic enumerator and the List
 * conversion cast base results back to the entity type.
 */
namespace AldaVio.ProjectFile.DAL
{	
	using System;
	using EntitySpaces.Core;	
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]		
	 
	[System.Xml.Serialization.XmlType("NamedPathsTombstonesCollection")]
	public class NamedPathsTombstonesCollection : esNamedPathsTombstonesCollection, System.Collections.Generic.IEnumerable<NamedPathsTombstones>
	{		
		public NamedPathsTombstonesCollection()
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return NamedPathsTombstonesMetadata.Meta();
			}
		}
		
        /// <summary>
        /// Copies the current members into a new List by enumeration. The entities are shared, not
        /// cloned, and an empty collection gives an empty list.
        /// </summary>
        public static implicit operator System.Collections.Generic.List<NamedPathsTombstones>(NamedPathsTombstonesCollection coll)
        {
            System.Collections.Generic.List<NamedPathsTombstones> list = new System.Collections.Generic.List<NamedPathsTombstones>();
        
            foreach (NamedPathsTombstones emp in coll)
                list.Add(emp);
                
            return list;
        }
		
		
		
		
		/// <summary>
		/// Returns the existing cached query when there is one, so conditions already added through
		/// Query stay on it.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new NamedPathsTombstonesQuery();
				InitQuery(query);
			}
			return query;
		}
		
				
		/// <summary>
		/// The base calls this for each loaded row, so every member built from data is a
		/// NamedPathsTombstones.
		/// </summary>
		override protected esEntity CreateEntityForCollection(System.Data.DataRow row)
		{
			return new NamedPathsTombstones(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new NamedPathsTombstones();
		}
		
		#region Query Logic
		[System.ComponentModel.Browsable( false )]
		public NamedPathsTombstonesQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new NamedPathsTombstonesQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		public void QueryReset()
		{
			query = null;
		}
		
		public bool Load(NamedPathsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		#endregion
		
		#region IEnumerable<NamedPathsTombstones> Members

		/// <summary>
		/// Walks the non-generic enumerator and casts each item with as. An item that is not a
		/// NamedPathsTombstones comes out as null instead of throwing.
		/// </summary>
		System.Collections.Generic.IEnumerator<NamedPathsTombstones> System.Collections.Generic.IEnumerable<NamedPathsTombstones>.GetEnumerator()
		{
			System.Collections.IEnumerable enumerable = (System.Collections.IEnumerable)this;
            System.Collections.IEnumerator baseEnumerator = enumerable.GetEnumerator();
            while (baseEnumerator.MoveNext())
            {
                yield return baseEnumerator.Current as NamedPathsTombstones;
            }
		}
		#endregion
		
			    
		/// <summary>
		/// Hides the base AddNew so callers get the typed entity; the as cast yields null if the
		/// base returns another type.
		/// </summary>
		new public NamedPathsTombstones AddNew()
		{
			NamedPathsTombstones entity = base.AddNewEntity() as NamedPathsTombstones;
			
			return entity;
		}

				
		
		
		
		
		#region Find By Primary Key Functions
		
		/// <summary>
		/// Looks up a loaded member by its Guid key through the base lookup; a result of another
		/// type becomes null through the as cast.
		/// </summary>
		public NamedPathsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as NamedPathsTombstones;
		}
						
		#endregion
		
			
		#region Private Members		

		private NamedPathsTombstonesQuery query;
		#endregion
	}
}
