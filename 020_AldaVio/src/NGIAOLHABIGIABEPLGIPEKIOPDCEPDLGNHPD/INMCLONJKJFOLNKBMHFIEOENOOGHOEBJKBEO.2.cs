/*
 * A click-style event handler for a DevExpress form that checks preconditions, sends a fixed
 * request through JIIBOFJFNCKNAPLIGKGBKOOCIGIPPIGMDEML, and, if that reply passes, sends a second
 * formatted request carrying a Unix timestamp and the machine name. The reply then selects a
 * branch: show the EAAO… message, hand the reply to IEEDMGJHEJKGHIMNKJJEIFFHHLMILOLIMAEC, or
 * restore the status label.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NGIAOLHABIGIABEPLGIPEKIOPDCEPDLGNHPD
{
    internal partial class INMCLONJKJFOLNKBMHFIEOENOOGHOEBJKBEO : XtraForm
    {
        private void IPNDHKILBNNOFEAJDPOBNAKNELOHNAEJKPCB(object sender, EventArgs args)
        {
            if (!StringProtection.StringTable.IsIntact(64))
                return;
            // A false result shows the same message and status pair used again at the end of the
            // handler, and sends no request.
            if (!DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
            {
                EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Visible = true;
                EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(24694));
                BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(24722));
                return;
            }
            // SelectedIndex is -1 when nothing is selected in HEJA…, which skips everything and
            // shows the message box below.
            if (HEJAEKKHNHJMHEHFAPOIJLKJEOJGIEIMHBOK.SelectedIndex != -1)
            {
                string request = "";
                string response = "";
                IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG.Text = "";
                request = StringProtection.StringTable.Get(24160);
                BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = StringProtection.StringTable.Get(24206);
                response = this.JIIBOFJFNCKNAPLIGKGBKOOCIGIPPIGMDEML(request);
                // IndexOf returns -1 when the text is missing, so the test passes for -1 (0 ≤ 1)
                // or a match at index 0 (1 ≤ 1). A match at index 5 gives 6 and goes on to the
                // second request.
                if (1 + response.IndexOf(StringProtection.StringTable.Get(24294), 0) <= 1)
                {
                    // Restores the status text kept in ILNBG… and disables HNND… so it can't be
                    // used again.
                    BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = ILNBGKOKKCEEGBIGPAHPCKGCOKNFOAMKKMPP;
                    HNNDBBNFEBBKIEIHJHBPPIBNLJMNEJMJOEGA.Enabled = false;
                }
                else
                {
                    BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = StringProtection.StringTable.Get(24304);
                    // Refresh repaints at once, so the status shows while the handler blocks in
                    // the second request.
                    BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Refresh();
                    // Counts seconds since 1970-01-01 from the time that AENHF… returns. The
                    // result is truncated to int below.
                    System.TimeSpan elapsed = (AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() - new DateTime(1970, 1, 1, 0, 0, 0));
                    if (!DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
                        return;
                    int timestamp = (int)elapsed.TotalSeconds;
                    // The interval is worked out only while the stored value is zero or less, so
                    // later calls keep the first value. Example: option 3 gives 7 × 86,400 =
                    // 604,800 seconds, option 4 gives int.MaxValue, and unknown values fall back
                    // to three days (259,200).
                    if (LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.BDKJOOOENLFNBPIPPCEIAMPIOGGHMINDEPIN <= 0)
                    {
                        string setting = AldaVio.SettingsUtilities.GetProjectSetting(AldaVio.SettingsPaths.Application, StringProtection.StringTable.Get(24336), StringProtection.StringTable.Get(24364));
                        int option = int.Parse(setting);
                        int interval = 0;
                        switch (option)
                        {
                        case 0:
                            interval = 1 * 60 * 60 * 24;
                            break;
                        case 1:
                            interval = 2 * 60 * 60 * 24;
                            break;
                        case 2:
                            interval = 3 * 60 * 60 * 24;
                            break;
                        case 3:
                            interval = 7 * 60 * 60 * 24;
                            break;
                        case 4:
                            interval = int.MaxValue;
                            break;
                        default:
                            interval = 3 * 60 * 60 * 24;
                            break;
                        }
                        LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.BDKJOOOENLFNBPIPPCEIAMPIOGGHMINDEPIN = interval;
                    }
                    // The format string takes five arguments: JIDJ… text, two values from LELH…,
                    // the timestamp and Environment.MachineName.
                    request = string.Format(StringProtection.StringTable.Get(24370), JIDJFHNCGDGMKDPFHLNOAACMKGBODPCONCNJ.Text, LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.JNDNLPAIILFNJEENNEEMGCAHPIILMDECPCPM(), LELHDEGOFIGOMOKDAMLGCJPKNBKEHBJAGAOC.EIENALEAMJHOEKEKEGAHKKOIBEBIEJGGOHDM(), timestamp.ToString(), System.Environment.MachineName);
                    response = this.JIIBOFJFNCKNAPLIGKGBKOOCIGIPPIGMDEML(request);
                    // A true result ends the handler without touching any control.
                    if (HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
                        return;
                    // An empty or null reply re-enables and shows EAAO… with a translated message
                    // and restores the saved status text.
                    if (string.IsNullOrEmpty(response))
                    {
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Enabled = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Visible = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(24846));
                        BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = ILNBGKOKKCEEGBIGPAHPCKGCOKNFOAMKKMPP;
                        return;
                    }
                    if (response != StringProtection.StringTable.Get(24594))
                    {
                        // Any other reply goes to IEEDM… with 0, and the selected index is stored
                        // as a project setting.
                        this.IEEDMGJHEJKGHIMNKJJEIFFHHLMILOLIMAEC(response, 0);
                        AldaVio.SettingsUtilities.SetProjectSetting(AldaVio.SettingsPaths.Application, StringProtection.StringTable.Get(24630), HEJAEKKHNHJMHEHFAPOIJLKJEOJGIEIMHBOK.SelectedIndex.ToString());
                        return;
                    }
                    // This line is reached only when the reply equals the entry compared above. If
                    // it also differs from this entry, the same message pair used at the start is
                    // shown.
                    if (response != StringProtection.StringTable.Get(24658))
                    {
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Enabled = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Visible = true;
                        EAAOEFKLBNGBOABGAJPDKKKJICECIHLICEHB.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(24694));
                        BMECMKAHIOGKFPOCEMGCDHDELOEFDJPBJPNH.Text = AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(24722));
                    }
                }
            }
            else {
                MessageBox.Show(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(24078)));
            }
        }
    }
}
