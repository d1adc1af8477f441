/*
 * Typed collection of TblPID entities built on its abstract base. One lazily built query field
 * backs GetDynamicQuery, Query and Load, so all three return the same object until QueryReset
 * clears it. The base InitQuery wires each new query so that loading it fills this collection.
 * Rows become TblPID objects through the two factory overrides.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblPIDCollection")]
	public partial class TblPIDCollection : esTblPIDCollection, IEnumerable<TblPID>
	{
		public TblPIDCollection()
		{
	
		}
		
		/// <summary>
		/// Copies the entity references into a new list through the typed enumerator, so adding to
		/// or removing from the list leaves the collection unchanged.
		/// </summary>
		public static implicit operator List<TblPID>(TblPIDCollection coll)
		{
			List<TblPID> list = new List<TblPID>();
			
			foreach (TblPID emp in (IEnumerable<TblPID>)coll)
				list.Add(emp);
				
			return list;
		}

		protected override EntitySpaces.Interfaces.IMetadata	Meta
		{
			get
			{ 
				return TblPIDMetadata.Meta();
			}
		}

		TblPIDQuery query;
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblPIDQuery();
				this.InitQuery(query);
			}
			return this.query;			
		}
		#region Housekeeping methods
		 
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblPID(row);
		}

 		protected override esEntity CreateEntity()
		{
			return new TblPID();
		}
		#endregion
		
    	#region Query Logic
      	#region Dynamic Query Support
		[BrowsableAttribute( false )]
		public TblPIDQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblPIDQuery();
					InitQuery(query);
				}
					
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// A null query is passed to InitQuery, which dereferences it and throws.
		/// </summary>
		public bool Load(TblPIDQuery query)
		{
			this.query = query;		
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

    	#endregion		

		
		
		public TblPID AddNew()
		{
			TblPID entity = base.AddNewEntity() as TblPID;
			
			return entity;		
		}

		public TblPID FindByPrimaryKey(int pid)
		{
			return base.FindByPrimaryKey(pid) as TblPID;
		}


		#region IEnumerable<TblPID> Members

		/// <summary>
		/// Uses as, so any item that is not a TblPID is yielded as null rather than throwing.
		/// </summary>
		IEnumerator<TblPID> IEnumerable<TblPID>.GetEnumerator()
		{
			IEnumerable enumer=this;
			foreach (object item in enumer)
			{
				yield return item as TblPID;
			}
			yield break;
		}

		#endregion
	}
}
