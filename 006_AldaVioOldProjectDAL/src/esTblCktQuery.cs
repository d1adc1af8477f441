/*
 * Query shape for the tblCkt table. Each property returns a new esQueryItem bound to this query,
 * which names a column from TblCktMetadata.ColumnNames and its esSystemType. Callers combine these
 * items into conditions, as LoadByPrimaryKeyDynamic does with query.CktID == cktID. The class is
 * abstract with a protected constructor, so instances come from TblCktQuery. Its metadata comes
 * from TblCktMetadata.Meta(), the same source the entity and collection use.
 */
namespace AldaVio.OldProject.DAL
{
	using System;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using System.Data.Common;
	using System.Data.SqlTypes;


	[Serializable]
	public abstract class esTblCktQuery 	: esDynamicQuery
	{
		#region Protected Meta Accessor

		protected override IMetadata Meta{ get { return TblCktMetadata.Meta();}}

		#endregion
	
        public esQueryItem CktID
        {
			// A new item is built on every access rather than stored in a field.
			get { return new esQueryItem(this, TblCktMetadata.ColumnNames.CktID, esSystemType.Int32); }
		} 
        
        public esQueryItem CktNO
        {
			get { return new esQueryItem(this, TblCktMetadata.ColumnNames.CktNO, esSystemType.String); }
		} 
        
        public esQueryItem CktSrc
        {
			get { return new esQueryItem(this, TblCktMetadata.ColumnNames.CktSrc, esSystemType.String); }
		} 
        
        public esQueryItem CktDst
        {
			get { return new esQueryItem(this, TblCktMetadata.ColumnNames.CktDst, esSystemType.String); }
		} 
        
        public esQueryItem CableNos
        {
			get { return new esQueryItem(this, TblCktMetadata.ColumnNames.CableNos, esSystemType.String); }
		} 
        
        public esQueryItem SColLineage
        {
			// Byte-array columns use ByteArray, matching the byte[] SColLineage and SLineage
			// entity properties.
			get { return new esQueryItem(this, TblCktMetadata.ColumnNames.SColLineage, esSystemType.ByteArray); }
		} 
        
        public esQueryItem SGeneration
        {
			get { return new esQueryItem(this, TblCktMetadata.ColumnNames.SGeneration, esSystemType.Int32); }
		} 
        
        public esQueryItem SGUID
        {
			// Guid type, matching the nullable Guid SGUID entity property.
			get { return new esQueryItem(this, TblCktMetadata.ColumnNames.SGUID, esSystemType.Guid); }
		} 
        
        public esQueryItem SLineage
        {
			get { return new esQueryItem(this, TblCktMetadata.ColumnNames.SLineage, esSystemType.ByteArray); }
		}

		protected esTblCktQuery()
		{
		}
		
	}
}
