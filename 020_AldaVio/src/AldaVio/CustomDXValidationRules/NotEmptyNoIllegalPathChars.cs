/*
 * Accepts only a non-empty string that contains no invalid path character. Directory separators
 * are allowed, so a full path passes, unlike with the file-name rule.
 */
#pragma warning disable 108,114
using System;
using System.IO;
using System.Linq;            
using DevExpress.XtraEditors.DXErrorProvider;    
namespace AldaVio.CustomDXValidationRules
{
	public class NotEmptyNoIllegalPathChars : ValidationRule
	{
		public override bool Validate(System.Windows.Forms.Control control, object value) {
			string text = (string)value;
			char[] illegalChars = Path.GetInvalidPathChars();
			if (string.IsNullOrEmpty(text))
				return false;
			foreach (char c in illegalChars) {
				if (text.Contains(c))
					return false;
			}
			return true;
		}
		public NotEmptyNoIllegalPathChars() {
		}
	}
}
