using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Contrôle des paramètres liés à la vitesse pour la tâche de panel dynamique en cours d'édition.
    /// </summary>
    public partial class SpeedTaskParamControl : UserControl, ITaskParamControl
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SpeedTaskParamControl"/>.
        /// </summary>
        public SpeedTaskParamControl()
        {
            InitializeComponent();
            // ResetControl also sets the label, because the slider may already be at 0 and then
            // raises no ValueChanged, which would leave the label empty.
            ResetControl();
        }

        /// <summary>
        /// Retourne les paramètres liés à la tâche en cours de paramétrage.
        /// </summary>
        public List<object> TaskParams
        {
            get
            {
                // The slider snaps to whole ticks between 0 and 100, so the cast loses nothing.
                return new List<object> { (int)sliderSpeed.Value };
            }
            set
            {
                // Values outside 0..100 are coerced to the slider's Minimum or Maximum.
                sliderSpeed.Value = (int)value[0];
            }
        }

        /// <summary>
        /// Méthode appelée lorsque le contrôle doit être réinitialisé.
        /// </summary>
        public void ResetControl()
        {
            sliderSpeed.Value = 0.0;
            // e is null here; the handler reads the slider directly.
            SliderSpeed_ValueChanged(this, null);
        }

        // corrige la valeur affichée du label courant
        private void SliderSpeed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            lblCurrentSpeed.Text = $"{(int)sliderSpeed.Value} %";
        }

        // action du bouton de décrémentation du slider vitesse
        private void BtnSpeedDecrease_Click(object sender, RoutedEventArgs e)
        {
            // At 0 or 100 the coerced value stays put.
            sliderSpeed.Value -= 1d;
        }

        // action du bouton d'incrémentation du slider vitesse
        private void BtnSpeedIncrease_Click(object sender, RoutedEventArgs e)
        {
            sliderSpeed.Value += 1d;
        }
    }
}
