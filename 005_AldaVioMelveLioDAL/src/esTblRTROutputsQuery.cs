/*
 * Describes the TblRTROutputs columns for building dynamic queries against the metadata from
 * TblRTROutputsMetadata.Meta(). Each property returns a new query item bound to this query, one
 * column name and that column's type. The S-prefixed properties name columns with an s_ prefix;
 * for example, SGUID refers to s_GUID.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblRTROutputsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblRTROutputsMetadata.Meta();
			}
		}
		
		/// <summary>
		/// A new item is built on every access, so each expression made from it is separate but
		/// always tied to this query instance.
		/// </summary>
		public esQueryItem EquipmentID
		{
			get
			{
				return new esQueryItem(this, "EquipmentID", esSystemType.Int32);
			}
		}
		
		public esQueryItem Name
		{
			get
			{
				return new esQueryItem(this, "Name", esSystemType.String);
			}
		}
		
		public esQueryItem Type
		{
			get
			{
				return new esQueryItem(this, "Type", esSystemType.String);
			}
		}
		
		public esQueryItem Conn
		{
			get
			{
				return new esQueryItem(this, "Conn", esSystemType.String);
			}
		}
		
		public esQueryItem OutputID
		{
			get
			{
				return new esQueryItem(this, "OutputID", esSystemType.Int32);
			}
		}
		
		public esQueryItem DisplayOrder
		{
			get
			{
				// DisplayOrder is typed as a 16-bit integer, unlike the 32-bit ID columns, so
				// values compared against it should fit that range.
				return new esQueryItem(this, "DisplayOrder", esSystemType.Int16);
			}
		}
		
		public esQueryItem PinType
		{
			get
			{
				return new esQueryItem(this, "PinType", esSystemType.String);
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
