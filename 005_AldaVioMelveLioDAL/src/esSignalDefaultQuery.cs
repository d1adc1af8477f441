/*
 * Query base for the SignalDefault table. Each property returns a new esQueryItem naming a
 * database column and its type, for use in conditions such as query.Key == key in the entity's
 * dynamic load. Every access builds a fresh item tied to this query.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	abstract public class esSignalDefaultQuery : esDynamicQuery
	{		
		override protected IMetadata Meta
		{
			get { return SignalDefaultMetadata.Meta(); }
		}

		#region QueryItem Strongly Typed Properties

				
		public esQueryItem Key
		{
			get
			{
				// Names the column key in lower case, matching the column the entity's Key
				// property reads and writes.
				return new esQueryItem(this, "key", esSystemType.Int32);
			}
		}
		
				
		public esQueryItem Type
		{
			get
			{
				return new esQueryItem(this, "Type", esSystemType.String);
			}
		}
		
				
		public esQueryItem Color
		{
			get
			{
				return new esQueryItem(this, "Color", esSystemType.String);
			}
		}
		
				
		public esQueryItem SignalType
		{
			get
			{
				return new esQueryItem(this, "SignalType", esSystemType.String);
			}
		}
		
				
		public esQueryItem OnLayer
		{
			get
			{
				return new esQueryItem(this, "OnLayer", esSystemType.String);
			}
		}
		
				
		public esQueryItem CableManu
		{
			get
			{
				return new esQueryItem(this, "CableManu", esSystemType.String);
			}
		}
		
				
		public esQueryItem CableType
		{
			get
			{
				return new esQueryItem(this, "CableType", esSystemType.String);
			}
		}
		
				
		public esQueryItem CableNoPrefix
		{
			get
			{
				return new esQueryItem(this, "CableNoPrefix", esSystemType.String);
			}
		}
		
				
		public esQueryItem CableStartingNo
		{
			get
			{
				return new esQueryItem(this, "CableStartingNo", esSystemType.String);
			}
		}
		
				
		public esQueryItem SGUID
		{
			get
			{
				// Property names and column names differ for the s_ columns, so SGUID targets
				// column s_GUID.
				return new esQueryItem(this, "s_GUID", esSystemType.Guid);
			}
		}
		
				
		public esQueryItem SColLineage
		{
			get
			{
				// Byte-array columns are exposed here even though the entity's string wrapper has
				// no form for them.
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
