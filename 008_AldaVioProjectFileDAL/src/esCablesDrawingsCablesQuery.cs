/*
 * Abstract EntitySpaces query base for CablesDrawingsCables. It exposes one query item per column,
 * for use in conditions such as query.CableID == id or in select lists. Each getter builds a new
 * esQueryItem tied to this query, with the column name and type from the shared metadata. The same
 * metadata also provides Meta for the entity, so both resolve the same column names.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using AldaVio.ProjectFile.DAL;

using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esCablesDrawingsCablesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return CablesDrawingsCablesMetadata.Meta();
			}	
		}

		#region QueryItem Members

		
		/// <summary>
		/// A new item is created on each read, so using the property twice in one condition gives
		/// two independent items for the same column.
		/// </summary>
		public esQueryItem CableDrawCableGuid
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.CableDrawCableGuid, esSystemType.Guid);
			}
		}
		
		public esQueryItem FigureHandle
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.FigureHandle, esSystemType.String);
			}
		}
		
		public esQueryItem DrawingID
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.DrawingID, esSystemType.Guid);
			}
		}
		
		public esQueryItem CableID
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.CableID, esSystemType.Guid);
			}
		}
		
		public esQueryItem SrcSys
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.SrcSys, esSystemType.String);
			}
		}
		
		public esQueryItem SrcPin
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.SrcPin, esSystemType.String);
			}
		}
		
		public esQueryItem DestSys
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.DestSys, esSystemType.String);
			}
		}
		
		public esQueryItem DestPin
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.DestPin, esSystemType.String);
			}
		}
		
		public esQueryItem CableNo
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.CableNo, esSystemType.String);
			}
		}
		
		/// <summary>
		/// Typed as DateTime, so comparisons against this column use date values rather than text.
		/// </summary>
		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.CreatedOn, esSystemType.DateTime);
			}
		}
		
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime);
			}
		}
		
		public esQueryItem RepGUID
		{
			get
			{
				return new esQueryItem(this, CablesDrawingsCablesMetadata.ColumnNames.RepGUID, esSystemType.Guid);
			}
		}
		
		#endregion
		
	}
}
