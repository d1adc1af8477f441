/*
 * Typed collection of TblInternalTracking entities that builds its own query object on demand,
 * loads rows through it and hands the entities to LINQ and List code. GetDynamicQuery, the Query
 * property and Load all share the one query field, so the object they return is the one whose
 * results fill this collection. QueryReset clears that field, so the next access builds a fresh
 * query.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType(TypeName = "TblInternalTrackingCollection")]
	public class TblInternalTrackingCollection : esTblInternalTrackingCollection, IEnumerable<TblInternalTracking>
	{
		private TblInternalTrackingQuery query;

		public TblInternalTrackingCollection()
		{
		}

		/// <summary>
		/// Builds a new list by walking the typed enumerator, so adding to or removing from the
		/// list later does not change the collection's membership, or the reverse.
		/// </summary>
		public static implicit operator List<TblInternalTracking>(TblInternalTrackingCollection coll)
		{
			List<TblInternalTracking> list = new List<TblInternalTracking>();
			
			foreach (TblInternalTracking emp in (IEnumerable<TblInternalTracking>)coll)
			{
				list.Add(emp);
			}

			return list;
		}
		
		override protected IMetadata Meta
		{
			get { return TblInternalTrackingMetadata.Meta(); }
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblInternalTrackingQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblInternalTracking(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new TblInternalTracking();
		}
		
			
		#region Query Logic
		[BrowsableAttribute( false )]
		public TblInternalTrackingQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblInternalTrackingQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces any earlier query with the caller's one and hooks it up through InitQuery
		/// before loading. The Query getter then finds the field already set and returns that same
		/// object instead of building a new one.
		/// </summary>
		public bool Load(TblInternalTrackingQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
			
		#region * Linq Allow for select over IEnumerable
		IEnumerator<TblInternalTracking> IEnumerable<TblInternalTracking>.GetEnumerator()
		{
			// The as cast yields null for any item that is not a TblInternalTracking, rather than
			// throwing.
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as TblInternalTracking;
			}
		}
		#endregion
		
		#region * Linq AddNew
		public TblInternalTracking AddNew()
		{
			TblInternalTracking entity = base.AddNewEntity() as TblInternalTracking;
			
			return entity;
		}

		#endregion

		#region * Linq FindByPrimaryKey
		public TblInternalTracking FindByPrimaryKey()
		{
			// Looks the entity up with an empty array of key values.
			return base.FindByPrimaryKey(new object[0]) as TblInternalTracking;
		}
		#endregion
	}
}
