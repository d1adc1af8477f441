/*
 * A serializable wrapper around one tombstone entity for transport. It keeps the entity in two
 * fields, its own typed entity and the base theEntity, and every constructor and the Entity setter
 * assign both. The column properties read through Entity, which creates a blank entity when none
 * is held. Id returns the original value for a deleted row. DeletedPK and DeletedDate return null
 * when the base IncludeColumn check excludes the column.
 */
using System;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [System.Xml.Serialization.XmlType(TypeName="DiscrepancyReportTombstonesProxyStub")]
    public class DiscrepancyReportTombstonesProxyStub : esEntityProxyStub
    {
        /// <summary>
        /// Not serialized, so it is null after deserialization until the Entity getter or setter
        /// assigns it.
        /// </summary>
        [NonSerialized]
        [System.Xml.Serialization.XmlIgnore]
        [CLSCompliant(false)]
        public DiscrepancyReportTombstones entity;

        /// <summary>
        /// Starts with a blank entity so the property setters always have an entity to write into.
        /// </summary>
        public DiscrepancyReportTombstonesProxyStub()
        {
            this.theEntity = this.entity = new DiscrepancyReportTombstones();
        }

        public DiscrepancyReportTombstonesProxyStub(DiscrepancyReportTombstones obj)
        {
            this.theEntity = this.entity = obj;
        }

        public DiscrepancyReportTombstonesProxyStub(DiscrepancyReportTombstones obj, bool dirtyColumnsOnly)
        {
            this.theEntity = this.entity = obj;
            // The flag is stored in the base field. The third constructor is the only one that
            // sets it.
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

        public override System.Type GetEntityType()
        {
            return typeof(DiscrepancyReportTombstones);
        }

        #region Private Properties
        
        [System.Xml.Serialization.XmlIgnore]
        public DiscrepancyReportTombstones Entity
        {
            get
            { 
                // Lazily creates a blank entity and keeps theEntity in step with it.
                if (this.entity == null)
                {
                    this.theEntity = this.entity = new DiscrepancyReportTombstones();
                }
                return this.entity; 
            }
            
            // Both fields are updated so the base stub and this class see one entity.
            set { this.theEntity = this.entity = value; }
        }
        #endregion
        
        #region Public Class Properties
        
        /// <summary>
        /// Maps to the Primary Key of the underlying entity, if there is one
        /// </summary>
        public System.Nullable<System.Guid> Id  
        {
            get
            {
                // A deleted row's key is read from its original value for column "ID", so the stub
                // still carries which row was deleted. Id is returned whether or not IncludeColumn
                // would accept it.
                if (Entity.es.IsDeleted)
                    return (System.Nullable<System.Guid>) Entity.GetOriginalColumnValue(DiscrepancyReportTombstonesMetadata.ColumnNames.Id);
                else
                    return Entity.Id;
            }
            
            set  { Entity.Id = value; }
        }
        
        
        /// <summary>
        /// Maps to DiscrepancyReport_tombstones.DeletedPK
        /// </summary>
        public System.Nullable<System.Guid> DeletedPK  
        {
            get
            {
                // A null here can mean either an excluded column or a stored null. The setter
                // writes through whatever the getter's check says.
                return IncludeColumn("DeletedPK") ? Entity.DeletedPK : default(System.Nullable<System.Guid>);
            }
            
            set	 { Entity.DeletedPK = value; } 
        }
                
        /// <summary>
        /// Maps to DiscrepancyReport_tombstones.DeletedDate
        /// </summary>
        public System.Nullable<System.DateTime> DeletedDate  
        {
            get
            {
                // Follows the same rule as DeletedPK: it returns null when IncludeColumn rejects
                // "DeletedDate".
                return IncludeColumn("DeletedDate") ? Entity.DeletedDate : default(System.Nullable<System.DateTime>);
            }
            
            set	 { Entity.DeletedDate = value; } 
        }
                        

        #endregion

        #region Public Properties

        /// <summary>
        /// Exposes the base row state as a string so it travels with the stub. The setter restores
        /// it on the receiving side.
        /// </summary>
        public string esRowState
        {
            get
            {
                return this.TheRowState;
            }
            
            set
            {
                this.TheRowState = value;
            }

        }
         
        #endregion				
    }
}
