/*
 * Counts whole days since a stored date, and when that count changes it saves the new count to a
 * state object, a registry value, a file beside an assembly and a file under the common
 * application data folder. Each of those writes is in its own empty catch, so a failed write is
 * silently skipped. Once the count passes a configured limit, a pass counter rises. On the
 * configured pass, or on every pass, the state is switched to another mode, a timer is disposed, a
 * filled-in message may be shown, and a follow-up timer and an outer exit-style call may run. The
 * nested holder class stores values given to its constructor and clears its static instance when
 * its method runs. Every step runs under one static lock of the outer LicenseProvider subclass.
 */
#pragma warning disable 1591

namespace ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC
{
	internal partial class FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE : global::System.ComponentModel.LicenseProvider
	{
		private partial class FBBJHANIMHLIDJAEIHJHEHNPMPMNLEKBOMKH
		{
			/// <summary>
			/// Ignores its argument b, and its void(object) shape matches the TimerCallback
			/// delegate. The outer class's static lock is held for the whole run and released in
			/// finally, including after the early return.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void IHIMEFPIACIODGCBFNDIOPMEGDGKLJHCBGAJ(object b)
			{
				// The lock object is a static of the outer class, so concurrent runs of this
				// method, and any other code locking the same object, are serialized.
				object lockObject = global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.HENPEJLPPFGCFMDPDFIBNLLPIKIIJLMHACHM;
				global::System.Threading.Monitor.Enter(lockObject);
				try
				{
					int previousDays;
					// This snapshot is taken before the update, so the comparison below in effect
					// holds only when the number of whole days since the stored date is nonzero.
					previousDays = IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.NIEIGAOOCELGJGABFBAPKCMMEPBOHBCADIJN;
					// TimeSpan.Days truncates toward zero and the result is made positive, so a
					// clock set backwards also adds days. Example: the stored date is midnight
					// three days ago and it is now 14:00, so the span is about 3.58 days, Days is
					// 3, and a count of 5 becomes 8. A stored date 2.5 days in the future adds 2.
					if (previousDays != IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.NIEIGAOOCELGJGABFBAPKCMMEPBOHBCADIJN + AbsoluteValue(global::System.DateTime.Now.Subtract(IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.OMAENMEOMNGOIKJOGCPOIFKJNFMEBHHJOBDF).Days))
					{
						IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.NIEIGAOOCELGJGABFBAPKCMMEPBOHBCADIJN += AbsoluteValue(global::System.DateTime.Now.Subtract(IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.OMAENMEOMNGOIKJOGCPOIFKJNFMEBHHJOBDF).Days);
						// Resets the stored date to today's local midnight, so later runs count
						// calendar-day boundaries crossed: a run at 00:01 tomorrow already sees
						// one day.
						IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.OMAENMEOMNGOIKJOGCPOIFKJNFMEBHHJOBDF = new global::System.DateTime(CurrentTime().Year, CurrentTime().Month, CurrentTime().Day);
						// The state object receives the new count before the persistence attempts,
						// so it is updated even if every write below fails.
						StoreDayCount(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII(), IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.NIEIGAOOCELGJGABFBAPKCMMEPBOHBCADIJN);

						// Each target has its own empty catch, so a failure here, for example no
						// write access under LocalMachine, does not stop the file writes.
						try
						{
							string registryPath;
							string subKeyName;
							registryPath = global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.HAJNFDLJNFEOGBKEHENNHIFBMMHKHIFBIBKJ;
							subKeyName = global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.GLKEEDKGBGCJEKIJMMBCHLPHNIIENOPDJJDI + StringProtection.StringTable.Get(832978);
							global::Microsoft.Win32.RegistryKey rootKey;
							rootKey = global::Microsoft.Win32.Registry.CurrentUser;
							// The root hive is chosen again before each registry step, so
							// UseLocalMachine is read each time.
							if (UseLocalMachine()) rootKey = global::Microsoft.Win32.Registry.LocalMachine;
							global::Microsoft.Win32.RegistryKey licenseKey;
							// This read-only open only tests whether the key exists; a missing key
							// is created under the same root.
							licenseKey = rootKey.OpenSubKey(registryPath + subKeyName, false);
							if (licenseKey == null)
							{
								rootKey = global::Microsoft.Win32.Registry.CurrentUser;
								if (UseLocalMachine()) rootKey = global::Microsoft.Win32.Registry.LocalMachine;
								licenseKey = (global::Microsoft.Win32.RegistryKey)CreateSubKey(rootKey, ConcatStrings(registryPath, subKeyName));
							}

							rootKey = global::Microsoft.Win32.Registry.CurrentUser;
							if (UseLocalMachine()) rootKey = global::Microsoft.Win32.Registry.LocalMachine;
							// Reopened with write access for SetValue; if it is still null, the
							// value write is skipped without an error.
							licenseKey = rootKey.OpenSubKey(registryPath + subKeyName, true);
							if (licenseKey != null)
							{
								// SetValue picks the registry value kind from the runtime type of
								// whatever BuildLicenseData returns.
								SetRegistryValue(licenseKey, StringProtection.StringTable.Get(832984), BuildLicenseData((object)IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN, (object)MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF, (object)OPBEGJKCMDGAKCFMNCEMJCAJMHJEMNGANBHK));
								licenseKey.Close();
							}
						}
						catch
						{
						}

						try
						{
							// Writes only when the resolved path text is non-empty and a file
							// exists there; the directory comes from that path and the file name
							// from an outer-class static.
							if (StringLength(ResolveAssemblyPath(MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF.Assembly).ToString()) > 0 && global::System.IO.File.Exists(ResolveAssemblyPath(MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF.Assembly).ToString())) StoreLicenseData(global::System.IO.Path.GetDirectoryName(ResolveAssemblyPath(MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF.Assembly).ToString()), global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.JMOFLCLDMIPLGGKLAGHLLOEMOHHCFOJPBHJB, IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.FLPIDDJOCFGAHICLJIDMAJKIKFIAKOBFEEFC(MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF, OPBEGJKCMDGAKCFMNCEMJCAJMHJEMNGANBHK));
						}
						catch
						{
						}

						try
						{
							global::System.IO.FileStream stream;
							// FileMode.Create truncates an existing file, so each run replaces the
							// old content instead of appending. The path is the folder plus two
							// outer-class strings joined by plain concatenation.
							stream = new global::System.IO.FileStream(System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.CommonApplicationData) + global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.AAHPFEDNKPELLDNBBBDGBLGHKENCFCKGNMPO + global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.JMOFLCLDMIPLGGKLAGHLLOEMOHHCFOJPBHJB, global::System.IO.FileMode.Create, global::System.IO.FileAccess.ReadWrite);
							byte[] data;
							// Holds the same payload as the registry value, encoded as UTF-16
							// little-endian bytes.
							data = (byte[])GetBytes(global::System.Text.Encoding.Unicode, BuildLicenseData((object)IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN, (object)MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF, (object)OPBEGJKCMDGAKCFMNCEMJCAJMHJEMNGANBHK));
							stream.Write(data, 0, data.Length);
							stream.Close();
						}
						catch
						{
						}
					}

					// Checked on every call, whether or not a day elapsed during this call.
					if (IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.NIEIGAOOCELGJGABFBAPKCMMEPBOHBCADIJN > NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB.DGGGKEIBNBHLFBNCLFOGMKFBDEICJBHKENEJ)
					{
						// The static instance may be unset, and the increment is applied only when
						// it exists.
						if (global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.OAIFGPAIEEFDDFIHNKPCABMONEMEMAAGHIAA.FNHHGFMCMIMMHFKHHFFHHPMNOHDEMGKNNGLH != null)
							global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.OAIFGPAIEEFDDFIHNKPCABMONEMEMAAGHIAA.FNHHGFMCMIMMHFKHHFFHHPMNOHDEMGKNNGLH.IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN++;

						POELLJPBMFEMDAEABJPILNBHAIHLNOFLDHEC++;
						// With the flag set, the block runs only on the pass where the counter
						// equals the stored value. For example, with 3 it runs on the third
						// over-limit pass only, not on the fourth or later. Without the flag, it
						// runs on every pass where the counter is positive.
						if (NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB.BNIHOHMGJBMIFCANFHJJFJLFPMCKLIACPBIK && ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ == POELLJPBMFEMDAEABJPILNBHAIHLNOFLDHEC ||
							!NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB.BNIHOHMGJBMIFCANFHJJFJLFPMCKLIACPBIK && POELLJPBMFEMDAEABJPILNBHAIHLNOFLDHEC > 0)
						{
							// Any exception in here is swallowed, which also skips the remaining
							// steps, including the message and the final outer call.
							try
							{
								((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)GetCurrentState()).FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.EJMHHNLNBANCJDHHFPCJMPMCBNOGHKKHIJAA);
								// The status is read again after the mode change above, and each
								// of the two status values triggers its own call with the current
								// mode.
								if (GetStatus(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII()) == IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.EAKGJGMLMHFJENMBKNBGMKEJAEBILOMKDEEJ)
									((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)GetCurrentState()).HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(GetMode(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII()));

								if (IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.BCFMCHDLAOLHOEJOPICAGGIFLKINMPDMFNLI)
									((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)GetCurrentState()).HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(GetMode(GetCurrentState()));

								// The timer is disposed before the message. If the field is null,
								// the call throws, and the catch then skips everything after it.
								DisposeTimer(EAHNAAJCOOPBKBKHMONIKMLBPFDJGHEPKBNM);

								if (NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB.FNBDIGNEDKMFOGJBKBJCINIIEFGNDBBIEHIF)
								{
									int remainingDays;
									// Example: a limit of 30 and a count of 33 give -3, which is
									// clamped and shown as 0.
									remainingDays = NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB.DGGGKEIBNBHLFBNCLFOGMKFBDEICJBHKENEJ - IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.NIEIGAOOCELGJGABFBAPKCMMEPBOHBCADIJN;
									if (remainingDays < 0) remainingDays = 0;
									string message;
									message = NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB.NEMEMDPNDGCABDLNLPFKAPKLDDKGOFCIFLED;
									// Each replacement swaps every occurrence of one outer-class
									// token, in turn for the count, the limit and the remaining
									// days; a token that is absent leaves the text unchanged.
									message = (string)ReplaceText(message, global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.NIEIGAOOCELGJGABFBAPKCMMEPBOHBCADIJN, IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.NIEIGAOOCELGJGABFBAPKCMMEPBOHBCADIJN.ToString());
									message = (string)ReplaceText(message, global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.CFKPHJHNDODHFBENBFHBCIMPABCELGMBDGKI, NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB.DGGGKEIBNBHLFBNCLFOGMKFBDEICJBHKENEJ.ToString());
									message = (string)ReplaceText(message, global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.BGMMOKAKIDEGCGOCABOGBFLJACJEBKGKDCOG.BMOCKIEGJLENOLBKHMMHELIPHBNNJJHKPOFG, remainingDays.ToString());

									if (NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB.NPACGJGLDOOCKLAPANELKBEBNGKPCFAIKOMH)
									{
										// The new timer first fires after 90000 ms and then every
										// 30000 ms. It calls a method on a fresh instance, is kept
										// in that class's static field, and is started before the
										// message appears.
										global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.HBOBFBIEEDCBGLDAMILLDEBIEMIAIGBNDOMF.IHIMEFPIACIODGCBFNDIOPMEGDGKLJHCBGAJ = new global::System.Threading.Timer(new global::System.Threading.TimerCallback(new global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.HBOBFBIEEDCBGLDAMILLDEBIEMIAIGBNDOMF().BJMLAIFLDECCOAAGHNLOHADLKHNAKJIJCOFF), null, 90000, 30000);
										try
										{
											// A failure in this outer call is ignored, so the
											// message is still shown.
											global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.GFALLOFFPEODGLMKIDJAKNEOABEKKNJIJMGK(((global::System.Diagnostics.Process)GetCurrentProcess()).MainWindowHandle, false);
										}
										catch
										{
										}
									}
									// Shown whenever the message flag is set, independent of the
									// flag that controls the timer and the final call.
									global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.ShowMessage(message);
								}
								// The same flag that started the timer also controls the final
								// outer call, whose failure is ignored, and the return that
								// follows; finally still releases the lock.
								if (NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB.NPACGJGLDOOCKLAPANELKBEBNGKPCFAIKOMH)
								{
									try
									{
										global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.JIPIINMMJEMOFFGBOKPHLBEPKNHILOEMLHPG(global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.NKKBFOFAJEPNHIFFEEMKEAODDKJKNFEBJAMB(), 1);
									}
									catch
									{
									}
									return;
								}
							}
							catch
							{
							}
						}
					}
				}
				finally {
					// Released in finally so that any exception escaping a step still frees the
					// lock taken by Monitor.Enter.
					ExitLock(lockObject);
				}
			}

