using System;
using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [XmlType( TypeName = "SysnamesDrawingsSysnamesTombstonesProxyStub" )]
    public class SysnamesDrawingsSysnamesTombstonesProxyStub : esEntityProxyStub
    {
        /// <summary>
        /// Not serialized; after deserialization it is null until Entity creates a replacement.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]        
        [System.CLSCompliant( false )]
        public SysnamesDrawingsSysnamesTombstones entity;

        public SysnamesDrawingsSysnamesTombstonesProxyStub()
        {
            this.theEntity = this.entity = new SysnamesDrawingsSysnamesTombstones();
        }

        public SysnamesDrawingsSysnamesTombstonesProxyStub(SysnamesDrawingsSysnamesTombstones obj)
        {
            this.theEntity = this.entity = obj;
        }
        
        public SysnamesDrawingsSysnamesTombstonesProxyStub( SysnamesDrawingsSysnamesTombstones obj, bool dirtyColumnsOnly )
        {
            this.theEntity = this.entity = obj;
            // Stored on the base for IncludeColumn, which controls whether DeletedPK and
            // DeletedDate are returned.
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }
        
        public override System.Type GetEntityType()
        {
            return typeof( SysnamesDrawingsSysnamesTombstones );
        }

        #region Entity Properties
        
        public System.Guid? Id
        {
            get
            {
                // The original value is fetched by the column name "ID", while the property is
                // named Id.
                if ( this.Entity.es.IsDeleted )
                    return ( System.Guid? ) this.Entity.GetOriginalColumnValue( "ID" );
                else
                   return this.Entity.Id;
            }
            set
            {
                this.Entity.Id = value;
            }
        }
        
        public System.Guid? DeletedPK
        {
            get
            {
            		// No deleted check here; if IncludeColumn rejects the column, null is returned
            		// in place of the entity's value.
            		if ( IncludeColumn( "DeletedPK" ) )
                		return this.Entity.DeletedPK;
                	else
                		return null;
            }
            set
            {
                this.Entity.DeletedPK = value;
            }
        }

        public System.DateTime? DeletedDate
        {
            get
            {
            		if ( IncludeColumn( "DeletedDate" ) )
                		return this.Entity.DeletedDate;
                	else
                		return null;
            }
            set
            {
                this.Entity.DeletedDate = value;
            }
        }
        
        /// <summary>
        /// Carries the base's row state as a string so it is serialized alongside the column
        /// values.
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

		[XmlIgnore]
        public SysnamesDrawingsSysnamesTombstones Entity
        {
            get
            {
                // Creates an empty entity when none is held, so the column accessors always have a
                // target.
                if ( this.entity == null )
                    this.theEntity = this.entity = new SysnamesDrawingsSysnamesTombstones();
                    
                return this.entity;
            }
            set
            {
                // Both fields are updated so the base stub and this class see one entity.
                this.theEntity = this.entity = value;
            }
        }
        
        #endregion
    }
}
