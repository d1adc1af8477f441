/*
 * Holds a title, bitmap, message and link text as plain settable properties with no checks, plus
 * two static helpers returning fixed booleans.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Protection
{
    internal class ProtectionInfo
    {
        private string _title;
        public string Title { get { return _title; } set { _title = value; } }

        private Bitmap _image;
        public Bitmap Image { get { return _image; } set { _image = value; } }

        private string _message;
        public string Message { get { return _message; } set { _message = value; } }

        private string _linkText;
        public string LinkText { get { return _linkText; } set { _linkText = value; } }
        /// <summary>
        /// The constructor sets nothing, so all four properties read null until assigned.
        /// </summary>
        public ProtectionInfo()
        {
        }
        internal static bool ReturnsTrue() { return true; }
        internal static bool ReturnsFalse() { return false; }
    }
}
