/*
 * Concrete collection of prefs rows: the base class builds one TblProjectPrefs per DataRow through
 * CreateEntityForCollection. A lazily built query held in one field serves both GetDynamicQuery
 * and Query, and Load can swap in a caller's query. Typed wrappers cast base results for AddNew
 * and FindByPrimaryKey, and the implicit List conversion and the typed enumerator both walk the
 * untyped enumeration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


using System.ComponentModel;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[XmlType("TblProjectPrefsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblProjectPrefsCollection : esTblProjectPrefsCollection, IEnumerable<TblProjectPrefs>
	{
		public TblProjectPrefsCollection()
		{
		}

		static public implicit operator List<TblProjectPrefs>(TblProjectPrefsCollection coll)
		{
			// Copies each entity reference into a new list, so entities added to or removed from
			// the collection later do not show in it.
			List<TblProjectPrefs> list = new List<TblProjectPrefs>();
			
			foreach (TblProjectPrefs emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}

		override protected IMetadata Meta
		{
			get
			{
				return TblProjectPrefsMetadata.Meta();
			}
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblProjectPrefsQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblProjectPrefs(row);
		}

		override protected esEntity CreateEntity()
		{
			return new TblProjectPrefs();
		}
		
		#region Dynamic LINQ Methods
		
		[Browsable(false)]
		public TblProjectPrefsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblProjectPrefsQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
			
		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(TblProjectPrefsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();	
		}
		
		#endregion

		public TblProjectPrefs AddNew()
		{
			TblProjectPrefs entity = base.AddNewEntity() as TblProjectPrefs;
			return entity;
		}

		public TblProjectPrefs FindByPrimaryKey(int pPrefID)
		{
			// The as cast yields null if the base lookup returns nothing or an entity of another
			// type.
			return base.FindByPrimaryKey(pPrefID) as TblProjectPrefs;
		}
		
		
		#region IEnumerable< TblProjectPrefs> Members

		IEnumerator<TblProjectPrefs> IEnumerable<TblProjectPrefs>.GetEnumerator()
		{
			foreach (object obj in (System.Collections.IEnumerable)this)
			{
				// Items that are not TblProjectPrefs come out as null rather than throwing.
				yield return obj as TblProjectPrefs;
			}
		}
		
		#endregion
		
		private TblProjectPrefsQuery query;
	}
}
