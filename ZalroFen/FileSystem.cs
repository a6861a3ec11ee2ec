using System;
using System.IO;
using System.Windows.Forms;

namespace ZalroFen
{
    internal abstract class FileSystem
    {
        /// <summary>
        /// Generates a new file name that is unused within the give folder.  Unused implies that the folder does
        /// not contain any other file with the same prefix and extension.  
        /// </summary>
        /// <param name="folder">Target folder.</param>
        /// <param name="prefix">The file prefix.</param>
        /// <param name="extension">The file extension (must include preceding period)</param>
        /// <param name="minDigits">The minimum number of digits to include in the prefix.  Prepends extraneous zeros.</param>
        /// <param name="ignoreExtension">If true, the file extension is ignored when the search is being performed.</param>
        public static string GetUnusedFileName(string folder, string prefix, string extension, int minDigits, bool ignoreExtension)
        {
            string newFilename, filename, fmt;
            DirectoryInfo dirInfo;
            string baseFileName, extFileName;
            int num, maxNum;

            int prefixLen = prefix.Length;
            int extLen = extension.Length;

            maxNum = 0;

            try
            {
                dirInfo = new DirectoryInfo(folder);

                baseFileName = prefix + "*";
                if (!ignoreExtension)
                    baseFileName += extension;

                foreach (FileInfo info in dirInfo.GetFiles(baseFileName))
                {
                    // Names without a period are parsed up to their full length, so "scan12" with
                    // prefix "scan" yields 12.
                    int delimPos = info.Name.LastIndexOf('.');
                    if (delimPos < 0)
                        delimPos = info.Name.Length;

                    // The part between the prefix and the last period must parse as an integer;
                    // names like "scan_old.txt" fail TryParse and are skipped, so they never
                    // affect the count.
                    extFileName = info.Name.Substring(prefixLen, delimPos - prefixLen);
                    if (Int32.TryParse(extFileName, out num) && num > maxNum)
                        maxNum = num;
                }
                // The result is one above the highest number found, not the first gap: with scan1
                // and scan7 present the next name is scan8. An empty folder gives 1.
                maxNum++;
            }
            catch (Exception)
            {
                // Any failure listing the folder (missing, no access) falls back to 1 without
                // checking for collisions, so the returned name may already exist.
                maxNum = 1;
            }

            if (minDigits < 1)
                fmt = "{0}{1}{2}";
            else
                fmt = "{0}{1:" + new String('0', minDigits) + "}{2}";

            // The extension is always appended, even when ignoreExtension widened the search.
            newFilename = String.Format(fmt, prefix, maxNum, extension);
            filename = Path.Combine(folder, newFilename);

            return (filename);
        }

        /// <summary>
        /// Displays a standard Browse Folder window that allows users to select a folder.
        /// </summary>
        /// <param name="ownerWindow">Parent win32 window.</param>
        /// <param name="startFolder">Initial folder that will be selected.</param>
        /// <param name="message">Message to display in the Browse Folder window.  Typically instructions.</param>
        /// <returns>If user selects a location the path will be returned.  Otherwise an empty string will be returned.</returns>
        public static string BrowseFolder(IWin32Window ownerWindow, string startFolder, string message)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = startFolder;
            dialog.ShowNewFolderButton = true;
            dialog.Description = message;

            if (dialog.ShowDialog(ownerWindow) == DialogResult.OK)
                return (dialog.SelectedPath);
            else
                return ("");
        }
    }
}
