/*
 * Strongly typed collection of DrawingStatesEnumTombstones entities built on the library's generic
 * collection. The base class calls CreateEntityForCollection for each loaded DataRow and
 * CreateEntity for new entries, and these overrides return this entity type. A query created
 * lazily by Query or GetDynamicQuery, or passed to Load, is wired through InitQuery so that loaded
 * rows fill this collection. The cast helpers and the typed enumerator hand the stored entities
 * back as DrawingStatesEnumTombstones.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion
			
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("DrawingStatesEnumTombstonesCollection")]
	public class DrawingStatesEnumTombstonesCollection : esDrawingStatesEnumTombstonesCollection, IEnumerable<DrawingStatesEnumTombstones>
	{
		public DrawingStatesEnumTombstonesCollection()
		{
		}

		#region Static Quick Access Methods
		/// <summary>
		/// Copies each enumerated entity into a new list, so adding or removing list items leaves
		/// the collection itself unchanged.
		/// </summary>
		public static implicit operator List<DrawingStatesEnumTombstones>(DrawingStatesEnumTombstonesCollection coll)
		{
			List<DrawingStatesEnumTombstones> list = new List<DrawingStatesEnumTombstones>();
			
			foreach (DrawingStatesEnumTombstones emp in coll)
				list.Add(emp);
				
			return list;
		}
		#endregion

		#region Housekeeping methods
		protected override IMetadata Meta
		{
			get { return DrawingStatesEnumTombstonesMetadata.Meta(); }
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Unlike the single entity, the collection keeps its cached query here instead of
			// resetting it first.
			if (this.query == null)
			{
				this.query = new DrawingStatesEnumTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new DrawingStatesEnumTombstones(row);
		}

		protected override esEntity CreateEntity()
		{
			return new DrawingStatesEnumTombstones();
		}
		#endregion

		#region Dynamic Query Implementation

		[BrowsableAttribute( false )]
		public DrawingStatesEnumTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DrawingStatesEnumTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(DrawingStatesEnumTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		#endregion

		public DrawingStatesEnumTombstones AddNew()
		{
			// The as-cast returns the new entry typed, or null if the base created some other
			// type.
			DrawingStatesEnumTombstones entity = base.AddNewEntity() as DrawingStatesEnumTombstones;
			return entity;
		}

		public DrawingStatesEnumTombstones FindByPrimaryKey(System.Guid id)
		{
			// The as-cast yields null when the base lookup returns nothing of this type.
			return base.FindByPrimaryKey(id) as DrawingStatesEnumTombstones;
		}

		#region IEnumerable<DrawingStatesEnumTombstones> Members

		IEnumerator<DrawingStatesEnumTombstones> IEnumerable<DrawingStatesEnumTombstones>.GetEnumerator()
		{
			// Wraps the base non-generic enumerator; any item of another type comes out as null
			// from the as-cast.
			IEnumerator iter = ((IEnumerable)this).GetEnumerator();
			while (iter.MoveNext())
			{
				yield return iter.Current as DrawingStatesEnumTombstones;
			}
		}

		#endregion
		
		private DrawingStatesEnumTombstonesQuery query;
	}
}
