/*
 * Query and collection types for the table. esTblSystemsQuery exposes each column as a query item
 * used to build conditions such as query.SysID == 5. TblSystemsCollection loads many rows through
 * a lazily created TblSystemsQuery and wraps each row in a TblSystems entity. The collection can
 * be enumerated as TblSystems or copied into a List<TblSystems>. Its Query, Load and
 * GetDynamicQuery share one query field, so filters set through Query apply to whatever load uses
 * that field.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblSystemsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get
			{
				return TblSystemsMetadata.Meta();
			}
		}	
			
		#region Parameters
			
		/// <summary>
		/// Each getter builds a new item from the column name and type on every access, so the
		/// items keep no state between calls.
		/// </summary>
		public esQueryItem Sysname
		{
			get { return new esQueryItem(this, "Sysname", esSystemType.String); }
		}
			
		public esQueryItem SysNum
		{
			get { return new esQueryItem(this, "SysNum", esSystemType.String); }
		}
			
		public esQueryItem EquipID
		{
			get { return new esQueryItem(this, "EquipID", esSystemType.Int32); }
		}
			
		public esQueryItem Location
		{
			get { return new esQueryItem(this, "Location", esSystemType.String); }
		}
			
		public esQueryItem Elevation
		{
			get { return new esQueryItem(this, "Elevation", esSystemType.String); }
		}
			
		public esQueryItem SysID
		{
			get { return new esQueryItem(this, "SysID", esSystemType.Int32); }
		}
			
		public esQueryItem Alias
		{
			get { return new esQueryItem(this, "Alias", esSystemType.String); }
		}
			
		/// <summary>
		/// Refers to the column ag, written in lower case as in the table.
		/// </summary>
		public esQueryItem Ag
		{
			get { return new esQueryItem(this, "ag", esSystemType.String); }
		}
			
		public esQueryItem Manufacturer
		{
			get { return new esQueryItem(this, "Manufacturer", esSystemType.String); }
		}
			
		public esQueryItem EquipmentName
		{
			get { return new esQueryItem(this, "EquipmentName", esSystemType.String); }
		}
			
		public esQueryItem IsSequencial
		{
			get { return new esQueryItem(this, "IsSequencial", esSystemType.String); }
		}
			
		public esQueryItem Conflict
		{
			get { return new esQueryItem(this, "Conflict", esSystemType.String); }
		}
			
		public esQueryItem DateAdded
		{
			get { return new esQueryItem(this, "DateAdded", esSystemType.DateTime); }
		}
			
		public esQueryItem DateModified
		{
			get { return new esQueryItem(this, "DateModified", esSystemType.DateTime); }
		}
			
		public esQueryItem CurrentProjectRevision
		{
			get { return new esQueryItem(this, "CurrentProjectRevision", esSystemType.String); }
		}
			
		public esQueryItem User1
		{
			get { return new esQueryItem(this, "User1", esSystemType.String); }
		}
			
		public esQueryItem User2
		{
			get { return new esQueryItem(this, "User2", esSystemType.String); }
		}
			
		public esQueryItem User3
		{
			get { return new esQueryItem(this, "User3", esSystemType.String); }
		}
			
		public esQueryItem User4
		{
			get { return new esQueryItem(this, "User4", esSystemType.String); }
		}
			
		/// <summary>
		/// Columns with an s_ prefix are exposed without it; for example, s_ColLineage appears as
		/// SColLineage.
		/// </summary>
		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		}
			
		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		}
			
		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		}

		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		}			
		#endregion
		
	}



	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblSystemsCollection")]
	public class TblSystemsCollection : esTblSystemsCollection, IEnumerable<TblSystems>
	{
		#region Operator Overloads
		/// <summary>
		/// Copies the entity references into a new list. Adding or removing items in the list
		/// leaves the collection unchanged.
		/// </summary>
		public static implicit operator List<TblSystems>(TblSystemsCollection coll)
		{
			List<TblSystems> list = new List<TblSystems>();
			
			foreach (TblSystems emp in (IEnumerable<TblSystems>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		#endregion
		
		protected override IMetadata Meta
		{
			get { return TblSystemsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Uses the same lazy creation as the Query property, so the query built through Query and
		/// the one the base class uses are the same instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblSystemsQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Wraps each loaded row in a TblSystems entity so that enumeration yields the concrete
		/// type.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblSystems(row);
		}	
		
		protected override esEntity CreateEntity()
		{
			return new TblSystems();
		}
		
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public TblSystemsQuery Query
		{
			get
			{	
				if (this.query == null)
				{
					this.query = new TblSystemsQuery();
					InitQuery(this.query);
				}				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces any earlier query, wires it to this collection, then loads. The Query getter
		/// returns the stored instance because the field is now set.
		/// </summary>
		public bool Load(TblSystemsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		/// <summary>
		/// Returns the base class's new entity as a TblSystems; the as cast gives null if it is
		/// some other type.
		/// </summary>
		public TblSystems AddNew()
		{
			TblSystems entity = base.AddNewEntity() as TblSystems;
			return entity;
		}
		
		/// <summary>
		/// The as cast gives null when the base lookup returns null or an object that is not a
		/// TblSystems.
		/// </summary>
		public TblSystems FindByPrimaryKey(System.Int32 sysID)
		{
			return base.FindByPrimaryKey(sysID) as TblSystems;
		}
		
		#region IEnumerable<TblSystems> Members
		
		/// <summary>
		/// Walks the non-generic enumerator and casts with as, so an element of another type is
		/// yielded as null instead of throwing.
		/// </summary>
		IEnumerator<TblSystems> IEnumerable<TblSystems>.GetEnumerator()
		{
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as TblSystems;
			}
		}
		#endregion		
		
		#region Private Properties
		private TblSystemsQuery query;
		#endregion
	}
}
