/*
 * Two toolbar handlers on the equipment library form that act on the equipment row currently
 * selected in m_bindingSource. One opens a save-as dialog for that equipment. The other checks
 * feature permissions, copies the equipment's fields into a new Systems record, and opens the
 * system-name assignment dialog in New mode for it.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using DevExpress.XtraPrinting;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using DevExpress.XtraEditors.Mask;

namespace  AldaVio
{
    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Opens the save-as dialog for the selected equipment, and does nothing when no row is
        /// current.
        /// </summary>
        private void ShowLegendButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GlobalDataAccess.Equipment equip=null;
            equip= (GlobalDataAccess.Equipment)m_bindingSource.Current;
            if (equip!=null)
            {
                frmSaveEquipmentAs frm = new frmSaveEquipmentAs(_application, equip);
                frm.ShowDialog();
            }
        }
        private void CreateSystemName_ItemClick(object sender, EventArgs e)
        {
            frmAssignSysNames frm=null;
            // Every library needs ManageEquipmentDB, and the global library also needs the Edit
            // feature.
            if (!App.Instance.Features.HasFeature(FeatureClass.ManageEquipmentDB))
            {
                XtraMessageBox.Show("You are not authorized to perform this operation."); return;
            }
            bool IsGlobalRoot = IsGlobalLibrary();
            if (IsGlobalRoot)
            {
               
                if (!App.Instance.Features.HasFeature(FeatureClass.Edit))
                {
                    XtraMessageBox.Show("You are not authorized to perform this operation."); return;
                }
            }
            frm = new frmAssignSysNames(_application);
            if (frm !=null) frm.FormMode = frmAssignSysNames.FormModes.New;
            GlobalDataAccess.Equipment equip = (GlobalDataAccess.Equipment)m_bindingSource.Current;
            // With no current row, the handler returns without showing the dialog.
            if (equip == null) return;
            ProjectFile.DAL.Systems System = new ProjectFile.DAL.Systems();
            System.User1 = (string)equip.User1;
            System.Sysname = equip.EquipmentName; 
            // Manufacturer carries the equipment GUID as text, while User2 takes the name from the
            // linked manufacturer record.
            System.Manufacturer = equip.EquipmentGUID.ToString();
            System.User2 = equip.UpToManufacturersByFKManufacturer.ManufacturerName;;
            // The unit-cost key is narrowed to short to fit User6.
            System.User6 = (short)equip.FKUnitCost;
            System.User3 = equip.User3;
            System.User4 = equip.User4;
            // The dialog gets the equipment and the prefilled record before it is shown, with the
            // add-many button enabled.
            frm.LockControl(equip, System);
            if (frm != null) frm.ShowAddManyButton = true;
            frm.ShowDialog();
        }
    }
}
