using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace AldaVio.GeneralGraphicsTools
{
    /// <summary>
    /// The block type of a mechanical block built from dimensions (see CreateBlock.CreateEquipmentBlock).
    /// </summary>
    public class BlockTypeStatus
    {
        private string _blockType;

        public void SetBlockType(string blockType) { _blockType = blockType; }

        public string GetBlockType() { return _blockType; }

        public override string ToString() { return _blockType; }
    }

    /// <summary>
    /// Builds the front elevation of equipment from its dimensions: each shape is a closed outline
    /// of the given width and height standing on the origin, in the document set by SetDocument.
    /// Depth does not show in a front view; eps (the caller's text scale) does not change the outline.
    /// </summary>
    public class CreateModel
    {
        private vdDocument _document;

        public void SetDocument(vdDocument document) { _document = document; }

        public vdSelection Cylinder(double height, double depth, double eps, double width)
        {
            return Outline(new gPoint(0, 0), new gPoint(width, 0), new gPoint(width, height), new gPoint(0, height));
        }

        public vdSelection CreateRectPower(double height, double width, double depth, double eps)
        {
            return Outline(new gPoint(0, 0), new gPoint(width, 0), new gPoint(width, height), new gPoint(0, height));
        }

        public vdSelection Pyramid(int height, double depth, double eps, double width)
        {
            return Outline(new gPoint(0, 0), new gPoint(width, 0), new gPoint(width / 2, height));
        }

        public vdSelection CreateHTPower(double height, double depth, double eps, double width)
        {
            return Outline(new gPoint(0, 0), new gPoint(width, 0), new gPoint(width, height), new gPoint(0, height));
        }

        public vdSelection Cube(int height, double width, double depth, double eps)
        {
            return Outline(new gPoint(0, 0), new gPoint(width, 0), new gPoint(width, height), new gPoint(0, height));
        }

        private vdSelection Outline(params gPoint[] corners)
        {
            vdPolyline pline = new vdPolyline();
            pline.SetUnRegisterDocument(_document);
            pline.setDocumentDefaults();
            foreach (gPoint corner in corners)
                pline.VertexList.Add(new Vertex(corner.x, corner.y, 0, 0));
            pline.Flag = VdConstPlineFlag.PlFlagCLOSE;

            vdSelection selection = new vdSelection();
            selection.AddItem(pline, false, vdSelection.AddItemCheck.Nochecking);
            return selection;
        }
    }
}
