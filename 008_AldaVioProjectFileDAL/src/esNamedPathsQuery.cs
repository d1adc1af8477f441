/*
 * Column handles for building queries on the named path data: each property returns a new item
 * tied to this query, carrying the column name and its system type, which callers combine into
 * conditions such as NamedPathGUID == key. Column metadata comes from NamedPathsMetadata, the same
 * source the entity uses.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esNamedPathsQuery : esDynamicQuery
	{

		#region Virtual Constructor

		/// <summary>
		/// Sharing the entity's metadata keeps the query's columns and types in step with the
		/// entity's.
		/// </summary>
		override protected IMetadata Meta
		{
			get {return NamedPathsMetadata.Meta();}
		}

		#endregion
		
		#region Predefined Custom Properties

		public esQueryItem NamedPathGUID
		{
			// A new item is created on each access, so two reads give two separate objects that
			// both refer to this query.
			get { return new esQueryItem(this, "NamedPathGUID", esSystemType.Guid); }
		}
		
		public esQueryItem NamedPath
		{
			get { return new esQueryItem(this, "NamedPath", esSystemType.String); }
		}
		
		public esQueryItem PathLength
		{
			get { return new esQueryItem(this, "PathLength", esSystemType.Int32); }
		}
		
		public esQueryItem PathLengthValue
		{
			get { return new esQueryItem(this, "PathLengthValue", esSystemType.String); }
		}
		
		public esQueryItem SlopFactor
		{
			get { return new esQueryItem(this, "SlopFactor", esSystemType.Double); }
		}
		
		public esQueryItem End1EntryPosition
		{
			get { return new esQueryItem(this, "End1EntryPosition", esSystemType.String); }
		}
		
		public esQueryItem End2EntryPosition
		{
			get { return new esQueryItem(this, "End2EntryPosition", esSystemType.String); }
		}
		
		public esQueryItem ServiceLoopLength
		{
			get { return new esQueryItem(this, "ServiceLoopLength", esSystemType.Int32); }
		}
		
		public esQueryItem End1RackSpaces
		{
			get { return new esQueryItem(this, "End1RackSpaces", esSystemType.Int32); }
		}
		
		public esQueryItem End2RackSpaces
		{
			get { return new esQueryItem(this, "End2RackSpaces", esSystemType.Int32); }
		}
		
		public esQueryItem SSMATimeStamp
		{
			// The property SSMATimeStamp maps to the column SSMA_TimeStamp, typed as a byte array.
			get { return new esQueryItem(this, "SSMA_TimeStamp", esSystemType.ByteArray); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		}
		
		#endregion
		
	}
}
