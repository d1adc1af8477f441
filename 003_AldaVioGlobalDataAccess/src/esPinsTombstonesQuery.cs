/*
 * Abstract dynamic query over the PinsTombstones columns. It exposes one query item per column for
 * building conditions such as Id == id, and only subclasses can construct it.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;
using System.Data.SqlTypes;	
					
namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esPinsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return PinsTombstonesMetadata.Meta();
			}	
		}
		
		#region Properties

		/// <summary>
		/// Each read returns a new item bound to the ID column, so nothing is cached between uses.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		}	

		public esQueryItem DeletedPK
		{
			get { return new esQueryItem(this, "DeletedPK", esSystemType.Guid); }
		}	

		public esQueryItem DeletedDate
		{
			get { return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); }
		}	
		#endregion

		protected esPinsTombstonesQuery()
		{
		}
	}
}
