/*
 * Typed collection of LockSys entities for the EntitySpaces base: it supplies LockSysMetadata,
 * creates LockSys objects for rows, and keeps one lazily created LockSysQuery that
 * GetDynamicQuery, Query and Load share until QueryReset clears it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("LockSysCollection")]
	public class LockSysCollection : esLockSysCollection, IEnumerable<LockSys>
	{
		private LockSysQuery query;
		public LockSysCollection()
		{
		}

		/// <summary>
		/// Copies each entity reference into a new List; entities added to or removed from the
		/// collection later do not show up in the list.
		/// </summary>
		public static implicit operator List<LockSys>(LockSysCollection coll)
		{
			List<LockSys> list = new List<LockSys>();
		
			foreach (LockSys emp in coll)
			{
				list.Add(emp);
			}

			return list;
		}

		protected override IMetadata Meta
		{
			get
			{
				return LockSysMetadata.Meta();
			}
		}

		/// <summary>
		/// Creates and initializes the shared query on first use; Query and Load read and write the
		/// same field.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new LockSysQuery();
				this.InitQuery(query);
			}
			return query;
		}

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new LockSys(row);
		}

		protected override esEntity CreateEntity()
		{
			return new LockSys();
		}

		[BrowsableAttribute(false)]
		public LockSysQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new LockSysQuery();
					base.InitQuery(query);
				}

				return (LockSysQuery)query;
			}
		}

		/// <summary>
		/// Clearing the field makes the next Query or GetDynamicQuery call build a fresh query.
		/// </summary>
		public void QueryReset()
		{
			query = null;
		}

		/// <summary>
		/// Replaces the cached query with the one given, binds it to this collection, then loads
		/// through Query, which now returns that same query.
		/// </summary>
		public bool Load(LockSysQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		public LockSys AddNew()
		{
			return (LockSys)base.AddNewEntity();
		}

		/// <summary>
		/// The base result is cast to LockSys; a null from the base stays null.
		/// </summary>
		public LockSys FindByPrimaryKey(System.Int32 lockID)
		{
			return (LockSys)base.FindByPrimaryKey(lockID);
		}

		#region IEnumerable<LockSys> Members

		/// <summary>
		/// Casting to the non-generic IEnumerable enumerates through the base collection, and each
		/// item is cast to LockSys as it is yielded.
		/// </summary>
		System.Collections.Generic.IEnumerator<LockSys> System.Collections.Generic.IEnumerable<LockSys>.GetEnumerator()
		{
			IEnumerable enumer = (IEnumerable) this;
			foreach (LockSys obj in enumer)
			{
				yield return obj;
			}
			yield break;
		}

		#endregion
	}
}
