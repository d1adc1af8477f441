/*
 * Abstract base for the CableTypes entity. It maps every column to a typed nullable property and
 * raises PropertyChanged whenever a setter reports a change. The nested esStrings class offers
 * text views of the same columns. Loading by primary key uses either the query from
 * GetDynamicQuery or a stored procedure, chosen by the connection's or the caller's
 * esSqlAccessType. InitQuery ties queries to the entity through OnQueryLoaded, which fills the row
 * and rejects results of more than one row. SetProperty routes untyped values by name and runtime
 * type to the typed setters or to str.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'CableTypes' table
	/// </summary>

	[Serializable]
	public abstract class esCableTypes : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		#region INotifyPropertyChanged Members

		/// <summary>
		/// Marked NonSerialized so that subscribers are not serialized along with the entity.
		/// </summary>
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler __propertyChangedEventHandler;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Add and remove are synchronized on the instance, so concurrent subscribe and
			// unsubscribe calls cannot lose a handler.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { __propertyChangedEventHandler += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { __propertyChangedEventHandler -= value; }
		}

		protected void OnPropertyChanged(string propertyName)
		{
			// Does nothing when no handler is subscribed. Each typed setter below calls this only
			// when its base Set call returns true.
			if(__propertyChangedEventHandler != null) 
				this.__propertyChangedEventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		#endregion

		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic uses the result without a null check, so
		/// the dynamic path depends on an override such as the one in CableTypes.
		/// </summary>
		protected virtual esCableTypesQuery GetDynamicQuery()
		{
			return null;
		}

		public esCableTypes() : base() {}
	
		public esCableTypes(DataRow row) : base(row) {}
		
		/// <summary>
		/// Loads an entity by primary key. 
		/// Loads a row from the database using the primary key. 
		/// If the DynamicQuery API is being used then an
		/// esQueryItem is used to perform the load.
		/// Otherwise an esParameter collection is passed to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid cableTypeGUID)
		{
			// Any access type other than DynamicSQL takes the stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableTypeGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableTypeGUID);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid cableTypeGUID)
		{
			// Same choice as above, but driven by the caller's argument instead of the
			// connection's setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableTypeGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableTypeGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid cableTypeGUID)
		{
			// In CableTypes this is the cached query already wired by InitQuery, so Load hands the
			// fetched table to OnQueryLoaded.
			esCableTypesQuery query = this.GetDynamicQuery();
			query.Where(query.CableTypeGUID == cableTypeGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid cableTypeGUID)
		{
			esParameters parms = new esParameters();
			// The key is passed as a single parameter named after the key column, to the procedure
			// whose name the base supplies.
			parms.Add("CableTypeGUID",cableTypeGUID);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		protected void InitQuery(esCableTypesQuery query)
		{
			// Routing the query's load through OnQueryLoaded is what puts the fetched row into
			// this entity. The query also takes this entity's connection, so both use the same
			// database.
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity runs before the row count check, so a multi-row result is already
			// loaded when the exception is thrown. Callers must filter to at most one row, as the
			// key loads do.
			bool retVal = this.PopulateEntity(table);
			
			if(this.RowCount > 1)
				throw new Exception("esCableTypes can only hold one record of data");

			return retVal;
		}
	
		#region Properties Action
		
		/// <summary>
		/// Applies each key as a property name in turn. An unknown name throws partway through,
		/// leaving the values set before it in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Creates a row first so that the typed setters and the raw Row write below have a
			// target.
			if(this.Row == null) this.AddNew();
			
			// Names found in the metadata go to the typed or string setters. Any other name falls
			// through to the raw DataRow columns.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and strings go through str, which parses text. For example, "42" for
				// CableTypeID becomes 42 through Convert.ToInt32, and null or "" clears the
				// column.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					switch(name)
					{
						// The string branch covers every mapped column, including the typed ones,
						// because str converts text for each.
						case "CableTypeGUID": this.str.CableTypeGUID = (string)value; break;
						case "CableTypeID": this.str.CableTypeID = (string)value; break;
						case "ManufacturerID": this.str.ManufacturerID = (string)value; break;
						case "CableType": this.str.CableType = (string)value; break;
						case "CableDescription": this.str.CableDescription = (string)value; break;
						case "CableMultiCore": this.str.CableMultiCore = (string)value; break;
						case "CableCoreNumber": this.str.CableCoreNumber = (string)value; break;
						case "CableCoreScheme": this.str.CableCoreScheme = (string)value; break;
						case "CableRating": this.str.CableRating = (string)value; break;
						case "CableConductors": this.str.CableConductors = (string)value; break;
						case "CableStandardLen": this.str.CableStandardLen = (string)value; break;
						case "CableWeight": this.str.CableWeight = (string)value; break;
						case "CableOD": this.str.CableOD = (string)value; break;
						case "CableCharZ": this.str.CableCharZ = (string)value; break;
						case "CableGuage": this.str.CableGuage = (string)value; break;
						case "CableVendor1": this.str.CableVendor1 = (string)value; break;
						case "CableVendor2": this.str.CableVendor2 = (string)value; break;
						case "CableCost1": this.str.CableCost1 = (string)value; break;
						case "CableCost2": this.str.CableCost2 = (string)value; break;
						case "CableShielding": this.str.CableShielding = (string)value; break;
						case "ModifiedBy": this.str.ModifiedBy = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
					}
				}
				else
				{
					// A non-string value is set only when its runtime type matches the column
					// exactly. A long for CableTypeID, or any non-string value for a string column
					// such as CableType, matches no case and is ignored without error.
					switch(name)
					{
						// Guid keys must arrive as System.Guid. A Guid given as text takes the
						// string branch instead.
						case "CableTypeGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CableTypeGUID = (System.Guid?)value;
							break;
						case "CableTypeID":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.CableTypeID = (System.Int32?)value;
							break;
						case "CableMultiCore":
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.CableMultiCore = (System.Boolean?)value;
							break;
						// Decimal columns need an actual decimal. A double such as 1.5 is ignored,
						// while the text "1.5" is parsed through str.
						case "CableCost1":
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.CableCost1 = (System.Decimal?)value;
							break;
						case "CableCost2":
							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.CableCost2 = (System.Decimal?)value;
							break;
						case "ModifiedBy":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (System.Int32?)value;
							break;
						// Dates must be System.DateTime here; date text is parsed through str
						// using the current culture.
						case "ModifiedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						case "CreatedOn":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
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
				// A name that matches neither the metadata nor a row column is rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion  Properties Action
		
		#region Properties

		/// <summary>
		/// Maps to CableTypes.CableTypeGUID
		/// </summary>
		public virtual System.Guid? CableTypeGUID
		{
			get
			{
				return base.GetSystemGuid("CableTypeGUID");
			}
			
			// PropertyChanged fires only when the base Set call returns true. The same pattern
			// repeats for every column property below.
			set
			{
				if(base.SetSystemGuid("CableTypeGUID", value))
					OnPropertyChanged("CableTypeGUID");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableTypeID
		/// </summary>
		public virtual System.Int32? CableTypeID
		{
			get
			{
				return base.GetSystemInt32("CableTypeID");
			}
			
			set
			{
				if(base.SetSystemInt32("CableTypeID", value))
					OnPropertyChanged("CableTypeID");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.ManufacturerID
		/// </summary>
		public virtual System.String ManufacturerID
		{
			get
			{
				return base.GetSystemString("ManufacturerID");
			}
			
			set
			{
				if(base.SetSystemString("ManufacturerID", value))
					OnPropertyChanged("ManufacturerID");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableType
		/// </summary>
		public virtual System.String CableType
		{
			get
			{
				return base.GetSystemString("CableType");
			}
			
			set
			{
				if(base.SetSystemString("CableType", value))
					OnPropertyChanged("CableType");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableDescription
		/// </summary>
		public virtual System.String CableDescription
		{
			get
			{
				return base.GetSystemString("CableDescription");
			}
			
			set
			{
				if(base.SetSystemString("CableDescription", value))
					OnPropertyChanged("CableDescription");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableMultiCore
		/// </summary>
		public virtual System.Boolean? CableMultiCore
		{
			get
			{
				return base.GetSystemBoolean("CableMultiCore");
			}
			
			set
			{
				if(base.SetSystemBoolean("CableMultiCore", value))
					OnPropertyChanged("CableMultiCore");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableCoreNumber
		/// </summary>
		public virtual System.String CableCoreNumber
		{
			get
			{
				return base.GetSystemString("CableCoreNumber");
			}
			
			set
			{
				if(base.SetSystemString("CableCoreNumber", value))
					OnPropertyChanged("CableCoreNumber");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableCoreScheme
		/// </summary>
		public virtual System.String CableCoreScheme
		{
			get
			{
				return base.GetSystemString("CableCoreScheme");
			}
			
			set
			{
				if(base.SetSystemString("CableCoreScheme", value))
					OnPropertyChanged("CableCoreScheme");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableRating
		/// </summary>
		public virtual System.String CableRating
		{
			get
			{
				return base.GetSystemString("CableRating");
			}
			
			set
			{
				if(base.SetSystemString("CableRating", value))
					OnPropertyChanged("CableRating");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableConductors
		/// </summary>
		public virtual System.String CableConductors
		{
			get
			{
				return base.GetSystemString("CableConductors");
			}
			
			set
			{
				if(base.SetSystemString("CableConductors", value))
					OnPropertyChanged("CableConductors");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableStandardLen
		/// </summary>
		public virtual System.String CableStandardLen
		{
			get
			{
				return base.GetSystemString("CableStandardLen");
			}
			
			set
			{
				if(base.SetSystemString("CableStandardLen", value))
					OnPropertyChanged("CableStandardLen");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableWeight
		/// </summary>
		public virtual System.String CableWeight
		{
			get
			{
				return base.GetSystemString("CableWeight");
			}
			
			set
			{
				if(base.SetSystemString("CableWeight", value))
					OnPropertyChanged("CableWeight");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableOD
		/// </summary>
		public virtual System.String CableOD
		{
			get
			{
				return base.GetSystemString("CableOD");
			}
			
			set
			{
				if(base.SetSystemString("CableOD", value))
					OnPropertyChanged("CableOD");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableCharZ
		/// </summary>
		public virtual System.String CableCharZ
		{
			get
			{
				return base.GetSystemString("CableCharZ");
			}
			
			set
			{
				if(base.SetSystemString("CableCharZ", value))
					OnPropertyChanged("CableCharZ");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableGuage
		/// </summary>
		public virtual System.String CableGuage
		{
			get
			{
				return base.GetSystemString("CableGuage");
			}
			
			set
			{
				if(base.SetSystemString("CableGuage", value))
					OnPropertyChanged("CableGuage");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableVendor1
		/// </summary>
		public virtual System.String CableVendor1
		{
			get
			{
				return base.GetSystemString("CableVendor1");
			}
			
			set
			{
				if(base.SetSystemString("CableVendor1", value))
					OnPropertyChanged("CableVendor1");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableVendor2
		/// </summary>
		public virtual System.String CableVendor2
		{
			get
			{
				return base.GetSystemString("CableVendor2");
			}
			
			set
			{
				if(base.SetSystemString("CableVendor2", value))
					OnPropertyChanged("CableVendor2");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableCost1
		/// </summary>
		public virtual System.Decimal? CableCost1
		{
			get
			{
				return base.GetSystemDecimal("CableCost1");
			}
			
			set
			{
				if(base.SetSystemDecimal("CableCost1", value))
					OnPropertyChanged("CableCost1");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableCost2
		/// </summary>
		public virtual System.Decimal? CableCost2
		{
			get
			{
				return base.GetSystemDecimal("CableCost2");
			}
			
			set
			{
				if(base.SetSystemDecimal("CableCost2", value))
					OnPropertyChanged("CableCost2");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CableShielding
		/// </summary>
		public virtual System.String CableShielding
		{
			get
			{
				return base.GetSystemString("CableShielding");
			}
			
			set
			{
				if(base.SetSystemString("CableShielding", value))
					OnPropertyChanged("CableShielding");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.ModifiedBy
		/// </summary>
		public virtual System.Int32? ModifiedBy
		{
			get
			{
				return base.GetSystemInt32("ModifiedBy");
			}
			
			set
			{
				if(base.SetSystemInt32("ModifiedBy", value))
					OnPropertyChanged("ModifiedBy");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.ModifiedOn
		/// </summary>
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		/// <summary>
		/// Maps to CableTypes.CreatedOn
		/// </summary>
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		#endregion

		#region String Properties
		
		#region esStrings
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created on first use and cached. It holds no values of its own and reads and writes
			// through the entity.
			get
			{
				if (esstrings == null)
					esstrings = new esStrings(this);
					
				return esstrings;
			}
		}
		
		/// <summary>
		/// Not serialized. The str getter recreates it after deserialization because it checks for
		/// null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps the owning entity so that every property below converts to and from that
			/// entity's typed values.
			/// </summary>
			public esStrings(esCableTypes entity) 
			{ 
				this.entity = entity; 
			}
			
			public System.String CableTypeGUID
			{
				get
				{
					System.Guid? data = entity.CableTypeGUID;
					// An empty string stands for null, so a null value read and then written back
					// stays null.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text clears the column. Any other text must parse as a Guid,
					// or the Guid constructor throws FormatException.
					if(value == null || value.Length == 0)
					{
						entity.CableTypeGUID = null;
					}
					else
					{
						entity.CableTypeGUID = new System.Guid(value);
					}
				}
			}
			
			public System.String CableTypeID
			{
				get
				{
					System.Int32? data = entity.CableTypeID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableTypeID = null;
					}
					else
					{
						// Convert.ToInt32 uses the current culture and throws on text such as
						// "12.5" or on values outside the Int32 range.
						entity.CableTypeID = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String ManufacturerID
			{
				get
				{
					System.String data = entity.ManufacturerID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ManufacturerID = null;
					}
					else
					{
						// For string columns, empty text is stored as null, so "" and null cannot
						// be told apart after a set.
						entity.ManufacturerID = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableType
			{
				get
				{
					System.String data = entity.CableType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableType = null;
					}
					else
					{
						entity.CableType = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableDescription
			{
				get
				{
					System.String data = entity.CableDescription;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableDescription = null;
					}
					else
					{
						entity.CableDescription = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableMultiCore
			{
				get
				{
					System.Boolean? data = entity.CableMultiCore;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableMultiCore = null;
					}
					else
					{
						// Convert.ToBoolean accepts only "True" or "False", ignoring case and
						// surrounding whitespace; "1" or "yes" throws FormatException.
						entity.CableMultiCore = Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String CableCoreNumber
			{
				get
				{
					System.String data = entity.CableCoreNumber;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableCoreNumber = null;
					}
					else
					{
						entity.CableCoreNumber = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableCoreScheme
			{
				get
				{
					System.String data = entity.CableCoreScheme;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableCoreScheme = null;
					}
					else
					{
						entity.CableCoreScheme = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableRating
			{
				get
				{
					System.String data = entity.CableRating;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableRating = null;
					}
					else
					{
						entity.CableRating = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableConductors
			{
				get
				{
					System.String data = entity.CableConductors;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableConductors = null;
					}
					else
					{
						entity.CableConductors = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableStandardLen
			{
				get
				{
					System.String data = entity.CableStandardLen;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableStandardLen = null;
					}
					else
					{
						entity.CableStandardLen = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableWeight
			{
				get
				{
					System.String data = entity.CableWeight;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableWeight = null;
					}
					else
					{
						entity.CableWeight = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableOD
			{
				get
				{
					System.String data = entity.CableOD;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableOD = null;
					}
					else
					{
						entity.CableOD = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableCharZ
			{
				get
				{
					System.String data = entity.CableCharZ;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableCharZ = null;
					}
					else
					{
						entity.CableCharZ = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableGuage
			{
				get
				{
					System.String data = entity.CableGuage;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableGuage = null;
					}
					else
					{
						entity.CableGuage = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableVendor1
			{
				get
				{
					System.String data = entity.CableVendor1;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableVendor1 = null;
					}
					else
					{
						entity.CableVendor1 = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableVendor2
			{
				get
				{
					System.String data = entity.CableVendor2;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableVendor2 = null;
					}
					else
					{
						entity.CableVendor2 = Convert.ToString(value);
					}
				}
			}
			
			public System.String CableCost1
			{
				get
				{
					System.Decimal? data = entity.CableCost1;
					// Decimal.ToString keeps the scale, so 2.50 reads back as "2.50", not "2.5".
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableCost1 = null;
					}
					else
					{
						// Decimal text is parsed with the current culture, so "1,5" and "1.5" can
						// give different values depending on the decimal separator in effect.
						entity.CableCost1 = Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String CableCost2
			{
				get
				{
					System.Decimal? data = entity.CableCost2;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableCost2 = null;
					}
					else
					{
						entity.CableCost2 = Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String CableShielding
			{
				get
				{
					System.String data = entity.CableShielding;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CableShielding = null;
					}
					else
					{
						entity.CableShielding = Convert.ToString(value);
					}
				}
			}
			
			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ModifiedBy = null;
					}
					else
					{
						// Uses the same Int32 parsing and range limits as CableTypeID.
						entity.ModifiedBy = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					// Formatted with the current culture, so the text depends on the machine's
					// date settings.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.ModifiedOn = null;
					}
					else
					{
						// Parsed with the current culture, so text written under one culture can
						// fail or change meaning when read under another, for example 03/04 as
						// day/month versus month/day.
						entity.ModifiedOn = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.CreatedOn = null;
					}
					else
					{
						entity.CreatedOn = Convert.ToDateTime(value);
					}
				}
			}
			
			/// <summary>
			/// Back-reference to the owning entity, which every esStrings property reads and
			/// writes.
			/// </summary>
			private esCableTypes entity;
		}
		#endregion
	
		#endregion
	}
}
