/*
 * Lets the user read or write a single decoder CV by hand through the `_sprog` interface inherited
 * from the base panel, with an option for paged access. A read writes the result both as text and
 * into a bit control. A write takes its value from a number box that is kept in step with a set of
 * bit checkboxes in both directions. The Return key chains the fields: a read runs at once, while
 * a write runs only from the value box after the address box.
 */
namespace DccCenter.UI.Panels
{
    using ElviMex.Utils;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// SPROG configuration interface to manual read/write decoder CVs.
    /// </summary>
    public partial class PanelSprogManual : PanelSprogUserControl
    {
        #region Fenêtre
        #region éVènements spécifiques

        public PanelSprogManual(IMainWindow mainWindow)
            : base(mainWindow)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pagination option is cleared on every open, before the base panel opens, so each
        /// session starts with paged access off.
        /// </summary>
        public override void OpenPanel()
        {
            chkBxActivatePagination.IsChecked = false;

            base.OpenPanel();
        }

        #region Evénements clavier

        private void numBxReadCvAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnReadCv_Click(sender, e);
                // Selecting the address after the read lets the next typed number replace it for a
                // quick series of reads.
                numBxReadCvAddress.SelectAll();
            }
        }

        private void numBxWriteCvAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return in the address box does not write; it only moves on, so a write always
                // goes through the value box.
                numBxWriteCvValue.Focus();
                numBxWriteCvValue.SelectAll();
            }
        }

        private void numBxWriteCvValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnWriteCv_Click(sender, e);
                // Focus goes back to the address box, ready for the next CV.
                numBxWriteCvAddress.Focus();
                numBxWriteCvAddress.SelectAll();
            }
        }

        #endregion Evénements clavier
        #endregion éVènements spécifiques
        #region éVènements communs

        private void btnReadCv_Click(object sender, RoutedEventArgs e)
        {
            // With no address entered nothing happens, not even an error message.
            if (numBxReadCvAddress.Value != null)
            {
                Cursor = Cursors.Wait;
                int value;
                bool paginationEnabled = chkBxActivatePagination.IsChecked.Value;
                long ret = _sprog.ReadCV((int)numBxReadCvAddress.Value, out value, paginationEnabled);
                // Any non-zero code is a failure and is turned into text by `GetErrMsgFor`; zero
                // means `value` holds the CV read.
                if (ret != 0)
                {
                    DisplayDccInterfaceError(App.Tr("sprogLogManualReadError"), _sprog.GetErrMsgFor(ret));
                    // On failure the old result is wiped so a stale value is not mistaken for this
                    // read.
                    lblReadCvValue.Text = "?";
                    bitArrayCtrlRead.Value = 0;
                }
                else
                {
                    DisplayDccInterfaceMessage("Lecture OK !", LogMsgType.Normal);
                    lblReadCvValue.Text = "" + value;
                    bitArrayCtrlRead.Value = value;
                }
                Cursor = Cursors.Arrow;
            }
        }

        private void btnWriteCv_Click(object sender, RoutedEventArgs e)
        {
            if (numBxWriteCvAddress.Value != null)
            {
                // Both address and value must be set, otherwise the click is ignored silently.
                if (numBxWriteCvValue.Value != null)
                {
                    Cursor = Cursors.Wait;
                    bool paginationEnabled = chkBxActivatePagination.IsChecked.Value;
                    long ret = _sprog.WriteCV((int)numBxWriteCvAddress.Value, (int)numBxWriteCvValue.Value, paginationEnabled);
                    if (ret != 0)
                        DisplayDccInterfaceError(App.Tr("sprogLogManualWriteError"), _sprog.GetErrMsgFor(ret));
                    else
                        DisplayDccInterfaceMessage(App.Tr("sprogLogManualWriteSuccess"), LogMsgType.Normal);
                    Cursor = Cursors.Arrow;
                }
            }
        }

        private void BitArrayCtrlWrite_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler on the number box is detached while its text is set, so the change does
            // not flow back into the checkboxes and loop.
            numBxWriteCvValue.ValidValueChanged -= NumBxWriteCvValue_ValidValueChanged;
            numBxWriteCvValue.Text = "" + bitArrayCheckBoxesWrite.Value;
            numBxWriteCvValue.ValidValueChanged += NumBxWriteCvValue_ValidValueChanged;
        }

        private void NumBxWriteCvValue_ValidValueChanged(object sender, System.EventArgs e)
        {
            // Same guard in the other direction, so updating the checkboxes does not rewrite the
            // number box.
            bitArrayCheckBoxesWrite.CheckedChanged -= BitArrayCtrlWrite_CheckedChanged;
            bitArrayCheckBoxesWrite.Value = (int)numBxWriteCvValue.Value;
            bitArrayCheckBoxesWrite.CheckedChanged += BitArrayCtrlWrite_CheckedChanged;
        }

        private void NumBxReadCvAddress_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The read button follows the validity of the address, so a bad address cannot be
            // sent.
            btnReadCv.IsEnabled = numBxReadCvAddress.ValueValid;
        }

        private void NumBxWriteCvAddress_TextChanged(object sender, TextChangedEventArgs e)
        {
            btnWriteCv.IsEnabled = numBxWriteCvAddress.ValueValid;
        }
        #endregion éVènements communs
        #endregion Fenêtre
    }
}
