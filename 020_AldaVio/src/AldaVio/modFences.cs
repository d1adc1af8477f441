/*
 * Computes an axis-aligned rectangle, stored as min x, min y, max x and max y, that starts from
 * two corner points and grows to cover the bounding box of each figure that a document selection
 * picks over those points. Polylines are skipped unless requested. The named selection in the
 * document is cleared and refilled on every call, so its contents change as a side effect.
 */
namespace AldaVio
{
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Render;

    public class modFences
    {
        private const string ModuleName = "modFences";

        public static double[] BuildFences(gPoint WLL, gPoint WUR, vdDocument VD, bool IncludePLINES)
        {
            gPoints points = new gPoints();
            points.Add(WLL);
            points.Add(WUR);

            // Corners are ordered so either argument may be the lower one; for example WLL (5,1)
            // and WUR (2,4) give {2,1,5,4}.
            double[] fences = new double[4];
            if (WLL.x > WUR.x)
            {
                fences[0] = WUR.x;
                fences[2] = WLL.x;
            }
            else
            {
                fences[0] = WLL.x;
                fences[2] = WUR.x;
            }

            if (WLL.y > WUR.y)
            {
                fences[1] = WUR.y;
                fences[3] = WLL.y;
            }
            else
            {
                fences[1] = WLL.y;
                fences[3] = WUR.y;
            }

            vdSelection selection = VD.Selections.FindName(StringProtection.StringTable.Get(554790));
            // Clearing first keeps figures from an earlier call from widening this result.
            selection.RemoveAll();
            selection.Select((RenderSelect.SelectingMode)2, points);

            foreach (vdFigure figure in selection)
            {
                if (figure is vdPolyline && !IncludePLINES)
                {
                    continue;
                }

                // Boxes only widen the rectangle; an empty selection returns just the ordered
                // corners.
                Box box = figure.BoundingBox;
                if (box.Min.x < fences[0])
                {
                    fences[0] = box.Min.x;
                }
                if (box.Min.y < fences[1])
                {
                    fences[1] = box.Min.y;
                }
                if (box.Max.x > fences[2])
                {
                    fences[2] = box.Max.x;
                }
                if (box.Max.y > fences[3])
                {
                    fences[3] = box.Max.y;
                }
            }

            return fences;
        }

        public modFences()
        {
        }
    }
}
