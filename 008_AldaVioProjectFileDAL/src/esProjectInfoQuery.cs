/*
 * Abstract base of the ProjectInfo query: it reads the table's metadata and exposes one typed
 * column handle per ProjectInfo column for building Where conditions. Each property creates a new
 * esQueryItem on every read, bound to this query and carrying a column name and an EntitySpaces
 * system type. ProjectInfo's Query, GetDynamicQuery and Load work through the ProjectInfoQuery
 * subclass of this type.
 */
using System;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'ProjectInfo' table
	/// </summary>

	[Serializable]
	public abstract class esProjectInfoQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Returns the metadata of the 'ProjectInfo' table.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			// Returns the same ProjectInfoMetadata that the entity uses, so column handles and
			// entity columns line up.
			get
			{
				return ProjectInfoMetadata.Meta();
			}
		}

		
		#region Explicit Query Properties

		/// <summary>
		/// Reading a property adds no condition to the query; a condition comes into being only
		/// when the handle takes part in an expression such as an equality passed to Where.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem Name
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "Name", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem Description
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "Description", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem CurrentProjectRevision
		{
			get
			{
				// CurrentProjectRevision is typed as a String column, so comparisons use string
				// values rather than numbers or GUIDs.
				return new EntitySpaces.Interfaces.esQueryItem(this, "CurrentProjectRevision", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem DateCreated
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "DateCreated", EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem DateModified
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "DateModified", EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem LastModifiedBy
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "LastModifiedBy", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem TotalEditTime
		{
			get
			{
				// TotalEditTime is also typed as a String, not as a duration or number, so values
				// in conditions must be strings.
				return new EntitySpaces.Interfaces.esQueryItem(this, "TotalEditTime", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		/// <summary>
		/// The Boolean columns (IsSticky, CheckedOut, Dirty) are compared with bool values.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem IsSticky
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "IsSticky", EntitySpaces.Interfaces.esSystemType.Boolean);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem CheckedOut
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "CheckedOut", EntitySpaces.Interfaces.esSystemType.Boolean);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem CheckedOutBy
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "CheckedOutBy", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem ExpectedReturnDate
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "ExpectedReturnDate", EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem Creator
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "Creator", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem Dirty
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "Dirty", EntitySpaces.Interfaces.esSystemType.Boolean);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem User1
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "User1", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem User2
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "User2", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem User3
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "User3", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		/// <summary>
		/// Guid-typed key column; it is the value that ProjectInfo's child collections filter on
		/// and that ApplyPostSaveKeys copies into new child rows.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem ProejctInfoGUID
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "ProejctInfoGUID", EntitySpaces.Interfaces.esSystemType.Guid);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem User4
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "User4", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem User5
		{
			get
			{
				// The query sends the column name string, not the property name; User5 passes
				// "user5" in lower case.
				return new EntitySpaces.Interfaces.esQueryItem(this, "user5", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem ProjectLeadPerson
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "ProjectLeadPerson", EntitySpaces.Interfaces.esSystemType.String);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem CreatedOn
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "CreatedOn", EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		}
		public EntitySpaces.Interfaces.esQueryItem ModifiedOn
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "ModifiedOn", EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		}
		/// <summary>
		/// RepGUID is the only Guid column besides ProejctInfoGUID, so values compared with it
		/// should be Guids.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem RepGUID
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, "RepGUID", EntitySpaces.Interfaces.esSystemType.Guid);
			}
		}
		#endregion
		
	}
}
