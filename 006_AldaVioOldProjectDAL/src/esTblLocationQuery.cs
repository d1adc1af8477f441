/*
 * Abstract query over the location table, with one typed esQueryItem per column for building
 * conditions such as RoomID == 5, which LoadByPrimaryKeyDynamic uses.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblLocationQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblLocationMetadata.Meta();
			}
		}	
 		
		/// <summary>
		/// Each access builds a new item bound to this query, carrying the column name and its
		/// system type.
		/// </summary>
		public esQueryItem RoomID
		{
			get
			{
				return new esQueryItem(this, "RoomID", esSystemType.Int32);
			}
		}
		
		public esQueryItem BuildingID
		{
			get
			{
				return new esQueryItem(this, "BuildingID", esSystemType.Int32);
			}
		}
		
		public esQueryItem Location
		{
			get
			{
				return new esQueryItem(this, "Location", esSystemType.String);
			}
		}
		
		/// <summary>
		/// From here on the property names differ from the column names. For example, SGUID maps to
		/// "s_GUID" and SGeneration to "s_Generation", and the generated SQL uses the column names.
		/// </summary>
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, "s_GUID", esSystemType.Guid);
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
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray);
			}
		}
		
		
	}
}
