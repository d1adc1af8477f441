using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AldaVio.HelperClasses
{
    /// <summary>
    /// Sets hourglass for the application when ready
    /// </summary>
    public class HourGlass : IDisposable 
    {
        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Shows the wait cursor for the application
        /// </summary>
        public HourGlass()
        {
            HourGlass.Enabled = true;
        }

        /// <summary>
        /// Restores the default cursor of the application
        /// </summary>
        public void Dispose()
        {
            // Dispose always turns the cursor off, even when another HourGlass is still alive.
            HourGlass.Enabled = false;
        }

        /// <summary>
        /// Gets or sets whether the application shows the wait cursor
        /// </summary>
        public static bool Enabled
        {
            get { return Application.UseWaitCursor; }
            set
            {
                // Skipping an unchanged value avoids sending a cursor message that is not needed.
                if (value == Application.UseWaitCursor) return;

                Application.UseWaitCursor = value;
                
                Form f = Form.ActiveForm;
                //send the WM_SETCURSOR message

                if (f != null)
                    SendMessage(f.Handle, 0x0020, f.Handle, (IntPtr)1);
            }
        }
    }
}
