/*
 * Static pass-through helpers in this partial form class, used through VistaDB tables, schemas and
 * databases, DevExpress editors and message boxes, WinForms controls and a few string, date and
 * file calls. Most of them take arguments typed as object, cast each one to the type the target
 * member needs, then make one call or read one property and return its result. They keep no state,
 * so calls can be made in any order. A wrong argument type throws InvalidCastException at the
 * cast, and a null target passes the reference cast but throws NullReferenceException on the
 * member call.
 */
using System;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using QWhale.Editor;
namespace ProxyHelpers
{
    internal partial class CallProxies : XtraForm
    {
        internal static object FhacGetObject(object b)
        {
            // The object b must be a FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII, and the getter's result
            // comes back as object.
            return ((FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII)b).PALBFPFOPHIENJGACBNLEGBAIBJNEMLOMNLN();
        }
        internal static int FhacGetInt(object b)
        {
            return ((FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII)b).HAMLEFCAKIPLEFMGHBEPHMKEMPDMHLMIIPPI();
        }
        /// <summary>
        /// The column name arrives as object and is cast to string before the VistaDB put call.
        /// </summary>
        internal static void TablePutInt32(object b, object c, int e)
        {
            ((VistaDB.DDA.IVistaDBTable)b).PutInt32((string)c, e);
        }
        internal static void TablePutDateTime(object b, object c, DateTime e)
        {
            ((VistaDB.DDA.IVistaDBTable)b).PutDateTime((string)c, e);
        }
        internal static System.DateTime FhacGetDateTime(object b)
        {
            return ((FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII)b).KIGGCOLEKBNJBAKCOAFBHFCDLGODOBLFADOM();
        }
        internal static void TableClose(object b)
        {
            ((VistaDB.DDA.IVistaDBTable)b).Close();
        }
        internal static bool FileExists(object b)
        {
            // File.Exists returns false rather than throwing for a null, empty or malformed path.
            return System.IO.File.Exists((string)b);
        }
        internal static void FhacSetDateTime(object b, System.DateTime c)
        {
            ((FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII)b).LBDENLFOCCPOPNMHGADPOKOFHNAEJJBJJGAO(c);
        }
        internal static DateTime GetNow()
        {
            // DateTime.Now gives local time.
            return DateTime.Now;
        }
        internal static void FhacSetFirstString(object b, object c)
        {
            ((FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII)b).OJBBKNJCLLDBKBOHJEDLBODKMFNMFFKGFLMN((string)c);
        }
        internal static object TableGet(object b, object c)
        {
            return ((VistaDB.DDA.IVistaDBTable)b).Get((string)c);
        }
        internal static object DbValueGetValue(object b)
        {
            return ((VistaDB.IVistaDBValue)b).Value;
        }
        /// <summary>
        /// Check IsNull before reading Value through DbValueGetValue.
        /// </summary>
        internal static bool DbValueIsNull(object b)
        {
            return ((VistaDB.IVistaDBValue)b).IsNull;
        }
        internal static void FhacSetInt(object b, int c)
        {
            ((FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII)b).HKDGEMAJLDDBFKDNDCMMBNIEBCAAAOPHNAGE(c);
        }
        internal static void FhacSetSecondString(object b, object c)
        {
            ((FHACFDGJNEKJLHOBNFEAKCGLJMFAHACKMNII)b).GEBIMMEOCPCDDEDKBHKPINHEBMCEBBNMFBEL((string)c);
        }
        internal static int CultureGetLcid(object b)
        {
            // LCID gives the culture's numeric identifier, such as 1033 for en-US.
            return ((System.Globalization.CultureInfo)b).LCID;
        }
        internal static object DdaCreateDatabase(object b, object c, bool e, object f, int m, int o, bool p)
        {
            // Arguments go to CreateDatabase in the same order they arrive, with c and f cast to
            // string.
            return ((VistaDB.DDA.IVistaDBDDA)b).CreateDatabase((string)c, e, (string)f, m, o, p);
        }
        internal static object DatabaseNewTable(object b, object c)
        {
            return ((VistaDB.DDA.IVistaDBDatabase)b).NewTable((string)c);
        }
        internal static object SchemaAddColumn(object b, object c, VistaDB.VistaDBType e)
        {
            return ((VistaDB.DDA.IVistaDBTableSchema)b).AddColumn((string)c, e);
        }
        /// <summary>
        /// The three SchemaAddColumn overloads differ only in how many int arguments follow the
        /// column type.
        /// </summary>
        internal static object SchemaAddColumn(object b, object c, VistaDB.VistaDBType e, int f, int m)
        {
            return ((VistaDB.DDA.IVistaDBTableSchema)b).AddColumn((string)c, e, f, m);
        }
        internal static object SchemaAddColumn(object b, object c, VistaDB.VistaDBType e, int f)
        {
            return ((VistaDB.DDA.IVistaDBTableSchema)b).AddColumn((string)c, e, f);
        }
        internal static object SchemaDefineIndex(object b, object c, object e, bool f, bool m)
        {
            return ((VistaDB.DDA.IVistaDBTableSchema)b).DefineIndex((string)c, (string)e, f, m);
        }
        internal static object ExceptionMessage(object b)
        {
            return ((Exception)b).Message;
        }
        internal static DialogResult ShowMessage(object b, object c)
        {
            // The first argument is the owner window and the second is the message text.
            return XtraMessageBox.Show((IWin32Window)b, (string)c);
        }
        internal static int StringIndexOf(object b, object c, int e)
        {
            // IndexOf returns -1 when c is not found, and it throws ArgumentOutOfRangeException
            // when e is outside 0 to the string's length.
            return ((string)b).IndexOf((string)c, e);
        }
        internal static void ControlHide(object b)
        {
            ((Control)b).Hide();
        }
        internal static DialogResult ShowMessageBox(object b, object c, MessageBoxButtons e, MessageBoxIcon f)
        {
            return XtraMessageBox.Show((string)b, (string)c, e, f);
        }
        internal static object PressedButton(object b)
        {
            return ((DevExpress.XtraEditors.Controls.ButtonPressedEventArgs)b).Button;
        }
        internal static bool ValidationProviderValidate(object b)
        {
            return ((DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider)b).Validate();
        }
        internal static bool ControlIsHandleCreated(object b)
        {
            return ((Control)b).IsHandleCreated;
        }
        internal static short ToInt16(object b)
        {
            // Convert.ToInt16 returns 0 for a null string and throws FormatException for
            // non-numeric text. It throws OverflowException outside -32768 to 32767, so "40000"
            // fails.
            return Convert.ToInt16((string)b);
        }
        internal static object Concat(object b, object c)
        {
            // No cast here: string.Concat(object, object) treats null as empty, so Concat("A", 2)
            // gives "A2".
            return string.Concat(b, c);
        }
        internal static object StringClone(object b)
        {
            // String.Clone returns the same instance, not a copy.
            return ((string)b).Clone();
        }
        internal static object StringInsert(object b, int c, object e)
        {
            // Insert places e before index c, so "AB" with 1 and "x" gives "AxB"; c outside 0 to
            // the length throws.
            return ((string)b).Insert(c, (string)e);
        }
        internal static object ProcessName(object b)
        {
            return ((System.Diagnostics.Process)b).ProcessName;
        }
        internal static void TimerSetEnabled(object b, bool c)
        {
            ((Timer)b).Enabled = c;
        }
        internal static bool CheckEditChecked(object b)
        {
            return ((CheckEdit)b).Checked;
        }
        internal static DateTime DateTimeFromInt(int b)
        {
            // This forwards to a method of the same partial class, and the int is passed through
            // unchanged.
            return NCEIHAMDJLFBMAAGHFOEECDIDPHPDLEDIPOG(b);
        }
        internal static object EngineOpenDda(object b)
        {
            // The engine's OpenDDA result is returned as object, for DdaCreateDatabase to cast
            // back.
            return ((VistaDB.DDA.VistaDBEngine)b).OpenDDA();
        }
    }
}
