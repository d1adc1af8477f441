/*
 * Defines typed EntitySpaces base classes: a query class exposing the columns of the
 * CablePairsTombstones table, and esPinOutProfiles, an entity that holds one PinOutProfiles row.
 * Each strongly typed property reads and writes its column through the esEntity
 * GetSystemX/SetSystemX helpers and raises PropertyChanged when the setter helper returns true,
 * while the nested esStrings class exposes the same properties as text. A primary key load runs
 * either a dynamic query or a stored procedure, chosen by SQL access type. Dynamic query results
 * come back through the OnLoadDelegate set by InitQuery to OnQueryLoaded. SetProperty routes name
 * and value pairs to the string or typed properties.
 */
#pragma warning disable 1591

using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Encapsulates the 'CablePairsTombstones' table
	/// </summary>

	[Serializable]
	public abstract class esCablePairsTombstonesQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Points the dynamic query at the CablePairsTombstones column metadata.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return CablePairsTombstonesMetadata.Meta();
			}
		}
		
		#region QueryItems

		/// <summary>
		/// Each query item is built anew on every access from the column name and its system type,
		/// for use in conditions such as Query.DeletedPK.Equal(guid).
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem Id
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, CablePairsTombstonesMetadata.ColumnNames.Id, EntitySpaces.Interfaces.esSystemType.Guid);
			}
		} 
		
		/// <summary>
		/// Guid column holding the key of the row the tombstone stands for.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem DeletedPK
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, CablePairsTombstonesMetadata.ColumnNames.DeletedPK, EntitySpaces.Interfaces.esSystemType.Guid);
			}
		} 
		
		/// <summary>
		/// DateTime column; the PinOutProfiles tombstone code sets its counterpart to the local
		/// time of deletion.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem DeletedDate
		{
			get
			{
				return new EntitySpaces.Interfaces.esQueryItem(this, CablePairsTombstonesMetadata.ColumnNames.DeletedDate, EntitySpaces.Interfaces.esSystemType.DateTime);
			}
		} 
		
		#endregion
	}

	/// <summary>
	/// Concrete query class; the debugger display shows es.LastQuery for the last query this object
	/// ran.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LastQuery = {es.LastQuery}")]	
	public class CablePairsTombstonesQuery : esCablePairsTombstonesQuery
	{
		public CablePairsTombstonesQuery()
		{

		}		
		
		/// <summary>
		/// Sets the alias under which this query is referenced when it is joined with another
		/// query.
		/// </summary>
		public CablePairsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}		
	}

	/// <summary>
	/// Encapsulates the 'PinOutProfiles' table
	/// </summary>

	[Serializable]
	public abstract class esPinOutProfiles : EntitySpaces.Core.esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Starts with no row; SetProperty adds one on first use, and loading fills it.
		/// </summary>
		public esPinOutProfiles()
		{

		}
	
		/// <summary>
		/// Wraps an existing DataRow through the esEntity base constructor.
		/// </summary>
		public esPinOutProfiles(DataRow row)
			: base(row)
		{

		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Takes the load path from the connection's SqlAccessType: DynamicSQL builds a Where query
		/// on PinoutGUID, and any other value calls the stored procedure named by
		/// es.spLoadByPrimaryKey. The result is whatever the chosen load call returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid pinoutGUID)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pinoutGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(pinoutGUID);
		}

		/// <summary>
		/// Same choice, but the caller supplies the access type, so passing DynamicSQL forces the
		/// query path even on a connection set to stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid pinoutGUID)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pinoutGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(pinoutGUID);
		}

		/// <summary>
		/// Depends on a subclass override of GetDynamicQuery, because the version in this class
		/// returns null; the returned query must already be bound by InitQuery so that Load fills
		/// this entity through OnQueryLoaded.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid pinoutGUID)
		{
			esPinOutProfilesQuery query = this.GetDynamicQuery();
			query.Where(query.PinoutGUID == pinoutGUID);
			return query.Load();
		}

		/// <summary>
		/// The parameter name PinoutGUID has to match the stored procedure's parameter name.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid pinoutGUID)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("PinoutGUID", pinoutGUID);
			return base.Load(EntitySpaces.Interfaces.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		 
		#region IDynamicQuery

		/// <summary>
		/// Internal method called by collections
		/// </summary>
		/// <returns></returns>
		protected virtual esPinOutProfilesQuery GetDynamicQuery()
		{
			// Concrete entity classes override this to create, bind and cache their query.
			return null;
		}

		#endregion 
		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// Backing delegate for PropertyChanged. NonSerialized keeps subscribers out of the
		/// serialized entity, so after deserialization the field is null until handlers are added
		/// again.
		/// </summary>
		[NonSerialized]
		private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

		/// <summary>
		/// Occurs when a property value changes. (Implements INotifyPropertyChanged)
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized makes add and remove lock on this instance, so concurrent subscribe and
			// unsubscribe calls cannot lose a handler while the delegate is combined or removed.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_PropertyChanged += value;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_PropertyChanged -= value;
			}
		}

		/// <summary>
		/// Raises the PropertyChanged event (Notifies Clients that a property value has changed.)
		/// </summary>
		/// <param name="propertyName">The name of the property whose value has changed. (See also System.ComponentModel.PropertyChangedEventArgs)</param>
		protected void OnPropertyChanged(string propertyName)
		{
			// The name passed in must equal the public property name, because binding clients
			// match the event to a property by that string.
			if (this.m_PropertyChanged != null)
			{
                this.m_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion
		
		#region SetProperties

		/// <summary>
		/// Allows setting multiple properties on an esEntity object from an IDictionary object. 
		/// The key value represents the property name for the esEntity object.
		/// The valued associated with the key is the value to set the property to.
		/// </summary>
		/// <param name="values">The IDictionary object</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// The foreach casts each key to string. Every pair goes through SetProperty in turn,
			// so an unknown name throws partway through and the pairs before it stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a value by property name. Null and string values go through the esStrings
		/// converters. Other values reach a typed property only when their runtime type name
		/// matches exactly: an Int32 5 for PtoPKey is stored, but a long 5 matches no case and is
		/// dropped without error. Names without column metadata fall back to a raw column of the
		/// row's table, and otherwise throw.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Make it so does not have to call AddNew()
			if (this.Row == null) this.AddNew();

			// A null result means the name is not a mapped property, which sends control to the
			// raw-column fallback below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null also takes the string path, where each esStrings setter turns null into a
				// null column value, so SetProperty("PtoPKey", null) clears PtoPKey.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the string property
					switch (name)
					{
						// A string such as "42" for PtoPKey is parsed by the esStrings setter, and
						// an empty string clears the column. A malformed Guid or number string
						// throws from that parse, and a mapped name with no case here falls to
						// default and is ignored.
						case "PinoutGUID":			this.str.PinoutGUID = (string)value;			break;
						case "PtoPKey":				this.str.PtoPKey = (string)value;				break;
						case "PinoutProfileName":	this.str.PinoutProfileName = (string)value;		break;
						case "Conn1":				this.str.Conn1 = (string)value;					break;
						case "Pin1":				this.str.Pin1 = (string)value;					break;
						case "Function1":			this.str.Function1 = (string)value;				break;
						case "Conn2":				this.str.Conn2 = (string)value;					break;
						case "Pin2":				this.str.Pin2 = (string)value;					break;
						case "Function2":			this.str.Function2 = (string)value;				break;
						case "CableManu":			this.str.CableManu = (string)value;				break;
						case "CablePN":				this.str.CablePN = (string)value;				break;
						case "Conductor":			this.str.Conductor = (string)value;				break;
						case "ColorCode":			this.str.ColorCode = (string)value;				break;
						case "PairNumber":			this.str.PairNumber = (string)value;			break;
						case "PairColorCode":		this.str.PairColorCode = (string)value;			break;
						case "Notes":				this.str.Notes = (string)value;					break;
						case "Gauge":				this.str.Gauge = (string)value;					break;
						case "Conn1JumperedTo":		this.str.Conn1JumperedTo = (string)value;		break;
						case "Conn2JumperedTo":		this.str.Conn2JumperedTo = (string)value;		break;
						case "TerminationMethod1":	this.str.TerminationMethod1 = (string)value;	break;
						case "TerminationMethod2":	this.str.TerminationMethod2 = (string)value;	break;
						case "DetailSheet":			this.str.DetailSheet = (string)value;			break;
						case "ModifiedBy":			this.str.ModifiedBy = (string)value;			break;
						case "ModifiedOn":			this.str.ModifiedOn = (string)value;			break;
						case "CreatedOn":			this.str.CreatedOn = (string)value;				break;
						case "CableConductorList":			this.str.CableConductorList = (string)value;			break;
						case "TotalBundlesInLayer":			this.str.TotalBundlesInLayer = (string)value;			break;
						case "WireTagGuid":			this.str.WireTagGuid = (string)value;			break;
						case "SRCPinsCfg":			this.str.SRCPinsCfg = (string)value;			break;
						default:	break;
					}
				}
				else
				{
					// Use the strong type property
					switch (name)
					{
						// Checking the runtime type name first lets the unboxing cast below
						// succeed. A boxed Guid unboxes into Nullable<Guid> directly. String
						// columns have no case in this switch, so a non-string value for a name
						// such as Notes is ignored.
						case "PinoutGUID":
							if (value.GetType().ToString() == "System.Guid")
								this.PinoutGUID = (System.Nullable<System.Guid>)value;
							break;
						case "PtoPKey":
							if (value.GetType().ToString() == "System.Int32")
								this.PtoPKey = (System.Nullable<System.Int32>)value;
							break;
						case "ModifiedBy":
							if (value.GetType().ToString() == "System.Int32")
								this.ModifiedBy = (System.Nullable<System.Int32>)value;
							break;
						// DateTime values must arrive as System.DateTime itself; a DateTimeOffset
						// matches no case and is skipped.
						case "ModifiedOn":
							if (value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							break;
						case "CreatedOn":
							if (value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							break;
						case "TotalBundlesInLayer":
							if (value.GetType().ToString() == "System.Int32")
								this.TotalBundlesInLayer = (System.Nullable<System.Int32>)value;
							break;
						case "WireTagGuid":
							if (value.GetType().ToString() == "System.Guid")
								this.WireTagGuid = (System.Nullable<System.Guid>)value;
							break;
						default:	break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Writes straight into the DataRow for a column that exists in the table but not
				// in the metadata; this path raises no PropertyChanged event.
				this.Row[name] = value;
			}
			else
			{
				// Reached only when the name is neither a mapped property nor a column of the
				// row's table.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion

		#region Properties

		/// <summary>
		/// Primary key column, used by LoadByPrimaryKey and as DeletedPK in tombstones. The event
		/// fires only when SetSystemGuid returns true.
		/// </summary>
		public virtual System.Nullable<System.Guid> PinoutGUID
		{
			get
			{
				return GetSystemGuid(PinOutProfilesMetadata.ColumnNames.PinoutGUID);
			}
			
			set
			{
				if(SetSystemGuid(PinOutProfilesMetadata.ColumnNames.PinoutGUID, value))
					OnPropertyChanged("PinoutGUID");
			}
		}


		/// <summary>
		/// Nullable Int32 column using the Int32 helpers, with the same notify-on-true pattern.
		/// </summary>
		public virtual System.Nullable<System.Int32> PtoPKey
		{
			get
			{
				return GetSystemInt32(PinOutProfilesMetadata.ColumnNames.PtoPKey);
			}
			
			set
			{
				if(SetSystemInt32(PinOutProfilesMetadata.ColumnNames.PtoPKey, value))
					OnPropertyChanged("PtoPKey");
			}
		}


		/// <summary>
		/// String columns from here through DetailSheet all follow one shape: GetSystemString and
		/// SetSystemString on the column name from PinOutProfilesMetadata.ColumnNames, with an
		/// event name equal to the property name.
		/// </summary>
		public virtual System.String PinoutProfileName
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.PinoutProfileName);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.PinoutProfileName, value))
					OnPropertyChanged("PinoutProfileName");
			}
		}


		public virtual System.String Conn1
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Conn1);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Conn1, value))
					OnPropertyChanged("Conn1");
			}
		}


		public virtual System.String Pin1
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Pin1);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Pin1, value))
					OnPropertyChanged("Pin1");
			}
		}


		public virtual System.String Function1
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Function1);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Function1, value))
					OnPropertyChanged("Function1");
			}
		}


		public virtual System.String Conn2
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Conn2);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Conn2, value))
					OnPropertyChanged("Conn2");
			}
		}


		public virtual System.String Pin2
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Pin2);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Pin2, value))
					OnPropertyChanged("Pin2");
			}
		}


		public virtual System.String Function2
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Function2);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Function2, value))
					OnPropertyChanged("Function2");
			}
		}


		public virtual System.String CableManu
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.CableManu);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.CableManu, value))
					OnPropertyChanged("CableManu");
			}
		}


		public virtual System.String CablePN
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.CablePN);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.CablePN, value))
					OnPropertyChanged("CablePN");
			}
		}


		public virtual System.String Conductor
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Conductor);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Conductor, value))
					OnPropertyChanged("Conductor");
			}
		}


		public virtual System.String ColorCode
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.ColorCode);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.ColorCode, value))
					OnPropertyChanged("ColorCode");
			}
		}


		public virtual System.String PairNumber
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.PairNumber);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.PairNumber, value))
					OnPropertyChanged("PairNumber");
			}
		}


		public virtual System.String PairColorCode
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.PairColorCode);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.PairColorCode, value))
					OnPropertyChanged("PairColorCode");
			}
		}


		public virtual System.String Notes
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Notes);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Notes, value))
					OnPropertyChanged("Notes");
			}
		}


		public virtual System.String Gauge
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Gauge);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Gauge, value))
					OnPropertyChanged("Gauge");
			}
		}


		public virtual System.String Conn1JumperedTo
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Conn1JumperedTo);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Conn1JumperedTo, value))
					OnPropertyChanged("Conn1JumperedTo");
			}
		}


		public virtual System.String Conn2JumperedTo
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.Conn2JumperedTo);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.Conn2JumperedTo, value))
					OnPropertyChanged("Conn2JumperedTo");
			}
		}


		public virtual System.String TerminationMethod1
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.TerminationMethod1);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.TerminationMethod1, value))
					OnPropertyChanged("TerminationMethod1");
			}
		}


		public virtual System.String TerminationMethod2
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.TerminationMethod2);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.TerminationMethod2, value))
					OnPropertyChanged("TerminationMethod2");
			}
		}


		public virtual System.String DetailSheet
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.DetailSheet);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.DetailSheet, value))
					OnPropertyChanged("DetailSheet");
			}
		}


		/// <summary>
		/// Stored as a nullable Int32, so the esStrings wrapper parses it like PtoPKey.
		/// </summary>
		public virtual System.Nullable<System.Int32> ModifiedBy
		{
			get
			{
				return GetSystemInt32(PinOutProfilesMetadata.ColumnNames.ModifiedBy);
			}
			
			set
			{
				if(SetSystemInt32(PinOutProfilesMetadata.ColumnNames.ModifiedBy, value))
					OnPropertyChanged("ModifiedBy");
			}
		}


		/// <summary>
		/// Nullable DateTime column; its text form in esStrings depends on the current culture.
		/// </summary>
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return GetSystemDateTime(PinOutProfilesMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(SetSystemDateTime(PinOutProfilesMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
			}
		}


		/// <summary>
		/// Same DateTime helpers and notify-on-true rule as ModifiedOn.
		/// </summary>
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return GetSystemDateTime(PinOutProfilesMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(SetSystemDateTime(PinOutProfilesMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
			}
		}

		/// <summary>
		/// String column with the same shape as the other text columns.
		/// </summary>
		public virtual System.String CableConductorList
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.CableConductorList);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.CableConductorList, value))
					OnPropertyChanged("CableConductorList");
			}
		}

		/// <summary>
		/// Nullable Int32 column; SetProperty accepts only a boxed Int32 or a numeric string for
		/// it.
		/// </summary>
		public virtual System.Nullable<System.Int32> TotalBundlesInLayer
		{
			get
			{
				return GetSystemInt32(PinOutProfilesMetadata.ColumnNames.TotalBundlesInLayer);
			}
			
			set
			{
				if(SetSystemInt32(PinOutProfilesMetadata.ColumnNames.TotalBundlesInLayer, value))
					OnPropertyChanged("TotalBundlesInLayer");
			}
		}


		/// <summary>
		/// Second Guid column, set through SetProperty only from a boxed Guid or Guid text.
		/// </summary>
		public virtual System.Nullable<System.Guid> WireTagGuid
		{
			get
			{
				return GetSystemGuid(PinOutProfilesMetadata.ColumnNames.WireTagGuid);
			}
			
			set
			{
				if(SetSystemGuid(PinOutProfilesMetadata.ColumnNames.WireTagGuid, value))
					OnPropertyChanged("WireTagGuid");
			}
		}

		/// <summary>
		/// String column, the last one listed in the SetProperty string switch.
		/// </summary>
		public virtual System.String SRCPinsCfg
		{
			get
			{
				return GetSystemString(PinOutProfilesMetadata.ColumnNames.SRCPinsCfg);
			}
			
			set
			{
				if(SetSystemString(PinOutProfilesMetadata.ColumnNames.SRCPinsCfg, value))
					OnPropertyChanged("SRCPinsCfg");
			}
		}

		#endregion

		#region String Properties

		/// <summary>
		/// Lazily created text view. NonSerialized means that after deserialization the getter
		/// builds a new one on next access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Creates the wrapper on first use and reuses it after that. The wrapper holds a reference
		/// back to this entity, so reads and writes through str act on the entity's current values.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}

		/// <summary>
		/// Text facade over the entity's properties. Each getter returns String.Empty for null, and
		/// each setter turns null or empty text into null and otherwise converts: "7" becomes 7 for
		/// an Int32 column and "" clears it.
		/// </summary>
		[Serializable]
		public sealed class esStrings						
		{
			public esStrings(esPinOutProfiles entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// The Guid string constructor throws FormatException for text that is not a Guid, and
			/// null or empty text clears the key.
			/// </summary>
			public System.String PinoutGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.PinoutGUID;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PinoutGUID = null;
					else
						entity.PinoutGUID = new System.Guid(value);
				}
			}
			
			/// <summary>
			/// Convert.ToInt32 throws FormatException for non-numeric text and OverflowException
			/// beyond the Int32 range, e.g. "3000000000".
			/// </summary>
			public System.String PtoPKey
			{
				get
				{
					System.Nullable<System.Int32> data = entity.PtoPKey;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PtoPKey = null;
					else
						entity.PtoPKey = Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Convert.ToString returns the same text, so a non-empty value passes through
			/// unchanged. Whitespace-only text has a nonzero length and is kept, not cleared.
			/// </summary>
			public System.String PinoutProfileName
			{
				get
				{
					System.String data = entity.PinoutProfileName;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PinoutProfileName = null;
					else
						entity.PinoutProfileName = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Same pass-through rule as PinoutProfileName; the string wrappers down to DetailSheet
			/// differ only in the column they touch.
			/// </summary>
			public System.String Conn1
			{
				get
				{
					System.String data = entity.Conn1;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Conn1 = null;
					else
						entity.Conn1 = Convert.ToString(value);
				}
			}
			
			public System.String Pin1
			{
				get
				{
					System.String data = entity.Pin1;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Pin1 = null;
					else
						entity.Pin1 = Convert.ToString(value);
				}
			}
			
			public System.String Function1
			{
				get
				{
					System.String data = entity.Function1;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Function1 = null;
					else
						entity.Function1 = Convert.ToString(value);
				}
			}
			
			public System.String Conn2
			{
				get
				{
					System.String data = entity.Conn2;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Conn2 = null;
					else
						entity.Conn2 = Convert.ToString(value);
				}
			}
			
			public System.String Pin2
			{
				get
				{
					System.String data = entity.Pin2;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Pin2 = null;
					else
						entity.Pin2 = Convert.ToString(value);
				}
			}
			
			public System.String Function2
			{
				get
				{
					System.String data = entity.Function2;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Function2 = null;
					else
						entity.Function2 = Convert.ToString(value);
				}
			}
			
			public System.String CableManu
			{
				get
				{
					System.String data = entity.CableManu;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CableManu = null;
					else
						entity.CableManu = Convert.ToString(value);
				}
			}
			
			public System.String CablePN
			{
				get
				{
					System.String data = entity.CablePN;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CablePN = null;
					else
						entity.CablePN = Convert.ToString(value);
				}
			}
			
			public System.String Conductor
			{
				get
				{
					System.String data = entity.Conductor;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Conductor = null;
					else
						entity.Conductor = Convert.ToString(value);
				}
			}
			
			public System.String ColorCode
			{
				get
				{
					System.String data = entity.ColorCode;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ColorCode = null;
					else
						entity.ColorCode = Convert.ToString(value);
				}
			}
			
			public System.String PairNumber
			{
				get
				{
					System.String data = entity.PairNumber;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PairNumber = null;
					else
						entity.PairNumber = Convert.ToString(value);
				}
			}
			
			public System.String PairColorCode
			{
				get
				{
					System.String data = entity.PairColorCode;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PairColorCode = null;
					else
						entity.PairColorCode = Convert.ToString(value);
				}
			}
			
			public System.String Notes
			{
				get
				{
					System.String data = entity.Notes;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Notes = null;
					else
						entity.Notes = Convert.ToString(value);
				}
			}
			
			public System.String Gauge
			{
				get
				{
					System.String data = entity.Gauge;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Gauge = null;
					else
						entity.Gauge = Convert.ToString(value);
				}
			}
			
			public System.String Conn1JumperedTo
			{
				get
				{
					System.String data = entity.Conn1JumperedTo;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Conn1JumperedTo = null;
					else
						entity.Conn1JumperedTo = Convert.ToString(value);
				}
			}
			
			public System.String Conn2JumperedTo
			{
				get
				{
					System.String data = entity.Conn2JumperedTo;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Conn2JumperedTo = null;
					else
						entity.Conn2JumperedTo = Convert.ToString(value);
				}
			}
			
			public System.String TerminationMethod1
			{
				get
				{
					System.String data = entity.TerminationMethod1;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.TerminationMethod1 = null;
					else
						entity.TerminationMethod1 = Convert.ToString(value);
				}
			}
			
			public System.String TerminationMethod2
			{
				get
				{
					System.String data = entity.TerminationMethod2;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.TerminationMethod2 = null;
					else
						entity.TerminationMethod2 = Convert.ToString(value);
				}
			}
			
			public System.String DetailSheet
			{
				get
				{
					System.String data = entity.DetailSheet;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DetailSheet = null;
					else
						entity.DetailSheet = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Parsed with Convert.ToInt32, just like PtoPKey.
			/// </summary>
			public System.String ModifiedBy
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ModifiedBy;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Convert.ToDateTime parses with the current culture and the getter formats with it,
			/// so text written on one culture may not parse on another.
			/// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// Same culture-dependent DateTime conversion as ModifiedOn.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String CableConductorList
			{
				get
				{
					System.String data = entity.CableConductorList;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CableConductorList = null;
					else
						entity.CableConductorList = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Numeric text only, e.g. "4" sets 4; "4.5" throws FormatException.
			/// </summary>
			public System.String TotalBundlesInLayer
			{
				get
				{
					System.Nullable<System.Int32> data = entity.TotalBundlesInLayer;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.TotalBundlesInLayer = null;
					else
						entity.TotalBundlesInLayer = Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Parsed by the Guid constructor, as in the PinoutGUID wrapper.
			/// </summary>
			public System.String WireTagGuid
			{
				get
				{
					System.Nullable<System.Guid> data = entity.WireTagGuid;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WireTagGuid = null;
					else
						entity.WireTagGuid = new System.Guid(value);
				}
			}

			
			/// <summary>
			/// String pass-through wrapper, matching the other text columns.
			/// </summary>
			public System.String SRCPinsCfg
			{
				get
				{
					System.String data = entity.SRCPinsCfg;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SRCPinsCfg = null;
					else
						entity.SRCPinsCfg = Convert.ToString(value);
				}
			}
		
			/// <summary>
			/// The entity this wrapper reads and writes, set once by the constructor.
			/// </summary>
			private esPinOutProfiles entity;
		}
		#endregion 
		
		#region Query Logic
		/// <summary>
		/// Binds a query to this entity: OnQueryLoaded becomes the load callback, so query results
		/// fill this object, and the query uses this entity's connection. It must run before the
		/// query loads.
		/// </summary>
		protected void InitQuery(esPinOutProfilesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Fills this entity from the loaded table first. A table of more than one row then
			// throws after population, so any query loaded into a single entity must select at
			// most one row, as the primary key lookup does.
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esPinOutProfiles can only hold one record of data");
			}
					
			// True when PopulateEntity reports that data was found; this becomes the load result
			// seen by callers.
			return dataFound;
		}
		#endregion
		
		
	}
}
