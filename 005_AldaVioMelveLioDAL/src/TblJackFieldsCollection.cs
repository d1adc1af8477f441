/*
 * Wraps an EntitySpaces collection so that it yields typed TblJackFields entities, building one
 * per loaded DataRow or per AddNew call. A single query field is created lazily and then shared by
 * GetDynamicQuery and the Query property, so criteria set through Query are the ones the base
 * class loads with. Load swaps in a query the caller supplies, and QueryReset drops the field so
 * that the next access builds a new one.
 */
namespace AldaVio.MelveLio.DAL
{
	using System;
	using System.Data;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Diagnostics;

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("TblJackFieldsCollection")]
	public class TblJackFieldsCollection : esTblJackFieldsCollection, IEnumerable<TblJackFields>
	{
		public TblJackFieldsCollection()
		{

		}

		/// <summary>
		/// Adds each entity to a new list, so adding to or removing from the returned list leaves
		/// the collection's membership unchanged.
		/// </summary>
		static public implicit operator List<TblJackFields>(TblJackFieldsCollection coll)
		{
			List<TblJackFields> list = new List<TblJackFields>();
			
			foreach (TblJackFields emp in coll)
			{
				list.Add(emp);
			}

			return list;		
		}		
		
		protected override IMetadata Meta
		{
			get { return TblJackFieldsMetadata.Meta(); }
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblJackFieldsQuery();
				// InitQuery runs only when the query is first built, so later accesses reuse the
				// same initialized object and any criteria already set on it.
				this.InitQuery(query);
			}

			return this.query;
		}
		
		override protected esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblJackFields(row);
		}
		
		override protected esEntity CreateEntity()
		{
			return new TblJackFields();
		}


		#region Query Logic
		[BrowsableAttribute( false )]
		public TblJackFieldsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblJackFieldsQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(TblJackFieldsQuery query)
		{
			this.query = query;
			// The caller's query goes through InitQuery before loading, and the Query getter then
			// returns that same object because the field is already set.
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		public TblJackFields AddNew()
		{
			TblJackFields entity = (TblJackFields)this.AddNewEntity();
			
			return entity;
		}


		/// <summary>
		/// The key is an int, matching the Int32 JackFieldID column.
		/// </summary>
		public TblJackFields FindByPrimaryKey(int jackFieldID)
		{
			return (TblJackFields)base.FindByPrimaryKey(jackFieldID);
		}
		
		IEnumerator<TblJackFields> IEnumerable<TblJackFields>.GetEnumerator()
		{
			foreach(object entity in (System.Collections.IEnumerable)this)
			{
				// Any item that is not a TblJackFields comes out as null because of the as cast.
				yield return entity as TblJackFields;
			}
		}
		
		private TblJackFieldsQuery query;
	}
}
