/*
 * Provides the strongly typed collection of campus entities on top of the framework collection.
 * Rows loaded through a TblCampusQuery become TblCampus objects via CreateEntityForCollection, and
 * CreateEntity supplies the new objects handed out by AddNew. The query is held in one private
 * field. Query or GetDynamicQuery builds it lazily and wires it through InitQuery so that its
 * results fill this collection.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces;

namespace AldaVio.OldProject.DAL
{ 
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType( "TblCampusCollection" )]
	public class TblCampusCollection : esTblCampusCollection, IEnumerable<TblCampus>
	{
		#region Convenience Methods
		/// <summary>
		/// Copies the current members into a new list, so adding to or removing from that list
		/// later leaves the collection unchanged.
		/// </summary>
		public static implicit operator List<TblCampus>(TblCampusCollection coll)
		{
			List<TblCampus> list = new List<TblCampus>();
			
			foreach(TblCampus obj in coll)
			{
				list.Add(obj);
			}
			
			return list;
		}
		#endregion
		
		override protected IMetadata Meta
		{
			get
			{
				return TblCampusMetadata.Meta();
			}
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new AldaVio.OldProject.DAL.TblCampusQuery();
				InitQuery(query);
			}
			return query;
		}

		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblCampus(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new TblCampus();
		}
		

		#region Query Logic
		[BrowsableAttribute( false )]
		public TblCampusQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new TblCampusQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Dropping the query makes the next Query or GetDynamicQuery call build and wire a fresh
		/// one.
		/// </summary>
		public void QueryReset()
		{
			query = null;
		}

		public bool Load(TblCampusQuery query)
		{
			// The supplied query replaces any held one and is wired to this collection before Load
			// runs it through the Query property, which now returns it unchanged.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}	
		
		private TblCampusQuery query;
		#endregion

        #region IEnumerable<TblCampus> Members

        IEnumerator<TblCampus> IEnumerable<TblCampus>.GetEnumerator()
        {
            foreach (object item in (IEnumerable)this)
                yield return item as TblCampus;
        }

        #endregion
		
		public TblCampus AddNew()
		{
			TblCampus entity = base.AddNewEntity() as TblCampus;
			
			return entity;
		}

		public TblCampus FindByPrimaryKey(int campusID)
		{
			return base.FindByPrimaryKey(campusID) as TblCampus;
		}
	}
}
