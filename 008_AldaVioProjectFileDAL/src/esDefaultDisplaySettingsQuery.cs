/*
 * Abstract query over the default display settings columns, with metadata from
 * DefaultDisplaySettingsMetadata.Meta(). Each property returns a new esQueryItem bound to this
 * query, naming the column and its type. These items are the pieces used to build conditions and
 * orderings for that table.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;   




using AldaVio.ProjectFile.DAL;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDefaultDisplaySettingsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return DefaultDisplaySettingsMetadata.Meta(); }
		}			

		public esQueryItem DefaultDisplaySettingsGUID
		{
			get { return new esQueryItem(this, "DefaultDisplaySettingsGUID", esSystemType.Guid); }
		} 
			
		public esQueryItem DescriptorIndexes
		{
			// The descriptor indexes, spacing and offset are typed as strings. Conditions on them
			// therefore compare text, so "10" sorts before "9".
			get { return new esQueryItem(this, "DescriptorIndexes", esSystemType.String); }
		} 
			
		public esQueryItem DescriptorVSpacing
		{
			get { return new esQueryItem(this, "DescriptorVSpacing", esSystemType.String); }
		} 
			
		public esQueryItem DescriptorHOffset
		{
			get { return new esQueryItem(this, "DescriptorHOffset", esSystemType.String); }
		} 
			
		public esQueryItem UseProjectDisplaySettings
		{
			// UseProjectDisplaySettings is typed as Boolean, so conditions on it take true or
			// false.
			get { return new esQueryItem(this, "UseProjectDisplaySettings", esSystemType.Boolean); }
		} 
			
		public esQueryItem ProjectDisplaySettings
		{
			get { return new esQueryItem(this, "ProjectDisplaySettings", esSystemType.String); }
		} 
			
		public esQueryItem SSMATimeStamp
		{
			// The property SSMATimeStamp maps to the column "SSMA_TimeStamp" and is typed as a
			// byte array.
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
			// RepGUID is typed as Guid, like the table's key column above.
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 
		

		 
	}
}
