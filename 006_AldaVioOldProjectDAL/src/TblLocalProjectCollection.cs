/*
 * Concrete collection of TblLocalProject entities. It supplies the metadata, a lazily created
 * query, and factories that turn each loaded DataRow or new item into a TblLocalProject. A query
 * is wired through the base class's InitQuery so that loading it fills this collection, and typed
 * helpers wrap the base AddNewEntity and FindByPrimaryKey with casts.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;	
using EntitySpaces.Core;	

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[XmlType("TblLocalProjectCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblLocalProjectCollection : esTblLocalProjectCollection, IEnumerable<TblLocalProject>
	{
		private TblLocalProjectQuery query;

		public TblLocalProjectCollection()
		{
		}

		#region IEnumerable<TblLocalProject> Members
		
		/// <summary>
		/// Walks the untyped base enumeration; any item that is not a TblLocalProject comes out as
		/// null because of the as cast.
		/// </summary>
		IEnumerator<TblLocalProject> IEnumerable<TblLocalProject>.GetEnumerator()
		{
		    foreach (object entity in (IEnumerable)this)
			{
				yield return entity as TblLocalProject;
			}
		}
		
		#endregion

		#region Implicit Operators

		/// <summary>
		/// Copies the entity references into a new List in enumeration order, so adding or removing
		/// list items does not change the collection.
		/// </summary>
		public static implicit operator List<TblLocalProject>(TblLocalProjectCollection coll)
		{
			List<TblLocalProject> list = new List<TblLocalProject>();

			foreach (TblLocalProject rec in coll)
			{
				list.Add(rec);
			}

			return list;
		}
		#endregion
		
		#region IMetadata Methods
		
		protected override IMetadata Meta
		{
			get { return TblLocalProjectMetadata.Meta(); }
		}
		#endregion

		#region Query Logic
        protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
			    this.query = new TblLocalProjectQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// Called for each loaded row to wrap it in a TblLocalProject.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblLocalProject(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblLocalProject();
		}
		

		[BrowsableAttribute(false)]
		public TblLocalProjectQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblLocalProjectQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		

		public bool Load(TblLocalProjectQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}			

		#endregion
				
		#region IEnumerable Members

		#endregion
		
		#region Entity Support Methods - Begin
		#endregion	
		
		#region Entity Support Methods - Einde
		#endregion
		
		#region Find By PrimaryKey Methods - Begin
		public TblLocalProject AddNew()
		{
			TblLocalProject entity = this.AddNewEntity() as TblLocalProject;
			
			return entity;
		}
		
		/// <summary>
		/// Typed wrapper around the base lookup by ProjectKey; the as cast yields null for any
		/// result that is not a TblLocalProject.
		/// </summary>
		public TblLocalProject FindByPrimaryKey(int projectKey)
		{
			return base.FindByPrimaryKey(projectKey) as TblLocalProject;
		}
		#endregion
		
		#region Find By UniqueKey Methods - Begin

		#endregion		
				
	}
}
