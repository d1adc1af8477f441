#region Using directives

using System;

using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]	
	[System.Xml.Serialization.XmlType("AccountInfoTombstonesCollection")]
	public class AccountInfoTombstonesCollection : esAccountInfoTombstonesCollection, IEnumerable<AccountInfoTombstones>
	{
		public AccountInfoTombstonesCollection()
		{
		}
		
		#region Implicit Cast

		/// <summary>
		/// Copies references into a new list; later changes to the collection do not affect the
		/// list.
		/// </summary>
		static public implicit operator List<AccountInfoTombstones>(AccountInfoTombstonesCollection coll)
		{
			List<AccountInfoTombstones> list = new List<AccountInfoTombstones>();
			
			foreach (AccountInfoTombstones obj in coll)
			{				
				list.Add(obj);
			}
			return list;
		}
		#endregion
	
		#region MetadataProperty
		
		protected override IMetadata Meta
		{
			get
			{
				return AccountInfoTombstonesMetadata.Meta();
			}
		}
		#endregion
		
		#region Query Logic
		
		private AccountInfoTombstonesQuery query;		
		
		/// <summary>
		/// Lazily creates and wires the query once; later loads reuse it with any conditions
		/// already added.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				query = new AccountInfoTombstonesQuery();
			   	this.InitQuery(query);
			}

			return this.query;
		}
		#endregion
		
				
		#region Properties
		
		///<summary>
		/// Provides access to the query that returned this collection
		///</summary>
		[System.ComponentModel.Browsable(false)]
		public AccountInfoTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new AccountInfoTombstonesQuery();
					this.InitQuery(query);
				}
	
				return query;
			}	
		}
		
		///<summary>
		/// Clears the dynamic query so that a new one is created on next access.
		///</summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		///<summary>
		/// loads the collection from the dynamic query property
		///</summary>
		public bool Load(AccountInfoTombstonesQuery query)
		{
			// The supplied query becomes the cached one and is rewired to load into this
			// collection.
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}	
		
		#endregion
		
		#region Methods
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
		   	return new AccountInfoTombstones(row);
		}
		
		override protected esEntity CreateEntity()
		{
		   	return new AccountInfoTombstones();
		}
		#endregion
		
		#region Find
		/// <summary>
		/// Adds a new entity to the collection.
		/// </summary>
		public AccountInfoTombstones AddNew()
		{
			// The base creates the entity through CreateEntity, so the cast always yields
			// AccountInfoTombstones.
			AccountInfoTombstones entity = base.AddNewEntity() as AccountInfoTombstones;	
			return entity;
		}


		/// <summary>
		/// Finds the entity in the collection by its primary key.
		/// </summary>
		public AccountInfoTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as AccountInfoTombstones;
		}


		#endregion

		#region IEnumerable<AccountInfoTombstones> Members

		IEnumerator<AccountInfoTombstones> IEnumerable<AccountInfoTombstones>.GetEnumerator()
		{
			// Going through the non-generic enumerator avoids recursing into this generic
			// GetEnumerator.
			System.Collections.IEnumerable enumer = this;
			foreach (object obj in enumer)
			{
				// Items that are not AccountInfoTombstones come out as null rather than throwing.
				yield return obj as AccountInfoTombstones;
			}
		}

		#endregion
	}
}
