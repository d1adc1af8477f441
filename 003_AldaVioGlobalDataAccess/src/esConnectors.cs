/*
 * Base entity for one Connectors row. Typed properties read and write named row columns through
 * esEntity and raise PropertyChanged only when the base setter reports true. Loading by key uses
 * either a dynamic query or the spLoadByPrimaryKey stored procedure, depending on the access type.
 * The dynamic path depends on a subclass overriding GetDynamicQuery, because this base version
 * returns null. The nested esStrings class exposes every column as text, and SetProperty routes
 * string or null values through it. OnQueryLoaded rejects any result holding more than one row.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esConnectors : esEntity, INotifyPropertyChanged
	{	
		/// <summary>
		/// Backing delegate for PropertyChanged. NonSerialized, so subscribers are not carried
		/// through serialization; the same goes for the cached esstrings helper, which str
		/// recreates on first use.
		/// </summary>
		[NonSerialized]
		private	PropertyChangedEventHandler bk;
		[NonSerialized] esConnectors.esStrings esstrings;
	
		/// <summary>
		/// Returns null here. A subclass must override this before a dynamic-SQL load is attempted.
		/// </summary>
		virtual protected esConnectorsQuery GetDynamicQuery()
		{	
			return null;
		}
		
		public esConnectors() : base()
		{		
		}
		
		public esConnectors(DataRow row) : base(row)
		{			
		}
		
		// LoadByPrimaryKey
        public virtual bool LoadByPrimaryKey(Guid connectorGUID)
		{
			// The route follows the access type set on this entity's connection. The overload
			// below lets a caller force one route instead.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(connectorGUID); 
			}
			else
			{
					
				return LoadByPrimaryKeyStoredProcedure(connectorGUID); 
			}
		}
		
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, Guid connectorGUID)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(connectorGUID); 
			else
				return LoadByPrimaryKeyStoredProcedure(connectorGUID); 
		}
		
		private bool LoadByPrimaryKeyDynamic(Guid connectorGUID)
		{
						
			// Where is added to the cached query, so repeated calls without QueryReset stack
			// conditions on the same query.
			esConnectorsQuery query = this.GetDynamicQuery();
			query.Where(query.ConnectorGUID == connectorGUID);			
			return query.Load();
		}
			
		private bool LoadByPrimaryKeyStoredProcedure(Guid connectorGUID)
		{
			
			esParameters parms = new esParameters();
            // The parameter name must match the stored procedure's parameter. The procedure name
            // comes from the provider map's spLoadByPrimaryKey.
            parms.Add("ConnectorGUID", connectorGUID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized accessors lock the instance, so concurrent subscribe and unsubscribe
			// calls cannot lose a handler.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				bk += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    remove 
			{
				bk -= value;
			}
		}
		
		protected void OnPropertyChanged(string propertyName)
		{
			if(this.bk != null)
			{
				bk(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		
		public override void SetProperties(IDictionary values)
		{
			// Applies keys in the dictionary's order. A missing name throws partway through,
			// leaving the earlier values already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Creates a row first, so setting a property on an empty entity starts a new record.
			if (this.Row == null)
				this.AddNew();
			
	        esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
		    if (col != null)
		    {
				// Null and string values go through the str converters. For example, "12.5" for
				// ConnCost1 becomes 12.5m, and "" or null becomes null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "ConnectorGUID": 				this.str.ConnectorGUID = (string)value; break;							
						case "PrimaryKey":					this.str.PrimaryKey = (string)value; break;							
						case "Connector":					this.str.Connector = (string)value; break;							
						case "Description": 				this.str.Description = (string)value; break;							
						case "DefaultPinOut": 				this.str.DefaultPinOut = (string)value; break;							
						case "Manufacturer": 				this.str.Manufacturer = (string)value; break;							
						case "PartNumber": 					this.str.PartNumber = (string)value; break;							
						case "TerminationMethod": 			this.str.TerminationMethod = (string)value; break;							
						case "ConnVendor1": 				this.str.ConnVendor1 = (string)value; break;							
						case "ConnVendor2": 				this.str.ConnVendor2 = (string)value; break;							
						case "ConnCost1":					this.str.ConnCost1 = (string)value; break;							
						case "ConnCost2":					this.str.ConnCost2 = (string)value; break;							
						case "ModifiedBy":					this.str.ModifiedBy = (string)value; break;							
						case "ModifiedOn": 					this.str.ModifiedOn = (string)value; break;							
						case "CreatedOn": 					this.str.CreatedOn = (string)value; break;							
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type matches exactly.
					// A double 12.5 for ConnCost1 is ignored, as is any non-string value for a
					// text column such as Connector.
					switch (name)
					{
						case "ConnectorGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.ConnectorGUID = (System.Guid?)value;
							break;
						case "PrimaryKey":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.PrimaryKey = (System.Int32?)value;
							break;
						case "ConnCost1":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.ConnCost1 = (System.Decimal?)value;
							break;
						case "ConnCost2":
						
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.ConnCost2 = (System.Decimal?)value;
							break;
						case "ModifiedBy":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (System.Int32?)value;
							break;
						case "ModifiedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						case "CreatedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						default:
							break;
					}
				}
		    }
		    else if (this.Row.Table.Columns.Contains(name))
		    {
				this.Row[name] = value;
		    }
		    else
		    {
	            throw new Exception("SetProperty Error: '" + name + "' not found");
		    }
		}
	
		virtual public Guid? ConnectorGUID
		{
			get
			{
				return base.GetSystemGuid("ConnectorGUID");
			}
			
			set
			{
				// The event is raised only when SetSystemGuid returns true, and always under the
				// property name ConnectorGUID.
				if(base.SetSystemGuid("ConnectorGUID", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("ConnectorGUID"));		
				}
			}
		}		
		
		virtual public int? PrimaryKey
		{
			get
			{
				// Reads and writes the column named "Primary key", while the event and SetProperty
				// use the property name PrimaryKey.
				return base.GetSystemInt32("Primary key");
			}
			
			set
			{
				if(base.SetSystemInt32("Primary key", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("PrimaryKey"));		
				}
			}
		}		
		
		virtual public System.String Connector
		{
			get
			{
				return base.GetSystemString("Connector");
			}
			
			set
			{
				if(base.SetSystemString("Connector", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("Connector"));		
				}
			}
		}		
		
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				if(base.SetSystemString("Description", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("Description"));		
				}
			}
		}		
		
		virtual public System.String DefaultPinOut
		{
			get
			{
				return base.GetSystemString("DefaultPinOut");
			}
			
			set
			{
				if(base.SetSystemString("DefaultPinOut", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("DefaultPinOut"));		
				}
			}
		}		
		
		virtual public System.String Manufacturer
		{
			get
			{
				return base.GetSystemString("Manufacturer");
			}
			
			set
			{
				if(base.SetSystemString("Manufacturer", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("Manufacturer"));		
				}
			}
		}		
		
		virtual public System.String PartNumber
		{
			get
			{
				return base.GetSystemString("PartNumber");
			}
			
			set
			{
				if(base.SetSystemString("PartNumber", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("PartNumber"));		
				}
			}
		}		
		
		virtual public System.String TerminationMethod
		{
			get
			{
				return base.GetSystemString("TerminationMethod");
			}
			
			set
			{
				if(base.SetSystemString("TerminationMethod", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("TerminationMethod"));		
				}
			}
		}		
		
		virtual public System.String ConnVendor1
		{
			get
			{
				return base.GetSystemString("ConnVendor1");
			}
			
			set
			{
				if(base.SetSystemString("ConnVendor1", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("ConnVendor1"));		
				}
			}
		}		
		
		virtual public System.String ConnVendor2
		{
			get
			{
				return base.GetSystemString("ConnVendor2");
			}
			
			set
			{
				if(base.SetSystemString("ConnVendor2", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("ConnVendor2"));		
				}
			}
		}		
		
		virtual public System.Decimal? ConnCost1
		{
			get
			{
				return base.GetSystemDecimal("ConnCost1");
			}
			
			set
			{
				if(base.SetSystemDecimal("ConnCost1", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("ConnCost1"));		
				}
			}
		}		
		
		virtual public System.Decimal? ConnCost2
		{
			get
			{
				return base.GetSystemDecimal("ConnCost2");
			}
			
			set
			{
				if(base.SetSystemDecimal("ConnCost2", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("ConnCost2"));		
				}
			}
		}		
		
		virtual public System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32("ModifiedBy");
			}
			
			set
			{
				if(base.SetSystemInt32("ModifiedBy", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("ModifiedBy"));		
				}
			}
		}		
		
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("ModifiedOn"));		
				}
			}
		}		
		
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					if(bk != null)
						bk(this, new PropertyChangedEventArgs("CreatedOn"));		
				}
			}
		}		
		

		/// <summary>
        /// Allows you to set or get properties by their string names.
        /// </summary>		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and cached, so all string access shares one helper bound to
				// this entity.
				if (esstrings == null)
					esstrings = new esStrings(this);
				
				return esstrings;			
			}
		}		
		
		protected void InitQuery(esConnectorsQuery query)
		{
			// Binds the query to this entity: loaded rows flow back through OnQueryLoaded, and the
			// query uses the entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The rows are copied into the entity before the count is checked, so on failure the
			// entity already holds the loaded table.
			bool retVal = base.PopulateEntity(table);

			// Only holds a single record
			if (this.RowCount > 1)
			{
				throw new Exception("esConnectors can only hold one record of data");
			}

			return retVal;
		}

		#region String Properties
	
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps a reference to the entity, so every read and write goes straight to the live
			/// row values.
			/// </summary>
			public esStrings(esConnectors entity)
			{
				this.entity = entity;
			}
			

		
			public System.String ConnectorGUID
			{
				get
				{
					System.Guid? data = entity.ConnectorGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the value. Otherwise new Guid throws
					// FormatException for text that is not a valid Guid.
					if (value == null || value.Length == 0)
						entity.ConnectorGUID = null;
					else
						entity.ConnectorGUID = new Guid(value);
				}
			}
				
			public System.String PrimaryKey
			{
				get
				{
					System.Int32? data = entity.PrimaryKey;
					// Null reads as String.Empty, so a null value and an empty string cannot be
					// told apart as text.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.PrimaryKey = null;
					else
						entity.PrimaryKey = Convert.ToInt32(value);
				}
			}
				
			public System.String Connector
			{
				get
				{
					System.String data = entity.Connector;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text stores null, so an empty string written here reads back
					// as null from the typed property.
					if (value == null || value.Length == 0)
						entity.Connector = null;
					else
						entity.Connector = Convert.ToString(value);
				}
			}
				
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = Convert.ToString(value);
				}
			}
				
			public System.String DefaultPinOut
			{
				get
				{
					System.String data = entity.DefaultPinOut;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.DefaultPinOut = null;
					else
						entity.DefaultPinOut = Convert.ToString(value);
				}
			}
				
			public System.String Manufacturer
			{
				get
				{
					System.String data = entity.Manufacturer;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Manufacturer = null;
					else
						entity.Manufacturer = Convert.ToString(value);
				}
			}
				
			public System.String PartNumber
			{
				get
				{
					System.String data = entity.PartNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.PartNumber = null;
					else
						entity.PartNumber = Convert.ToString(value);
				}
			}
				
			public System.String TerminationMethod
			{
				get
				{
					System.String data = entity.TerminationMethod;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.TerminationMethod = null;
					else
						entity.TerminationMethod = Convert.ToString(value);
				}
			}
				
			public System.String ConnVendor1
			{
				get
				{
					System.String data = entity.ConnVendor1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConnVendor1 = null;
					else
						entity.ConnVendor1 = Convert.ToString(value);
				}
			}
				
			public System.String ConnVendor2
			{
				get
				{
					System.String data = entity.ConnVendor2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConnVendor2 = null;
					else
						entity.ConnVendor2 = Convert.ToString(value);
				}
			}
				
			public System.String ConnCost1
			{
				get
				{
					System.Decimal? data = entity.ConnCost1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConnCost1 = null;
					else
						entity.ConnCost1 = Convert.ToDecimal(value);
				}
			}
				
			public System.String ConnCost2
			{
				get
				{
					System.Decimal? data = entity.ConnCost2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConnCost2 = null;
					else
						entity.ConnCost2 = Convert.ToDecimal(value);
				}
			}
				
			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = Convert.ToInt32(value);
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					// Formats with the current culture, so this string round-trips through the
					// setter only under the same culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}			


			/// <summary>
			/// The owning entity, set once in the constructor and never replaced.
			/// </summary>
			private esConnectors entity;
		}
		#endregion	
	}
}
