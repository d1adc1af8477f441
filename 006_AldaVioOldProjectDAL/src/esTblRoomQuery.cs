/*
 * Abstract room query that exposes each tblRoom column as a typed query item for building
 * conditions, as in query.Where(query.RoomID == roomID). It takes its metadata from the shared
 * TblRoomMetadata instance.
 */
using System;
using EntitySpaces.Interfaces;
using System.Data.OleDb;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblRoomQuery : esDynamicQuery
	{
	
		override protected IMetadata Meta
		{
			get
			{
				return TblRoomMetadata.Meta();
			}
		}
	
		#region RoomID
		
		public esQueryItem RoomID
		{
			get
			{
				// Each read returns a new esQueryItem bound to this query, carrying the column
				// name, not the property name, and its system type.
				return new esQueryItem(this, TblRoomMetadata.ColumnNames.RoomID, esSystemType.Int32);
			}
		}
		#endregion
		
		#region BuildingID
		
		public esQueryItem BuildingID
		{
			get
			{
				return new esQueryItem(this, TblRoomMetadata.ColumnNames.BuildingID, esSystemType.Int32);
			}
		}
		#endregion
		
		#region Room
		
		public esQueryItem Room
		{
			get
			{
				return new esQueryItem(this, TblRoomMetadata.ColumnNames.Room, esSystemType.String);
			}
		}
		#endregion
		
		#region SColLineage
		
		public esQueryItem SColLineage
		{
			get
			{
				return new esQueryItem(this, TblRoomMetadata.ColumnNames.SColLineage, esSystemType.ByteArray);
			}
		}
		#endregion
		
		#region SGeneration
		
		public esQueryItem SGeneration
		{
			get
			{
				return new esQueryItem(this, TblRoomMetadata.ColumnNames.SGeneration, esSystemType.Int32);
			}
		}
		#endregion
		
		#region SGUID
		
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, TblRoomMetadata.ColumnNames.SGUID, esSystemType.Guid);
			}
		}
		#endregion
		
		#region SLineage
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, TblRoomMetadata.ColumnNames.SLineage, esSystemType.ByteArray);
			}
		}
		#endregion
		
		/// <summary>
		/// Protected so only subclasses such as TblRoomQuery are instantiated.
		/// </summary>
		protected esTblRoomQuery()
		{
		}
		
	}
}
