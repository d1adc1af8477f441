namespace AldaVio
{
    /// <summary>
    /// One wire segment of a cable polyline (frmDraw cable numbering): its pair number and the
    /// vertex indexes where it starts and ends.
    /// </summary>
    internal class CableSegment
    {
        public CableSegment(int pair, int startIndex, int endIndex)
        {
            PairNumber = pair;
            StartIndex = startIndex;
            EndIndex = endIndex;
        }

        public int PairNumber { get; private set; }
        public int StartIndex { get; private set; }
        public int EndIndex { get; private set; }
    }
}
