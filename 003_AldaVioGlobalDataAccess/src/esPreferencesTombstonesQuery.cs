/*
 * Gives the preferences tombstones table a typed query item for each of its three columns. Meta
 * points the query at PreferencesTombstonesMetadata's shared instance.
 */
using System;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess 
{
	[Serializable]
	abstract public class esPreferencesTombstonesQuery : esDynamicQuery
	{
		#region Meta

        override protected IMetadata Meta { get { return PreferencesTombstonesMetadata.Meta(); } }

		#endregion

		#region Query Logic
        #endregion
		
		#region Properties
   
        /// <summary>
        /// Each getter builds a new esQueryItem for this query. Id and DeletedPK are Guid columns,
        /// and DeletedDate is DateTime.
        /// </summary>
        public esQueryItem Id
		{
            get { return new esQueryItem(this, PreferencesTombstonesMetadata.ColumnNames.Id, esSystemType.Guid); }
		}
              
        public esQueryItem DeletedPK
		{
            get { return new esQueryItem(this, PreferencesTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid); }
		}
              
        public esQueryItem DeletedDate
		{
            get { return new esQueryItem(this, PreferencesTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime); }
		}

		#endregion
		
	}
}
