using System;
using System.Collections.Generic;
using System.IO;

namespace LibDccDomain
{
    /// <summary>
    /// Manage translation dictionary file. Load and save.
    /// Simply to use :
    /// - #1 : Load the current translation file
    /// - #2 : Update dictionary : delete unused (null values). Add new translation.
    /// - #3 : Save it (<date of today> is enough for file small update).
    /// </summary>
    public static class DALJmriTranslator
    {
        private const string VERSION_PREFIX = "// Version ";

        /// <summary>
        /// Reads "key;value" lines into a dictionary. A missing file gives an empty dictionary and
        /// version "?". When the first line holds the version prefix, the text after the prefix's
        /// length is returned as the version.
        /// </summary>
        public static Dictionary<string, string> LoadDictionaryFromFile(string strFilePath, out string strFileVersion)
        {
            strFileVersion = "?";
            string[] astrReadFile;
            string[] astrFileContent;
            string[] astrKeyValue;
            Dictionary<string, string> dicResult = new Dictionary<string, string>();

            if (!File.Exists(strFilePath))
            {
                return dicResult;
            }

            // An empty existing file makes index 0 out of range here, so this throws.
            astrReadFile = File.ReadAllLines(strFilePath);
            // Test if version in file
            if (astrReadFile[0].Contains(VERSION_PREFIX))
            {
                astrFileContent = new string[astrReadFile.Length - 1];
                for (int i = 1; i < astrReadFile.Length; i++)
                {
                    astrFileContent[i - 1] = astrReadFile[i];
                }
                strFileVersion = astrReadFile[0].Substring(VERSION_PREFIX.Length);
            }
            else
            {
                astrFileContent = new string[astrReadFile.Length];
                astrReadFile.CopyTo(astrFileContent, 0);
            }

            // The loop reads the full file, not the trimmed copy. The version line takes part too,
            // and is only added if it holds a ';'.
            foreach (string strLine in astrReadFile)
            {
                // Only the first two fields count. "a;b;c" gives key "a" and value "b". A line
                // with no ';' is skipped.
                astrKeyValue = strLine.Split(';');
                if (astrKeyValue.Length > 1)
                {
                    // Add throws on a repeated key, so a file with the same key twice fails to
                    // load.
                    dicResult.Add(astrKeyValue[0], astrKeyValue[1]);
                }
            }

            return dicResult;
        }

        /// <summary>
        /// Writes the version line first and then one "key;value" line per entry. A key or value
        /// holding ';' would split differently when read back.
        /// </summary>
        public static void SaveDictionaryInFile(Dictionary<string, string> dicTranslation, string strVersion, string strFilePath)
        {
            List<string> astrLines = new List<string>();
            astrLines.Add(VERSION_PREFIX + strVersion);
            foreach (string strKey in dicTranslation.Keys)
            {
                astrLines.Add(String.Format("{0};{1}", strKey, dicTranslation[strKey]));
            }

            string[] astrLinesToWrite = new String[astrLines.Count];
            astrLines.CopyTo(astrLinesToWrite);

            File.WriteAllLines(strFilePath, astrLinesToWrite);
        }
    }

    /// <summary>
    /// List of locomotives with several values.
    /// </summary>
    public class DALLocoFileList
    {
        private List<List<string>> _currentList;

        public DALLocoFileList()
        {
            _currentList = new List<List<string>>();
        }

        /// <summary>
        /// Convert a list into string : each item is followed by a semi colon
        /// </summary>
        /// <param name="listValues">List of item</param>
        /// <returns>Line to write in file, with CSV format (separator = ;)</returns>
        private string BuildLineWithValues(List<string> listValues)
        {
            // Every value is followed by ';', trailing one included, so ["a","b"] gives "a;b;". An
            // empty list gives an empty line.
            string strResult = "";
            foreach (string strValue in listValues)
            {
                strResult += strValue + ";";
            }
            return strResult;
        }

        /// <summary>
        /// Initialize the list with title columns.
        /// </summary>
        /// <param name="astrTitle">Title of all columns needed for the file.</param>
        public void InitColumnsAndHeaders(params string[] astrTitle)
        {
            List<string> titleLine = new List<string>();
            foreach (string strTitle in astrTitle)
            {
                titleLine.Add(strTitle);
            }
            _currentList.Clear();
            _currentList.Add(titleLine);
        }

        /// <summary>
        /// Add a line that contains all values wanted by listValue
        /// </summary>
        /// <param name="listValue">The values of each column wanted in the file</param>
        public void AddLine(List<string> listValue)
        {
            _currentList.Add(listValue);
        }

        /// <summary>
        /// Save the list with values
        /// </summary>
        /// <param name="folderPath">Folder where the file is saved</param>
        public void SaveList(string folderPath)
        {
            string strFilePath = folderPath + "\\" + Properties.Resources.dalLocoFileListExportFileName + ".csv";

            List<string> listCsvLines = new List<string>();
            foreach (List<string> oneLine in _currentList)
            {
                listCsvLines.Add(BuildLineWithValues(oneLine));
            }

            string[] aFileLines = new string[listCsvLines.Count];
            listCsvLines.CopyTo(aFileLines);
            File.WriteAllLines(strFilePath, aFileLines, System.Text.Encoding.UTF8);
        }
    }
}
