/*
 * Holds a set of TblXP entities from tblXP. It gives the base collection TblXP instances, the
 * tblXP metadata and a lazily built query, which Load can replace and QueryReset clears. The
 * implicit conversion and the generic enumerator let callers treat it as a typed list.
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
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblXPCollection")]
	public class TblXPCollection : esTblXPCollection, IEnumerable<TblXP>
	{
		public TblXPCollection()
		{
		}

		public static implicit operator List<TblXP>(TblXPCollection coll)
		{
			List<TblXP> list = new List<TblXP>();
			
			// The new list holds the same entity references, not copies.
			foreach (TblXP emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}


		#region Housekeeping methods
		protected override IMetadata Meta
		{
			get { return TblXPMetadata.Meta(); }
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
		    if (this.query == null)
		    {
			    this.query = new TblXPQuery();
			    InitQuery(this.query);
		    }
		    return this.query;
		}
		
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblXP(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblXP();
		}
		
		TblXPQuery query;
		
		[BrowsableAttribute(false)]
		public TblXPQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblXPQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}


		public Boolean Load(TblXPQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		
		public TblXP AddNew()
		{
			// The as cast yields null if the base returns anything other than a TblXP.
			TblXP entity = base.AddNewEntity() as TblXP;
			
			return entity;
		}
		
		
		public TblXP FindByPrimaryKey(int xpid)
		{
			return base.FindByPrimaryKey(xpid) as TblXP;
		}
		
		#endregion
		
	    #region IEnumerable<TblXP> Members
    
	    IEnumerator<TblXP> IEnumerable<TblXP>.GetEnumerator()
	    {
		    // Casting to the non-generic IEnumerable uses the base enumeration, and the foreach
		    // casts each item to TblXP.
		    foreach (TblXP obj in (System.Collections.IEnumerable)this)
		    {
			    yield return obj;
		    }
	    }
	    #endregion
		
	}
}
