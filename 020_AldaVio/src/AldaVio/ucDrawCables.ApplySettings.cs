// Moved from ucDrawCables.SettingsAndEntryMode.cs: a handler of another panel (cableDrawSettingControl and DrawCableInfo.CableDrawSetting exist nowhere; nothing wires it). It stays out of the build.
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using AldaVio.Interfaces;
namespace AldaVio;
    public partial class ucDrawCables
    {
    private void barButtonItemApplySettings_ItemClick(
        object sender,
        ItemClickEventArgs e)
    {
        this.cableInfo.CableDrawSetting = cableDrawSettingControl.CableDrawSetting;
    }
    }
