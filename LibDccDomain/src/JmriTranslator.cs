using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ElviMex.Utils;

namespace LibDccDomain
{
    /// <summary>
    /// Jmri files translator class from English to French
    /// </summary>
    public class JmriTranslator : Singleton<JmriTranslator>
    {

        // --------------------------------------------------------------
        // PRIVATE ATTRIBUTES
        // --------------------------------------------------------------
        private Dictionary<string, string> _dicJmriToFrench;

        // --------------------------------------------------------------
        // CONSTRUCTEURS
        // --------------------------------------------------------------
        public JmriTranslator()
        {
            // Empty until LoadDictionaryFromFile or the setter replaces it; until then
            // Translate returns every text unchanged.
            _dicJmriToFrench = new Dictionary<string, string>();
        }

        // --------------------------------------------------------------
        // PRIVATE METHODS
        // --------------------------------------------------------------
        private string GetFinalKey(string strKey)
        {
            // ">>" => means that the translation is delegated on another key !
            if (_dicJmriToFrench[strKey].Contains(">>"))
            {
                // Every ">>" is stripped and the rest is looked up as a new key. The chain is
                // followed until a value without ">>" is reached; e.g. a value ">>Volume" resolves
                // to the entry for "Volume". A missing target key throws KeyNotFoundException.
                return GetFinalKey(_dicJmriToFrench[strKey].Replace(">>", ""));
            }
            else
            {
                return strKey;
            }
        }

        private string TranslateAndReplace(string strText, string strKey)
        {
            // Only the part of the text matching the key, ignoring case, is replaced; the rest
            // keeps its original wording.
            string strValue = _dicJmriToFrench[GetFinalKey(strKey)];
            return Regex.Replace(strText, Regex.Escape(strKey), m => strValue, RegexOptions.IgnoreCase);
        }

        // --------------------------------------------------------------
        // PUBLIC METHODS
        // --------------------------------------------------------------

        public void LoadDictionaryFromFile(string strFilePath)
        {
            string strFileVersion;

            // The version reported by the file is read but not kept.
            _dicJmriToFrench = DALJmriTranslator.LoadDictionaryFromFile(strFilePath, out strFileVersion);
        }

        public string Translate(string text)
        {
            List<string> listKeys = new List<string>();
            int iKeyIndex, iMinLen, iLen;

            // Build the list of all key candidates :
            foreach (string key in _dicJmriToFrench.Keys)
            {
                // Candidates are the keys that StringUtils.ContainsNoCase matches against the
                // text.
                if (StringUtils.ContainsNoCase(key, text))
                {
                    listKeys.Add(key);
                }
            }

            // Find more specific keys among candidates :
            if (listKeys.Count == 0)
            {
                return text;
            }
            else if (listKeys.Count == 1)
            {
                return TranslateAndReplace(text, listKeys[0]);
            }
            else // More than 1 key => We have to find the better one
            {
                iKeyIndex = 0;
                iMinLen = Int32.MaxValue;
                for (int i = 0; i < listKeys.Count; i++)
                {
                    // The best key leaves the shortest remainder, i.e. covers most of the text.
                    // E.g. for "Speed Table", removing "Speed" leaves 6 characters and removing
                    // "Speed Table" leaves 0, so the longer key wins. Because of "<=", ties go to
                    // the later key in dictionary order.
                    iLen = Regex.Replace(text, Regex.Escape(listKeys[i]), "", RegexOptions.IgnoreCase).Length;
                    if (iLen <= iMinLen)
                    {
                        iMinLen = iLen;
                        iKeyIndex = i;
                    }
                }

                // We found the best key
                return TranslateAndReplace(text, listKeys[iKeyIndex]);
            }
        }


        
        // --------------------------------------------------------------
        // ACCESSORS
        // --------------------------------------------------------------
        public Dictionary<string, string> DictionaryJmriToFR
        {
            get { return _dicJmriToFrench; }
            set { _dicJmriToFrench = value; }
        }

    }
}
