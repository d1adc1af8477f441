/*
 * Part of a DevExpress form class that checks a registration code, scans running processes,
 * handles a few form events and sets up shared static state. It also holds many static one-line
 * helpers that cast an object argument to a WinForms, DevExpress or resource type and then set a
 * property, read a property, call a method or attach a handler. IsRegistrationValid builds a
 * string from two input fields and compares it with a third. UpdateLicenseInfo reads a
 * '|'-separated string and writes date and time-span texts into layout items. The static
 * constructor fills shared static fields before any instance or static member is used.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using VistaDB.DDA;

namespace NGIAOLHABIGIABEPLGIPEKIOPDCEPDLGNHPD
{
	internal partial class INMCLONJKJFOLNKBMHFIEOENOOGHOEBJKBEO : XtraForm
	{
		/// <summary>
		/// Takes 9 characters from one field and a value from a second field, combines them
		/// position by position into a new string, inserts separators, and returns true only if the
		/// result matches a third field after both sides pass through kz.
		/// </summary>
		private bool IsRegistrationValid(string value)
		{
			bool flag = false;
			// Returns false before the Substring call below can run on a null Text.
			if (((Control)this.JIDJFHNCGDGMKDPFHLNOAACMKGBODPCONCNJ).Text == null)
			{
				return false;
			}
			// Substring(10, 9) needs at least 19 characters; a shorter string throws
			// ArgumentOutOfRangeException.
			string text = ((string)lj(this.JIDJFHNCGDGMKDPFHLNOAACMKGBODPCONCNJ)).Substring(10, 9);
			text = (string)qf(text, StringProtection.StringTable.Get(36960), "");
			string text2 = (string)text.Clone();
			text = (string)qf(lj(this.KLOCEHDOCBKFDBDHHFLLFFOFKMCLALADEHFA), StringProtection.StringTable.Get(36966), "");
			string text3 = (string)text.Clone();
			text = null;
			// Runs for i = 1 to 8, using character i-1 of text2 and text3, so both must have at
			// least 8 characters. Convert.ToInt16 on a one-character string throws FormatException
			// unless that character is a digit, so '3' yields 3.
			for (int i = 1; i <= 8; i += 1)
			{
				text = (string)pr(text, Convert.ToInt16(text2.Substring(i - 1, 1)) + mp(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text3, i - 1, 1)));
			}
			string text4 = (string)mq(text);
			// Insert positions go 4, 9, 14 and so on: position++ passes the current value, then +=
			// 4 adds the rest. With text4 of length 12 the inserts happen at 4 and 9, then
			// position reaches 14 and the loop stops.
			int position = 4;
			while (position <= text4.Length)
			{
				text = (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)text, position++, (object)StringProtection.StringTable.Get(36972));
				position += 4;
			}
			if ((string)kz(text) == (string)kz(lj(this.IGFLGDJKFNKMDGECJPIJDNHFGLDHEMHHLMHG)))
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Walks every process from Process.GetProcesses and returns true at the first one matching
		/// any of five tests. Returns false only after all processes are checked.
		/// </summary>
		private bool IsBlockedProcessRunning()
		{
			Process[] array = Process.GetProcesses();
			for (int num = 0; num < array.Length; num++)
			{
				Process process = array[num];
				// Three equality tests against table strings. The first lowercases the value
				// before comparing. The third reads process.ProcessName directly.
				if (((string)mr(process)).ToLower() == StringProtection.StringTable.Get(36978) || (string)ky(mr(process)) == StringProtection.StringTable.Get(36996) || (string)ky(process.ProcessName) == StringProtection.StringTable.Get(37014))
				{
					return true;
				}
				if (pd(((string)mr(process)).ToLower(), StringProtection.StringTable.Get(37030)))
				{
					return true;
				}
				if (((string)ky(mr(process))).Contains(StringProtection.StringTable.Get(37048)))
				{
					return true;
				}
			}
			return false;
		}

		private void RegistrationCodeValidating(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// Disables the timer first so the tick does not repeat, then clears the field.
		/// </summary>
		private void ClearTimerTick(object sender, EventArgs e)
		{
			((Timer)JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN).Enabled = false;
			((Control)JIDJFHNCGDGMKDPFHLNOAACMKGBODPCONCNJ).Text = "";
		}

		private void OptionCheckedChanged(object sender, EventArgs e)
		{
			// Passes the application settings path, a table-string key and the ToString of a value
			// derived from the check edit to qp.
			qp(AldaVio.SettingsPaths.Application, (object)StringProtection.StringTable.Get(37070), (object)ms(JPACCECGBALAGFHBHOHAGBACDEDCIEGNHEGJ).ToString());
		}

		/// <summary>
		/// Three cases set the first layout item's text and return early; otherwise it shows the
		/// expiration date, the current date and the time between them.
		/// </summary>
		private void UpdateLicenseInfo(object sender, EventArgs e)
		{
			int expirationDay = 0;
			string text = StringProtection.StringTable.Get(37124);
			string data = JIIBOFJFNCKNAPLIGKGBKOOCIGIPPIGMDEML(text);
			if (lf(data))
			{
				om(this.CIFNDCMPKBOIJHLNIODFIONGMPDLLBCCJDOO, StringProtection.StringTable.Get(37180));
				return;
			}
			if (!ov(data, StringProtection.StringTable.Get(37244)))
			{
				((BaseLayoutItem)this.CIFNDCMPKBOIJHLNIODFIONGMPDLLBCCJDOO).Text = StringProtection.StringTable.Get(37250);
				return;
			}
			// array[1] requires the data to have at least two '|'-separated parts, else
			// IndexOutOfRangeException is thrown.
			string[] array = (string[])ow(data, new char[] { '|' });
			if (!int.TryParse(array[1], out expirationDay))
			{
				((BaseLayoutItem)this.CIFNDCMPKBOIJHLNIODFIONGMPDLLBCCJDOO).Text = StringProtection.StringTable.Get(37314);
				return;
			}
			int today = qi();
			// Absolute gap between the two values: 500 and 200 give 300 in either order.
			int difference = (expirationDay > today) ? (expirationDay - today) : (today - expirationDay);
			DateTime expirationDate = NCEIHAMDJLFBMAAGHFOEECDIDPHPDLEDIPOG(expirationDay);
			((BaseLayoutItem)this.CIFNDCMPKBOIJHLNIODFIONGMPDLLBCCJDOO).Text = string.Format(StringProtection.StringTable.Get(37378), expirationDate.ToString());
			DateTime currentDate = nm(today);
			((BaseLayoutItem)this.MPNGHLEPMKOOLCFNGFACMJLGJNMJNBNGAEDM).Text = string.Format(StringProtection.StringTable.Get(37414), currentDate.ToString());
			// new TimeSpan(0, 0, difference) reads difference as seconds, so 300 becomes 00:05:00
			// in the text below.
			TimeSpan timeSpan = new TimeSpan(0, 0, difference);
			om(this.IOPIKOEKDONEHFABKAIEPDLHIAHNBHHDFEHG, pa(StringProtection.StringTable.Get(37464), timeSpan.ToString()));
		}

		/// <summary>
		/// Runs once before the type is first used. The external call comes first, then the VistaDB
		/// DDA object and the BinaryFormatter are stored in static fields shared by all instances.
		/// </summary>
		static INMCLONJKJFOLNKBMHFIEOENOOGHOEBJKBEO()
		{
			HEIMPFOIEFEIJIPBBFAHEMOAKHOIMNCOKNDF.MPJECJNINNPALCFJAMIKBDPJGODKPHDOBFFC.SLV0fFIsptsZtjvFft17();
			OKIHAONOBEKEBBDAJLMAAKOPPABIIJDGDBPI = (IVistaDBDDA)mt(VistaDBEngine.Connections);
			JGJCHBFNHAFOMDEFFDLCCLPFMGODBLIPHNHP = new BinaryFormatter();
		}

		/// <summary>
		/// Like the helpers below, it casts its object argument directly. An argument of another
		/// type throws InvalidCastException, and a null argument throws NullReferenceException when
		/// the member is used.
		/// </summary>
		internal static void DisposeObject(object A)
		{
			((IDisposable)A).Dispose();
		}

		/// <summary>
		/// Calls Dispose(B) on the form, where B follows the usual disposing flag of
		/// Component.Dispose(bool).
		/// </summary>
		internal static void DisposeForm(object A, bool B)
		{
			((XtraForm)A).Dispose(B);
		}

		internal static bool ReturnTrue()
		{
			return true;
		}

		internal static bool ReturnFalse()
		{
			return false;
		}

		/// <summary>
		/// Hands the token to another class and returns its result unchanged.
		/// </summary>
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return KOLHEJEHGBGBLLGNCOCKDHCFPFLLMIIJHBFF.DCBAEKDMPIHBEBAMOFAFGKBAGPHGOGPLHOFD.e53w34m968awCm9P85taUZe(token);
		}

		internal static object GetComboBoxProperties(object A)
		{
			return ((ComboBoxEdit)A).Properties;
		}

		internal static object GetCheckEditProperties(object A)
		{
			return ((CheckEdit)A).Properties;
		}

		internal static void BeginInitComponent(object A)
		{
			((ISupportInitialize)A).BeginInit();
		}

		internal static object GetTextEditProperties(object A)
		{
			return ((TextEdit)A).Properties;
		}

		internal static void SuspendControlLayout(object A)
		{
			((Control)A).SuspendLayout();
		}

		internal static object GetMemoEditProperties(object A)
		{
			return ((MemoEdit)A).Properties;
		}

		/// <summary>
		/// Returns whatever the ResourceManager finds under name B, or null if it has no such
		/// resource.
		/// </summary>
		internal static object GetResourceObject(object A, object B)
		{
			return ((ResourceManager)A).GetObject((string)B);
		}

		internal static void SetPictureImage(object A, object B)
		{
			((PictureBox)A).Image = (Image)B;
		}

		internal static void SetControlLocation(object A, Point B)
		{
			((Control)A).Location = B;
		}

		internal static void SetControlName(object A, object B)
		{
			((Control)A).Name = (string)B;
		}

		internal static void SetControlSize(object A, Size B)
		{
			((Control)A).Size = B;
		}

		internal static void SetPictureTabIndex(object A, int B)
		{
			((PictureBox)A).TabIndex = B;
		}

		internal static void SetPictureTabStop(object A, bool B)
		{
			((PictureBox)A).TabStop = B;
		}

		internal static void SetPictureSizeMode(object A, PictureBoxSizeMode B)
		{
			((PictureBox)A).SizeMode = B;
		}

		internal static void SetTextBoxBorderStyle(object A, System.Windows.Forms.BorderStyle B)
		{
			((TextBoxBase)A).BorderStyle = B;
		}

		internal static void SetTextBoxMultiline(object A, bool B)
		{
			((TextBoxBase)A).Multiline = B;
		}

		internal static void SetControlTabIndex(object A, int B)
		{
			((Control)A).TabIndex = B;
		}

		/// <summary>
		/// Unlike GetResourceObject, GetString throws InvalidOperationException if the resource
		/// under B is not a string.
		/// </summary>
		internal static object GetResourceString(object A, object B)
		{
			return ((ResourceManager)A).GetString((string)B);
		}

		internal static void AddEditorButtons(object A, object B)
		{
			((EditorButtonCollection)A).AddRange((EditorButton[])B);
		}

		internal static void SetStyleController(object A, object B)
		{
			((BaseControl)A).StyleController = (IStyleController)B;
		}

		internal static void SetToolTipItemText(object A, object B)
		{
			((ToolTipItem)A).Text = (string)B;
		}

		internal static object GetSuperToolTipItems(object A)
		{
			return ((SuperToolTip)A).Items;
		}

		/// <summary>
		/// Returns the index that ToolTipItemCollection.Add reports for the new item.
		/// </summary>
		internal static int AddToolTipItem(object A, object B)
		{
			return ((ToolTipItemCollection)A).Add((BaseToolTipItem)B);
		}

		internal static void SetSuperTip(object A, object B)
		{
			((BaseControl)A).SuperTip = (SuperToolTip)B;
		}

		/// <summary>
		/// Subscribes handler B, so calling this twice with the same handler makes it run twice per
		/// event.
		/// </summary>
		internal static void AddComboSelectedIndexChanged(object A, object B)
		{
			((ComboBoxEdit)A).SelectedIndexChanged += (EventHandler)B;
		}

		internal static object GetControls(object A)
		{
			return ((Control)A).Controls;
		}

		internal static void AddControl(object A, object B)
		{
			((Control.ControlCollection)A).Add((Control)B);
		}

		internal static void SetControlDock(object A, DockStyle B)
		{
			((Control)A).Dock = B;
		}

		/// <summary>
		/// Replaces the layout's root group with B.
		/// </summary>
		internal static void SetLayoutRoot(object A, object B)
		{
			((LayoutControl)A).Root = (LayoutControlGroup)B;
		}

		internal static void SetControlText(object A, object B)
		{
			((Control)A).Text = (string)B;
		}

		internal static void AddControlClick(object A, object B)
		{
			((Control)A).Click += (EventHandler)B;
		}

		internal static void AddCheckedChanged(object A, object B)
		{
			((CheckEdit)A).CheckedChanged += (EventHandler)B;
		}

		internal static object GetRepositoryItemAppearance(object A)
		{
			return ((RepositoryItem)A).Appearance;
		}

		internal static void SetAppearanceFont(object A, object B)
		{
			((AppearanceObject)A).Font = (Font)B;
		}

		internal static object GetAppearanceOptions(object A)
		{
			return ((AppearanceObject)A).Options;
		}

		internal static void SetRepositoryItemBorderStyle(object A, BorderStyles B)
		{
			((RepositoryItem)A).BorderStyle = B;
		}

		internal static void SetRepositoryItemReadOnly(object A, bool B)
		{
			((RepositoryItem)A).ReadOnly = B;
		}

		internal static void SetToolTipItemLeftIndent(object A, int B)
		{
			((ToolTipItem)A).LeftIndent = B;
		}

		internal static void SetAppearanceUseFont(object A, bool B)
		{
			((AppearanceOptions)A).UseFont = B;
		}

		internal static void SetEditMask(object A, object B)
		{
			((MaskProperties)A).EditMask = (string)B;
		}

		internal static void SetMaskType(object A, MaskType B)
		{
			((MaskProperties)A).MaskType = B;
		}

		/// <summary>
		/// B must be a CancelEventHandler; the handler can set Cancel to keep focus on the control.
		/// </summary>
		internal static void AddValidating(object A, object B)
		{
			((Control)A).Validating += (CancelEventHandler)B;
		}

		internal static void AddEditValueChanged(object A, object B)
		{
			((BaseEdit)A).EditValueChanged += (EventHandler)B;
		}

		/// <summary>
		/// Sets TabStop on a GroupBox, cast the same way as the PictureBox helpers above.
		/// </summary>
		internal static void SetGroupBoxTabStop(object A, bool B)
		{
			((GroupBox)A).TabStop = B;
		}
	}
}
