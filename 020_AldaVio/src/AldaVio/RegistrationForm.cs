/*
 * Holds the registration dialog's license logic. FillForm copies a license record into the input
 * fields, and CheckRegistration decides whether the stored license is usable. It returns 0 when
 * the license is usable and 1 when it is not. To decide, it loads the saved record, may ask a
 * remote service through SendRequest, and updates the form's labels and controls as it goes.
 * IsRegistrationValid wraps CheckRegistration and allows a 15-day grace window counted from the
 * install date. The license record is kept in a form field, so whichever method runs last leaves
 * its changes there, and SaveLicense persists them.
 */
namespace AldaVio
{
    using System;
    using System.Windows.Forms;

using DevExpress.XtraEditors;
using AldaVio.Translation;

internal partial class RegistrationForm : DevExpress.XtraEditors.XtraForm
    {

        void type_SelectedIndexChanged(object sender, EventArgs e)
        {


        }



        /// <summary>
        /// When license is null the fields keep whatever they already hold; nothing is cleared.
        /// </summary>
        internal void FillForm(LicenseRecord license)
        {
            if (license != null)
            {
                OAKEOBDJCMLKGFKHMHHEBNBLIBKGBLDGMBKG.Text = license.GetUserName();
                PFJLMGBLOJMOJBEHLGDIGONGENMNMJGPLLPI.Text = license.GetCompany();
                GAFBNOCKCGOBADBDOAPIJBPFNFLMPIGNDFKL.Text = license.Email;
                OCFLHKEGMHCHNKEKAGFOCOHMOIAKLDFHBLPD.Text = license.Phone;

                CCAOGCBGBIPPGDBCBDBHFNOGMLJOFFOHAHLE.Checked = license.AllowContact;

            }
        }

        /// <summary>
        /// A result of 0 from CheckRegistration counts as valid at once. Otherwise the check time
        /// is stamped and saved, and the method returns true only while that time is before the
        /// install date plus 15 days.
        /// </summary>
        internal bool IsRegistrationValid()
        {
            if (CheckRegistration() == 0)
            {
                return true;
            }

            LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.LastChecked = GetNow();
            SaveLicense(LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC);

            DateTime installDate = LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.InstallDate;
            return IsBefore(LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.GetLastChecked(), installDate.AddDays(15d));
        }

