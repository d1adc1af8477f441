using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// This is the concrete tombstone collection. It is enumerable as the typed entity and
	/// convertible to List.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("UnassignedCablesTombstonesCollection")]
	public class UnassignedCablesTombstonesCollection : esUnassignedCablesTombstonesCollection, IEnumerable<UnassignedCablesTombstones>
	{
		private UnassignedCablesTombstonesQuery query;
		
		
		public UnassignedCablesTombstonesCollection()
		{
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return UnassignedCablesTombstonesMetadata.Meta();
			}
		}
		
		
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new UnassignedCablesTombstonesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		/// <summary>
		/// Rows loaded from the database are wrapped as typed entities. AddNew goes through
		/// CreateEntity instead.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new UnassignedCablesTombstones(row);	
		}
		
		protected override esEntity CreateEntity()
		{
			return new UnassignedCablesTombstones();
		}		
		
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Used to explicitly work with a query object during a Load.
		/// </summary>
		[BrowsableAttribute(false)]
		public UnassignedCablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UnassignedCablesTombstonesQuery();
					this.InitQuery(this.query);
				}
					
				return this.query;
			}
		}
		
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Let's you manually release the query object - smart Load() logic uses the query object 
		/// to determine if new or existing data needs to be loaded
		/// </summary>		
		public void QueryReset()
		{
			this.query = null;
		}		
		
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Allows for a Load using an instance of a query object. Normally you don't use this but instead
		/// invoke the Query object's Load method.
		/// </summary>
		/// <param name="query">An instance of a query on this entity</param>
		/// <returns>True is data is found, false otherwise</returns>		
		public bool Load(UnassignedCablesTombstonesQuery query)
		{
			// The passed query becomes the cached one, so later Query accesses reuse its
			// conditions.
			this.query = query;
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}
		
		/// <summary>
		/// Creates a new instance of the UnassignedCablesTombstones object.
		/// <returns>An instance of the UnassignedCablesTombstones object</returns>
		/// </summary>		
		public UnassignedCablesTombstones AddNew()
		{
			UnassignedCablesTombstones entity = base.AddNewEntity() as UnassignedCablesTombstones;
			
			return entity;
		}

		public UnassignedCablesTombstones FindByPrimaryKey(System.Guid id)
		{
			// The base FindByPrimaryKey returns null when no loaded entity has this Id, and this
			// cast keeps that null.
			return base.FindByPrimaryKey(id) as UnassignedCablesTombstones;
		}
		
#region IEnumerable<UnassignedCablesTombstones> Members

		IEnumerator<UnassignedCablesTombstones> IEnumerable<UnassignedCablesTombstones>.GetEnumerator()
		{
			// Going through the non-generic enumerator avoids recursing into this explicit generic
			// implementation.
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;
			
			foreach (object obj in enumer)
			{
				yield return obj as UnassignedCablesTombstones;
			}
		}
		
#endregion

		/// <summary>
		/// This copies the entities at the time of conversion. Later changes to the collection's
		/// membership are not reflected in the list.
		/// </summary>
		public static implicit operator List<UnassignedCablesTombstones>(UnassignedCablesTombstonesCollection coll)
		{
			List<UnassignedCablesTombstones> list = new List<UnassignedCablesTombstones>();
			
			foreach (UnassignedCablesTombstones emp in coll)
			{
				list.Add(emp);
			}
			return list;
		}
	}
}
