/*
 * Exports a VectorDraw document to a file while keeping a timestamped copy of the previous file in
 * the active project's Backup folder, so a failed or empty save can be rolled back. Each export
 * overload first asks SaveExportedFiles for a backup path, then attaches GenericError and
 * OnProgress handlers, then saves. If the save fails or leaves a missing or zero-length file,
 * RestoreExportedFile copies the backup back over the target. The static lastMsg field carries
 * error text from User_DXFerror into the returned message, and the overloads return null on
 * success or an error string otherwise.
 */
using System;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using AldaVio;
using AldaVio.Translation;
using VectorDraw.Professional.Utilities;
using DevExpress.XtraEditors;
using System.IO;
using vdxFcnv;
using VectorDraw.Professional.Components;


namespace AldaVio
{
    class User
    {
        /// <summary>
        /// Shared by all exports; holds the text of the latest GenericError event, and is read only
        /// after a failed save.
        /// </summary>
        private static string lastMsg = "";

        /// <summary>
        /// Uses the plain SaveAs path because no custom image is given.
        /// </summary>
        public static string ExportDrawing(Workspace W, vdDocument Doc, string FileName)
        {
            return ExportDrawing(W, Doc, FileName, null);
        }
        /// <summary>
        /// The backup is taken of the document's own current file path (Doc.FileName), while the
        /// save writes to FileName.
        /// </summary>
        public static string ExportDrawing(Workspace W, vdDocument Doc, string FileName, string imgFilePath)
        {
            string backupFile = SaveExportedFiles(W, Doc.FileName);
            string errMsg = null;

            // A null backup means no active project or no Backup folder; nothing is written in
            // that case. When no previous file exists, no copy is made.
            if (string.IsNullOrEmpty(backupFile))
                return "Error exporting file!  Project must be opened first.";

            // The handlers are attached before saving so that errors and progress raised during
            // SaveAs reach lastMsg and the progress bar.
            Doc.GenericError += new vdDocument.GenericErrorEventHandler(User_DXFerror);
            Doc.OnProgress += new ProgressEventHandler(Doc_OnProgress);

            bool res = false;
            // When imgFilePath is given, the three-argument SaveAs is called with a null image and
            // that path.
            if (string.IsNullOrEmpty(imgFilePath)) //no custom image
                res = Doc.SaveAs(FileName);
            else
                res = Doc.SaveAs(FileName, (System.Drawing.Image)null, imgFilePath);

            if (!res)
            {
                RestoreExportedFile(W, backupFile, FileName);

                if (!string.IsNullOrEmpty(lastMsg))
                    errMsg = string.Format(xlate.TR("Error exporting file. Backup: {0}\r\n{1}"), backupFile, lastMsg);
                else
                    errMsg = string.Format(xlate.TR("Error exporting file. Backup: {0}"), backupFile);
            }

            // This check runs even after a reported success. If a missing or empty file is
            // restored successfully, errMsg is unchanged (null after a reported success), and only
            // a failed restore replaces it.
            if (!IsValidExportedFile(FileName))
            {
                if (!RestoreExportedFile(W, backupFile, FileName))
                    errMsg = string.Format(xlate.TR("Error restoring backup {0}"), backupFile);
            }

            // Removing a new delegate instance works because delegates for the same static method
            // compare equal.
            Doc.OnProgress -= new ProgressEventHandler(Doc_OnProgress);
            Doc.GenericError -= new vdDocument.GenericErrorEventHandler(User_DXFerror);

            return errMsg;
        }


        static void User_DXFerror(object sender, string msg, string stacktrace)
        {
            lastMsg = string.Format(xlate.TR("Document read error!\r\n{0}\r\n{1}"), msg, stacktrace);
        }
        /// <summary>
        /// The progress value is cast to int and sent to Workspace.Current, not to the W passed to
        /// the export.
        /// </summary>
        static void Doc_OnProgress(object sender, long val, string msg)
        {
            Workspace.Current.Commands.SetProgress((int)val);
        }



        /// <summary>
        /// DWG variant: it backs up FileName itself and writes through ConversionUtilities.SaveDwg
        /// on the component's Document, then uses the same restore and message logic.
        /// </summary>
        public static string ExportDrawing(Workspace W, VectorDraw.Professional.Components.vdDocumentComponent Doc, string FileName)
        {
            string backupFile = SaveExportedFiles(W, FileName);
            string errMsg = null;

            if (string.IsNullOrEmpty(backupFile))
                return "Error exporting file! Project must be opened first.";

            Doc.Document.GenericError += new vdDocument.GenericErrorEventHandler(User_DXFerror);
            Doc.Document.OnProgress += new ProgressEventHandler(Doc_OnProgress);

            if (!vdxFcnv.ConversionUtilities.SaveDwg(((vdDocument)Doc.Document), FileName))
            {
                RestoreExportedFile(W, backupFile, FileName);

                if (!string.IsNullOrEmpty(lastMsg))
                    errMsg = string.Format(xlate.TR("Error exporting file. Backup: {0}\r\n{1}"), backupFile, lastMsg);
                else
                    errMsg = string.Format(xlate.TR("Error exporting file. Backup: {0}"), backupFile);
            }

            if (!IsValidExportedFile(FileName))
            {
                if (!RestoreExportedFile(W, backupFile, FileName))
                    errMsg = string.Format(xlate.TR("Error restoring backup {0}"), backupFile);
            }

            Doc.Document.OnProgress -= new ProgressEventHandler(Doc_OnProgress);
            Doc.Document.GenericError -= new vdDocument.GenericErrorEventHandler(User_DXFerror);

            return errMsg;
        }

        /// <summary>
        /// A file counts as valid only if it exists and has a length above zero, so a 0-byte result
        /// is treated as a failed export.
        /// </summary>
        private static bool IsValidExportedFile(string fileName)
        {
            if(File.Exists(fileName))
            {
                FileInfo fi = new FileInfo(fileName);

                return (fi.Length > 0);
            }
            return false;
        }

        /// <summary>
        /// Returns the backup path, or null when there is no active project, when creating the
        /// folder throws (a message box is shown), or when the copy throws.
        /// </summary>
        static string SaveExportedFiles(Workspace W, string fileName)
        {
            string dirName;
            string tUID;
            string tFilePath;

            if (!Commands.IsActiveProject(W, false))
                return null;

            dirName = Path.Combine(W.CurrentProjectLocation.ProjectPath, "Backup");

            try
            {
                if (!Directory.Exists(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }
            }
            catch (System.Exception e)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "ProjectPath : " + dirName
                    + "\nProject is not found !!!\n" +
                    "ERROR  : "
                    + e.Message);

                return null;
            }

            // Second-resolution stamp, e.g. 20240105093012 + "Main.dwg"; two saves of the same
            // name within one second overwrite the earlier backup.
            tUID = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Path.GetFileName drops the source directory, so every backup sits directly in the
            // Backup folder.
            tFilePath = Path.Combine(dirName, tUID + Path.GetFileName(fileName));

            try
            {
                if (File.Exists(fileName))
                    File.Copy(fileName, tFilePath, true);

                // The path is returned even when no copy was made, so callers can't tell from it
                // whether a backup file exists.
                return tFilePath;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Overwrites the target with the backup. Returns false with no active project, or when the
        /// copy throws, for example if the backup file does not exist.
        /// </summary>
        private static bool RestoreExportedFile(Workspace W, string backupFile, string fileName)
        {
            if (!Commands.IsActiveProject(W, false))
                return false;

            try
            {
                File.Copy(backupFile, fileName, true);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
