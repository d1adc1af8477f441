/*
 * Scans a drawing for system block inserts, turns each into a Systems record and checks its name
 * against the project database, and writes a record's fields back into its insert.
 * GetSystemsErrorsFromDrawing collects one record per live insert in the filtered selection and
 * marks lookup problems by clearing DBRef and setting Description. UpdateSystemInDrawing finds the
 * insert by the record's Handle and copies the record's values into its attributes. Both methods
 * share the bCancelCurrentOperation flag and the workspace's project connection, and report
 * through the Progress and WCGenericEvent events.
 */
namespace AldaVio
{
    using System;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.vdObjects;

    using EntitySpaces.Interfaces;

    using AldaVio.Delegates;

    public partial class Utilities : AldaVio.Interfaces.IUtilities
    {
        /// <summary>
        /// The returned collection holds every record that GetSystemFromInsert produced, not only
        /// records with errors. A record counts as flagged when its DBRef is empty and its
        /// Description was replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AldaVio.ProjectFile.DAL.SystemsCollection GetSystemsErrorsFromDrawing(vdDocument VD)
        {
            AldaVio.ProjectFile.DAL.SystemsCollection results = new AldaVio.ProjectFile.DAL.SystemsCollection();
            // One query object is reused for every name lookup, so its connection name must be set
            // before the loop runs any query.
            AldaVio.ProjectFile.DAL.SystemsCollection existingSystems = new AldaVio.ProjectFile.DAL.SystemsCollection();
            AldaVio.ProjectFile.DAL.Systems DBRecord = default(AldaVio.ProjectFile.DAL.Systems);
            vdSelection select = default(vdSelection);
            Guid? sysGuid = default(Guid?);
            bool? available = default(bool?);
            int Ctr = default(int);

            existingSystems.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            select = RetreiveFilteredSelectSetFromAllLayers(new string[] { StringProtection.StringTable.Get(37828) }, VD, false, false, null);

            for (Ctr = 0; Ctr <= select.Count - 1; Ctr++)
            {
                // Cancelling returns null at once rather than the partial results.
                if (bCancelCurrentOperation) return null;
                // The total is reported as Count - 1 against the zero-based index, so five
                // entities report totals of 4 with positions 0 to 4.
                if (Progress != null)
                    Progress(this, new ProgressEventArgs(select.Count - 1, Ctr, null));

                if (((vdPrimary)select[Ctr]).Deleted) continue;
                if (!(select[Ctr] is vdInsert)) continue;

                DBRecord = GetSystemFromInsert((vdInsert)select[Ctr], VD);
                if (DBRecord == null) continue;

                // A record with no name gets an empty DBRef and a fixed name and description from
                // the string table instead of a database lookup.
                if (string.IsNullOrEmpty(DBRecord.Sysname))
                {
                    DBRecord.DBRef = string.Empty;
                    DBRecord.Sysname = StringProtection.StringTable.Get(38202);
                    DBRecord.Description = StringProtection.StringTable.Get(38220);
                }
                else if (DBRecord.Sysname.ToUpper() != StringProtection.StringTable.Get(37848))
                {
                    existingSystems.QueryReset();
                    existingSystems.Query.Where(existingSystems.Query.Sysname == DBRecord.Sysname);
                    if (existingSystems.Query.Load())
                    {
                        // A name stored more than once is ambiguous, so no GUID is assigned and
                        // the description is built from the name.
                        if (existingSystems.Count > 1)
                        {
                            DBRecord.DBRef = string.Empty;
                            DBRecord.Description = string.Format(StringProtection.StringTable.Get(37960), DBRecord.Sysname);
                        }
                        else
                        {
                            // With exactly one match, DBRef holds the text of that row's GUID.
                            sysGuid = existingSystems[0].SysNameGUID;
                            DBRecord.DBRef = sysGuid.ToString();
                        }

                        // Only the first matching row is checked. When it is marked available, any
                        // GUID set just above is cleared again and the description is overwritten.
                        available = existingSystems[0].Available;
                        if (available.Value)
                        {
                            DBRecord.DBRef = string.Empty;
                            DBRecord.Description = StringProtection.StringTable.Get(38056) + DBRecord.Sysname;
                        }
                    }
                    else
                    {
                        // An unknown name gets an empty DBRef and a description made of a table
                        // prefix followed by the name.
                        DBRecord.DBRef = string.Empty;
                        DBRecord.Description = StringProtection.StringTable.Get(37866) + DBRecord.Sysname;
                    }
                }

                results.AttachEntity(DBRecord);
            }
            bCancelCurrentOperation = false;

            if (Progress != null)
                Progress(this, new ProgressEventArgs(100, 0, null));

            // Callers must handle null, which is returned when no records were found.
            if (results.Count == 0)
                results = null;
            return results;
        }

