/*
 * Defines the query for the cable conductor deletion records. The abstract base exposes the ID,
 * DeletedPK and DeletedDate columns as Guid and DateTime query items built from the shared
 * metadata. The concrete class can be created plain or with a join alias.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esCableConductorsTombstonesQuery : esDynamicQuery
	{
		protected override IMetadata Meta
		{
			get { return CableConductorsTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Each get builds a new query item, so repeated reads never share one instance.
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

		protected esCableConductorsTombstonesQuery()
		{
		}
	}

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class CableConductorsTombstonesQuery : esCableConductorsTombstonesQuery
	{
		public CableConductorsTombstonesQuery() : base() {}
		public CableConductorsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
