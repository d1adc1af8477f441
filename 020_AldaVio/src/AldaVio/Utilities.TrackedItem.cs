namespace AldaVio
{
    public partial class Utilities
    {
        /// <summary>
        /// An item the utilities keep a list of (cleared through ClearTrackedItems).
        /// </summary>
        public class TrackedItem
        {
        }
    }
}
