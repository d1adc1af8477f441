/*
 * Defines the typed query surface for the CableConductors table. esCableConductorsQuery exposes
 * one esQueryItem per column, each built from a CableConductorsMetadata column name and tagged
 * with its system type, so callers can write conditions such as Query.CableID == someGuid against
 * named columns instead of raw strings. Meta ties every such query to the table's metadata.
 * CableConductorsQuery is the concrete class callers create. Its alias constructor lets the same
 * table take part more than once in a joined query.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableConductorsQuery : esDynamicQuery
	{
		#region Query Logic
		/// <summary>
		/// Hands the dynamic query engine the table metadata that it uses to resolve these items
		/// into real columns.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return CableConductorsMetadata.Meta(); }
		}
		#endregion
		
		#region Esoteric
		
		/// <summary>
		/// Each getter builds a new esQueryItem on every read and caches nothing, so two reads give
		/// distinct objects bound to this query and the same column. PtoPID, CableID, RepGUID and
		/// WireTagGuid are typed Guid, CreatedOn and ModifiedOn DateTime, and the remaining column
		/// items String.
		/// </summary>
		public esQueryItem PtoPID
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.PtoPID, esSystemType.Guid); }
		} 
		
		public esQueryItem CableID
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.CableID, esSystemType.Guid); }
		} 
		
		public esQueryItem Conn1
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Conn1, esSystemType.String); }
		} 
		
		public esQueryItem Pin1
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Pin1, esSystemType.String); }
		} 
		
		public esQueryItem Function1
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Function1, esSystemType.String); }
		} 
		
		public esQueryItem Conn2
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Conn2, esSystemType.String); }
		} 
		
		public esQueryItem Pin2
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Pin2, esSystemType.String); }
		} 
		
		public esQueryItem Function2
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Function2, esSystemType.String); }
		} 
		
		public esQueryItem CableManu
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.CableManu, esSystemType.String); }
		} 
		
		public esQueryItem CablePN
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.CablePN, esSystemType.String); }
		} 
		
		public esQueryItem Conductor
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Conductor, esSystemType.String); }
		} 
		
		public esQueryItem ColorCode
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.ColorCode, esSystemType.String); }
		} 
		
		public esQueryItem PairNumber
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.PairNumber, esSystemType.String); }
		} 
		
		public esQueryItem PairColorCode
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.PairColorCode, esSystemType.String); }
		} 
		
		public esQueryItem Gauge
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Gauge, esSystemType.String); }
		} 
		
		public esQueryItem Notes
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Notes, esSystemType.String); }
		} 
		
		public esQueryItem Conn1JumperedTo
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Conn1JumperedTo, esSystemType.String); }
		} 
		
		public esQueryItem Conn2JumperedTo
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.Conn2JumperedTo, esSystemType.String); }
		} 
		
		public esQueryItem TerminationMethod1
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.TerminationMethod1, esSystemType.String); }
		} 
		
		public esQueryItem TerminationMethod2
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.TerminationMethod2, esSystemType.String); }
		} 
		
		public esQueryItem DetailSheet
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.DetailSheet, esSystemType.String); }
		} 
		
		public esQueryItem CreatedBy
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.CreatedBy, esSystemType.String); }
		} 
		
		public esQueryItem CurrentProjectRevision
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.CurrentProjectRevision, esSystemType.String); }
		} 
		
		public esQueryItem User1
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.User1, esSystemType.String); }
		} 
		
		public esQueryItem User2
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.User2, esSystemType.String); }
		} 
		
		public esQueryItem User3
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.User3, esSystemType.String); }
		} 
		
		public esQueryItem User4
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.User4, esSystemType.String); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		} 
		
		public esQueryItem CableConductorList
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.CableConductorList, esSystemType.String); }
		} 
		
		public esQueryItem WireTagGuid
		{
			get { return new esQueryItem(this, CableConductorsMetadata.ColumnNames.WireTagGuid, esSystemType.Guid); }
		} 

		#region TotalBundlesInLayer
		/// <summary>
		/// Unlike the items above, the column name here is a string literal rather than a
		/// ColumnNames constant, and its type is Int32. A rename made only in the metadata will not
		/// reach this item.
		/// </summary>
		public esQueryItem TotalBundlesInLayer
		{
			get
			{
				return new esQueryItem(this, "TotalBundlesInLayer", esSystemType.Int32);
			}
		}
		#endregion
		
		#endregion
		
	}
	
	
	/// <summary>
	/// Encapsulates the 'CableConductors' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CableConductorsQuery : esCableConductorsQuery
	{
		public CableConductorsQuery()
		{
		}
		
		/// <summary>
		/// The alias is stored on es.JoinAlias so this instance can be told apart from another
		/// query over the same table when both appear in one join.
		/// </summary>
		public CableConductorsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
