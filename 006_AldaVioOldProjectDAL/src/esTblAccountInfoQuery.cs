/*
 * Base dynamic query for the account-info table. Its metadata comes from TblAccountInfoMetadata.
 * Each column property returns a fresh esQueryItem bound to this query, the column name and the
 * String type, and callers use these items to build conditions and selections.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblAccountInfoQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblAccountInfoMetadata.Meta();
			}
		}	
		
		#region BridgeQueryItems

		public esQueryItem AccountName
		{
			// A new item is created on every access, so two reads of AccountName give separate
			// objects that refer to the same column of this query.
			get { return new esQueryItem(this, "AccountName", esSystemType.String); }
		} 
		
		public esQueryItem ContactName
		{
			get { return new esQueryItem(this, "ContactName", esSystemType.String); }
		} 
		
		public esQueryItem ContactPhone
		{
			get { return new esQueryItem(this, "ContactPhone", esSystemType.String); }
		} 
		
		public esQueryItem ContactFax
		{
			get { return new esQueryItem(this, "ContactFax", esSystemType.String); }
		} 
		
		public esQueryItem ContactEmail
		{
			get { return new esQueryItem(this, "ContactEmail", esSystemType.String); }
		} 
		
		public esQueryItem AccountWebsite
		{
			get { return new esQueryItem(this, "AccountWebsite", esSystemType.String); }
		} 
		
		public esQueryItem AccountAddress1
		{
			get { return new esQueryItem(this, "AccountAddress1", esSystemType.String); }
		} 
		
		public esQueryItem AccountAddress2
		{
			get { return new esQueryItem(this, "AccountAddress2", esSystemType.String); }
		} 
		
		public esQueryItem AccountCity
		{
			get { return new esQueryItem(this, "AccountCity", esSystemType.String); }
		} 
		
		public esQueryItem AccountState
		{
			get { return new esQueryItem(this, "AccountState", esSystemType.String); }
		} 
		
		public esQueryItem AccountPostalCode
		{
			get { return new esQueryItem(this, "AccountPostalCode", esSystemType.String); }
		} 
		
		public esQueryItem User1
		{
			get { return new esQueryItem(this, "User1", esSystemType.String); }
		} 
		
		public esQueryItem User2
		{
			get { return new esQueryItem(this, "User2", esSystemType.String); }
		} 
		
		public esQueryItem User3
		{
			get { return new esQueryItem(this, "User3", esSystemType.String); }
		} 
		
		public esQueryItem User4
		{
			get { return new esQueryItem(this, "User4", esSystemType.String); }
		} 
		
		#endregion
		
		/// <summary>
		/// Protected, so only subclasses such as TblAccountInfoQuery can be created.
		/// </summary>
		protected esTblAccountInfoQuery()
		{
		}
	}
}
