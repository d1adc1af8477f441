/*
 * Holds a diagram's arrows; RenderArrows passes the whole list to each arrow so its lanes account
 * for its neighbours, which requires block sizes and positions to be calculated first.
 */
using System.Collections;

namespace DataBuilder
{
    internal class DrawableArrowList : ArrayList
    {
        public void AddArrow(DrawableBlock startBlock, DrawableBlock endBlock)
        {
            this.Add((object)new DrawableArrow(startBlock, endBlock));
        }

        internal void RenderArrows(DrawableBlockCollection bloks)
        {
            int index = 0;
            for (int count = this.Count; index < count; ++index)
            {
                DrawableArrow drawableArrow = (DrawableArrow)this[index];
                drawableArrow.CalculateCoordinates(bloks, this);
            }
        }
    }
}
