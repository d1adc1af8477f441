using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio
{
    /// <summary>
    /// Drawing helpers of the print and copy commands.
    /// </summary>
    public static class GlobalFunctions
    {
        /// <summary>
        /// True when the layout is its document's model space.
        /// </summary>
        public static bool IsModelSpace(vdLayout layout)
        {
            return layout == layout.Document.Model;
        }

        /// <summary>
        /// The document's current selection; create makes it when there is none.
        /// </summary>
        public static vdSelection ssLast(bool create, vdDocument doc)
        {
            return doc.GetSelection(create);
        }
    }
}
