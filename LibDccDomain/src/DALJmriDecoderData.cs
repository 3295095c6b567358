/*
 * Reads and writes CV value files. Each file is a "[DecoderData]" header line followed by one
 * "CVn=value" line per entry, mapped to a dictionary from CV number to value.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LibDccDomain
{
    public class DALJmriDecoderData
    {
        private const string UI_HEADER_FILE = "[DecoderData]";    // Header of the file saved from UI

        public DALJmriDecoderData() { }

        public Dictionary<int, int> ReadFile(string strFilePath)
        {
            string strLine, strCv, strValue;
            string[] aFileLines;
            int iIndex;
            Dictionary<int, int> dicResult = new Dictionary<int, int>();

            if (!File.Exists(strFilePath))
            {
                return null;
            }

            aFileLines = File.ReadAllLines(strFilePath);
            // Returns null when the header is missing or when the file has only that line, so a
            // header-only file gives null rather than an empty dictionary.
            if (aFileLines.Length <= 1 || aFileLines[0] != UI_HEADER_FILE)
            {
                return null;
            }

            // Get content in the array.
            for (int i = 1; i < aFileLines.Length; i++)
            {
                strLine = aFileLines[i];
                if (strLine.Contains("="))
                {  // Format : CVxxx=valuexxx
                    // Any line that does not parse is skipped, including a repeated CV number,
                    // since Add throws on it. For example, "CV29=6" becomes "29=6" after
                    // Substring(2), giving key 29 and value 6.
                    try
                    {
                        strLine = strLine.Substring(2);     // Remove "CV"
                        iIndex = strLine.IndexOf("=");
                        strCv = strLine.Substring(0, iIndex);
                        strValue = strLine.Substring(iIndex + 1);
                        dicResult.Add(Convert.ToInt32(strCv), Convert.ToInt32(strValue));
                    }
                    catch (Exception) { }
                }
            }
            return dicResult;
        }

        /// <summary>
        /// Lines follow the dictionary's key order. Any exception, including a null dictionary or a
        /// write failure, is caught and turned into false.
        /// </summary>
        public bool WriteFile(Dictionary<int, int> dicCvValues, string strFilePath)
        {
            try
            {
                // Construction of data file content
                string[] strFileContent = new String[dicCvValues.Count + 1];
                strFileContent[0] = UI_HEADER_FILE;
                int i = 1;
                foreach (int iCV in dicCvValues.Keys)
                {
                    strFileContent[i++] = String.Format("CV{0}={1}", iCV, dicCvValues[iCV]);
                }

                // Write this array into file - This will create new file if not exist..
                File.WriteAllLines(strFilePath, strFileContent);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
