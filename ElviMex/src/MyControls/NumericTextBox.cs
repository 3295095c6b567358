/*
 * Narrows the decimal text box to whole numbers: text must pass the base parse and optional range
 * check and also parse as a 32-bit integer. Value and the limit properties re-expose the base
 * double members as int, casting on read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElviMex.MyControls
{
    /// <summary>
    /// TextBox that only recognizes numeric input
    /// </summary>
    public class NumericTextBox : NumericTextBoxDecimal
    {
        public NumericTextBox()
        {
        }

        protected override bool IsValueValid(string strValue, out double dValue)
        {
            int i = 0;
            // dValue still comes from the base parse; for example "3.5" passes the base check but
            // fails Int32.TryParse, so the box turns to the error color and Value becomes null.
            return base.IsValueValid(strValue, out dValue) && Int32.TryParse(strValue, out i);
        }

        [Category("ValueChecking")]
        [Browsable(false)]
        [Description("Gets the current value. Return NULL if user is doing bull shit")]
        public new int? Value
        {
            // A stored value exists only after this override accepted the text, so it came from an
            // integer string and the cast is exact.
            get { return (int?)base.Value; }
        }

        [Category("ValueChecking")]
        [Browsable(true)]
        public new int MinimumValue
        {
            get { return (int)base.MinimumValue; }
            set { base.MinimumValue = value; }
        }

        [Category("ValueChecking")]
        [Browsable(true)]
        public new int MaximumValue
        {
            get { return (int)base.MaximumValue; }
            set { base.MaximumValue = value; }
        }

        public new void SelectAll()
        {
            base.SelectAll();
        }
    }
}
