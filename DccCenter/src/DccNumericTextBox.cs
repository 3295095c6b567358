using System;
using ElviMex.MyControls;
using System.Collections.Generic;

namespace DccCenter
{
    /// <summary>
    /// Accepts composite addresses such as "29.3.1" by checking each dot-separated part with the
    /// base validation. The parts are kept as nullable integers for CvValue and the two index
    /// properties. Those properties show the result of the most recent validation.
    /// </summary>
    public class DccNumericTextBox : NumericTextBox
    {
        private List<int?> _listValues = new List<int?>();

        /// <summary>
        /// Per gestire indirizzi compositi (CV.CVN)
        /// </summary>
        protected override bool IsValueValid(string strValue, out double dValue)
        {
            // True only if every part passes; one bad part makes the whole value invalid, but its
            // position still gets a null entry.
            bool bResult = true;

            string[] astrPhysicalAddresses = strValue.Split('.');
            _listValues.Clear();
            double dTmpValue;
            for (int i = 0; i < astrPhysicalAddresses.Length; i++)
            {
                bool bIsAddressValid = base.IsValueValid(astrPhysicalAddresses[i], out dTmpValue);
                // Casting to int drops any fractional part.
                if (bIsAddressValid) _listValues.Add((int)dTmpValue);
                else _listValues.Add(null);
                bResult &= bIsAddressValid;
            }

            // The reported value is the first part, or 0 if that part failed; "29.3" gives 29.
            if (_listValues.Count > 0 && _listValues[0] != null) dValue = _listValues[0].Value;
            else dValue = 0;
            return bResult;
        }

        /// <summary>
        /// Returns null for positions past the parsed parts, so "29" gives a null
        /// PrimaryIndexValue.
        /// </summary>
        private int? GetListValueProtected(int index)
        {
            if (_listValues.Count > index) return _listValues[index];
            return null;
        }

        public int? CvValue
        {
            get { return GetListValueProtected(0); }
        }

        public int? PrimaryIndexValue
        {
            get { return GetListValueProtected(1); }
        }

        public int? SecondaryIndexValue
        {
            get { return GetListValueProtected(2); }
        }
    }
}
