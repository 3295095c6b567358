using System.Collections.Generic;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Contrôle des paramètres liés à l'accessoire pour la tâche de panel dynamique en cours d'édition.
    /// </summary>
    public partial class AccessoryTaskParamControl : UserControl, ITaskParamControl
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="AccessoryTaskParamControl"/>.
        /// </summary>
        public AccessoryTaskParamControl()
        {
            InitializeComponent();
            // The pad always has 8 outputs.
            dccFunctionPad.BuildFunctionPad(8);
        }

        /// <summary>
        /// Retourne les paramètres liés à la tâche en cours de paramétrage.
        /// </summary>
        public List<object> TaskParams
        {
            get
            {
                // The order is accessory id (1 when the box is empty), output number, then state.
                return new List<object> { numBxAccID.Value ?? 1, dccFunctionPad.ActivatedFunctionNumber, rdBtnTrue.IsChecked };
            }
            set
            {
                ResetControl();
                // value[0] and value[1] must be boxed ints and value[2] a bool, otherwise the
                // casts throw.
                numBxAccID.Text = ((int)value[0]).ToString();
                dccFunctionPad.ActivatedFunctionNumber = (int)value[1];
                var state = (bool)value[2];
                rdBtnTrue.IsChecked = state;
                rdBtnFalse.IsChecked = !state;
            }
        }

        /// <summary>
        /// Méthode appelée lorsque le contrôle doit être réinitialisé.
        /// </summary>
        public void ResetControl()
        {
            dccFunctionPad.ResetFunctionPad();
            // The default state is off, unlike FunctionTaskParamControl.
            rdBtnFalse.IsChecked = true;
            rdBtnTrue.IsChecked = false;
        }
    }
}
