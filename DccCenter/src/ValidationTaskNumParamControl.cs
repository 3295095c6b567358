using System.Collections.Generic;
using System.Windows.Forms;

namespace DccCenter
{
    /// <summary>
    /// Parameters display for the validation task of time.
    /// </summary>
    public partial class ValidationTaskNumParamControl : UserControl, IValidationTaskParamControl
    {
        /// <summary>
        /// Creation.
        /// </summary>
        public ValidationTaskNumParamControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creation with title and unit definition.
        /// </summary>
        public ValidationTaskNumParamControl(string title, string unit)
            : this()
        {
            lblTitle.Text = title;
            lblUnit.Text = unit;
            // Turns off the 1 to 3600 range set in the designer.
            numBxTime.UseMinMaxChecking = false; // no bound on the value set
        }

        /// <summary>
        /// Creation with title, unit and min / max definition.
        /// </summary>
        public ValidationTaskNumParamControl(string title, string unit, int min, int max)
            : this()
        {
            lblTitle.Text = title;
            lblUnit.Text = unit;
            // Replaces the designer range of 1 to 3600 with min and max.
            numBxTime.UseMinMaxChecking = true; // set the min / max value range
            numBxTime.MinimumValue = min;
            numBxTime.MaximumValue = max;
        }

        /// <summary>
        /// Reset the control.
        /// </summary>
        public void ResetControl()
        {
            numBxTime.Text = "1";
        }

        /// <summary>
        /// Get/set of the validation task parameters.
        /// </summary>
        public List<object> TaskParams
        {
            get
            {
                // Value is nullable. When it holds nothing, 1 is reported, the same number
                // ResetControl writes.
                return new List<object> {numBxTime.Value.GetValueOrDefault(1)};
            }
            set
            {
                // Only value[0] is read, and it must be a boxed int. The number goes into the box
                // as text.
                numBxTime.Text = string.Format("{0}", (int)value[0]);
            }
        }
    }
}
