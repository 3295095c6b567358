namespace LibWPF.Controls
{
    /// <summary>
    /// Whole-number box for a CV address with an optional primary and secondary index (CV.PI.SI),
    /// as DccCenter's WinForms DccNumericTextBox.
    /// </summary>
    public class NumTextBoxDcc : NumTextBox
    {
        /// <summary>
        /// Each part between the dots must be a valid number; the value is the first part (the CV).
        /// </summary>
        protected override bool IsValueValid(string strValue, out double dValue)
        {
            bool bResult = true;
            double? dFirstValue = null;

            string[] astrPhysicalAddresses = strValue.Split('.');
            for (int i = 0; i < astrPhysicalAddresses.Length; i++)
            {
                double dTmpValue;
                bool bIsAddressValid = base.IsValueValid(astrPhysicalAddresses[i], out dTmpValue);
                if (i == 0 && bIsAddressValid) dFirstValue = dTmpValue;
                bResult &= bIsAddressValid;
            }

            // The reported value is the first part only, or 0 when that part is invalid.
            dValue = dFirstValue ?? 0;
            return bResult;
        }
    }
}
