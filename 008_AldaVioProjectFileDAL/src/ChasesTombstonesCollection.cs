/*
 * Typed collection of ChasesTombstones rows, the delete markers that Chases.MarkAsDeleted adds.
 * Its query is built lazily and hooked up with InitQuery so that a load fills this collection. The
 * entity factory overrides make every row come back as ChasesTombstones, and the typed enumerator
 * and the List conversion expose the rows without casts.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ChasesTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ChasesTombstonesCollection : esChasesTombstonesCollection, IEnumerable<ChasesTombstones>
	{
		public ChasesTombstonesCollection()
		{
		}

		#region Static Quick Access Methods

		/// <summary>
		/// Copies references into a new list in enumeration order; an empty collection gives an
		/// empty list.
		/// </summary>
		public static implicit operator List<ChasesTombstones>(ChasesTombstonesCollection coll)
		{
			List<ChasesTombstones> list = new List<ChasesTombstones>();
			
			foreach (ChasesTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}
		#endregion

		#region Dynamic Query/ADO.NET Methods

		protected override IMetadata Meta
		{
			get
			{
				return ChasesTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Unlike Chases.GetDynamicQuery, this does not reset, so the same query and its conditions
		/// are reused until QueryReset.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ChasesTombstonesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		/// <summary>
		/// Used when rows are materialised from a loaded table, whereas CreateEntity backs AddNew.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new ChasesTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new ChasesTombstones();
		}

		[BrowsableAttribute( false )]
		public ChasesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ChasesTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces any existing query, so its earlier conditions are discarded.
		/// </summary>
		public bool Load(ChasesTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}

		public ChasesTombstones AddNew()
		{
			ChasesTombstones entity = base.AddNewEntity() as ChasesTombstones;
			return entity;
		}

		/// <summary>
		/// The as cast yields null if the base returns anything other than a ChasesTombstones.
		/// </summary>
		public ChasesTombstones FindByPrimaryKey(Guid id)
		{
			return base.FindByPrimaryKey(id) as ChasesTombstones;
		}

		private ChasesTombstonesQuery query;

		#endregion

		#region IEnumerable<ChasesTombstones> Members
		
		/// <summary>
		/// Wraps the untyped enumerator and casts each element.
		/// </summary>
		IEnumerator<ChasesTombstones> IEnumerable<ChasesTombstones>.GetEnumerator()
		{
			foreach(ChasesTombstones obj in (System.Collections.IEnumerable)this)
			{
				yield return obj;
			}
		}
		
		#endregion
	}
}
