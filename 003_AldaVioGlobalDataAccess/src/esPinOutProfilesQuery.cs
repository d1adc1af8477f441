/*
 * Gives each pin-out profiles column a typed query item for building dynamic queries. Meta
 * supplies PinOutProfilesMetadata's shared instance, and each property getter builds a new
 * esQueryItem from this query, a column name from PinOutProfilesMetadata.ColumnNames and an
 * esSystemType. Because the class is abstract, callers work with the concrete PinOutProfilesQuery.
 */
using System;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess 
{
	[Serializable]
	abstract public class esPinOutProfilesQuery : esDynamicQuery
	{
		#region Meta

        /// <summary>
        /// Returns the shared metadata instance that PinOutProfilesMetadata.Meta() provides, rather
        /// than creating one per query.
        /// </summary>
        override protected IMetadata Meta { get { return PinOutProfilesMetadata.Meta(); } }

		#endregion

		#region Query Logic
        #endregion
		
		#region Properties
   
        /// <summary>
        /// Every getter returns a new esQueryItem tied to this query, so reading the same property
        /// twice gives two separate items for the same column. The esSystemType passed here should
        /// match the type of the column.
        /// </summary>
        public esQueryItem PinoutGUID
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.PinoutGUID, esSystemType.Guid); }
		}
              
        /// <summary>
        /// Typed Int32, unlike the string columns that follow it.
        /// </summary>
        public esQueryItem PtoPKey
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.PtoPKey, esSystemType.Int32); }
		}
              
        public esQueryItem PinoutProfileName
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.PinoutProfileName, esSystemType.String); }
		}
              
        public esQueryItem Conn1
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Conn1, esSystemType.String); }
		}
              
        /// <summary>
        /// Pin, function, connector and the other text columns below are all passed as
        /// esSystemType.String.
        /// </summary>
        public esQueryItem Pin1
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Pin1, esSystemType.String); }
		}
              
        public esQueryItem Function1
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Function1, esSystemType.String); }
		}
              
        public esQueryItem Conn2
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Conn2, esSystemType.String); }
		}
              
        public esQueryItem Pin2
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Pin2, esSystemType.String); }
		}
              
        public esQueryItem Function2
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Function2, esSystemType.String); }
		}
              
        public esQueryItem CableManu
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.CableManu, esSystemType.String); }
		}
              
        public esQueryItem CablePN
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.CablePN, esSystemType.String); }
		}
              
        public esQueryItem Conductor
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Conductor, esSystemType.String); }
		}
              
        public esQueryItem ColorCode
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.ColorCode, esSystemType.String); }
		}
              
        public esQueryItem PairNumber
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.PairNumber, esSystemType.String); }
		}
              
        public esQueryItem PairColorCode
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.PairColorCode, esSystemType.String); }
		}
              
        public esQueryItem Notes
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Notes, esSystemType.String); }
		}
              
        public esQueryItem Gauge
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Gauge, esSystemType.String); }
		}
              
        public esQueryItem Conn1JumperedTo
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Conn1JumperedTo, esSystemType.String); }
		}
              
        public esQueryItem Conn2JumperedTo
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.Conn2JumperedTo, esSystemType.String); }
		}
              
        public esQueryItem TerminationMethod1
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.TerminationMethod1, esSystemType.String); }
		}
              
        public esQueryItem TerminationMethod2
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.TerminationMethod2, esSystemType.String); }
		}
              
        public esQueryItem DetailSheet
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.DetailSheet, esSystemType.String); }
		}
              
        /// <summary>
        /// The audit columns: ModifiedBy is Int32, and ModifiedOn and CreatedOn are DateTime.
        /// </summary>
        public esQueryItem ModifiedBy
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.ModifiedBy, esSystemType.Int32); }
		}
              
        public esQueryItem ModifiedOn
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
              
        public esQueryItem CreatedOn
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
              
        public esQueryItem CableConductorList
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.CableConductorList, esSystemType.String); }
		}

        /// <summary>
        /// TotalBundlesInLayer is Int32, and WireTagGuid below it is a Guid.
        /// </summary>
        public esQueryItem TotalBundlesInLayer
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.TotalBundlesInLayer, esSystemType.Int32); }
		}

        public esQueryItem WireTagGuid
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.WireTagGuid, esSystemType.Guid); }
		}

              
        /// <summary>
        /// The last column, SRCPinsCfg, is passed as a string.
        /// </summary>
        public esQueryItem SRCPinsCfg
		{
            get { return new esQueryItem(this, PinOutProfilesMetadata.ColumnNames.SRCPinsCfg, esSystemType.String); }
		}

		#endregion
		
	}
}
