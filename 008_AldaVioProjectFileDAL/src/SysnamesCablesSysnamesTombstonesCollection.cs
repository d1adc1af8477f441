/*
 * Holds SysnamesCablesSysnamesTombstones entities that are loaded through a lazily created query
 * object, and gives EntitySpaces the metadata and entity factories it needs. Query,
 * GetDynamicQuery and Load share one query field, and QueryReset clears that field so the next
 * access builds a fresh query.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("SysnamesCablesSysnamesTombstonesCollection")]
	public class SysnamesCablesSysnamesTombstonesCollection : esSysnamesCablesSysnamesTombstonesCollection, System.Collections.Generic.IEnumerable<SysnamesCablesSysnamesTombstones> 
	{
        
        public SysnamesCablesSysnamesTombstonesCollection()
        {
  
        }
        
		/// <summary>
		/// Copies the current entities into a new list, so later additions or removals in the
		/// collection do not show in the list.
		/// </summary>
		public static implicit operator System.Collections.Generic.List<SysnamesCablesSysnamesTombstones>(SysnamesCablesSysnamesTombstonesCollection coll)
		{
			System.Collections.Generic.List<SysnamesCablesSysnamesTombstones> list = new System.Collections.Generic.List<SysnamesCablesSysnamesTombstones>();
			
			foreach (SysnamesCablesSysnamesTombstones emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		                     
        // Use with LINQ to query against the Collection
		System.Collections.Generic.IEnumerator<SysnamesCablesSysnamesTombstones> System.Collections.Generic.IEnumerable<SysnamesCablesSysnamesTombstones>.GetEnumerator()
		{
			// Casting to the non-generic interface routes enumeration through the base collection;
			// each item is cast, so an item of another type would throw InvalidCastException.
			System.Collections.IEnumerable enumer = (System.Collections.IEnumerable)this;
			
			foreach (SysnamesCablesSysnamesTombstones entity in enumer)
			{
				yield return entity;
			}
			
			yield break;
		}

		protected override IMetadata Meta
		{
			get { return SysnamesCablesSysnamesTombstonesMetadata.Meta(); }
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// The query is created and initialised once, then reused until QueryReset clears it.
			if (this.query == null)
			{
				this.query = new SysnamesCablesSysnamesTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new SysnamesCablesSysnamesTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new SysnamesCablesSysnamesTombstones();
		}
			
		[System.ComponentModel.Browsable( false )]
		public SysnamesCablesSysnamesTombstonesQuery Query 
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysnamesCablesSysnamesTombstonesQuery();
					this.InitQuery(query);
				}
		
				return this.query;
			}
		}		
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces any existing query with the one given, initialises it for this collection, and
		/// returns the result of loading through it.
		/// </summary>
		public bool Load(SysnamesCablesSysnamesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}

		public SysnamesCablesSysnamesTombstones AddNew()
		{
			// The as cast yields null if the base creates an entity of a different type.
			SysnamesCablesSysnamesTombstones entity = base.AddNewEntity() as SysnamesCablesSysnamesTombstones;
			
			return entity;
		}
		
		public SysnamesCablesSysnamesTombstones FindByPrimaryKey(System.Guid id)
		{
			// Returns null if the base result is not of this entity type.
			return base.FindByPrimaryKey(id) as SysnamesCablesSysnamesTombstones;
		}
		

		
		/// <summary>
		/// Backing field shared by Query, GetDynamicQuery and Load.
		/// </summary>
		private SysnamesCablesSysnamesTombstonesQuery query;
	}
}
