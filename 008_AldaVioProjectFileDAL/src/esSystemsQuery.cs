namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;

	[Serializable]
	public abstract class esSystemsQuery : esDynamicQuery
	{	
		#region Languages

		#region SysNameGUID
		/// <summary>
		/// Each property returns a new column reference on every call. The names given must match
		/// the table's column names, including the lowercase "ag".
		/// </summary>
		public esQueryItem SysNameGUID
		{
			get
			{
				return new esQueryItem(this, "SysNameGUID", esSystemType.Guid);
			}
		}
		#endregion

		#region Sysname
		public esQueryItem Sysname
		{
			get
			{
				return new esQueryItem(this, "Sysname", esSystemType.String);
			}
		}
		#endregion

		#region SysNameMask
		public esQueryItem SysNameMask
		{
			get
			{
				return new esQueryItem(this, "SysNameMask", esSystemType.String);
			}
		}
		#endregion

		#region Available
		public esQueryItem Available
		{
			get
			{
				return new esQueryItem(this, "Available", esSystemType.Boolean);
			}
		}
		#endregion

		#region EquipID
		public esQueryItem EquipID
		{
			get
			{
				return new esQueryItem(this, "EquipID", esSystemType.Int32);
			}
		}
		#endregion
		
		#region Location
		public esQueryItem Location
		{
			get
			{
				return new esQueryItem(this, "Location", esSystemType.String);
			}
		}
		#endregion
		
		#region Elevation
		public esQueryItem Elevation
		{
			get
			{
				return new esQueryItem(this, "Elevation", esSystemType.String);
			}
		}
		#endregion
		
		#region Alias
		public esQueryItem Alias
		{
			get
			{
				return new esQueryItem(this, "Alias", esSystemType.String);
			}
		}
		#endregion
		
		#region Ag
		public esQueryItem Ag
		{
			get
			{
				return new esQueryItem(this, "ag", esSystemType.String);
			}
		}
		#endregion
		
		#region Manufacturer
		public esQueryItem Manufacturer
		{
			get
			{
				return new esQueryItem(this, "Manufacturer", esSystemType.String);
			}
		}
		#endregion
		
		#region EquipmentName
		public esQueryItem EquipmentName
		{
			get
			{
				return new esQueryItem(this, "EquipmentName", esSystemType.String);
			}
		}
		#endregion
		
		#region Flags
		public esQueryItem Flags
		{
			get
			{
				return new esQueryItem(this, "Flags", esSystemType.String);
			}
		}
		#endregion
		
		#region IsSequencial
		/// <summary>
		/// Typed as a string, not a Boolean.
		/// </summary>
		public esQueryItem IsSequencial
		{
			get
			{
				return new esQueryItem(this, "IsSequencial", esSystemType.String);
			}
		}
		#endregion
		
		#region Conflict
		public esQueryItem Conflict
		{
			get
			{
				return new esQueryItem(this, "Conflict", esSystemType.String);
			}
		}
		#endregion
		
		#region DateAdded
		/// <summary>
		/// DateAdded/DateModified and CreatedOn/ModifiedOn are separate columns, and nothing shown
		/// here sets either pair.
		/// </summary>
		public esQueryItem DateAdded
		{
			get
			{
				return new esQueryItem(this, "DateAdded", esSystemType.DateTime);
			}
		}
		#endregion
		
		#region DateModified
		public esQueryItem DateModified
		{
			get
			{
				return new esQueryItem(this, "DateModified", esSystemType.DateTime);
			}
		}
		#endregion

		#region CurrentProjectRevision
		public esQueryItem CurrentProjectRevision
		{
			get
			{
				return new esQueryItem(this, "CurrentProjectRevision", esSystemType.String);
			}
		}
		#endregion

		#region User1
		public esQueryItem User1
		{
			get
			{
				return new esQueryItem(this, "User1", esSystemType.String);
			}
		}
		#endregion

		#region User2
		public esQueryItem User2
		{
			get
			{
				return new esQueryItem(this, "User2", esSystemType.String);
			}
		}
		#endregion
		
		#region User3
		public esQueryItem User3
		{
			get
			{
				return new esQueryItem(this, "User3", esSystemType.String);
			}
		}
		#endregion
		
		#region User4
		public esQueryItem User4
		{
			get
			{
				return new esQueryItem(this, "User4", esSystemType.String);
			}
		}
		#endregion

		#region CreatedOn
		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, "CreatedOn", esSystemType.DateTime);
			}
		}
		#endregion
		
		#region ModifiedOn
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime);
			}
		}
		#endregion

		#region RepGUID
		public esQueryItem RepGUID
		{
			get
			{
				return new esQueryItem(this, "RepGUID", esSystemType.Guid);
			}
		}
		#endregion

		#region IPAddress
		public esQueryItem IPAddress
		{
			get
			{
				return new esQueryItem(this, "IPAddress", esSystemType.String);
			}
		}
		#endregion

		#region SubnetMask
		public esQueryItem SubnetMask
		{
			get
			{
				return new esQueryItem(this, "SubnetMask", esSystemType.String);
			}
		}
		#endregion

		#region PowerConsumption
		public esQueryItem PowerConsumption
		{
			get
			{
				return new esQueryItem(this, "PowerConsumption", esSystemType.String);
			}
		}
		#endregion
		
		#region PowerConsumptionUnit
		public esQueryItem PowerConsumptionUnit
		{
			get
			{
				return new esQueryItem(this, "PowerConsumptionUnit", esSystemType.String);
			}
		}
		#endregion
		
		#region Weight
		public esQueryItem Weight
		{
			get
			{
				return new esQueryItem(this, "Weight", esSystemType.String);
			}
		}
		#endregion
		
		#region WeightUnit
		public esQueryItem WeightUnit
		{
			get
			{
				return new esQueryItem(this, "WeightUnit", esSystemType.String);
			}
		}
		#endregion
		
		#endregion
		
		#region Reflection Metadata
		protected override IMetadata Meta
		{
			get
			{
				return SystemsMetadata.Meta();
			}
		}			
		#endregion
	}
}
