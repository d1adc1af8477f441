/*
 * Lets callers build queries against tblRTRInputs. Each property returns a query item bound to
 * this query, carrying the column name and its type. Comparisons such as query.InputID == inputID
 * become WHERE conditions. The column names come from TblRTRInputsMetadata, which is also returned
 * as the query's metadata.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblRTRInputsQuery : esDynamicQuery
	{
		/// <summary>
		/// Uses the same metadata singleton as the entity, so query columns resolve against the
		/// same column definitions.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return TblRTRInputsMetadata.Meta();
			}
		}	
		
		#region EquipmentID
		
		/// <summary>
		/// A new item is created on every access; each one refers back to this query, so conditions
		/// built from it apply to this query.
		/// </summary>
		public esQueryItem EquipmentID
		{
			get
			{
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.EquipmentID, esSystemType.Int32);
			}
		} 
		
		#endregion
		
		#region Name
		
		public esQueryItem Name
		{
			get
			{
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.Name, esSystemType.String);
			}
		} 
		
		#endregion
		
		#region Type
		
		public esQueryItem Type
		{
			get
			{
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.Type, esSystemType.String);
			}
		} 
		
		#endregion
		
		#region Conn
		
		public esQueryItem Conn
		{
			get
			{
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.Conn, esSystemType.String);
			}
		} 
		
		#endregion
		
		#region InputID
		
		public esQueryItem InputID
		{
			get
			{
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.InputID, esSystemType.Int32);
			}
		} 
		
		#endregion
		
		#region DisplayOrder
		
		public esQueryItem DisplayOrder
		{
			get
			{
				// Declared as Int16 to match the DisplayOrder column's type.
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.DisplayOrder, esSystemType.Int16);
			}
		} 
		
		#endregion
		
		#region PinType
		
		public esQueryItem PinType
		{
			get
			{
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.PinType, esSystemType.String);
			}
		} 
		
		#endregion
		
		#region SColLineage
		
		public esQueryItem SColLineage
		{
			get
			{
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.SColLineage, esSystemType.ByteArray);
			}
		} 
		
		#endregion
		
		#region SGeneration
		
		public esQueryItem SGeneration
		{
			get
			{
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.SGeneration, esSystemType.Int32);
			}
		} 
		
		#endregion
		
		#region SGUID
		
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.SGUID, esSystemType.Guid);
			}
		} 
		
		#endregion
		
		#region SLineage
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, TblRTRInputsMetadata.ColumnNames.SLineage, esSystemType.ByteArray);
			}
		} 
		
		#endregion

		/// <summary>
		/// Protected, because only a concrete subclass such as TblRTRInputsQuery is created.
		/// </summary>
		protected esTblRTRInputsQuery()
		{

		}
	}
}
