/*
 * Builds dynamic queries over the UnassignedCables metadata. The abstract class supplies the
 * metadata through its Meta override. Each property creates a new esQueryItem bound to this query,
 * naming one column from UnassignedCablesMetadata.ColumnNames and its esSystemType, so every
 * access yields a fresh item for use in select, where or order clauses. The concrete class adds
 * only constructors, one of which records a join alias.
 */
using System;
using System.Data.SqlTypes;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esUnassignedCablesQuery : esDynamicQuery
	{	
		/// <summary>
		/// Returns the shared metadata instance, from which the query takes its table and column
		/// details.
		/// </summary>
		override protected IMetadata Meta { get { return UnassignedCablesMetadata.Meta(); } }
		
		/// <summary>
		/// Guid-typed column items: CableGUID here, with FKDrawing and ProjectID further down.
		/// </summary>
		public esQueryItem CableGUID
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.CableGUID, esSystemType.Guid); }
		}
		
		public esQueryItem FKDrawing
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.FKDrawing, esSystemType.Guid); }
		}
		
		public esQueryItem Handle
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.Handle, esSystemType.String); }
		}
		
		public esQueryItem SRCSys
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.SRCSys, esSystemType.String); }
		}
		
		public esQueryItem DestSys
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.DestSys, esSystemType.String); }
		}
		
		public esQueryItem SRCPin
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.SRCPin, esSystemType.String); }
		}
		
		public esQueryItem DestPin
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.DestPin, esSystemType.String); }
		}
		
		public esQueryItem SRCConn
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.SRCConn, esSystemType.String); }
		}
		
		public esQueryItem DestConn
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.DestConn, esSystemType.String); }
		}
		
		public esQueryItem SignalType
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.SignalType, esSystemType.String); }
		}
		
		/// <summary>
		/// ProjectRevision and CreatedBy are typed as strings, while CreatedOn and ModifiedOn are
		/// DateTime.
		/// </summary>
		public esQueryItem ProjectRevision
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.ProjectRevision, esSystemType.String); }
		}
		
		public esQueryItem CreatedBy
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.CreatedBy, esSystemType.String); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem CableName
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.CableName, esSystemType.String); }
		}
		
		public esQueryItem CableType
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.CableType, esSystemType.String); }
		}

		public esQueryItem ProjectID
		{
			get { return new esQueryItem(this, UnassignedCablesMetadata.ColumnNames.ProjectID, esSystemType.Guid); }
		}
		
	}
	#region UnassignedCablesQuery
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class UnassignedCablesQuery : esUnassignedCablesQuery
	{
		
		public UnassignedCablesQuery()
		{
		}

		/// <summary>
		/// Stores the alias in es.JoinAlias so this query can take part in a join under that name.
		/// </summary>
		public UnassignedCablesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	}
	#endregion
}
