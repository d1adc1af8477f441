/*
 * Base collection for ColorCodesTombstones entities. A query attached through HookupQuery or
 * InitQuery sends its result table to OnQueryLoaded, which fills the collection and reports
 * whether any rows came back. The typed indexer, AttachEntity, DetachEntity and Combine wrap the
 * base members and cast results to ColorCodesTombstones.
 */
using System;
using System.Data;
using System.Data.Common;

using System.Xml.Serialization;
using EntitySpaces.Interfaces;

using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;


namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	abstract public class esColorCodesTombstonesCollection : esEntityCollection
	{
		public esColorCodesTombstonesCollection()
		{
		}

		#region Protected methods
		
		protected override string GetCollectionName()
		{
			return "ColorCodesTombstonesCollection";
		}

		protected void InitQuery(esColorCodesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// Returns true for one or more rows and false for an empty result, so a load that matches
		/// nothing reads as not found.
		/// </summary>
		protected bool OnQueryLoaded(System.Data.DataTable table)
		{
			this.PopulateCollection(table);

			if (this.RowCount > 0)
			{
				return true;
			}

			return false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esColorCodesTombstonesQuery);
		}
		
		#endregion
        		
		virtual public ColorCodesTombstones DetachEntity(ColorCodesTombstones entity)
		{
			return base.DetachEntity(entity) as ColorCodesTombstones;
		}
		
		virtual public ColorCodesTombstones AttachEntity(ColorCodesTombstones entity)
		{
			return base.AttachEntity(entity) as ColorCodesTombstones;
		}
		
		virtual public void Combine(ColorCodesTombstonesCollection collection)
		{
			base.Combine(collection);
		}

		/// <summary>
		/// The new indexer hides the base one only where the static type is this class. Through a
		/// base-class reference, the untyped indexer is used instead.
		/// </summary>
		new public ColorCodesTombstones this[int index]
		{
			get { return base[index] as ColorCodesTombstones; }
		}
		
		public override Type GetEntityType()
		{
			return typeof(ColorCodesTombstones);
		}
	}
}
