/*
 * Builds queries over the SalesRowData table: each property getter creates a new esQueryItem that
 * pairs a column name with its type, and these items are combined into conditions, sorts or
 * selects before the query loads. Meta ties the query to SalesRowDataMetadata, and
 * SalesRowDataQuery adds the constructors, one of which takes a join alias.
 */
#region Using directives

using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;
using System.Xml.Serialization;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	public abstract class esSalesRowDataQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return SalesRowDataMetadata.Meta(); }
		}

		public esQueryItem SalesRowGUID
		{
			get { return new esQueryItem(this, "SalesRowGUID", esSystemType.Guid); }
		}

		/// <summary>
		/// The property is named FKMaster but targets the column FK_Master, so the string here is
		/// the column name that reaches the database.
		/// </summary>
		public esQueryItem FKMaster
		{
			get { return new esQueryItem(this, "FK_Master", esSystemType.Guid); }
		}

		public esQueryItem DocNo
		{
			get { return new esQueryItem(this, "DocNo", esSystemType.String); }
		}

		public esQueryItem LineNo
		{
			get { return new esQueryItem(this, "LineNo", esSystemType.String); }
		}

		/// <summary>
		/// AldaVioExclusion is the only Boolean column here, so conditions on it compare against
		/// true or false.
		/// </summary>
		public esQueryItem AldaVioExclusion
		{
			get { return new esQueryItem(this, "AldaVioExclusion", esSystemType.Boolean); }
		}

		public esQueryItem AldaVioName
		{
			get { return new esQueryItem(this, "AldaVioName", esSystemType.String); }
		}

		public esQueryItem ItemNo
		{
			get { return new esQueryItem(this, "ItemNo", esSystemType.String); }
		}

		public esQueryItem PkgNo
		{
			get { return new esQueryItem(this, "PkgNo", esSystemType.String); }
		}

		public esQueryItem MfrCode
		{
			get { return new esQueryItem(this, "MfrCode", esSystemType.String); }
		}

		public esQueryItem VariantCode
		{
			get { return new esQueryItem(this, "VariantCode", esSystemType.String); }
		}

		public esQueryItem VendorItemNo
		{
			get { return new esQueryItem(this, "VendorItemNo", esSystemType.String); }
		}

		public esQueryItem ItemDescription
		{
			get { return new esQueryItem(this, "ItemDescription", esSystemType.String); }
		}

		/// <summary>
		/// OrderQty is declared with esSystemType.String rather than a numeric type, so values
		/// given in conditions on it are passed as strings.
		/// </summary>
		public esQueryItem OrderQty
		{
			get { return new esQueryItem(this, "OrderQty", esSystemType.String); }
		}

		public esQueryItem UnitOfMeas
		{
			get { return new esQueryItem(this, "UnitOfMeas", esSystemType.String); }
		}

		public esQueryItem ChangeOrder
		{
			get { return new esQueryItem(this, "ChangeOrder", esSystemType.String); }
		}

		public esQueryItem ChangeOrderNo
		{
			get { return new esQueryItem(this, "ChangeOrderNo", esSystemType.String); }
		}

		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}

		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		}

	}



	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SalesRowDataQuery : esSalesRowDataQuery
	{
		public SalesRowDataQuery() {}
		/// <summary>
		/// The alias keeps this query's columns apart from another query's when the two are joined.
		/// </summary>
		public SalesRowDataQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

}
