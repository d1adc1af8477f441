/*
 * Provides the dynamic query type for Connectors. It pairs ConnectorsMetadata with one typed
 * esQueryItem per column, so callers can write Where conditions over connector names, vendors,
 * costs and timestamps. The concrete ConnectorsQuery can be created plain or with a join alias for
 * use inside joins.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esConnectorsQuery : esDynamicQuery
	{
		#region Private accessors

		override protected IMetadata Meta
		{
			// The column items below resolve against the metadata returned here.
			get { return ConnectorsMetadata.Meta(); }
		}

		/// <summary>
		/// Each getter creates a fresh esQueryItem tied to this query, so every call yields a new
		/// handle for the same column.
		/// </summary>
		public esQueryItem ConnectorGUID
		{
			get { return new esQueryItem(this, "ConnectorGUID", esSystemType.Guid); }
		} 
        
		/// <summary>
		/// The property is PrimaryKey, but the column name passed on is "Primary key" with a space,
		/// so that exact text is what the query refers to.
		/// </summary>
		public esQueryItem PrimaryKey
		{
			get { return new esQueryItem(this, "Primary key", esSystemType.Int32); }
		} 
        
		public esQueryItem Connector
		{
			get { return new esQueryItem(this, "Connector", esSystemType.String); }
		} 
        
		public esQueryItem Description
		{
			get { return new esQueryItem(this, "Description", esSystemType.String); }
		} 
        
		public esQueryItem DefaultPinOut
		{
			get { return new esQueryItem(this, "DefaultPinOut", esSystemType.String); }
		} 
        
		public esQueryItem Manufacturer
		{
			get { return new esQueryItem(this, "Manufacturer", esSystemType.String); }
		} 
        
		public esQueryItem PartNumber
		{
			get { return new esQueryItem(this, "PartNumber", esSystemType.String); }
		} 
        
		public esQueryItem TerminationMethod
		{
			get { return new esQueryItem(this, "TerminationMethod", esSystemType.String); }
		} 
        
		public esQueryItem ConnVendor1
		{
			get { return new esQueryItem(this, "ConnVendor1", esSystemType.String); }
		} 
        
		public esQueryItem ConnVendor2
		{
			get { return new esQueryItem(this, "ConnVendor2", esSystemType.String); }
		} 
        
		/// <summary>
		/// Both cost columns are typed Double, so conditions on them compare floating-point values.
		/// </summary>
		public esQueryItem ConnCost1
		{
			get { return new esQueryItem(this, "ConnCost1", esSystemType.Double); }
		} 
        
		public esQueryItem ConnCost2
		{
			get { return new esQueryItem(this, "ConnCost2", esSystemType.Double); }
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
		
		#endregion
		
	}
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ConnectorsQuery : esConnectorsQuery
	{
		public ConnectorsQuery()
		{

		}

		/// <summary>
		/// Setting the join alias lets this query be referenced by that alias when joined with
		/// other queries.
		/// </summary>
		public ConnectorsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}

}
