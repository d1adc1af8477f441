/*
 * Typed collection of PreferencesTombstones rows built on esPreferencesTombstonesCollection. Each
 * DataRow of loaded data is wrapped as a PreferencesTombstones by CreateEntityForCollection.
 * AddNew and FindByPrimaryKey cast the base results back to that type. As on the single entity,
 * the query is created lazily and cached. QueryReset discards it and Load swaps in a caller's
 * query. Typed enumeration and the implicit List conversion both walk the base collection's
 * non-generic enumerator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType("PreferencesTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class PreferencesTombstonesCollection : esPreferencesTombstonesCollection, IEnumerable<PreferencesTombstones>
	{
		public PreferencesTombstonesCollection()
		{
	
		}	
		
		/// <summary>
		/// Copies the members into a new List through the typed enumerator, so later adds or
		/// removals on the collection do not change the list.
		/// </summary>
		public static implicit operator List<PreferencesTombstones>(PreferencesTombstonesCollection coll)
		{
			List<PreferencesTombstones> list = new List<PreferencesTombstones>();
			
			foreach (PreferencesTombstones emp in (IEnumerable<PreferencesTombstones>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}

		#region Query Logic

		protected override IMetadata Meta
		{
			get { return PreferencesTombstonesMetadata.Meta(); }
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PreferencesTombstonesQuery();
				base.InitQuery(this.query);
			}
			
			return this.query;
		}		

		#endregion
		
		#region Linq to ESQL
	
		#endregion	
		
		#region Strongly Typed Methods
	
		/// <summary>
		/// Wraps one DataRow of loaded data as a PreferencesTombstones entity.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new PreferencesTombstones(row);
		}

		/// <summary>
		/// Supplies an empty PreferencesTombstones when the base class needs a new member, as
		/// AddNew does through AddNewEntity.
		/// </summary>
		override protected esEntity CreateEntity()
		{
			return new PreferencesTombstones();
		}
				
		#endregion

		#region Public Properties		
		[BrowsableAttribute(false)]
		public PreferencesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PreferencesTombstonesQuery();
					base.InitQuery(this.query);
				}
	
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(PreferencesTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}		
		
		public PreferencesTombstones AddNew()
		{
			PreferencesTombstones entity = base.AddNewEntity() as PreferencesTombstones;
			return entity;
		}

		/// <summary>
		/// Searches by the Guid key. The as cast turns any result that is not a
		/// PreferencesTombstones into null rather than throwing.
		/// </summary>
		public PreferencesTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as PreferencesTombstones;
		}
		
		#endregion		
		
		#region IEnumerable<PreferencesTombstones> Members

		/// <summary>
		/// Walks the base collection's non-generic enumeration. The as cast yields null for any
		/// item of another type.
		/// </summary>
		IEnumerator<PreferencesTombstones> IEnumerable<PreferencesTombstones>.GetEnumerator()
		{
			foreach (object obj in (System.Collections.IEnumerable)this)
			{
				yield return obj as PreferencesTombstones;
			}
		}

		#endregion
		
		private PreferencesTombstonesQuery query;
	}
}
