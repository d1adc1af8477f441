/*
 * Declares the query-builder type for the project settings table. The abstract base supplies the
 * column metadata and one typed query item per column. The concrete class can be created on its
 * own, or with a join alias so that it can be used inside another query.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esProjectSettingsQuery : esDynamicQuery
	{
		/// <summary>
		/// Column metadata comes from ProjectSettingsMetadata, so the items below resolve against
		/// its column list.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return ProjectSettingsMetadata.Meta();
			}
		}	
		
		// EntitySpaces.Query Builder Properties

		public esQueryItem SettingD
		{
			// Each getter builds a new esQueryItem on every read, bound to this query by column
			// name and esSystemType; the getters below follow the same pattern.
			get
			{
				return new esQueryItem(this, "SettingD", esSystemType.Guid);
			}
		} 
		
		public esQueryItem SettingName
		{
			get
			{
				return new esQueryItem(this, "SettingName", esSystemType.String);
			}
		} 
		
		public esQueryItem SettingValue
		{
			get
			{
				return new esQueryItem(this, "SettingValue", esSystemType.String);
			}
		} 
		
		public esQueryItem AllowedValues
		{
			get
			{
				return new esQueryItem(this, "AllowedValues", esSystemType.String);
			}
		} 
		
		public esQueryItem DefaultValue
		{
			get
			{
				return new esQueryItem(this, "DefaultValue", esSystemType.String);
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
		
		public esQueryItem RepGUID
		{
			get
			{
				return new esQueryItem(this, "RepGUID", esSystemType.Guid);
			}
		} 
		
		protected esProjectSettingsQuery()
		{

		}
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class ProjectSettingsQuery : esProjectSettingsQuery
	{
		public ProjectSettingsQuery()
		{

		}

		/// <summary>
		/// The alias is stored on es.JoinAlias so this query's columns can be told apart once it is
		/// joined into another query.
		/// </summary>
		public ProjectSettingsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
