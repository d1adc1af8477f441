/*
 * Finds the attribute tagged "GUID" or "ComponentArrow" on a block insert. It returns that
 * attribute's own insertion point, or null when the insert has no attribute with that tag.
 */
using VectorDraw.Professional.vdFigures; 
using VectorDraw.Geometry;
namespace AldaVio.SelectObject
{
	internal class InsertAttributeLocator
	{
		public static gPoint GetGuidAttributePosition(vdInsert txtInsert)
		{
			vdAttrib strGUID = (vdAttrib)txtInsert.Attributes.FindTagName("GUID");
			if(strGUID == null) return null;
			return (gPoint)TextOffsetFromMainObject(strGUID);
		}
		public static gPoint GetComponentArrowAttributePosition(vdInsert txtInsert)
		{
			vdAttrib attrib = (vdAttrib)txtInsert.Attributes.FindTagName("ComponentArrow");
			if(attrib == null) return null;
			return (gPoint)TextOffsetFromMainObject(attrib);
		}
		/// <summary>
		/// Returns the text's stored insertion point as is, with no offset added.
		/// </summary>
		internal static gPoint TextOffsetFromMainObject(vdText txtInsert)
		{
			return txtInsert.InsertionPoint;
		}	
	}
}
