/*
 * Holds a diagram's blocks in insertion order and assigns each a row as it is added. It lays out a
 * grid where each row is as tall as its tallest block and each column as wide as its widest. The
 * grid has a 10 pixel margin, 25 pixels between rows and 130 between columns. Callers run
 * CalculateBlocksSize before CalculateBlocksPosition, since every metric reads BlockSize;
 * RequiredSize then gives the extent of the laid-out blocks.
 */
using System.Collections;
using System.Drawing;

namespace DataBuilder
{
    internal class DrawableBlockCollection : ArrayList
    {
        /// <summary>
        /// Highest column added so far, -1 when empty; ColumnCount returns this index, not a count.
        /// </summary>
        private int maxColumn;
        /// <summary>
        /// Row of the last added block; rows only increase, so blocks stay in row order, which
        /// GetRowHeight and CalculateBlocksPosition rely on.
        /// </summary>
        private int currentRow;
        private Size requeredSize;

        internal DrawableBlockCollection()
        {
            ResetList();
        }

        public override void Clear()
        {
            base.Clear();
            ResetList();
        }

        private void ResetList()
        {
            maxColumn = -1;
            currentRow = 0;
            this.requeredSize = new Size(0, 0);
        }

        /// <summary>
        /// A column not beyond the highest so far starts a new row, and maxColumn is not reset. So
        /// columns 0, 1, 2, 1, 2 land in rows 0, 0, 0, 1, 2.
        /// </summary>
        internal DrawableBlock AddNewBlock(int column, Image image, string text)
        {
            if (maxColumn >= column)
                ++currentRow;
            else
                this.maxColumn = column;
            DrawableBlock instance = new DrawableBlock(column, currentRow, image, text);
            this.Add((object)instance);
            return instance;
        }

        internal void CalculateBlocksPosition()
        {
            int row1 = -1;
            int rowHeight = -1;
            int num1 = 0;
            int count1 = this.Count;
            for (int index = 0; index < count1; ++index)
            {
                DrawableBlock drawableBlock = this[index] as DrawableBlock;
                // Row metrics are recomputed only when the row changes, which works because blocks
                // are in row order.
                if (drawableBlock.Row != row1)
                {
                    num1 = this.GetRowYCoordinate(drawableBlock.Row);
                    row1 = drawableBlock.Row;
                    rowHeight = this.GetRowHeight(row1);
                }
                // Each block is centred vertically in its row; RequiredSize keeps the largest
                // bottom and right edges and only grows until Clear.
                drawableBlock.Y = (rowHeight - drawableBlock.BlockSize.Height) / 2 + num1;
                int num2 = drawableBlock.Y + drawableBlock.BlockSize.Height;
                if (num2 > this.requeredSize.Height)
                    this.requeredSize.Height = num2;
            }
            int column1 = -1;
            int columnWidth = -1;
            int num3 = 0;
            int count2 = this.Count;
            for (int index = 0; index < count2; ++index)
            {
                DrawableBlock drawableBlock = this[index] as DrawableBlock;
                // Blocks are not grouped by column, so the column metrics may be recomputed for
                // every block.
                if (drawableBlock.Column != column1)
                {
                    num3 = this.GetColumnXCoordinate(drawableBlock.Column);
                    column1 = drawableBlock.Column;
                    columnWidth = this.GetColumnWidth(drawableBlock.Column);
                }
                drawableBlock.X = (columnWidth - drawableBlock.BlockSize.Width) / 2 + num3;
                int num2 = drawableBlock.X + drawableBlock.BlockSize.Width;
                if (num2 > this.requeredSize.Width)
                    this.requeredSize.Width = num2;
            }
        }

        internal void CalculateBlocksSize(Graphics graphics, Font font)
        {
            int count = this.Count;
            for (int index = 0; index < count; ++index)
            {
                DrawableBlock drawableBlock = (DrawableBlock)this[index];
                drawableBlock.SetBlockSize(graphics, font);
            }
        }

        public Size RequiredSize
        {
            get
            {
                return this.requeredSize;
            }
        }

        internal int GetRowHeight(int row)
        {
            int num = 0;
            int index = 0;
            for (int count = this.Count; index < count; ++index)
            {
                DrawableBlock drawableBlock = this[index] as DrawableBlock;
                // Stops at the first later row, relying on row order; a row with no blocks has
                // height 0.
                if (drawableBlock.Row > row)
                    break;
                if (drawableBlock.Row >= row && drawableBlock.BlockSize.Height > num)
                    num = drawableBlock.BlockSize.Height;
            }
            return num;
        }

        internal int GetRowYCoordinate(int row)
        {
            // Example: rows 0 and 1 with heights 40 and 60 put row 2 at 10 + 65 + 85 = 160.
            int num = 10;
            for (int index = 0; index < row; ++index)
                num += this.GetRowHeight(index) + 25;
            return num;
        }

        internal int GetColumnXCoordinate(int col)
        {
            int num = 10;
            for (int index = 0; index < col; ++index)
                num += this.GetColumnWidth(index) + 130;
            return num;
        }

        internal int GetColumnWidth(int column)
        {
            int num = 0;
            int index = 0;
            for (int count = this.Count; index < count; ++index)
            {
                DrawableBlock drawableBlock = this[index] as DrawableBlock;
                if (drawableBlock.Column == column && drawableBlock.BlockSize.Width > num)
                    num = drawableBlock.BlockSize.Width;
            }
            return num;
        }

        internal int ColumnCount
        {
            get
            {
                return this.maxColumn;
            }
        }

        internal int RowCount
        {
            get
            {
                return this.currentRow;
            }
        }
    }
}
