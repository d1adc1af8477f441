/*
 * Defines the typed column handles used to build TblJF queries: each property returns a new query
 * item tied to this query, a column name from TblJFMetadata and a system type, which callers
 * combine into conditions such as query.Jfid == jfid. The metadata comes from
 * TblJFMetadata.Meta(), the same source the entity and collection use.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblJFQuery : esDynamicQuery
	{
		/// <summary>
		/// Supplies the table metadata the query builds against; TblJF and TblJFCollection return
		/// the same object from their own Meta.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return TblJFMetadata.Meta();
			}
		}
		
		#region QueryItemFromName

		/// <summary>
		/// A new item is built on each read, so reading the property twice gives two separate
		/// objects over the same column.
		/// </summary>
		public esQueryItem Jfid
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.Jfid, esSystemType.Int32);} 
		}
		
		public esQueryItem JackFieldID
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.JackFieldID, esSystemType.Int32);} 
		}
		
		public esQueryItem JFSysName
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.JFSysName, esSystemType.String);} 
		}
		
		public esQueryItem JFSysID
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.JFSysID, esSystemType.String);} 
		}
		
		public esQueryItem JFRows
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.JFRows, esSystemType.Int32);} 
		}
		
		public esQueryItem JFCols
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.JFCols, esSystemType.Int32);} 
		}
		
		public esQueryItem JFLoc
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.JFLoc, esSystemType.String);} 
		}
		
		public esQueryItem JFEl
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.JFEl, esSystemType.String);} 
		}
		
		public esQueryItem JFConn
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.JFConn, esSystemType.String);} 
		}
		
		public esQueryItem SignalType
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.SignalType, esSystemType.String);} 
		}
		
		public esQueryItem RowStartLetter
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.RowStartLetter, esSystemType.String);} 
		}
		
		public esQueryItem ColStartNo
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.ColStartNo, esSystemType.Int32);} 
		}
		
		public esQueryItem FrontConn
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.FrontConn, esSystemType.String);} 
		}
		
		public esQueryItem RearConn
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.RearConn, esSystemType.String);} 
		}
		
		public esQueryItem Sheet
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.Sheet, esSystemType.String);} 
		}
		
		/// <summary>
		/// Typed as ByteArray; like SLineage, it has no property in the entity's text view.
		/// </summary>
		public esQueryItem SColLineage
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.SColLineage, esSystemType.ByteArray);} 
		}
		
		public esQueryItem SGeneration
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.SGeneration, esSystemType.Int32);} 
		}
		
		/// <summary>
		/// Typed as Guid, matching the Guid? property on the entity.
		/// </summary>
		public esQueryItem SGUID
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.SGUID, esSystemType.Guid);} 
		}
		
		public esQueryItem SLineage
		{
			get {	return new esQueryItem(this, TblJFMetadata.ColumnNames.SLineage, esSystemType.ByteArray);} 
		}
		
		#endregion
		
	}
}
