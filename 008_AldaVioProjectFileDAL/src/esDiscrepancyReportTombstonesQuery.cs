/*
 * Abstract query over the ID, DeletedPK and DeletedDate columns, each typed as Guid or DateTime,
 * with metadata from DiscrepancyReportTombstonesMetadata.Meta(). Each property returns a new
 * esQueryItem bound to this query, ready for use in conditions.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;   




using AldaVio.ProjectFile.DAL;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDiscrepancyReportTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return DiscrepancyReportTombstonesMetadata.Meta(); }
		}			

		public esQueryItem Id
		{
			// The property Id maps to the database column "ID".
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 
			
		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		} 
			
		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		} 
		

		 
	}
}
