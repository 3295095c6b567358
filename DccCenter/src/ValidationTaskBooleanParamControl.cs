using System.Collections.Generic;
using System.Windows.Forms;
using ElviMex.Utils;
using LibDccUI;

namespace DccCenter
{
    /// <summary>
    /// Parameters display for the validation task of booleans.
    /// </summary>
    public partial class ValidationTaskBooleanParamControl : UserControl, IValidationTaskParamControl
    {
        /// <summary>
        /// Creation.
        /// </summary>
        public ValidationTaskBooleanParamControl()
        {
            InitializeComponent();

            // Skins are applied to the panel after InitializeComponent, once both buttons have
            // been added to it.
            Singleton<DccButtonCylinderSkinApplier>.Instance.SetSkinsOnControl(switchBtnCylinderPan);
        }

        /// <summary>
        /// Creation with label definition for booleans.
        /// </summary>
        public ValidationTaskBooleanParamControl(string strTrue, string strFalse)
            : this()
        {
            // Runs after the default constructor, so these texts replace the designer's Oui and
            // Non.
            btnPowerOn.Text = strTrue;
            btnPowerOff.Text = strFalse;
        }

        /// <summary>
        /// Reset the control.
        /// </summary>
        public void ResetControl()
        {
            switchBtnCylinderPan.ResetPanel();
        }

        /// <summary>
        /// Get/set of the validation task parameters.
        /// </summary>
        public List<object> TaskParams
        {
            get
            {
                // With neither button selected, as after a reset, this reports false, the same as
                // the false button.
                return new List<object> {btnPowerOn.Pushed};
            }
            set
            {
                ResetControl();   // unselect previous button

                if ((bool)value[0])
                    switchBtnCylinderPan.SelectedButton = btnPowerOn;
                else
                    switchBtnCylinderPan.SelectedButton = btnPowerOff;
            }
        }
    }
}
