/*
 * Carries a SystemsCollection across serialization as a list of SystemsProxyStub items, one per
 * entity. The constructor temporarily changes the collection's row filter so that deleted rows are
 * included and, if asked, unchanged rows are left out. GetCollection rebuilds a SystemsCollection
 * from the list on the receiving side.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "SystemsCollectionProxyStub")]
	public class SystemsCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Constructors
		
		[NonSerialized]
		private SystemsCollection _coll;
		
		protected SystemsCollectionProxyStub() : base()
		{    
		}
		
		public SystemsCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public SystemsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override Type GetEntityType()
		{
			return typeof(Systems);
		}
		
		public SystemsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) : base()
		{
			// For example, a filter of CurrentRows with dirtyRowsOnly becomes
			// Added|ModifiedCurrent|Deleted during the loop. The two toggles after the loop then
			// bring it back to CurrentRows.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (Systems entity in coll)
			{
				this.Collection.Add(new SystemsProxyStub(entity, dirtyColumnsOnly));
			}			
			
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
			
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}			
		}
		
		#endregion
		
		#region Properties
		/// <summary>
		/// The list of wrapped entities that gets serialized. The _coll field above is
		/// NonSerialized and is rebuilt from this list.
		/// </summary>
		public List<SystemsProxyStub> Collection = new List<SystemsProxyStub>();
		#endregion
		
		#region Private Methods
		
		public SystemsCollection GetCollection()
		{
			// Builds the collection once by attaching every stub's entity. Stubs added to
			// Collection after the first call are not reflected in it.
			if(_coll == null)
			{
				_coll = new SystemsCollection();
				
				foreach (SystemsProxyStub item in this.Collection)
				{
					_coll.AttachEntity(item.Entity);
				}
			}
			
			return _coll;
		}
		
		#endregion
	}
}
