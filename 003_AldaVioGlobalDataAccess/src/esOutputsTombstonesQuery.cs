/*
 * Defines the base query for the OutputsTombstones table, exposing its ID, DeletedPK and
 * DeletedDate columns as query items and taking metadata from the OutputsTombstonesMetadata
 * singleton.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;


namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esOutputsTombstonesQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return GlobalDataAccess.OutputsTombstonesMetadata.Meta(); }
		}		

		public esQueryItem Id
		{
			// The property Id refers to the column spelled ID.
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
		
	}
}
