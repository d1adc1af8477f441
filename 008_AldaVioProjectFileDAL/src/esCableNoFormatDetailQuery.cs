/*
 * Defines the column handles used to build filters for cable number format detail queries. Each
 * property returns an esQueryItem naming a database column and its type, so an expression such as
 * query.FormatDetailGUID == value becomes a WHERE condition. The class shares
 * CableNoFormatDetailMetadata with the entity. It is abstract with a protected constructor, so
 * queries are created through a derived type such as CableNoFormatDetailQuery.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esCableNoFormatDetailQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return CableNoFormatDetailMetadata.Meta();
			}
		}	
		
		
		
		public esQueryItem FormatDetailGUID
		{
			get
			{
				// A new item is built on every read. The string is the column name, which differs
				// from the property name for Id, SSMATimeStamp and FKCableFormatMaster (ID,
				// SSMA_TimeStamp and FK_CableFormatMaster).
				return new esQueryItem(this, "FormatDetailGUID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, "ID", esSystemType.Int32);
			}
		} 
		
		public esQueryItem CableFormat
		{
			get
			{
				return new esQueryItem(this, "CableFormat", esSystemType.String);
			}
		} 
		
		public esQueryItem Field
		{
			get
			{
				return new esQueryItem(this, "Field", esSystemType.String);
			}
		} 
		
		public esQueryItem Sequential
		{
			get
			{
				return new esQueryItem(this, "Sequential", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem SeqOn
		{
			get
			{
				return new esQueryItem(this, "SeqOn", esSystemType.String);
			}
		} 
		
		public esQueryItem Format
		{
			get
			{
				return new esQueryItem(this, "Format", esSystemType.String);
			}
		} 
		
		public esQueryItem AllowNull
		{
			get
			{
				return new esQueryItem(this, "AllowNull", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem UserEdit
		{
			get
			{
				return new esQueryItem(this, "UserEdit", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem AlwaysDisplay
		{
			get
			{
				return new esQueryItem(this, "AlwaysDisplay", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem Order
		{
			get
			{
				return new esQueryItem(this, "Order", esSystemType.Int32);
			}
		} 
		
		public esQueryItem SSMATimeStamp
		{
			get
			{
				return new esQueryItem(this, "SSMA_TimeStamp", esSystemType.ByteArray);
			}
		} 
		
		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, "CreatedOn", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem RepGUID
		{
			get
			{
				return new esQueryItem(this, "RepGUID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem FKCableFormatMaster
		{
			get
			{
				return new esQueryItem(this, "FK_CableFormatMaster", esSystemType.Guid);
			}
		} 
		
		protected esCableNoFormatDetailQuery()
		{
		}
	}
}
