/*
 * Abstract query base for the UnassignedCablesTombstones table: it takes metadata from
 * UnassignedCablesTombstonesMetadata and exposes one query item per column, each holding the
 * column name and system type. Every property read builds a new esQueryItem bound to this query.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	public abstract class esUnassignedCablesTombstonesQuery : esDynamicQuery
	{
		protected override IMetadata Meta
		{
			get
			{
				return UnassignedCablesTombstonesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// The property is named Id, but the item names the column "ID".
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, "ID", esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
		} 
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
		} 
		
	}
}
