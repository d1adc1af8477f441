/*
 * Holds the counts and elapsed time for one collection's synchronization, with Here and There
 * separating changes on each side, and formats them as one labelled line per value.
 */
using System;
using System.Text;

namespace AldaVio.GlobalDataAccess
{
    public class SyncStats
    {
        public int RecordsAddedHere { get; set; }
        public int RecordsAddedThere { get; set; }
        public int RecordsDeletedHere { get; set; }
        public int RecordsDeletedThere { get; set; }
        public int RecordsUpdatedHere { get; set; }
        public int RecordsUpdatedThere { get; set; }
        public int RecordsConflictingHere { get; set; }
        public int RecordsConflictingThere { get; set; }
        public TimeSpan ElapsedTime { get; set; }
        public string CollectionName { get; set; }
        public SyncDirection SyncDirection { get; set; }
        public Int32 FinalRecordCount { get; set; }

        /// <summary>
        /// CollectionName must be set before this is called, because ToString is called on it
        /// directly. Each value becomes its own line; for example, RecordsAddedHere = 3 gives
        /// "Records Added Here = 3". The result ends with a line break after ElapsedTime.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("CollectionName = " + CollectionName.ToString());
            sb.AppendLine("Sync Direction = " + SyncDirection.ToString());
            sb.AppendLine("Records Added Here = " + RecordsAddedHere.ToString());
            sb.AppendLine("Records Added There = " + RecordsAddedThere.ToString());
            sb.AppendLine("Records Deleted Here = " + RecordsDeletedHere.ToString());
            sb.AppendLine("Records Delete There = " + RecordsDeletedThere.ToString());
            sb.AppendLine("Records Updated Here = " + RecordsUpdatedHere.ToString());
            sb.AppendLine("Records Updated There = " + RecordsUpdatedThere.ToString());
            sb.AppendLine("Records Conflicting Here = " + RecordsConflictingHere.ToString());
            sb.AppendLine("Records Conflicting There = " + RecordsConflictingThere.ToString());
            sb.AppendLine("Final Record Count = " + FinalRecordCount.ToString());
            sb.AppendLine("ElapsedTime = " + ElapsedTime.ToString());

            return sb.ToString();
        }
    }
}
