/*
 * Strongly typed collection of TblRoom entities. It supplies the metadata and creates TblRoom
 * instances for loaded rows and new entries. One cached TblRoomQuery is shared by Query,
 * GetDynamicQuery and Load, and InitQuery routes that query's results into the collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("TblRoomCollection")]
	public class TblRoomCollection : esTblRoomCollection, IEnumerable<TblRoom>
	{	
		public TblRoomCollection()
		{
		}
		
		/// <summary>
		/// Copies the entity references into a new List in enumeration order; an empty collection
		/// gives an empty list.
		/// </summary>
		public static implicit operator List<TblRoom>(TblRoomCollection coll)
		{
			List<TblRoom> list = new List<TblRoom>();
			
			foreach (TblRoom emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}

		#region Query Logic
		private TblRoomQuery query;
		
		protected override IMetadata Meta
		{
			get
			{
				return TblRoomMetadata.Meta();
			}
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblRoomQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblRoom(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblRoom();
		}
		
		[BrowsableAttribute( false )]
		public TblRoomQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblRoomQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(TblRoomQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion
		
		#region IEnumerable<TblRoom> Members
		
		IEnumerator<TblRoom> IEnumerable<TblRoom>.GetEnumerator()
		{
			// Enumerating through the non-generic interface reaches the base enumerator; a foreach
			// over the generic interface would call this method again without end.
			IEnumerable enumerable = (IEnumerable)this;
			
			foreach(TblRoom obj in enumerable)
			{
				yield return obj;
			}
		}
		
		#endregion
		
		#region Strongly-Typed Methods
		public TblRoom AddNew()
		{
			// The as cast gives null rather than throwing if the base returns another type.
			TblRoom entity = base.AddNewEntity() as TblRoom;
		
			return entity;
		}
		
		
		public TblRoom FindByPrimaryKey(System.Int32 roomID)
		{
			return base.FindByPrimaryKey(roomID) as TblRoom;
		}
		#endregion
		
	}
}
