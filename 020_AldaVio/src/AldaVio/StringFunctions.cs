/*
 * Splits and joins strings on a literal separator, and ReplaceAll combines the two so that every
 * occurrence of one substring becomes another. Split makes two passes over the input: it counts
 * the pieces to size the result array, then fills that array. Join writes the separator only
 * between elements, so splitting and then joining with the same separator gives back the input.
 */
using System;
using System.Windows.Forms;


namespace AldaVio
{
    public class StringFunctions
    {
        public StringFunctions()
        {
        }

        public static string ReplaceAll(string varb, string replaceThis, string replaceBy)
        {
            // Empty input returns at once. Otherwise "a,b" with "," and ";" splits into {"a","b"},
            // which joins to "a;b".
            if (varb == "") return "";
            string[] vvar = StringFunctions.Split(varb, replaceThis);
            return StringFunctions.Join(vvar, replaceBy);
        }

        public static string Join(string[] varArray, string varJoinString)
        {
            string varItemsString;
            int varIndex;

            varItemsString = "";

            // Append the value of each element except the last, followed by the join string
            for (varIndex = 0; varIndex < varArray.Length - 1; varIndex++)
            {
                // For {"a","b","c"} and "-", this loop appends "a-" and "b-". The last element is
                // added below, giving "a-b-c".
                varItemsString += varArray[varIndex].ToString() + varJoinString;
            }

            // An empty array skips both steps and yields "".
            if (varArray.Length > 0)
            {
                // append the final value since we don't have a pad to append.
                varItemsString += varArray[varArray.Length - 1].ToString();
            }
            return varItemsString;
        }

        public static string[] Split(string searchString, string splitString)
        {
            string varCopyString;
            string[] varResult;

            int varResultC = 0;
            int varResultI = 0;

            int varSearchIndex;
            int varStart = 0;

            varCopyString = searchString;

            // count the pieces
            varSearchIndex = varCopyString.IndexOf(splitString, 0);
            if (varSearchIndex == -1)
            {
                varResultC = 1;
            }
            else
            {
                while (varSearchIndex != -1 && varSearchIndex < varCopyString.Length)
                {
                    // Each match adds one piece and the search resumes after that match. Matches
                    // in "a,b," with "," sit at 1 and 3, so the count is 2.
                    varResultC++;
                    varSearchIndex = varCopyString.IndexOf(splitString, varSearchIndex + splitString.Length);
                }
                // This adds the piece after the last match, even when that piece is empty, so
                // "a,b," gives 3.
                varResultC++;
            }

            varResult = new string[varResultC];

            // With no match, the whole input is the only element.
            if (varResultC == 1)
            {
                varResult[0] = varCopyString;
                return varResult;
            }

            // fill the pieces
            varSearchIndex = varCopyString.IndexOf(splitString, 0);
            while (varSearchIndex != -1 && varSearchIndex < varCopyString.Length)
            {
                // Each piece is the text from the end of the previous separator up to the current
                // match.
                varResult[varResultI] = varCopyString.Substring(varStart, varSearchIndex - varStart);
                varStart = varSearchIndex + splitString.Length;
                varResultI++;
                // A separator at the very end stops the loop. The final slot is then set to ""
                // below.
                if (varStart >= varCopyString.Length)
                {
                    break;
                }
                varSearchIndex = varCopyString.IndexOf(splitString, varStart);
            }

            // Whatever follows the last separator fills the last slot. For "a,b," this branch is
            // skipped and the else branch stores "".
            if (varStart < varCopyString.Length)
            {
                varResult[varResultI] = varCopyString.Substring(varStart, varCopyString.Length - varStart);
            }
            else
            {
                varResult[varResultI] = "";
            }
            return varResult;
        }
    }
}
