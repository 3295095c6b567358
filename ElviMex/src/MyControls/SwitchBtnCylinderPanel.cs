using System;
using System.Windows.Forms;

namespace ElviMex.MyControls
{
    /// <summary>
    /// Row of ButtonCylinder buttons of which at most one is latched (Pushed): a click latches the
    /// clicked button and releases the others.
    /// </summary>
    public class SwitchBtnCylinderPanel : FlowLayoutPanel
    {
        private ButtonCylinder _btnSelected;

        /// <summary>
        /// Raised after a click on one of the buttons; the sender is the button.
        /// </summary>
        public event EventHandler ClickOnButton;

        /// <summary>
        /// Control given the focus after a click, since the latched button may be disabled.
        /// </summary>
        public Control FocusedControlAfterClick { get; set; }

        /// <summary>
        /// The latched button, or null when none is.
        /// </summary>
        public ButtonCylinder SelectedButton
        {
            get { return _btnSelected; }
            set
            {
                _btnSelected = value;
                foreach (Control ctrl in Controls)
                {
                    if (ctrl is ButtonCylinder)
                        (ctrl as ButtonCylinder).Pushed = (ctrl == value);
                }
            }
        }

        public void ResetPanel()
        {
            SelectedButton = null;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ButtonCylinder)
                e.Control.Click += Button_Click;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            SelectedButton = sender as ButtonCylinder;
            if (FocusedControlAfterClick != null)
                FocusedControlAfterClick.Focus();
            if (ClickOnButton != null)
                ClickOnButton(sender, e);
        }
    }
}
