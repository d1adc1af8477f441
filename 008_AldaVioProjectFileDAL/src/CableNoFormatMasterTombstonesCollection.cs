/*
 * A typed collection of tombstone entities built on the EntitySpaces base collection. The base
 * class asks it for metadata, a query object and new entities, and CreateEntityForCollection turns
 * each loaded DataRow into a CableNoFormatMasterTombstones. One query object is kept per
 * collection and reused until QueryReset clears it. The collection can be enumerated as typed
 * entities or copied into a List through the implicit conversion.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [XmlType("CableNoFormatMasterTombstonesCollection")]
    [DebuggerDisplay("Count = {Count}")]
	public class CableNoFormatMasterTombstonesCollection : esCableNoFormatMasterTombstonesCollection, IEnumerable<CableNoFormatMasterTombstones>
	{
		#region LinqTo Operator

		/// <summary>
		/// Copies the entity references into a new list. Entities added to the collection later do
		/// not appear in that list.
		/// </summary>
		static public implicit operator List<CableNoFormatMasterTombstones>(CableNoFormatMasterTombstonesCollection coll)
		{
			List<CableNoFormatMasterTombstones> list = new List<CableNoFormatMasterTombstones>();

			foreach (CableNoFormatMasterTombstones emp in (IEnumerable<CableNoFormatMasterTombstones>)coll)
			{
				list.Add(emp);
			}

			return list;
		}
		#endregion
	
        #region Linq

		override protected IMetadata Meta
		{
			get
			{
				return CableNoFormatMasterTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Unlike the entity's version, this does not reset first, so conditions already placed on
		/// Query stay in effect.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CableNoFormatMasterTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// Wraps an existing DataRow, while CreateEntity below makes an entity with no row data.
		/// </summary>
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new CableNoFormatMasterTombstones(row);			
		}

		override protected esEntity CreateEntity()
		{
			return new CableNoFormatMasterTombstones();			
		}
		#endregion
		

		#region Query Logic
		[BrowsableAttribute( false )]
		public CableNoFormatMasterTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CableNoFormatMasterTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(CableNoFormatMasterTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
        #endregion		

		public CableNoFormatMasterTombstones AddNew()
		{
			CableNoFormatMasterTombstones entity = base.AddNewEntity() as CableNoFormatMasterTombstones;
			return entity;
		}

		/// <summary>
		/// Returns null when the base lookup finds nothing, because the cast of null gives null.
		/// </summary>
		public CableNoFormatMasterTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as CableNoFormatMasterTombstones;
		}
		
		#region IEnumerable<CableNoFormatMasterTombstones> Members

		/// <summary>
		/// Walks the non-generic enumerator and casts each item. An item of another type comes out
		/// as null instead of throwing.
		/// </summary>
		IEnumerator<CableNoFormatMasterTombstones> IEnumerable<CableNoFormatMasterTombstones>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this;
			System.Collections.IEnumerator iterator = enumer.GetEnumerator();
			while (iterator.MoveNext())
			{
				yield return iterator.Current as CableNoFormatMasterTombstones;
			}
		}

		#endregion
		
		/// <summary>
		/// This field is shared by Query, GetDynamicQuery and Load, and is null until first use or
		/// after QueryReset.
		/// </summary>
		private CableNoFormatMasterTombstonesQuery query;
	}
}
