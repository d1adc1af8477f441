/*
 * Builds system names from a format: an ordered list of parts, each a literal or a system
 * attribute with a regular expression. EnsureRegex turns the parts into a plain mask, stored on
 * the format and stamped on systems, and a grouped mask whose Sequence and AlphaSequence groups
 * drive numbering. BuildSysNameString calls GetLikeString, which sets the shared seqOn field. It
 * then finds the highest existing name, advances it with GetNewNumber and probes the database
 * until the name is free; with no earlier name it starts from ChangeElevationBasedString.
 * GetAvailableList lists used, available and missing sequence numbers for a set of systems.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.Enums;
using AldaVio.ProjectFile.DAL;
using AldaVio.HelperClasses;
using AldaVio.Interfaces;

namespace AldaVio
{
    public class SysNameHelper
    {
        /// <summary>
        /// The workspace given to the constructor. The two-argument BuildSysNameString takes its
        /// connection name from it, and CreateStandardFormat passes it, not its own workspace
        /// argument, to the helper it creates.
        /// </summary>
        private Workspace ws;
        /// <summary>
        /// Width to which ChangeElevationBasedString pads the first sequence number; 4 unless the
        /// constructor replaces it.
        /// </summary>
        private int seqLen = 4;
        /// <summary>
        /// Name of the field the sequence is numbered on. GetLikeString writes it and
        /// BuildSysNameString reads it afterwards, so GetLikeString must run first on the same
        /// instance. It is only overwritten when some part has a SeqOn value, never cleared, so a
        /// format without one keeps the value left by an earlier call.
        /// </summary>
        private string seqOn = string.Empty;

        public SysNameHelper(Workspace ws)
        {
            this.ws = ws;
            // Only the length of the setting's value is kept: a four-character value gives a
            // seqLen of 4, so a first name gets a sequence of four zeros.
            string seqFormat = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "<sequence format setting>", "<default sequence format>", ws);
            seqLen = seqFormat.Length;
        }

        /// <summary>
        /// Sorts the parts by Order, then builds two masks side by side. The plain mask is every
        /// part's format concatenated. The grouped mask copies literals unchanged and wraps every
        /// other part in parentheses holding its field name, the separator and its format. Example:
        /// Manufacturer "[\w\s]+", literal "-", Sequence "\d{4}" give the plain mask
        /// "[\w\s]+-\d{4}". Both masks are written to the master and its collection is saved.
        /// </summary>
        public string EnsureRegex(SysNameFormatMaster master, SysNameFormatDetailCollection col)
        {
            StringBuilder str = new StringBuilder();
            StringBuilder complexStr = new StringBuilder();
            // Sorting first makes both masks follow the parts' Order values rather than the order
            // they were loaded in.
            col.Sort = "Order";
            foreach (SysNameFormatDetail detail in col)
            {
                // The literal test ignores case. A literal's Format is the text itself and gets no
                // group, so GetNewNumber can never find it as a named group.
                if (((esSysNameFormatDetail)detail).Field.ToLower() == "literal")
                {
                    str.Append(((esSysNameFormatDetail)detail).Format);
                }
                else
                {
                    // The field name inside the parentheses is what lets GetNewNumber and
                    // GetAvailableList look up the "Sequence" and "AlphaSequence" groups by name.
                    str.Append("(");
                    str.Append(detail.Field);
                    str.Append("<group separator>");
                    str.Append(detail.Format);
                    str.Append(")");
                }
                complexStr.Append(detail.Format);
            }
            // The local named complexStr holds the plain mask. It goes into FormatMaskSimple and
            // is also what the method returns, which CreateStandardFormat and RecomputeAllSysNames
            // stamp onto systems as SysNameMask, the value BuildSysNameString filters on.
            master.FormatMaskSimple = complexStr.ToString();
            ((esSysNameFormatMaster)master).FormatMaskComplex = str.ToString();
            ((esEntityCollection)master.Collection).Save();
            return complexStr.ToString();
        }

        /// <summary>
        /// Adds a format named "Standard" with Manufacturer, Location and Elevation parts, each
        /// "[\w\s]+", and marks it selected. It then computes the format's masks and stamps the
        /// plain mask on the workspace's systems. The format has no Sequence or AlphaSequence part,
        /// so GetNewNumber returns names built with it unchanged.
        /// </summary>
        internal void CreateStandardFormat(Workspace workspace)
        {
            SysNameFormatMaster master = workspace.DataAccess.ProjectSysNameFormatMasterCollection.AddNew();
            master.FormatName = "Standard";
            master.FormatDescription = "This format represents a standard system naming scheme.";
            master.FormatGUID = Guid.NewGuid();
            ((DataAccess)workspace.DataAccess).ProjectSysNameFormatMasterCollection.Save();
            // Parts are added under the master after its first save, and the master collection is
            // saved again once all three exist.
            SysNameFormatDetail det = master.SysNameFormatDetailCollectionByFKSysNameFormatDetail.AddNew();
            det.FormatName = master.FormatName;
            det.Field = "Manufacturer";
            det.Format = "[\\w\\s]+";
            det.Order = 0;
            det = ((SysNameFormatDetailCollection)master.SysNameFormatDetailCollectionByFKSysNameFormatDetail).AddNew();
            det.FormatName = master.FormatName;
            det.Field = "Location";
            det.Format = "[\\w\\s]+";
            det.Order = 1;
            det = ((SysNameFormatDetailCollection)master.SysNameFormatDetailCollectionByFKSysNameFormatDetail).AddNew();
            det.FormatName = master.FormatName;
            det.Field = "Elevation";
            det.Format = "[\\w\\s]+";
            det.Order = 2;
            // SeqOn is set, to an empty value, only on the last part. No part carries a SeqOn
            // value, so GetLikeString leaves seqOn as it was.
            det.SeqOn = "";
            master.SelectedFormat = true;
            ((DataAccess)workspace.DataAccess).ProjectSysNameFormatMasterCollection.Save();
            // A fresh helper built on the constructor's workspace computes the masks, and
            // EnsureRegex saves the master once more. The plain mask here is
            // "[\w\s]+[\w\s]+[\w\s]+".
            SysNameHelper sysName = new SysNameHelper(this.ws);
            string complexMask = sysName.EnsureRegex(master, master.SysNameFormatDetailCollectionByFKSysNameFormatDetail);
            // Each system in the workspace's collection gets the new mask, so the SysNameMask
            // filter in BuildSysNameString matches them under this format.
            foreach (Systems s in ((DataAccess)workspace.DataAccess).SystemsCollection)
            {
                s.SysNameMask = complexMask;
            }
            ((esEntityCollection)((DataAccess)workspace.DataAccess).SystemsCollection).Save();
        }

        /// <summary>
        /// Stamps the selected format's simple mask on every system of the project and saves them,
        /// as CreateStandardFormat does for a new format (used after an old project is converted).
        /// Nothing changes when the project has no selected format.
        /// </summary>
        internal void RecomputeAllSysNames(Workspace workspace)
        {
            SysNameFormatMasterCollection masters = workspace.DataAccess.ProjectSysNameFormatMasterCollection;
            // The reset keeps an earlier filter on this shared collection from being carried into
            // the query.
            masters.QueryReset();
            masters.Query.Where(masters.Query.SelectedFormat == true);
            // Load returns false when no format is flagged as selected, and the method then does
            // nothing.
            if (!masters.Query.Load())
                return;
            // If several formats are flagged, only the first is used. EnsureRegex rewrites and
            // saves its masks before they are stamped.
            string simpleMask = EnsureRegex(masters[0], masters[0].SysNameFormatDetailCollectionByFKSysNameFormatDetail);
            SystemsCollection systems = workspace.DataAccess.SystemsCollection;
            systems.QueryReset();
            // LoadAll after the reset replaces whatever subset the shared collection held, so
            // every system in the project is stamped, not only those already loaded.
            systems.LoadAll();
            foreach (Systems s in systems)
            {
                s.SysNameMask = simpleMask;
            }
            systems.Save();
        }

        /// <summary>
        /// Builds a SQL LIKE pattern that BuildSysNameString uses to find names sharing this
        /// system's key, or returns null for a null system. With a seqOn field set, literals are
        /// copied, other parts become wildcards sized by their format's quantifier, and the seqOn
        /// part is filled from the system's own value. Example: seqOn "Location", parts
        /// Manufacturer "\w{3}", literal "-", Location "[\w\s]+", Sequence "\d{4}", system at "Lab"
        /// give "___-Lab____". With no seqOn, every part goes through the switch, but
        /// BuildSysNameString then uses "%" instead.
        /// </summary>
        public string GetLikeString(Systems s, SysNameFormatMaster master)
        {
            StringBuilder str = default(StringBuilder);
            Match m = default(Match);
            RangeMinMax rangeMax = default(RangeMinMax);
            int i;
            bool isSeqOnField;
            if (s == null)
                return null;
            str = new StringBuilder();
            // The first part with a non-empty SeqOn wins. Its value names a field and is compared
            // to field names ignoring case.
            foreach (SysNameFormatDetail detail in master.SysNameFormatDetailCollectionByFKSysNameFormatDetail)
            {
                if (!String.IsNullOrEmpty(detail.SeqOn))
                {
                    seqOn = detail.SeqOn;
                    break;
                }
            }
            foreach (SysNameFormatDetail detail in master.SysNameFormatDetailCollectionByFKSysNameFormatDetail)
            {
                isSeqOnField = !String.IsNullOrEmpty(seqOn) && detail.Field.ToLower() == seqOn.ToLower();
                if (!isSeqOnField)
                {
                    if (detail.Field.ToUpper() == "LITERAL")
                    {
                        str.Append(detail.Format);
                        continue;
                    }
                    if (!String.IsNullOrEmpty(seqOn))
                    {
                        // A fixed quantifier gives that many underscores, LIKE's single-character
                        // wildcard. A ranged one gives '%'. A part with no quantifier, or an
                        // open-ended one such as "{2,}", gets the text "[\w\s]+". Example: "\d{4}"
                        // gives "____" and "\d{2,5}" gives "%".
                        rangeMax = GetLengthRangeFromRegexPart(detail.Format);
                        if (rangeMax == null)
                        {
                            str.Append("[\\w\\s]+");
                        }
                        else if (rangeMax.max == rangeMax.min)
                        {
                            for (i = 0; i < rangeMax.max; i++) str.Append('_');
                        }
                        else
                        {
                            str.Append('%');
                        }
                        continue;
                    }
                }
                // Reached for the seqOn part, or for every part when no seqOn is set. Attribute
                // parts append the portion of the system's value that their format matches: an
                // empty string when nothing matches, "[\w\s]+" when the value is empty. Unknown
                // field names add nothing.
                switch (detail.Field.ToUpper())
                {
                    case "LITERAL":
                        str.Append(detail.Format);
                        break;
                    // A sequence part that is itself the seqOn field adds nothing to the pattern.
                    case "SEQUENCE":
                    case "ALPHASEQUENCE":
                        if (!isSeqOnField)
                            str.Append("[\\w\\s]+");
                        break;
                    case "MANUFACTURER":
                        if (!String.IsNullOrEmpty(s.Manufacturer))
                        {
                            m = Regex.Match(s.Manufacturer, detail.Format);
                            str.Append(m.ToString());
                        }
                        else
                        {
                            str.Append("[\\w\\s]+");
                        }
                        break;
                    case "EQUIPMENTNAME":
                        if (!String.IsNullOrEmpty(s.EquipmentName))
                        {
                            m = Regex.Match(s.EquipmentName, detail.Format);
                            str.Append(m.ToString());
                        }
                        else
                        {
                            str.Append("[\\w\\s]+");
                        }
                        break;
                    case "EQPTYPE":
                        if (!String.IsNullOrEmpty(s.EquipmentType))
                        {
                            m = Regex.Match(s.EquipmentType, detail.Format);
                            str.Append(m.ToString());
                        }
                        else str.Append("[\\w\\s]+");
                        break;
                    case "LOCATION":
                        if (!String.IsNullOrEmpty(s.Location))
                        {
                            m = Regex.Match(s.Location, detail.Format);
                            str.Append(m.ToString());
                        }
                        else str.Append("[\\w\\s]+");
                        break;
                    case "ELEVATION":
                        if (!String.IsNullOrEmpty(s.Elevation))
                        {
                            m = Regex.Match(s.Elevation, detail.Format);
                            str.Append(m.ToString());
                        }
                        else str.Append("[\\w\\s]+");
                        break;
                    case "USER1":
                        if (!String.IsNullOrEmpty(s.User1))
                        {
                            m = Regex.Match(s.User1, detail.Format);
                            str.Append(m.ToString());
                        }
                        else str.Append("[\\w\\s]+");
                        break;
                    case "USER2":
                        if (!String.IsNullOrEmpty(s.User2))
                        {
                            m = Regex.Match(s.User2, detail.Format);
                            str.Append(m.ToString());
                        }
                        else str.Append("[\\w\\s]+");
                        break;
                    case "USER3":
                        if (!String.IsNullOrEmpty(s.User3))
                        {
                            m = Regex.Match(s.User3, detail.Format);
                            str.Append(m.ToString());
                        }
                        else str.Append("[\\w\\s]+");
                        break;
                    case "USER4":
                        if (!String.IsNullOrEmpty(s.User4))
                        {
                            m = Regex.Match(s.User4, detail.Format);
                            str.Append(m.ToString());
                        }
                        else str.Append("[\\w\\s]+");
                        break;
                    default:
                        break;
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Advances the numbering of a name that should match the grouped mask. The whole name must
        /// match. A partial match or an empty Sequence group yields "1", and no match at all yields
        /// the no-match marker. The Sequence group is parsed, incremented and left-padded to its
        /// old width, so "PUMP-0099" becomes "PUMP-0100" and "9999" grows to "10000"; a non-numeric
        /// group makes Convert throw. An AlphaSequence group is then advanced with IncrementString.
        /// With neither group the name comes back unchanged.
        /// </summary>
        public string GetNewNumber(string MaxNo, string regexGrouped)
        {
            int s;
            bool hasSeq = false;
            bool hasAlphaSeq = false;
            Regex r = new Regex(regexGrouped);
            Match m;
            String seq = String.Empty;
            var groups = r.GetGroupNames();
            foreach (String s1 in groups)
            {
                if (s1.ToUpper() == "Sequence".ToUpper())
                {
                    hasSeq = true;
                }
                if (s1.ToUpper() == "ALPHASEQUENCE")
                {
                    hasAlphaSeq = true;
                }
            }
            if (hasSeq)
            {
                if (!Regex.IsMatch(MaxNo, regexGrouped))
                    return "<no match>";
                m = Regex.Match(MaxNo, regexGrouped);
                if (m == null || m.Value == null) return "1";
                // A match covering only part of the name means the name does not follow the
                // format, so numbering restarts at "1".
                if (m.Length != MaxNo.Length) return "1";
                seq = Regex.Match(MaxNo, regexGrouped).Groups["Sequence"].Value.ToString();
                if (String.IsNullOrEmpty(seq)) return "1";
                Group g = Regex.Match(MaxNo, regexGrouped).Groups["Sequence"];
                s = Convert.ToInt32(seq);
                s++;
                seq = s.ToString().PadLeft(seq.Length, '0');
                // The group is replaced by its index and length rather than by text, so equal
                // digits elsewhere in the name stay untouched.
                MaxNo = ReplaceRange(MaxNo, g.Index, g.Length, seq.Length, seq);
            }
            if (!hasAlphaSeq)
                return MaxNo;

            // Matched again on the updated name because the sequence step may have shifted the
            // alpha group: "9999" becoming "10000" moves everything after it by one.
            string alphaSeq = Regex.Match(MaxNo, regexGrouped).Groups["AlphaSequence"].Value.ToString();
            if (String.IsNullOrEmpty(alphaSeq)) return "<no alpha sequence>";
            Group alphaGroup = Regex.Match(MaxNo, regexGrouped).Groups["AlphaSequence"];
            string incrementedSeq = IncrementString(alphaSeq);
            // This overload checks that the group's span lies inside the name before splicing.
            MaxNo = ReplaceRange(MaxNo, alphaGroup.Index, alphaGroup.Length, incrementedSeq);
            return MaxNo;
        }

        /// <summary>
        /// Uses the current project connection of the workspace given to the constructor.
        /// </summary>
        public string BuildSysNameString(Systems s, SysNameFormatMaster master)
        {
            return BuildSysNameString(s, master, ws.CurrentProjectConnection.Name);
        }

        /// <summary>
        /// Proposes the next free name for a system under the given format. It finds the largest
        /// existing Sysname that matches the LIKE pattern among systems stamped with this format's
        /// plain mask; if there is none, the starting name from ChangeElevationBasedString is
        /// returned without a check. With a seqOn field the search starts from that largest name,
        /// otherwise from the system's own starting name. Each candidate is checked against the
        /// database and advanced until it is unused. Example: largest "ACM-0003" gives "ACM-0004"
        /// when that is free.
        /// </summary>
        public string BuildSysNameString(Systems s, SysNameFormatMaster master, string connectionName)
        {
            StringBuilder str;
            string maxExisting = null;
            SystemsCollection sysNameList;
            string newMaxNum;
            string nextNum;
            string strLikeString;
            Systems localTest;

            str = new StringBuilder();
            sysNameList = new SystemsCollection();
            sysNameList.es.Connection.Name = connectionName;
            sysNameList.QueryReset();
            // GetLikeString must run before seqOn is read because it is what sets seqOn. With no
            // seqOn, the pattern becomes "%", which matches any name.
            strLikeString = GetLikeString(s, master);
            if (String.IsNullOrEmpty(seqOn))
            {
                strLikeString = "%";
            }
            else
            {
                strLikeString = GetLikeString(s, master);
            }
            // The maximum is by text order, where "P-10" sorts before "P-9"; zero-padded sequences
            // keep text order and numeric order the same.
            sysNameList.Query.Select(sysNameList.Query.Sysname.Max().As("Sysname"));
            sysNameList.Query.Where(sysNameList.Query.Sysname.Like(strLikeString),
                sysNameList.Query.SysNameMask == master.FormatMaskSimple);
            // Writes the generated SQL to the console.
            Console.WriteLine(sysNameList.Query.es.LastQuery);
            // No row or an empty maximum means no name under this format exists yet.
            if (!sysNameList.Query.Load() || String.IsNullOrEmpty(sysNameList[0].Sysname))
                return ChangeElevationBasedString(s, master);

            if (!String.IsNullOrEmpty(seqOn))
                maxExisting = sysNameList[0].Sysname;
            else
                maxExisting = ChangeElevationBasedString(s, master);

            newMaxNum = GetNewNumber(maxExisting, master.FormatMaskComplex);
            localTest = new Systems();
            // A result containing the error marker text is returned without probing.
            if (newMaxNum.Contains("<error>"))
                return newMaxNum;
            // Each pass looks for a system with exactly this name on the same connection, and a
            // free name ends the loop. When GetNewNumber returns its input, as it does for a
            // format without sequence groups, the loop also ends and that name is returned even
            // though a system already has it.
            while (true)
            {
                localTest.QueryReset();
                // The connection name is set again after each QueryReset so every probe runs
                // against the chosen connection.
                localTest.es.Connection.Name = connectionName;
                localTest.Query.Where(localTest.Query.Sysname == newMaxNum);
                if (!localTest.Query.Load())
                    break;
                nextNum = GetNewNumber(newMaxNum, master.FormatMaskComplex);
                if (nextNum == newMaxNum)
                    break;
                newMaxNum = nextNum;
            }
            return str.Append(newMaxNum).ToString();
        }

        /// <summary>
        /// Builds the first name a system would get. Attribute parts take what their format matches
        /// in the system's value, or "_" when the value is empty or nothing matches, and literals
        /// are copied. A Sequence part takes the part of seqLen zeros that its format matches, and
        /// an AlphaSequence part takes what its format matches in "a". Example: Manufacturer "ACME"
        /// with "\w{3}", literal "-", Sequence "\d{4}" and seqLen 4 give "ACM-0000", which
        /// GetNewNumber turns into "ACM-0001".
        /// </summary>
        private string ChangeElevationBasedString(Systems sys, SysNameFormatMaster master)
        {
            StringBuilder str = new StringBuilder();
            string eleStr = "";
            foreach (SysNameFormatDetail d in master.SysNameFormatDetailCollectionByFKSysNameFormatDetail)
            {
                Match m;
                switch (d.Field.ToUpper())
                {
                    case "SEQUENCE":
                        // eleStr starts empty and is set nowhere else, so each Sequence part gets
                        // exactly seqLen zeros before matching; a format needing more digits than
                        // that matches nothing and adds nothing.
                        eleStr = eleStr.PadLeft(seqLen, '0');
                        m = Regex.Match(eleStr, d.Format);
                        str.Append(m.ToString());
                        break;
                    case "ALPHASEQUENCE":
                        // "a" is also what IncrementString returns for an empty sequence, so an
                        // alpha sequence starts at its first value.
                        m = Regex.Match("a", d.Format);
                        str.Append(m.ToString());
                        break;
                    case "LITERAL":
                        str.Append(d.Format);
                        break;
                    // Unlike GetLikeString, a missing or unmatched value becomes "_" rather than a
                    // pattern, so the result is a concrete name.
                    case "EQUIPMENTNAME":
                        if (string.IsNullOrEmpty(sys.EquipmentName))
                        {
                            str.Append("_");
                            break;
                        }
                        m = Regex.Match(sys.EquipmentName, d.Format);
                        if (m.Length == 0)
                            str.Append("_");
                        else
                            str.Append(m.ToString());
                        break;
                    case "LOCATION":
                        if (string.IsNullOrEmpty(sys.Location))
                        {
                            str.Append("_");
                            break;
                        }
                        m = Regex.Match(sys.Location, d.Format);
                        if (m.Length == 0)
                            str.Append("_");
                        else
                            str.Append(m.ToString());
                        break;
                    case "ELEVATION":
                        if (string.IsNullOrEmpty(sys.Elevation))
                        {
                            str.Append("_");
                            break;
                        }
                        m = Regex.Match(sys.Elevation, d.Format);
                        if (m.Length == 0)
                            str.Append("_");
                        else
                            str.Append(m.ToString());
                        break;
                    case "MANUFACTURER":
                        if (string.IsNullOrEmpty(sys.Manufacturer))
                        {
                            str.Append("_");
                            break;
                        }
                        m = Regex.Match(sys.Manufacturer, d.Format);
                        if (m.Length == 0)
                            str.Append("_");
                        else
                            str.Append(m.ToString());
                        break;
                    case "EQPTYPE":
                        if (!string.IsNullOrEmpty(sys.EquipmentType))
                        {
                            m = Regex.Match(sys.EquipmentType, d.Format);
                            if (m.Length == 0)
                                str.Append("_");
                            else
                                str.Append(m.ToString());
                        }
                        else str.Append("_");
                        break;
                    case "USER1":
                        if (string.IsNullOrEmpty(sys.User1))
                        {
                            str.Append("_");
                            break;
                        }
                        m = Regex.Match(sys.User1, d.Format);
                        if (m.Length == 0)
                            str.Append("_");
                        else
                            str.Append(m.ToString());
                        break;
                    case "USER2":
                        if (string.IsNullOrEmpty(sys.User2))
                        {
                            str.Append("_");
                            break;
                        }
                        m = Regex.Match(sys.User2, d.Format);
                        if (m.Length == 0)
                            str.Append("_");
                        else
                            str.Append(m.ToString());
                        break;
                    case "USER3":
                        if (string.IsNullOrEmpty(sys.User3))
                        {
                            str.Append("_");
                            break;
                        }
                        m = Regex.Match(sys.User3, d.Format);
                        if (m.Length == 0)
                            str.Append("_");
                        else
                            str.Append(m.ToString());
                        break;
                    case "USER4":
                        if (string.IsNullOrEmpty(sys.User4))
                        {
                            str.Append("_");
                            break;
                        }
                        m = Regex.Match(sys.User4, d.Format);
                        if (m.Length == 0)
                            str.Append("_");
                        else
                            str.Append(m.ToString());
                        break;
                    default:
                        break;
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Lists the given systems, sorted by Sysname, as Available or ExistingInUse according to
        /// each one's Available flag. With fillGaps, it also adds a GapInSequence entry for each
        /// number missing between neighbours. Names whose Sequence group is empty are skipped.
        /// Duplicates are found with SysNameInfo's own equality: an entry equal to one already
        /// listed updates that entry's status and key instead of being added.
        /// </summary>
        public List<SysNameInfo> GetAvailableList(SystemsCollection TheSubqueriedGroupOfSystems, bool fillGaps, string regexGrouped)
        {
            List<SysNameInfo> list = new List<SysNameInfo>();
            // Sorting by Sysname uses text order, so neighbours are compared in that order. Gaps
            // are only filled when the next sequence number is larger than the current one.
            TheSubqueriedGroupOfSystems.Sort = "Sysname";
            String seq = String.Empty;
            string sysname = String.Empty;
            SysNameInfo info = null;
            // The HourGlass is disposed in finally, so it is released even when a conversion or a
            // missing SysNameGUID throws.
            HourGlass hourglass = new HourGlass();
            try
            {
                for (int i = 0; i <= TheSubqueriedGroupOfSystems.Count - 1; i++)
                {
                    seq = Regex.Match(TheSubqueriedGroupOfSystems[i].Sysname, regexGrouped).Groups["Sequence"].Value.ToString();
                    if (!String.IsNullOrEmpty(seq))
                    {
                        // A null Available flag falls into the ExistingInUse branch.
                        if (TheSubqueriedGroupOfSystems[i].Available == true)
                        {
                            info = new SysNameInfo(TheSubqueriedGroupOfSystems[i].Sysname, TheSubqueriedGroupOfSystems[i].Manufacturer, TheSubqueriedGroupOfSystems[i].EquipmentName, TheSubqueriedGroupOfSystems[i].Location, TheSubqueriedGroupOfSystems[i].Elevation, AvailableStatus.Available);
                            // SysNameGUID.Value throws InvalidOperationException when the key is
                            // null.
                            info.sysnamePK = TheSubqueriedGroupOfSystems[i].SysNameGUID.Value;
                            sysname = TheSubqueriedGroupOfSystems[i].Sysname;
                            if (list.Contains(info))
                            {
                                list[list.IndexOf(info)].Status = AvailableStatus.Available;
                                list[list.IndexOf(info)].sysnamePK = TheSubqueriedGroupOfSystems[i].SysNameGUID.Value;
                            }
                            else
                            {
                                list.Add(info);
                            }
                        }
                        else
                        {
                            info = new SysNameInfo(TheSubqueriedGroupOfSystems[i].Sysname, TheSubqueriedGroupOfSystems[i].Manufacturer, TheSubqueriedGroupOfSystems[i].EquipmentName, TheSubqueriedGroupOfSystems[i].Location, TheSubqueriedGroupOfSystems[i].Elevation, AvailableStatus.ExistingInUse);
                            info.sysnamePK = TheSubqueriedGroupOfSystems[i].SysNameGUID.Value;
                            sysname = TheSubqueriedGroupOfSystems[i].Sysname;
                            if (list.Contains(info))
                            {
                                list[list.IndexOf(info)].Status = AvailableStatus.ExistingInUse;
                                list[list.IndexOf(info)].sysnamePK = TheSubqueriedGroupOfSystems[i].SysNameGUID.Value;
                            }
                            else
                                list.Add(info);
                        }
                        // Each system is compared only with the next one, and equal or consecutive
                        // numbers add nothing. Example: "P-0003" followed by "P-0006" adds
                        // "P-0004" and "P-0005".
                        if (fillGaps && i + 1 <= TheSubqueriedGroupOfSystems.Count - 1)
                        {
                            string seq2 = Regex.Match(TheSubqueriedGroupOfSystems[i + 1].Sysname, regexGrouped).Groups["Sequence"].Value.ToString();
                            if (!String.IsNullOrEmpty(seq2))
                            {
                                int m = Convert.ToInt32(seq);
                                int n = Convert.ToInt32(seq2);
                                if ((m == n))
                                {
                                    sysname = TheSubqueriedGroupOfSystems[i].Sysname;
                                }
                                else
                                    if (m + 1 == n)
                                {
                                    sysname = TheSubqueriedGroupOfSystems[i].Sysname;
                                }
                                else
                                {
                                    sysname = TheSubqueriedGroupOfSystems[i].Sysname;
                                    for (int j = Convert.ToInt32(seq) + 1; j < n; j++)
                                    {
                                        // DoEvents keeps the window responding while a wide gap is
                                        // filled.
                                        Application.DoEvents();
                                        // Replace substitutes every occurrence of the sequence
                                        // text in the name, and the new number is padded to the
                                        // old width. The gap entry carries no attributes or key.
                                        info = new SysNameInfo(sysname.Replace(seq, j.ToString().PadLeft(seq.Length, '0')), null, null, null, null, AvailableStatus.GapInSequence);
                                        if (!list.Contains(info))
                                            list.Add(info);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if (hourglass != null)
                    hourglass.Dispose();
            }
            return list;
        }

        /// <summary>
        /// This will consider the regex of an incoming string of the form "TEST_\\d{2}" and
        /// return to you a RangeMax object of the form RangeMinMax(2,2)
        /// </summary>
        public RangeMinMax GetLengthRangeFromRegexPart(string regexPart)
        {
            int leftParen = -1;
            string numRange = null;
            int diffLen = 0;
            // Only the last "{...}" in the pattern is read, so "\w{3}-\d{4}" gives 4 to 4. A
            // pattern without '{' returns null.
            leftParen = regexPart.LastIndexOf('{') + 1;
            if (leftParen == 0)
                return null;

            // A '}' missing or placed before the last '{' makes this length negative, and
            // Substring throws.
            diffLen = regexPart.LastIndexOf('}') - leftParen;
            numRange = regexPart.Substring(leftParen, diffLen);
            // The comma test looks at the whole pattern, not just the braces. With no comma
            // anywhere, "{n}" gives n to n. A comma elsewhere leads to the split below, where a
            // single number yields one piece and null.
            if (regexPart.IndexOf(',') <= 0)
                return new RangeMinMax(Convert.ToInt32(numRange), Convert.ToInt32(numRange));
            string[] minmax = numRange.Split(new char[] { ',' });
            // An open-ended "{2,}" has an empty upper bound and returns null, while "{2,5}" gives
            // 2 to 5.
            if (minmax.Length != 2 || minmax[1].Trim().Length == 0)
                return null;
            return new RangeMinMax(Convert.ToInt32(minmax[0]), Convert.ToInt32(minmax[1]));
        }

        /// <summary>
        /// Advances a letter sequence like a counter on its last character: "a" becomes "b", "az"
        /// becomes "ba", "z" becomes "aa" and "zz" becomes "aaa". Null or empty gives "a". Only 'z'
        /// carries; any other character, upper case included, moves to the next code unit, so "Z"
        /// becomes "[".
        /// </summary>
        public string IncrementString(string s)
        {
            char letter;
            string p;
            if (s == null)
                return "a";
            if (s.Length == 0)
                return "a";
            letter = s[s.Length - 1];
            p = s.Substring(0, s.Length - 1);
            if (letter < 'z')
                return p + ++letter;
            else
                return IncrementString(p) + 'a';
        }

        /// <summary>
        /// Rebuilds the string as the text before index, then the replacement, then the text after
        /// index plus length. Example: ("PUMP-0099", 5, 4, 4, "0100") gives "PUMP-0100". There is
        /// no range check, so Substring throws when the span runs past the end.
        /// </summary>
        private string ReplaceRange(string source, int index, int length, int replacementLength, string replacement)
        {
            StringBuilder str = new StringBuilder();
            str.Append((String)((index != 0) ? source.Substring(0, index) : String.Empty));
            str.Append(replacement);
            str.Append(((index + length) < source.Length) ? source.Substring(index + length) : String.Empty);
            return str.ToString();
        }

        /// <summary>
        /// Makes the same splice as the other overload but first checks that the span ends inside
        /// the source. Example: ("AB-az", 3, 2, "ba") gives "AB-ba".
        /// </summary>
        private string ReplaceRange(string source, int index, int length, string replacement)
        {
            StringBuilder str = new StringBuilder();
            if (index + length > source.Length) throw new ArgumentOutOfRangeException("Either the index is starting outside the range of the string.  Or, do to an incorrect length of the string to replace, the range is reaching outside the bounds of the string");
            str.Append((String)(((index != 0) ? source.Substring(0, index) : String.Empty)));
            // The whole replacement is written, so the result grows when the letters carry, as in
            // "z" becoming "aa".
            str.Append(replacement);
            str.Append(((index + length) != source.Length) ? source.Substring(index + length) : string.Empty);
            return str.ToString();
        }
    }
}
