/*
 * Serializable wrapper around one RelatedProjects entity, kept in both its own field and the base
 * class's theEntity. Each column is a property that forwards to the entity. Getters return null
 * for any column for which the base class's IncludeColumn returns false. RelatedProjGUID is
 * returned without that check and comes from the original value when the entity is deleted, so
 * deleted rows still carry their key. Entity creates an empty RelatedProjects when none is set.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{	
    [Serializable]
    [XmlType(TypeName = "RelatedProjectsProxyStub")]
	public class RelatedProjectsProxyStub : esEntityProxyStub
	{
        /// <summary>
        /// Not serialized; the column properties and esRowState carry the data instead, and Entity
        /// recreates an empty entity when this is null.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        public RelatedProjects entity;

		public RelatedProjectsProxyStub() 
		{
            // Both fields point to the same entity, so the base class and the typed properties
            // work on one object.
            this.theEntity = this.entity = new RelatedProjects();
		}
		
		public RelatedProjectsProxyStub(RelatedProjects obj) 
		{
            this.theEntity = this.entity = obj; 
        }

		public RelatedProjectsProxyStub(RelatedProjects obj, bool dirtyColumnsOnly) 
		{
            this.theEntity = this.entity = obj;
            // Stored in the base class field; this class does not read it itself.
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

        public override Type GetEntityType() { return typeof(RelatedProjects); }
		
        public System.Nullable<System.Guid> RelatedProjGUID
		{
            get
            {
                // For a deleted entity the key is read from its original value rather than the
                // current one.
                if (this.Entity.es.IsDeleted)
                    return ( System.Nullable<System.Guid> )this.Entity.GetOriginalColumnValue( "RelatedProjGUID" );
                else
					return this.Entity.RelatedProjGUID;
            }
            set { this.Entity.RelatedProjGUID = value; }
        }

        public System.String ProjectName 
		{
			get
			{
				// Returns null when this column is excluded, so XmlSerializer leaves it out of the
				// output.
				if( base.IncludeColumn("ProjectName") )
		            return this.Entity.ProjectName;
				else
					return null;
			}
            // Setters always write through to the entity, even for columns the getter filters out.
            set { this.Entity.ProjectName = value; }
        }

        public System.String ProjectDescription 
		{
			get
			{
				if( base.IncludeColumn("ProjectDescription") )
		            return this.Entity.ProjectDescription;
				else
					return null;
			}
            set { this.Entity.ProjectDescription = value; }
        }

        public System.Nullable<System.Boolean> ProjectConnectionMode 
		{
			get
			{
				if( base.IncludeColumn("ProjectConnectionMode") )
		            return this.Entity.ProjectConnectionMode;
				else
					return null;
			}
            set { this.Entity.ProjectConnectionMode = value; }
        }

        public System.String Path 
		{
			get
			{
				if( base.IncludeColumn("Path") )
		            return this.Entity.Path;
				else
					return null;
			}
            set { this.Entity.Path = value; }
        }

        public System.String ConnectionString 
		{
			get
			{
				if( base.IncludeColumn("ConnectionString") )
		            return this.Entity.ConnectionString;
				else
					return null;
			}
            set { this.Entity.ConnectionString = value; }
        }

        public System.String Host 
		{
			get
			{
				if( base.IncludeColumn("Host") )
		            return this.Entity.Host;
				else
					return null;
			}
            set { this.Entity.Host = value; }
        }

        public System.String User 
		{
			get
			{
				if( base.IncludeColumn("User") )
		            return this.Entity.User;
				else
					return null;
			}
            set { this.Entity.User = value; }
        }

        public System.String Password 
		{
			get
			{
				if( base.IncludeColumn("Password") )
		            return this.Entity.Password;
				else
					return null;
			}
            set { this.Entity.Password = value; }
        }

        public System.String ProjectLocatorFileXML 
		{
			get
			{
				if( base.IncludeColumn("ProjectLocatorFileXML") )
		            return this.Entity.ProjectLocatorFileXML;
				else
					return null;
			}
            set { this.Entity.ProjectLocatorFileXML = value; }
        }

        public System.Nullable<System.DateTime> CreatedOn 
		{
			get
			{
				if( base.IncludeColumn("CreatedOn") )
		            return this.Entity.CreatedOn;
				else
					return null;
			}
            set { this.Entity.CreatedOn = value; }
        }

        public System.Nullable<System.DateTime> ModifiedOn 
		{
			get
			{
				if( base.IncludeColumn("ModifiedOn") )
		            return this.Entity.ModifiedOn;
				else
					return null;
			}
            set { this.Entity.ModifiedOn = value; }
        }

        public System.Nullable<System.Guid> RepGUID 
		{
			get
			{
				if( base.IncludeColumn("RepGUID") )
		            return this.Entity.RepGUID;
				else
					return null;
			}
            set { this.Entity.RepGUID = value; }
        }

		/// <summary>
		/// Carries the entity's row state through serialization via the base TheRowState.
		/// </summary>
		public string esRowState 
		{
			get { return base.TheRowState; } 
			set { base.TheRowState = value; }
		}

        [XmlIgnore]
        public RelatedProjects Entity
        {
            get
            {
                // Lazy creation sets both fields, so theEntity and entity stay the same object.
                if (this.entity == null)
                    this.theEntity = this.entity = new RelatedProjects();

                return this.entity;
            }

            set { this.theEntity = this.entity = value; }
        }
    }
}
