/*
 * Dynamic-query types for the KitsRelations table. esKitsRelationsQuery reads its table
 * description from KitsRelationsMetadata and gives one esQueryItem property per column, each
 * naming the column and its esSystemType. KitsRelationsQuery is the concrete class callers create,
 * optionally with a join alias.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esKitsRelationsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return KitsRelationsMetadata.Meta();
			}
		}
	
		#region KitRelationGUID
		/// <summary>
		/// Each call builds a new esQueryItem bound to this query, naming the column and marking it
		/// as Guid.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem KitRelationGUID
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "KitRelationGUID", EntitySpaces.Interfaces.esSystemType.Guid);
			}
		}
		#endregion
		
		#region Fkkit
		public EntitySpaces.Interfaces.esQueryItem Fkkit
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "Fkkit", EntitySpaces.Interfaces.esSystemType.Guid);
			}
		}
		#endregion
		
		#region FkEquip
		public EntitySpaces.Interfaces.esQueryItem FkEquip
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "FkEquip", EntitySpaces.Interfaces.esSystemType.Guid);
			}
		}
		#endregion
		
		#region Qty
		/// <summary>
		/// Qty is declared Int64, the widest numeric type among these items, while ModifiedBy is
		/// Int32.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem Qty
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "Qty", EntitySpaces.Interfaces.esSystemType.Int64);
			}
		}
		#endregion
		
		#region ModifiedBy
		public EntitySpaces.Interfaces.esQueryItem ModifiedBy
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "ModifiedBy", EntitySpaces.Interfaces.esSystemType.Int32);
			}
		}
		#endregion
		
		#region ModifiedOn
		public EntitySpaces.Interfaces.esQueryItem ModifiedOn
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "ModifiedOn", EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		}
		#endregion
		
		#region CreatedOn
		public EntitySpaces.Interfaces.esQueryItem CreatedOn
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "CreatedOn", EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		}
		#endregion
		
	}
	

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public partial class KitsRelationsQuery : esKitsRelationsQuery
	{
		public KitsRelationsQuery()
		{
		}
		
		/// <summary>
		/// Stores the alias in es.JoinAlias so this instance can be told apart from other queries
		/// when it is joined.
		/// </summary>
		public KitsRelationsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
