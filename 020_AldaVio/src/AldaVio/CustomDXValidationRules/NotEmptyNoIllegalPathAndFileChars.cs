/*
 * Accepts only a non-empty string that contains no character from the platform's invalid path set
 * or its invalid file-name set. The file-name set also forbids directory separators, so only a
 * bare file name passes. It is used as a DevExpress validation rule on an editor control.
 */
#pragma warning disable 108,114
using System;
using System.IO;
using System.Linq;            
using DevExpress.XtraEditors.DXErrorProvider;    
namespace AldaVio.CustomDXValidationRules
{
	public class NotEmptyNoIllegalPathAndFileChars : ValidationRule
	{
		public override bool Validate(System.Windows.Forms.Control control, object value) {
			// A null value casts to null and fails the check below, but a non-string value throws
			// InvalidCastException here.
			string text = (string)value;
			char[] illegalChars = Path.GetInvalidPathChars();
			if (string.IsNullOrEmpty(text))
				return false;
			foreach (char c in illegalChars) {
				if (text.Contains(c))
					return false;
			}
			illegalChars = Path.GetInvalidFileNameChars();
			foreach (char c in illegalChars) {
				if (text.Contains(c))
					return false;
			}
			return true;
		}
		public NotEmptyNoIllegalPathAndFileChars() {
		}
	}
}
