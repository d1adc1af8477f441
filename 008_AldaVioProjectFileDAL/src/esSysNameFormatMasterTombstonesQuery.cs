/*
 * Query types for the tombstone entity. Each property returns a new query item bound to a column
 * and its type, and callers combine these into Where conditions such as query.Id == id. The
 * concrete query can also carry a join alias.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esSysNameFormatMasterTombstonesQuery : esDynamicQuery
	{
		#region MetadataStuff
			
		override protected IMetadata Meta
		{
			get { return SysNameFormatMasterTombstonesMetadata.Meta(); }
		}
				
        /// <summary>
        /// The Id item targets the column ID, which matches how the entity's Id property is mapped.
        /// </summary>
        public esQueryItem Id
        {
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
			
		#endregion
		
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SysNameFormatMasterTombstonesQuery : esSysNameFormatMasterTombstonesQuery
	{
		public SysNameFormatMasterTombstonesQuery()
		{
		}

		public SysNameFormatMasterTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