        /// <summary>
        /// Returns 0 for a usable license and 1 otherwise. When the test on string table entry 52
        /// passes, the whole block below is skipped and only the unlock code text decides the
        /// result.
        /// </summary>
        internal int CheckRegistration()
        {
            int timestamp;

            if (!StringProtection.StringTable.IsIntact(52))
            {
                // A record loaded from storage replaces the one in memory; a null load keeps the
                // current one.
                LicenseRecord loaded = LoadLicense();
                if (loaded != null)
                {
                    LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC = loaded;
                }

                if (LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC == null)
                {
                    return 1;
                }

                // A missing machine id is filled in here but only written to storage by a later
                // SaveLicense call.
                if (string.IsNullOrEmpty(LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.MachineId))
                {
                    LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.MachineId = GetMachineId();
                }

                // Without a key the record is reset: no period, no response, and the current time
                // as last check. It is saved and the check fails.
                if (string.IsNullOrEmpty(LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.Key))
                {
                    LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.Period = 0;
                    LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.Response = string.Empty;
                    LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.LastChecked = DateTime.Now;
                    SaveLicense(LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC);
                    return 1;
                }

                // The serial number goes into this text box because the server requests below read
                // it back from the box, so it must be set first.
                JIDJFHNCGDGMKDPFHLNOAACMKGBODPCONCNJ.Text = LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.GetSerialNumber();

                if (!string.IsNullOrEmpty(LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.UnlockCode))
                {
                    IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG.Text = LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.GetUnlockCode();
                }

                // Any nonzero license state hides three controls, sets both flags and runs the
                // exit handler directly. The handler is passed null for sender and args, so it
                // must accept nulls.
                if (CheckLicenseState(LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC) != 0)
                {
                    BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = string.Format(xlate.TR(StringProtection.StringTable.Get(21362)), GetContactInfo());
                    HAFMNDDKCEPOPELPMHCBKNDPOFPOBGCILNEA.Visible = false;
                    HNNDBBNFEBBKIEIHJHBPPIBNLJMNEJMJOEGA.Visible = false;
                    EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Visible = false;
                    ADPPMLMAKLBDIJPKCHDJJBCOKDJOPNIEOAML = false;
                    AHMMFDFMICPDKCAMNFIMEOHKJEPAMNHMABNN = true;
                    ExitButton_Click(null, null);
                    EOJCGMIKBEKDDFCHKPMDAAAJIMMAGIJODMFB.Text = StringProtection.StringTable.Get(21656);
                    return 1;
                }

                timestamp = GetTimestamp();

                // An expiry earlier than the current timestamp means the license has lapsed and
                // must be renewed from the server. Clearing the unlock code box keeps a stale code
                // out of the display.
                if (LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.GetExpiry() < timestamp)
                {
                    string request = "";
                    string reply = "";
                    IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG.Text = "";

                    // A period that was never set comes from an application setting. Choices 0 to
                    // 3 map to 1, 2, 3 and 7 days in seconds, and 4 maps to int.MaxValue. Any
                    // other value, including one that does not parse, falls back to 3 days; for
                    // example a choice of 3 gives 604800 seconds.
                    if (LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.Period <= 0)
                    {
                        string setting = (string)ReadSetting(SettingsPaths.Application, StringProtection.StringTable.Get(22008), StringProtection.StringTable.Get(22036));
                        int choice = ParseInt(setting);
                        int seconds;
                        switch (choice)
                        {
                            case 0:
                                seconds = 86400;
                                break;
                            case 1:
                                seconds = 172800;
                                break;
                            case 2:
                                seconds = 259200;
                                break;
                            case 3:
                                seconds = 604800;
                                break;
                            case 4:
                                seconds = int.MaxValue;
                                break;
                            default:
                                seconds = 259200;
                                break;
                        }
                        LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.Period = seconds;
                    }

                    // The timestamp is taken again just before the request is built, so it
                    // reflects the moment the request is sent.
                    timestamp = GetTimestamp();
                    request = string.Format(StringProtection.StringTable.Get(22042), new object[] { JIDJFHNCGDGMKDPFHLNOAACMKGBODPCONCNJ.Text, LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.GetProductCode(), LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.Period, timestamp.ToString(), GetClientInfo() });
                    reply = SendRequest(request);

                    if (string.IsNullOrEmpty(reply))
                    {
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Enabled = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Visible = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Text = xlate.TR(StringProtection.StringTable.Get(22678));
                        BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = ILNBGKOKKCEEGBIGPAHPCKGCOKNFOAMKKMPP;
                        return 1;
                    }

                    // After ProcessResponse, success depends on the flag that processing leaves
                    // behind, not on the match alone.
                    if (ResponseMatches(reply, StringProtection.StringTable.Get(22266)))
                    {
                        ProcessResponse(reply, 0);
                        if (ADPPMLMAKLBDIJPKCHDJJBCOKDJOPNIEOAML)
                        {
                            return 0;
                        }
                        return 1;
                    }

                    if (ResponseMatches(reply, StringProtection.StringTable.Get(22302)))
                    {
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Enabled = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Visible = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Text = xlate.TR(StringProtection.StringTable.Get(22338));
                        BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = xlate.TR(StringProtection.StringTable.Get(22366));
                        return 1;
                    }

                    // An exact match here only changes the message; like any unrecognised reply,
                    // the method still returns 1.
                    if (reply == StringProtection.StringTable.Get(22490))
                    {
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Enabled = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Visible = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Text = xlate.TR(StringProtection.StringTable.Get(22526));
                        BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = xlate.TR(StringProtection.StringTable.Get(22554));
                    }
                    return 1;
                }

                // A period of int.MaxValue takes a separate server check even when the license has
                // not expired. The timestamp is built from GetNow as whole seconds and truncated
                // to int.
                if (LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.Period == int.MaxValue)
                {
                    TimeSpan elapsed = GetNow() - new DateTime(1970, 1, 1, 0, 0, 0);
                    timestamp = (int)elapsed.TotalSeconds;
                    string query = string.Format(StringProtection.StringTable.Get(21668), new object[] { JIDJFHNCGDGMKDPFHLNOAACMKGBODPCONCNJ.Text, LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.GetProductCode(), LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.Period, timestamp.ToString(), GetClientInfo() });
                    string answer = SendRequest(query);

                    // An empty answer shows a message but does not return. Control continues to
                    // the unlock code check below, which can still succeed.
                    if (string.IsNullOrEmpty(answer))
                    {
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Enabled = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Visible = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Text = xlate.TR(StringProtection.StringTable.Get(21980));
                        BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = ILNBGKOKKCEEGBIGPAHPCKGCOKNFOAMKKMPP;
                    }
                    else if (answer.Contains(StringProtection.StringTable.Get(21892)))
                    {
                        ADPPMLMAKLBDIJPKCHDJJBCOKDJOPNIEOAML = true;
                        return 0;
                    }
                    else if (ResponseMatches(answer, StringProtection.StringTable.Get(21908)))
                    {
                        ProcessResponse(answer, 0);
                        return 0;
                    }
                    else if (answer == StringProtection.StringTable.Get(21944))
                    {
                        ADPPMLMAKLBDIJPKCHDJJBCOKDJOPNIEOAML = true;
                        return 0;
                    }
                }
            }

            // This check is reached when the block above was skipped, or when the server check
            // fell through. A valid unlock code in the text box grants the license.
            if (ValidateUnlockCode(IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG.Text))
            {
                ADPPMLMAKLBDIJPKCHDJJBCOKDJOPNIEOAML = true;
                return 0;
            }

            // On every failing path that reaches here, the check time is recorded and the record
            // is saved before returning 1.
            LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.LastChecked = DateTime.Now;
            SaveLicense(LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC);
            return 1;
        }
    }
}
