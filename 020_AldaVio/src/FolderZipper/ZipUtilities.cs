using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using AldaVio;
using AldaVio.Translation;
using DevExpress.XtraEditors;
using ICSharpCode.SharpZipLib.Zip;


namespace FolderZipper
{
	/// <summary>
	/// The progress event is static and shared by all callers; the sender is always null.
	/// </summary>
	public static class ZipUtilities
	{
		public static event ProgressHandler ZipProgressGross ;

		public static void ZipFiles(string inputFolderPath, string outputPathAndFile, string password)
		{
			ArrayList ar = GenerateFileList(inputFolderPath);
			// For an input folder "C:\Proj\Job1", the parent "C:\Proj" is 7 chars; plus 1 for the
			// separator gives 8, so entries start with "Job1\".
			int TrimLength = (Directory.GetParent(inputFolderPath)).ToString().Length;
			// find number of chars to remove from the file path list
			TrimLength++;

			// strip off the file path above the folder path
			using (ZipOutputStream s = new ZipOutputStream(File.Create(outputPathAndFile)))
			{
				if(password != null && password != String.Empty)
					s.Password = password;
				s.SetLevel(9); // 0-9, 9 being the highest level of compression

				int i = 0;
				foreach(string file in ar)	// for each file, generate a zipentry
				{
					if (ZipProgressGross != null)
						ZipProgressGross(null, new ProgressEventArgs(ar.Count-1, i++, String.Format(xlate.TR("Compressing....: {0}"), file)));

					ZipEntry entry = new ZipEntry(file.Remove(0,TrimLength)); //Copy and trim the cryptic path
					s.PutNextEntry(entry);
					// Entries from GenerateFileList that end in '/' are folders, so no data is
					// written for them.
					if(!file.EndsWith(@"/")) // if a file ends with '/' its a directory
					{
						try
						{
							FileStream fs = File.OpenRead(file);
							byte[] buffer = new byte[fs.Length];
							fs.Read(buffer, 0, buffer.Length);
							s.Write(buffer, 0, buffer.Length);
							fs.Close();
						}
						catch(IOException)
						{
							throw;
						}
					}
				}
				s.Finish();
				s.Close();
			}
		}

        public static void ZipProjectFolder(string inputFolderPath, string outputPathAndFile, string password, bool includeArchive)
        {
            ArrayList ar = GenerateFileList(inputFolderPath);
           
            int TrimLength = (Directory.GetParent(inputFolderPath)).ToString().Length;
            
            // find number of chars to remove from the file path list
            TrimLength++;
            
            // strip off the file path above the folder path
            using (ZipOutputStream s = new ZipOutputStream(File.Create(outputPathAndFile)))
            {
                if (password != null && password != String.Empty)
                    s.Password = password;
                s.SetLevel(9); // 0-9, 9 being the highest level of compression

                int i = 0;
                foreach (string file in ar)	// for each file, generate a zipentry
                {
                    if (ZipProgressGross != null)
                        ZipProgressGross(null, new ProgressEventArgs(ar.Count - 1, i++, String.Format(AldaVio.Translation.xlate.TR("Compressing....: {0}"), file)));

                    // The test is case-sensitive and looks at the whole path, so any segment
                    // starting with "archive" (e.g. "\archived") is also left out. The progress
                    // index still advances for skipped files.
                    if (!file.Contains("\\archive") || includeArchive)
                    {
                        ZipEntry entry = new ZipEntry(file.Remove(0, TrimLength)); //Copy and trim the cryptic path
                        
                        s.PutNextEntry(entry);
                        if (!file.EndsWith(@"/")) // if a file ends with '/' its a directory
                        {
                            try
                            {
                                FileStream fs = File.OpenRead(file);
                                byte[] buffer = new byte[fs.Length];
                                fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, buffer.Length);
                                fs.Close();
                            }
                            catch (IOException)
                            {
                                throw;
                            }
                        }
                    }
                }
                s.Finish();
                s.Close();
            }
        }

		public static void ZipFile(string inputFileNameAndPath, string outputPathAndFile)
		{
			using (ZipOutputStream s = new ZipOutputStream(File.Create(outputPathAndFile)))
			{
				s.SetLevel(9); // 0-9, 9 being the highest level of compression

				byte[] buffer = new byte[4096];

				ZipEntry entry = new ZipEntry(Path.GetFileName(inputFileNameAndPath));

				// Stamped with the current time, not the source file's modification time.
				entry.DateTime = DateTime.Now;
                    
				s.PutNextEntry(entry);
                    
				using (FileStream fs = File.OpenRead(inputFileNameAndPath)) 
				{

					// Using a fixed size buffer here makes no noticeable difference for output
					// but keeps a lid on memory usage.
					int sourceBytes;
					
					do 
					{
						sourceBytes = fs.Read(buffer, 0, buffer.Length);
						s.Write(buffer, 0, sourceBytes);
					} while (sourceBytes > 0);
				}
                    
				s.Finish();
				s.Close();
			}
		}

