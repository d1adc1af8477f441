/*
 * Exposes the work order detail columns as query items for building filters, such as
 * query.WorkDetGUID == key in LoadByPrimaryKeyDynamic, with column metadata taken from
 * WorkOrderDetailMetadata. Each property returns a new esQueryItem tied to this query, carrying
 * the column name and its system type. The concrete WorkOrderDetailQuery used by the entity
 * derives from this class.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	abstract public class esWorkOrderDetailQuery : esDynamicQuery
	{
		protected override IMetadata Meta
		{
			get
			{
				return WorkOrderDetailMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Tagged as Guid like CableID, SysNameID, CktID and FKWorkOrder. Item and Description are
		/// tagged String, and CreatedOn and ModifiedOn DateTime.
		/// </summary>
		public esQueryItem WorkDetGUID
		{
			get
			{
				return new esQueryItem(this, WorkOrderDetailMetadata.ColumnNames.WorkDetGUID, esSystemType.Guid);
			}
		} 
		
		public esQueryItem Item
		{
			get
			{
				return new esQueryItem(this, WorkOrderDetailMetadata.ColumnNames.Item, esSystemType.String);
			}
		} 
		
		public esQueryItem Description
		{
			get
			{
				return new esQueryItem(this, WorkOrderDetailMetadata.ColumnNames.Description, esSystemType.String);
			}
		} 
		
		public esQueryItem CableID
		{
			get
			{
				return new esQueryItem(this, WorkOrderDetailMetadata.ColumnNames.CableID, esSystemType.Guid);
			}
		} 
		
		public esQueryItem SysNameID
		{
			get
			{
				return new esQueryItem(this, WorkOrderDetailMetadata.ColumnNames.SysNameID, esSystemType.Guid);
			}
		} 
		
		public esQueryItem CktID
		{
			get
			{
				return new esQueryItem(this, WorkOrderDetailMetadata.ColumnNames.CktID, esSystemType.Guid);
			}
		} 
		
		public esQueryItem FKWorkOrder
		{
			get
			{
				return new esQueryItem(this, WorkOrderDetailMetadata.ColumnNames.FKWorkOrder, esSystemType.Guid);
			}
		} 
		
		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, WorkOrderDetailMetadata.ColumnNames.CreatedOn, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, WorkOrderDetailMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime);
			}
		}
	}
}
