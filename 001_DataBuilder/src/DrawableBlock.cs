/*
 * Represents one diagram node: an image with centred multi-line text beneath it. The text is
 * padded once at construction, and SetBlockSize then measures it to fix the block's size. The
 * collection sets X and Y, and DrawBlock paints at that position plus the scroll offset.
 */
using System;
using System.Drawing;
using System.Text;

namespace DataBuilder
{
    internal class DrawableBlock
    {
        private const int TextSpace = 5;
        private int column;
        private int row;
        private Image image;
        private string showedText;
        private Size textSize;
        /// <summary>
        /// Zero until SetBlockSize runs.
        /// </summary>
        private Size blockSize;
        private Point blockPosition;

        internal DrawableBlock(int column, int row, Image image, string showedText)
        {
            this.column = column;
            this.row = row;
            this.image = image;
            this.ValidateText(showedText);
            this.blockPosition = new Point();
            this.blockSize = new Size();
        }

        /// <summary>
        /// Centres lines by character count: each line shorter than the longest gets half the
        /// difference as leading spaces, rounded down. Example: "abcdef" and "ab" give 2 spaces
        /// before "ab". Lines are rejoined with Environment.NewLine, with no trailing break.
        /// </summary>
        private void ValidateText(string text)
        {
            StringBuilder stringBuilder = new StringBuilder();
            string[] separator = new string[1] { Environment.NewLine };
            string[] array = text.Split(separator, StringSplitOptions.None);
            int maxLength = 0;
            int index1 = 0;
            for (int length = array.Length; index1 < length; ++index1)
            {
                if (array[index1].Length > maxLength)
                    maxLength = array[index1].Length;
            }
            int index2 = 0;
            int count2 = array.Length;
            while (index2 < count2)
            {
                string str = array[index2];
                if (str.Length < maxLength)
                {
                    int num = 0;
                    int count1 = (maxLength - str.Length) / 2;
                    while (num < count1)
                    {
                        ++num;
                        stringBuilder.Append(' ');
                    }
                }
                stringBuilder.Append(str);
                if (index2 < count2 - 1)
                    stringBuilder.Append(Environment.NewLine);
                ++index2;
            }
            this.showedText = stringBuilder.ToString();
        }

        internal void DrawBlock(Graphics graphics, Font font, Point scrollPaint)
        {
            // The image is centred horizontally in the block width and sits at the block's top.
            int x = scrollPaint.X + this.blockPosition.X + (this.blockSize.Width - image.Width) / 2;
            graphics.DrawImage(this.image, new Point(x, scrollPaint.Y + this.blockPosition.Y));
            // The text starts 5 pixels below the image, at the block's left edge.
            int y = scrollPaint.Y + this.blockPosition.Y + image.Height + 5;
            graphics.DrawString(this.showedText, font, (Brush)Brushes.Black, (PointF)new Point(this.blockPosition.X + scrollPaint.X, y), StringFormat.GenericTypographic);
        }

        /// <summary>
        /// Width is the wider of text and image; height stacks image, a 5 pixel gap and text. This
        /// must run before any row, column or position calculation, since those read BlockSize.
        /// </summary>
        public void SetBlockSize(Graphics graphics, Font font)
        {
            this.textSize = this.GetStringSize(graphics, this.showedText, font);
            this.blockSize.Width = Math.Max(this.textSize.Width, this.image.Width);
            this.blockSize.Height = this.textSize.Height + 5 + this.image.Height;
        }

        private Size GetStringSize(Graphics graphics, string str, Font font)
        {
            SizeF sizeF = new SizeF();
            // SizeF.ToSize truncates, so fractional measured pixels are dropped.
            return graphics.MeasureString(str, font).ToSize();
        }

        public int Column
        {
            get
            {
                return column;
            }
        }

        public int Row
        {
            get
            {
                return row;
            }
        }

        public Size BlockSize
        {
            get
            {
                return this.blockSize;
            }
        }

        /// <summary>
        /// Assigning through the property updates blockPosition in place, because it is a struct
        /// field rather than a returned copy.
        /// </summary>
        public int X
        {
            get
            {
                return this.blockPosition.X;
            }
            set
            {
                this.blockPosition.X = value;
            }
        }

        public int Y
        {
            get
            {
                return this.blockPosition.Y;
            }
            set
            {
                this.blockPosition.Y = value;
            }
        }
    }
}
