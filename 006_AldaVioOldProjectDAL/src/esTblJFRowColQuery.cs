/*
 * Query-side column list for TblJFRowCol. Each property returns a fresh esQueryItem that carries
 * the database column name and type. These items build conditions such as query.RowColID ==
 * rowColID in LoadByPrimaryKeyDynamic. Column resolution draws on the shared TblJFRowCol metadata
 * returned by Meta.
 */
namespace AldaVio.OldProject.DAL
{
	#region Standard Includes

	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;

#endregion

	[Serializable]
	abstract public class esTblJFRowColQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblJFRowColMetadata.Meta();
			}
		}	
		
		public esQueryItem RowColID
		{
			get
			{
				// A new item is built on every read, so items keep no state between uses; the name
				// given must be the column name.
				return new esQueryItem(this, "RowColID", esSystemType.Int32);
			}
		} 
		
		public esQueryItem Jfid
		{
			get
			{
				// The column name JFID differs from the property name, as do SHEET, SRC, DEST and
				// the s_ columns below.
				return new esQueryItem(this, "JFID", esSystemType.Int32);
			}
		} 
		
		public esQueryItem JFRow
		{
			get
			{
				return new esQueryItem(this, "JFRow", esSystemType.String);
			}
		} 
		
		public esQueryItem JFCol
		{
			get
			{
				return new esQueryItem(this, "JFCol", esSystemType.String);
			}
		} 
		
		public esQueryItem Assigned
		{
			get
			{
				return new esQueryItem(this, "Assigned", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem JFRowNumber
		{
			get
			{
				return new esQueryItem(this, "JFRowNumber", esSystemType.Int16);
			}
		} 
		
		public esQueryItem Sheet
		{
			get
			{
				return new esQueryItem(this, "SHEET", esSystemType.String);
			}
		} 
		
		public esQueryItem Src
		{
			get
			{
				return new esQueryItem(this, "SRC", esSystemType.String);
			}
		} 
		
		public esQueryItem Dest
		{
			get
			{
				return new esQueryItem(this, "DEST", esSystemType.String);
			}
		} 
		
		public esQueryItem SColLineage
		{
			get
			{
				return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray);
			}
		} 
		
		public esQueryItem SGeneration
		{
			get
			{
				return new esQueryItem(this, "s_Generation", esSystemType.Int32);
			}
		} 
		
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, "s_GUID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray);
			}
		} 
		
	}
}
