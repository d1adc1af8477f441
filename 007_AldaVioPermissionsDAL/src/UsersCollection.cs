/*
 * A collection of Users entities, the multi-row counterpart of Users. It loads the same way: a
 * lazily created UsersQuery, shared by GetDynamicQuery and Query, is set up with InitQuery and
 * then loaded. CreateEntityForCollection and CreateEntity give the base collection Users
 * instances, built from a DataRow or empty. The typed helpers and the IEnumerable<Users>
 * implementation cast the base collection's untyped items to Users.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("UsersCollection")]
	public class UsersCollection : esUsersCollection, IEnumerable<Users>
	{
		public UsersCollection()
		{
		}

		#region Implicit Operators
				
		/// <summary>
		/// This builds a separate list, so adding or removing items in it leaves the collection
		/// unchanged. The entity objects themselves are shared, not copied.
		/// </summary>
		public static implicit operator List<Users>(UsersCollection coll)
		{
			List<Users> list = new List<Users>();

			foreach (Users entity in (IEnumerable<Users>)coll)
				list.Add(entity);
				
			return list;
		}
		#endregion

		#region Query Logic

		override protected IMetadata Meta
		{
			get { return UsersMetadata.Meta(); }
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new UsersQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new Users(row);
		}

		protected override esEntity CreateEntity()
		{
			return new Users();
		}

		[System.ComponentModel.Browsable(false)]
		public UsersQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UsersQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(UsersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		private UsersQuery query;
		#endregion

		public Users AddNew()
		{
			Users entity = base.AddNewEntity() as Users;
			return entity;
		}

		/// <summary>
		/// The lookup is done by the base collection. The 'as' cast yields null rather than
		/// throwing if the result isn't a Users.
		/// </summary>
		public Users FindByPrimaryKey(System.Int32 pk)
		{
			return base.FindByPrimaryKey(pk) as Users;
		}

		#region IEnumerable<Users> Members

		/// <summary>
		/// This wraps the untyped enumerator. The 'as' cast yields null for any element that isn't
		/// a Users instead of throwing.
		/// </summary>
		IEnumerator<Users> IEnumerable<Users>.GetEnumerator()
		{
			IEnumerable enumerable = this as IEnumerable;
			IEnumerator enumerator = enumerable.GetEnumerator();

			while (enumerator.MoveNext())
			{
				yield return enumerator.Current as Users;
			}
		}

		#endregion
	}	
}
