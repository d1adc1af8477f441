/*
 * Declares the columns of the sysnames-cables-sysnames table that dynamic queries can use. Meta
 * binds the query to SysnamesCablesSysnamesMetadata. Each property builds a new esQueryItem from
 * this query, a metadata column name and a system type, ready for Where, Select or OrderBy
 * expressions. GUID columns are typed Guid, timestamps DateTime, and the rest String.
 */
using System;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{

	[Serializable]
	abstract public class esSysnamesCablesSysnamesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesMetadata.Meta(); }
		}
		

		/// <summary>
		/// Guid key of the row.
		/// </summary>
		public esQueryItem SysCabSysGUID
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.SysCabSysGUID, esSystemType.Guid); }
		} 
		
		public esQueryItem FigureHandle
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.FigureHandle, esSystemType.String); }
		} 
		
		/// <summary>
		/// Guid columns pointing at the cable and at the system name.
		/// </summary>
		public esQueryItem CableID
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.CableID, esSystemType.Guid); }
		} 
		
		public esQueryItem SysNameID
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.SysNameID, esSystemType.Guid); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		} 
		
		public esQueryItem CableNumber
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.CableNumber, esSystemType.String); }
		} 
		
		public esQueryItem DrawingName
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.DrawingName, esSystemType.String); }
		} 
		
		/// <summary>
		/// Source and destination system and pin are plain String columns, so comparisons on them
		/// are text comparisons.
		/// </summary>
		public esQueryItem SrcSys
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.SrcSys, esSystemType.String); }
		} 
		
		public esQueryItem SrcPin
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.SrcPin, esSystemType.String); }
		} 
		
		public esQueryItem DestSys
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.DestSys, esSystemType.String); }
		} 
		
		public esQueryItem DestPin
		{
			get { return new esQueryItem(this, SysnamesCablesSysnamesMetadata.ColumnNames.DestPin, esSystemType.String); }
		} 
		
	}
}
