/*
 * Declares the queryable columns of the cable-types table for dynamic queries. Each property
 * returns an esQueryItem that pairs a column name with its esSystemType. That lets an expression
 * such as Query.CableTypeID == value in TblCableTypes form a filter on that column. The metadata
 * comes from TblCableTypesMetadata.Meta(), which the entity and the collection use as well.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblCableTypesQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TblCableTypesMetadata.Meta(); }
		}

		#region QueryItem Members

        /// <summary>
        /// TblCableTypes filters its child cable pairs on this Int32 column, and
        /// FindByPrimaryKey(int) in the collection takes the same key type.
        /// </summary>
        public esQueryItem CableTypeID
        {
            // Each read returns a new esQueryItem bound to this query.
            get { return new esQueryItem(this, "CableTypeID", esSystemType.Int32); }
        }

        /// <summary>
        /// ManufacturerID is typed String, not numeric, so conditions on it compare text.
        /// </summary>
        public esQueryItem ManufacturerID
        {
            get { return new esQueryItem(this, "ManufacturerID", esSystemType.String); }
        }

        public esQueryItem CableType
        {
            get { return new esQueryItem(this, "CableType", esSystemType.String); }
        }

        public esQueryItem CableDescription
        {
            get { return new esQueryItem(this, "CableDescription", esSystemType.String); }
        }

        /// <summary>
        /// CableMultiCore is the only Boolean column.
        /// </summary>
        public esQueryItem CableMultiCore
        {
            get { return new esQueryItem(this, "CableMultiCore", esSystemType.Boolean); }
        }

        public esQueryItem CableCoreNumber
        {
            get { return new esQueryItem(this, "CableCoreNumber", esSystemType.String); }
        }

        public esQueryItem CableCoreScheme
        {
            get { return new esQueryItem(this, "CableCoreScheme", esSystemType.String); }
        }

        public esQueryItem CableRating
        {
            get { return new esQueryItem(this, "CableRating", esSystemType.String); }
        }

        public esQueryItem CableConductors
        {
            get { return new esQueryItem(this, "CableConductors", esSystemType.String); }
        }

        /// <summary>
        /// This column and most others here are typed String, so comparisons on them are textual
        /// rather than numeric.
        /// </summary>
        public esQueryItem CableStandardLen
        {
            get { return new esQueryItem(this, "CableStandardLen", esSystemType.String); }
        }

        public esQueryItem CableWeight
        {
            get { return new esQueryItem(this, "CableWeight", esSystemType.String); }
        }

        public esQueryItem CableOD
        {
            get { return new esQueryItem(this, "CableOD", esSystemType.String); }
        }

        public esQueryItem CableCharZ
        {
            get { return new esQueryItem(this, "CableCharZ", esSystemType.String); }
        }

        public esQueryItem CableGuage
        {
            get { return new esQueryItem(this, "CableGuage", esSystemType.String); }
        }

        public esQueryItem CableVendor1
        {
            get { return new esQueryItem(this, "CableVendor1", esSystemType.String); }
        }

        public esQueryItem CableVendor2
        {
            get { return new esQueryItem(this, "CableVendor2", esSystemType.String); }
        }

        /// <summary>
        /// CableCost1 and CableCost2 are the only Double columns.
        /// </summary>
        public esQueryItem CableCost1
        {
            get { return new esQueryItem(this, "CableCost1", esSystemType.Double); }
        }

        public esQueryItem CableCost2
        {
            get { return new esQueryItem(this, "CableCost2", esSystemType.Double); }
        }

        public esQueryItem CableShielding
        {
            get { return new esQueryItem(this, "CableShielding", esSystemType.String); }
        }

        /// <summary>
        /// The property names drop the underscore of the stored names s_ColLineage, s_Generation,
        /// s_GUID and s_Lineage. The quoted string is the column name passed to esQueryItem.
        /// </summary>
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
