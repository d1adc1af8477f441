/*
 * Concrete collection of EquipmentTombstones entities. It builds and wires its own query so that
 * loaded tables populate the collection, and it creates typed entities from DataRows. It also
 * exposes typed enumeration, key lookup and a List conversion. The query field follows the single
 * entity's pattern: created lazily, replaced through Load, cleared by QueryReset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]	
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("EquipmentTombstonesCollection")]
	public class EquipmentTombstonesCollection : esEquipmentTombstonesCollection, IEnumerable<EquipmentTombstones>
	{
		public EquipmentTombstonesCollection()
		{

		}
	
		public static implicit operator List<EquipmentTombstones>(EquipmentTombstonesCollection coll)
		{
			// Produces a new list holding the same entity references, read through the typed
			// enumerator below.
			List<EquipmentTombstones> list = new List<EquipmentTombstones>();
			
			foreach(EquipmentTombstones obj in (IEnumerable<EquipmentTombstones>)coll)
			{
				list.Add(obj);
			}
			
			return list;			
		}
			
		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				return EquipmentTombstonesMetadata.Meta();
			}
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new EquipmentTombstonesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}

		[System.ComponentModel.Browsable(false)]
		public EquipmentTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new EquipmentTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(EquipmentTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private EquipmentTombstonesQuery query;
		#endregion
		
		#region Creation Methods
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			// Called by the base collection for each loaded row, so loaded elements are
			// EquipmentTombstones.
			return new EquipmentTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new EquipmentTombstones();
		}
		
		public EquipmentTombstones AddNew()
		{
			// The 'as' cast yields null if the base returns any other type.
			EquipmentTombstones entity = base.AddNewEntity() as EquipmentTombstones;
			
			return entity;
		}

		public EquipmentTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as EquipmentTombstones;
		}
		#endregion
		
		#region IEnumerable<EquipmentTombstones> Members

		IEnumerator<EquipmentTombstones> IEnumerable<EquipmentTombstones>.GetEnumerator()
		{
			// Walks the base non-generic enumeration; 'as' turns an element of another type into
			// null instead of throwing.
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as EquipmentTombstones;
			}
		}
		
		#endregion
	}
}
