/*
 * Defines an abstract entity over the CableConductors table that holds at most one row and exposes
 * each column as a typed property plus a string view. Reads and writes go through the base
 * entity's typed get and set helpers, and each setter raises PropertyChanged only when its set
 * helper returns true. Loading by the PtoPID key runs either a dynamic query, which a subclass
 * must supply through GetDynamicQuery, or a stored procedure, chosen by the connection's access
 * type. SetProperty takes loosely typed values by name and routes them either through the nested
 * esStrings converter or straight to the typed properties. Query results come back through
 * OnQueryLoaded, which InitQuery wires in and which rejects more than one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable abstract entity. The dynamic load path only works in a subclass that overrides
	/// GetDynamicQuery. The event field and the cached string view are excluded from serialization.
	/// </summary>
	[Serializable]
	abstract public class esCableConductors : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The field-targeted NonSerialized keeps the generated delegate field out of
		/// serialization. Subscribers are therefore not serialized with the entity, and a
		/// deserialized instance starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every property setter below calls this only after its base set helper returns true. A
		/// write the helper does not report therefore raises no event.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null) 
			{ 
			    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs (propertyName));
			} 
		}
	
		/// <summary>
		/// Returns null here, and LoadByPrimaryKeyDynamic calls Where on the result without a null
		/// check. A subclass must override this to return a query. That query should be one passed
		/// through InitQuery so its rows land in this entity.
		/// </summary>
		protected virtual esCableConductorsQuery GetDynamicQuery()
		{
			return null;
		}
	
		/// <summary>
		/// Creates an entity with no row. SetProperty calls AddNew to create one on the first
		/// write.
		/// </summary>
		public esCableConductors()
		{
	
		}
	
		/// <summary>
		/// The given DataRow is handed to the base entity, so the properties below read and write
		/// that row.
		/// </summary>
		public esCableConductors(DataRow row)
			: base(row)
		{
	
		}
	
		/// <summary>
		/// Picks the load path from the access type on this entity's connection. It returns the
		/// boolean from the chosen load, which is query.Load in the dynamic path and this.Load in
		/// the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid ptoPID)
		{
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(ptoPID);
			else
				return LoadByPrimaryKeyStoredProcedure(ptoPID);
		}
	
		/// <summary>
		/// Same as the overload above, except the caller forces the access type and the connection
		/// setting is ignored. Any value other than DynamicSQL takes the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid ptoPID)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(ptoPID);
			else
				return LoadByPrimaryKeyStoredProcedure(ptoPID);
		}
	
		private bool LoadByPrimaryKeyDynamic(System.Guid ptoPID)
		{
			esCableConductorsQuery query = this.GetDynamicQuery();
			// Filters on PtoPID equal to the key. If the query was set up through InitQuery, its
			// rows reach OnQueryLoaded, which throws when more than one arrives.
			query.Where(query.PtoPID == ptoPID);
			return query.Load();
		}
	
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid ptoPID)
		{
			esParameters parms = new esParameters();
			// The name "PtoPID" must match the procedure's parameter name. The procedure name
			// itself comes from es.spLoadByPrimaryKey.
			parms.Add("PtoPID",ptoPID);
			// Runs the procedure through the entity's own Load, so the result fills this entity
			// rather than a separate query object.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		#region SetProperties
		
		/// <summary>
		/// Applies each dictionary key through SetProperty, in the dictionary's enumeration order.
		/// Keys are cast to string, so a non-string key throws InvalidCastException. An unknown
		/// name throws partway through, and the keys applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets one property by name from an untyped value. Null and string values go through the
		/// esStrings view; for example, "12" for TotalBundlesInLayer is parsed to 12 and "" becomes
		/// null. Other values reach a typed property only when their runtime type matches the
		/// column type exactly.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// A fresh entity from the parameterless constructor has no Row. Adding one first gives
			// the setters and the Row.Table lookup below a row to work on.
			if(this.Row == null) this.AddNew();
			
			// Only names found among the mapped columns take the typed paths. Other names fall
			// through to the raw DataRow columns and then to an exception.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Compares the full runtime type name, so only an actual string or null takes this
				// branch. A null for any column therefore ends up as null through an esStrings
				// setter.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Each case here hands parsing to esStrings: Guid columns use new Guid, date
					// columns use Convert.ToDateTime, and TotalBundlesInLayer uses Int32.Parse. A
					// malformed string throws from there. A mapped name missing from this switch
					// is ignored without error.
					switch (name)
					{
						case "PtoPID": this.str.PtoPID = (string)value; break;
						case "CableID": this.str.CableID = (string)value; break;
						case "Conn1": this.str.Conn1 = (string)value; break;
						case "Pin1": this.str.Pin1 = (string)value; break;
						case "Function1": this.str.Function1 = (string)value; break;
						case "Conn2": this.str.Conn2 = (string)value; break;
						case "Pin2": this.str.Pin2 = (string)value; break;
						case "Function2": this.str.Function2 = (string)value; break;
						case "CableManu": this.str.CableManu = (string)value; break;
						case "CablePN": this.str.CablePN = (string)value; break;
						case "Conductor": this.str.Conductor = (string)value; break;
						case "ColorCode": this.str.ColorCode = (string)value; break;
						case "PairNumber": this.str.PairNumber = (string)value; break;
						case "PairColorCode": this.str.PairColorCode = (string)value; break;
						case "Gauge": this.str.Gauge = (string)value; break;
						case "Notes": this.str.Notes = (string)value; break;
						case "Conn1JumperedTo": this.str.Conn1JumperedTo = (string)value; break;
						case "Conn2JumperedTo": this.str.Conn2JumperedTo = (string)value; break;
						case "TerminationMethod1": this.str.TerminationMethod1 = (string)value; break;
						case "TerminationMethod2": this.str.TerminationMethod2 = (string)value; break;
						case "DetailSheet": this.str.DetailSheet = (string)value; break;
						case "CreatedBy": this.str.CreatedBy = (string)value; break;
						case "CurrentProjectRevision": this.str.CurrentProjectRevision = (string)value; break;
						case "User1": this.str.User1 = (string)value; break;
						case "User2": this.str.User2 = (string)value; break;
						case "User3": this.str.User3 = (string)value; break;
						case "User4": this.str.User4 = (string)value; break;
						case "CreatedOn": this.str.CreatedOn = (string)value; break;
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;
						case "RepGUID": this.str.RepGUID = (string)value; break;
						case "CableConductorList": this.str.CableConductorList = (string)value; break;
						case "WireTagGuid": this.str.WireTagGuid = (string)value; break;
						case "TotalBundlesInLayer": this.str.TotalBundlesInLayer = (string)value; break; 						
					}
				}
				else
				{
					// Only the Guid, DateTime and Int32 columns accept non-string values. A long 5
					// for TotalBundlesInLayer, a DateTimeOffset for CreatedOn or an int for Conn1
					// is dropped with no error and no change.
					switch (name)
					{
						case "PtoPID":
						
							// The unboxing cast is valid because the type name check has confirmed
							// a boxed Guid.
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.PtoPID = (System.Guid?)value;
							break;
						
						case "CableID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.CableID = (System.Guid?)value;
							break;
						
						case "CreatedOn":
						
							// Requires exactly "System.DateTime"; other date types are skipped.
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						
						case "ModifiedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						
						case "RepGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Guid?)value;
							break;
						case "WireTagGuid":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.WireTagGuid = (System.Guid?)value;
							break;
						case "TotalBundlesInLayer":
												// Requires exactly "System.Int32". A boxed short or
												// long is not widened and is skipped.
												if (value == null || value.GetType().ToString() == "System.Int32")
													this.TotalBundlesInLayer = (System.Nullable<System.Int32>)value;
												break;
					
						// Covers the string columns, which have no non-string path.
						default:
							break;
					}
				}
			}
			else if(this.Row.Table.Columns.Contains(name))
			{
				// A name that is not a mapped column but exists in the row's table is written
				// straight into the DataRow. This bypasses the typed setters, so no
				// PropertyChanged is raised and no conversion is done by this class.
				this.Row[name] = value;
			}
			else
			{
				// Reached only when the name is neither a mapped property name nor a column of the
				// current row's table.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
	
		#region Properties
			
		/// <summary>
		/// Maps to CableConductors.PtoPID
		/// </summary>
		virtual public System.Guid? PtoPID
		{
			get
			{
				// Reads through the base Guid helper, keyed by the column name held in
				// CableConductorsMetadata.
				return base.GetSystemGuid(CableConductorsMetadata.ColumnNames.PtoPID);
			}
			
			set
			{	
				// PtoPID is the key that both load paths filter on. The change event follows only
				// a true result from SetSystemGuid.
				if(base.SetSystemGuid(CableConductorsMetadata.ColumnNames.PtoPID, value))
				{
					OnPropertyChanged("PtoPID");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.CableID
		/// </summary>
		virtual public System.Guid? CableID
		{
			get
			{
				return base.GetSystemGuid(CableConductorsMetadata.ColumnNames.CableID);
			}
			
			set
			{	
				// When the helper returns true, the cached Cables object is dropped and two
				// notifications follow: UpToCablesByCableID first, then CableID.
				if(base.SetSystemGuid(CableConductorsMetadata.ColumnNames.CableID, value))
				{
					// After this the field no longer holds the Cables object cached under the
					// previous CableID value.
					this._UpToCablesByCableID = null;
					// Listeners watching the relation are told it changed, even though only the
					// key column was written.
					OnPropertyChanged("UpToCablesByCableID");
					OnPropertyChanged("CableID");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Conn1
		/// </summary>
		virtual public System.String Conn1
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Conn1);
			}
			
			set
			{	
				// String columns use SetSystemString. The esStrings view turns "" into null before
				// it gets here, while a direct assignment hands "" to the helper as is.
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Conn1, value))
				{
					OnPropertyChanged("Conn1");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Pin1
		/// </summary>
		virtual public System.String Pin1
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Pin1);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Pin1, value))
				{
					OnPropertyChanged("Pin1");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Function1
		/// </summary>
		virtual public System.String Function1
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Function1);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Function1, value))
				{
					OnPropertyChanged("Function1");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Conn2
		/// </summary>
		virtual public System.String Conn2
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Conn2);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Conn2, value))
				{
					OnPropertyChanged("Conn2");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Pin2
		/// </summary>
		virtual public System.String Pin2
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Pin2);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Pin2, value))
				{
					OnPropertyChanged("Pin2");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Function2
		/// </summary>
		virtual public System.String Function2
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Function2);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Function2, value))
				{
					OnPropertyChanged("Function2");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.CableManu
		/// </summary>
		virtual public System.String CableManu
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.CableManu);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.CableManu, value))
				{
					OnPropertyChanged("CableManu");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.CablePN
		/// </summary>
		virtual public System.String CablePN
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.CablePN);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.CablePN, value))
				{
					OnPropertyChanged("CablePN");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Conductor
		/// </summary>
		virtual public System.String Conductor
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Conductor);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Conductor, value))
				{
					OnPropertyChanged("Conductor");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.ColorCode
		/// </summary>
		virtual public System.String ColorCode
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.ColorCode);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.ColorCode, value))
				{
					OnPropertyChanged("ColorCode");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.PairNumber
		/// </summary>
		virtual public System.String PairNumber
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.PairNumber);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.PairNumber, value))
				{
					OnPropertyChanged("PairNumber");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.PairColorCode
		/// </summary>
		virtual public System.String PairColorCode
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.PairColorCode);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.PairColorCode, value))
				{
					OnPropertyChanged("PairColorCode");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Gauge
		/// </summary>
		virtual public System.String Gauge
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Gauge);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Gauge, value))
				{
					OnPropertyChanged("Gauge");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Notes
		/// </summary>
		virtual public System.String Notes
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Notes);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Notes, value))
				{
					OnPropertyChanged("Notes");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Conn1JumperedTo
		/// </summary>
		virtual public System.String Conn1JumperedTo
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Conn1JumperedTo);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Conn1JumperedTo, value))
				{
					OnPropertyChanged("Conn1JumperedTo");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.Conn2JumperedTo
		/// </summary>
		virtual public System.String Conn2JumperedTo
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.Conn2JumperedTo);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.Conn2JumperedTo, value))
				{
					OnPropertyChanged("Conn2JumperedTo");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.TerminationMethod1
		/// </summary>
		virtual public System.String TerminationMethod1
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.TerminationMethod1);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.TerminationMethod1, value))
				{
					OnPropertyChanged("TerminationMethod1");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.TerminationMethod2
		/// </summary>
		virtual public System.String TerminationMethod2
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.TerminationMethod2);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.TerminationMethod2, value))
				{
					OnPropertyChanged("TerminationMethod2");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.DetailSheet
		/// </summary>
		virtual public System.String DetailSheet
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.DetailSheet);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.DetailSheet, value))
				{
					OnPropertyChanged("DetailSheet");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.CreatedBy
		/// </summary>
		virtual public System.String CreatedBy
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.CreatedBy);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.CreatedBy, value))
				{
					OnPropertyChanged("CreatedBy");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.CurrentProjectRevision
		/// </summary>
		virtual public System.String CurrentProjectRevision
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.CurrentProjectRevision);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.CurrentProjectRevision, value))
				{
					OnPropertyChanged("CurrentProjectRevision");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.User1
		/// </summary>
		virtual public System.String User1
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.User1);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.User1, value))
				{
					OnPropertyChanged("User1");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.User2
		/// </summary>
		virtual public System.String User2
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.User2);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.User2, value))
				{
					OnPropertyChanged("User2");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.User3
		/// </summary>
		virtual public System.String User3
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.User3);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.User3, value))
				{
					OnPropertyChanged("User3");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.User4
		/// </summary>
		virtual public System.String User4
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.User4);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.User4, value))
				{
					OnPropertyChanged("User4");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.CreatedOn
		/// </summary>
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(CableConductorsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{	
				// Date columns go through SetSystemDateTime. A value set via esStrings has already
				// been parsed with the current culture.
				if(base.SetSystemDateTime(CableConductorsMetadata.ColumnNames.CreatedOn, value))
				{
					OnPropertyChanged("CreatedOn");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.ModifiedOn
		/// </summary>
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(CableConductorsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{	
				if(base.SetSystemDateTime(CableConductorsMetadata.ColumnNames.ModifiedOn, value))
				{
					OnPropertyChanged("ModifiedOn");
				}
			}
		}
		
		/// <summary>
		/// Maps to CableConductors.RepGUID
		/// </summary>
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(CableConductorsMetadata.ColumnNames.RepGUID);
			}
			
			set
			{	
				// Same Guid pattern as PtoPID, with no related cache to reset.
				if(base.SetSystemGuid(CableConductorsMetadata.ColumnNames.RepGUID, value))
				{
					OnPropertyChanged("RepGUID");
				}
			}
		}

		/// <summary>
		/// Maps to the CableConductorList column through the same metadata name lookup as the
		/// summarized properties above.
		/// </summary>
		virtual public System.String CableConductorList
		{
			get
			{
				return base.GetSystemString(CableConductorsMetadata.ColumnNames.CableConductorList);
			}
			
			set
			{	
				if(base.SetSystemString(CableConductorsMetadata.ColumnNames.CableConductorList, value))
				{
					OnPropertyChanged("CableConductorList");
				}
			}
		}

		/// <summary>
		/// Guid column following the PtoPID pattern. SetProperty accepts a boxed Guid or a string
		/// for it.
		/// </summary>
		virtual public System.Guid? WireTagGuid
		{
			get
			{
				return base.GetSystemGuid(CableConductorsMetadata.ColumnNames.WireTagGuid);
			}
			
			set
			{	
				if(base.SetSystemGuid(CableConductorsMetadata.ColumnNames.WireTagGuid, value))
				{
					OnPropertyChanged("WireTagGuid");
				}
			}
		}
		
		public virtual System.Nullable<System.Int32> TotalBundlesInLayer
		{
			get
			{
				// Unlike the other properties, this one passes the literal "TotalBundlesInLayer"
				// rather than a CableConductorsMetadata name. The row's table must have a column
				// with exactly that name.
				return base.GetSystemInt32("TotalBundlesInLayer");
			}

			set
			{
				// Raises the event only on a true result, as the other setters do.
				if (base.SetSystemInt32("TotalBundlesInLayer", value))
					OnPropertyChanged("TotalBundlesInLayer");
			}
		}	
		
		#endregion
	
		#region Foreign Keys
		/// <summary>
		/// Cached related Cables object, reset by the CableID setter. It is protected internal, so
		/// subclasses and this assembly can read and fill it.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal
		
		Cables _UpToCablesByCableID;
		
		#endregion
		
		#region String Properties
				
		
		/// <summary>
		/// Hidden from designers by Browsable(false). It is created on first access and then
		/// reused, so repeated calls return the same esStrings bound to this entity.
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
		/// NonSerialized, so the field is null after deserialization and the str getter recreates
		/// it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// This class allows you to work with a String representation of esCableConductors's columns
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Every property reads and writes this entity; esStrings stores no column values
			/// itself, so it always shows the current row.
			/// </summary>
			private esCableConductors entity;
	
			public esStrings(esCableConductors entity)
			{
				this.entity = entity;
			}
			
			public String PtoPID
			{
				get
				{
					// Convert.ToString on a Guid gives the default 36-character hyphenated form. A
					// null becomes String.Empty.
					System.Guid? data = entity.PtoPID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or "" clears the key. Any other text goes to new Guid, which throws
					// FormatException if the text is not a Guid and leaves PtoPID unchanged.
					if(value == null || value.Length == 0) 
						entity.PtoPID = null;
					else
						entity.PtoPID = new System.Guid(value);
				}
			}
				
			public String CableID
			{
				get
				{
					System.Guid? data = entity.CableID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Assigning through entity.CableID also resets the cached Cables object when
					// the write is reported.
					if(value == null || value.Length == 0) 
						entity.CableID = null;
					else
						entity.CableID = new System.Guid(value);
				}
			}
				
			public String Conn1
			{
				get
				{
					System.String data = entity.Conn1;
					// For string columns null reads back as "". Together with the setter turning
					// "" into null, writing "" and reading it back gives "" while the stored value
					// is null.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToString on a string returns it as is. Only the empty-to-null
					// mapping changes anything here.
					if(value == null || value.Length == 0) 
						entity.Conn1 = null;
					else
						entity.Conn1 = Convert.ToString(value);
				}
			}
				
			public String Pin1
			{
				get
				{
					System.String data = entity.Pin1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Pin1 = null;
					else
						entity.Pin1 = Convert.ToString(value);
				}
			}
				
			public String Function1
			{
				get
				{
					System.String data = entity.Function1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Function1 = null;
					else
						entity.Function1 = Convert.ToString(value);
				}
			}
				
			public String Conn2
			{
				get
				{
					System.String data = entity.Conn2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Conn2 = null;
					else
						entity.Conn2 = Convert.ToString(value);
				}
			}
				
			public String Pin2
			{
				get
				{
					System.String data = entity.Pin2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Pin2 = null;
					else
						entity.Pin2 = Convert.ToString(value);
				}
			}
				
			public String Function2
			{
				get
				{
					System.String data = entity.Function2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Function2 = null;
					else
						entity.Function2 = Convert.ToString(value);
				}
			}
				
			public String CableManu
			{
				get
				{
					System.String data = entity.CableManu;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableManu = null;
					else
						entity.CableManu = Convert.ToString(value);
				}
			}
				
			public String CablePN
			{
				get
				{
					System.String data = entity.CablePN;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CablePN = null;
					else
						entity.CablePN = Convert.ToString(value);
				}
			}
				
			public String Conductor
			{
				get
				{
					System.String data = entity.Conductor;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Conductor = null;
					else
						entity.Conductor = Convert.ToString(value);
				}
			}
				
			public String ColorCode
			{
				get
				{
					System.String data = entity.ColorCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ColorCode = null;
					else
						entity.ColorCode = Convert.ToString(value);
				}
			}
				
			public String PairNumber
			{
				get
				{
					System.String data = entity.PairNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.PairNumber = null;
					else
						entity.PairNumber = Convert.ToString(value);
				}
			}
				
			public String PairColorCode
			{
				get
				{
					System.String data = entity.PairColorCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.PairColorCode = null;
					else
						entity.PairColorCode = Convert.ToString(value);
				}
			}
				
			public String Gauge
			{
				get
				{
					System.String data = entity.Gauge;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Gauge = null;
					else
						entity.Gauge = Convert.ToString(value);
				}
			}
				
			public String Notes
			{
				get
				{
					System.String data = entity.Notes;
					// Same null-to-empty mapping. A Notes value of "" is never stored through this
					// view.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Notes = null;
					else
						entity.Notes = Convert.ToString(value);
				}
			}
				
			public String Conn1JumperedTo
			{
				get
				{
					System.String data = entity.Conn1JumperedTo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Conn1JumperedTo = null;
					else
						entity.Conn1JumperedTo = Convert.ToString(value);
				}
			}
				
			public String Conn2JumperedTo
			{
				get
				{
					System.String data = entity.Conn2JumperedTo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Conn2JumperedTo = null;
					else
						entity.Conn2JumperedTo = Convert.ToString(value);
				}
			}
				
			public String TerminationMethod1
			{
				get
				{
					System.String data = entity.TerminationMethod1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.TerminationMethod1 = null;
					else
						entity.TerminationMethod1 = Convert.ToString(value);
				}
			}
				
			public String TerminationMethod2
			{
				get
				{
					System.String data = entity.TerminationMethod2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.TerminationMethod2 = null;
					else
						entity.TerminationMethod2 = Convert.ToString(value);
				}
			}
				
			public String DetailSheet
			{
				get
				{
					System.String data = entity.DetailSheet;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DetailSheet = null;
					else
						entity.DetailSheet = Convert.ToString(value);
				}
			}
				
			public String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CreatedBy = null;
					else
						entity.CreatedBy = Convert.ToString(value);
				}
			}
				
			public String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CurrentProjectRevision = null;
					else
						entity.CurrentProjectRevision = Convert.ToString(value);
				}
			}
				
			public String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.User1 = null;
					else
						entity.User1 = Convert.ToString(value);
				}
			}
				
			public String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.User2 = null;
					else
						entity.User2 = Convert.ToString(value);
				}
			}
				
			public String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.User3 = null;
					else
						entity.User3 = Convert.ToString(value);
				}
			}
				
			public String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.User4 = null;
					else
						entity.User4 = Convert.ToString(value);
				}
			}
				
			public String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString on the boxed DateTime formats with the current culture, and
					// the setter below parses with the current culture. A text written under one
					// culture can be misread or rejected under another that orders day and month
					// differently.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime throws FormatException on text it cannot parse, and
					// CreatedOn keeps its old value.
					if(value == null || value.Length == 0) 
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
				
			public String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
				
			public String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Parsed with new Guid like PtoPID; a bad string throws FormatException before
					// any write.
					if(value == null || value.Length == 0) 
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
				
			public String CableConductorList
			{
				get
				{
					System.String data = entity.CableConductorList;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableConductorList = null;
					else
						entity.CableConductorList = Convert.ToString(value);
				}
			}
				
			public String WireTagGuid
			{
				get
				{
					System.Guid? data = entity.WireTagGuid;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Same Guid parsing. WireTagGuid is also settable by name through SetProperty.
					if(value == null || value.Length == 0) 
						entity.WireTagGuid = null;
					else
						entity.WireTagGuid = new System.Guid(value);
				}
			}
			
			public System.String TotalBundlesInLayer
			{
				get
				{
					System.Nullable<System.Int32> data = entity.TotalBundlesInLayer;
					// Int32 ToString gives plain digits, for example 12 reads as "12"; null reads
					// as "".
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Int32>)data).ToString();
				}
				
				set
				{
					// Null or "" stores null; otherwise Int32.Parse converts the text, so "12"
					// stores 12. "1.5", "abc" or " " throw FormatException, and "3000000000"
					// throws OverflowException because it exceeds 2147483647.
					entity.TotalBundlesInLayer = (value == null || value.Length == 0) ? (System.Nullable<System.Int32>)null : new System.Nullable<System.Int32>(System.Int32.Parse(value));
				}
			}
			

		}
		#endregion	
			
		#region Query Logic
		/// <summary>
		/// Call this on a query before loading it. Loaded tables are handed to OnQueryLoaded, and
		/// the query runs on this entity's connection, the same connection LoadByPrimaryKey reads
		/// the access type from.
		/// </summary>
		protected void InitQuery(esCableConductorsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// DebuggerNonUserCode makes the debugger step over this callback.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity fills this entity from the table and reports whether data was found.
			// The row count check comes after, so when it throws the entity already holds the
			// extra rows.
			bool dataFound = this.PopulateEntity(table);
			
			// A query matching two or more rows, such as a filter on a column other than PtoPID,
			// throws here instead of returning true.
			if(this.RowCount > 1)
			{
				throw new Exception("esCableConductors can only hold one record of data");
			}
			
			return dataFound;
		}
		#endregion
		
		
		
	
	}
}
