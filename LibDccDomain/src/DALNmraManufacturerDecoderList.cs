using System;
using System.Collections.Generic;
using System.IO;

namespace LibDccDomain
{
    public class DALNmraManufacturerDecoderList
    {

        private string _strFilePath;
        private List<NmraManufacturer> _listMfg;

        public DALNmraManufacturerDecoderList(string strFilePath)
        {
            _strFilePath = strFilePath;
            _listMfg = new List<NmraManufacturer>();
        }


        /// <summary>
        /// Load manufacturer names: one "code:name:country" line each, the country being optional
        /// </summary>
        /// <returns>List of manufacturer with Id</returns>
        public List<NmraManufacturer> LoadManufacturerList()
        {
            if (!File.Exists(_strFilePath))
            {
                // A missing file is an error here, not an empty result.
                throw new Exception(Properties.Resources.dalNmraMfgListFileNotFound);
            }
            string[] astrFileLines = File.ReadAllLines(_strFilePath);
            // Clearing lets a second call reload without duplicates. The same list instance is
            // returned each time.
            _listMfg.Clear();
            foreach (string strLine in astrFileLines)
            {
                if (strLine.Length == 0 || strLine[0] == ';' || !strLine.Contains(":"))
                    continue;

                int iIndexColon = strLine.IndexOf(":");
                int iMfgId = 0;
                if (int.TryParse(strLine.Substring(0, iIndexColon), out iMfgId))
                {
                    string[] astrNameCountry = strLine.Substring(iIndexColon + 1).Split(':');
                    _listMfg.Add(new NmraManufacturer { Code = iMfgId, Name = astrNameCountry[0],
                        Country = astrNameCountry.Length > 1 ? astrNameCountry[1] : "" });
                }
            }

            return _listMfg;
        }
    }
}
