using System;
using System.Collections.Generic;
using System.IO;

namespace LibDccDomain
{
    public class DALNmraManufacturerDecoderList
    {

        private string _strFilePath;
        private Dictionary<int, string> _dicIdMfg;

        public DALNmraManufacturerDecoderList(string strFilePath)
        {
            _strFilePath = strFilePath;
            _dicIdMfg = new Dictionary<int, string>();
        }


        /// <summary>
        /// Load manufacturer names
        /// </summary>
        /// <returns>List of manufacturer with Id</returns>
        public Dictionary<int, string> LoadManufacturerList()
        {
            if (!File.Exists(_strFilePath))
            {
                // A missing file is an error here, not an empty result.
                throw new Exception(Properties.Resources.dalNmraMfgListFileNotFound);
            }
            string[] astrFileLines = File.ReadAllLines(_strFilePath);
            // Clearing lets a second call reload without duplicate-key failures. The same
            // dictionary instance is returned each time.
            _dicIdMfg.Clear();
            foreach (string strLine in astrFileLines)
            {
                if (strLine.Length == 0 || strLine[0] == ';' || !strLine.Contains(":"))
                    continue;

                int iIndexSemicolon = strLine.IndexOf(":");
                int iMfgId = 0;
                if (int.TryParse(strLine.Substring(0, iIndexSemicolon), out iMfgId))
                    _dicIdMfg.Add(iMfgId, strLine.Substring(iIndexSemicolon + 1));
            }

            return _dicIdMfg;
        }
    }
}
