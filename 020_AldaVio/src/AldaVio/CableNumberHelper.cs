/*
 * Builds, checks and steps cable numbers from a stored number format, where each format master
 * owns detail rows that name a cable field, a regex piece and sometimes a sequence. EnsureRegex
 * turns the details into a plain mask, which is stored on cables, and a grouped regex whose named
 * groups mark each field. PreFlightMessage checks that the selected format has details and a
 * grouped regex that compiles. BuildCableNoString finds the highest existing number among similar
 * cables, using the LIKE pattern or range from GetLikeString, and steps it with GetNewNumber until
 * no cable has it; when there is none, it assembles a first number field by field.
 * GetAvailableList and GetCableErrors report numbers in use, gaps and endpoint clashes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.Enums;
using AldaVio.Translation;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;
using DevExpress.XtraEditors;
using EntitySpaces.Core;


namespace AldaVio
{
    public class CableNumberHelper
    {
        /// <summary>
        /// Source of the connection names. Project queries use its CurrentProjectConnection, and
        /// signal type lookups use its GlobalEquipmentConnection.
        /// </summary>
        private Workspace _ws;

        public CableNumberHelper(Workspace ws)
        {
            _ws = ws;
        }

        /// <summary>
        /// Seeds the given workspace, not the stored one, with two formats. The first is selected
        /// and joins the source and destination system names, a three-digit sequence, a dash and
        /// the signal type; its masks are then written onto every cable. The second is a five-digit
        /// sequence alone and is left unselected.
        /// </summary>
        internal void PopulateCableFormatMaster(Workspace currentWorkSpace)
        {
            CableNoFormatMaster master;
            CableNoFormatDetail detail;

            master = currentWorkSpace.DataAccess.CableNoFormatMasterCollection.AddNew();
            master.FormatName = "syssource - sysdest";
            master.FormatDescription = "Concatenated System I/O Names";
            master.FormatGUID = Guid.NewGuid();
            currentWorkSpace.DataAccess.ProjectSysNameFormatMasterCollection.Save();

            // The details get Order values 0 to 4, which GetLikeString and BuildCableNoString sort
            // by. EnsureRegex instead walks the collection in the order it already has.
            detail = master.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
            detail.Field = "SRCSYS";
            detail.Format = "syssource";
            detail.Order = 0;
            detail.CableFormat = master.FormatName;
            detail = master.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
            detail.Field = "DESTSYS";
            detail.Format = "sysdest";
            detail.Order = 1;
            detail.CableFormat = master.FormatName;
            detail = master.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
            detail.Field = "SeqCurrValue";
            detail.Format = "\\d{3}";
            detail.Order = 2;
            detail.CableFormat = master.FormatName;
            // A non-empty SeqOn on any detail lets GetLikeString take an ENDPOINT part from the
            // signal type prefix instead of writing "%".
            detail.SeqOn = "NumberSequence";
            detail = master.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
            detail.Field = "TEXT";
            detail.Format = "-";
            detail.Order = 3;
            detail.CableFormat = master.FormatName;
            detail = master.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
            detail.Field = "SIGTYPE";
            detail.Format = ".+";
            detail.Order = 4;
            detail.CableFormat = master.FormatName;
            // PreFlightMessage finds the active format through this flag.
            master.SelectedFormat = true;

            currentWorkSpace.DataAccess.CableNoFormatMasterCollection.Save();

            // This must come after the details are set up, because EnsureRegex reads them to build
            // both masks and saves them on the master. The cable masks set here are only written
            // by the Save that follows.
            UpdateCableMasks(currentWorkSpace, master);
            currentWorkSpace.DataAccess.CablesCollection.Save();

            master = currentWorkSpace.DataAccess.CableNoFormatMasterCollection.AddNew();
            master.FormatName = xlate.TR("Sequence Only");
            master.FormatDescription = xlate.TR("Sequential cable numbers");
            master.FormatGUID = Guid.NewGuid();
            currentWorkSpace.DataAccess.ProjectSysNameFormatMasterCollection.Save();

            detail = master.CableNoFormatDetailCollectionByFKCableFormatMaster.AddNew();
            detail.Field = "SeqCurrValue";
            // SequencePadding gives "00000" for this format, the width a fresh number is padded
            // to.
            detail.Format = "\\d{5}";
            detail.Order = 0;
            detail.CableFormat = master.FormatName;

            currentWorkSpace.DataAccess.CableNoFormatMasterCollection.Save();
        }

        /// <summary>
        /// Rebuilds the format's masks and stamps the plain mask onto every cable in the
        /// workspace's loaded collection, whatever format that cable had; nothing is saved to the
        /// cables here. BuildCableNoString only considers cables whose CableMask equals the
        /// format's FormatMaskSimple, so this is what makes existing cables count for the format.
        /// </summary>
        internal void UpdateCableMasks(Workspace currentWorkSpace, CableNoFormatMaster master)
        {
            string mask = EnsureRegex(master, master.CableNoFormatDetailCollectionByFKCableFormatMaster);

            foreach (Cables cable in currentWorkSpace.DataAccess.CablesCollection)
            {
                cable.CableMask = mask;
            }
        }

        /// <summary>
        /// Returns null when the selected format can be used, and otherwise a message for the user.
        /// It loads the selected formats into the passed collection on the project connection and
        /// checks only the first one loaded.
        /// </summary>
        public string PreFlightMessage(CableNoFormatMasterCollection cabFormatCol)
        {
            cabFormatCol.es.Connection.Name = _ws.CurrentProjectConnection.Name;
            cabFormatCol.Query.Where(new object[] { cabFormatCol.Query.SelectedFormat == true });
            if (!cabFormatCol.Query.Load())
            {
                return "There is no Cable NO format selected.";
            }
            // A format without details would produce empty masks and no number parts.
            if (cabFormatCol[0].CableNoFormatDetailCollectionByFKCableFormatMaster.Count < 1)
            {
                return "The selected Cable NO format has no fields.";
            }

            try
            {
                // Compiling the grouped regex is the check itself. A malformed piece, such as an
                // unclosed group in a detail format, throws here, and the exception's message is
                // returned.
                Regex re = new Regex(cabFormatCol[0].FormatMaskComplex);
            }
            catch (Exception exx)
            {
                return string.Format(xlate.TR("Invalid format selected \"{0}\", Error \"{1}\""),
                    cabFormatCol[0].FormatName, exx.Message);
            }

            return null;
        }

        /// <summary>
        /// Builds both masks from the details in collection order. A non-TEXT detail becomes a
        /// named group "(?&lt;Field&gt;Format)", a TEXT detail adds its format bare, and the simple
        /// mask joins all formats without groups. For the first seeded format this gives
        /// "(?&lt;SRCSYS&gt;syssource)(?&lt;DESTSYS&gt;sysdest)(?&lt;SeqCurrValue&gt;\d{3})-(?&lt;SIGTYPE&gt;.+)"
        /// and "syssourcesysdest\d{3}-.+". Both masks are stored on the master, its collection is
        /// saved, and the simple mask is returned.
        /// </summary>
        public string EnsureRegex(CableNoFormatMaster master, CableNoFormatDetailCollection col)
        {
            StringBuilder tmpStr = new StringBuilder();
            StringBuilder totformat = new StringBuilder();

            foreach (CableNoFormatDetail cnd in col)
            {
                // The field name is compared in lower case, so "TEXT" and "Text" are both literal
                // parts. Every other field name becomes a group name, which is how SeqCurrValue,
                // ALPHA and COREDATA parts are later found by name.
                if (cnd.Field.ToLower() != "text")
                {
                    tmpStr.Append("(?<");
                    tmpStr.Append(cnd.Field);
                    tmpStr.Append(">");
                    tmpStr.Append(cnd.Format);
                    tmpStr.Append(")");
                    totformat.Append(cnd.Format);
                }
                else
                {
                    tmpStr.Append(cnd.Format);
                    totformat.Append(cnd.Format);
                }
            }
            // BuildCableNoString compares FormatMaskSimple with each cable's CableMask.
            // FormatMaskComplex is the grouped regex that numbers are matched with.
            master.FormatMaskSimple = totformat.ToString();
            master.FormatMaskComplex = tmpStr.ToString();
            ((esEntityCollection)master.Collection).Save();
            return totformat.ToString();
        }

        /// <summary>
        /// Joins the formats of the details of the given format, in their Order, into the simple
        /// mask, like EnsureRegex but without changing or saving the master.
        /// </summary>
        public string ColectAllPartsNoCommit(CableNoFormatMaster master, Guid? formatGUID)
        {
            // The details are read from the project database by the format's key rather than taken
            // from the master's child collection.
            CableNoFormatDetailCollection col = new CableNoFormatDetailCollection();
            col.es.Connection.Name = _ws.CurrentProjectConnection.Name;
            col.Query.Where(col.Query.FKCableFormatMaster == formatGUID);
            // Sorting by Order makes the result follow the format's layout; for the first seeded
            // format it gives "syssourcesysdest\d{3}-.+".
            col.Query.OrderBy(col.Query.Order, esOrderByDirection.Ascending);
            col.Query.Load();

            StringBuilder parts = new StringBuilder();
            foreach (CableNoFormatDetail cnd in col)
            {
                parts.Append(cnd.Format);
            }
            return parts.ToString();
        }

        /// <summary>
        /// The zeros a fresh sequence of the format is padded to: its sequence part's width
        /// (\d{3} gives "000"); empty when the format has no sequence part.
        /// </summary>
        public string SequencePadding(CableNoFormatMaster master)
        {
            string zeros = string.Empty;
            foreach (CableNoFormatDetail detail in master.CableNoFormatDetailCollectionByFKCableFormatMaster)
            {
                // Only details whose field is SeqCurrValue, in any case, are counted, and a format
                // without braces gives no range and is skipped. When several sequence details
                // exist, the last one read wins. A width range uses its minimum, so "\d{2,4}"
                // gives "00".
                RangeMinMax range = detail.Field.ToUpper() == "SEQCURRVALUE" ? GetLengthRangeFromRegexPart(detail.Format) : null;
                if (range != null) zeros = new string('0', range.min);
            }
            return zeros;
        }

        /// <summary>
        /// Same pattern as the longer overload, with the range ends dropped.
        /// </summary>
        public string GetLikeString(Cables c, CableNoFormatMaster master)
        {
            string Lower, UpperByValue;
            return GetLikeString(c, master, out Lower, out UpperByValue);
        }

        /// <summary>
        /// Builds a SQL LIKE pattern for cables sharing c's fixed fields: "%" stands for unknown
        /// field values and the sequence becomes one "_" per digit or "%". Also returns the range
        /// ends as full strings when the signal type has a CableNoRange. Null cable gives null;
        /// null format gives "%".
        /// </summary>
        public string GetLikeString(Cables c, CableNoFormatMaster master, out string likeMin, out string likeMax)
        {
            likeMin = null;
            likeMax = null;
            if (c == null)
            {
                return null;
            }

            StringBuilder tmpStr = new StringBuilder();
            if (master == null) return "%";

            string seqOn = string.Empty;
            Match m;
            SignalTypesCollection sigTypeCol, sigByValue;
            string[] valsByValue;
            RangeMinMax LenRng;

            // Sorting by Order makes the pattern parts follow the number's layout, and both loops
            // below read the collection in that order.
            master.CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = "Order ASC";
            // Only the first non-empty SeqOn is kept, and only the ENDPOINT case below reads it.
            foreach (CableNoFormatDetail cnd in master.CableNoFormatDetailCollectionByFKCableFormatMaster)
            {
                if (!string.IsNullOrEmpty(cnd.SeqOn))
                {
                    seqOn = cnd.SeqOn;
                    break;
                }
            }

            foreach (CableNoFormatDetail cnd in master.CableNoFormatDetailCollectionByFKCableFormatMaster)
            {
                // This is an exact-case match only. A sequence detail spelled another way falls to
                // the SEQCURRVALUE case of the switch, which adds nothing.
                if (cnd.Field == "SeqCurrValue")
                {
                    // The signal type is looked up on the global equipment database by the cable's
                    // signal type, and only the first row is read.
                    sigByValue = new SignalTypesCollection();
                    sigByValue.es.Connection.Name = _ws.GlobalEquipmentConnection.Name;
                    sigByValue.Query.Where(new object[] { sigByValue.Query.Type == c.SignalType });
                    // Range ends are prefixed with only the text built so far, so they are exact
                    // only when the sequence precedes every variable field. A range without a
                    // dash sets no upper end.
                    if (sigByValue.Query.Load() && !string.IsNullOrEmpty(sigByValue[0].CableNoRange))
                    {
                        // With "A" built so far, a range of "100-199" gives likeMin "A100" and
                        // likeMax "A199".
                        valsByValue = sigByValue[0].CableNoRange.Split(new char[] { '-' });
                        if (valsByValue.Length > 1 && !string.IsNullOrEmpty(valsByValue[1]))
                            likeMax = tmpStr.ToString() + valsByValue[1];
                        if (!string.IsNullOrEmpty(valsByValue[0]))
                            likeMin = tmpStr.ToString() + valsByValue[0];
                    }

                    // A fixed-width sequence takes one "_" per digit (\d{3} gives "___"); any
                    // other width matches with "%".
                    LenRng = GetLengthRangeFromRegexPart(cnd.Format);
                    // For a TEXT detail "CB-" followed by "\d{2,4}", the pattern becomes "CB-%";
                    // with "\d{4}" it becomes "CB-____".
                    if (LenRng == null || LenRng.min != LenRng.max)
                        tmpStr.Append("%");
                    else
                        tmpStr.Append(new string('_', LenRng.min));
                    continue;
                }

                // Each other field adds the first match of the cable's value against the detail's
                // format, or "%" when the value is empty, so any stored text fits there. A value
                // the format does not match adds nothing, and field names not listed here add
                // nothing.
                switch (cnd.Field.ToUpper())
                {
                    case "TEXT":
                        tmpStr.Append(cnd.Format);
                        break;
                    // Sequence details in another spelling, separators, part lists and core data
                    // add nothing to the pattern.
                    case "SEQCURRVALUE":
                    case "SEPARATOR":
                    case "PARTLIST":
                    case "COREDATA":
                        break;
                    case "SIGTYPE":
                        if (!string.IsNullOrEmpty(c.SignalType))
                        {
                            m = Regex.Match(c.SignalType, cnd.Format);
                            tmpStr.Append(m.ToString());
                        }
                        else
                            tmpStr.Append("%");
                        break;
                    // The ENDPOINT part comes from the signal type's CableNoPrefix when its row
                    // exists, and otherwise from the raw signal type. A found row with an empty
                    // prefix adds nothing, and a format with no SeqOn writes "%" instead.
                    case "ENDPOINT":
                        if (string.IsNullOrEmpty(c.SignalType))
                        {
                            tmpStr.Append("%");
                            break;
                        }
                        if (string.IsNullOrEmpty(seqOn))
                        {
                            tmpStr.Append("%");
                            break;
                        }
                        sigTypeCol = new SignalTypesCollection();
                        sigTypeCol.es.Connection.Name = _ws.GlobalEquipmentConnection.Name;
                        sigTypeCol.Query.Where(new object[] { sigTypeCol.Query.Type == c.SignalType });
                        if (sigTypeCol.Query.Load())
                        {
                            if (string.IsNullOrEmpty(sigTypeCol[0].CableNoPrefix))
                                m = null;
                            else
                                m = Regex.Match(sigTypeCol[0].CableNoPrefix, cnd.Format);
                        }
                        else
                            m = Regex.Match(c.SignalType, cnd.Format);
                        if (m != null)
                            tmpStr.Append(m.ToString());
                        break;
                    case "SRCSYS":
                        if (!string.IsNullOrEmpty(c.SRCSys))
                        {
                            m = Regex.Match(c.SRCSys, cnd.Format);
                            tmpStr.Append(m.ToString());
                        }
                        else
                            tmpStr.Append("%");
                        break;
                    case "SRCPIN":
                        if (!string.IsNullOrEmpty(c.SRCPin))
                        {
                            m = Regex.Match(c.SRCPin, cnd.Format);
                            tmpStr.Append(m.ToString());
                        }
                        else
                            tmpStr.Append("%");
                        break;
                    case "SRCALIAS":
                        if (!string.IsNullOrEmpty(c.SRCAlias))
                        {
                            tmpStr.Append(Regex.Match(c.SRCAlias, cnd.Format).ToString());
                        }
                        else
                            tmpStr.Append("%");
                        break;
                    case "SRCLOC":
                        if (!string.IsNullOrEmpty(c.SRCLoc))
                        {
                            m = Regex.Match(c.SRCLoc, cnd.Format);
                            tmpStr.Append(m.ToString());
                        }
                        else
                            tmpStr.Append("%");
                        break;
                    case "DESTSYS":
                        if (!string.IsNullOrEmpty(c.DestSys))
                        {
                            m = Regex.Match(c.DestSys, cnd.Format);
                            tmpStr.Append(m.ToString());
                        }
                        else
                            tmpStr.Append("%");
                        break;
                    case "DSTPIN":
                        if (!string.IsNullOrEmpty(c.DestPin))
                        {
                            m = Regex.Match(c.DestPin, cnd.Format);
                            tmpStr.Append(m.ToString());
                        }
                        else
                            tmpStr.Append("%");
                        break;
                    case "DSTALIAS":
                        if (!string.IsNullOrEmpty(c.DSTAlias))
                        {
                            m = Regex.Match(c.DSTAlias, cnd.Format);
                            tmpStr.Append(m.ToString());
                        }
                        else
                            tmpStr.Append("%");
                        break;
                    case "DSTLOC":
                        if (!string.IsNullOrEmpty(c.DestLoc))
                        {
                            m = Regex.Match(c.DestLoc, cnd.Format);
                            tmpStr.Append(m.ToString());
                        }
                        else tmpStr.Append("%");
                        break;
                    // The match runs on the sheet's file name without folder or extension, so
                    // "plans/Rack12.dwg" is tested as "Rack12".
                    case "FILENAME":
                        if (!String.IsNullOrEmpty(c.Sheet))
                        {
                            tmpStr.Append(Regex.Match(System.IO.Path.GetFileNameWithoutExtension(c.Sheet), cnd.Format).ToString());
                        }
                        else tmpStr.Append("%");
                        break;
                    case "USER1":
                        if (!string.IsNullOrEmpty(c.User1))
                        {
                            m = Regex.Match(c.User1, cnd.Format);
                            tmpStr.Append(m.ToString());
                        }
                        else tmpStr.Append("%");
                        break;
                    case "USER2":
                        if (!string.IsNullOrEmpty(c.User2))
                        {
                            tmpStr.Append(Regex.Match(c.User2, cnd.Format).ToString());
                        }
                        else tmpStr.Append("%");
                        break;
                    case "USER3":
                        if (!string.IsNullOrEmpty(c.User3))
                        {
                            tmpStr.Append(Regex.Match(c.User3, cnd.Format).ToString());
                        }
                        else tmpStr.Append("%");
                        break;
                    case "USER4":
                        if (!string.IsNullOrEmpty(c.User4))
                        {
                            m = Regex.Match(c.User4, cnd.Format);
                            tmpStr.Append(m.ToString());
                        }
                        else tmpStr.Append("%");
                        break;
                }
            }

            return tmpStr.ToString();
        }

        /// <summary>
        /// Computes the number after MaxNo by matching it with the grouped regex and rewriting
        /// parts in place. A differing core data value is swapped in and returned without touching
        /// the sequence. Otherwise the SeqCurrValue part is raised by one and padded back to its
        /// width, and then an ALPHA part is stepped by IncrementString. With
        /// "A(?&lt;SeqCurrValue&gt;\d{3})", "A007" gives "A008".
        /// </summary>
        public string GetNewNumber(string MaxNo, string regexGrouped, string coreData, int upperRange, int lowerRange)
        {
            Regex reg = new Regex(regexGrouped);
            bool hasSequence = false;
            bool hasAlpha = false;
            bool hasCoreData = false;
            string coreValue, leadingZeros, alphaValue;
            Group coreGroup, NumGroup, alphaGroup;
            int num;

            foreach (string groupName in reg.GetGroupNames())
            {
                if (groupName.ToUpper() == "SEQCURRVALUE") hasSequence = true;
                if (groupName.ToUpper() == "ALPHA") hasAlpha = true;
                if (groupName.ToUpper() == "COREDATA") hasCoreData = true;
            }

            // Example with "(?<SeqCurrValue>\d{3})/(?<COREDATA>\d+)": MaxNo "012/1" with core data
            // "2" gives "012/2", reusing the base number for the next core.
            if (hasCoreData && !string.IsNullOrEmpty(coreData))
            {
                coreValue = Regex.Match(MaxNo, regexGrouped).Groups["COREDATA"].Value.ToString();
                coreGroup = Regex.Match(MaxNo, regexGrouped).Groups["COREDATA"];
                if (!coreValue.Equals(coreData))
                {
                    return ReplaceAt(MaxNo, coreGroup.Index, coreGroup.Length, coreData);
                }
            }

            // This is reached when the format has no core data, when none was given, or when it
            // equals MaxNo's. In the last case the core keeps its value and only the sequence
            // steps.
            if (hasSequence)
            {
                if (hasCoreData && string.IsNullOrEmpty(coreData))
                {
                    coreValue = Regex.Match(MaxNo, regexGrouped).Groups["COREDATA"].Value.ToString();
                    coreGroup = Regex.Match(MaxNo, regexGrouped).Groups["COREDATA"];
                    if (!string.IsNullOrEmpty(coreValue))
                    {
                        // Without core data the number ends before the core data part.
                        MaxNo = ReplaceAt(MaxNo, coreGroup.Index, MaxNo.Length - coreGroup.Index, string.Empty);
                    }
                }

                leadingZeros = Regex.Match(MaxNo, regexGrouped).Groups["SeqCurrValue"].Value.ToString();
                // Returns "-1" when MaxNo has no sequence value. Convert.ToInt32 below needs the
                // group to hold digits within the int range.
                if (string.IsNullOrEmpty(leadingZeros)) return "-1";
                NumGroup = Regex.Match(MaxNo, regexGrouped).Groups["SeqCurrValue"];

                // Worked example: "007" gives 8, which is padded to "008"; "999" gives "1000",
                // because PadLeft only lengthens.
                num = System.Convert.ToInt32(leadingZeros);
                num++;

                // A range applies only when both ends are set, and -1 means none, which is what
                // BuildCableNoString passes without a CableNoRange. Above upperRange the digits
                // are replaced by the translated "ERR", and below lowerRange by the translated
                // "1".
                if (upperRange == -1 || lowerRange == -1)
                {
                    leadingZeros = num.ToString().PadLeft(leadingZeros.Length, '0');
                }
                else if (num > upperRange)
                {
                    leadingZeros = xlate.TR("ERR");
                }
                else if (num < lowerRange)
                {
                    leadingZeros = xlate.TR("1");
                }
                else
                {
                    leadingZeros = num.ToString().PadLeft(leadingZeros.Length, '0');
                }

                MaxNo = ReplaceAt(MaxNo, NumGroup.Index, NumGroup.Length, leadingZeros);
            }

            // ALPHA steps after the sequence, on the already rewritten number, so a format with
            // both parts changes both in one call.
            if (!hasAlpha) return MaxNo;

            alphaValue = Regex.Match(MaxNo, regexGrouped).Groups["ALPHA"].Value.ToString();
            // An ALPHA group that matched nothing gives "-1". With "(?<ALPHA>[A-Z]+)", the part
            // "AZ" becomes "BA".
            if (string.IsNullOrEmpty(alphaValue)) return "-1";
            alphaGroup = Regex.Match(MaxNo, regexGrouped).Groups["ALPHA"];
            MaxNo = ReplaceAt(MaxNo, alphaGroup.Index, alphaGroup.Length, IncrementString(alphaValue));

            return MaxNo;
        }

        /// <summary>
        /// Reads the width bounds from the last "{...}" of a regex piece: "\d{3}" gives 3..3 and
        /// "\d{2,4}" gives 2..4, while an empty piece or one with no "{" gives null. The comma test
        /// looks at the whole piece, not only inside the braces. Bounds that are not numbers, as in
        /// "\d{2,}", make Convert.ToInt32 throw.
        /// </summary>
        public RangeMinMax GetLengthRangeFromRegexPart(string regexPart) // i.e. "\d{2,4}"
        {
            int leftStringPos, strLen;
            string range;
            string[] parts;

            if (string.IsNullOrEmpty(regexPart)) return null;

            leftStringPos = regexPart.LastIndexOf('{') + 1;
            if (leftStringPos == 0) return null;

            range = string.Empty;
            strLen = regexPart.LastIndexOf('}') - leftStringPos;

            if (regexPart.IndexOf(',') <= 0)
            {
                range = regexPart.Substring(leftStringPos, strLen);
                return new RangeMinMax(Convert.ToInt32(range), Convert.ToInt32(range));
            }

            range = regexPart.Substring(leftStringPos, strLen);
            parts = range.Split(new char[] { ',' });
            if (parts.Length != 2) return null;

            return new RangeMinMax(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]));
        }

        /// <summary>
        /// Steps an uppercase letter string like a counter: "A" becomes "B", "AZ" becomes "BA", "Z"
        /// becomes "AA" and "ZZ" becomes "AAA". The last character is raised by one code point
        /// while it is below 'Z'. At 'Z' or above it becomes 'A' and the carry moves left, with a
        /// new leading "A" added when no characters are left. Null or empty input returns a message
        /// string rather than throwing.
        /// </summary>
        public string IncrementString(string charString)
        {
            if (charString == null)
                return "Null cannot be incremented";

            if (charString.Length <= 0)
                return "Null cannot be incremented";
            char lastChar = charString[charString.Length - 1];
            String cut =
                charString.Substring(0, charString.Length - 1);
            if (lastChar < 'Z')
            {
                return cut + (Char)(lastChar + 1);
            }
            else if (cut.Length == 0)
            {
                return "AA";
            }
            else
            {
                return IncrementString(cut) + 'A';
            }
        }

        /// <summary>
        /// Produces a cable number for c under the given format. With a MultiCoreBase and core data
        /// it derives the number from that base. Otherwise it continues from the highest existing
        /// number of similar cables, and if there is none it assembles a first number from the
        /// details. Each derived number is stepped until no project cable has it. leadingZeros only
        /// sets the width of a first sequence value.
        /// </summary>
        public string BuildCableNoString(Cables c, CableNoFormatMaster master, string MultiCoreBase, string leadingZeros, string startingNumber, SignalTypes sigType)
        {
            StringBuilder compOut = new StringBuilder();
            CablesCollection existingCables = new CablesCollection();
            int upperRange, lowerRange;
            string[] Lengthz;
            Regex re;
            string previousVal, LikeString, LikeMax;
            string newNumber, nextNumber;
            bool hasSequence, hasAlpha;

            // Returns a message instead of a number when no format is given.
            if (master == null) return "Could not generate name, invalid number format.";

            upperRange = -1;
            lowerRange = -1;
            Lengthz = null;
            // A CableNoRange like "100-199" sets lowerRange to 100 and upperRange to 199. Any
            // other count of dash-separated parts leaves both at -1, meaning no range, and
            // non-numeric ends make Convert.ToInt32 throw.
            if (sigType != null && sigType.CableNoRange != null)
            {
                Lengthz = sigType.CableNoRange.Split(new char[] { '-' });
                if (Lengthz.Length == 2)
                {
                    lowerRange = Convert.ToInt32(Lengthz[0]);
                    upperRange = Convert.ToInt32(Lengthz[1]);
                }
            }

            // The group names decide which paths apply. Without a SeqCurrValue or ALPHA group
            // there is nothing to step, so an existing number is not continued from.
            re = new Regex(master.FormatMaskComplex);
            hasSequence = false;
            hasAlpha = false;
            foreach (string groupName in re.GetGroupNames())
            {
                if (groupName.ToUpper() == "SEQCURRVALUE") hasSequence = true;
                if (groupName.ToUpper() == "ALPHA") hasAlpha = true;
            }

            // Each further core of a multi-core cable starts from the base number: GetNewNumber
            // swaps in the core data, and stepping repeats until the project has no cable with the
            // result. Only then does the loop return.
            if (MultiCoreBase != null && !string.IsNullOrEmpty(c.CoreDataString))
            {
                newNumber = GetNewNumber(MultiCoreBase, master.FormatMaskComplex, c.CoreDataString, upperRange, lowerRange);
                existingCables = new CablesCollection();
                while (true)
                {
                    existingCables.QueryReset();
                    existingCables.es.Connection.Name = _ws.CurrentProjectConnection.Name;
                    existingCables.Query.Where(new object[] { existingCables.Query.CableNo == newNumber });
                    if (!existingCables.Query.Load())
                        return compOut.Append(newNumber).ToString();
                    newNumber = GetNewNumber(newNumber, master.FormatMaskComplex, c.CoreDataString, upperRange, lowerRange);
                }
            }

            CablesCollection TheSubqueriedGroupOfSystems = new CablesCollection();
            TheSubqueriedGroupOfSystems.es.Connection.Name = _ws.CurrentProjectConnection.Name;
            TheSubqueriedGroupOfSystems.QueryReset();

            LikeMax = null;
            previousVal = null;
            // GetLikeString fills previousVal and LikeMax with the range ends. Both are set only
            // when the signal type has a CableNoRange with two ends.
            LikeString = GetLikeString(c, master, out previousVal, out LikeMax);

            // Without both range ends, the highest number is taken among cables matching the LIKE
            // pattern. With both, it is taken among cables whose number lies between the ends,
            // compared as strings. In either case only cables carrying this format's plain mask
            // count.
            if (previousVal == null || LikeMax == null)
            {
                TheSubqueriedGroupOfSystems.Query.Select(
                    TheSubqueriedGroupOfSystems.Query.CableNo.Max().As("CableNo")).Where(new object[] {
                        TheSubqueriedGroupOfSystems.Query.CableNo.Like(LikeString),
                        TheSubqueriedGroupOfSystems.Query.CableMask == master.FormatMaskSimple });
            }
            else
            {
                TheSubqueriedGroupOfSystems.Query.Select(
                    TheSubqueriedGroupOfSystems.Query.CableNo.Max().As("CableNo"));
                TheSubqueriedGroupOfSystems.Query.Where(new object[] {
                    TheSubqueriedGroupOfSystems.Query.CableNo.Between(previousVal, LikeMax),
                    TheSubqueriedGroupOfSystems.Query.CableMask == master.FormatMaskSimple });
            }

            // MAX over no rows still returns one row with a null number, so an empty CableNo means
            // there is no existing number to continue from.
            if ((hasAlpha || hasSequence) && TheSubqueriedGroupOfSystems.Query.Load()
                && !string.IsNullOrEmpty(TheSubqueriedGroupOfSystems[0].CableNo))
            {
                newNumber = GetNewNumber(TheSubqueriedGroupOfSystems[0].CableNo, master.FormatMaskComplex, c.CoreDataString, upperRange, lowerRange);
                while (true)
                {
                    existingCables.QueryReset();
                    existingCables.es.Connection.Name = _ws.CurrentProjectConnection.Name;
                    existingCables.Query.Where(new object[] { existingCables.Query.CableNo == newNumber });
                    existingCables.Query.es.Distinct = true;
                    if (!existingCables.Query.Load())
                        return compOut.Append(newNumber).ToString();

                    // Stepping stops when GetNewNumber returns its input unchanged, which keeps
                    // the loop from repeating one value forever.
                    nextNumber = GetNewNumber(newNumber, master.FormatMaskComplex, c.CoreDataString, upperRange, lowerRange);
                    if (nextNumber == newNumber)
                        return compOut.Append(nextNumber).ToString();
                    newNumber = nextNumber;
                }
            }

            // No existing number to continue from, so build one from the format.
            master.CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = "Order ASC";
            Match m;
            SignalTypesCollection sigTypeCol;
            string SeqValString;

            foreach (CableNoFormatDetail cnd in master.CableNoFormatDetailCollectionByFKCableFormatMaster)
            {
                // Each field appends the first match of its value against the detail's format. An
                // empty value or a failed match appends a fixed marker such as "Xssx" or "XLOCX"
                // instead, so the position is never blank. Fields not listed here add nothing.
                switch (cnd.Field.ToUpper())
                {
                    case "TEXT":
                        compOut.Append(cnd.Format);
                        break;
                    case "SEQCURRVALUE":
                        SeqValString = string.Empty;
                        // The first sequence value is the range's lower end when a range is set,
                        // and startingNumber otherwise, left-padded to the width of leadingZeros,
                        // so "1" with "000" gives "001". Matching against the detail's format then
                        // keeps only the part that fits it.
                        if (upperRange != -1 && lowerRange != -1)
                            SeqValString = lowerRange.ToString().PadLeft(leadingZeros.Length, '0');
                        else
                            SeqValString = startingNumber.ToString().PadLeft(leadingZeros.Length, '0');
                        m = Regex.Match(SeqValString, cnd.Format);
                        compOut.Append(m.ToString());
                        break;
                    // A separator detail adds the part of "-" that its format matches.
                    case "SEPARATOR":
                        m = Regex.Match("-", cnd.Format);
                        compOut.Append(m.ToString());
                        break;
                    case "SIGTYPE":
                        if (string.IsNullOrEmpty(c.SignalType))
                        {
                            compOut.Append("Xsx");
                            break;
                        }
                        m = Regex.Match(c.SignalType, cnd.Format);
                        if (m.Length != 0)
                            compOut.Append(m.ToString());
                        else
                            compOut.Append("Xsx");
                        break;
                    case "ENDPOINT":
                        // ENDPOINT adds nothing when the signal type is missing or has no prefix;
                        // when the signal type row is not found the raw signal type is matched
                        // instead, and appended whole if the match is empty.
                        m = null;
                        sigTypeCol = new SignalTypesCollection();
                        sigTypeCol.es.Connection.Name = _ws.GlobalEquipmentConnection.Name;
                        sigTypeCol.Query.Where(new object[] { sigTypeCol.Query.Type == c.SignalType });
                        if (sigTypeCol.Query.Load())
                        {
                            if (!string.IsNullOrEmpty(sigTypeCol[0].CableNoPrefix))
                                m = Regex.Match(sigTypeCol[0].CableNoPrefix, cnd.Format);
                        }
                        else if (c.SignalType != null)
                            m = Regex.Match(c.SignalType, cnd.Format);
                        if (m == null)
                            break;
                        if (m.Length != 0)
                            compOut.Append(m.ToString());
                        else
                            compOut.Append(c.SignalType);
                        break;
                    case "SRCSYS":
                        if (string.IsNullOrEmpty(c.SRCSys))
                        {
                            compOut.Append("Xssx");
                            break;
                        }
                        m = Regex.Match(c.SRCSys, cnd.Format);
                        if (m.Length != 0)
                            compOut.Append(m.ToString());
                        else
                            compOut.Append("Xssx");
                        break;
                    case "SRCPIN":
                        if (string.IsNullOrEmpty(c.SRCPin))
                        {
                            compOut.Append("Xpx");
                            break;
                        }
                        m = Regex.Match(c.SRCPin, cnd.Format);
                        if (m.Length == 0)
                            compOut.Append("Xpx");
                        else
                            compOut.Append(m.ToString());
                        break;
                    case "SRCALIAS":
                        if (string.IsNullOrEmpty(c.SRCAlias))
                        {
                            compOut.Append("Xazx");
                            break;
                        }
                        m = Regex.Match(c.SRCAlias, cnd.Format);
                        if (m.Length == 0)
                            compOut.Append("Xazx");
                        else
                            compOut.Append(m.ToString());
                        break;
                    case "SRCLOC":
                        if (!string.IsNullOrEmpty(c.SRCLoc))
                        {
                            m = Regex.Match(c.SRCLoc, cnd.Format);
                            if (m.Length == 0)
                                compOut.Append("XLOCX");
                            else
                                compOut.Append(m.ToString());
                        }
                        else compOut.Append("XLOCX");
                        break;
                    case "DESTSYS":
                        if (string.IsNullOrEmpty(c.DestSys))
                        {
                            compOut.Append("XDSYSX");
                            break;
                        }
                        m = Regex.Match(c.DestSys, cnd.Format);
                        if (m.Length == 0)
                            compOut.Append("XDSYSX");
                        else compOut.Append(m.ToString());
                        break;
                    case "DSTPIN":
                        if (string.IsNullOrEmpty(c.DestPin))
                        {
                            compOut.Append("Xppx");
                            break;
                        }
                        m = Regex.Match(c.DestPin, cnd.Format);
                        if (m.Length == 0)
                            compOut.Append("Xppx");
                        else
                            compOut.Append(m.ToString());
                        break;
                    case "DSTALIAS":
                        if (string.IsNullOrEmpty(c.DSTAlias))
                        {
                            compOut.Append("Xdax");
                            break;
                        }
                        m = Regex.Match(c.DSTAlias, cnd.Format);
                        if (m.Length == 0)
                            compOut.Append("Xdax");
                        else
                            compOut.Append(m.ToString());
                        break;
                    case "DSTLOC":
                        if (string.IsNullOrEmpty(c.DestLoc))
                        {
                            compOut.Append("Xdlx");
                            break;
                        }
                        m = Regex.Match(c.DestLoc, cnd.Format);
                        if (m.Length == 0)
                            compOut.Append("Xdlx");
                        else
                            compOut.Append(m.ToString());
                        break;
                    // Core data adds only its matching part, and unlike the other fields it adds
                    // no marker when absent or unmatched.
                    case "COREDATA":
                        if (string.IsNullOrEmpty(c.CoreDataString))
                            break;
                        m = Regex.Match(c.CoreDataString, cnd.Format);
                        if (m.Length != 0)
                            compOut.Append(m.ToString());
                        break;
                    case "FILENAME":
                        if (!String.IsNullOrEmpty(c.Sheet))
                        {
                            m = Regex.Match(System.IO.Path.GetFileNameWithoutExtension(c.Sheet), cnd.Format);
                            if (m.Length == 0)
                                compOut.Append("XFX");
                            else
                                compOut.Append(m.ToString());
                        }
                        else compOut.Append("XFX");
                        break;
                    case "USER1":
                        if (!string.IsNullOrEmpty(c.User1))
                        {
                            m = Regex.Match(c.User1, cnd.Format);
                            if (m.Length == 0)
                                compOut.Append("Xu1x");
                            else
                                compOut.Append(m.ToString());
                        }
                        else compOut.Append("Xu1x");
                        break;
                    case "USER2":
                        if (!string.IsNullOrEmpty(c.User2))
                        {
                            m = Regex.Match(c.User2, cnd.Format);
                            if (m.Length == 0)
                                compOut.Append("Xu2x");
                            else
                                compOut.Append(m.ToString());
                        }
                        else compOut.Append("Xu2x");
                        break;
                    case "USER3":
                        if (!string.IsNullOrEmpty(c.User3))
                        {
                            m = Regex.Match(c.User3, cnd.Format);
                            if (m.Length == 0)
                                compOut.Append("Xu3x");
                            else
                                compOut.Append(m.ToString());
                        }
                        else compOut.Append("Xu3x");
                        break;
                    case "USER4":
                        if (!string.IsNullOrEmpty(c.User4))
                        {
                            m = Regex.Match(c.User4, cnd.Format);
                            if (m.Length == 0)
                                compOut.Append("Xu4x");
                            else
                                compOut.Append(m.ToString());
                        }
                        else
                            compOut.Append("Xu4x");
                        break;
                    case "PARTLIST":
                        break;
                }
            }

            return compOut.ToString();
        }

        // calculate list of potential number strings
        public List<CableNoInfo> GetAvailableList(CablesCollection TheSubqueriedGroupOfSystems, bool fillGaps, string regexGrouped)
        {
            // Walks the cables sorted by number text. For each cable whose CableNum group matches,
            // it adds an entry marked Available or ExistingInUse from the cable's Available flag.
            // With fillGaps, when the next number is more than one higher, GapInSequence entries
            // are added for the missing values, so "A003" followed by "A006" adds "A004" and
            // "A005". The sort is on text, so "A10" comes before "A9".
            List<CableNoInfo> ret = new List<CableNoInfo>();
            TheSubqueriedGroupOfSystems.Sort = "CableNo ASC";
            string destNumPrev = string.Empty;
            string destCableNo = string.Empty;
            string destNum;
            string tmpDestNum;
            CableNoInfo cominfo = null;

            for (int i = 0; i <= TheSubqueriedGroupOfSystems.Count - 1; i++)
            {
                // The numeric part comes from a group named CableNum, not SeqCurrValue, so
                // regexGrouped must define that group; rows where it is empty are left out.
                destNum = Regex.Match(TheSubqueriedGroupOfSystems[i].CableNo, regexGrouped).
                    Groups["CableNum"].Value.ToString();
                if (string.IsNullOrEmpty(destNum)) continue;

                if (TheSubqueriedGroupOfSystems[i].Available.Value)
                {
                    cominfo = new CableNoInfo(TheSubqueriedGroupOfSystems[i].CableNo,
                        TheSubqueriedGroupOfSystems[i].SRCSys,
                        TheSubqueriedGroupOfSystems[i].DestSys,
                        TheSubqueriedGroupOfSystems[i].SRCPin,
                        TheSubqueriedGroupOfSystems[i].DestPin,
                        AvailableStatus.Available);
                }
                else
                {
                    cominfo = new CableNoInfo(TheSubqueriedGroupOfSystems[i].CableNo,
                        TheSubqueriedGroupOfSystems[i].SRCSys,
                        TheSubqueriedGroupOfSystems[i].DestSys,
                        TheSubqueriedGroupOfSystems[i].SRCPin,
                        TheSubqueriedGroupOfSystems[i].DestPin,
                        AvailableStatus.ExistingInUse);
                }
                // Each entry carries the row's CableGUID as pk.
                cominfo.pk = TheSubqueriedGroupOfSystems[i].CableGUID.Value;
                destCableNo = TheSubqueriedGroupOfSystems[i].CableNo;
                destNumPrev = destNum;

                // An entry equal to one already listed, by CableNoInfo's own equality, turns the
                // earlier entry Available and gives it this row's key instead of adding a second
                // entry.
                if (ret.Contains(cominfo)) // Check for double entries.
                {
                    ret[ret.IndexOf(cominfo)].Status = AvailableStatus.Available;
                    ret[ret.IndexOf(cominfo)].pk = TheSubqueriedGroupOfSystems[i].CableGUID.Value;
                }
                else ret.Add(cominfo);

                // Finds sequence values that are skipped numbers.
                if (fillGaps && i + 1 <= TheSubqueriedGroupOfSystems.Count - 1)
                {
                    tmpDestNum = Regex.Match(TheSubqueriedGroupOfSystems[i + 1].CableNo, regexGrouped)
                        .Groups["CableNum"].Value.ToString();
                    if (!string.IsNullOrEmpty(tmpDestNum))
                    {
                        int intDest = Convert.ToInt32(destNum);
                        int intFut = Convert.ToInt32(tmpDestNum);
                        // Equal numbers and consecutive numbers leave no gap; both branches only
                        // keep the current number as the base for the next step.
                        if (intDest == intFut)
                        {
                            destCableNo = TheSubqueriedGroupOfSystems[i].CableNo;
                            destNumPrev = destNum;
                        }
                        else if (intDest + 1 == intFut) // Perfect number in sequence.
                        {
                            destCableNo = TheSubqueriedGroupOfSystems[i].CableNo;
                            destNumPrev = destNum;
                        }
                        else // Find the gaps here and add them.
                        {
                            destNumPrev = destNum;
                            destCableNo = TheSubqueriedGroupOfSystems[i].CableNo;
                            // Gap numbers are made by replacing the current digits inside the
                            // cable number with each missing value, padded to the same width. A
                            // next number lower than the current one runs this loop zero times.
                            for (int v = Convert.ToInt32(destNumPrev) + 1; v < intFut; v++)
                            {
                                cominfo = new CableNoInfo(
                                    destCableNo.Replace(destNumPrev, v.ToString().PadLeft(destNumPrev.Length, '0')),
                                    null, null, null, null,
                                    AvailableStatus.GapInSequence
                                    );

                                // Gap entries already listed are not added again.
                                if (!ret.Contains(cominfo))
                                    ret.Add(cominfo);
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Looks for cables sharing c's endpoints on the given connection. If a cable has the same
        /// source system and pin and the same destination system and pin, its number, mask and
        /// non-empty cable types are copied into c, c is set to that stored cable, the list is null
        /// and Both is returned. Otherwise every cable sharing the source or the destination is
        /// listed with SourceExists or DestExists, and the status combines both flags when both
        /// occur. None with an empty list means c's endpoints are free.
        /// </summary>
        public CableErrors GetCableErrors(ref Cables c, out List<CableNoInfo> outList, string connectionInfoName)
        {
            CablesCollection col;
            List<CableNoInfo> CableErrList;
            CableErrors errStatus;

            col = new CablesCollection();
            col.es.Connection.Name = connectionInfoName;
            CableErrList = new List<CableNoInfo>();
            errStatus = CableErrors.None;
            col.QueryReset();
            col.Query.Where(new object[] { col.Query.SRCSys == c.SRCSys,
                col.Query.SRCPin == c.SRCPin,
                col.Query.DestSys == c.DestSys,
                col.Query.DestPin == c.DestPin });

            // When several cables share both endpoints, only the first match is used.
            if (col.Query.Load())
            {
                outList = null;
                c.CableNo = col[0].CableNo;
                c.CableMask = col[0].CableMask;
                if (!string.IsNullOrEmpty(col[0].CableTypeManu))
                {
                    c.CableTypeManu = col[0].CableTypeManu;
                }
                if (!string.IsNullOrEmpty(col[0].CableType))
                {
                    c.CableType = col[0].CableType;
                }

                // Reassigning the ref means the caller holds the stored cable from here on, while
                // the values copied above went to the object the caller passed in.
                c = col[0];
                return CableErrors.Both;
            }

            // Source and destination are queried separately, so one cable can be listed under
            // both.
            col.QueryReset();
            col.Query.Where(new object[] { col.Query.SRCSys == c.SRCSys, col.Query.SRCPin == c.SRCPin });
            if (col.Query.Load())
            {
                errStatus = CableErrors.SourceExists;
                foreach (Cables cInner in col)
                {
                    CableErrList.Add(new CableNoInfo(cInner.CableNo, cInner.SRCSys, cInner.DestSys,
                        cInner.SRCPin, cInner.DestPin, CableErrors.SourceExists));
                }
            }

            col.QueryReset();
            col.Query.Where(new object[] { col.Query.DestSys == c.DestSys, col.Query.DestPin == c.DestPin });
            if (col.Query.Load())
            {
                if (errStatus == CableErrors.None)
                    errStatus = CableErrors.DestExists;
                else
                    errStatus |= CableErrors.DestExists;

                foreach (Cables cInner in col)
                {
                    CableErrList.Add(new CableNoInfo(cInner.CableNo, cInner.SRCSys, cInner.DestSys,
                        cInner.SRCPin, cInner.DestPin, CableErrors.DestExists));
                }
            }

            outList = CableErrList;
            return errStatus;
        }

        /// <summary>
        /// Splices the replacement over the span that starts at index and runs for length
        /// characters: ("A007", 1, 3, "008") gives "A008". A span past the end throws
        /// ArgumentOutOfRangeException naming "length". GetNewNumber passes regex group positions,
        /// which lie inside the matched string.
        /// </summary>
        private string ReplaceAt(string source, int index, int length, string replacement)
        {
            StringBuilder x = new StringBuilder();
            if (index + length > source.Length)
                throw new ArgumentOutOfRangeException("length");

            x.Append(index != 0 ? source.Substring(0, index) : string.Empty);
            x.Append(replacement);
            x.Append(index + length != source.Length ? source.Substring(index + length) : string.Empty);

            return x.ToString();
        }

        /// <summary>
        /// Does the same splice without the span check. A span reaching past the end keeps no tail,
        /// while an index past the end makes Substring throw.
        /// </summary>
        private string ReplaceAt(string source, int index, int length, int count, string replacement)
        {
            StringBuilder x = new StringBuilder();
            x.Append(index != 0 ? source.Substring(0, index) : string.Empty);
            x.Append(replacement);
            x.Append(index + length < source.Length ? source.Substring(index + length) : string.Empty);

            return x.ToString();
        }
    }
}
