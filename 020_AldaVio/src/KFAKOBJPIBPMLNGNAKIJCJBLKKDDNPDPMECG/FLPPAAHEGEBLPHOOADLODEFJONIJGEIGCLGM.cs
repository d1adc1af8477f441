/*
 * Decides what the current user may do with a named command or a stored permission entry.
 * GetPermission looks up the command's method name in a lazily built table of resolved texts, and
 * EvaluateCommand picks a result from that position and the workspace's AppMode. Some positions
 * defer to the three flag checks, which share GetStoredPermissions; it filters the permissions
 * collection by entry name and the user's group, then reads row zero. The static NagCounter is
 * shared by every caller. It grows on counted GetPermission calls and, in XL mode, shows a dialog
 * and resets once it reaches five.
 */
namespace KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG {
    using System.Collections.Generic;
    using DevExpress.XtraEditors;
    using AldaVio;
    using AldaVio.Permissions.DAL;
    using AldaVio.Translation;

    internal partial class FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM {

        /// <summary>
        /// Incremented only inside GetPermission's IsIntact(2964) branch and set back to zero when
        /// the dialog is shown, so it counts calls made in any mode.
        /// </summary>
        internal static int NagCounter;

        /// <summary>
        /// Null until GetCommandIndexes first runs; after that it maps each resolved command text
        /// to its position in CommandTextIds.
        /// </summary>
        private static Dictionary<string, int> commandIndexes;

        /// <summary>
        /// There are 212 ids, so the positions run from 0 to 211 and case 211 in EvaluateCommand is
        /// the last entry. Positions not named in that switch fall to its default.
        /// </summary>
        private static readonly int[] CommandTextIds = {
            730166, 730180, 730210, 730232, 730244, 730284, 730314, 730346, 730380, 730402,
            730428, 730448, 730466, 730500, 730540, 730572, 730604, 730638, 730672, 730702,
            730742, 730786, 730822, 730850, 730888, 730930, 730974, 731008, 731030, 731042,
            731076, 731104, 731126, 731176, 731210, 731236, 731256, 731280, 731318, 731342,
            731382, 731422, 731458, 731478, 731496, 731530, 731556, 731594, 731620, 731630,
            731652, 731670, 731704, 731740, 731802, 731828, 731870, 731890, 731908, 731948,
            731984, 732012, 732050, 732080, 732104, 732136, 732166, 732212, 732256, 732292,
            732326, 732380, 732416, 732456, 732488, 732528, 732570, 732606, 732644, 732688,
            732730, 732748, 732786, 732822, 732860, 732906, 732946, 732994, 733036, 733074,
            733108, 733146, 733192, 733226, 733272, 733322, 733376, 733438, 733504, 733550,
            733598, 733624, 733652, 733694, 733734, 733764, 733808, 733836, 733868, 733898,
            733918, 733950, 733968, 734006, 734042, 734092, 734124, 734168, 734214, 734246,
            734284, 734296, 734308, 734350, 734376, 734406, 734434, 734466, 734494, 734526,
            734556, 734582, 734608, 734634, 734660, 734688, 734718, 734744, 734770, 734800,
            734826, 734856, 734864, 734898, 734920, 734956, 734988, 735002, 735016, 735044,
            735078, 735098, 735122, 735144, 735170, 735202, 735214, 735230, 735262, 735286,
            735310, 735336, 735358, 735388, 735418, 735438, 735460, 735488, 735510, 735524,
            735542, 735558, 735574, 735600, 735608, 735626, 735642, 735670, 735686, 735698,
            735716, 735732, 735748, 735766, 735790, 735806, 735820, 735836, 735852, 735868,
            735880, 735896, 735916, 735930, 735946, 735968, 735992, 736010, 736026, 736038,
            736054, 736082, 736100, 736122, 736142, 736162, 736178, 736200, 736224, 736244,
            736264, 736284
        };

