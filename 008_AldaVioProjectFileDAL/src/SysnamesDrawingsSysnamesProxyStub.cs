/*
 * Wraps one entity in a serializable stub whose public properties mirror its columns, so the row
 * can travel as XML or binary data. Every setter writes straight through to the wrapped entity.
 * The getters differ by column. SysDrawSysGUID, FigureHandle, DrawingID and SysNameID read the
 * row's original values when the entity is deleted. The remaining columns return null whenever the
 * base class's IncludeColumn check rejects them. The wrapped entity is stored twice, in the base's
 * theEntity and the local entity field, and every assignment in this class sets both together.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [XmlType( TypeName = "SysnamesDrawingsSysnamesProxyStub" )]
    public class SysnamesDrawingsSysnamesProxyStub : esEntityProxyStub
    {
        /// <summary>
        /// Not serialized; the Entity property recreates an empty entity when this is null.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]        
        [System.CLSCompliant( false )]
        public SysnamesDrawingsSysnames entity;

        public SysnamesDrawingsSysnamesProxyStub()
        {
            // A stub built without an entity gets a new empty one, so the property setters have a
            // row to write into.
            this.theEntity = this.entity = new SysnamesDrawingsSysnames();
        }

        public SysnamesDrawingsSysnamesProxyStub(SysnamesDrawingsSysnames obj)
        {
            this.theEntity = this.entity = obj;
        }
        
        public SysnamesDrawingsSysnamesProxyStub( SysnamesDrawingsSysnames obj, bool dirtyColumnsOnly )
        {
            this.theEntity = this.entity = obj;
            // Kept on the base; it is read by IncludeColumn, which decides whether the later
            // column getters return values or null.
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }
        
        public override System.Type GetEntityType()
        {
            return typeof( SysnamesDrawingsSysnames );
        }

        #region Entity Properties
        
        public System.Guid? SysDrawSysGUID
        {
            get
            {
                // A deleted row's current values are not readable, so the getter takes the value
                // from the row's original version instead; the other three columns with this check
                // do the same.
                if ( this.Entity.es.IsDeleted )
                    return ( System.Guid? ) this.Entity.GetOriginalColumnValue( "SysDrawSysGUID" );
                else
                   return this.Entity.SysDrawSysGUID;
            }
            set
            {
                this.Entity.SysDrawSysGUID = value;
            }
        }
        
        public string FigureHandle
        {
            get
            {
                if ( this.Entity.es.IsDeleted )
                    return ( string ) this.Entity.GetOriginalColumnValue( "FigureHandle" );
                else
                   return this.Entity.FigureHandle;
            }
            set
            {
                this.Entity.FigureHandle = value;
            }
        }
        
        public System.Guid? DrawingID
        {
            get
            {
                if ( this.Entity.es.IsDeleted )
                    return ( System.Guid? ) this.Entity.GetOriginalColumnValue( "DrawingID" );
                else
                   return this.Entity.DrawingID;
            }
            set
            {
                this.Entity.DrawingID = value;
            }
        }
        
        public System.Guid? SysNameID
        {
            get
            {
                if ( this.Entity.es.IsDeleted )
                    return ( System.Guid? ) this.Entity.GetOriginalColumnValue( "SysNameID" );
                else
                   return this.Entity.SysNameID;
            }
            set
            {
                this.Entity.SysNameID = value;
            }
        }

        public string SysName
        {
            get
            {
            		// There is no deleted check here; when IncludeColumn rejects the column the
            		// getter yields null, and the same pattern repeats for every column below.
            		if ( IncludeColumn( "SysName" ) )
                		return this.Entity.SysName;
                	else
                		return null;
            }
            set
            {
                this.Entity.SysName = value;
            }
        }

        public string DrawingName
        {
            get
            {
            		if ( IncludeColumn( "DrawingName" ) )
                		return this.Entity.DrawingName;
                	else
                		return null;
            }
            set
            {
                this.Entity.DrawingName = value;
            }
        }

        public string EntityType
        {
            get
            {
            		if ( IncludeColumn( "EntityType" ) )
                		return this.Entity.EntityType;
                	else
                		return null;
            }
            set
            {
                this.Entity.EntityType = value;
            }
        }

        public System.DateTime? CreatedOn
        {
            get
            {
            		if ( IncludeColumn( "CreatedOn" ) )
                		return this.Entity.CreatedOn;
                	else
                		return null;
            }
            set
            {
                this.Entity.CreatedOn = value;
            }
        }

        public System.DateTime? ModifiedOn
        {
            get
            {
            		if ( IncludeColumn( "ModifiedOn" ) )
                		return this.Entity.ModifiedOn;
                	else
                		return null;
            }
            set
            {
                this.Entity.ModifiedOn = value;
            }
        }
        
        public System.Guid? RepGUID
        {
            get
            {
            		if ( IncludeColumn( "RepGUID" ) )
                		return this.Entity.RepGUID;
                	else
                		return null;
            }
            set
            {
                this.Entity.RepGUID = value;
            }
        }

        public string SysNameDrawingGUID
        {
            get
            {
            		if ( IncludeColumn( "SysNameDrawingGUID" ) )
                		return this.Entity.SysNameDrawingGUID;
                	else
                		return null;
            }
            set
            {
                this.Entity.SysNameDrawingGUID = value;
            }
        }

        public string DrawingPath
        {
            get
            {
            		if ( IncludeColumn( "DrawingPath" ) )
                		return this.Entity.DrawingPath;
                	else
                		return null;
            }
            set
            {
                this.Entity.DrawingPath = value;
            }
        }
        
        /// <summary>
        /// Exposes the base's row state as a public string so it is serialized with the column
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

		/// <summary>
		/// Lazily creates an empty entity when none is held, for example after deserialization, and
		/// keeps theEntity in step with entity.
		/// </summary>
		[XmlIgnore]
        public SysnamesDrawingsSysnames Entity
        {
            get
            {
                if ( this.entity == null )
                    this.theEntity = this.entity = new SysnamesDrawingsSysnames();
                    
                return this.entity;
            }
            set
            {
                this.theEntity = this.entity = value;
            }
        }
        
        #endregion
    }
}
