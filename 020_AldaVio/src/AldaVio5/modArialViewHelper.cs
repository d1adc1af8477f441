using System.Windows.Forms;
using Microsoft.Win32;


namespace AldaVio5
{
    public partial class modArialViewHelper
    {
        private const string MODULE_NAME = "modArialViewHelper";
        /// <summary>
        /// Raster operation codes passed to SetROP2 as nDrawMode; XOR drawing lets a second
        /// identical draw restore the pixels underneath.
        /// </summary>
        private const int R2_XORPEN = 7;
        private const int R2_NOTXORPEN = 10;

        [System.Runtime.InteropServices.DllImport("gdi32")]
        public static extern int SetROP2(int hDC, int nDrawMode);

        public modArialViewHelper()
        {
            InitializeHelper(this);
        }

        /// <summary>
        /// Proxy of the base (object) constructor call; object's constructor does no work.
        /// </summary>
        private static void InitializeHelper(object b)
        {
        }
    }
}
