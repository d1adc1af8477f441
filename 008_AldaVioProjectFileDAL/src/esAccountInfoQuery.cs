/*
 * Describes the account table's columns to the dynamic query builder. Each property returns a new
 * esQueryItem tied to this query, naming one column and its value type, so code can build
 * conditions such as query.AccountInfoGUID == key and then load. Column metadata comes from
 * AccountInfoMetadata through Meta.
 */
using System;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esAccountInfoQuery : esDynamicQuery
	{
		/// <summary>
		/// Calls the same metadata source as the entity, so the query and the entity agree on
		/// column names.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return AccountInfoMetadata.Meta(); }
		}
			
		/// <summary>
		/// A new item is built on every read and nothing is cached, so reading the property twice
		/// gives two separate objects for the same column.
		/// </summary>
		public esQueryItem AccountInfoGUID
		{
			// Typed as Guid to match the entity's System.Guid? key property, which
			// LoadByPrimaryKey compares against here.
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.AccountInfoGUID, esSystemType.Guid); }
		} 
		
		public esQueryItem AccountName
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.AccountName, esSystemType.String); }
		} 
		
		public esQueryItem ContactName
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.ContactName, esSystemType.String); }
		} 
		
		public esQueryItem ContactPhone
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.ContactPhone, esSystemType.String); }
		} 
		
		public esQueryItem ContactFax
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.ContactFax, esSystemType.String); }
		} 
		
		public esQueryItem ContactEmail
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.ContactEmail, esSystemType.String); }
		} 
		
		public esQueryItem AccountWebsite
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.AccountWebsite, esSystemType.String); }
		} 
		
		public esQueryItem AccountAddress1
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.AccountAddress1, esSystemType.String); }
		} 
		
		public esQueryItem AccountAddress2
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.AccountAddress2, esSystemType.String); }
		} 
		
		public esQueryItem AccountCity
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.AccountCity, esSystemType.String); }
		} 
		
		public esQueryItem AccountState
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.AccountState, esSystemType.String); }
		} 
		
		public esQueryItem AccountPostalCode
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.AccountPostalCode, esSystemType.String); }
		} 
		
		public esQueryItem User1
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.User1, esSystemType.String); }
		} 
		
		public esQueryItem User2
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.User2, esSystemType.String); }
		} 
		
		public esQueryItem User3
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.User3, esSystemType.String); }
		} 
		
		public esQueryItem ProjectID
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.ProjectID, esSystemType.Guid); }
		} 
		
		public esQueryItem User4
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.User4, esSystemType.String); }
		} 
		
		public esQueryItem CreatedOn
		{
			// CreatedOn and ModifiedOn are typed DateTime, matching the nullable DateTime
			// properties on the entity.
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, AccountInfoMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		}

		#region ProjectRevisionCount
		public esQueryItem ProjectRevisionCount
		{
			get
			{
				// Names the column by literal text instead of a ColumnNames constant, the same
				// literal the entity uses. Both must change together if the column is renamed.
				return new esQueryItem(this, "ProjectRevisionCount", esSystemType.Int32);
			}
		}
		#endregion
		
	}
}
