/*
 * Keeps a most-recently-used path list in an XML settings file, and creates that file from a
 * template under the working directory when it cannot be loaded. The list in memory is held oldest
 * first, while the XML slots are numbered newest first. Each insert and delete starts by calling
 * ReadRecentFilesList to rebuild the list from the stored count and slots, changes it, then writes
 * slots and count back and saves the whole document. If the document is null, insert, delete and
 * read return without doing anything.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Common.Settings
{
    /// <summary>
    /// Keeps up to 36 recent paths in an XML file under Settings, with a count in recent_files_last
    /// and paths in file0, file1 and so on, file0 being the newest.
    /// </summary>
    public class RecentFiles
    {
        private System.Collections.Generic.List<string> recentFilesList;

        private string _fileName;

        private XmlDocument _xmlDocument;


        public RecentFiles(string filePathname) {
            try {
                _fileName = filePathname;

                _xmlDocument = new System.Xml.XmlDocument();

                recentFilesList = new System.Collections.Generic.List<string>(36);
            }

            catch {
            }

            try {
                _xmlDocument.Load(_fileName);
            }

            catch(Exception ex) {
                // The copy does not overwrite, so it only succeeds when the target file does not
                // exist yet, and a failed copy throws its own exception rather than the message
                // below.
                File.Copy(Path.Combine(System.Environment.CurrentDirectory, "Settings/recentFiles.xml"), filePathname); 
                try {
                    _xmlDocument.Load(_fileName);
                }
                catch(Exception ex2) {
                    _xmlDocument = null;
                    // The message carries the first load's error, not the reload's.
                    throw new Exception("Unable to setup settings file, contact tech support:\n" + ex.Message);
                }
            }
        }



        /// <summary>
        /// Returns the same list object that each reread clears and refills, so a caller holding it
        /// sees later changes.
        /// </summary>
        public List<string> RecentFilesList {
            get {
                return recentFilesList;
            }
        }

        public void InsertRecentFile(string pathname) {

            if (_xmlDocument == null) return;
            
            int j;

            try {
                ReadRecentFilesList();

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                for (j = 0; j < recentFilesList.Count; j++)
                {
                    // Only the argument is trimmed; stored entries are compared as read, with
                    // case-sensitive ordinal equality.
                    if (pathname.Trim().Equals(recentFilesList[j]))
                        break;
                }

                // A path already in the list is moved to the newest end instead of being
                // duplicated. With [a, b] and b inserted, the list goes to [a] and then [a, b], so
                // file0 becomes b. A new path at 36 entries evicts index 0, the oldest.
                if (j < recentFilesList.Count)
                    recentFilesList.RemoveAt(j);
                else if (recentFilesList.Count >= 36)
                    recentFilesList.RemoveAt(0);

                recentFilesList.Add(pathname.Trim());

                // Each fileN element up to the new count must already exist under Settings; for a
                // missing one the indexer returns null and the write fails with the wrapped
                // exception.
                _xmlDocument["Settings"]["recent_files_last"].InnerText = recentFilesList.Count.ToString();

                // The list is held oldest first, so it is written in reverse. With 3 entries,
                // file0 gets item 2 and file2 gets item 0.
                for (j = recentFilesList.Count - 1; j >= 0; j--)
                {
                    sb.Clear();
                    sb.Append("file" + j);

                    _xmlDocument["Settings"][sb.ToString()].InnerText = recentFilesList[recentFilesList.Count - j - 1];
                }

                _xmlDocument.Save(_fileName);
            }

            catch {
                throw new Exception("Unable to write to recent file list");
            }
        }

        /// <summary>
        /// Only the count is reset and the slots that were in use are blanked; no elements are
        /// removed.
        /// </summary>
        public void CleanRecentFileList() {
            try {
                ReadRecentFilesList();

                _xmlDocument["Settings"]["recent_files_last"].InnerText = ("0");

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int j = 0; j < recentFilesList.Count; j++)
                {
                    sb.Clear();
                    sb.Append("file" + j);

                    _xmlDocument["Settings"][sb.ToString()].InnerText = "";
                }
                _xmlDocument.Save(_fileName);
            }
            catch (Exception) {
                throw new Exception("Unable to clean recent file list");
            }
        }

        public void DeleteRecentFile(string pathname) {

            if (_xmlDocument == null) return;

            int j;

            try {
                ReadRecentFilesList();

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (j = 0; j < recentFilesList.Count; j++)
                {

                    if (pathname.Trim().Equals(recentFilesList[j]))
                    {
                        recentFilesList.RemoveAt(j);
                        break;
                    }
                }

                // After the removal the slots are rewritten newest first. With [a, b, c] and b
                // deleted, the list is [a, c], so file0 becomes c and file1 becomes a. The count
                // drops to 2, so file2 keeps its old text but is no longer read.
                for (j = 0; j < recentFilesList.Count; j++)
                {
                    sb.Clear();
                    sb.Append("file" + j);

                    _xmlDocument["Settings"][sb.ToString()].InnerText = recentFilesList[recentFilesList.Count - j - 1];
                }

                _xmlDocument["Settings"]["recent_files_last"].InnerText = recentFilesList.Count.ToString();

                _xmlDocument.Save(_fileName);
            }

            catch {
                throw new Exception("Unable to clean recent file list");
            }
        }

        public void ReadRecentFilesList() {

            if (_xmlDocument == null) return;

            try {
                recentFilesList.Clear();

                // The stored count decides how many slots are read, from the highest index down,
                // so the list ends up oldest first.
                int lastFile = Convert.ToInt32(_xmlDocument["Settings"]["recent_files_last"].InnerText.Trim());

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // A count that is not a number throws and is reported as a read failure; a count
                // of 0 leaves the list empty.
                for (int j = lastFile - 1; j >= 0; j--)
                {
                    sb.Clear();
                    sb.Append("file" + j);

                    recentFilesList.Add(_xmlDocument["Settings"][sb.ToString()].InnerText);
                }
            }
            catch {
                throw new Exception("Unable to read recent file list");
            }
        }
    }
}
