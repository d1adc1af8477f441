/*
 * Wraps one Drawings entity for serialization, exposing each column as a property that reads from
 * and writes to the wrapped entity. Getters return null for any column that the base's
 * IncludeColumn check leaves out. The key is the exception and is returned without that check. The
 * entity field and the base's theEntity are assigned together, so both always refer to the same
 * object.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "DrawingsProxyStub")]
	public class DrawingsProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Excluded from binary and XML serialization, so only the column properties and esRowState
		/// carry the data.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public Drawings entity;
		
        /// <summary>
        /// The parameterless constructor gives deserialization a fresh entity for the setters to
        /// fill.
        /// </summary>
        public DrawingsProxyStub()
        {
            this.theEntity = this.entity = new Drawings();
        }

        public DrawingsProxyStub(Drawings obj)
        {
            this.theEntity = this.entity = obj;
        }
        
        /// <summary>
        /// dirtyColumnsOnly is stored in the base field of the same name.
        /// </summary>
        public DrawingsProxyStub(Drawings obj, bool dirtyColumnsOnly)
        {
            this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }
 
 		public override System.Type GetEntityType()
        {
            return typeof(Drawings);
        }
        
		#region Properties
        /// <summary>
        /// The key skips the IncludeColumn check, so every stub carries it. For a deleted entity
        /// the current value is not read; the original value is returned instead, so a deleted row
        /// still names the row it removes.
        /// </summary>
        public System.Guid? DrawingGUID
        {
            get
            { 
                if (Entity.es.IsDeleted)
                    return (System.Guid?)Entity.GetOriginalColumnValue("DrawingGUID");
                return Entity.DrawingGUID;
            }
            set { Entity.DrawingGUID = value; }   
        }
        
        /// <summary>
        /// When IncludeColumn("ProjectID") is false, the getter yields null, while the setter
        /// always writes through to the entity. The column properties below follow the same
        /// pattern.
        /// </summary>
        public System.Guid? ProjectID
        {
            get { return (IncludeColumn("ProjectID")) ? Entity.ProjectID : (System.Guid?)null; }
            set { Entity.ProjectID = value; }
        }
        
        public System.String DrawingName
        {
            get { return (IncludeColumn("DrawingName")) ? Entity.DrawingName : (System.String)null; }
            set { Entity.DrawingName = value; }
        }
        
        public System.String DrawingShort
        {
            get { return (IncludeColumn("DrawingShort")) ? Entity.DrawingShort : (System.String)null; }
            set { Entity.DrawingShort = value; }
        }
        
        public System.String DrawingLong
        {
            get { return (IncludeColumn("DrawingLong")) ? Entity.DrawingLong : (System.String)null; }
            set { Entity.DrawingLong = value; }
        }
        
        public System.String CurrentRevision
        {
            get { return (IncludeColumn("CurrentRevision")) ? Entity.CurrentRevision : (System.String)null; }
            set { Entity.CurrentRevision = value; }
        }
        
        public System.String DrawingNumber
        {
            get { return (IncludeColumn("DrawingNumber")) ? Entity.DrawingNumber : (System.String)null; }
            set { Entity.DrawingNumber = value; }
        }
        
        /// <summary>
        /// The column name passed to IncludeColumn here is "FSCM", which differs from the property
        /// name.
        /// </summary>
        public System.String Fscm
        {
            get { return (IncludeColumn("FSCM")) ? Entity.Fscm : (System.String)null; }
            set { Entity.Fscm = value; }
        }
        
        public System.String SheetPrefix
        {
            get { return (IncludeColumn("SheetPrefix")) ? Entity.SheetPrefix : (System.String)null; }
            set { Entity.SheetPrefix = value; }
        }
        
        public System.String DrawingPath
        {
            get { return (IncludeColumn("DrawingPath")) ? Entity.DrawingPath : (System.String)null; }
            set { Entity.DrawingPath = value; }
        }
        
        public System.Boolean? Locked
        {
            get { return (IncludeColumn("Locked")) ? Entity.Locked : (System.Boolean?)null; }
            set { Entity.Locked = value; }
        }
        
        public System.String LockedBy
        {
            get { return (IncludeColumn("LockedBy")) ? Entity.LockedBy : (System.String)null; }
            set { Entity.LockedBy = value; }
        }
        
        public System.String User1
        {
            get { return (IncludeColumn("User1")) ? Entity.User1 : (System.String)null; }
            set { Entity.User1 = value; }
        }
        
        public System.String User2
        {
            get { return (IncludeColumn("User2")) ? Entity.User2 : (System.String)null; }
            set { Entity.User2 = value; }
        }
        
        public System.String User3
        {
            get { return (IncludeColumn("User3")) ? Entity.User3 : (System.String)null; }
            set { Entity.User3 = value; }
        }
        
        public System.String User4
        {
            get { return (IncludeColumn("User4")) ? Entity.User4 : (System.String)null; }
            set { Entity.User4 = value; }
        }
        
        public System.Boolean? CheckedOut
        {
            get { return (IncludeColumn("CheckedOut")) ? Entity.CheckedOut : (System.Boolean?)null; }
            set { Entity.CheckedOut = value; }
        }
        
        public System.String CheckedOutBy
        {
            get { return (IncludeColumn("CheckedOutBy")) ? Entity.CheckedOutBy : (System.String)null; }
            set { Entity.CheckedOutBy = value; }
        }
        
        public System.DateTime? ExpectedReturnDate
        {
            get { return (IncludeColumn("ExpectedReturnDate")) ? Entity.ExpectedReturnDate : (System.DateTime?)null; }
            set { Entity.ExpectedReturnDate = value; }
        }
        
        public System.Boolean? ExcludeFromProject
        {
            get { return (IncludeColumn("ExcludeFromProject")) ? Entity.ExcludeFromProject : (System.Boolean?)null; }
            set { Entity.ExcludeFromProject = value; }
        }
        
        public System.String Status
        {
            get { return (IncludeColumn("Status")) ? Entity.Status : (System.String)null; }
            set { Entity.Status = value; }
        }
        
        public System.String CurrentOwner
        {
            get { return (IncludeColumn("CurrentOwner")) ? Entity.CurrentOwner : (System.String)null; }
            set { Entity.CurrentOwner = value; }
        }
        
        public System.DateTime? CreatedDate
        {
            get { return (IncludeColumn("CreatedDate")) ? Entity.CreatedDate : (System.DateTime?)null; }
            set { Entity.CreatedDate = value; }
        }
        
        public System.DateTime? ModifiedDate
        {
            get { return (IncludeColumn("ModifiedDate")) ? Entity.ModifiedDate : (System.DateTime?)null; }
            set { Entity.ModifiedDate = value; }
        }
        
        public System.DateTime? CreatedOn
        {
            get { return (IncludeColumn("CreatedOn")) ? Entity.CreatedOn : (System.DateTime?)null; }
            set { Entity.CreatedOn = value; }
        }
        
        public System.DateTime? ModifiedOn
        {
            get { return (IncludeColumn("ModifiedOn")) ? Entity.ModifiedOn : (System.DateTime?)null; }
            set { Entity.ModifiedOn = value; }
        }
        
        public System.Guid? RepGUID
        {
            get { return (IncludeColumn("RepGUID")) ? Entity.RepGUID : (System.Guid?)null; }
            set { Entity.RepGUID = value; }
        }
        
		/// <summary>
		/// Passes the base's TheRowState through as a public read-write property, so the row state
		/// is serialized along with the columns.
		/// </summary>
		public string esRowState
        {
            get { return base.TheRowState; }
            set { base.TheRowState = value; }
        }

		/// <summary>
		/// Never returns null, because a missing entity is created on first read. The setter keeps
		/// theEntity in step with entity.
		/// </summary>
		[XmlIgnore]
        public Drawings Entity
        {
            get
            {
            	if (this.entity == null)
	            	this.theEntity = this.entity = new Drawings();
                return this.entity;
            }

            set { this.theEntity = this.entity = value; }
        }
		#endregion
    }
}
