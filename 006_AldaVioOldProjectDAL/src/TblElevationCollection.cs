/*
 * Holds a set of TblElevation entities from the table described by TblElevationMetadata, built on
 * the esTblElevationCollection base. One TblElevationQuery is created lazily and reused by both
 * GetDynamicQuery and the Query property, so filters set on Query apply to the next load.
 * QueryReset drops that query, and Load swaps in a query the caller built before running it. The
 * base turns each DataRow into a TblElevation through the CreateEntity overrides, and the typed
 * AddNew, FindByPrimaryKey and enumerator cast results back to TblElevation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[Serializable]
	[XmlType("TblElevationCollection")]
    public class TblElevationCollection : esTblElevationCollection, IEnumerable<TblElevation>
    {
		public TblElevationCollection()
		{

		}

        #region Static Conversion Methods

		/// <summary>
		/// Copies the entity references into a new list, so the list and the collection share the
		/// same entity objects. A null collection throws as soon as the foreach starts.
		/// </summary>
		public static implicit operator List<TblElevation>( TblElevationCollection coll )
        {
            List<TblElevation> list = new List<TblElevation>();
            
            foreach( TblElevation emp in coll )
            {
                list.Add( emp );
            }
            
            return list;
        }
		#endregion

		protected override IMetadata Meta
		{
			get { return TblElevationMetadata.Meta(); }
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblElevationQuery();
				// Both lazy paths pass a new query through InitQuery before returning it, so any
				// query the collection hands out has been initialised once.
				this.InitQuery(this.query as esTblElevationQuery);
			}
			return this.query;
		}
		
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblElevation(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new TblElevation();
		}
		
		[BrowsableAttribute( false )]
		public TblElevationQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblElevationQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
        public void QueryReset()
        {
			this.query = null;
        }

		public bool Load(TblElevationQuery query)
		{
			// The caller's query replaces any cached one, so Query below returns this same
			// instance and the earlier query is no longer used.
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}

		new public TblElevation AddNew()
		{
			return base.AddNewEntity() as TblElevation;
		}

		public TblElevation FindByPrimaryKey(int elID)
		{
			// The as cast turns any result that is not a TblElevation into null.
			return base.FindByPrimaryKey(elID) as TblElevation;
		}

		#region IEnumerable<TblElevation> Members

        IEnumerator<TblElevation> IEnumerable<TblElevation>.GetEnumerator()
        {
            IEnumerable enumerable = this;
            IEnumerator enumerator = enumerable.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Items that are not TblElevation come out as null because of the as cast.
                yield return enumerator.Current as TblElevation;
            }
        }

		#endregion

        private TblElevationQuery query;
	}
}
