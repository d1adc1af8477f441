// Stand-in for the drawing preview reader OpenVDF (file preview), on the VectorDraw stand-in's own
// plain file format. (vdxFcnv, the DWG converter,
// stands in the VectorDraw stand-in, stubs/VectorDraw/Surface.cs.) Only what the main program calls.
using System.Drawing;
using VectorDraw.Professional.vdObjects;

namespace OpenVDF
{
    public static class ConversionUtilities
    {
        /// <summary>
        /// The preview image of a drawing file: the one stored in it, else its model drawn small
        /// (null when the file does not open).
        /// </summary>
        public static Image OpenVdf_FilePreview(string fileName)
        {
            vdDocument doc = new vdDocument();
            if (!doc.Open(fileName)) return null;
            return doc.FileProperties.Preview ?? doc.Model.Printer.DrawToBitmap(128, 128);
        }
    }
}
