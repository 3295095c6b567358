using System;

namespace LibWPF.Controls
{
    /// <summary>
    /// WPF TextBox that only recognizes whole numbers, with the rules of the WinForms
    /// ElviMex.MyControls.NumericTextBox.
    /// </summary>
    public class NumTextBox : NumTextBoxDecimal
    {
        protected override bool IsValueValid(string strValue, out double dValue)
        {
            int i = 0;
            // The double check applies the range; Int32.TryParse then rejects fractions and values
            // outside the int range, so "2.5" fails here.
            return base.IsValueValid(strValue, out dValue) && Int32.TryParse(strValue, out i);
        }

        /// <summary>
        /// Gets the current value, null when the text is not a valid whole number.
        /// </summary>
        public new int? Value
        {
            // Only whole numbers pass validation, so the cast never truncates a stored value.
            get { return (int?)base.Value; }
        }

        public new int MinimumValue
        {
            get { return (int)base.MinimumValue; }
            set { base.MinimumValue = value; }
        }

        public new int MaximumValue
        {
            get { return (int)base.MaximumValue; }
            set { base.MaximumValue = value; }
        }
    }
}
