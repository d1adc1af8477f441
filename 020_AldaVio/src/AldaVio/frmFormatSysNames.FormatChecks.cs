using System;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio
{
    // The members the Load handler and ChildViewLoad call (written from those callers).
    public partial class frmFormatSysNames
    {
        /// <summary>The chosen format's parts carry the name of the format they belong to.</summary>
        private void InitializeSelfRefFormat()
        {
            SysNameFormatMaster formatMaster = _ws.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid)lookUpEditFormat.EditValue);
            foreach (SysNameFormatDetail detail in formatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail)
            {
                if (string.IsNullOrEmpty(detail.FormatName))
                    detail.FormatName = formatMaster.FormatName;
            }
        }

        /// <summary>Every part but the last needs a delimiter before the next one; the message label says when one lacks it.</summary>
        private void CheckFormatSeperators()
        {
            SysNameFormatMaster formatMaster = _ws.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid)lookUpEditFormat.EditValue);
            SysNameFormatDetailCollection details = formatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail;
            labelControl5.Text = String.Empty;
            for (int i = 0; i < details.Count - 1; i++)
            {
                if (string.IsNullOrEmpty(details[i].Delimiter))
                {
                    labelControl5.Text = string.Format(xlate.TR("The part \"{0}\" has no separator."), details[i].Field);
                    return;
                }
            }
        }

        /// <summary>The column stays visible but cannot be edited.</summary>
        private void DisableColumns(DevExpress.XtraGrid.Columns.GridColumn column)
        {
            column.OptionsColumn.AllowEdit = false;
        }
    }
}
