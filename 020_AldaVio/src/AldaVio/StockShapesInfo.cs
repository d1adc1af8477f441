/*
 * Carries settings for one stock shape as get/set properties with no validation: an image, a
 * number, a description, per-side tear flags, per-side bulge values and two text placement flags.
 * The class stores values and computes nothing.
 */
namespace AldaVio
{
    public class StockShapesInfo
    {
        /// <summary>
        /// Left null until set, so readers of ShapeImage must handle a missing image.
        /// </summary>
        private System.Drawing.Image _ShapeImage;

        public System.Drawing.Image ShapeImage
        {
            get { return _ShapeImage; }
            set { _ShapeImage = value; }
        }

        /// <summary>
        /// There is one tear flag per side (left, top, bottom and right). Each is false by default
        /// and is set on its own.
        /// </summary>
        private bool _TearLeft = false;

        public bool TearLeft
        {
            get { return _TearLeft; }
            set { _TearLeft = value; }
        }

        private bool _TearTop = false;

        public bool TearTop
        {
            get { return _TearTop; }
            set { _TearTop = value; }
        }

        private bool _TearBottom = false;

        public bool TearBottom
        {
            get { return _TearBottom; }
            set { _TearBottom = value; }
        }

        private bool _TearRight = false;

        public bool TearRight
        {
            get { return _TearRight; }
            set { _TearRight = value; }
        }

        private int _ShapeNumber = 0;

        public int ShapeNumber
        {
            get { return _ShapeNumber; }
            set { _ShapeNumber = value; }
        }

        /// <summary>
        /// Each of the four bulge values starts at 0.15. The setters accept any double, including
        /// negatives, without clamping.
        /// </summary>
        private double _BulgeLeft = 0.15;

        public double BulgeLeft
        {
            get { return _BulgeLeft; }
            set { _BulgeLeft = value; }
        }

        private double _BulgeTop = 0.15;

        public double BulgeTop
        {
            get { return _BulgeTop; }
            set { _BulgeTop = value; }
        }

        private double _BulgeRight = 0.15;

        public double BulgeRight
        {
            get { return _BulgeRight; }
            set { _BulgeRight = value; }
        }

        private double _BulgeBottom = 0.15;

        public double BulgeBottom
        {
            get { return _BulgeBottom; }
            set { _BulgeBottom = value; }
        }



        /// <summary>
        /// TextOutside and ForceCenter both default to false, and this class does not stop both
        /// from being true.
        /// </summary>
        private bool _TextOutside = false;

        public bool TextOutside
        {
            get { return _TextOutside; }
            set { _TextOutside = value; }
        }

        private bool _ForceCenter = false;

        public bool ForceCenter
        {
            get { return _ForceCenter; }
            set { _ForceCenter = value; }
        }

        /// <summary>
        /// Starts as an empty string, so Description is never null unless a caller assigns null.
        /// </summary>
        private string _Description = "";
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }


    }
}
