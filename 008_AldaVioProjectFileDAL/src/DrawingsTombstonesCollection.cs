/*
 * Concrete collection of drawings tombstone entities with typed access. CreateEntityForCollection
 * wraps an existing DataRow in a DrawingsTombstones, and CreateEntity makes a blank one for AddNew
 * to cast. The typed IEnumerable and the implicit List conversion both walk the base enumeration
 * and cast each item.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{		

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [System.Xml.Serialization.XmlType("DrawingsTombstonesCollection")]
	public class DrawingsTombstonesCollection : esDrawingsTombstonesCollection, IEnumerable<DrawingsTombstones>
	{
        public DrawingsTombstonesCollection()
		{  }
		
        /// <summary>
        /// Copies the entity references into a new list, so adding or removing items in the
        /// collection afterwards does not change the list.
        /// </summary>
        public static implicit operator List<DrawingsTombstones>(DrawingsTombstonesCollection coll)
        {
            List<DrawingsTombstones> list = new List<DrawingsTombstones>();
            
            foreach (DrawingsTombstones emp in (IEnumerable<DrawingsTombstones>)coll)
                list.Add(emp);
                
            return list;
        }

        #region Query Logic
		/// <summary>
		/// Lazily created by Query or GetDynamicQuery and replaced by Load. Here GetDynamicQuery
		/// keeps an existing query, so conditions already set on Query stay in force.
		/// </summary>
		private DrawingsTombstonesQuery query;

		protected override IMetadata Meta { get { return DrawingsTombstonesMetadata.Meta(); } }
        
		protected override esDynamicQuery GetDynamicQuery()
		{
		    if (this.query == null)
		    {
		        this.query = new DrawingsTombstonesQuery();
		        this.InitQuery(query);
		    }

			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
		    return new DrawingsTombstones(row);
		}
		
        override protected esEntity CreateEntity()
        {
            return new DrawingsTombstones();
        }			

		[BrowsableAttribute( false )]
		public DrawingsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DrawingsTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;	
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Hooks the caller's query to this collection's OnQueryLoaded and connection before
		/// loading it.
		/// </summary>
		public bool Load(DrawingsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		
		#endregion
			
		public DrawingsTombstones AddNew()
		{
			DrawingsTombstones entity = base.AddNewEntity() as DrawingsTombstones;
			
			return entity;
		}

		public DrawingsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as DrawingsTombstones;
		}

		#region IEnumerable<DrawingsTombstones> Members

		IEnumerator<DrawingsTombstones> IEnumerable<DrawingsTombstones>.GetEnumerator()
		{
		    foreach (object obj in (IEnumerable)this)
		    {
		        // The as cast yields null for any item that is not a DrawingsTombstones instead of
		        // throwing.
		        yield return obj as DrawingsTombstones;
		    }
		}
		
		#endregion
	}
}
