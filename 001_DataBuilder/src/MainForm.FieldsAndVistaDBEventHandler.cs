/*
 * Holds the main form's shared static state (an engine reference, a registry key path, and display
 * text and icons for five database access modes) and defines a handler class that wraps an event
 * delegate for registration with the database engine. The handler always reports the TestMode
 * event type and no user data.
 */
using System.Drawing;
using System.Windows.Forms;
using VistaDB.DDA;

namespace DataBuilder
{
    /// <summary>
    /// VistaDB DataBuilder
    /// </summary>
    public partial class MainForm : Form
    {
        #region Fields
        
        private static VistaDBEngine engine = VistaDBEngine.Connections;
        /// <summary>
        /// Prefixing the hive's full name gives a complete key name such as
        /// HKEY_CURRENT_USER\Software\..., rather than a subkey relative to an opened hive.
        /// </summary>
        private static readonly string regPath = Microsoft.Win32.Registry.CurrentUser.Name + "\\Software\\VistaDB Software Inc\\VistaDB3\\DataBuilder";

        /// <summary>
        /// Parallel to AccessModeImages: entry i here describes the same access mode as icon i
        /// there, so both arrays must keep the same order and length.
        /// </summary>
        private static readonly string[] AccessModeStrings = new[]
                                            {
                                                "Exclusive Read-Write Access",
                                                "Exclusive Read-Only Access",
                                                "Non-Exclusive Read-Write Access",
                                                "Non-Exclusive Read-Only Access",
                                                "Shared Read-Only Access"
                                            };

        private static readonly Icon[] AccessModeImages = new[]
                                            {
                                                Properties.Resources.openmode_rwx,
                                                Properties.Resources.openmode_rx,
                                                Properties.Resources.openmode_rw,
                                                Properties.Resources.openmode_r,
                                                Properties.Resources.openmode_rs
                                            };
        #endregion
    }

    public class VistaDBEventHandler : IVistaDBHandler
    {
        #region Constructor

        public VistaDBEventHandler(EventHook method)
        {
            // Combining a delegate with the unset field yields just that delegate, so Handler
            // returns null if method is null.
            eventHook += method;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The event execution method.
        /// </summary>
        public EventHook Handler
        {
            get { return eventHook; }
        }

        /// <summary>
        /// The execution type.
        /// </summary>
        public EventType Type
        {
            get { return EventType.TestMode; }
        }

        /// <summary>
        /// Optional data.
        /// </summary>
        public object UsersData
        {
            get { return null; }
        }

        #endregion

        #region Fields

        private readonly EventHook eventHook;

        #endregion
    }
}
