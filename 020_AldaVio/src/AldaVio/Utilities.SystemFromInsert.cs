/*
 * Builds a Systems record from a drawing block insert by reading its attribute values. Which
 * attribute tags it reads depends on the insert's block name and on the entity type stored in its
 * extended data. GetSystemFromInsert calls SafeGetAttributeValueFromTagString for each field, and
 * that method turns a failed lookup into empty text, so a missing attribute leaves its field empty
 * instead of stopping the read. SafeSetAttributeValue is the matching write, and it reports
 * failure as false instead of throwing. The location separator comes from project settings when a
 * workspace exists, and is the fixed text "LOC" otherwise.
 */
using System;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdCollections;
using System.Windows.Forms;
using AldaVio.Interfaces;
using VectorDraw.Render;
using DevExpress.XtraReports.UI;


namespace AldaVio
{
    public partial class Utilities : IUtilities
    {
        /// <summary>
        /// Returns null when the current operation is cancelled or the insert has no entity type in
        /// its extended data, and a filled-in Systems otherwise. A block named INSTRUMENT, in any
        /// casing, is read by its extended-data type with tags chosen per type. Any other block is
        /// read with one generic tag set and then has its location split at the separator.
        /// </summary>
        public Systems GetSystemFromInsert(vdInsert ins, vdDocument VD)
        {
            Systems aSystem = null;
            string separator = null;
            int pos = 0;

            // This check comes before any setting lookup or attribute read, so a cancelled
            // operation returns at once.
            if (bCancelCurrentOperation) return null;

            if (workspace == null)
            {
                separator = "LOC";
            }
            else
            {
                separator = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "FuseSettings", "FuseAttribute", workspace);
            }

            aSystem = new Systems();
            // The extended-data type only decides whether reading goes on. EntityType is then
            // overwritten with the block name, so every later test of EntityType sees the block
            // name.
            aSystem.EntityType = XDataFunctions.GetWCEntity_Type(ins);
            if (string.IsNullOrEmpty(aSystem.EntityType)) return null;

            aSystem.AppID = XDataFunctions.GetWCCloseSet(ins);
            aSystem.EntityType = ins.Block.Name;

            #region "Read Common Info"