			/// <summary>
			/// A null argument throws NullReferenceException, and a non-Timer argument throws
			/// InvalidCastException.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void DisposeTimer(object timer) => ((global::System.Threading.Timer)timer).Dispose();

			/// <summary>
			/// Applied to TimeSpan.Days, so stored dates in the past and in the future both count
			/// as elapsed days.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int AbsoluteValue(int value)
			{
				return global::System.Math.Abs(value);
			}

			/// <summary>
			/// Uses local time, the same clock as the elapsed-day math, so the stored midnight and
			/// the difference agree.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static global::System.DateTime CurrentTime()
			{
				return global::System.DateTime.Now;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void StoreDayCount(object state, int days)
			{
				((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)state).MHCPOAMCIFFCNCIIMAGEILGBLCAJMKLGGNJM(days);
			}

			/// <summary>
			/// Delegates to the outer class's static check and is called before each registry step.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool UseLocalMachine()
			{
				return CPAEMABOBFAGGKOGAFKIFLCALHFPPDBFGEKA();
			}

			/// <summary>
			/// Gives the same string as the + concatenation used by the open calls, so the created
			/// key path matches the one that is reopened.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ConcatStrings(object first, object second)
			{
				return (string)first + (string)second;
			}

			/// <summary>
			/// RegistryKey.CreateSubKey opens the key if it exists and creates it otherwise,
			/// returning a writable key; access errors throw to the caller's catch.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object CreateSubKey(object key, object name) => ((global::Microsoft.Win32.RegistryKey)key).CreateSubKey((string)name);

			/// <summary>
			/// Builds the single payload used both for the registry value and for the common
			/// application data file.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object BuildLicenseData(object license, object first, object second) => ((FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.PCHPJHGJJHPKDLLOGILEKCNDOFICBOPHLBFK)license).FLPIDDJOCFGAHICLJIDMAJKIKFIAKOBFEEFC((byte[])first, (byte[])second);

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void SetRegistryValue(object key, object name, object value) => ((global::Microsoft.Win32.RegistryKey)key).SetValue((string)name, value);

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ResolveAssemblyPath(object assembly)
			{
				return FJILKFJODGBJEKBHGABCHAALGGBIEFCEDGCF.KLGELHIHCBDAJKPLGDJBBNEHGEPEDOHLECJC.FLPIDDJOCFGAHICLJIDMAJKIKFIAKOBFEEFC(assembly);
			}

			/// <summary>
			/// Throws on null, and the caller's catch then skips the file write.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int StringLength(object text) => ((string)text).Length;

			/// <summary>
			/// Casts the arguments to strings and forwards them to the outer class's writer; the
			/// caller discards the uint result.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static uint StoreLicenseData(object directory, object fileName, object data)
			{
				return global::ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.AIBIBEJOOEOAEGACMGMEFDIKLMMGMIIKHMJM((string)directory, (string)fileName, (string)data);
			}

			/// <summary>
			/// Encoding.GetBytes throws ArgumentNullException on a null string, which the caller's
			/// catch absorbs.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetBytes(object encoding, object text) => ((global::System.Text.Encoding)encoding).GetBytes((string)text);

			/// <summary>
			/// Fetched anew on each call, and the caller calls it several times instead of keeping
			/// one reference.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetCurrentState()
			{
				return IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII();
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI GetStatus(object state) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)state).IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM();

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ GetMode(object state) => ((IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC)state).FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO();

