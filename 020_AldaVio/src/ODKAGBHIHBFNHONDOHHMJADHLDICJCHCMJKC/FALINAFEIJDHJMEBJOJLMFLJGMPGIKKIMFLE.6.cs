/*
 * Holds an arbitrary-precision integer as an array of 32-bit words and a count of the words in
 * use, with ordering, equality, hashing, trimming and modular exponentiation. The nested reducer
 * keeps a modulus and a constant derived from it, and reduces values modulo that modulus in place.
 * Most static members take object arguments, cast them to the integer type and forward to helpers
 * on another class; both the reducer and the instance methods go through these wrappers. Modular
 * power builds a reducer for the modulus and passes it the base and exponent. Reduction assumes
 * trimmed values, where the word count ends at the highest nonzero word.
 */
#region Using directives

using System;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

#endregion

namespace ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC
{
	#region class FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE

	partial class FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE: System.ComponentModel.LicenseProvider
	{
		#region class EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN

		partial class EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN
		{
			/// <summary>
			/// Asks the shared comparison helper for an ordering and treats any result at or below
			/// zero as "less than or equal".
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			 public static bool operator <=(EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN left, EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN right)
			{
				return (int)FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB(left, right) <= 0;
			}

			/// <summary>
			/// Instance form of the comparison; the result comes from the same helper that the
			/// &lt;= operator and Equals use, reached here through trx.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			 public KHECMNALBOBFEOPFDBFIBLEAOGGFOCKICMMI NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB(EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN other)
			{
				return trx(this, other);
			}

			#region class DFJNDBCEFKIJHPBMCLGJHEBMGNFDBMLKFLBN

			sealed partial class DFJNDBCEFKIJHPBMCLGJHEBMGNFDBMLKFLBN
			{
				/// <summary>
				/// The modulus this reducer works against, with k words in use.
				/// </summary>
				EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN;

				/// <summary>
				/// Precomputed constant for the modulus, built from the word-aligned power
				/// 2^(32·2k) and the modulus, then reused on every reduction.
				/// </summary>
				EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ;

				[MethodImpl(MethodImplOptions.NoInlining)]
				 public DFJNDBCEFKIJHPBMCLGJHEBMGNFDBMLKFLBN(EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN modulus)
				{
					AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
					AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);

					IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN = modulus;
					// index is 2k, the word that must be 1 to form 2^(32·2k); for a two-word
					// modulus, index is 4 and the array below has 5 words.
					uint index = IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF << 1;

					ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ = new EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN((KHECMNALBOBFEOPFDBFIBLEAOGGFOCKICMMI)1, index + 1);
					ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ.MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF[index] = 1;
					// The helper combines the single-bit power with the modulus, and its result
					// replaces the power as the stored constant.
					ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ = (EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ, IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN);
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				 public void BJMLAIFLDECCOAAGHNLOHADLKHNAKJIJCOFF(EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN value)
				{
					if (StringProtection.StringTable.IsIntact(3400))
					{
						return;
					}

					EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN modulus = IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN;
					// k is the modulus word count; the steps below shift by k−1 words and keep k+1
					// words, which is the word layout Barrett reduction uses.
					uint k = modulus.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF;
					uint kPlusOne = k + 1;
					uint kMinusOne = k - 1;

					// A value with fewer words than the modulus is already below it, so it is left
					// unchanged.
					if (value.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF < k)
					{
						return;
					}

					// Guards against a word count larger than the backing array, which would make
					// the word-range reads below run past its end.
					if (value.MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF.Length < (long)value.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF)
					{
						throw new System.IndexOutOfRangeException(StringProtection.StringTable.Get(834198));
					}

					// Room for the product of the value's upper words (from word k−1 up) and the
					// constant; a 4-word value with k = 2 and a 3-word constant needs 4 − 1 + 3 =
					// 6 words.
					EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN quotient = new EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN((KHECMNALBOBFEOPFDBFIBLEAOGGFOCKICMMI)1,
						value.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF - kMinusOne + ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF);
					AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(value.MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF, kMinusOne,
						value.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF - kMinusOne, ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ.MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF, 0,
						ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF, quotient.MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF, 0);

					// Cutting the count to k+1 words keeps only the value's low k+1 words, that
					// is, the value modulo 2^(32(k+1)).
					if (value.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF > kPlusOne)
					{
						value.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF = kPlusOne;
					}
					// Trimming after the cut drops zero high words, so the comparison below sees
					// the true length.
					value.IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN();

					EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN product = new EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN((KHECMNALBOBFEOPFDBFIBLEAOGGFOCKICMMI)1, kPlusOne);
					// Multiplies the quotient's words above word k by the modulus, with the result
					// limited to k+1 words to match the truncated value.
					AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(quotient.MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF, (int)kPlusOne,
						(int)(quotient.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF - kPlusOne), modulus.MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF, 0, (int)modulus.MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF,
						product.MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF, 0, (int)kPlusOne);
					tsb(product);

					// When the truncated product exceeds the truncated value, the else branch
					// works from 2^(32(k+1)) built in a fresh k+2-word array and combines it with
					// the value so the difference stays in range.
					if (product <= value)
					{
						tsd(value, product);
					}
					else
					{
						EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN power = new EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN((KHECMNALBOBFEOPFDBFIBLEAOGGFOCKICMMI)1, kPlusOne + 1);
						power.MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF[kPlusOne] = 1;
						tsd(power, product);
						FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE.EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN.FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.EAHNAAJCOOPBKBKHMONIKMLBPFDJGHEPKBNM(value, power);
					}

					// Subtracts the modulus while the value still compares at or above it,
					// bringing the result below the modulus.
					while (tse(value, modulus))
					{
						tsd(value, modulus);
					}
				}

			}