        /// <summary>
        /// Includes AllowAll as well as every single flag, so each of the three boolean checks sees
        /// its bit set when this value is returned.
        /// </summary>
        private const PermissionsValues FullPermissions =
            PermissionsValues.AllowNew | PermissionsValues.AllowDelete | PermissionsValues.AllowEdit | PermissionsValues.AllowExecute | PermissionsValues.AllowAll;

        /// <summary>
        /// Runs once, before the first use of any static member, so Initialize has been called
        /// before GetPermission or the checks execute.
        /// </summary>
        static FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM() {
            RuntimeProtection.Bootstrap.Initialize();
        }

        public FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM() {
            RuntimeProtection.Bootstrap.Initialize();
        }

        /// <summary>
        /// Same as the full overload with showMessage set to true.
        /// </summary>
        public static PermissionsValues GetPermission(CommandInfo command, PermissionsCollection permissions, Workspace workspace) {
            return GetPermission(command, permissions, true, workspace);
        }

        public static PermissionsValues GetPermission(CommandInfo command, PermissionsCollection permissions, bool showMessage, Workspace workspace) {
            // Stays AllowNone unless the IsIntact(2964) check returns false.
            PermissionsValues result = PermissionsValues.AllowNone;
            if (!StringProtection.StringTable.IsIntact(2964)) {
                result = PermissionsValues.AllowAll;
                // Counted before the lookup, so a call is counted even when the method name is
                // null or not in the table; both of those cases keep AllowAll.
                NagCounter++;
                string methodName = (string)command.MethodName;
                int index;
                if (methodName != null && GetCommandIndexes().TryGetValue(methodName, out index)) {
                    result = EvaluateCommand(index, permissions, workspace);
                }
            }

            // Returns before the counter check, so a denied call with a message never shows the
            // dialog.
            if (result == PermissionsValues.AllowNone && showMessage) {
                XtraMessageBox.Show(xlate.TR(Text(736590)));
                return result;
            }

            if (workspace.AppMode != AppModes.XL) {
                return result;
            }
            // Example: four counted calls in another mode and then one in XL mode give a count of
            // 5, which resets the counter and shows frmNag modally before returning.
            if (NagCounter < 5) {
                return result;
            }
            NagCounter = 0;
            frmNag nag = new frmNag(workspace);
            nag.ShowDialog();
            return result;
        }

        /// <summary>
        /// True only when the AllowEdit bit is set in the stored values. FullPermissions passes
        /// this check, and so does any row with AllowEdit.
        /// </summary>
        public static bool JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(PermissionsCollection permissions, Workspace workspace, string name) {
            PermissionsValues values = GetStoredPermissions(permissions, workspace, name);
            return (values & PermissionsValues.AllowEdit) == PermissionsValues.AllowEdit;
        }

        /// <summary>
        /// Same pattern as the edit check, but for the AllowDelete bit.
        /// </summary>
        public static bool DIDMOKKALLPKPGINHIEBJDFKLKELNIHDJMCP(PermissionsCollection permissions, Workspace workspace, string name) {
            PermissionsValues values = GetStoredPermissions(permissions, workspace, name);
            return (values & PermissionsValues.AllowDelete) == PermissionsValues.AllowDelete;
        }

        /// <summary>
        /// Same pattern for AllowNew. CanAdd, cases 43 and 44, and HasRequiredEntries all rely on
        /// it.
        /// </summary>
        public static bool JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(PermissionsCollection permissions, Workspace workspace, string name) {
            PermissionsValues values = GetStoredPermissions(permissions, workspace, name);
            return (values & PermissionsValues.AllowNew) == PermissionsValues.AllowNew;
        }

        private static string Text(int id) {
            return StringProtection.StringTable.Get(id);
        }

        /// <summary>
        /// Builds the map once and reuses it. Dictionary.Add throws if two ids resolve to the same
        /// text or if a text is null.
        /// </summary>
        private static Dictionary<string, int> GetCommandIndexes() {
            if (commandIndexes == null) {
                Dictionary<string, int> indexes = new Dictionary<string, int>(CommandTextIds.Length);
                for (int i = 0; i < CommandTextIds.Length; i++) {
                    indexes.Add(Text(CommandTextIds[i]), i);
                }
                commandIndexes = indexes;
            }
            return commandIndexes;
        }