        /// <summary>
        /// Returns true only when an insert with the record's handle exists; otherwise nothing in
        /// the drawing changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateSystemInDrawing(vdDocument VD, AldaVio.ProjectFile.DAL.Systems SystemToUpdate)
        {
            vdInsert insert = null;
            string dbrefInfo=default(string);
            vdHandle handle=null;
            bool result = false;
            Guid? sysGuid=default(Guid? );

            // This project setting joins Location and Elevation into one attribute value further
            // down.
            dbrefInfo = (string)SettingsUtilities.GetProjectSetting(SettingsPaths.Project, StringProtection.StringTable.Get(38274), StringProtection.StringTable.Get(38312), workspace);

            handle = new vdHandle(SystemToUpdate.Handle);
            if (handle != null)
                insert = (vdInsert)VD.FindFromHandle(handle, typeof(vdInsert));

            if (insert != null)
            {
                // Name and description are always written. Most other fields are written only when
                // non-empty, so blank record values leave the insert's existing attributes as they
                // are.
                SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38318), SystemToUpdate.Sysname);
                if (!string.IsNullOrEmpty(SystemToUpdate.idPrefix))
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38336), SystemToUpdate.idPrefix);
                if (!string.IsNullOrEmpty(SystemToUpdate.EquipmentName))
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38364), SystemToUpdate.EquipmentName);
                // With an elevation, the combined value goes to one attribute entry; without one,
                // the bare location goes to a different entry.
                if (!string.IsNullOrEmpty(SystemToUpdate.Elevation))
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38394), SystemToUpdate.Location + dbrefInfo + SystemToUpdate.Elevation);
                else
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38414), SystemToUpdate.Location);
                SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38434), SystemToUpdate.Description);
                if (SystemToUpdate.DBRef != "")
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38448), SystemToUpdate.DBRef);
                if (!string.IsNullOrEmpty(SystemToUpdate.User1))
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38488), SystemToUpdate.User1);
                if (!string.IsNullOrEmpty(SystemToUpdate.User2))
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38502), SystemToUpdate.User2);
                if (!string.IsNullOrEmpty(SystemToUpdate.User3))
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38516), SystemToUpdate.User3);
                if (!string.IsNullOrEmpty(SystemToUpdate.User4))
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38530), SystemToUpdate.User4);
                if (!string.IsNullOrEmpty(SystemToUpdate.IPAddress))
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38544), SystemToUpdate.IPAddress);
                if (!string.IsNullOrEmpty(SystemToUpdate.MACAddress))
                    SafeSetAttributeValue(insert, StringProtection.StringTable.Get(38566), SystemToUpdate.MACAddress);

                result = true;
                insert.ToolTip = SystemToUpdate.EquipmentName + StringProtection.StringTable.Get(38590) + SystemToUpdate.Sysname;
                sysGuid = SystemToUpdate.SysNameGUID;
                // The label carries the GUID as text, which is empty when SysNameGUID has no
                // value.
                insert.Label = sysGuid.ToString();
            }

            insert = null;
            // The event is raised whether or not the insert was found.
            if (WCGenericEvent != null)
                WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(StringProtection.StringTable.Get(38598), ""));
            bCancelCurrentOperation = false;
            return result;
        }
    }
}
