/*
 * Reads and writes the trimmed text of elements directly under a Settings root in one XML file,
 * and saves the whole file after each write.
 */
using System;
using System.Xml;

namespace Common.Settings
{
    public class Settings
    {
        private string _filenameWithPath;

        private XmlDocument _xmlDocument;

        public Settings(string filePathname) {
            try {
                _filenameWithPath = filePathname;
                _xmlDocument = new System.Xml.XmlDocument();
            }
            catch {
                // do nothing and continue anyway.
            }

            try {
                _xmlDocument.Load(_filenameWithPath);
            } 
            catch (Exception ex) {
                // Every load failure, whether a missing file or malformed XML, gets this same
                // message, and the cause is dropped.
                throw new Exception("Cannot Locate XML");
            }

        }

        public string GetValueByKey(string key) {
            try {
                // For a key with no matching child element the indexer returns null, so the read
                // fails with the general error.
                return _xmlDocument["Settings"][key].InnerText.Trim();
            }
            catch (Exception e) {
                throw new Exception("Error Reading Value");
            }
        }

        public void SetValueByKey(string key, string val) {
            try {
                // Only existing elements can be set; an unknown key creates nothing and fails.
                _xmlDocument["Settings"][key].InnerText = val.Trim();
                _xmlDocument.Save(_filenameWithPath);
            }
            catch (Exception e) {
                throw new Exception("Unable to write setting to disk, contact tech support:\n" + key + ":" + val);
            }
        }


    }
}