			#endregion

			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
			{
				HEIMPFOIEFEIJIPBBFAHEMOAKHOIMNCOKNDF.MPJECJNINNPALCFJAMIKBDPJGODKPHDOBFFC.SLV0fFIsptsZtjvFft17();
			}

			
			/// <summary>
			/// Compares a boxed integer with a plain uint through the type's == operator against a
			/// number.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object value, uint number)
			{
				return (EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)value == number;
			}

			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object left, object right)
			{
				return FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.IHIMEFPIACIODGCBFNDIOPMEGDGKLJHCBGAJ((EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)left, (EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)right);
			}

			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint trt(object value, uint number)
			{
				return FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ((EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)value, number);
			}

			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object trv(object left, object right)
			{
				return FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF((EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)left, (EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)right);
			}

			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object leftData, uint leftOffset, uint leftLength, object rightData, uint rightOffset, uint rightLength, object resultData, uint resultOffset)
			{
				FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.LBEIIABEFELPDLIDOBCBLMICJHEMKBONJKOP((uint[])leftData, leftOffset, leftLength, (uint[])rightData, rightOffset, rightLength, (uint[])resultData, resultOffset);
			}

			
			/// <summary>
			/// Boxes an int after converting it with the type's explicit conversion.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int number)
			{
				return (EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)number;
			}

			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object tru(object value, uint number)
			{
				return FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.KPIBCDILAHPODABOMHOHJEHNAHBCIHJOGNLP((EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)value, number);
			}

			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object value, int number)
			{
				return FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.OPBEGJKCMDGAKCFMNCEMJCAJMHJEMNGANBHK((EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)value, number);
			}

			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object tsa(object value, int number)
			{
				return FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.EOLNCFMENIIAKAMBLKJIKIGPMJIDHEAPGFLF((EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)value, number);
			}

			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void trs(object value)
			{
				((EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)value).IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN();
			}

			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool trw(object left, object right)
			{
				return (EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)left == (EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)right;
			}

			/// <summary>
			/// Ordering helper; the operator, the instance comparison and Equals all rely on its
			/// result, where zero means equal.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static KHECMNALBOBFEOPFDBFIBLEAOGGFOCKICMMI trx(object left, object right)
			{
				return FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.NKBNHGHNHOHHKGCOPFAAPGAFKGNHMNGFKNLB((EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)left, (EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)right);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object trz(object left, object right)
			{
				return FACMJLLOIAICABLEJFCAHBDILLHIFFPJEODA.MJOKCFMELDIBGBJBFBFCGFLFLKBPCCBLFKIA((EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)left, (EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)right);
			}

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Equals(object obj)
            {
                // null never equals; a negative int also returns false, and a non-negative int is
                // compared as a uint.
                if (obj == null)
                {
                    return false;
                }
                if (obj is int) 
                {
                    if ((int)obj<0 )
                    {
                        return false;
                    }
                    return AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this, (uint)obj);
                }
                // Any object of another type becomes null through the as cast and compares
                // unequal.
                EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN other = obj as EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN;
                if (trw(other, null))
                {
                    return false;
                }
                return trx(this, other) == (KHECMNALBOBFEOPFDBFIBLEAOGGFOCKICMMI)0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			 public EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN ABKFHMJLGLLCICFKAADFCEGNMNLDBMDDIECJ(EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN other)
			{
				return (EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN)trz(this, other);
			}

			/// <summary>
			/// A new reducer is built on each call, so the constant is derived again for every
			/// exponentiation with the same modulus.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			 public EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN POELLJPBMFEMDAEABJPILNBHAIHLNOFLDHEC(EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN exponent, EFFCKFCPCGCGLDMFFGJPHGKLAEFIOMJHDOIN modulus)
			{
				DFJNDBCEFKIJHPBMCLGJHEBMGNFDBMLKFLBN reducer = new DFJNDBCEFKIJHPBMCLGJHEBMGNFDBMLKFLBN(modulus);
				return reducer.EAHNAAJCOOPBKBKHMONIKMLBPFDJGHEPKBNM(this,exponent);
			}

			/// <summary>
			/// Trims zero high words but keeps at least one, so zero is stored as a single word;
			/// words {5,0,0} end with a count of 1.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void IEIACBGBCJALNKLBKCLHFGBAIPDHPBGCNLJN()
			{
				while (MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF > 0 && MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF[MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF - 1] == 0)
				{
					MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF--;
				}
				if (MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF == 0)
				{
					MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF++;
				}
			}

			
			/// <summary>
			/// XORs only the words in use, so words beyond the count are ignored; words {1,3} hash
			/// to 2, and Equals-equal values that are trimmed share a hash.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int GetHashCode()
			{
				uint hash = 0;
				for (uint index = 0; index < MHKKFAEHEDIECFAIMDHNBLHIFMNCOMNHDCCF; index++)
				{
					hash ^= MLDJABPCKDLAAJJCEKJIOHIEOOFGKIAJMMLF[index];
				}
				return (int)hash;
			}

		}

		#endregion

	}

	#endregion
}
