/*
 * Holds many drawing entities and lets them be enumerated as a typed sequence.
 * CreateEntityForCollection wraps a DataRow in a TblDrawings, CreateEntity makes an empty one, and
 * AddNew and FindByPrimaryKey cast the base results back to TblDrawings. The query field is
 * created lazily and shared by GetDynamicQuery and Query, cleared by QueryReset and replaced by
 * Load, and InitQuery runs each time a query is stored.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblDrawingsCollection")]

	public class TblDrawingsCollection : esTblDrawingsCollection, IEnumerable<TblDrawings>
	{
		public TblDrawingsCollection()
		{
		}
		
		/// <summary>
		/// Copies the element references into a new list in enumeration order, so items added to
		/// the collection afterwards do not appear in the list.
		/// </summary>
		public static implicit operator List<TblDrawings>(TblDrawingsCollection coll)
		{
			List<TblDrawings> list = new List<TblDrawings>();
			
			foreach (TblDrawings emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}

		#region IEnumerable<TblDrawings> Members

		/// <summary>
		/// Each element of the untyped enumeration is cast to TblDrawings, so an element of any
		/// other type would throw InvalidCastException.
		/// </summary>
		IEnumerator<TblDrawings> IEnumerable<TblDrawings>.GetEnumerator()
		{
			foreach (TblDrawings obj in (IEnumerable)this)
			{
				yield return obj;
			}
			
			yield break;
		}

		#endregion
		
		#region Public MetaData Accessor
		
		protected override IMetadata Meta
		{
			get
			{
				return TblDrawingsMetadata.Meta();
			}
		}

		#endregion

		#region Dynamic Query Accessor & Methods

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblDrawingsQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblDrawings(row);
		}

		protected override esEntity CreateEntity()
		{
			return new TblDrawings();
		}
		
		[Browsable(false)]		
		public TblDrawingsQuery Query
		{
			get
            {
				if (this.query == null)
				{
					this.query = new TblDrawingsQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(TblDrawingsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		/// <summary>
		/// The as cast gives null rather than an exception if the base returns some other entity
		/// type; FindByPrimaryKey behaves the same way.
		/// </summary>
		public TblDrawings AddNew()
		{
			TblDrawings entity = base.AddNewEntity() as TblDrawings;
			return entity;
		}

		public TblDrawings FindByPrimaryKey(int drawingID)
		{
			return base.FindByPrimaryKey(drawingID) as TblDrawings;
		}

		private TblDrawingsQuery query;
	}
}
