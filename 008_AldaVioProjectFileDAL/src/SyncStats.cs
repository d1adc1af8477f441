/*
 * Holds the result counts of one Sync call. "Here" fields describe the collection Sync was called
 * on and "There" fields the incoming collection, alongside the collection name, the direction, the
 * final record count and the elapsed time. ToString formats them one per line.
 */
using System;
using System.Text;

namespace AldaVio.ProjectFile.DAL
{
	public class SyncStats
	{
		private int recordsAddedHere;

		public int RecordsAddedHere
		{
			get { return recordsAddedHere; }
			set { recordsAddedHere = value; }
		}

		private int recordsAddedThere;

		public int RecordsAddedThere
		{
			get { return recordsAddedThere; }
			set { recordsAddedThere = value; }
		}

		private int recordsDeletedHere;

		public int RecordsDeletedHere
		{
			get { return recordsDeletedHere; }
			set { recordsDeletedHere = value; }
		}

		private int recordsDeletedThere;

		public int RecordsDeletedThere
		{
			get { return recordsDeletedThere; }
			set { recordsDeletedThere = value; }
		}

		private int recordsUpdatedHere;

		public int RecordsUpdatedHere
		{
			get { return recordsUpdatedHere; }
			set { recordsUpdatedHere = value; }
		}

		private int recordsUpdatedThere;

		public int RecordsUpdatedThere
		{
			get { return recordsUpdatedThere; }
			set { recordsUpdatedThere = value; }
		}

		/// <summary>
		/// Conflicting records are also counted among the deleted records of the same side, because
		/// Sync puts them in both lists.
		/// </summary>
		private int recordsConflictingHere;

		public int RecordsConflictingHere
		{
			get { return recordsConflictingHere; }
			set { recordsConflictingHere = value; }
		}

		private int recordsConflictingThere;

		public int RecordsConflictingThere
		{
			get { return recordsConflictingThere; }
			set { recordsConflictingThere = value; }
		}

		/// <summary>
		/// Covers the whole Sync call, including the scan, the conflict copies and the saves.
		/// </summary>
		private TimeSpan elapsedTime;

		public TimeSpan ElapsedTime
		{
			get { return elapsedTime; }
			set { elapsedTime = value; }
		}

		private string collectionName;

		public string CollectionName
		{
			get { return collectionName; }
			set { collectionName = value; }
		}

		private SyncDirection syncDirection;

		public SyncDirection SyncDirection
		{
			get { return syncDirection; }
			set { syncDirection = value; }
		}

		/// <summary>
		/// Record count after the saves, taken from the incoming collection when the calling
		/// collection is empty.
		/// </summary>
		private int finalRecordCount;

		public int FinalRecordCount
		{
			get { return finalRecordCount; }
			set { finalRecordCount = value; }
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			// CollectionName.ToString() throws NullReferenceException if the name was never set.
			sb.AppendLine("CollectionName = " + this.CollectionName.ToString());
			sb.AppendLine("Sync Direction = " + this.SyncDirection.ToString());
			sb.AppendLine("Records Added Here = " + this.RecordsAddedHere.ToString());
			sb.AppendLine("Records Added There = " + this.RecordsAddedThere.ToString());
			sb.AppendLine("Records Deleted Here = " + this.RecordsDeletedHere.ToString());
			sb.AppendLine("Records Delete There = " + this.RecordsDeletedThere.ToString());
			sb.AppendLine("Records Updated Here = " + this.RecordsUpdatedHere.ToString());
			sb.AppendLine("Records Updated There = " + this.RecordsUpdatedThere.ToString());
			sb.AppendLine("Records Conflicting Here = " + this.RecordsConflictingHere.ToString());
			sb.AppendLine("Records Conflicting There = " + this.RecordsConflictingThere.ToString());
			sb.AppendLine("Final Record Count = " + this.FinalRecordCount.ToString());
			sb.AppendLine("ElapsedTime = " + this.ElapsedTime.ToString());

			return sb.ToString();
		}

		public SyncStats()
		{

		}
	}

}
