/*
 * Concrete collection of SignalDefault entities. It creates an entity for each loaded row or new
 * item, and it exposes typed enumeration, lookup and conversion to List. One lazily built
 * SignalDefaultQuery is shared by Query, GetDynamicQuery and Load. Loading through that query
 * fills the collection via the callback that the base InitQuery attaches, and the query stays
 * cached until QueryReset.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Encapsulates the 'SignalDefault' collection
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("SignalDefaultCollection")]
	public class SignalDefaultCollection : esSignalDefaultCollection , IEnumerable<SignalDefault>
	{
		public SignalDefaultCollection()
		{

		}

		public static implicit operator List<SignalDefault>(SignalDefaultCollection coll)
		{
			// Copies each entity reference into a new list; the entities themselves are shared,
			// not cloned, and a null collection makes the foreach throw NullReferenceException.
			List<SignalDefault> list = new List<SignalDefault>();
	        
			foreach (SignalDefault emp in coll)
				list.Add(emp);
	            	
			return list;
		}

	    protected override IMetadata Meta
	    {
	        get {return SignalDefaultMetadata.Meta();}
	    }
	    	
		#region IEnumerable<SignalDefault> Members
        IEnumerator<SignalDefault> IEnumerable<SignalDefault>.GetEnumerator()
        {
            foreach (object obj in (System.Collections.IEnumerable)this)
			{
				// The as cast yields null instead of throwing for any element that is not a
				// SignalDefault.
				yield return obj as SignalDefault;
			}
        }	
	    #endregion		
		
		#region Dynamic Query Get Factory ForceNew Option
		
		[Browsable(false)]
		public SignalDefaultQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SignalDefaultQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(SignalDefaultQuery query)
		{
			// Replaces any cached query and rewires it to this collection's callback and
			// connection before loading.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		

		#region Protected Methods

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SignalDefaultQuery();
				this.InitQuery(this.query);
			}
                                    	
			return this.query;
		}
				

		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new SignalDefault(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new SignalDefault();
		}
		#endregion
		
			
		#region Public Methods - May include InnerJoin, etc.

		/// <summary>
		/// Adds a new entity. No properties are initially set.
		/// </summary>
		/// <returns>An SignalDefault object.</returns>
		public SignalDefault AddNew()
		{
			// The as cast returns null rather than throwing if the base hands back an entity of
			// another type.
			SignalDefault entity = this.AddNewEntity() as SignalDefault;
			
			return entity;
		}
		#endregion
		
		#region Find By Primary Key
		///<summary>
		/// Gets a SignalDefault object by primary key. 
		/// </summary>
		public SignalDefault FindByPrimaryKey(System.Int32 key)
		{
			// Narrowed with as, so the result is null whenever the base result is null or not a
			// SignalDefault.
			return base.FindByPrimaryKey(key) as SignalDefault;
		}
		#endregion
		
		private SignalDefaultQuery query;
	}
}
