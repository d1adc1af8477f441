/*
 * Defines the typed query for the cable pairs table. Each property builds an esQueryItem that
 * names one column and its type, so callers write Where and Select conditions against these
 * properties instead of raw column strings. The abstract base takes its column metadata from
 * CablePairsMetadata.Meta(). The concrete CablePairsQuery only adds constructors, one of which
 * sets the alias this table uses when it takes part in a join.
 */
using System;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	#region esCablePairsQuery
	[Serializable]
	abstract public class esCablePairsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return CablePairsMetadata.Meta();
			}
		}

		public esQueryItem PairGUID
		{
			get
			{
				// A new esQueryItem is returned on every read, so two reads of the same property
				// give two separate objects bound to this query.
				return new esQueryItem(this, "PairGUID", esSystemType.Guid);
			}
		}

		public esQueryItem FKCableType
		{
			get
			{
				// The property name differs from the column name here: FKCableType maps to the
				// column FK_CableType, so conditions on that column must go through this property.
				return new esQueryItem(this, "FK_CableType", esSystemType.Guid);
			}
		}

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

		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, "CreatedOn", esSystemType.DateTime);
			}
		}

		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime);
			}
		}

		public esQueryItem PairName
		{
			get
			{
				return new esQueryItem(this, "PairName", esSystemType.String);
			}
		}

		public esQueryItem CorePairs
		{
			get
			{
				return new esQueryItem(this, "CorePairs", esSystemType.String);
			}
		}

		/// <summary>
		/// Protected, so only subclasses such as CablePairsQuery can be instantiated.
		/// </summary>
		protected esCablePairsQuery()
		{
		}
	}
	#endregion
	
	#region CablePairsQuery
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CablePairsQuery : esCablePairsQuery
	{
		public CablePairsQuery()
		{
		}

		public CablePairsQuery(string joinAlias)
		{
			// The alias is stored on this query's es settings; the parameterless constructor
			// leaves it unset.
			this.es.JoinAlias = joinAlias;
		}
	}
	
	#endregion

}
