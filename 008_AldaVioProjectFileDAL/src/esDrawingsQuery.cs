/*
 * esDrawingsQuery is the query base for the Drawings table. It exposes each column as an
 * esQueryItem that can be used in Where conditions, such as the DrawingPath match in
 * GetFromFilePath. Each getter returns a new item bound to this query, carrying a column name and
 * its data type for the underlying library.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDrawingsQuery : esDynamicQuery
	{
		/// <summary>
		/// Uses the same DrawingsMetadata as the entity, so the column names given below are
		/// resolved against the same table description.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return DrawingsMetadata.Meta(); }
		}

        public esQueryItem DrawingGUID
        {
            // A new item is created on every read; items hold no state between reads, and each
            // comparison builds its own condition.
            get { return new esQueryItem(this, "DrawingGUID", esSystemType.Guid); }
        } 

        public esQueryItem ProjectID
        {
            get { return new esQueryItem(this, "ProjectID", esSystemType.Guid); }
        } 

        public esQueryItem DrawingName
        {
            get { return new esQueryItem(this, "DrawingName", esSystemType.String); }
        } 

        public esQueryItem DrawingShort
        {
            get { return new esQueryItem(this, "DrawingShort", esSystemType.String); }
        } 

        public esQueryItem DrawingLong
        {
            get { return new esQueryItem(this, "DrawingLong", esSystemType.String); }
        } 

        public esQueryItem CurrentRevision
        {
            get { return new esQueryItem(this, "CurrentRevision", esSystemType.String); }
        } 

        public esQueryItem DrawingNumber
        {
            get { return new esQueryItem(this, "DrawingNumber", esSystemType.String); }
        } 

        public esQueryItem Fscm
        {
            // The property is Fscm, but the column name passed here is "FSCM"; this string is the
            // one matched against the metadata.
            get { return new esQueryItem(this, "FSCM", esSystemType.String); }
        } 

        public esQueryItem SheetPrefix
        {
            get { return new esQueryItem(this, "SheetPrefix", esSystemType.String); }
        } 

        public esQueryItem DrawingPath
        {
            // GetFromFilePath builds its exact-match lookup from this item.
            get { return new esQueryItem(this, "DrawingPath", esSystemType.String); }
        } 

        public esQueryItem Locked
        {
            // Boolean columns such as this one and CheckedOut compare against bool values in
            // conditions.
            get { return new esQueryItem(this, "Locked", esSystemType.Boolean); }
        } 

        public esQueryItem LockedBy
        {
            get { return new esQueryItem(this, "LockedBy", esSystemType.String); }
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

        public esQueryItem CheckedOut
        {
            get { return new esQueryItem(this, "CheckedOut", esSystemType.Boolean); }
        } 

        public esQueryItem CheckedOutBy
        {
            get { return new esQueryItem(this, "CheckedOutBy", esSystemType.String); }
        } 

        public esQueryItem ExpectedReturnDate
        {
            // This date column is typed DateTime, as are the created and modified columns further
            // down.
            get { return new esQueryItem(this, "ExpectedReturnDate", esSystemType.DateTime); }
        } 

        public esQueryItem ExcludeFromProject
        {
            get { return new esQueryItem(this, "ExcludeFromProject", esSystemType.Boolean); }
        } 

        public esQueryItem Status
        {
            get { return new esQueryItem(this, "Status", esSystemType.String); }
        } 

        public esQueryItem CurrentOwner
        {
            get { return new esQueryItem(this, "CurrentOwner", esSystemType.String); }
        } 

        public esQueryItem CreatedDate
        {
            get { return new esQueryItem(this, "CreatedDate", esSystemType.DateTime); }
        } 

        public esQueryItem ModifiedDate
        {
            get { return new esQueryItem(this, "ModifiedDate", esSystemType.DateTime); }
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
            // A Guid column, typed the same as DrawingGUID and ProjectID.
            get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
        } 
	}
}
