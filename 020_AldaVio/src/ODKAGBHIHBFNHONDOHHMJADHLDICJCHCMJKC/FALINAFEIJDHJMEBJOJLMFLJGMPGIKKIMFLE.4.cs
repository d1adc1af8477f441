using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.IO;
using System.Text;
using System.Collections;
using ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC;

namespace ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC {
    internal partial class FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE : System.ComponentModel.LicenseProvider {
        private partial class HJKJECCPJLIHDGBLJNDLLIBPPEOJHMCLBOAD {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool MatchesKey(string value) {
                if (value == StringProtection.StringTable.Get(832900)) return true;
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int ToInt32(string value) {
                return Convert.ToInt32(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string DecodeText(string value) {
                if (value.Length != 0) {
                    byte[] bytes = Convert.FromBase64String(value);
                    return Encoding.Unicode.GetString(bytes, 0, bytes.Length).Trim();
                }
                return "";
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DateTime ParseDate(string value) {
                string year = value.Substring(0, 4);
                string month = value.Substring(4, 2);
                string day = value.Substring(6, 2);
                return new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DateTime Now() {
                return DateTime.Now;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetPosition(object stream, long position) {
                ((Stream)stream).Position = position;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ReadInt32(object reader) {
                return ((BinaryReader)reader).ReadInt32();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadBytes(object reader, int count) {
                return ((BinaryReader)reader).ReadBytes(count);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CloseReader(object reader) {
                ((BinaryReader)reader).Close();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object TransformText(object text) {
                return FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.OJMPEFFMOLCMPFPNKOPIMNLIJDGEHBJELNAC((string)text);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool VerifyData(object key, object data, object signature) {
                return FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.EOACGHONJKLPELEKDINLGBDEGBLALEJMFBIE((FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.AIDGLMFFEICLAMKMOPJCGFAGEGLJPDDCLNCA)key, (byte[])data, (byte[])signature);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static long GetLength(object stream) {
                return ((Stream)stream).Length;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetUnicode() {
                return Encoding.Unicode;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ClearTable(object table) {
                ((Hashtable)table).Clear();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object SplitText(object text, object separators) {
                return ((string)text).Split((char[])separators);
            }
        }

        internal class ActivationProxy {
            private ActivationService service;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ActivationProxy(String url) {
                this.service = new ActivationService(url);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] Activate(byte[] license) {
                return this.service.Activate(license);
            }
        }

        #region Wsdl Type Declare

        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Web.Services.WebServiceBindingAttribute(Name="ActivationServiceSoap", Namespace="http://tempuri.org/")]
        internal class ActivationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
            private System.Threading.SendOrPostCallback activateOperationCompleted;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ActivationService(string url) {
                Url = url;
            }

            public event FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.FBMDHFOBCBAJENODBCEHPHGGFKNHDNPDCCAH ActivateCompleted;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Activate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
            public byte[] Activate([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] license) {
                object[] results = this.Invoke("Activate", new object[] {
                            license});
                return ((byte[])(results[0]));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public System.IAsyncResult BeginActivate(byte[] license, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("Activate", new object[] {
                            license}, callback, asyncState);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] EndActivate(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((byte[])(results[0]));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ActivateAsync(byte[] license) {
                this.ActivateAsync(license, null);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ActivateAsync(byte[] license, object userState) {
                if ((this.activateOperationCompleted == null)) {
                    this.activateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateOperationCompleted);
                }
                this.InvokeAsync("Activate", new object[] {
                            license}, this.activateOperationCompleted, userState);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void OnActivateOperationCompleted(object arg) {
                if ((this.ActivateCompleted != null)) {
                    InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                    this.ActivateCompleted(this, new ActivateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public new void CancelAsync(object userState) {
                base.CancelAsync(userState);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        internal partial class ActivateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

            private object[] results;

            public byte[] Result {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((byte[])(this.results[0]));
                }
            }
        }

        #endregion

        private partial class LicenseMonitor {
            internal static LicenseMonitor Current;
            internal System.Threading.Timer checkTimer;
            private HJKJECCPJLIHDGBLJNDLLIBPPEOJHMCLBOAD settings;
            private System.Reflection.Assembly assembly;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LicenseMonitor(HJKJECCPJLIHDGBLJNDLLIBPPEOJHMCLBOAD settings, System.Reflection.Assembly assembly) {
                AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
                this.assembly = assembly;
                this.settings = settings;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Stop() {
                if ( this.checkTimer != null ) this.checkTimer.Dispose();
                Current = null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnTimer(object state) {
                try {
                    this.checkTimer.Dispose();
                } catch {}
                try {
                    ((DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII()).FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.Online);
                    if ( ((DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII()).IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.Trial ) ((DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII()).HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(((DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII()).FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
                    if ( ((DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII()).IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.Registered ) ((DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII()).HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(((DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII()).FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
                    if ( settings.PHCEMMGAEGHKJOPNPPHFEDAFAGDHNHIEKALF ) {
                        HBOBFBIEEDCBGLDAMILLDEBIEMIAIGBNDOMF.RepeatTimer = new System.Threading.Timer(new System.Threading.TimerCallback(new HBOBFBIEEDCBGLDAMILLDEBIEMIAIGBNDOMF().BJMLAIFLDECCOAAGHNLOHADLKHNAKJIJCOFF), null, 90000, 30000);
                        if ( settings.NPACGJGLDOOCKLAPANELKBEBNGKPCFAIKOMH ) {
                            try {
                                FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.GFALLOFFPEODGLMKIDJAKNEOABEKKNJIJMGK(Process.GetCurrentProcess().MainWindowHandle, false);
                            } catch {
                            }
                        }

                        String message = settings.DANGEJIFLNDBKPAKEAPNAEBPFMOKHEAHHHKJ;
                        FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.ShowMessage(message);
                    }
                    if ( settings.NPACGJGLDOOCKLAPANELKBEBNGKPCFAIKOMH ) {
                        try {
                            FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.JIPIINMMJEMOFFGBOKPHLBEPKNHILOEMLHPG(FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.NKKBFOFAJEPNHIFFEEMKEAODDKJKNFEBJAMB(), 1);
                        } catch {
                        }
                    }
                } catch {
                }
            }
        }

        private partial class HBOBFBIEEDCBGLDAMILLDEBIEMIAIGBNDOMF {
            internal static System.Threading.Timer RepeatTimer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public HBOBFBIEEDCBGLDAMILLDEBIEMIAIGBNDOMF() {
            }
        }
    }
}
