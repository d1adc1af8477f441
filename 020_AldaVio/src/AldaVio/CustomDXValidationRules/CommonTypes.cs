/*
 * Two DevExpress validation rules for editor values: one accepts a string only if it is non-empty,
 * holds no invalid path characters and names an existing directory; the other accepts a non-empty
 * string that Utilities.StringChecker.IsNumeric approves.
 */
using System;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using System.IO;
using System.Linq;


namespace AldaVio.CustomDXValidationRules
{
    public class NotEmptyNoIllegalPathCharsMustExist : ValidationRule
    {

        public override bool Validate(Control control, object value)
        {
            string path;
            char[] illegalChars;
            char c;
            char[] characters;

            illegalChars = Path.GetInvalidPathChars();
            // A non-string value makes this cast throw, while null passes through and is rejected
            // by the next check.
            path = (string)value;

            if (string.IsNullOrEmpty(path))
                return false;

            characters = illegalChars;
            for (int i = 0; i < characters.Length; i++)
            {
                c = characters[i];
                if (path.Contains(c))
                    return false;
            }


            illegalChars = Path.GetInvalidFileNameChars();


            // Only an existing directory passes, so a path to an existing file returns false.
            if (!Directory.Exists(path))
                return false;


            return true;
        }
    }

    public class NotEmptyMustBeNumeric : ValidationRule
    {

        public override bool Validate(Control control, object value)
        {
            string intNumber;

            intNumber = (string)value;
            // Null or empty input fails here, before the numeric check runs.
            if (string.IsNullOrEmpty(intNumber))
                return false;

            if (!Utilities.StringChecker.IsNumeric(intNumber))
                return false;

            return true;
        }
    }
}
