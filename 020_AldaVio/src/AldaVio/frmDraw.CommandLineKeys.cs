/*
 * Routes keystrokes from the drawing form to the main form's command line, and handles some
 * shortcuts on the spot. Nothing happens while the layout has an overall action running, when
 * there is no main form, or when the command line is hidden. Function keys toggle snap and drawing
 * modes on the active document, and Delete runs Erase when no command is active. Space can be sent
 * as Enter. Apart from the early exits, each key is then passed to the command line as a window
 * message.
 */
using System;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using AldaVio.Interfaces;

namespace AldaVio
{
    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IIsDirtySaveAndClose, IWCEmpty
    {

        #region Private Methods

        /// <summary>
        /// Returns without forwarding anything when an overall action is active, the main form is
        /// missing, the command line is hidden, or the key is Up or Down.
        /// </summary>
        private void HandleCommandLineKeyDown(KeyEventArgs e, ref bool handled)
        {
            if (vdScrollableControl1.BaseControl.ActiveDocument.ActiveLayOut.OverAllActiveAction != null)
            {
                return;
            }

            if (_MainForm != null)
            {
                var VCommandLine = _MainForm.CommandLine;

                if (!VCommandLine.Visible)
                    return;

                if (e.KeyData == Keys.Up)
                    return;
                else if (e.KeyData == Keys.Down)
                    return;

                // One message aimed at the command line's handle is reused, and only its WParam
                // changes between the Enter substitution and normal forwarding.
                Message VMsg = new Message();

                VMsg.HWnd = VCommandLine.Handle;
                VMsg.Msg = 0x0100;

                switch (e.KeyData)
                {
                    case Keys.Space:
                        {
                            // Space becomes Enter only when the setting is on and no command is
                            // running, and 13 is the value of Keys.Enter. The return stops the
                            // space itself from being forwarded. Otherwise the space falls through
                            // and is forwarded unchanged.
                            if (SpaceBarIsEnterKey &&
                                vdScrollableControl1.BaseControl.ActiveDocument.CommandAction == null)
                            {
                                VMsg.WParam = new IntPtr(13);

                                VCommandLine.vdProcessKeyMessage(ref VMsg);

                                return;
                            }

                            break;
                        }
                    case Keys.Delete:
                        {
                            // Erase is routed only when no command is active, but the Delete key
                            // is still forwarded below either way.
                            if (vdScrollableControl1.BaseControl.ActiveDocument.CommandAction == null)
                            {
                                application.Commands.CommandRouter("Erase");
                            }

                            break;
                        }
                    case Keys.F3:
                        {
                            ToggleOsnapDisabled();
                            break;
                        }
                    case Keys.F7:
                        {
                            vdScrollableControl1.BaseControl.ActiveDocument.GridMode = !vdScrollableControl1.BaseControl.ActiveDocument.GridMode;
                            break;
                        }
                    case Keys.F8:
                        {
                            vdScrollableControl1.BaseControl.ActiveDocument.OrthoMode = !vdScrollableControl1.BaseControl.ActiveDocument.OrthoMode;
                            break;
                        }
                    case Keys.F9:
                        {
                            vdScrollableControl1.BaseControl.ActiveDocument.SnapMode = !vdScrollableControl1.BaseControl.ActiveDocument.SnapMode;
                            break;
                        }
                    case Keys.F10:
                        {
                            vdScrollableControl1.BaseControl.ActiveDocument.PolarTrack = !vdScrollableControl1.BaseControl.ActiveDocument.PolarTrack;
                            break;
                        }
                }

                // Every key that reaches this point, the toggle keys included, is forwarded as its
                // full KeyData, so modifier bits are part of the value. For example, Shift+A is
                // sent as Keys.A | Keys.Shift.
                VMsg.WParam = new IntPtr((int)e.KeyData);

                VCommandLine.vdProcessKeyMessage(ref VMsg);
            }
        }

        #endregion
    }
}