		/// <summary>
		/// Walks depth-first, listing a folder's files before its subfolders. A folder with no
		/// files and no subfolders is added as "path/" so it survives as a directory entry.
		/// </summary>
		private static ArrayList GenerateFileList(string b)
		{ 
			ArrayList fils=new ArrayList();
			bool Empty=true; 

			string[] files = Directory.GetFiles(b); // generate file list

			for (int i=0;i<files.Length;i++) // for each file
			{
				// if it has any file type that we need to ignore we wont put it in our list
				if(files[i].ToLower() != @"^Thumbs.db")
				{// otherwise it will
					fils.Add(files[i]);
					Empty=false; // as we have a file in the folder we know the folder isnt empty
				}
			}
			if (Empty && Directory.GetDirectories(b).Length == 0) // if folder is empty we append the folder as a blank folder
				fils.Add(String.Format("{0}/", b));

			string[] dirs=Directory.GetDirectories(b); // gen a list of folders

			for(int i=0;i<dirs.Length;i++) // for each folder we recurse and get the file list
			{// object can be string object so cast is as list then concatanate results
				foreach(object obj in GenerateFileList(dirs[i])) fils.Add(obj);
			}
			return fils; // return our list to whoever
		}

		public static void UnZipFiles(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile, Workspace ws)
		{
			try
			{
				using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipPathAndFile)))
				{
					if (password != null && password != string.Empty)
						s.Password = password;

					ZipEntry theEntry; 

					while ((theEntry = s.GetNextEntry()) != null) 
					{

						string directoryName1 = outputFolder; 
						string fileName       = Path.GetFileName(theEntry.Name);

						if (ZipProgressGross != null)
							ZipProgressGross(null, new ProgressEventArgs(100, 50, String.Format("Extracting: {0}", fileName)));

						if(!string.IsNullOrEmpty(directoryName1) && !Directory.Exists(directoryName1)) 
							Directory.CreateDirectory(directoryName1);

						// create directory 
						if( fileName != String.Empty && theEntry.Name.IndexOf(".ini") < 0)
						{
							// Directory entries (empty file name) and any entry whose name
							// contains ".ini" are skipped; GetNextEntry moves past their data.
							string fullPath = directoryName1+"\\"+theEntry.Name;
							fullPath = fullPath.Replace("\\", "/");
							// Entries whose names climb out of the output folder, such as "..\x",
							// are skipped without an error.
							if (!IsInsideFolder(directoryName1, fullPath))
								continue;
							string fullDirPath = Path.GetDirectoryName(fullPath);

							if(!Directory.Exists(fullDirPath)) Directory.CreateDirectory(fullDirPath);

							// Unlike FastUnzip, this path replaces existing files without asking.
							using (FileStream streamWriter = File.Create(fullPath))
							{
								int size = 2048;
								byte[] data = new byte[2048];

								while(true)
								{
									size = s.Read(data, 0, data.Length) ;
									if (size > 0)
									{
										streamWriter.Write(data, 0, size) ;
									}
									else
									{
										break;
									}
								}

								streamWriter.Close();
							}
						}
					}
					s.Close();
				}

				// Reached only if every entry was extracted without an exception, so a failed
				// extract keeps the zip.
				if (deleteZipFile)
					File.Delete(zipPathAndFile);
			}
			catch(Exception ex)
			{
				// The ws argument must be non-null, because its MainForm owns the dialog.
				XtraMessageBox.Show(ws.MainForm, ex.Message, xlate.TR("Error"));
			}
		}

		private static bool IsInsideFolder(string folder, string path)
		{
			// The separator is added before normalizing so that an output folder "C:\Out" cannot
			// match a target under "C:\Output"; GetFullPath also collapses ".." so the real target
			// is compared.
			string root = Path.GetFullPath(folder + "\\");
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
				root += Path.DirectorySeparatorChar;
			string target = Path.GetFullPath(path);
			return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		///  Performs Fast UnZip
		/// </summary>
		public static void FastUnzip(string ZipFile, string Target, string passWord)
		{
			FastZipEvents events = new FastZipEvents();
			events.Progress = new ICSharpCode.SharpZipLib.Core.ProgressHandler(FastZip_ProgressHandler);

			FastZip m_CrcUnZip =new FastZip(events);
			m_CrcUnZip.RestoreDateTimeOnExtract = true;
			m_CrcUnZip.RestoreAttributesOnExtract = true;
			m_CrcUnZip.CreateEmptyDirectories = true;
			// With Prompt, ConfirmOverwrite is asked only for files that already exist in the
			// target.
			m_CrcUnZip.ExtractZip(ZipFile, Target, FastZip.Overwrite.Prompt, ConfirmOverwrite, "", "", true);
		}

		private static void FastZip_ProgressHandler(object sender, ICSharpCode.SharpZipLib.Core.ProgressEventArgs e)
		{
			if (ZipProgressGross != null)
				ZipProgressGross(null, new ProgressEventArgs(100, Convert.ToInt32(e.PercentComplete), xlate.TR("Extracting: ") + e.Name));
		}

		/// <summary>
		/// The user must answer Yes to both dialogs; after that, every later overwrite in this
		/// process is accepted without asking, because the flag is static and this class never
		/// resets it.
		/// </summary>
		private static bool ConfirmOverwrite(string path)
		{
			if(ShowYesToAll)
				return true;

			if (DialogResult.Yes != XtraMessageBox.Show(xlate.TR("There are duplicate file names:\n") + path, xlate.TR("Overwrite?"), MessageBoxButtons.YesNo))
				return false;

            if (DialogResult.Yes != XtraMessageBox.Show(string.Format(xlate.TR("File '{0}' already exists.\nDo you want to overwrite it?") , path), xlate.TR("Confirm Overwrite"), MessageBoxButtons.YesNo))
				return false;
            
            ShowYesToAll = true;

			return true;
		}

		private static bool ShowYesToAll = false ;
	}
}
