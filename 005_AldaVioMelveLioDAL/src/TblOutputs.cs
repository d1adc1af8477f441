/*
 * Supplies the concrete entity for one outputs row and the abstract query whose column properties
 * build filter expressions. TblOutputs keeps one query object, created lazily and wired by
 * InitQuery so that loading it fills this entity; GetDynamicQuery, Query and Load all share that
 * field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[DebuggerDisplay("TblOutputs ({OutputID})")]
	public class TblOutputs : esTblOutputs
	{
		private TblOutputsQuery query;

		/// <summary>
		/// Returns an empty list, and the three key hooks below are empty. The entity therefore
		/// exposes no child properties and copies no keys around a save.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		protected override void ApplyPreSaveKeys()
		{
		}

		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}

		public TblOutputs()
		{
		}

		public TblOutputs(DataRow row) : base(row)
		{
		}

		#region IMetadata
		
		protected override IMetadata Meta
		{
			get { return TblOutputsMetadata.Meta(); }
		}
		#endregion

		/// <summary>
		/// Supplies the query that LoadByPrimaryKeyDynamic in esTblOutputs filters on. It is the
		/// same lazily built object that Query returns, so anything set through Query stays on it.
		/// </summary>
		protected override esTblOutputsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblOutputsQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}
		
		#region Query Logic

		[BrowsableAttribute( false )]
		public TblOutputsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblOutputsQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Drops the held query, so the next Query or GetDynamicQuery call builds and wires a fresh
		/// one without anything set on the old one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Adopts the caller's query, wires its load callback and connection to this entity, then
		/// loads through it. A null query makes InitQuery throw NullReferenceException before
		/// anything loads.
		/// </summary>
		public bool Load(TblOutputsQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}
		
		#endregion
	}
	
	[Serializable]
	abstract public class esTblOutputsQuery : esDynamicQuery
	{
		#region esIMetaData Members

		override protected IMetadata Meta
		{
			get { return TblOutputsMetadata.Meta(); }
		}
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Each access builds a new esQueryItem bound to this query, a column name and its type,
		/// for use in filters such as query.OutputID == outputID.
		/// </summary>
		public esQueryItem EquipmentID
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.EquipmentID, esSystemType.Int32); }
		} 
				
		public esQueryItem Name
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.Name, esSystemType.String); }
		} 
				
		public esQueryItem Type
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.Type, esSystemType.String); }
		} 
				
		public esQueryItem Conn
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.Conn, esSystemType.String); }
		} 
				
		public esQueryItem OutputID
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.OutputID, esSystemType.Int32); }
		} 
				
		public esQueryItem DisplayOrder
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.DisplayOrder, esSystemType.Int16); }
		} 
				
		public esQueryItem PinType
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.PinType, esSystemType.String); }
		} 
				
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.SColLineage, esSystemType.ByteArray); }
		} 
				
		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.SGeneration, esSystemType.Int32); }
		} 
				
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.SGUID, esSystemType.Guid); }
		} 
				
		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, TblOutputsMetadata.ColumnNames.SLineage, esSystemType.ByteArray); }
		} 
		
		#endregion
		
	}
}
