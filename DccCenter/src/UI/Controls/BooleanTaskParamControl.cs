using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Interaction logic for BooleanTaskParamControl.xaml
    /// </summary>
    public partial class BooleanTaskParamControl : UserControl, ITaskParamControl
    {
        /**************************************************************************/
        /// <summary>
        /// Constructor: Create the default simple Boolean param
        /// </summary>
        public BooleanTaskParamControl()
        {
            // Default selection is 'false'; ResetControl applies it when the list is set.
            InitializeComponent();
        }

        /**************************************************************************/
        /// <summary>
        /// Constructor: Create an Boolean param using the given Title,
        /// and the texts for True or False options
        /// </summary>
        public BooleanTaskParamControl(string title, string trueText, string falseText)
            : this()
        {
            this.txtBlkTitle.Text = title;
            this.txtBlkRadioTrue.Text = trueText;
            this.txtBlkRadioFalse.Text = falseText;
        }


        /**************************************************************************/
        /// <summary>
        /// Task Params : Get/Set the values of parameters as in a List (defined by order)
		/// CONTEXT : Boolean
        /// </summary>
        public List<object> TaskParams
        {
            get
            {
                List<object> listParams = new List<object>();
                // The list always holds exactly one element, the nullable checked state of the
                // 'true' button; the 'false' button is not read.
                listParams.Add(this.rdBtnTrue.IsChecked);
                return listParams;
            }
            set
            {
                ResetControl();
                
                // The list must hold a bool at index 0. A null list, an empty list or a null or
                // non-bool first item throws here.
                bool isTrue = (bool)value[0];
                this.rdBtnTrue.IsChecked = isTrue;
                this.rdBtnFalse.IsChecked = !isTrue;
            }
        }

        /**************************************************************************/
        /// <summary>
        /// Reset the control to its initial state
        /// </summary>
        public void ResetControl()
        {
            // Both buttons share one GroupName, so checking one unchecks the other.
            this.rdBtnTrue.IsChecked = false;
            this.rdBtnFalse.IsChecked = true;
        }
    }
}
