/*
 * Typed collection of LockCablesTombstones entities over a generated base collection. The base
 * builds entities from data rows through CreateEntityForCollection and CreateEntity.
 * GetDynamicQuery and Query share one cached query field, which QueryReset clears. The typed
 * enumerator and the List conversion walk the untyped base enumeration and cast each item.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("LockCablesTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class LockCablesTombstonesCollection : esLockCablesTombstonesCollection, IEnumerable<LockCablesTombstones>
	{
		#region Implicit Operators
		
		/// <summary>
		/// Copies the items into a new list, which does not follow later changes to the collection.
		/// </summary>
		public static implicit operator List<LockCablesTombstones>(LockCablesTombstonesCollection coll)
		{
			List<LockCablesTombstones> list = new List<LockCablesTombstones>();

			foreach (LockCablesTombstones obj in (IEnumerable<LockCablesTombstones>)coll)
			{
				list.Add(obj);
			}
			return list;
		}
		
		#endregion
		
		#region LINQ Support
		
		override protected IMetadata Meta
		{
			get { return LockCablesTombstonesMetadata.Meta(); }
		}
		
		private LockCablesTombstonesQuery query;
		
		/// <summary>
		/// Unlike the single-entity class, this does not reset the query first. Conditions added
		/// earlier to the cached query stay on it until QueryReset is called.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new LockCablesTombstonesQuery();
				InitQuery(query);
			}
			
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row) {
			return new LockCablesTombstones(row);
		}
		
		protected override esEntity CreateEntity() {
			return new LockCablesTombstones();
		}
		
		#endregion
			
		[BrowsableAttribute(false)]
		public LockCablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new LockCablesTombstonesQuery();
					InitQuery(query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces the cached query with the caller's one and wires it to this collection before
		/// loading.
		/// </summary>
		public bool Load(LockCablesTombstonesQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
		public LockCablesTombstones AddNew()
		{
			LockCablesTombstones entity = base.AddNewEntity() as LockCablesTombstones;
			
			return entity;
		}

		/// <summary>
		/// The as cast yields null instead of throwing when the base lookup returns nothing of type
		/// LockCablesTombstones.
		/// </summary>
		public LockCablesTombstones FindByPrimaryKey(Guid id)
		{
			return base.FindByPrimaryKey(id) as LockCablesTombstones;
		}
		

		#region IEnumerable<LockCablesTombstones> Members

		/// <summary>
		/// Because of the as cast, an item of another type comes out as null rather than throwing.
		/// </summary>
		IEnumerator<LockCablesTombstones> IEnumerable<LockCablesTombstones>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as LockCablesTombstones;
			}
		}

		#endregion
	}
}
