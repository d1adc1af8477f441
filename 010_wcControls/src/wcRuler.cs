/*
 * Draws a horizontal ruler along the top and a vertical ruler down the left of a VectorDraw
 * control, onto a caller's Graphics, through a GDIPlusRender sized to the control plus the ruler
 * width. DrawRuler reads the active layout's view and works out a tick spacing that keeps ticks a
 * few pixels apart. It then draws major ticks with labels, half ticks and fractional ticks through
 * DrawRulerXvalue and DrawRulerYvalue, which format labels with FormatLength. FormatLength reads
 * the precision that DrawRuler stores in mCurrentFractionalPrecision, so it must run after
 * DrawRuler sets it. SelectControl must supply the control before anything draws, and most
 * property setters ask that control to repaint.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using VectorDraw.Geometry;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using VectorDraw.Serialize;
using Matrix = VectorDraw.Geometry.Matrix;

namespace wcControls
{
    public class wcRuler
    {
        private const int mDefaultWidth = 25;
        /// <summary>
        /// Largest text height as a fraction of the ruler width; TextSize scales it by a
        /// percentage, e.g. Medium (75) gives 0.4*75/100 = 0.3.
        /// </summary>
        private const double mMaxTextHeight = 0.4;

        private VectorDrawBaseControl mcontrol;
        private Color mColor = Color.LightGoldenrodYellow;
        /// <summary>
        /// Number of decimal places, or powers of FractionalDivider in the denominator, that labels
        /// show; recomputed on each DrawRuler pass before any label is formatted.
        /// </summary>
        private int mCurrentFractionalPrecision;
        private DisplayType mDecimalDisplayType;
        private int mFractionalLimit;
        private int mFractionalTickMarks = 10;
        private bool mIsModelInPrinterPaper;
        /// <summary>
        /// Tick lengths as fractions of the ruler width: 0.4 for major ticks, 0.3 for half ticks,
        /// 0.15 for fractional ticks; mLineBase also sets where labels sit.
        /// </summary>
        private double mLineBase = 0.4;
        private double mLineHalf = 0.3;
        private double mLineSmall = 0.15;
        private Color mPanelColor = Color.DeepSkyBlue;
        private int mPanelWidth = 6;
        private double mScale = 1.0;
        private Color mTextColor = Color.Black;
        private double mTextHeight = 0.4;
        private grTextStyle mTextstyle = new grTextStyle();
        private int mTickMarks = 10;
        private bool mVisible;
        private int mWidth = 25;
        private wcScrollableControl parentControl;

        /// <summary>
        /// Starts in millimetre mode with no control selected, so nothing draws until SelectControl
        /// is called.
        /// </summary>
        public wcRuler(wcScrollableControl par)
        {
            SetToMillimiter();
            parentControl = par;
        }

        /// <summary>
        /// Draws nothing unless a control with an active document is selected, the ruler is visible
        /// and has a nonzero width.
        /// </summary>
        internal void DrawRuler(Graphics graph)
        {
            if (IsValid && Visible && Width != 0 && graph != null)
            {
                double Heading;
                double Altitude;
                double RotationRad;
                Vector Direction;

                var bmpSize = RulerBitmapSize;

                var doc = mcontrol.ActiveDocument;
                var active_layout = doc.ActiveLayOut;
                var rndr = active_layout.Render;
                // Combines the view-to-world and world-to-user transforms, so ruler values are
                // measured in user coordinates.
                var matrix = rndr.View2Worldmatrix * doc.World2UserMatrix;

                matrix.GetWorldToViewProperties(out Direction, out Heading, out Altitude, out RotationRad);
                // When the view is not a plan view looking down Z or is rotated, multiplying by
                // the inverse of that view direction takes the rotation out before reading the
                // offset and scales.
                if (!Direction.Is001() || !Globals.AreEqualAngle(RotationRad, 0))
                {
                    var m = new Matrix();
                    m.SetToViewDirection(Direction, RotationRad);
                    matrix.Multiply(m.GetInvertion());
                    matrix.GetWorldToViewProperties(out Direction, out Heading, out Altitude, out RotationRad);
                }

                var off = matrix.Offset;

                double userOffX = off.x;
                double userOffY = off.y;

                // A separate render with no owning document draws straight onto the given Graphics
                // at the size of the control plus one ruler width each way.
                var rulerRndr = new GDIPlusRender(null);

                rulerRndr.graphics = graph;
                rulerRndr.Width = bmpSize.Width;
                rulerRndr.Height = bmpSize.Height;
                rulerRndr.BkColor = Color.Empty;
                rulerRndr.Init();
                rulerRndr.StartDraw(true);
                rulerRndr.Clear(BackColor);

                // Ticks and labels are drawn only for an unrotated plan view; otherwise the ruler
                // shows just its background.
                if (Direction.Is001() && Globals.AreEqualAngle(RotationRad, 0))
                {
                    double ScaleX = matrix.Properties.Scales.x;
                    double ScaleY = matrix.Properties.Scales.y;

                    var mat = new Matrix();
                    mat.ScaleMatrix(ScaleX, ScaleY, 1);

                    // ViewSize must be set before PixelSize is read below; it keeps the main
                    // render's pixel size over the taller ruler bitmap.
                    rulerRndr.ViewSize = rulerRndr.Height*rndr.PixelSize;

                    // Moving the centre half a ruler width left and up puts the extra strip of the
                    // bitmap at the top and left, where the rulers go, leaving the rest aligned
                    // with the main view.
                    rulerRndr.ViewCenter = rndr.ViewCenter + new gPoint(-(Width*rulerRndr.PixelSize)/2,
                                                                        (Width*rulerRndr.PixelSize)/2);

                    // On a paper layout, or when asked to, values are measured from the upper-left
                    // corner of the printer's white paper and scaled by the print scale; in model
                    // space the user offset is added.
                    if (!active_layout.IsModel || IsModelInPrinterPaper)
                    {
                        double ps =
                            active_layout.Printer.PrintScale.Numerator/active_layout.Printer.PrintScale.Denumerator;
                        var wp = active_layout.Printer.WhitePaperDU();

                        rulerRndr.ViewCenter -= new gPoint(wp.UpperLeft.x, wp.UpperLeft.y);
                        rulerRndr.ViewCenter = rulerRndr.ViewCenter*ps;
                        rulerRndr.ViewSize = rulerRndr.ViewSize*ps;
                    }
                    else
                    {
                        rulerRndr.ViewCenter += new gPoint(userOffX, userOffY);
                    }

                    // Tick spacing is searched so fractional ticks land between 4 and 12 pixels
                    // apart. Example in millimetres with 0.05 units per pixel: 1/10 = 0.1 is only
                    // 2 pixels, so newtickValue becomes 10, which is above Scale, so fracDistance
                    // = 10/10 = 1, i.e. 20 pixels, and the loop stops.
                    const double minPixDistance = 4; //Minimun pixels between tickmarks
                    const double maxPixDistance = 12;

                    double newtickValue = Scale;
                    double fracDistance = newtickValue/FractionalTickMarks;
                    while (fracDistance/rulerRndr.PixelSize > maxPixDistance)
                    {
                        newtickValue = newtickValue/TickMarks;

                        // At or below one ruler unit the step is split into FractionalTickMarks
                        // parts; above it, into TickMarks parts.
                        if (Globals.AreEqual(newtickValue, Scale, Globals.DefaultLinearEquality) || newtickValue < Scale)
                            fracDistance = newtickValue/FractionalTickMarks;
                        else
                            fracDistance = newtickValue/TickMarks;
                    }

                    while (fracDistance/rulerRndr.PixelSize < minPixDistance)
                    {
                        newtickValue = newtickValue*TickMarks;

                        if (Globals.AreEqual(newtickValue, Scale, Globals.DefaultLinearEquality) || newtickValue < Scale)
                            fracDistance = newtickValue/FractionalTickMarks;
                        else
                            fracDistance = newtickValue/TickMarks;
                    }
                    // Counts how many times Scale/fracDistance divides by FractionalDivider before
                    // reaching 1. Example: Scale 1, fracDistance 0.01 gives 100, then 10, then 1,
                    // so precision 2; inches with 25.4/16 gives 16, 8, 4, 2, 1, so precision 4,
                    // i.e. sixteenths.
                    mCurrentFractionalPrecision = 0;
                    double checkfracDistance = Scale/fracDistance;
                    while (checkfracDistance > 1)
                    {
                        checkfracDistance /= FractionalDivider;
                        mCurrentFractionalPrecision++;
                    }

                    // Pen for ticks and text; popped after the tick drawing ends.
                    rulerRndr.PushPenstyle(TextColor, 0);

                    // Fills the Width by Width corner square where the two rulers meet with the
                    // background colour.
                    var penBounds = new gPoint(rulerRndr.ClipBounds.Xmin, rulerRndr.ClipBounds.Ymax);
                    var moveWith = new gPoint(Width*rulerRndr.PixelSize, -Width*rulerRndr.PixelSize);
                    var upper = penBounds + moveWith;

                    rulerRndr.PushPenstyle(BackColor, 0);
                    var box = new Box(penBounds, upper);
                    rulerRndr.DrawSolidBoundBox(this, box);
                    rulerRndr.PopPenstyle();

                    // draw vertical and horizontal lines
                    var pt1 = penBounds + new gPoint(4*rulerRndr.PixelSize, -4*rulerRndr.PixelSize);
                    upper -= new gPoint(4*rulerRndr.PixelSize, -4*rulerRndr.PixelSize);
                    rulerRndr.DrawLine(this, penBounds, upper);
                    rulerRndr.DrawLine(this, new gPoint(pt1.x, penBounds.y), new gPoint(pt1.x, upper.y));
                    rulerRndr.DrawLine(this, new gPoint(penBounds.x, pt1.y), new gPoint(upper.x, pt1.y));

                    // draw x-axis
                    var clipBounds = rulerRndr.ClipBounds.ToBox();
                    clipBounds.TransformBy(mat);

                    // An exception thrown while drawing ticks ends the remaining tick drawing; the
                    // catch below discards it so the pen pop and EndDraw still run.
                    try
                    {
                        uint counted = 0;
                        uint drawedsingle = 0;
                        double textsize = 0;
						double maxTextSize = 0;

                        double startp = clipBounds.Max.x;
                        // Snaps the start to a multiple of the step; C# % keeps the sign, so
                        // negative values round toward zero, and any start outside the view is
                        // dropped by the clip test in the helpers.
                        startp = startp - startp%newtickValue;
                        double xx = startp;
                        // Stops one ruler width short of the left edge, where the vertical ruler
                        // covers the view.
                        while (xx > clipBounds.Min.x + Width*rulerRndr.PixelSize)
                        {
                            // First pass only measures: it counts labels narrower than one major
                            // step and records the widest label.
                            if (DrawRulerXvalue(ScaleX, xx, rulerRndr, DrawTextMod.TestFit, newtickValue, true,
                                                mLineBase, out textsize))
                                drawedsingle++;

                            maxTextSize = Math.Max(maxTextSize, textsize);

                            counted++;
                            xx -= newtickValue;
                        }

                        rulerRndr.PushPenstyle(TextColor, rulerRndr.PixelSize*2);
                        double drawTextSize = newtickValue;
                        // When any label is too wide, labels are spaced by a whole multiple of the
                        // step. Example: step 10, widest label 23 gives (int)(2.3 + 1.5) = 3, so
                        // labels every 30.
                        if (counted != drawedsingle)
                            drawTextSize *= (int) (maxTextSize/newtickValue + 1.5);

                        // Labels the origin without a tick line, if it is visible and fits.
                        DrawRulerXvalue(ScaleX, 0, rulerRndr, DrawTextMod.Draw, drawTextSize, false, mLineBase, out textsize);

                        startp = clipBounds.Max.x;
                        startp = startp - startp%newtickValue;
                        double xx2 = startp;
                        while (xx2 > clipBounds.Min.x + Width*rulerRndr.PixelSize)
                        {
                            // Labels here still need to fit within drawTextSize, or they are
                            // skipped.
                            DrawRulerXvalue(ScaleX, xx2, rulerRndr, DrawTextMod.Draw, drawTextSize, true, mLineBase, out textsize);
                            xx2 -= drawTextSize;
                        }

                        rulerRndr.PopPenstyle();

                        startp = clipBounds.Max.x;
                        // Half ticks every half step, without labels.
                        startp = startp - startp%(newtickValue/2);
                        double xx3 = startp;
                        while (xx3 > clipBounds.Min.x + Width*rulerRndr.PixelSize)
                        {
                            DrawRulerXvalue(ScaleX, xx3, rulerRndr, DrawTextMod.None, newtickValue/2, true, mLineHalf,
                                            out textsize);
                            xx3 -= newtickValue/2;
                        }

                        // Fractional ticks, without labels, at the finest spacing found above.
                        if (fracDistance > 0)
                        {
                            startp = clipBounds.Max.x;
                            startp = startp - startp%fracDistance;
                            double xx4 = startp;
                            while (xx4 > clipBounds.Min.x + Width*rulerRndr.PixelSize)
                            {
                                DrawRulerXvalue(ScaleX, xx4, rulerRndr, DrawTextMod.None, fracDistance, true, mLineSmall,
                                                out textsize);
                                xx4 -= fracDistance;
                            }
                        }

                        // draw y-axis

                        drawedsingle = 0;
                        counted = 0;
                        textsize = 0;
						maxTextSize = 0;

                        // The vertical ruler walks upward from the bottom and stops one ruler
                        // width below the top, under the horizontal ruler.
                        startp = clipBounds.Min.y;
                        startp = startp - startp%newtickValue;
                        double yy = startp;
                        while (yy < clipBounds.Max.y - Width*rulerRndr.PixelSize)
                        {
                            if (DrawRulerYvalue(ScaleY, yy, rulerRndr, DrawTextMod.TestFit, newtickValue, true,
                                                mLineBase, out textsize))
                                drawedsingle++;

                            maxTextSize = Math.Max(maxTextSize, textsize);

                            counted++;
                            yy += newtickValue;
                        }

                        rulerRndr.PushPenstyle(TextColor, rulerRndr.PixelSize*2);
                        drawTextSize = newtickValue;
                        if (counted != drawedsingle)
                            drawTextSize *= (int) (maxTextSize/newtickValue + 1.5);

                        DrawRulerYvalue(ScaleY, 0, rulerRndr, DrawTextMod.Draw, drawTextSize, false, mLineBase, out textsize);

                        startp = clipBounds.Min.y;
                        startp = startp - startp%newtickValue;
                        double yy2 = startp;
                        while (yy2 < clipBounds.Max.y - Width*rulerRndr.PixelSize)
                        {
                            DrawRulerYvalue(ScaleY, yy2, rulerRndr, DrawTextMod.Draw, drawTextSize, true, mLineBase, out textsize);
                            yy2 += drawTextSize;
                        }
                        rulerRndr.PopPenstyle();

                        startp = clipBounds.Min.y;
                        startp = startp - startp%(newtickValue/2);
                        double yy3 = startp;
                        while (yy3 < clipBounds.Max.y - Width*rulerRndr.PixelSize)
                        {
                            DrawRulerYvalue(ScaleY, yy3, rulerRndr, DrawTextMod.None, newtickValue/2, true, mLineHalf,
                                            out textsize);
                            yy3 += newtickValue/2;
                        }

                        if (fracDistance > 0)
                        {
                            startp = clipBounds.Min.y;
                            startp = startp - startp%fracDistance;
                            double yy4 = startp;
                            while (yy4 < clipBounds.Max.y - Width*rulerRndr.PixelSize)
                            {
                                DrawRulerYvalue(ScaleY, yy4, rulerRndr, DrawTextMod.None, fracDistance, true, mLineSmall,
                                                out textsize);
                                yy4 += fracDistance;
                            }
                        }
                    }
                    catch
                    {
                        ;
                    }

                    // Pops the text colour pen pushed before the corner drawing.
                    rulerRndr.PopPenstyle();
                }

                rulerRndr.EndDraw();
                rulerRndr.Refresh();
                rulerRndr.graphics.Flush(FlushIntention.Flush);
                // Detaches the caller's Graphics from the render before destroying it.
                rulerRndr.graphics = null;
                rulerRndr.Destroy(false);
            }
        }

        /// <summary>
        /// Draws one tick and/or label on the top ruler for a value in ruler units. Returns false
        /// when the position is outside the view or the label is wider than testTextsize, and true
        /// otherwise; in TestFit mode it measures without drawing. textsize returns the label
        /// width, padded by 10%.
        /// </summary>
        private bool DrawRulerXvalue(double scaleValue, double value, vdRender render, DrawTextMod drawtext,
                                     double testTextsize, bool drawline, double lineheightPercent, out double textsize)
        {
            double x = value/scaleValue;
            textsize = 0;
            if (!render.ClipBounds.Contains(new gPoint(x, render.ClipBounds.Ymax)))
                return false;

            if (drawline)
            {
                // The tick rises from the ruler's inner edge by lineheightPercent of the ruler
                // width.
                var ptBottom = new gPoint(x, render.ClipBounds.Ymax - (Width*render.PixelSize)*(1 - lineheightPercent));
                var ptTop = new gPoint(x, render.ClipBounds.Ymax - (Width*render.PixelSize));
                render.DrawLine(this, ptBottom, ptTop);
            }

            if (drawtext != DrawTextMod.None)
            {
                string strValue = FormatLength(value);

                // Text is scaled so its ascent is mTextHeight of the ruler width, e.g. 0.4 of 25
                // pixels gives 10 pixels.
                double reqH = Width*render.PixelSize*mTextHeight;
                double rat = reqH/Textstyle.Ascent;
                var nxtBox = Textstyle.GetBaseTextBox(strValue, null);
                textsize = 1.1*nxtBox.Width*rat;

                bool drawTest = textsize <= testTextsize;

                if (!drawTest) return false;

                if (drawTest && drawtext == DrawTextMod.TestFit) return true;

                var mat = new Matrix();

                // offy centres the label horizontally on the tick and offx aligns its top; trs
                // drops it below the ruler's top edge by half the space that text and major tick
                // leave, e.g. 0.5*(1 - 0.8) = 0.1 of the width.
                double offx = Textstyle.TopLeftOffsetY;
                double offy = -nxtBox.Left - nxtBox.Width/2;
                double trs = (0.5*Width*render.PixelSize)*(1 - (mTextHeight + mLineBase));

                mat.ScaleMatrix(rat, rat, 1);
                mat.TranslateMatrix((offy)*rat, (offx)*rat, 0);
                mat.RotateZMatrix(0);
                mat.TranslateMatrix(x, render.ClipBounds.Ymax - trs, 0);

                render.PushMatrix(mat);
                render.DrawString(this, Textstyle, null, strValue, nxtBox);
                render.PopMatrix();
            }

            return true;
        }

        /// <summary>
        /// Same as DrawRulerXvalue for the left ruler: ticks run from its inner edge leftward and
        /// labels are turned a quarter turn to run along the ruler.
        /// </summary>
        private bool DrawRulerYvalue(double scaleValue, double value, vdRender render, DrawTextMod drawtext,
                                     double testTextsize, bool drawline, double lineheightPercent, out double textsize)
        {
            var y = (value/scaleValue);
            textsize = 0;
            if (!render.ClipBounds.Contains(new gPoint(render.ClipBounds.Xmin, y)))
                return false;

            if (drawline)
            {
                var pt1 = new gPoint(render.ClipBounds.Xmin + (Width*render.PixelSize)*(1 - lineheightPercent), y);
                var pt2 = new gPoint(render.ClipBounds.Xmin + Width*render.PixelSize, y);
                render.DrawLine(this, pt1, pt2);
            }

            if (drawtext != DrawTextMod.None)
            {
                // On paper, y grows downward from the paper's upper-left corner, so positions
                // below it come out negative; negating shows them as positive.
                string strValue = FormatLength(value*(!mcontrol.ActiveDocument.ActiveLayOut.IsModel || IsModelInPrinterPaper ? -1 : 1));

                double reqH = Width*render.PixelSize*mTextHeight;
                double rat = reqH/Textstyle.Ascent;
                var nxtBox = Textstyle.GetBaseTextBox(strValue, null);
                textsize = 1.1*nxtBox.Width*rat;

                bool drawTest = textsize <= testTextsize;

                if (!drawTest) return false;

                if (drawTest && drawtext == DrawTextMod.TestFit) return true;

                var mat = new Matrix();

                double offx = Textstyle.TopLeftOffsetY;
                double offy = -nxtBox.Left - nxtBox.Width/2;
                double trs = (0.5*Width*render.PixelSize)*(1 - (mTextHeight + mLineBase));

                mat.ScaleMatrix(rat, rat, 1);
                mat.TranslateMatrix((offy)*rat, (offx)*rat, 0);
                mat.RotateZMatrix(1.5707963267948);
                mat.TranslateMatrix(render.ClipBounds.Xmin + trs, y, 0);

                render.PushMatrix(mat);
                render.DrawString(this, Textstyle, null, strValue, nxtBox);
                render.PopMatrix();
            }

            return true;
        }

        /// <summary>
        /// Maps a percentage to the nearest-ranked SizePercentage; cut points sit between the enum
        /// values, e.g. 75 is Medium and 96 is Large.
        /// </summary>
        internal static SizePercentage PercentageFromValue(double value)
        {
            if (value < 55)
                return SizePercentage.Small;

            if (value < 67)
                return SizePercentage.SmallMedium;

            if (value < 82)
                return SizePercentage.Medium;

            if (value < 95)
                return SizePercentage.MediumLarge;

            return SizePercentage.Large;
        }

        /// <summary>
        /// Turns a drawing-unit value into a label in ruler units, using the precision set by
        /// DrawRuler; values within half of the smallest step from zero read "0".
        /// </summary>
        private string FormatLength(double value)
        {
            var scale = Scale;
            double v = value/scale;
            double min = 1.0/Math.Pow(FractionalDivider, mCurrentFractionalPrecision);
            if (Globals.AreEqual(v, 0, min*.5))
                return "0";

            var result = "";
            var tempStr = "";
            bool neg = v < 0;

            v = Math.Abs(v);

            switch (DecimalDisplayType)
            {
                case DisplayType.Decimal:

                    // Decimal labels use as many places as the precision, drop the leading zero,
                    // trailing zeros and a trailing point. Example: 10.00 becomes "10", 0.50
                    // becomes ".5". Values above 100000 use exponential form.
                    tempStr = "0." + new String('0', mCurrentFractionalPrecision);

                    if (v > 100000)
                        tempStr = "e" + mCurrentFractionalPrecision;

                    result = v.ToString(tempStr, VectorDraw.Serialize.Activator.GetNumberFormat()).TrimStart('0');
                    if (result.IndexOf(".", StringComparison.Ordinal) >= 0)
                        result = result.TrimEnd('0');
                    if (result.EndsWith("."))
                        result = result.TrimEnd('.');

                    break;
                case DisplayType.Fractional:

                    // Fractional labels split the value into a whole part and a numerator over
                    // FractionalDivider^precision, carrying into the whole part when the numerator
                    // rounds up to the denominator. Example with denominator 16: 2.5 gives whole 2
                    // and numerator 8.
                    uint den = (uint)Math.Pow(FractionalDivider, mCurrentFractionalPrecision);
                    var whole = (uint)v;
                    var num = (uint)(((v) - whole) * (den) + 0.5 / (den));
                    if (num == den)
                    {
                        whole += 1;
                        num = 0;
                    }

                    // With a limit set and a denominator above it, the fraction is reduced by the
                    // divider; if still above the limit the label is empty. Example limit 8: 8/16
                    // reduces to 1/2, but 1/16 cannot be reduced and gives "".
                    if (FractionalLimit > 0 && num > 0 && den > 0 && den > FractionalLimit)
                    {
                        while (num >= FractionalDivider && num % FractionalDivider == 0
                               && den >= FractionalDivider && den % FractionalDivider == 0)
                        {
                            num /= FractionalDivider;
                            den /= FractionalDivider;
                        }

                        if (den > FractionalLimit)
                            return "";
                    }

                    var strNumerator = num.ToString() + "/" + den.ToString();
                    if (num == 0)
                        strNumerator = "";

                    // The whole part is followed by a space before the fraction; a zero whole part
                    // is left out, and an empty result reads "0".
                    var strWholeVal = whole.ToString();
                    if (whole > 100000)
                        strWholeVal = whole.ToString("e" + mCurrentFractionalPrecision, VectorDraw.Serialize.Activator.GetNumberFormat());

                    strWholeVal += " ";
                    if (whole == 0)
                        strWholeVal = "";

                    result = strWholeVal + strNumerator;
                    if (result == "")
                        result = "0";
                    break;
            }

            if (neg) result = "-" + result;

            return result;
        }

        /// <summary>
        /// Asks the selected control to repaint; setters call this so changes show at once.
        /// </summary>
        public void Refresh()
        {
            if (IsValid)
            {
                mcontrol.ReFresh();
            }
        }

        /// <summary>
        /// Copies the top strip, full width by ruler width, and the left strip, ruler width by full
        /// height, from the bitmap to the same pixel positions.
        /// </summary>
        internal void Refresh(Graphics graphics, Bitmap rulerBitmap)
        {
            if (graphics != null && rulerBitmap != null)
            {
                var rect = new Rectangle(0, 0, rulerBitmap.Width, Width);
                graphics.DrawImage(rulerBitmap, rect, rect, GraphicsUnit.Pixel);
                rect = new Rectangle(0, 0, Width, rulerBitmap.Height);
                graphics.DrawImage(rulerBitmap, rect, rect, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Must be called before the ruler can draw, refresh or resize its parent.
        /// </summary>
        internal void SelectControl(VectorDrawBaseControl ctrl)
        {
            mcontrol = ctrl;
        }

        /// <summary>
        /// 25.4 drawing units per inch; 12 inches make up the next larger step and inches split
        /// into 16ths, which makes FractionalDivider 2.
        /// </summary>
        private void SetToInches()
        {
            mScale = 25.4;
            mTickMarks = 12;
            mFractionalTickMarks = 16;
            mDecimalDisplayType = DisplayType.Fractional;
        }

        private void SetToMillimiter()
        {
            mScale = 1;
            mTickMarks = 10;
            mFractionalTickMarks = 10;
            mDecimalDisplayType = DisplayType.Decimal;
        }

        #region "Support classes"

        /// <summary>
        /// Values are percentages of mMaxTextHeight; TextSize reads them through GetHashCode, which
        /// for an int-based enum is its numeric value.
        /// </summary>
        public enum SizePercentage
        {
            Large = 100,
            Medium = 75,
            MediumLarge = 90,
            Small = 50,
            SmallMedium = 60
        }

        public enum DisplayType
        {
            Decimal,
            Fractional
        }

        private enum DrawTextMod
        {
            None,
            TestFit,
            Draw
        }

        /// <summary>
        /// Offers the names of the installed font families as the choices for TextFontFile in a
        /// property grid.
        /// </summary>
        internal class FontFileTypeConverter : TypeConverter
        {
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                var descriptions = new ArrayList();

                foreach (FontFamily family in FontFamily.Families)
                    descriptions.Add(family.Name);

                return new StandardValuesCollection(descriptions);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region "Public properties"

        [Category("Colors")]
        [Description("Get/Set the background color of the ruler.")]
        public Color BackColor
        {
            get { return mColor; }
            set
            {
                mColor = value;
                Refresh();
            }
        }

        [Category("Colors")]
        [Description("Get/Set the color of ruler cursor.")]
        public Color CursorColor
        {
            get { return mPanelColor; }
            set
            {
                mPanelColor = value;
                Refresh();
            }
        }

        [Description("Get/Set the ruler display type for the decimal part of values. Default value is Decimal.")]
        public DisplayType DecimalDisplayType
        {
            get { return mDecimalDisplayType; }
            set
            {
                mDecimalDisplayType = value;
                Refresh();
            }
        }

        /// <summary>
        /// 10 when fractional ticks are tenths, otherwise 2, so fractions like 16ths are counted in
        /// halvings.
        /// </summary>
        private uint FractionalDivider
        {
            get { return (uint)(FractionalTickMarks == 10 ? 10 : 2); }
        }

        [Description("Get/Set the the maximum value of fractional denumerator.")]
        public int FractionalLimit
        {
            get { return mFractionalLimit; }
            set { mFractionalLimit = value; }
        }

        [Description("Get/Set the number of tick marks between fractional values. Default value is 10.")]
        public int FractionalTickMarks
        {
            get { return mFractionalTickMarks; }
            set { mFractionalTickMarks = value; Refresh(); }
        }

        /// <summary>
        /// True only while all four values match the millimetre settings; changing Scale or the
        /// tick counts makes it read false.
        /// </summary>
        [Description("Get/Set if the selected unit is Millimiter or Inches.")]
        public bool IsMillimeters
        {
            get
            {
                return mScale == 1 && mTickMarks == 10 && mFractionalTickMarks == 10 &&
                       mDecimalDisplayType == DisplayType.Decimal;
            }

            set
            {
                if (value)
                    SetToMillimiter();
                else
                    SetToInches();

                Refresh();
            }
        }

        [Browsable(false)]
        public bool IsModelInPrinterPaper
        {
            get { return mIsModelInPrinterPaper; }
            set
            {
                mIsModelInPrinterPaper = value;
                Refresh();
            }
        }

        private bool IsValid
        {
            get
            {
                return
                    mcontrol != null &&
                    mcontrol != null &&
                    mcontrol.ActiveDocument != null;
            }
        }

        internal int PanelWidth
        {
            get { return mPanelWidth; }
        }

        /// <summary>
        /// The control's size plus one ruler width each way, or an empty size when no control is
        /// selected.
        /// </summary>
        private Size RulerBitmapSize
        {
            get
            {
                if (!IsValid) return new Size();
                return new Size(mcontrol.Width + Width, mcontrol.Height + Width);
            }
        }

        [Description("Get/Set the number of drawing units for one ruler unit. Default value is 1.")]
        public double Scale
        {
            get { return mScale; }
            set { mScale = value; Refresh(); }
        }

        [Category("Colors")]
        [Description("Get/Set the color of the ruler text.")]
        public Color TextColor
        {
            get { return mTextColor; }
            set
            {
                mTextColor = value;
                Refresh();
            }
        }

        [TypeConverter(typeof(FontFileTypeConverter))]
        [Category("Size")]
        [Description("Get/Set the TrueTypeFont Name used to draw the text.")]
        public string TextFontFile
        {
            get { return mTextstyle.FontFile; }
            set
            {
                mTextstyle.FontFile = value;
                Refresh();
            }
        }

        [Category("Size")]
        [Description("Get/Set the size of the text.")]
        public SizePercentage TextSize
        {
            // Converts the stored height back to a percentage of the largest height, e.g. 0.3/0.4
            // gives 75, Medium.
            get { return PercentageFromValue(100 * mTextHeight / mMaxTextHeight); }
            set
            {
                mTextHeight = mMaxTextHeight * value.GetHashCode() / 100;
                Refresh();
            }
        }

        private grTextStyle Textstyle
        {
            get { return mTextstyle; }
        }

        [Description("Get/Set the number of tick marks between whole integer values. Default value is 10.")]
        public int TickMarks
        {
            get { return mTickMarks; }
            set { mTickMarks = value; Refresh(); }
        }

        /// <summary>
        /// Same value as Scale, kept out of the property grid.
        /// </summary>
        [Browsable(false)]
        [Description("Get/Set the number of drawing units for one ruler unit. Default value is 1.")]
        public double UnitScale
        {
            get { return Scale; }
            set { Scale = value; }
        }

        /// <summary>
        /// Changing visibility asks the parent control to resize the drawing control, but only once
        /// a control is selected.
        /// </summary>
        [Description("Show/Hide the ruler object.")]
        public bool Visible
        {
            get { return mVisible; }
            set
            {
                mVisible = value;
                if (IsValid)
                {
                    parentControl.ResizeBaseControl();
                }
            }
        }

        /// <summary>
        /// The ruler width in pixels is used in both directions; changing it asks the parent to
        /// resize the drawing control.
        /// </summary>
        [Category("Size")]
        [Description("Get/Set the width of the horizontal and vertical ruler in pixels.")]
        public int Width
        {
            get { return mWidth; }
            set
            {
                mWidth = value;
                if (IsValid)
                {
                    parentControl.ResizeBaseControl();
                }
            }
        }

        #endregion
    }
}
