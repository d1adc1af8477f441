/*
 * Typed query columns for the SysnamesCablesSysnamesTombstones table. Each property returns a new
 * esQueryItem bound to this query, a column name from the metadata and its system type, for use in
 * conditions such as query.Id == id.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	abstract public class esSysnamesCablesSysnamesTombstonesQuery : esDynamicQuery
	{
        /// <summary>
        /// Reads the shared metadata singleton, so every query sees the same columns and provider
        /// maps.
        /// </summary>
        override protected IMetadata Meta
        {
            get { return SysnamesCablesSysnamesTombstonesMetadata.Meta(); }
        }
		
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, SysnamesCablesSysnamesTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		}
        
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, SysnamesCablesSysnamesTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		}
        
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, SysnamesCablesSysnamesTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		}
	}
}
