/*
 * Describes the cable pair columns for building queries. Each property returns a new esQueryItem
 * that names one column and its type, for use in conditions such as query.PairID == pairID. Meta
 * ties the query to the same metadata that the entity and collection use.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esTblCablePairsQuery : esDynamicQuery
	{
		#region Overrides

		override protected IMetadata Meta
		{
			get
			{
				return TblCablePairsMetadata.Meta();
			}
		}	
	
		#endregion
		
		#region Aggregate Properties
		
		/// <summary>
		/// A new item is built on each read rather than cached.
		/// </summary>
		public esQueryItem PairID
		{
			get
			{
				return new esQueryItem(this, "PairID", esSystemType.Int32);
			}
		} 
				
		public esQueryItem CableTypeID
		{
			get
			{
				return new esQueryItem(this, "CableTypeID", esSystemType.Int32);
			}
		} 
				
		public esQueryItem PairNumber
		{
			get
			{
				return new esQueryItem(this, "PairNumber", esSystemType.Int32);
			}
		} 
				
		public esQueryItem PairColorCode
		{
			get
			{
				return new esQueryItem(this, "PairColorCode", esSystemType.String);
			}
		} 
				
		public esQueryItem ConductorNumber
		{
			get
			{
				return new esQueryItem(this, "ConductorNumber", esSystemType.String);
			}
		} 
				
		public esQueryItem ConductorColor
		{
			get
			{
				return new esQueryItem(this, "ConductorColor", esSystemType.String);
			}
		} 
				
		public esQueryItem ConductorGauge
		{
			get
			{
				return new esQueryItem(this, "ConductorGauge", esSystemType.String);
			}
		} 
				
		public esQueryItem Note
		{
			get
			{
				return new esQueryItem(this, "Note", esSystemType.String);
			}
		} 
				
		/// <summary>
		/// The s_ properties name their columns with the underscore prefix, matching the entity's
		/// column names rather than its property names.
		/// </summary>
		public esQueryItem SColLineage
		{
			get
			{
				return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray);
			}
		} 
				
		public esQueryItem SGeneration
		{
			get
			{
				return new esQueryItem(this, "s_Generation", esSystemType.Int32);
			}
		} 
				
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, "s_GUID", esSystemType.Guid);
			}
		} 
				
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray);
			}
		} 
		
		#endregion
		
	}
}
