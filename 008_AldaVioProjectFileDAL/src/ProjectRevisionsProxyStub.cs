using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	///<summary>
	/// Custom Proxy stub for the ESLib service. No auto-generated code is supplied.
	///</summary>
	[Serializable]
	[XmlType(TypeName = "ProjectRevisionsProxyStub")]
	public class ProjectRevisionsProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Not serialized; the stub's properties carry the column values across instead.
		/// </summary>
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public ProjectRevisions entity;

		#region Constuctors
		
		/// <summary>
		/// Must call the default constructor on the serialization stream.
		/// </summary>
		public ProjectRevisionsProxyStub()
		{
			// Deserialization builds the stub with this constructor and then fills the new entity
			// through the property setters.
			theEntity = entity = new ProjectRevisions();
		}
		
		/// <summary>
		/// Constructs an instance of esEntityProxyStub from an instance of esEntity
		/// for objects that will travel the Web Service serialization stream
		/// </summary>
		/// <param name="obj">An instance of the host/parent/main esEntity</param>
		public ProjectRevisionsProxyStub(ProjectRevisions obj) 
		{
			theEntity = entity = obj;
		}
		
		/// <summary>
		/// Constructs an instance of esEntityProxyStub from an instance of esEntity
		/// for objects that will travel the Web Service serialization stream
		/// </summary>
		/// <param name="obj">An instance of the host/parent/main esEntity</param>
        /// <param name="dirtyColumnsOnly">A bool, if true, only dirty column values are serialized.</param>
		public ProjectRevisionsProxyStub(ProjectRevisions obj, bool dirtyColumnsOnly) 
		{
			theEntity = entity = obj;
            // When set, IncludeColumn leaves out columns that have not changed, and their getters
            // return null or the default.
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

		#endregion

        /// <summary>
        /// Gets the type of entity corresponding to this Proxy Stub.
        /// </summary>
        /// <returns>Type corresponding to the applicable entity.</returns>
        public override Type GetEntityType()
        {
        	return typeof(ProjectRevisions);
        }
		
		#region Public Properties

		public System.Nullable<System.Guid> PrjRevGUID
		{
			get
			{
			    
                // A deleted row's current values cannot be read, so the original key is returned.
                // The key is always sent, whether or not columns are filtered, so the receiver can
                // match the row.
                if (Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("PrjRevGUID");
				else
					return Entity.PrjRevGUID;
			}
			set
			{
			    
				Entity.PrjRevGUID = value;
			}
		}

		public System.Nullable<System.Guid> ProjectID
		{
			get
			{
			    if(IncludeColumn("ProjectID")) 
                    return Entity.ProjectID;
			    else 
                    return default(System.Nullable<System.Guid>);
			}
			set
			{
			    
				Entity.ProjectID = value;
			}
		}
		
		public System.String RevisionName
		{
			get
			{
			    if(IncludeColumn("RevisionName")) 
                    return Entity.RevisionName;
			    else 
                    return null;
			}
			set
			{
			    
				Entity.RevisionName = value;
			}
		}
		
		public System.String RevisionDescription
		{
			get
			{
			    if(IncludeColumn("RevisionDescription")) 
                    return Entity.RevisionDescription;
			    else 
                    return null;
			}
			set
			{
			    
				Entity.RevisionDescription = value;
			}
		}
		
		public System.Nullable<System.DateTime> RevisionDate
		{
			get
			{
			    if(IncludeColumn("RevisionDate")) 
                    return Entity.RevisionDate;
			    else 
                    return default(System.Nullable<System.DateTime>);
			}
			set
			{
			    
				Entity.RevisionDate = value;
			}
		}
		
		public System.Nullable<System.Boolean> Current
		{
			get
			{
			    if(IncludeColumn("Current")) 
                    return Entity.Current;
			    else 
                    return default(System.Nullable<System.Boolean>);
			}
			set
			{
			    
				Entity.Current = value;
			}
		}
		
		public System.String ArchivePath
		{
			get
			{
			    if(IncludeColumn("ArchivePath")) 
                    return Entity.ArchivePath;
			    else 
                    return null;
			}
			set
			{
			    
				Entity.ArchivePath = value;
			}
		}
		
		public System.String Notes
		{
			get
			{
			    if(IncludeColumn("Notes")) 
                    return Entity.Notes;
			    else 
                    return null;
			}
			set
			{
			    
				Entity.Notes = value;
			}
		}
		
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
			    if(IncludeColumn("CreatedOn")) 
                    return Entity.CreatedOn;
			    else 
                    return default(System.Nullable<System.DateTime>);
			}
			set
			{
			    
				Entity.CreatedOn = value;
			}
		}
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
			    if(IncludeColumn("ModifiedOn")) 
                    return Entity.ModifiedOn;
			    else 
                    return default(System.Nullable<System.DateTime>);
			}
			set
			{
			    
				Entity.ModifiedOn = value;
			}
		}

		public System.Nullable<System.Guid> RepGUID
		{
			get
			{
			    if(IncludeColumn("RepGUID")) 
                    return Entity.RepGUID;
			    else 
                    return default(System.Nullable<System.Guid>);
			}
			set
			{
			    
				Entity.RepGUID = value;
			}
		}
		
		public string esRowState
		{
			get
			{
				// Carries the row state across the wire so the receiver can tell added, modified
				// and deleted rows apart.
				return base.TheRowState; 
			}
			
			set
			{
				base.TheRowState = value; 
			}

		}

        [XmlIgnore]
        public ProjectRevisions Entity
		{
			get
			{
			    if (entity == null)
				{
					// Keeps theEntity and entity pointing to the same object when the entity is
					// created lazily; the setter updates only entity.
					theEntity = entity = new ProjectRevisions();
				}
				return entity;
			}
			
			set
			{
				theEntity = entity = value;
			}
		}
		#endregion
	}
}
