using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;
using VectorDraw.Professional.Utilities;
using VectorDraw.Serialize;
using AldaVio.Common;

namespace AldaVio
{
    public partial class CreateBlock:ICreateBlock
    {

        /// <summary>
        /// Maps a preset slot to a label anchor point and horizontal alignment. Slots 0-9 are
        /// left-aligned at DescriptorHOffset, 10-19 are centred at half the width, and 20-29 are
        /// right-aligned at width minus DescriptorHOffset. Within each group of ten, the first five
        /// sit above and below bodyHeight and the last five sit above and
        /// below zero. Any index outside -1..29 returns null with left alignment and isUndefined
        /// false, so callers must check for null.
        /// </summary>
        gPoint GetDescriptorPoint(int index, Box box, out VdConstHorJust horizontalJustification, out bool isUndefined, DisplayPropertyInfo displayProperty)
        {
            horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
            isUndefined = false;
            // The width comes from displayProperty.BodyWidth, not from box.Width. For example, a width
            // of 40 with DescriptorHOffset 2 puts left slots at x = 2, centre slots at x = 20 and
            // right slots at x = 38.
            double width = displayProperty.BodyWidth;
            gPoint point = null;
            // boxWidth is read here but does not feed any of the points below.
            double boxWidth = box.Width;
            // enk(box) is an obfuscator proxy whose target is not in the repository (see enk).
            enk(box);

            // Every slot is a whole multiple of DescriptorVSpacing away from its base line. No
            // slot uses a multiple of zero, so a label never lands exactly on either base line.
            switch (index)
            {
                // The upper group steps +3, +2, +1, -1, -2 spacings from
                // bodyHeight. For example, with a spacing of 5 and a
                // base of 30, slots 0 to 4 get y = 45, 40, 35, 25, 20.
                case 0:
                    point = new gPoint(0 + this.DescriptorHOffset, 3 * DescriptorVSpacing + bodyHeight);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
                    break;
                case 1:
                    point = new gPoint(0 + this.DescriptorHOffset, 2 * DescriptorVSpacing + bodyHeight);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
                    break;
                case 2:
                    point = new gPoint(0 + this.DescriptorHOffset, 1 * DescriptorVSpacing + bodyHeight);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
                    break;
                case 3:
                    point = new gPoint(0 + this.DescriptorHOffset, bodyHeight - 1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
                    break;
                case 4:
                    point = new gPoint(0 + this.DescriptorHOffset, bodyHeight - 2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
                    break;
                // The lower group steps +2, +1, -1, -2, -3 spacings from zero, so it reaches one
                // step lower than the upper group and one step less high. With a spacing of 5,
                // slots 5 to 9 get y = 10, 5, -5, -10, -15.
                case 5:
                    point = new gPoint(0 + this.DescriptorHOffset, 2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
                    break;
                case 6:
                    point = new gPoint(0 + this.DescriptorHOffset, 1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
                    break;
                case 7:
                    point = new gPoint(0 + this.DescriptorHOffset, -1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
                    break;
                case 8:
                    point = new gPoint(0 + this.DescriptorHOffset, -2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
                    break;
                case 9:
                    point = new gPoint(0 + this.DescriptorHOffset, -3 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentLeft;
                    break;
                // Centre slots use no horizontal offset. The x value is half the width, and the
                // text is centred on that point.
                case 10:
                    point = new gPoint(width / 2, bodyHeight + 3 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentCenter;
                    break;
                case 11:
                    point = new gPoint(width / 2, bodyHeight + 2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentCenter;
                    break;
                case 12:
                    point = new gPoint(width / 2, bodyHeight + 1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentCenter;
                    break;
                case 13:
                    point = new gPoint(width / 2, bodyHeight - 1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentCenter;
                    break;
                case 14:
                    point = new gPoint(width / 2, bodyHeight - 2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentCenter;
                    break;
                case 15:
                    point = new gPoint(width / 2, 2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentCenter;
                    break;
                case 16:
                    point = new gPoint(width / 2, 1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentCenter;
                    break;
                case 17:
                    point = new gPoint(width / 2, -1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentCenter;
                    break;
                case 18:
                    // This case reads BodyWidth again instead of using the width read above.
                    point = new gPoint(displayProperty.BodyWidth / 2, -2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentCenter;
                    break;
                case 19:
                    point = new gPoint(width / 2, -3 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentCenter;
                    break;
                // Right slots anchor at the inner edge, and the text extends leftwards from that
                // point.
                case 20:
                    point = new gPoint(width - DescriptorHOffset, bodyHeight + 3 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentRight;
                    break;
                case 21:
                    point = new gPoint(width - DescriptorHOffset, bodyHeight + 2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentRight;
                    break;
                case 22:
                    point = new gPoint(width - DescriptorHOffset, bodyHeight + 1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentRight;
                    break;
                case 23:
                    point = new gPoint(width - DescriptorHOffset, bodyHeight - 1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentRight;
                    break;
                case 24:
                    point = new gPoint(width - DescriptorHOffset, bodyHeight - 2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentRight;
                    break;
                case 25:
                    point = new gPoint(width - DescriptorHOffset, 2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentRight;
                    break;
                case 26:
                    point = new gPoint(width - DescriptorHOffset, 1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentRight;
                    break;
                case 27:
                    point = new gPoint(width - DescriptorHOffset, -1 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentRight;
                    break;
                case 28:
                    point = new gPoint(width - DescriptorHOffset, -2 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentRight;
                    break;
                case 29:
                    point = new gPoint(width - DescriptorHOffset, -3 * DescriptorVSpacing);
                    horizontalJustification = VdConstHorJust.vdTextHorAlignmentRight;
                    break;
                // Slot -1 is the undefined placement. It returns the origin and leaves the left
                // alignment that was set at the start, and isUndefined tells the caller this point
                // is not a real slot.
                case -1:
                    point = new gPoint(0, 0);
                    isUndefined = true;
                    break;
            }
            return point;
        }

        /// <summary>
        /// Obfuscator proxy called with the block's extents before the slots are worked out. Its
        /// target is not in the repository; nothing the slot cases read depends on it.
        /// </summary>
        private static void enk(Box box)
        {
        }
    }
}
