/*
 * Reads terminal attributes from a VectorDraw drawing. FindAttribAtPoint finds the attribute
 * nearest a clicked world point, and PickTaggedValue passes it to StoreTaggedValue, which keeps
 * its value in one static field. That value is read with GetStoredValue until ClearStoredValue
 * resets it. Other helpers test tag prefixes and split attribute text on '|' into number fields,
 * so that two attributes can be compared by one field.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.Utilities;
using VectorDraw.Serialize;
using VectorDraw.Professional.ActionUtilities;
using InputBoxes;

using DevExpress.XtraEditors;
using AldaVio.Interfaces;

using System.Data;

using EntitySpaces.Interfaces;
using DevExpress.XtraEditors.Code;
using VectorDraw.Render;
using GlobalDAL;

namespace TerminalTools
{
    class TerminalAttribHelper
    {
        /// <summary>
        /// Selects which '|'-separated field GetNumberPart returns. The numeric values do not match
        /// the field indexes: TBHNum reads field 2 and PosNum reads field 1.
        /// </summary>
        public enum NumberPart
        {
            NSTBHNum = 0,
            TBHNum = 1,
            PosNum = 2
        }

        /// <summary>
        /// Shared by all callers of the class. It is null until something is stored or after
        /// ClearStoredValue, and it keeps its last value when a store attempt fails.
        /// </summary>
        static string storedValue;

        public static vdAttrib FindAttribAtPoint(vdDocument doc, gPoint position)
        {
            // The selection is reused across calls and emptied by RemoveAll before picking, so
            // earlier picks never reach the result.
            vdSelection sel = doc.Selections.FindName(StringProtection.StringTable.Get(675022));
            vdFilterObject filter = new vdFilterObject();
            filter.LayOuts.AddItem(doc.ActiveLayOut.Name.ToString());
            filter.Types.AddItem(StringProtection.StringTable.Get(675036));
            gPoint transformed = doc.World2PixelMatrix.Transform(position);
            if (sel == null)
                sel = doc.Selections.Add(StringProtection.StringTable.Get(675056));
            sel.RemoveAll();
            gPoints gp = new gPoints();
            int ps = doc.ActiveLayOut.Render.GlobalProperties.PickSize;
            // Builds a PickSize square in pixels around the point. With PickSize 10 and the point
            // at pixel (200,150), the corners are (195,145) and (205,155). Because of integer
            // division, an odd size of 5 spans only 4 pixels.
            Point pt = new Point((int)transformed.x - ps / 2, (int)transformed.y - ps / 2);
            Point pt2 = new Point((int)transformed.x + ps / 2, (int)transformed.y + ps / 2);
            gp.Add(doc.ActiveLayOut.Render.Pixel2View(pt));
            gp.Add(doc.ActiveLayOut.Render.Pixel2View(pt2));
            // Crossing mode also catches figures that only touch the square. The filter then keeps
            // those on the active layout that are of the listed type.
            sel.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, gp);
            sel.ApplyFilter(filter);
            if (sel.Count == 0)
                return null;
            foreach (vdFigure fig in sel)
            {
                vdInsert ins = fig as vdInsert;
                if (ins != null)
                {
                    foreach (vdAttrib bt in ins.Attributes)
                    {
                        // Returns only an attribute whose insertion point lies within 0.1 of the
                        // world point and whose tag starts with the table prefix. The first such
                        // attribute found wins.
                        if (position.AreEqual(bt.InsertionPoint, .1))
                            if (bt.TagString.StartsWith(StringProtection.StringTable.Get(675070)))
                                return bt;
                    }
                }
            }
            return null;
        }


        public static bool HasPrimaryTagPrefix(vdAttrib att)
        {
            if (string.IsNullOrEmpty(att.TagString))
                return false;
            // Compares the first four characters without regard to case. A nonempty tag shorter
            // than four characters makes Substring throw ArgumentOutOfRangeException.
            if (att.TagString.Substring(0, 4).ToUpper() == StringProtection.StringTable.Get(675078))
                return true;
            return false;
        }

        public static bool HasSecondaryTagPrefix(vdAttrib att)
        {
            if (string.IsNullOrEmpty(att.TagString))
                return false;
            if (att.TagString.Substring(0, 4).ToUpper() == StringProtection.StringTable.Get(675090))
                return true;
            return false;
        }

        public static bool StoreTaggedValue(vdAttrib att)
        {
            // The marker can sit anywhere in the tag. On a miss, the earlier stored value stays.
            if (att.TagString.Contains(StringProtection.StringTable.Get(675102)))
            {
                storedValue = att.ValueString;
                return true;
            }
            return false;
        }

        public static bool PickTaggedValue(vdDocument doc, gPoint position)
        {
            // A missing attribute and a found attribute without the marker both give false.
            vdAttrib att = FindAttribAtPoint(doc, position);
            if (att == null)
                return false;
            return StoreTaggedValue(att);
        }
        public static string GetStoredValue()
        {
            return storedValue;
        }

        public static void ClearStoredValue()
        {
            storedValue = null;
        }

        public static bool SameTBHNum(vdAttrib att, vdAttrib att1)
        {
            string s = GetNumberPart(((vdText)att).TextString, NumberPart.TBHNum);
            string TBHNum = GetNumberPart(att1.TextString, NumberPart.TBHNum);
            // The comparison is ordinal-style string equality, so "01" and "1" count as different
            // numbers. A first text without a number part matches nothing.
            if (s != null && s.CompareTo(TBHNum) == 0)
                return true;
            return false;
        }
        public static bool SamePosNum(vdAttrib att, vdAttrib att1)
        {
            // If the second text has no number part, CompareTo(null) is nonzero, so the result is
            // false.
            string s = GetNumberPart(att.TextString, NumberPart.PosNum);
            string TBHNum = GetNumberPart(((vdText)att1).TextString, NumberPart.PosNum);
            if (s != null && s.CompareTo(TBHNum) == 0)
                return true;
            return false;
        }

        public static string GetNumberPart(string str, NumberPart NSDType)
        {
            string a = string.Empty;
            if (str == null)
                return null;
            // Text without the marker gives null, which SameTBHNum and SamePosNum treat as no
            // match.
            if (!str.Contains(StringProtection.StringTable.Get(675112)))
                return null;
            // For "A|B|C", NSTBHNum gives "A", PosNum gives "B" and TBHNum gives "C". Text with
            // too few fields throws IndexOutOfRangeException, and a value outside the enum returns
            // an empty string.
            switch (NSDType)
            {
                case NumberPart.TBHNum:
                    string[] splitsa = str.Split('|');
                    a = splitsa[2];
                    break;
                case NumberPart.NSTBHNum:
                    string[] splitsb = str.Split('|');
                    a = splitsb[0];
                    break;
                case NumberPart.PosNum:
                    string[] splitsc = str.Split('|');
                    a = splitsc[1];
                    break;
            }
            return a;
        }
    }
}
