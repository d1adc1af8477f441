/*
 * The concrete ColorCodes entity supplies metadata and a lazily built query. On deletion it
 * records a tombstone for the row's key. GetDynamicQuery and Query share one cached
 * ColorCodesQuery, which InitQuery binds to this entity's connection and load callback. QueryReset
 * drops the cache so the next access builds a fresh query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("ColorCodes ({ColorCodeGUID})")]
	public class ColorCodes : esColorCodes
	{
		private ColorCodesQuery query;
		public override void MarkAsDeleted()
		{
			ColorCodesCollection myColl = (ColorCodesCollection)this.Collection;
			// Only entities inside a collection get a tombstone; a standalone entity goes straight
			// to base deletion.
			if ((object)myColl != null)
			{
				var _coll = myColl.GetTombstonesCollection();
				ColorCodesTombstonesCollection _ss = new ColorCodesTombstonesCollection();
				_ss.es.Connection = _coll.es.Connection;
				_ss.Query.Where(_ss.Query.DeletedPK.Equal(ColorCodeGUID));
				// A tombstone is added only when the database holds none for this key, so a
				// repeated delete adds no duplicate.
				if(!_ss.Query.Load())
				{
					var item = _coll.AddNew();
					item.DeletedDate = DateTime.Now;
					item.DeletedPK = ColorCodeGUID;
					System.Console.WriteLine("Added Tombstone");
				};
			}
			base.MarkAsDeleted();
		}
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

		public ColorCodes()
		{
			
		}

		public ColorCodes(DataRow row) : base(row) { }
		
		protected override IMetadata Meta
		{
			get
			{
				return ColorCodesMetadata.Meta();
			}
		}
		
		protected override esColorCodesQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ColorCodesQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		[System.ComponentModel.Browsable(false)]
		public ColorCodesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ColorCodesQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		// Strongly typed helper methods
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(ColorCodesQuery query)
		{
			// This replaces any cached query, so later Query reads return this one.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		
	}
}