        /// <summary>
        /// Groups of positions map to modes. The first group is denied only in XL, the second in XL
        /// or XLT, and the third allowed only in PRO. Others need AllowNew or AllowEdit on a named
        /// entry, and any unlisted position is allowed.
        /// </summary>
        private static PermissionsValues EvaluateCommand(int index, PermissionsCollection permissions, Workspace workspace) {
            AppModes mode = workspace.AppMode;
            switch (index) {
                case 1: case 2: case 13: case 15: case 16: case 17: case 18: case 23:
                case 24: case 25: case 26: case 27: case 29: case 32: case 34: case 35:
                case 36: case 42: case 49: case 52: case 54: case 55: case 58: case 59:
                case 60: case 61: case 62: case 64: case 65: case 73: case 90: case 94:
                case 95: case 96: case 97: case 106: case 107: case 108:
                    return mode == AppModes.XL ? PermissionsValues.AllowNone : PermissionsValues.AllowAll;

                case 8: case 10: case 11: case 53: case 63: case 67: case 70: case 88:
                case 89: case 109:
                    return (mode == AppModes.XL || mode == AppModes.XLT) ? PermissionsValues.AllowNone : PermissionsValues.AllowAll;

                case 110: case 123: case 124: case 125: case 126: case 127: case 128:
                case 129: case 130: case 131: case 132: case 133: case 134: case 135:
                case 136: case 137: case 138: case 139: case 140:
                    return mode == AppModes.PRO ? PermissionsValues.AllowAll : PermissionsValues.AllowNone;

                case 4:
                    return CanAdd(permissions, workspace, 736316);
                case 5:
                    return CanAdd(permissions, workspace, 736332);
                case 6:
                    return CanAdd(permissions, workspace, 736350);
                case 7:
                    return CanAdd(permissions, workspace, 736368);
                case 37: case 38:
                    return CanAdd(permissions, workspace, 736386);
                case 41:
                    return CanAdd(permissions, workspace, 736406);

                // Needs AllowNew on the entry first, and even then is denied in XL mode.
                case 43: case 44:
                    if (!JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(permissions, workspace, Text(736432))) {
                        return PermissionsValues.AllowNone;
                    }
                    return workspace.AppMode == AppModes.XL ? PermissionsValues.AllowNone : PermissionsValues.AllowAll;

                // Every position from 143 to 202 depends on the same single edit check.
                case 143: case 144: case 145: case 146: case 147: case 148: case 149: case 150:
                case 151: case 152: case 153: case 154: case 155: case 156: case 157: case 158:
                case 159: case 160: case 161: case 162: case 163: case 164: case 165: case 166:
                case 167: case 168: case 169: case 170: case 171: case 172: case 173: case 174:
                case 175: case 176: case 177: case 178: case 179: case 180: case 181: case 182:
                case 183: case 184: case 185: case 186: case 187: case 188: case 189: case 190:
                case 191: case 192: case 193: case 194: case 195: case 196: case 197: case 198:
                case 199: case 200: case 201: case 202:
                    return JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(permissions, workspace, Text(736450)) ? PermissionsValues.AllowAll : PermissionsValues.AllowNone;

                // XL and XLT are rejected before any query runs. Otherwise all six entries in
                // HasRequiredEntries must allow adding.
                case 211:
                    if (mode == AppModes.XL || mode == AppModes.XLT) {
                        return PermissionsValues.AllowNone;
                    }
                    return HasRequiredEntries(permissions, workspace) ? PermissionsValues.AllowAll : PermissionsValues.AllowNone;

                default:
                    return PermissionsValues.AllowAll;
            }
        }

