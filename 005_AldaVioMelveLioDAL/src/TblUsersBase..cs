/*
 * Declares the queryable columns of the users table. Each property builds a new esQueryItem from a
 * column name and a type, with the metadata taken from TblUsersMetadata. The S-prefixed properties
 * map to s_ columns.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblUsersQuery : EntitySpaces.Interfaces.esDynamicQuery
	{		
		#region Properties
		protected override IMetadata Meta
		{
			get { return TblUsersMetadata.Meta(); }
		}
		#endregion
		
		#region QueryItem Members

        public esQueryItem UserName
        {
            get { return new esQueryItem(this, "UserName", esSystemType.String); }
        } 

        public esQueryItem PassWord
        {
            get { return new esQueryItem(this, "PassWord", esSystemType.String); }
        } 

        /// <summary>
        /// The property Uid and the column UID differ in case. esTblUsers.Uid reads and writes the
        /// same column.
        /// </summary>
        public esQueryItem Uid
        {
            get { return new esQueryItem(this, "UID", esSystemType.Int32); }
        } 

        public esQueryItem SColLineage
        {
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
