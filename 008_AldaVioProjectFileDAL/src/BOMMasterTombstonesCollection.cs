/*
 * Holds a typed collection of tombstone entities over the untyped collection base, supplying the
 * metadata, the query, and factories that build one entity per loaded DataRow. Loading goes
 * through Query or Load, whose results come back through the base's InitQuery callback into the
 * collection. Unlike the single entity, GetDynamicQuery here keeps its cached query between calls,
 * so conditions persist until QueryReset clears it. Typed wrappers cover adding, key lookup,
 * enumeration and conversion to a List.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("BOMMasterTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class BOMMasterTombstonesCollection : esBOMMasterTombstonesCollection, IEnumerable<BOMMasterTombstones>
	{
		public BOMMasterTombstonesCollection()
		{
		}

		#region Custom Properties
		#endregion
		
		#region Static Quick Access Methods
		/// <summary>
		/// Copies the current members into a new list, so adding or removing list items leaves the
		/// collection unchanged; an empty collection gives an empty list.
		/// </summary>
		public static implicit operator List<BOMMasterTombstones>(BOMMasterTombstonesCollection coll)
		{
			List<BOMMasterTombstones> list = new List<BOMMasterTombstones>();
			
			foreach (BOMMasterTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return BOMMasterTombstonesMetadata.Meta(); }
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new BOMMasterTombstonesQuery();
				this.InitQuery(query);
			}
	
			return query;
		}
		
		/// <summary>
		/// Called by the base for each row it populates, so each entity wraps its own row.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new BOMMasterTombstones(row);
		}
	
		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new BOMMasterTombstones();
		}
	
		#endregion
		
		
		#region Properties	
		
		[BrowsableAttribute( false )]
		public BOMMasterTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new BOMMasterTombstonesQuery();
					InitQuery(this.query);
				}
	
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(BOMMasterTombstonesQuery query)
		{
			this.query = query;				
			this.InitQuery(this.query);
			return Query.Load();
		}
		
		public BOMMasterTombstones AddNew()
		{
			BOMMasterTombstones entity = base.AddNewEntity() as BOMMasterTombstones;
			
			return entity;		
		}

		public BOMMasterTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as BOMMasterTombstones;
		}
		#endregion
		

		#region IEnumerable<BOMMasterTombstones> Members

		/// <summary>
		/// Wraps the untyped enumerator; the as cast yields null for any item that is not a
		/// BOMMasterTombstones instead of throwing.
		/// </summary>
		IEnumerator<BOMMasterTombstones> IEnumerable<BOMMasterTombstones>.GetEnumerator()
		{
			System.Collections.IEnumerable enumerable = this;
			System.Collections.IEnumerator iterator = enumerable.GetEnumerator();

			while (iterator.MoveNext())
				yield return iterator.Current as BOMMasterTombstones;
		}

		#endregion
		
		private BOMMasterTombstonesQuery query;
	}
}
