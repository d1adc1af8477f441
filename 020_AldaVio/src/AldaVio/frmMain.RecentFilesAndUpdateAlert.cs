/*
 * Keeps a six-slot most-recently-used list of project paths in the user settings, runs an
 * auto-save countdown shown in a status bar item, opens settings and project folders in the shell,
 * and raises an update alert after a background check. The recent-file methods cache nothing and
 * re-read slots MRU0 to MRU5 on every call. The countdown needs SettingsChanged to set StartTime
 * and start timer2 before timer_Timer counts it down. The update check sets _updateAvailable on a
 * worker thread, then enables timer5 on the form's thread, and timer5's tick shows the alert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using AldaVio.Interfaces;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        #region Class Methods

        internal MRUItem[] GetMRUItems()
        {
            // Reads the six MRU slots, MRU0 to MRU5 (each holds a project file path; the name shown
            // is the file's name). An empty slot still produces an MRUItem, with an empty path, so
            // the array always has six elements.
            string[] fileNames = new string[6];
            MRUItem[] items = new MRUItem[6];

            for (int i = 0; i <= 5; i++)
            {
                fileNames[i] = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "MRU" + i.ToString(), "");
                items[i] = new MRUItem(Path.GetFileNameWithoutExtension(fileNames[i]), fileNames[i]);
            }

            return items;
        }

        internal void ClearMRUItems()
        {
            for (int i = 0; i <= 5; i++)
            {
                SettingsUtilities.SetProjectSetting(SettingsPaths.User, "MRU" + i.ToString(), "");
            }
        }

        internal void AddMRUItem(string fileName, string caption)
        {
            string[] fileNames = new string[6];
            // The queue holds the stored paths in slot order, oldest first, and skips empty slots,
            // so gaps close up when the list is written back.
            Queue<MRUItem> items = new Queue<MRUItem>();

            for (int i = 0; i <= 5; i++)
            {
                fileNames[i] = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "MRU" + i.ToString(), "");
                if (string.IsNullOrEmpty(fileNames[i]))
                    continue;

                items.Enqueue(new MRUItem(Path.GetFileNameWithoutExtension(fileNames[i]), fileNames[i]));
            }

            MRUItem newItem = new MRUItem(caption, fileName);
            // Whether an existing entry counts as a duplicate depends on MRUItem's equality. On a
            // match, nothing is written.
            if (items.Contains(newItem))
                return;

            // With six entries stored, the one from the lowest slot is dropped, so after
            // rewriting, the old MRU1 to MRU5 move down to MRU0 to MRU4 and the new file lands in
            // MRU5.
            if (items.Count >= 6)
                items.Dequeue();

            items.Enqueue(newItem);

            // Only slots 0 to Count-1 are written, in queue order.
            for (int i = 0; i <= items.Count - 1; i++)
            {
                SettingsUtilities.SetProjectSetting(SettingsPaths.User, "MRU" + i.ToString(), items.ToArray()[i].Path);
            }
        }

        /// <summary>
        /// Treats tickCount as seconds and returns minutes:seconds. For example, 125 gives "02:05".
        /// The "00" format only pads, so 6000 gives "100:00".
        /// </summary>
        public string ConvertToTime(long tickCount)
        {
            long tickCounter = tickCount;
            string Time;
            long min;
            min = (tickCounter / 60);
            Time = min.ToString("00") + ":" + (tickCounter % 60).ToString("00");
            return Time;
        }
        #endregion
        #region Class Events

        private void barButtonRunCommand1_ItemClick(object sender, ItemClickEventArgs e)
        {
            CommandLine.PostExecuteCommand("");
        }

        private void barButtonRunCommand2_ItemClick(object sender, ItemClickEventArgs e)
        {
            CommandLine.PostExecuteCommand("");
        }

        private void timer_Timer(object sender, EventArgs e)
        {
            // Each tick takes one second off the remaining time and shows it in the status bar.
            StartTime -= 1;

            barStaticItem2.Caption = _autoSaveCaption + ConvertToTime(StartTime);

            if (StartTime != 0)
                return;

            // At zero the timer is stopped, everything is saved, and StartTime is reset from the
            // configured value before the timer restarts, so each cycle counts down from the full
            // interval.
            timer2.Stop();
            Commands.AutoSaveAll(_workspace);
            StartTime = ConvertSetTime(_autoSaveTime);
            timer2.Start();
        }

        public void SettingsChanged()
        {
            // An empty StartTime application setting means auto-save is off. The timer is stopped
            // and the off caption is shown.
            _autoSaveTime = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "StartTime", "");

            if (_autoSaveTime == "")
            {
                timer2.Stop();
                barStaticItem2.Caption = _autoSaveOffCaption;
                barStaticItem2.Refresh();
            }
            else
            {
                _autoSaveTime = string.Concat("0", _autoSaveTime);
                StartTime = ConvertSetTime(_autoSaveTime);
                timer2.Start();
            }

            // Falls back to the "VS2003" skin when the user has none stored.
            string layoutStyle = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "skin", "VS2003");
            defaultLookAndFeel1.LookAndFeel.SetSkinStyle(layoutStyle);
        }
        #endregion

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Does nothing unless the workspace has an active project.
            if (!Commands.IsActiveProject(this._workspace, true)) return;

            // Opens the folder that contains the current project file.
            Process.Start(Path.GetDirectoryName(_workspace.CurrentProjectLocation.FullName));
        }

        private void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The local named Path hides System.IO.Path, so the class is fully qualified on the
            // next line.
            string Path = SettingsUtilities.GetSettingsFilePath(SettingsPaths.Application);
            Path = System.IO.Path.GetDirectoryName(Path);
            Process.Start(Path);
        }

        private void barButtonItemUserSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            string path = SettingsUtilities.GetSettingsFilePath(SettingsPaths.User);
            path = System.IO.Path.GetDirectoryName(path);
            Process.Start(path);
        }

        private void bgwfeedback(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker's thread. The result is only stored here and read
            // later by ShowUpdateAlert.
            _updateAvailable = _frmCheckForUpdates.hasinternet(false);
            // Invoke enables timer5 from the form's thread rather than the worker's.
            this.Invoke(new MethodInvoker(EnableUpdateAlertTimer));
        }

        private void alertControl_AlertClick(object sender, AlertClickEventArgs e)
        {
            _frmCheckForUpdates.Show();
        }

        private void EnableUpdateAlertTimer()
        {
            timer5.Enabled = true;
        }

        private void updateAlertTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each enable produce a single alert attempt.
            timer5.Enabled = false;

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(ShowUpdateAlert));
                return;
            }

            ShowUpdateAlert();
        }

        private void ShowUpdateAlert()
        {
            if (!_updateAvailable)
                return;

            // The alert's caption and text go through the translator, with the Update resource
            // image.
            AlertInfo info = new AlertInfo(xlate.TR(""), xlate.TR(""), Properties.Resources.Update);

            alertControl1.ShowPinButton = false;
            alertControl1.FormLocation = AlertFormLocation.BottomRight;
            alertControl1.AlertClick += new AlertClickEventHandler(alertControl_AlertClick);
            alertControl1.Show(this, info);

            // When the check-for-updates form is already open, its version display is refreshed,
            // on its own thread if needed.
            if (!_frmCheckForUpdates.Visible)
                return;

            if (_frmCheckForUpdates.InvokeRequired)
            {
                _frmCheckForUpdates.Invoke(new MethodInvoker(_frmCheckForUpdates.RefreshVersion));
                return;
            }

            _frmCheckForUpdates.RefreshVersion();
        }
    }
}
