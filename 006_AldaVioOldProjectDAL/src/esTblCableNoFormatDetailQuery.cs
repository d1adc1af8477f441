/*
 * Abstract query base whose properties name the TblCableNoFormatDetail columns for building
 * criteria, as LoadByPrimaryKeyDynamic does with query.Id == id. Each getter returns a new
 * esQueryItem bound to this query, carrying the database column name and its esSystemType.
 * Property names differ from column names for Id (ID) and for the four s_ columns. Meta supplies
 * the same metadata that the entity and the collection use.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblCableNoFormatDetailQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return TblCableNoFormatDetailMetadata.Meta();  }
		}
		
		#region QueryItem Properties
		public esQueryItem Id
		{
			// A new item is built on every access; nothing is cached between uses in an
			// expression.
			get { return new esQueryItem(this, "ID", esSystemType.Int32); }
		} 
		
		public esQueryItem CableFormat
		{
			get { return new esQueryItem(this, "CableFormat", esSystemType.String); }
		} 
		
		public esQueryItem Field
		{
			get { return new esQueryItem(this, "Field", esSystemType.String); }
		} 
		
		public esQueryItem Sequential
		{
			get { return new esQueryItem(this, "Sequential", esSystemType.Boolean); }
		} 
		
		public esQueryItem SeqOn
		{
			get { return new esQueryItem(this, "SeqOn", esSystemType.String); }
		} 
		
		public esQueryItem Format
		{
			get { return new esQueryItem(this, "Format", esSystemType.String); }
		} 
		
		public esQueryItem AllowNull
		{
			get { return new esQueryItem(this, "AllowNull", esSystemType.Boolean); }
		} 
		
		public esQueryItem UserEdit
		{
			get { return new esQueryItem(this, "UserEdit", esSystemType.Boolean); }
		} 
		
		public esQueryItem AlwaysDisplay
		{
			get { return new esQueryItem(this, "AlwaysDisplay", esSystemType.Boolean); }
		} 
		
		public esQueryItem Order
		{
			get { return new esQueryItem(this, "Order", esSystemType.Int32); }
		} 
		
		public esQueryItem SColLineage
		{
			// ByteArray columns can be used in queries, though the entity's str view offers no
			// text conversion for them.
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		} 
		
		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		} 
		
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		} 
		
		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		} 
		#endregion
		
	}
}
