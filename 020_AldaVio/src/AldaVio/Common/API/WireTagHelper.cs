namespace AldaVio.Common.API
{
    using System;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Render;
    using System.Drawing;

    class WireTagHelper
    {
        static string name;

        public static vdAttrib PickTagAttribute(vdDocument document, gPoint pickPoint)
        {
            vdSelection selection;
            // The selection is kept in the document under a fixed name and reused on each pick.
            if (document.Selections.FindName("WireTagPick") == null)
            {
                selection = document.Selections.Add("WireTagPick");
            }
            else
                selection = document.Selections.FindName("WireTagPick");
            
            vdFilterObject filterObject = new vdFilterObject();
            filterObject.Types.AddItem("vdInsert");
            filterObject.LayOuts.AddItem(document.ActiveLayOut.Name);

            // The pick box is built in screen pixels so its size stays the same at any zoom. With
            // a PickSize of 6, the box spans 3 pixels on each side of the clicked point.
            gPoint PixelP = document.World2PixelMatrix.Transform(pickPoint);
            // Results from the previous pick are cleared so that only the current box is searched.
            selection.RemoveAll();
            gPoints points = new gPoints();
            int pickSz = ((vdRenderGlobalProperties)document.ActiveLayOut.Render.GlobalProperties).PickSize;
            Point p = new Point((int)PixelP.x - pickSz / 2, (int)PixelP.y - pickSz / 2);
            Point p1 = new Point((int)PixelP.x + pickSz / 2, (int)PixelP.y + pickSz / 2);
            points.Add(document.ActiveLayOut.Render.Pixel2View(p));
            points.Add(document.ActiveLayOut.Render.Pixel2View(p1));
            // A crossing window also takes inserts that only touch the box, not just those fully
            // inside it.
            selection.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, points);

            selection.ApplyFilter(filterObject);
            foreach (vdFigure fig in selection)
            {
                vdInsert ins = fig as vdInsert;
                if (ins != null)
                {
                    foreach (vdAttrib att in ins.Attributes)
                    {
                        // The pick must fall within 0.2 drawing units of the attribute's insertion
                        // point. Otherwise a click near any part of the block would match.
                        if (pickPoint.AreEqual(att.InsertionPoint, 0.2))
                        {
                            // Only the first attribute whose tag starts with "TAG" is returned.
                            // Later inserts and attributes are not checked.
                            if (!att.TagString.StartsWith("TAG")) continue;
                            return att;
                        }
                    }
                }
            } //end of "selection" loop
            return null;
        }

        /// <summary>
        /// Check if attribute is WC_Tag
        /// </summary>
        /// <param name="att"></param>
        /// <returns></returns>
        public static bool IsTagAttribute(vdAttrib att)
        {
            //check each attribute for null values leading to an exception
            if (string.IsNullOrEmpty(att.TagString)) return false;
            if (att.TagString.ToUpper().StartsWith("TAG")) return true;
            return false;
        }

        /// <summary>
        /// Check Insert if aldavio tag
        /// </summary>
        /// <param name="att"></param>
        /// <returns></returns>
        public static bool IsInsertTag(vdAttrib att)
        {
            //Do not place tags if tagstring is incorrect.
            if (string.IsNullOrEmpty(att.TagString))
                return false;
            //only continue if aldavio tag has been found as atttribute
            if (att.TagString.ToUpper().StartsWith("TAG"))
                return true;

            return false;
        }
        
        /// <summary>
        /// Check if selected attribute is a WireTag
        /// </summary>
        /// <param name="att"></param>
        /// <returns></returns>
        public static bool IsWireTag(vdAttrib att)
        {
            if (string.IsNullOrEmpty(att.TagString))
                return false;

            if (att.TagString.Contains("_TAG"))
            {
                // This stores the value in shared static state that WireTagValue returns. A later
                // call that finds no wire tag leaves the old value in place. Only another match or
                // ClearWireTagValue replaces it.
                name = att.ValueString;
                return true;
            }
            return false;

        }

        /// <summary>
        /// Check if Pick is aldavio tag
        /// </summary>
        /// <param name="document"></param>
        /// <param name="pickPoint"></param>
        /// <returns></returns>
        public static bool IsWireTagPick(vdDocument document, gPoint pickPoint)
        {
            // Returns false when nothing is near the pick point.
            vdAttrib att = PickTagAttribute(document, pickPoint);
            if (att == null)
                return false;

            return IsWireTag(att);
        }

        /// <summary>
        /// Get Aldavio Tag from document and gPoint
        /// </summary>
        /// <param name="document"></param>
        /// <param name="pickPoint"></param>
        /// <param name="WireTagSuffix"></param>
        /// <returns></returns>
        public static string GetWireTag(vdDocument document, gPoint pickPoint, bool WireTagSuffix)
        {
            vdAttrib att = PickTagAttribute(document, pickPoint);

            if (att == null)
                return null;


            // Like any IsWireTag call, this also updates the stored WireTagValue.
            if (IsWireTag(att))
                return att.ValueString;
            return null;
        }


        /// <summary>
        /// Get tag value between separetor lines
        /// </summary>
        /// <param name="TagString"></param>
        /// <param name="requestPart"></param>
        /// <returns></returns>
        public static string GetTagPart(string TagString, TagPart requestPart)
        {
            if (TagString == null)
                return null;

            // Text without "_TAG" gives null, not an empty string.
            if (!TagString.Contains("_TAG"))
                return null;

            // A requested part that matches none of the cases returns this empty string.
            string Tagname = string.Empty;
            string[] tagfind;

            // The text is read as "unique|name|suffix", so "A_TAG|W1|X" gives UniqueTag "A_TAG",
            // TagName "W1" and Suffix "X". The split index is fixed in each case and does not come
            // from the enum's numeric value.
            switch (requestPart)
            {
                case TagPart.UniqueTag:
                    tagfind = TagString.Split('|');
                    Tagname = tagfind[0];
                    break;

                case TagPart.Suffix:
                    tagfind = TagString.Split('|');
                    Tagname = tagfind[2];
                    break;

                case TagPart.TagName:
                    tagfind = TagString.Split('|');
                    Tagname = tagfind[1];
                    break;

            }
            return Tagname;
        }

        #region[Constructor]

        /// <summary>
        /// Default constructor!
        /// </summary>
        public WireTagHelper()
        {
        }

        #endregion

        #region properties
        public static string WireTagValue
        {
            get { return name; }
        }
        #endregion

        public static void ClearWireTagValue()
        {
            name = null;
        }

        /// <summary>
        /// Check if tag suffixes are equal
        /// </summary>
        /// <param name="i_vdAttrUni"></param>
        /// <param name="i_vdAttrGlobal"></param>
        /// <returns></returns>
        public static bool AreSuffixesEqual(vdAttrib i_vdAttrUni, vdAttrib i_vdAttrGlobal)
        {
            // This compares the attributes' text strings, not their tag strings.
            string tagName1 = GetTagPart(i_vdAttrUni.TextString, TagPart.Suffix);
            string tagName2 = GetTagPart(i_vdAttrGlobal.TextString, TagPart.Suffix);

            // string.Compare compares by the current culture, not ordinally.
            return string.Compare(tagName1, tagName2) == 0;
        }

        /// <summary>
        /// Check if "TagName" is equal
        /// </summary>
        /// <param name="i_vdAttrUni"></param>
        /// <param name="i_vdAttrGlobal"></param>
        /// <returns></returns>
        public static bool AreTagNamesEqual(vdAttrib i_vdAttrUni, vdAttrib i_vdAttrGlobal)
        {
            string tagName1 = GetTagPart(i_vdAttrUni.TextString, TagPart.TagName);
            string tagName2 = GetTagPart(i_vdAttrGlobal.TextString, TagPart.TagName);

            return string.Compare(tagName1, tagName2) == 0;
        }

        /// <summary>
        /// These numbers are not the positions of the parts in the split text.
        /// </summary>
        public enum TagPart
        {
            UniqueTag = 0,
            Suffix = 1,
            TagName = 2
        }
    }
}
