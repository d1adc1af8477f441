/*
 * Packs a Preferences collection into a serializable list of PreferencesProxyStub items, and later
 * rebuilds a PreferencesCollection from that list. The main constructor temporarily widens the
 * collection's RowStateFilter so deleted rows are wrapped as well, then toggles those bits again.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Serializable class for a collection of Preferences objects.
	/// </summary>	
	[XmlType("PreferencesCollectionProxyStub")]
	[Serializable]
	public class PreferencesCollectionProxyStub : esEntityCollectionProxyStub
	{	
				
		[NonSerialized]
		private PreferencesCollection _coll;
		public List<PreferencesProxyStub> Collection = new List<PreferencesProxyStub>();
		protected PreferencesCollectionProxyStub()
		{
		}
		
		public PreferencesCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
		}
		
		public PreferencesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		/// <summary>
		/// Will return the Type of the original EntityCollection
		/// </summary>
		override public Type GetEntityType()
		{
			return typeof(Preferences);
		}

		public PreferencesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
            // Example, starting from CurrentRows (22): Deleted makes it 30; with dirtyRowsOnly,
            // removing Unchanged gives 28. After the loop, the two toggles below give 20 and then
            // 22.
            coll.RowStateFilter |= DataViewRowState.Deleted; // We always bring over Deleted Records
            if (dirtyRowsOnly)
            {
                coll.RowStateFilter ^= DataViewRowState.Unchanged;
            }

            foreach (Preferences e in coll)
			{
                // Each stub shares the entity and passes dirtyColumnsOnly down for per-column
                // inclusion.
                Collection.Add(new PreferencesProxyStub(e, dirtyColumnsOnly));
			}

            coll.RowStateFilter ^= DataViewRowState.Deleted;

            if (dirtyRowsOnly)
            {
                coll.RowStateFilter |= DataViewRowState.Unchanged;
            }

		}
		
		public PreferencesCollection GetCollection()
		{
			// The rebuilt collection is cached in the non-serialized _coll, so it is built once
			// per instance. Stubs added to Collection after that first call are not attached.
			if (_coll == null)
			{
				_coll = new PreferencesCollection();
				foreach (PreferencesProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			
			return _coll;
		}
	}
}
