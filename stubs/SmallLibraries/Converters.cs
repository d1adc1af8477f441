// Stand-ins for the drawing converters vdxFcnv (DWG open/save) and OpenVDF (file preview). The
// VectorDraw stand-in has one plain file format, so a "DWG" is opened and saved in that format.
// Only what the main program calls.
using System.Drawing;
using VectorDraw.Professional.vdObjects;

namespace vdxFcnv
{
    public static class ConversionUtilities
    {
        public static bool OpenDwg(vdDocument doc, string fileName)
        {
            return doc.Open(fileName);
        }

        public static bool SaveDwg(vdDocument doc, string fileName)
        {
            return doc.SaveAs(fileName);
        }
    }
}

namespace OpenVDF
{
    public static class ConversionUtilities
    {
        /// <summary>
        /// The preview image stored in a drawing file (null when the file has none or does not
        /// open).
        /// </summary>
        public static Image OpenVdf_FilePreview(string fileName)
        {
            vdDocument doc = new vdDocument();
            return doc.Open(fileName) ? doc.FileProperties.Preview : null;
        }
    }
}
