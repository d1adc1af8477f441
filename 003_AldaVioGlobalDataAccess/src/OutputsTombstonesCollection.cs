/*
 * Typed collection of outputs tombstone entities. The base collection builds members through
 * CreateEntity and CreateEntityForCollection, and loads them through a query cached in one field
 * shared by GetDynamicQuery, Query and Load. InitQuery wires that query's load callback to this
 * collection, so loading fills it, and QueryReset drops the cached query. The generic enumerator
 * and the implicit List conversion give typed iteration and copying.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType("OutputsTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class OutputsTombstonesCollection : esOutputsTombstonesCollection, IEnumerable<OutputsTombstones>
	{
		public OutputsTombstonesCollection()
		{
		
		}

		/// <summary>
		/// Copies each member reference into a new list, so an empty collection yields an empty
		/// list.
		/// </summary>
		public static implicit operator List<OutputsTombstones>(OutputsTombstonesCollection coll)
		{
			List<OutputsTombstones> list = new List<OutputsTombstones>();
			
			foreach (OutputsTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}

		protected override IMetadata Meta
		{
			get { return OutputsTombstonesMetadata.Meta(); }
		}
		
		
		
		override protected esDynamicQuery GetDynamicQuery()	
		{
			if (this.query == null)
			{
				this.query = new OutputsTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new OutputsTombstones(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new OutputsTombstones();
		}
			
		[BrowsableAttribute( false )]
		public OutputsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new OutputsTombstonesQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		} 
		
		public void QueryReset()
		{
			this.query = null;
		}		
		

		public bool Load(OutputsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);		
			return this.Query.Load();
		}



		public OutputsTombstones AddNew()
		{
			OutputsTombstones entity = base.AddNewEntity() as OutputsTombstones;
			
			return entity;
		}

		/// <summary>
		/// Uses the base lookup and casts with as, so a key with no match gives null.
		/// </summary>
		public OutputsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as OutputsTombstones;
		}

		#region IEnumerable< OutputsTombstones> Members

		IEnumerator<OutputsTombstones> IEnumerable<OutputsTombstones>.GetEnumerator()
		{
			// Walks the base non-generic enumeration and casts each item to the entity type.
			foreach (OutputsTombstones obj in (System.Collections.IEnumerable)this)
				yield return obj;
			
			yield break;
		}

		#endregion

		private OutputsTombstonesQuery query;
	}
}
