using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DccCenter
{
    /// <summary>
    /// Parameters display for the validation task of the setting of a speed.
    /// </summary>
    public partial class ValidationTaskSpeedParamControl : UserControl, IValidationTaskParamControl
    {
        /// <summary>
        /// Creation.
        /// </summary>
        public ValidationTaskSpeedParamControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reset the control.
        /// </summary>
        public void ResetControl()
        {
            // Zero is the middle of the -127 to 127 slider range, so a reset means no speed in
            // either direction.
            sliderSpeed.Value = 0;
        }

        /// <summary>
        /// Get/set of the validation task parameters.
        /// </summary>
        public List<object> TaskParams
        {
            get
            {
                // Holds one entry, the signed slider value between -127 and 127 as set in the
                // designer.
                return new List<object> {sliderSpeed.Value};
            }
            set
            {
                // Only value[0] is read, and it must be a boxed int, since unboxing any other type
                // throws.
                sliderSpeed.Value  = (int)value[0];
            }
        }

        /// <summary>
        /// Slider value changed: update the text fields.
        /// </summary>
        private void sliderSpeed_ValueChanged(object sender, EventArgs e)
        {
            lblCurrentSpeed.Text = string.Format("{0}", sliderSpeed.Value);
        }

        /// <summary>
        /// Decrease the speed set by one unit.
        /// </summary>
        private void btnSpeedDecrease_Click(object sender, EventArgs e)
        {
            --sliderSpeed.Value;
        }

        /// <summary>
        /// Increase the speed set by one unit.
        /// </summary>
        private void btnSpeedIncrease_Click(object sender, EventArgs e)
        {
            ++sliderSpeed.Value;
        }
    }
}
