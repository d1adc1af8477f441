/*
 * Typed collection of lock entities. The base class builds one TblLockSys per DataRow through the
 * factory overrides. As with the entity, a single cached TblLockSysQuery is created lazily and
 * wired to the collection, so loading it fills the collection. Callers can enumerate the
 * collection typed, convert it implicitly to a List<TblLockSys>, add new entities or find one by
 * primary key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("TblLockSysCollection")]
	public class TblLockSysCollection : esTblLockSysCollection, IEnumerable<TblLockSys>
	{
		public TblLockSysCollection()
		{
		}
		
		/// <summary>
		/// Copies the current entities into a new list. Later changes to the collection's
		/// membership do not show up in the list, though both hold the same entity objects.
		/// </summary>
		public static implicit operator List<TblLockSys>(TblLockSysCollection coll)
		{
			List<TblLockSys> list = new List<TblLockSys>();

			foreach (TblLockSys emp in (IEnumerable<TblLockSys>)coll)
			{ 	
				list.Add(emp);
			}		

			return list;
		}
		
		#region Protected Query Builder Factory
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TblLockSysMetadata.Meta(); }
		}
		
		#endregion		
		
			#region esDynamicQuery
		/// <summary>
		/// Shares the field behind Query, so a dynamic query built by the base class and the public
		/// Query are the same object.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblLockSysQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#endregion
		
		#region Protected virtual methods
 		
		/// <summary>
		/// Called for each loaded DataRow; the entity wraps that row.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(System.Data.DataRow row)
		{
			return new TblLockSys(row);
		}

		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new TblLockSys();
		}
			#endregion
		
	
		#region Properties	
		
		[System.ComponentModel.Browsable(false)]
		public TblLockSysQuery Query
		{
			get
			{
				if (this.query == null)
				{
 					this.query = new TblLockSysQuery();
					base.InitQuery(this.query);
				}
	
				return this.query;
			}
		}
		
		/// <summary>
		/// The next access to Query builds a new, unfiltered query wired to this collection.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		

		/// <summary>
		/// The caller's query replaces the cached one and is given this collection's connection and
		/// callback before Load runs.
		/// </summary>
		public bool Load(TblLockSysQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return Query.Load();
		}
		
		/// <summary>
		/// The as cast gives null if the base creates an object that is not a TblLockSys.
		/// </summary>
		public TblLockSys AddNew()
		{
			TblLockSys entity = base.AddNewEntity() as TblLockSys;
			return entity;
		}
		
		public TblLockSys FindByPrimaryKey(System.Int32 lockID)
		{
			return base.FindByPrimaryKey(lockID) as TblLockSys;
		}
		
		#endregion
			
		#region IEnumerable<TblLockSys> Members

		/// <summary>
		/// Each item goes through an as cast, so an item of another type comes out as null instead
		/// of throwing.
		/// </summary>
		IEnumerator<TblLockSys> IEnumerable<TblLockSys>.GetEnumerator()
		{
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;

			foreach (object entity in enumer)
			{
				yield return entity as TblLockSys;
			}
		}

		#endregion
		
		private TblLockSysQuery query;
	}
}
