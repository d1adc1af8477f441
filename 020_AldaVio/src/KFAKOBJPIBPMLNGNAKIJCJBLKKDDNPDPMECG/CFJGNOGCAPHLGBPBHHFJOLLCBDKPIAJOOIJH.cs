namespace KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG {
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdFigures;

    /// <summary>
    /// Geometry of placed symbols.
    /// </summary>
    internal static class CFJGNOGCAPHLGBPBHHFJOLLCBDKPIAJOOIJH {

        /// <summary>
        /// The center of the symbol's bounding box; null when the symbol has no extent.
        /// </summary>
        internal static gPoint AKNIHLGBGKANFPHAHEHOHAGPFKIEGBKDJGMA(vdInsert insert) {
            Box box = insert.BoundingBox;
            if (box == null || box.IsEmpty)
                return null;
            return box.MidPoint;
        }
    }
}
