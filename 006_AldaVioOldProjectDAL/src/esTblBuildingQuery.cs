/*
 * Column accessors for building queries. Each property builds a new esQueryItem bound to this
 * query, naming a database column and its type, so an expression like query.BuildingID == 7
 * becomes a condition on that column. Metadata comes from TblBuildingMetadata.
 */
using System;
using System.Data.SqlClient;
using AldaVio.OldProject.DAL;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblBuildingQuery : esDynamicQuery
	{
		#region Overrides

		protected override IMetadata Meta
		{
			get { return TblBuildingMetadata.Meta(); }
		}


		#endregion
		
		#region esQueryItem Members

		public esQueryItem BuildingID
		{
			get { return new esQueryItem(this, "BuildingID", esSystemType.Int32); } 
		}
		
		public esQueryItem CampusID
		{
			get { return new esQueryItem(this, "CampusID", esSystemType.Int32); } 
		}
		
		public esQueryItem Building
		{
			get { return new esQueryItem(this, "Building", esSystemType.String); } 
		}
		
		public esQueryItem SColLineage
		{
			// Passes the database column name s_ColLineage, not the property name; the other s_
			// accessors below do the same.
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
