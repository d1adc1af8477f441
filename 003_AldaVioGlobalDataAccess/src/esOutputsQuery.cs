/*
 * Defines the base query for the Outputs table. Each property returns a new esQueryItem bound to
 * this query, naming one column and its system type, for callers to combine into query clauses.
 * The Meta override takes column metadata from the OutputsMetadata singleton. Each getter creates
 * a fresh item on every read; no item is stored on the query.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;


namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esOutputsQuery : esDynamicQuery
	{
		/// <summary>
		/// Supplies the OutputsMetadata singleton to the base query.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return GlobalDataAccess.OutputsMetadata.Meta(); }
		}		

		public esQueryItem OutputGUID
		{
			get { return new esQueryItem(this, "OutputGUID", esSystemType.Guid); }
		}

		public esQueryItem FkEquipment
		{
			get { return new esQueryItem(this, "FkEquipment", esSystemType.Guid); }
		}

		public esQueryItem EquipmentID
		{
			get { return new esQueryItem(this, "EquipmentID", esSystemType.Int32); }
		}

		public esQueryItem Name
		{
			get { return new esQueryItem(this, "Name", esSystemType.String); }
		}

		public esQueryItem Grouping
		{
			get { return new esQueryItem(this, "Grouping", esSystemType.String); }
		}

		public esQueryItem Type
		{
			get { return new esQueryItem(this, "Type", esSystemType.String); }
		}

		public esQueryItem Conn
		{
			get { return new esQueryItem(this, "Conn", esSystemType.String); }
		}

		public esQueryItem OutputID
		{
			get { return new esQueryItem(this, "OutputID", esSystemType.Int32); }
		}

		public esQueryItem DisplayOrder
		{
			// DisplayOrder is the only Int16 column in this query.
			get { return new esQueryItem(this, "DisplayOrder", esSystemType.Int16); }
		}

		public esQueryItem PinType
		{
			get { return new esQueryItem(this, "PinType", esSystemType.String); }
		}

		public esQueryItem ModifiedBy
		{
			get { return new esQueryItem(this, "ModifiedBy", esSystemType.Int32); }
		}

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}

		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}


		public esQueryItem PartNumber
		{
			get { return new esQueryItem(this, "PartNumber", esSystemType.String); }
		}

		public esQueryItem Preview
		{
			get { return new esQueryItem(this, "Preview", esSystemType.String); }
		}

        public esQueryItem Visible
        {
            // Takes its column name from the OutputsMetadata.ColumnNames.Visible constant rather
            // than from a string literal like the other properties.
            get { return new esQueryItem(this, OutputsMetadata.ColumnNames.Visible, esSystemType.Boolean); }
        }
		
	}
}
