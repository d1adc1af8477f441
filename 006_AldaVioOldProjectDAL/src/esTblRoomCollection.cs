using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Typed base for TblRoom collections; the indexer and the attach and detach methods cast the
	/// base results to TblRoom.
	/// </summary>
	[Serializable]
	public abstract class esTblRoomCollection : esEntityCollection
	{
		public esTblRoomCollection()
		{
		}

		protected override string GetCollectionName()
		{
			return "TblRoomCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblRoomQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Returns true only when loading left at least one row; an empty result gives false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query that is not an esTblRoomQuery arrives as null, and InitQuery then throws.
			this.InitQuery(query as esTblRoomQuery);
		}
		#endregion

		public virtual TblRoom DetachEntity(TblRoom entity)
		{
			return base.DetachEntity(entity) as TblRoom;
		}

		public virtual TblRoom AttachEntity(TblRoom entity)
		{
			return base.AttachEntity(entity) as TblRoom;
		}

		public virtual void Combine(TblRoomCollection collection)
		{
			base.Combine(collection);
		}

		new public TblRoom this[int index]
		{
			get { return base[index] as TblRoom; }
		}

		public override Type GetEntityType()
		{
			return typeof(TblRoom);
		}
	}
}