            if (aSystem.EntityType.ToUpper() == "INSTRUMENT")
            {
                // FUNC is the default name for every instrument. Branches that read another name
                // tag replace it, PILEATTACHEDJB keeps it, and an unmatched type returns with only
                // the name and handle set.
                aSystem.Sysname = SafeGetAttributeValueFromTagString(ins, "FUNC");
                aSystem.Handle = ins.Handle.ToStringValue();

                if (string.IsNullOrEmpty(XDataFunctions.GetWCEntity_Type(ins)))
                    return aSystem;

                // These are exact comparisons, so only these two casings of the GM header type
                // match. WI_HEADER below is compared upper-cased and so matches any casing.
                if (XDataFunctions.GetWCEntity_Type(ins) == "GM HEADER" || XDataFunctions.GetWCEntity_Type(ins) == "GM Header")
                {
                    aSystem.Elevation = SafeGetAttributeValueFromTagString(ins, "ELEVATION");
                    aSystem.Manufacturer = SafeGetAttributeValueFromTagString(ins, "MFG_REF");
                    aSystem.Location = SafeGetAttributeValueFromTagString(ins, "LOC");
                    aSystem.Category = SafeGetAttributeValueFromTagString(ins, "ITEMCAT");
                    aSystem.Sysname = SafeGetAttributeValueFromTagString(ins, "GM");
                    aSystem.Handle = ins.Handle.ToStringValue();
                }
                else if (XDataFunctions.GetWCEntity_Type(ins) == "T_Ind_Std")
                {
                    aSystem.Elevation = SafeGetAttributeValueFromTagString(ins, "ELEVATION");
                    aSystem.Manufacturer = SafeGetAttributeValueFromTagString(ins, "MFG");
                    aSystem.Location = SafeGetAttributeValueFromTagString(ins, "CIRCUIT");
                    aSystem.Category = SafeGetAttributeValueFromTagString(ins, "ITEMCAT");
                    aSystem.Sysname = SafeGetAttributeValueFromTagString(ins, "FUNC");
                    aSystem.Handle = ins.Handle.ToStringValue();
                }
                else if (XDataFunctions.GetWCEntity_Type(ins) == "TG_Header")
                {
                    aSystem.Elevation = SafeGetAttributeValueFromTagString(ins, "ELEVATION");
                    aSystem.Manufacturer = SafeGetAttributeValueFromTagString(ins, "MFG");
                    aSystem.Location = SafeGetAttributeValueFromTagString(ins, "TGHSYS");
                    aSystem.Category = SafeGetAttributeValueFromTagString(ins, "ITEMCAT");
                    aSystem.Sysname = SafeGetAttributeValueFromTagString(ins, "FUNC");
                    aSystem.Handle = ins.Handle.ToStringValue();
                }
                else if (XDataFunctions.GetWCEntity_Type(ins) == "PILEATTACHEDJB")
                {
                    // This type stores pile depth in the elevation field and reads no name tag of
                    // its own.
                    aSystem.Elevation = SafeGetAttributeValueFromTagString(ins, "PADEPTH");
                    aSystem.Manufacturer = SafeGetAttributeValueFromTagString(ins, "MFG");
                    aSystem.Location = SafeGetAttributeValueFromTagString(ins, "LOC");
                    aSystem.Category = SafeGetAttributeValueFromTagString(ins, "ITEMCAT");
                    aSystem.FieldNumber = SafeGetAttributeValueFromTagString(ins, "FIELDNO");
                    aSystem.Handle = ins.Handle.ToStringValue();
                }
                else if (XDataFunctions.GetWCEntity_Type(ins) == "PA_JB_HEADER")
                {
                    // Unlike the other branches, this one fills Alias and leaves Elevation unset.
                    aSystem.Alias = SafeGetAttributeValueFromTagString(ins, "REF");
                    aSystem.Manufacturer = SafeGetAttributeValueFromTagString(ins, "MFG");
                    aSystem.Location = SafeGetAttributeValueFromTagString(ins, "LOC");
                    aSystem.Category = SafeGetAttributeValueFromTagString(ins, "ITEMCAT");
                    aSystem.Sysname = SafeGetAttributeValueFromTagString(ins, "EQUIPNO");
                    aSystem.Handle = ins.Handle.ToStringValue();
                }
                else if (XDataFunctions.GetWCEntity_Type(ins).ToUpper() == "WI_HEADER")
                {
                    aSystem.Elevation = SafeGetAttributeValueFromTagString(ins, "ELEVATION");
                    aSystem.Manufacturer = SafeGetAttributeValueFromTagString(ins, "MFG");
                    aSystem.Location = SafeGetAttributeValueFromTagString(ins, "LOC");
                    aSystem.Category = SafeGetAttributeValueFromTagString(ins, "ITEMCAT");
                    aSystem.FieldNumber = SafeGetAttributeValueFromTagString(ins, "FIELDNO1");

                    if (aSystem.Sysname == "T")
                    {
                        aSystem.Sysname = SafeGetAttributeValueFromTagString(ins, "FUNC");

                        if (aSystem.Sysname.ToUpper() == "TEMPERED_SENSOR")
                        {
                            aSystem.FieldNumber = "I";
                        }
                    }

                    aSystem.Handle = ins.Handle.ToStringValue();
                }
            }
            else
            {
                // This is the generic tag set used for every block not named INSTRUMENT.
                aSystem.Elevation = SafeGetAttributeValueFromTagString(ins, "ELEVATION");
                aSystem.Manufacturer = SafeGetAttributeValueFromTagString(ins, "MANUFACTURER");
                aSystem.EquipmentName = SafeGetAttributeValueFromTagString(ins, "EQUIPMENT NAME");

                // GMSYS replaces MANUFACTURER when it is empty. It always replaces it for the
                // exact type "GM Header"; other casings of that type keep MANUFACTURER.
                if (string.IsNullOrEmpty(aSystem.Manufacturer) || aSystem.EntityType == "GM Header")
                {
                    aSystem.Manufacturer = SafeGetAttributeValueFromTagString(ins, "GMSYS");
                }

                aSystem.Location = SafeGetAttributeValueFromTagString(ins, "LOCATION");
                aSystem.Category = SafeGetAttributeValueFromTagString(ins, "ITEMCAT");
                aSystem.Sysname = SafeGetAttributeValueFromTagString(ins, "FUNC");
                aSystem.Handle = ins.Handle.ToStringValue();

                // Example: with separator "LOC" and LOCATION "B12LOC3", IndexOf gives 3, so
                // Location becomes "B12" and Elevation becomes "3". That replaces the ELEVATION
                // attribute read above. Only the first occurrence of the separator is used for the
                // split.
                if (aSystem.Location != null && aSystem.Location.Contains(separator))
                {
                    pos = aSystem.Location.IndexOf(separator);
                    // Skips the whole separator, so the elevation holds only the text after it.
                    aSystem.Elevation = aSystem.Location.Substring(pos + separator.Length);
                    aSystem.Location = aSystem.Location.Substring(0, pos);
                }
            }

            #endregion

            return aSystem;
        }

        public string SafeGetAttributeValueFromTagString(vdInsert ins, string tag)
        {
            string val;
            try
            {
                // Any exception here is caught below, including one from a null insert or a null
                // attributes collection, so this method never throws to its caller.
                val = ins.Attributes.GetAt(tag).ToString();
            }
            catch (Exception)
            {
                // A failed lookup (the insert has no attribute with this tag) gives empty text,
                // so a missing attribute reads back as an empty value, never as its tag name.
                val = string.Empty;
            }

            return val;
        }


        /// <summary>
        /// Returns false for a null tag or value without touching the insert, and false when the
        /// write throws. Otherwise it returns whatever SetAttributeValue reports.
        /// </summary>
        public bool SafeSetAttributeValue(vdInsert ins, string tag, string value)
        {
            if (tag == null || value == null)
                return false;
            try
            {
                return ins.SetAttributeValue(tag, value);
            }
            catch
            {
                return false;
            }
        }
    }
}
