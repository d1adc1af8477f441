/*
 * Abstract query base for the rack table. It binds the rack metadata and exposes one query item
 * per column, each carrying the column name and its system type, so conditions such as
 * query.RackID == rackID can be built against it.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// Encapsulates the 'tblRack' table
	/// </summary>

	[Serializable]
	public abstract class esTblRackQuery : esDynamicQuery
	{
		protected esTblRackQuery()
		{
		}

		#region Override Methods

		protected override IMetadata Meta
		{
			get { return TblRackMetadata.Meta(); }
		}
		#endregion
		
		#region Esc Query Actuals
		
        /// <summary>
        /// Each get builds a new esQueryItem bound to this query; nothing is cached, so repeated
        /// reads give separate items for the same column.
        /// </summary>
        public esQueryItem RackID
        {
            get { return new esQueryItem(this, TblRackMetadata.ColumnNames.RackID, esSystemType.Int32); }
        } 
        
        public esQueryItem RoomID
        {
            get { return new esQueryItem(this, TblRackMetadata.ColumnNames.RoomID, esSystemType.Int32); }
        } 
        
        public esQueryItem Rack
        {
            get { return new esQueryItem(this, TblRackMetadata.ColumnNames.Rack, esSystemType.String); }
        } 
        
        /// <summary>
        /// The two lineage columns are typed as byte arrays.
        /// </summary>
        public esQueryItem SColLineage
        {
            get { return new esQueryItem(this, TblRackMetadata.ColumnNames.SColLineage, esSystemType.ByteArray); }
        } 
        
        public esQueryItem SGeneration
        {
            get { return new esQueryItem(this, TblRackMetadata.ColumnNames.SGeneration, esSystemType.Int32); }
        } 
        
        public esQueryItem SGUID
        {
            get { return new esQueryItem(this, TblRackMetadata.ColumnNames.SGUID, esSystemType.Guid); }
        } 
        
        public esQueryItem SLineage
        {
            get { return new esQueryItem(this, TblRackMetadata.ColumnNames.SLineage, esSystemType.ByteArray); }
        } 
	
		#endregion
		
	}
}
