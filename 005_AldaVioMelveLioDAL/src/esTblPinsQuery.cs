/*
 * Base query type for the pins table. Each property creates a query item that names one column and
 * its framework type, and callers combine these items into conditions such as query.PinOutKey ==
 * pinOutKey in esTblPins.LoadByPrimaryKeyDynamic. Column metadata comes from TblPinsMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblPinsQuery : esDynamicQuery
	{
		override protected IMetadata Meta { get { return TblPinsMetadata.Meta(); } }
		
		#region QueryItem
		
		#region PinOutKey
		
		/// <summary>
		/// A new item is created on every access. The second argument is the database column name
		/// and the third is its framework type.
		/// </summary>
		public esQueryItem PinOutKey
		{
			get
			{
				return new esQueryItem(this, "PinOutKey", esSystemType.Int32); 
			}
		}
		#endregion
		
		#region ConnectorKey
		
		public esQueryItem ConnectorKey
		{
			get
			{
				return new esQueryItem(this, "ConnectorKey", esSystemType.Int32); 
			}
		}
		#endregion
		
		#region ConnectorName
		
		public esQueryItem ConnectorName
		{
			get
			{
				return new esQueryItem(this, "ConnectorName", esSystemType.String); 
			}
		}
		#endregion
		
		#region ProfileName
		
		public esQueryItem ProfileName
		{
			get
			{
				return new esQueryItem(this, "ProfileName", esSystemType.String); 
			}
		}
		#endregion
		
		#region PinNumber
		
		public esQueryItem PinNumber
		{
			get
			{
				return new esQueryItem(this, "PinNumber", esSystemType.String); 
			}
		}
		#endregion
		
		#region Function
		
		public esQueryItem Function
		{
			get
			{
				return new esQueryItem(this, "Function", esSystemType.String); 
			}
		}
		#endregion
		
		#region Conductor
		
		public esQueryItem Conductor
		{
			get
			{
				return new esQueryItem(this, "Conductor", esSystemType.String); 
			}
		}
		#endregion
		
		#region JumperedTo
		
		public esQueryItem JumperedTo
		{
			get
			{
				return new esQueryItem(this, "JumperedTo", esSystemType.String); 
			}
		}
		#endregion
		
		#region SColLineage
		
		/// <summary>
		/// The replication columns keep the s_ prefix in their column names while their property
		/// names drop it; esTblPins uses the same column names in its accessors.
		/// </summary>
		public esQueryItem SColLineage
		{
			get
			{
				return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); 
			}
		}
		#endregion
		
		#region SGeneration
		
		public esQueryItem SGeneration
		{
			get
			{
				return new esQueryItem(this, "s_Generation", esSystemType.Int32); 
			}
		}
		#endregion
		
		#region SGUID
		
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, "s_GUID", esSystemType.Guid); 
			}
		}
		#endregion
		
		#region SLineage
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); 
			}
		}
		#endregion
		
		#endregion
		
	}
}
