/*
 * Parses the text on every change and keeps the result as a nullable number. It flags failing text
 * with a background color and raises ValidValueChanged only on success. Subclasses narrow what is
 * accepted by overriding IsValueValid, which both the text-change handler and ValueValid call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElviMex.MyControls
{
    /// <summary>
    /// TextBox that only recognizes decimal input
    /// </summary>
    public class NumericTextBoxDecimal : TextBox
    {
        private double? _dValue = null;
        /// <summary>
        /// Index 0 is the minimum and index 1 the maximum, defaulting to 0 and 100; nothing keeps
        /// the minimum below the maximum, and if it is above, no value passes while checking is on.
        /// </summary>
        private double[] _adMinMax = null;
        private Color _colorErrorBackground = Color.OrangeRed;
        private bool _bUseMinMax = false;

        public NumericTextBoxDecimal()
        {
            this._adMinMax = new double[2];
            this._adMinMax[0] = 0;
            this._adMinMax[1] = 100;
        }
        
        protected virtual bool IsValueValid(string strValue, out double dValue)
        {
            if (Double.TryParse(strValue, out dValue))
                if (dValue >= this.MinimumValue && dValue <= this.MaximumValue || !this.UseMinMaxChecking)
                    return true;
                else
                    return false;
            else
                return false;
        }

        [Category("ValueChecking")]
        [Browsable(true)]
        [Description("Raised when user enter a valid value")]
        public event EventHandler ValidValueChanged;

        [Category("ValueChecking")]
        [Browsable(false)]
        [Description("Gets the current value. Return NULL if user is doing bull shit")]
        public double? Value
        {
            // Null until the first accepted edit, and reset to null whenever the text fails;
            // changing the limits alone does not recompute it.
            get { return this._dValue; }
        } // End Property Value

        [Category("ValueChecking")]
        [Browsable(true)]
        [Description("Background color when user is doing bull shit")]
        public Color ErrorBackgroundColor
        {
            get { return this._colorErrorBackground; }
            set { this._colorErrorBackground = value; }
        }

        [Category("ValueChecking")]
        [Browsable(true)]
        [Description("Set to true if you want to check if value is between min and max")]
        public bool UseMinMaxChecking
        {
            get { return this._bUseMinMax; }
            set { this._bUseMinMax = value; }
        }

        [Category("ValueChecking")]
        [Browsable(true)]
        public double MinimumValue
        {
            get { return this._adMinMax[0]; }
            set { this._adMinMax[0] = value; }
        }

        [Category("ValueChecking")]
        [Browsable(true)]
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
                // Re-checks the current Text instead of reading the stored value, so it reflects
                // limit or checking changes made since the last edit.
                return IsValueValid(this.Text, out dDmy);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            double dValue;
            if (!IsValueValid(this.Text, out dValue)) {
                this.BackColor = this.ErrorBackgroundColor;
                this._dValue = null;
            }
            else {
                // Any accepted edit resets the background to the system window color, replacing a
                // BackColor set elsewhere.
                this.BackColor = SystemColors.Window;
                this._dValue = dValue;

                // Fires on every accepted change even if the number is the same, as from "5" to
                // "5.0", and passes on the original text-change arguments.
                if (this.ValidValueChanged != null)
                    this.ValidValueChanged(this, e);
            }
        }

        public new void SelectAll()
        {
            base.SelectAll();
        }
    }
}
