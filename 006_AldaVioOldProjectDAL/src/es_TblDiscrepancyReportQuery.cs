/*
 * Holds the query and collection types for the discrepancy report table.
 * esTblDiscrepancyReportQuery exposes each column as a new esQueryItem built from the metadata
 * column names, for composing conditions, and TblDiscrepancyReportQuery is its concrete form,
 * optionally given a join alias. TblDiscrepancyReportCollection caches one query the way the
 * entity does and wires it through InitQuery. It creates TblDiscrepancyReport objects for rows and
 * offers typed enumeration and conversion to List.
 */
#region Using directives

using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

#endregion

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblDiscrepancyReportQuery : esDynamicQuery
	{
		protected override IMetadata Meta
		{
			get{return TblDiscrepancyReportMetadata.Meta();}
		}
		
		/// <summary>
		/// Each access returns a new item bound to this query and to the Category column, typed as
		/// String; the other column properties follow the same pattern.
		/// </summary>
		public esQueryItem Category
		{
			get { return new esQueryItem(this, TblDiscrepancyReportMetadata.ColumnNames.Category, esSystemType.String); }
		} 
		
		public esQueryItem SysName
		{
			get { return new esQueryItem(this, TblDiscrepancyReportMetadata.ColumnNames.SysName, esSystemType.String); }
		} 
		
		public esQueryItem Port
		{
			get { return new esQueryItem(this, TblDiscrepancyReportMetadata.ColumnNames.Port, esSystemType.String); }
		} 
		
		public esQueryItem PortType
		{
			get { return new esQueryItem(this, TblDiscrepancyReportMetadata.ColumnNames.PortType, esSystemType.String); }
		} 
		
		public esQueryItem Description
		{
			get { return new esQueryItem(this, TblDiscrepancyReportMetadata.ColumnNames.Description, esSystemType.String); }
		} 
		
		public esQueryItem CableNo
		{
			get { return new esQueryItem(this, TblDiscrepancyReportMetadata.ColumnNames.CableNo, esSystemType.String); }
		} 
		
	}



	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblDiscrepancyReportCollection")]
	public class TblDiscrepancyReportCollection : esTblDiscrepancyReportCollection, IEnumerable<TblDiscrepancyReport>
	{
		private TblDiscrepancyReportQuery query;
		
		public TblDiscrepancyReportCollection()
		{

		}
				
		/// <summary>
		/// Copies the entity references into a new list through the typed enumerator; the list is
		/// filled at once, so later changes to the collection do not appear in it.
		/// </summary>
		public static implicit operator List<TblDiscrepancyReport>(TblDiscrepancyReportCollection coll)
		{
			List<TblDiscrepancyReport> list = new List<TblDiscrepancyReport>();
			
			foreach (TblDiscrepancyReport rpt in (IEnumerable<TblDiscrepancyReport>)coll)
			{
				list.Add(rpt);
			}
			return list; 
		}
    	
		protected override IMetadata Meta
		{
			get
			{
				return TblDiscrepancyReportMetadata.Meta();
			}
		}	
		

		
		/// <summary>
		/// Shares the query field with Query, so conditions set there are the ones the base class
		/// loads with.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblDiscrepancyReportQuery();
				base.InitQuery(this.query);
			}
			
			return this.query;			
		}
		
		/// <summary>
		/// Wraps a loaded row in an entity, while CreateEntity below makes an entity with no row.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblDiscrepancyReport(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblDiscrepancyReport();
		}	
		
		#region Convenience Methods
		
		[BrowsableAttribute( false )]
		public TblDiscrepancyReportQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblDiscrepancyReportQuery();
					base.InitQuery(this.query);
				}
				
				return this.query;			
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Used internally by EntitySpaces ESQL.
		/// </summary>
		public bool Load(TblDiscrepancyReportQuery query)
		{
			// Replaces the cached query and hooks it to this collection, so Query returns this
			// same object and its results fill the collection.
			this.query = query;
			base.InitQuery(this.query);
			return Query.Load();
		}
		
		public  TblDiscrepancyReport AddNew()
		{
			// The as cast yields a TblDiscrepancyReport because CreateEntity builds that type.
			TblDiscrepancyReport entity = base.AddNewEntity() as TblDiscrepancyReport;
			
			return entity;
		}

		public TblDiscrepancyReport FindByPrimaryKey()
		{
            return base.FindByPrimaryKey() as TblDiscrepancyReport;
		}

		#endregion

		#region IEnumerable<TblDiscrepancyReport> Members
		
		IEnumerator<TblDiscrepancyReport> IEnumerable<TblDiscrepancyReport>.GetEnumerator()
		{
			// Walks the untyped enumerator and casts each element with as, so any element that is
			// not a TblDiscrepancyReport comes out as null.
			foreach(object obj in (IEnumerable)this)
			{
				yield return obj as TblDiscrepancyReport;
			}
		}

		#endregion
	}
	
	
	
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblDiscrepancyReportQuery : esTblDiscrepancyReportQuery
	{
		public TblDiscrepancyReportQuery()
		{
			
		}		
		
		public TblDiscrepancyReportQuery(string joinAlias)
		{
			// Stores the alias in es.JoinAlias, so this query can be referred to by that name in a
			// join.
			this.es.JoinAlias = joinAlias;
		}		
	}
}
