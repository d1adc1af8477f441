/*
 * Computes and paints a connector from a block to a block in a column to its left. The connector
 * is either one horizontal segment or three axis-aligned ones, with a small head at the tip.
 * CalculateCoordinates reads block positions and row and column metrics from the block collection.
 * It also looks at the other arrows in the list, so that arrows sharing blocks or a target column
 * are spread into parallel lanes 6 pixels apart. DrawArrow paints the stored segments shifted by
 * the scroll offset, and it needs CalculateCoordinates to have filled parts first.
 */
using System.Collections;
using System.Diagnostics;
using System.Drawing;

namespace DataBuilder
{
    internal class DrawableArrow
    {
        private DrawableBlock startBlock;
        private DrawableBlock endBlock;
        /// <summary>
        /// Null until CalculateCoordinates runs; point2 of the last segment is the arrow tip.
        /// </summary>
        private Line[] parts;

        internal DrawableArrow(DrawableBlock startBlock, DrawableBlock endBlock)
        {
            this.startBlock = startBlock;
            this.endBlock = endBlock;
        }

        internal void DrawArrow(Graphics graphics, Point scrollPoint)
        {
            int index1 = 0;
            int length = this.parts.Length;
            while (index1 < length)
            {
                Line part = this.parts[index1];
                graphics.DrawLine(Pens.Gray, part.point1.X + scrollPoint.X, part.point1.Y + scrollPoint.Y, part.point2.X + scrollPoint.X, part.point2.Y + scrollPoint.Y);
                ++index1;
            }
            Debug.Assert(this.endBlock.Column < this.startBlock.Column, "Component doesn't support such arrows");
            Point point2 = this.parts[this.parts.Length - 1].point2;
            // The head runs from the tip to points 5 pixels right and 2 above and below it, so it
            // points left.
            int x = scrollPoint.X + point2.X + 5;
            graphics.DrawLine(Pens.Gray, point2.X + scrollPoint.X, point2.Y + scrollPoint.Y, x, scrollPoint.Y + point2.Y + 2);
            graphics.DrawLine(Pens.Gray, point2.X + scrollPoint.X, point2.Y + scrollPoint.Y, x, scrollPoint.Y + point2.Y - 2);
        }

        internal void CalculateCoordinates(DrawableBlockCollection blockCollection, DrawableArrowList arrowCollection)
        {
            // Both lists include this arrow itself: arrayList1 holds arrows into the same end
            // block, and arrayList2 holds arrows out of the same start block.
            ArrayList arrayList1 = new ArrayList();
            ArrayList arrayList2 = new ArrayList();
            int index1 = 0;
            for (int count = arrowCollection.Count; index1 < count; ++index1)
            {
                DrawableArrow drawableArrow = (DrawableArrow)arrowCollection[index1];
                if (drawableArrow.EndBlock == this.EndBlock)
                    arrayList1.Add((object)drawableArrow);
                if (drawableArrow.StartBlock == this.StartBlock)
                    arrayList2.Add((object)drawableArrow);
            }
            // Rank among arrows into the same end block; those starting in higher rows come first.
            int num1 = 0;
            int count1 = arrayList1.Count;
            for (int index2 = 0; index2 < count1; ++index2)
            {
                if (((DrawableArrow)arrayList1[index2]).StartBlock.Row < this.StartBlock.Row)
                    ++num1;
            }
            // A band of n arrows is n pixels wide plus 5 between neighbours, centred in the row,
            // with each rank 6 pixels lower. Example: row height 60 and three arrows give a band
            // of 3 + 10 = 13 and an offset of (60 - 13) / 2 = 23, so rank 2 lands at 23 + 12 = 35.
            int num2 = count1;
            if (count1 > 1)
                num2 += (count1 - 1) * 5;
            int rowYcoordinate1 = blockCollection.GetRowYCoordinate(this.endBlock.Row);
            int rowHeight1 = blockCollection.GetRowHeight(this.endBlock.Row);
            Debug.Assert(num2 < rowHeight1, "Full arrows width bigger than block height");
            // The arrow ends at the end block's right edge.
            int num3 = this.EndBlock.X + this.EndBlock.BlockSize.Width;
            int num4 = (rowHeight1 - num2) / 2;
            if (num1 > 0)
                num4 += num1 * 6;
            int num5 = blockCollection.GetRowYCoordinate(this.EndBlock.Row) + num4;
            // Within one row, a single line runs from the start column's left edge to the end
            // block.
            if (this.StartBlock.Row == this.EndBlock.Row)
            {
                Debug.Assert(this.endBlock.Column < this.startBlock.Column, "Renderer doesn't support such methods right now");
                this.parts = new Line[1];
                this.parts[0] = new Line(blockCollection.GetColumnXCoordinate(this.startBlock.Column), num5, num3, num5);
            }
            else
            {
                int index2 = 0;
                int count2 = arrayList2.Count;
                if (count2 > 1)
                {
                    int index3 = 0;
                    for (; index3 < count2; ++index3)
                    {
                        if (((DrawableArrow)arrayList2[index3]).EndBlock.Row > this.EndBlock.Row)
                            ++index2;
                    }
                }
                int num7 = count2;
                if (count2 > 1)
                    num7 += (count2 - 1) * 5;
                int rowHeight2 = blockCollection.GetRowHeight(this.StartBlock.Row);
                Debug.Assert(num7 < rowHeight2, "Full arrows width bigger than block height");
                int columnXcoordinate = blockCollection.GetColumnXCoordinate(this.startBlock.Column);
                int num8 = (rowHeight2 - num7) / 2;
                if (index2 > 0)
                    num8 += index2 * 6;
                int num9 = blockCollection.GetRowYCoordinate(this.StartBlock.Row) + num8;
                // Arrows into the same end column that start below this arrow's end row share the
                // vertical lanes; num11 ranks this arrow among them by start row.
                int num10 = 0;
                int num11 = 0;
                int index4 = 0;
                for (int count3 = arrowCollection.Count; index4 < count3; ++index4)
                {
                    DrawableArrow drawableArrow = (DrawableArrow)arrowCollection[index4];
                    if (drawableArrow.endBlock.Column == this.endBlock.Column && drawableArrow.startBlock.Row > this.endBlock.Row)
                    {
                        ++num10;
                        if (drawableArrow.startBlock.Row > this.startBlock.Row)
                            ++num11;
                    }
                }
                int num12 = num10;
                if (num10 > 1)
                    num12 += (num10 - 1) * 5;
                // 130 matches the column gap in GetColumnXCoordinate, so the lane band is centred
                // in the gap left of the start column.
                int num13 = (130 - num12) / 2;
                int num14 = blockCollection.GetColumnXCoordinate(this.startBlock.Column);
                int num15 = num14 - num13;
                if (num11 > 0)
                    num15 += num11 * 6;
                this.parts = new Line[3];
                this.parts[0] = new Line(columnXcoordinate, num9, num15, num9);
                this.parts[1] = new Line(num15, num9, num15, num5);
                this.parts[2] = new Line(num15, num5, num3, num5);
            }
        }

        public DrawableBlock StartBlock
        {
            get
            {
                return this.startBlock;
            }
        }

        public DrawableBlock EndBlock
        {
            get
            {
                return this.endBlock;
            }
        }
    }
}
