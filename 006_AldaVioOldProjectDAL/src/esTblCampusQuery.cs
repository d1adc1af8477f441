/*
 * Exposes each tblCampus column as a query item, tagged with its column name and system type, for
 * building Where clauses and other query expressions; metadata comes from TblCampusMetadata.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblCampusQuery : esDynamicQuery
	{		
		override protected IMetadata Meta
		{
			get
			{
				return TblCampusMetadata.Meta();
			}
		}	
		
		#region QueryItem Members
		
		/// <summary>
		/// Each access returns a new item, so an expression such as query.CampusID == 5 builds a
		/// fresh condition.
		/// </summary>
		public esQueryItem CampusID
		{
			get
			{
				return new esQueryItem(this, "CampusID", esSystemType.Int32);
			}
		}
		
		public esQueryItem ProjectID
		{
			get
			{
				return new esQueryItem(this, "ProjectID", esSystemType.Int32);
			}
		}
		
		public esQueryItem Campus
		{
			get
			{
				return new esQueryItem(this, "Campus", esSystemType.String);
			}
		}
		
		public esQueryItem TestField
		{
			get
			{
				return new esQueryItem(this, "TestField", esSystemType.String);
			}
		}
		
		public esQueryItem SColLineage
		{
			get
			{
				// The property name differs from the column name; the item uses the database
				// column s_ColLineage.
				return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray);
			}
		}
		
		public esQueryItem SGeneration
		{
			get
			{
				return new esQueryItem(this, "s_Generation", esSystemType.Int32);
			}
		}
		
		public esQueryItem SGUID
		{
			get
			{
				return new esQueryItem(this, "s_GUID", esSystemType.Guid);
			}
		}
		
		public esQueryItem SLineage
		{
			get
			{
				return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray);
			}
		}
		
		#endregion
	
		/// <summary>
		/// Protected, so queries are created through subclasses such as TblCampusQuery.
		/// </summary>
		protected esTblCampusQuery()
		{
		}
	}
}
