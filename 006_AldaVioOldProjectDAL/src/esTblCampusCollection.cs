/*
 * Holds the typed base for campus collections. It wires campus queries so that their results fill
 * the collection, and it wraps base members in versions typed to TblCampus.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{ 
	[Serializable]
	abstract public class esTblCampusCollection : esEntityCollection
	{
		public esTblCampusCollection()
		{
		}
		
		/// <summary>
		/// The name matches the XmlType given to TblCampusCollection.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "TblCampusCollection";
		}

		#region Query Logic
		protected void InitQuery(esTblCampusQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			
			// Reports success only when the load produced at least one row; an empty result still
			// populates the collection but returns false.
			if(this.RowCount > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}	

		/// <summary>
		/// Queries handed in by the framework are wired the same way as those built here.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblCampusQuery);
		}
		#endregion
			
		virtual public TblCampus DetachEntity(TblCampus entity)
		{
			return base.DetachEntity(entity) as TblCampus;
		}
		
		virtual public TblCampus AttachEntity(TblCampus entity)
		{
			return base.AttachEntity(entity) as TblCampus;
		}
		
		virtual public void Combine(TblCampusCollection collection)
		{
			base.Combine(collection);
		}
		
		new public TblCampus this[int index]
		{
			get
			{
				return base[index] as TblCampus;
			}
		}

		override public Type GetEntityType()
		{
			return typeof(TblCampus);
		}
	}
}
