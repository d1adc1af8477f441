/*
 * Base query type for tblPID that provides one column handle per table column. Each handle is
 * built from the database column name and the system type, so conditions written against it refer
 * to the stored column.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	public abstract class esTblPIDQuery : esDynamicQuery
	{
        /// <summary>
        /// Binds every query of this type to the TblPIDMetadata singleton.
        /// </summary>
        protected override EntitySpaces.Interfaces.IMetadata Meta
        {
            get
            {
                return TblPIDMetadata.Meta();
            }
        } 
		
        /// <summary>
        /// Every getter returns a new esQueryItem tied to this query instance; no handle is cached
        /// between accesses.
        /// </summary>
        public EntitySpaces.Interfaces.esQueryItem SRCSheet
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "SRCSheet", EntitySpaces.Interfaces.esSystemType.String); }
		} 
		
        public EntitySpaces.Interfaces.esQueryItem DSTSheet
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "DSTSheet", EntitySpaces.Interfaces.esSystemType.String); }
		} 
		
        /// <summary>
        /// The property is named Pid, but the column string is "PID", matching ColumnNames rather
        /// than PropertyNames. The s_ columns below follow the same rule.
        /// </summary>
        public EntitySpaces.Interfaces.esQueryItem Pid
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "PID", EntitySpaces.Interfaces.esSystemType.Int32); }
		} 
		
        public EntitySpaces.Interfaces.esQueryItem SRCHandle
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "SRCHandle", EntitySpaces.Interfaces.esSystemType.String); }
		} 
		
        public EntitySpaces.Interfaces.esQueryItem DSTHandle
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "DSTHandle", EntitySpaces.Interfaces.esSystemType.String); }
		} 
		
        public EntitySpaces.Interfaces.esQueryItem SColLineage
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_ColLineage", EntitySpaces.Interfaces.esSystemType.ByteArray); }
		} 
		
        public EntitySpaces.Interfaces.esQueryItem SGeneration
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_Generation", EntitySpaces.Interfaces.esSystemType.Int32); }
		} 
		
        public EntitySpaces.Interfaces.esQueryItem SGUID
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_GUID", EntitySpaces.Interfaces.esSystemType.Guid); }
		} 
		
        public EntitySpaces.Interfaces.esQueryItem SLineage
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_Lineage", EntitySpaces.Interfaces.esSystemType.ByteArray); }
		} 
		
	}
}
