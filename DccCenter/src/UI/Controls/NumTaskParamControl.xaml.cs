using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Contrôle des paramètres liés à une valeur numérique pour la tâche de panel dynamique en cours d'édition.
    /// </summary>
    public partial class NumTaskParamControl : UserControl, ITaskParamControl
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="NumTaskParamControl"/>.
        /// </summary>
        public NumTaskParamControl()
        {
            // With this constructor no bounds or min/max checking are set.
            InitializeComponent();
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="NumTaskParamControl"/>.
        /// </summary>
        /// <param name="title">titre affiché</param>
        /// <param name="unit">unité affichée</param>
        /// <param name="min">valeur mini</param>
        /// <param name="max">valeur maxi</param>
        public NumTaskParamControl(string title, string unit, int min, int max) : this()
        {
            txtBlkTitle.Text = title;

            // Bounds are set before checking is switched on.
            numBxValue.MinimumValue = min;
            numBxValue.MaximumValue = max;
            numBxValue.UseMinMaxChecking = true;

            // The unit label is hidden when the unit is null or empty.
            if (!string.IsNullOrEmpty(unit))
            {
                txtBlkUnit.Text = unit;
                txtBlkUnit.Visibility = Visibility.Visible;
            }
            else
            {
                txtBlkUnit.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Retourne les paramètres liés à la tâche en cours de paramétrage.
        /// </summary>
        public List<object> TaskParams
        {
            get
            {
                // An empty or invalid box yields 1, not MinimumValue.
                return new List<object> { numBxValue.Value ?? 1 };
            }
            set
            {
                // Goes through Text so the box applies its own parsing and bounds.
                numBxValue.Text = $"{(int)value[0]}";
            }
        }

        /// <summary>
        /// Méthode appelée lorsque le contrôle doit être réinitialisé.
        /// </summary>
        public void ResetControl()
        {
            // Resets to MinimumValue, which is only what this control chose when the four-argument
            // constructor was used.
            numBxValue.Text = numBxValue.MinimumValue.ToString();
        }
    }
}
