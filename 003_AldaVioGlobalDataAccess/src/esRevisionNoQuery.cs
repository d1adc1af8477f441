/*
 * esRevisionNoQuery is the abstract query base for RevisionNo and uses the same RevisionNoMetadata
 * as the entity. Each column is a property that returns a new query item on every get, carrying
 * the column key and type, so clauses such as query.DbRevGUID == guid can be built.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	public abstract class esRevisionNoQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return RevisionNoMetadata.Meta();
			}
		}
		
		public esQueryItem DbRevGUID
		{
			get { return new esQueryItem(this, "DbRevGUID", esSystemType.Guid); }
		}

		public esQueryItem Pk
		{
			// The Pk item uses the column key "PK", the same key the entity's Pk property reads.
			get { return new esQueryItem(this, "PK", esSystemType.Int32); }
		}

		public esQueryItem MajorRev
		{
			get { return new esQueryItem(this, "MajorRev", esSystemType.Int32); }
		}

		public esQueryItem MinorRev
		{
			get { return new esQueryItem(this, "MinorRev", esSystemType.Int32); }
		}

		public esQueryItem Comments
		{
			get { return new esQueryItem(this, "Comments", esSystemType.String); }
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
	}
}
