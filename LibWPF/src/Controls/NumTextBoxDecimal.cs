using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LibWPF.Controls
{
    /// <summary>
    /// WPF TextBox that only recognizes decimal input, with the rules of the WinForms
    /// ElviMex.MyControls.NumericTextBoxDecimal.
    /// </summary>
    public class NumTextBoxDecimal : TextBox
    {
        private double? _dValue = null;
        private double[] _adMinMax = null;
        private bool _bUseMinMax = true;

        public NumTextBoxDecimal()
        {
            // Index 0 holds the minimum and index 1 the maximum. Checking is on, so a box whose
            // caller only sets MaximumValue gets that ceiling; the default bounds 0 and
            // Int32.MaxValue let any positive number through.
            this._adMinMax = new double[2];
            this._adMinMax[0] = 0;
            this._adMinMax[1] = Int32.MaxValue;
            this.ErrorBackgroundBrush = Brushes.OrangeRed;
            this.NormalBackgroundBrush = SystemColors.WindowBrush;
        }

        protected virtual bool IsValueValid(string strValue, out double dValue)
        {
            // Parsing follows the current culture, so the decimal separator depends on the user's
            // locale.
            if (Double.TryParse(strValue, out dValue))
                return dValue >= this.MinimumValue && dValue <= this.MaximumValue || !this.UseMinMaxChecking;
            return false;
        }

        /// <summary>
        /// Raised when user enter a valid value
        /// </summary>
        public event EventHandler ValidValueChanged;

        /// <summary>
        /// Gets the current value, null when the text is not a valid number.
        /// </summary>
        public double? Value
        {
            get { return this._dValue; }
        }

        /// <summary>
        /// Background when the text is not a valid number.
        /// </summary>
        public Brush ErrorBackgroundBrush { get; set; }

        /// <summary>
        /// Background when the text is a valid number.
        /// </summary>
        public Brush NormalBackgroundBrush { get; set; }

        /// <summary>
        /// Set to true to check that the value is between min and max
        /// </summary>
        public bool UseMinMaxChecking
        {
            get { return this._bUseMinMax; }
            set { this._bUseMinMax = value; }
        }

        public double MinimumValue
        {
            get { return this._adMinMax[0]; }
            set { this._adMinMax[0] = value; }
        }

        public double MaximumValue
        {
            get { return this._adMinMax[1]; }
            set { this._adMinMax[1] = value; }
        }

        public bool ValueValid
        {
            get
            {
                double dDmy;
                // Validates the current text on each read, so changing the bounds or
                // UseMinMaxChecking takes effect here before the text changes.
                return IsValueValid(this.Text, out dDmy);
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);

            double dValue;
            // Invalid text clears Value to null and raises no event, so handlers only ever see
            // valid entries.
            if (!IsValueValid(this.Text, out dValue)) {
                this.Background = this.ErrorBackgroundBrush;
                this._dValue = null;
            }
            else {
                this.Background = this.NormalBackgroundBrush;
                this._dValue = dValue;

                // The event fires on every valid text change, even when the parsed number is
                // unchanged, for example "5" becoming "5.0".
                this.ValidValueChanged?.Invoke(this, e);
            }
        }
    }
}
