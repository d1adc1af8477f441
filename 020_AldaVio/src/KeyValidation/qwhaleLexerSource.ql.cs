/*
 * Checks a dash-separated license key made of seven four-character groups, 34 characters in all.
 * IsValidKey drives the checks. Unless the string-table check passes, it requires a nonzero State,
 * a day count from GetDays within a fixed set, three pairs of matching characters and the exact
 * length. It then requires the 28 characters outside the dashes to parse as a number. The static
 * helpers wrap casts and string calls on object-typed values.
 */
using System;
using System.Globalization;

namespace KeyValidation
{
	internal partial class LicenseKeyValidator
	{
		private int state;

		public int State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}

		internal static bool IsNumeric(object value)
		{
			double parsed;
			// NumberStyles.Any with the current culture accepts signs, separators and whitespace,
			// and a 28-digit string parses as a double without overflow.
			return double.TryParse(value.ToString(), NumberStyles.Any, NumberFormatInfo.CurrentInfo, out parsed);
		}

		/// <summary>
		/// Returns the digit at index 31 when it equals the one at index 3, else -1; since "-1"
		/// never equals a single character, a mismatch fails the check in IsValidKey.
		/// </summary>
		internal int GetMatchingCheckDigit(string key)
		{
			int digit = ToInt(SubstringOf(key, 31, 1));
			if (ToInt(SubstringOf(key, 3, 1)) == digit)
			{
				return digit;
			}
			return -1;
		}

		protected internal int GetDigit30(string key)
		{
			return Convert.ToInt32(key.Substring(30, 1));
		}

		protected internal int GetDigit32(string key)
		{
			return ToInt(SubstringOf(key, 32, 1));
		}

		protected internal int GetDigit33(string key)
		{
			return Convert.ToInt32((string)SubstringOf(key, 33, 1));
		}

		protected internal bool IsValidKey(string key)
		{
			string group1 = null;
			string group2, group3, group4, group5, group6, group7;

			// When IsIntact returns true this block is skipped and group1 stays null;
			// string.Concat treats it as empty, giving 24 characters, so the length test below
			// returns false.
			if (!StringProtection.StringTable.IsIntact(2892))
			{
				if (State == 0)
				{
					return false;
				}
				// This runs before the length check, so a key with fewer than six dash groups
				// throws from GetDays instead of returning false.
				int days = GetDays(key);

				object digit3 = SubstringOf(key, 3, 1);
				int checkDigit = GetMatchingCheckDigit(key);
				if (NotEqual(digit3, checkDigit.ToString()))
				{
					return false;
				}

				object digit8 = SubstringOf(key, 8, 1);
				int digit32 = GetDigit32(key);
				if (NotEqual(digit8, digit32.ToString()))
				{
					return false;
				}

				object digit28 = SubstringOf(key, 28, 1);
				int digit33 = GetDigit33(key);
				if ((string)digit28 != digit33.ToString())
				{
					return false;
				}

				switch (days)
				{
					case 0:
					case 15:
					case 30:
					case 45:
					case 90:
					case 180:
					case 360:
						break;

					default:
						return false;
				}

				// Seven groups of four plus six dashes make 34.
				if (LengthOf(key) != 34)
				{
					return false;
				}
				group1 = key.Substring(0, 4);
			}

			// Group starts step by five to skip the dash after each group.
			group2 = key.Substring(5, 4);
			group3 = (string)SubstringOf(key, 10, 4);
			group4 = (string)SubstringOf(key, 15, 4);
			group5 = (string)SubstringOf(key, 20, 4);
			group6 = key.Substring(25, 4);
			group7 = key.Substring(30, 4);

			string[] groups = new string[7];
			groups[0] = group1;
			groups[1] = group2;
			groups[2] = group3;
			groups[3] = group4;
			groups[4] = group5;
			groups[5] = group6;
			groups[6] = group7;

			object digits = ConcatAll(groups);
			if (LengthOf(digits.ToString()) != 28)
			{
				return false;
			}
			return IsNumeric(digits);
		}

		/// <summary>
		/// Returns 1 for every key; the argument is not read.
		/// </summary>
		protected internal int GetKeyFlag(string key)
		{
			return 1;
		}

		/// <summary>
		/// Splits on '-' and divides the sum of groups 3 and 4 by the first three characters of
		/// group 5, using integer division before rounding. For example, groups "0100", "0200" and
		/// "0100" give (100 + 200) / 10 = 30. A zero divisor yields -1, which IsValidKey rejects,
		/// while parse failures and missing groups are not caught.
		/// </summary>
		protected internal int GetDays(string key)
		{
			string[] groups;
			int result = 0;
			try
			{
				char[] separators = new char[1];
				separators[0] = '-';
				groups = (string[])SplitBy(key, separators);
				int divisor = ToInt(SubstringOf(groups[5], 0, 3));
				double quotient = (Convert.ToInt32(groups[4]) + ToInt(groups[3])) / divisor;
				result = (int)Math.Abs(RoundTo(quotient, 1));
			}
			catch (DivideByZeroException)
			{
				result = -1;
			}
			return result;
		}

		public LicenseKeyValidator()
		{
			InitializeRuntime();
			qfb(this);
		}

		/// <summary>
		/// Proxy of the base (object) constructor call; object's constructor does no work.
		/// </summary>
		internal static void qfb(object b)
		{
		}

		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static object SubstringOf(object text, int start, int length)
		{
			return ((string)text).Substring(start, length);
		}

		internal static int ToInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		internal static bool NotEqual(object left, object right)
		{
			// Both operands are cast to string, so == compares their contents, not references.
			return (string)left != (string)right;
		}

		internal static int LengthOf(object text)
		{
			return ((string)text).Length;
		}

		internal static object ConcatAll(object parts)
		{
			return string.Concat((string[])parts);
		}

		internal static object SplitBy(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		internal static double RoundTo(double value, int digits)
		{
			return Math.Round(value, digits);
		}

		internal static void InitializeRuntime()
		{
			RuntimeProtection.Bootstrap.Initialize();
		}
	}
}