        /// <summary>
        /// Turns the AllowNew check into the all-or-nothing value that EvaluateCommand returns.
        /// </summary>
        private static PermissionsValues CanAdd(PermissionsCollection permissions, Workspace workspace, int textId) {
            return JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(permissions, workspace, Text(textId)) ? PermissionsValues.AllowAll : PermissionsValues.AllowNone;
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first entry without AllowNew, so the later entries are
        /// not queried.
        /// </summary>
        private static bool HasRequiredEntries(PermissionsCollection permissions, Workspace workspace) {
            return JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(permissions, workspace, Text(736470))
                && JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(permissions, workspace, Text(736486))
                && JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(permissions, workspace, Text(736504))
                && JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(permissions, workspace, Text(736534))
                && JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(permissions, workspace, Text(736556))
                && JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(permissions, workspace, Text(736572));
        }

        /// <summary>
        /// Always reads row zero of whatever the collection currently holds.
        /// </summary>
        private static esPermissions FirstEntry(PermissionsCollection permissions) {
            return (esPermissions)((esPermissionsCollection)permissions)[0];
        }

        /// <summary>
        /// Goes through the value's text form. A true value parses to true and a false value parses
        /// to false.
        /// </summary>
        private static bool ParseFlag(bool? value) {
            return bool.Parse(value.ToString());
        }

        /// <summary>
        /// When IsIntact(2968) is false, the XL, XLT and TRIAL modes and administrators get
        /// FullPermissions without a query. When it is true, the whole block is skipped and the
        /// final checks read the collection's existing first row.
        /// </summary>
        private static PermissionsValues GetStoredPermissions(PermissionsCollection permissions, Workspace workspace, string name) {
            if (!StringProtection.StringTable.IsIntact(2968)) {
                if (workspace.AppMode == AppModes.XL || workspace.AppMode == AppModes.XLT || workspace.AppMode == AppModes.TRIAL) {
                    return FullPermissions;
                }
                if (workspace.IsAdministrator) {
                    return FullPermissions;
                }

                // The query is reset before the filter is added, so each call filters only on this
                // name and the user's group.
                permissions.QueryReset();
                permissions.Query.Where(permissions.Query.Name == name, permissions.Query.GroupName == (string)workspace.Identity.MyGroup);
                // If no row loads, the entry counts as unrestricted and FullPermissions is
                // returned.
                if (!permissions.Query.Load()) {
                    return FullPermissions;
                }

                // Example: AddNew true, Edit false and Delete true is not all three, so the next
                // check passes it to ReadFlags, which returns AllowDelete | AllowNew.
                if (ParseFlag(FirstEntry(permissions).AllowAddNew)
                    && ParseFlag(FirstEntry(permissions).AllowEdit)
                    && ParseFlag(FirstEntry(permissions).AllowDelete)) {
                    return FullPermissions;
                }
                if (ParseFlag(FirstEntry(permissions).AllowAddNew)) {
                    return ReadFlags(permissions);
                }
            }

            // Example: AddNew false, Edit true and Delete false reaches ReadFlags and returns
            // AllowEdit only. With both Edit and Delete false, the result is AllowNone whatever
            // AddNew says.
            if (!ParseFlag(FirstEntry(permissions).AllowEdit) && !ParseFlag(FirstEntry(permissions).AllowDelete)) {
                return PermissionsValues.AllowNone;
            }
            return ReadFlags(permissions);
        }

        /// <summary>
        /// Maps each stored column to one bit. It never sets AllowExecute or AllowAll, so it
        /// returns less than FullPermissions even when all three columns are true.
        /// </summary>
        private static PermissionsValues ReadFlags(PermissionsCollection permissions) {
            PermissionsValues values = PermissionsValues.AllowNone;
            if (ParseFlag(FirstEntry(permissions).AllowDelete)) {
                values |= PermissionsValues.AllowDelete;
            }
            if (ParseFlag(FirstEntry(permissions).AllowEdit)) {
                values |= PermissionsValues.AllowEdit;
            }
            if (ParseFlag(FirstEntry(permissions).AllowAddNew)) {
                values |= PermissionsValues.AllowNew;
            }
            return values;
        }
    }
}
