/*
 * Abstract dynamic query base for the BOM master entity. Each property returns an esQueryItem
 * naming one column and its type, which callers combine into conditions such as query.FileID ==
 * fileID in the entity's primary-key load. The s_ properties refer to columns by their database
 * spelling.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblBOMMasterQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblBOMMasterMetadata.Meta();
			}
		}	
	
		/// <summary>
		/// A new item is built on every access, so separate conditions never share an item
		/// instance.
		/// </summary>
		public esQueryItem FileID
		{
			get
			{
				return new esQueryItem(this, "FileID", esSystemType.Int32);
			}
		} 
		
		public esQueryItem BOMFileName
		{
			get
			{
				return new esQueryItem(this, "BOMFileName", esSystemType.String);
			}
		} 
		
		public esQueryItem BOMDate
		{
			get
			{
				return new esQueryItem(this, "BOMDate", esSystemType.DateTime);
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
