using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;

using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Collection of TblEquipment rows; it can be enumerated as TblEquipment and converted
	/// implicitly to a List.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblEquipmentCollection")]
	public class TblEquipmentCollection : esTblEquipmentCollection, IEnumerable<TblEquipment>
	{
		private TblEquipmentQuery query;

		public TblEquipmentCollection()
		{
		}

		/// <summary>
		/// Copies into a new list, so later changes to the list do not touch the collection.
		/// </summary>
		public static implicit operator List<TblEquipment>(TblEquipmentCollection coll)
		{
			List<TblEquipment> list = new List<TblEquipment>();
			
			foreach (TblEquipment emp in coll)
				list.Add(emp);

			return list;
		}
		
		#region Protected Method - GetDynamicQuery
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblEquipmentQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion
		
		#region Protected Method - CreateEntityForCollection
		/// <summary>
		/// Used when rows are loaded from a DataTable, so each row becomes a TblEquipment.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblEquipment(row);
		}
		#endregion
				
		#region Protected Method - CreateEntity
		
		protected override esEntity CreateEntity()
		{
			return new TblEquipment();
		}
		#endregion

		#region Utility Methods
		
		protected override IMetadata Meta
		{
			get
			{
				return TblEquipmentMetadata.Meta();
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TblEquipmentQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblEquipmentQuery();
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
		///  Loads an entity collection by the specified DynamicQuery object.
		/// </summary>
		/// <returns>True if the collection loaded successfully, false if the collection failed to load, or loaded no rows.</returns>
		public bool Load(TblEquipmentQuery query)
		{
			// The supplied query replaces any cached one and is wired to this collection before
			// loading.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
			
		#endregion
		
		#region AddNew
	
		/// <summary>
		/// Adds a new entity to the collection.
		/// </summary>
		/// <returns>An instance of the added entity.</returns>
		public TblEquipment AddNew()
		{
			// The base call adds the entity to the collection; the cast gives the typed reference
			// back.
			TblEquipment entity = base.AddNewEntity() as TblEquipment;
			
			return entity;
		}

		#endregion	
	
		#region Find By Primary Key(s)
		
		/// <summary>
		/// Finds an TblEquipment instance by the primary key(s). It only
		/// operates against what is currently in the TblEquipmentCollection and does not
		/// touch the database.
		/// </summary>
		public TblEquipment FindByPrimaryKey(int equipmentID)
		{
			// Searches only entities already in memory; returns null when none has this
			// EquipmentID.
			return base.FindByPrimaryKey(equipmentID) as TblEquipment;
		}
		#endregion
		
		#region IEnumerable<TblEquipment> Members

		IEnumerator<TblEquipment> IEnumerable<TblEquipment>.GetEnumerator()
		{
			// Goes through the non-generic enumerator; an item that is not a TblEquipment yields
			// null.
			foreach (object obj in (System.Collections.IEnumerable)this)
				yield return obj as TblEquipment;
		}
		#endregion
	}
}