			/// <summary>
			/// string.Replace replaces all occurrences and throws when oldValue is null or empty.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ReplaceText(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetCurrentProcess()
			{
				return global::System.Diagnostics.Process.GetCurrentProcess();
			}

			/// <summary>
			/// Monitor.Exit throws SynchronizationLockException if the calling thread does not hold
			/// the lock, so it must stay paired with the Enter that opens the method.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void ExitLock(object lockObject)
			{
				global::System.Threading.Monitor.Exit(lockObject);
			}
		}

		private partial class GLHFMIMBAIBHNDMDBLEGGFFMIPNIELANGALO
		{
			/// <summary>
			/// A static reference to an instance of this class; the method below clears it.
			/// </summary>
			internal static FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.GLHFMIMBAIBHNDMDBLEGGFFMIPNIELANGALO FNHHGFMCMIMMHFKHHFFHHPMNOHDEMGKNNGLH;

			/// <summary>
			/// Not set by the constructor, so it stays null until other code assigns it.
			/// </summary>
			internal global::System.Threading.Timer EAHNAAJCOOPBKBKHMONIKMLBPFDJGHEPKBNM;

			private FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.HJKJECCPJLIHDGBLJNDLLIBPPEOJHMCLBOAD NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB;

			private FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.PCHPJHGJJHPKDLLOGILEKCNDOFICBOPHLBFK IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN;

			private System.Type ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ;

			/// <summary>
			/// Starts as an empty array, but a null constructor argument still replaces it with
			/// null.
			/// </summary>
			private byte[] POELLJPBMFEMDAEABJPILNBHAIHLNOFLDHEC = new byte[0];

			private byte[] MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF = new byte[0];

			/// <summary>
			/// A null timer is skipped. The static reference is cleared in every case, so code that
			/// reads it afterwards finds no instance.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void BJMLAIFLDECCOAAGHNLOHADLKHNAKJIJCOFF()
			{
				if (EAHNAAJCOOPBKBKHMONIKMLBPFDJGHEPKBNM != null) EAHNAAJCOOPBKBKHMONIKMLBPFDJGHEPKBNM.Dispose();
				FNHHGFMCMIMMHFKHHFFHHPMNOHDEMGKNNGLH = null;
			}

			/// <summary>
			/// Makes the external call first, then stores the five arguments unchanged; neither the
			/// timer nor the static instance is assigned here.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public GLHFMIMBAIBHNDMDBLEGGFFMIPNIELANGALO(FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.HJKJECCPJLIHDGBLJNDLLIBPPEOJHMCLBOAD b, FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.PCHPJHGJJHPKDLLOGILEKCNDOFICBOPHLBFK c, System.Type e, byte[] f, byte[] m)
			{
				HEIMPFOIEFEIJIPBBFAHEMOAKHOIMNCOKNDF.MPJECJNINNPALCFJAMIKBDPJGODKPHDOBFFC.SLV0fFIsptsZtjvFft17();
				NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB = b;
				IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN = c;
				ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ = e;
				POELLJPBMFEMDAEABJPILNBHAIHLNOFLDHEC = f;
				MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF = m;
			}
		}
	}
}
#pragma warning restore 1591
