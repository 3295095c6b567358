using System.Collections.Generic;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Contrôle des paramètres liés à la fonction d'éclairage pour la tâche de panel dynamique en cours d'édition.
    /// </summary>
    public partial class FunctionTaskParamControl : UserControl, ITaskParamControl
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FunctionTaskParamControl"/>.
        /// </summary>
        public FunctionTaskParamControl()
        {
            InitializeComponent();
            // The pad size is the stored maximum plus one; for example, a stored 12 builds a pad
            // of 13.
            int maxRawF = new RegEditDccCenter().GetKeyValue<int>(RegKey.PanelSprogTestBenchMaxLocFunction);
            dccFunctionPad.BuildFunctionPad(maxRawF + 1, App.Tr("lights"));
        }

        /// <summary>
        /// Retourne les paramètres liés à la tâche en cours de paramétrage.
        /// </summary>
        public List<object> TaskParams
        {
            get
            {
                // The order is function number, then state (bool?). The setter expects the same
                // order, with a non-null bool at index 1.
                return new List<object> { dccFunctionPad.ActivatedFunctionNumber, rdBtnTrue.IsChecked };
            }
            set
            {
                // Resetting first clears the pad before the new function is activated.
                ResetControl();
                dccFunctionPad.ActivatedFunctionNumber = (int)value[0];
                var state = (bool)value[1];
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
            // The default state is on.
            rdBtnFalse.IsChecked = false;
            rdBtnTrue.IsChecked = true;
        }
    }
}
