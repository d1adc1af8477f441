/*
 * Typed collection of account-info entities on top of esTblAccountInfoCollection. Like the entity,
 * it keeps one lazily built TblAccountInfoQuery shared by GetDynamicQuery, Query and Load.
 * InitQuery hooks that query to this collection, so a load fills the collection with rows.
 * CreateEntity and CreateEntityForCollection give the base class TblAccountInfo instances, which
 * AddNew, FindByPrimaryKey and the generic enumerator cast back to the concrete type. An implicit
 * conversion copies the items into a List.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[XmlType("TblAccountInfoCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class TblAccountInfoCollection : esTblAccountInfoCollection, System.Collections.Generic.IEnumerable<TblAccountInfo>
	{
		public TblAccountInfoCollection()
		{
		}
		
		public static implicit operator System.Collections.Generic.List<TblAccountInfo>(TblAccountInfoCollection coll)
		{
			// A new list is built on each conversion; adding to or removing from it leaves the
			// collection unchanged, though the items are the same entity objects.
			System.Collections.Generic.List<TblAccountInfo> list = new System.Collections.Generic.List<TblAccountInfo>();
			
			foreach (TblAccountInfo emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return TblAccountInfoMetadata.Meta();
			}
		}

		
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblAccountInfoQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			// Wraps the given row in an entity so its columns read through the typed properties.
			return new TblAccountInfo(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new TblAccountInfo();
		}
		
		
		#region Query
		[BrowsableAttribute( false )]
		public TblAccountInfoQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblAccountInfoQuery();
					this.InitQuery(this.query);
				}
		
				return this.query;			
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		

		public bool Load(TblAccountInfoQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		#region AddNew
		public TblAccountInfo AddNew()
		{
			TblAccountInfo entity = this.AddNewEntity() as TblAccountInfo;
			
			return entity;
		}

		#endregion
		
		#region FindByPrimaryKey
		public TblAccountInfo FindByPrimaryKey()
		{
			return base.FindByPrimaryKey() as TblAccountInfo;
		}

		#endregion
		
		#region IEnumerable<TblAccountInfo> Members
		
		System.Collections.Generic.IEnumerator<TblAccountInfo> System.Collections.Generic.IEnumerable<TblAccountInfo>.GetEnumerator()
		{
			// Walks the non-generic enumerator and casts each item with as, which gives callers a
			// typed foreach.
			System.Collections.IEnumerable enumer = this as System.Collections.IEnumerable;
			
			foreach (object entity in enumer)
			{
				yield return entity as TblAccountInfo;
			}
		}
		
		#endregion
		
		private TblAccountInfoQuery query;
	}
}
