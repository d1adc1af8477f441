/*
 * Collection of TblSectors entities. It keeps one lazily built TblSectorsQuery, hooked up through
 * the inherited InitQuery, and turns data rows into entities through CreateEntityForCollection.
 * Callers get typed access through AddNew, FindByPrimaryKey, a generic enumerator and an implicit
 * conversion to List.
 */
using System;
using System.Data.SqlClient;

using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblSectorsCollection")]
	public class TblSectorsCollection : esTblSectorsCollection, IEnumerable<TblSectors>
	{
	    public TblSectorsCollection()
		{

		}

	    /// <summary>
	    /// Copies the entity references into a new list in enumeration order; an empty collection
	    /// yields an empty list.
	    /// </summary>
	    public static implicit operator List<TblSectors>(TblSectorsCollection coll)
		{
			List<TblSectors> list = new List<TblSectors>();

			foreach (TblSectors obj in coll)
			{
				list.Add(obj);
			}

			return list;
		}
		
		#region Dynamic Query
	
		private TblSectorsQuery query;
	
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return TblSectorsMetadata.Meta();
			}
		}
	
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblSectorsQuery();
				InitQuery(query);
			}
	
			return this.query;
		}
	
		[System.ComponentModel.Browsable(false)]
		public TblSectorsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblSectorsQuery();
					InitQuery(query);
				}
	
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(TblSectorsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion
	
		/// <summary>
		/// Builds the entity that wraps a given DataRow of the collection's data.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblSectors(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblSectors();
		}	
	
		#region IEnumerable<TblSectors> Members
	
		/// <summary>
		/// Wraps the non-generic enumerator; the as cast yields null for any item that is not a
		/// TblSectors rather than throwing.
		/// </summary>
		IEnumerator<TblSectors> IEnumerable<TblSectors>.GetEnumerator()
		{
			IEnumerable enumer = this;
			foreach (object item in enumer)
			{
				yield return item as TblSectors;
			}
		}
	
		#endregion
		
		new public TblSectors AddNew()
		{
			return this.AddNewEntity() as TblSectors;
		}
	
		new public TblSectors FindByPrimaryKey(System.Int32 key)
		{
			return base.FindByPrimaryKey(key) as TblSectors;
		}
		
	}
}
