/*
 * Base query type for the revision counter table, taking its metadata from TblRevCounterMetadata.
 * Each column property returns a new query item naming the physical column and its type, for use
 * in expressions such as query.RevID == revID inside Where.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;


namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblRevCounterQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblRevCounterMetadata.Meta();
			}
		}	
		
		#region QueryItem Properties
		
		/// <summary>
		/// A fresh item is built on each access, so no item is shared between expressions.
		/// </summary>
		public esQueryItem RevID
		{
			get { return new esQueryItem(this, "RevID", esSystemType.Int32); }
		} 
		
		public esQueryItem Date
		{
			get { return new esQueryItem(this, "Date", esSystemType.DateTime); }
		} 
		
		public esQueryItem ProjectID
		{
			get { return new esQueryItem(this, "ProjectID", esSystemType.Int32); }
		} 
		
		public esQueryItem RevNo
		{
			get { return new esQueryItem(this, "RevNo", esSystemType.Int32); }
		} 
		
		public esQueryItem RevShort
		{
			get { return new esQueryItem(this, "RevShort", esSystemType.String); }
		} 
		
		public esQueryItem RevLong
		{
			get { return new esQueryItem(this, "RevLong", esSystemType.String); }
		} 
		
		/// <summary>
		/// The four s_ properties name the physical s_ columns rather than the property names; for
		/// example, SGUID yields an item on s_GUID.
		/// </summary>
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		} 
		
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		} 
		
		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		} 
		
		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		} 
		
		#endregion
		
	}
}
