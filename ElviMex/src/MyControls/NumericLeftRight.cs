/*
 * Wraps a NumericUpDown with "+" and "-" buttons and passes its range, step, decimal places,
 * alignment and value straight through as properties, so callers never reach the inner box. Button
 * clicks step the inner value by Increment only when the result stays within range. Every change
 * of the inner value is forwarded through this control's ValueChanged event.
 */
using System;
using System.Windows.Forms;

namespace ElviMex.MyControls
{
    public partial class NumericLeftRight : UserControl
    {
        public NumericLeftRight()
        {
            InitializeComponent();
        }

        #region Members
        /// <summary>
        /// Raised from innerNumBox_ValueChanged, so it fires for button steps, typing in the box
        /// and assignments to Value alike.
        /// </summary>
        [System.ComponentModel.Category("Action")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Connection with 'ValueChanged' from NumericUpDown")]
        public event EventHandler ValueChanged;

        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Maximum value")]
        public decimal Maximum
        {
            get { return innerNumBox.Maximum; }
            set { innerNumBox.Maximum = value; }
        }

        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Minimum value")]
        public decimal Minimum
        {
            get { return innerNumBox.Minimum; }
            set { innerNumBox.Minimum = value; }
        }

        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Increment value")]
        public decimal Increment
        {
            get { return innerNumBox.Increment; }
            set { innerNumBox.Increment = value; }
        }

        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Indicates the number of decimal places to display")]
        public int DecimalPlaces
        {
            get { return innerNumBox.DecimalPlaces; }
            set { innerNumBox.DecimalPlaces = value; }
        }

        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("The current value")]
        public decimal Value
        {
            // The inner NumericUpDown rejects a value outside Minimum..Maximum with
            // ArgumentOutOfRangeException, so set the range before the value.
            get { return innerNumBox.Value; }
            set { innerNumBox.Value = value; }
        }

        [System.ComponentModel.Category("Appearance")]
        public HorizontalAlignment TextAlign
        {
            get { return innerNumBox.TextAlign; }
            set { innerNumBox.TextAlign = value; }
        }
        #endregion

        #region Private Methods
        private void btnDown_Click(object sender, EventArgs e)
        {
            // A step that would cross Minimum is dropped rather than clamped: with Value 1,
            // Increment 2 and Minimum 0, the result -1 fails the test and Value stays 1.
            decimal val = (innerNumBox.Value - innerNumBox.Increment);
            if (val >= innerNumBox.Minimum)
            {
                innerNumBox.Value = val;
            }
        }
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Mirror of the down step: Value 9, Increment 2 and Maximum 10 give 11, which is
            // refused, leaving 9.
            decimal val = (innerNumBox.Value + innerNumBox.Increment);
            if (val <= innerNumBox.Maximum)
            {
                innerNumBox.Value = val;
            }
        }
        /// <summary>
        /// Subscribers receive the inner NumericUpDown as sender, not this control.
        /// </summary>
        protected virtual void innerNumBox_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(sender, e);
            }
        }
        #endregion
    }
}
