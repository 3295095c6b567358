using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace DccCenter.UI.Controls.PanelsControls
{
    /// <summary>
    /// Logique d'interaction pour ValidTaskButtons.xaml
    /// </summary>
    public partial class ValidTaskButtons : UserControl
    {
        #region CONSTRUCTEUR

        public ValidTaskButtons()
        {
            InitializeComponent();
        }
        #endregion // CONSTRUCTEUR

        #region PROPERTIES

        public System.Windows.Media.ImageSource ImageSource
        {
            get { return image.Source; }
            set { image.Source = value; }
        }

        public string Text
        {
            get { return txtBlock.Text; }
            set { txtBlock.Text = value; }
        }

        #endregion // PROPERTIES


        #region EVENEMENTS

        /// <summary>
        /// Raised on any mouse button press, not on release, so there is no cancel by dragging off
        /// the control.
        /// </summary>
        public event EventHandler Click;

        #endregion

        #region EVENEMENTS_CONTROL

        /// <summary>
        /// The Grid, the Image and the TextBlock all route MouseDown here, and MouseDown bubbles,
        /// so the event is marked handled and one press raises Click only once.
        /// </summary>
        private void Control_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        #endregion
    }
}
