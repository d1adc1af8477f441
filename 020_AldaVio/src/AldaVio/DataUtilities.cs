using System.IO;
using VectorDraw.Professional.Components;

namespace AldaVio
{
    /// <summary>
    /// Saving of drawings the batch updates load into a document component (not into a window).
    /// </summary>
    public static class DataUtilities
    {
        /// <summary>
        /// Saves the component's drawing to <paramref name="fileName"/>; returns the line to report
        /// when the save fails, else an empty string.
        /// </summary>
        public static string vdCommandAction_Save(Workspace ws, vdDocumentComponent component, string fileName)
        {
            if (component.Document.SaveAs(fileName))
                return string.Empty;
            return string.Format(AldaVio.Translation.xlate.TR("Failed to save drawing {0}"), Path.GetFileName(fileName));
        }
    }

    /// <summary>
    /// Drawing-level helpers of the pointer re-referencing.
    /// </summary>
    public static class WCUtilitiesBLL
    {
        /// <summary>
        /// Saves the re-referenced drawing loaded in <paramref name="component"/> back to its path;
        /// returns the line to report: empty when saved, the failure otherwise.
        /// </summary>
        public static string GetRereferencedReportString(Workspace ws, vdDocumentComponent component, string drawingPath)
        {
            return DataUtilities.vdCommandAction_Save(ws, component, drawingPath);
        }
    }

    /// <summary>
    /// Texts of the status messages and tool tips the cable drawing code shows, by key.
    /// </summary>
    public static class MessageManager
    {
        static readonly System.Collections.Generic.Dictionary<string, string> Messages = new System.Collections.Generic.Dictionary<string, string>
        {
            { "RecoveringCableInfo", "Recovering cable information..." },
            { "CableName", "Cable: " },
        };

        /// <summary>
        /// The translated message of <paramref name="key"/>; an unknown key is returned as is.
        /// </summary>
        public static string GetMessage(string key)
        {
            string text;
            return AldaVio.Translation.xlate.TR(Messages.TryGetValue(key, out text) ? text : key);
        }
    }

    /// <summary>
    /// Value checks and cable comparison used through the call helpers of Utilities.
    /// </summary>
    public static class CoreServices
    {
        public static class Validation
        {
            /// <summary>
            /// A value is valid when it is set: neither null nor a database null.
            /// </summary>
            public static bool IsValid(object value)
            {
                return value != null && !(value is System.DBNull);
            }
        }

        /// <summary>
        /// Orders cable collections by their number of cables.
        /// </summary>
        public class CableComparer : System.Collections.Generic.IComparer<AldaVio.ProjectFile.DAL.CablesCollection>
        {
            public int Compare(AldaVio.ProjectFile.DAL.CablesCollection x, AldaVio.ProjectFile.DAL.CablesCollection y)
            {
                return x.Count.CompareTo(y.Count);
            }
        }
    }
}
