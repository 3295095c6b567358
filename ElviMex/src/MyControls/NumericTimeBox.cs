/*
 * Edits a time as three two-digit text fields for hours, minutes and seconds, read back as a
 * TimeSpan. PreviewKeyDown classifies each key first: it sets m_bStopInput, which KeyPress then
 * uses to swallow the character, and it turns Up/Down arrows into wrapping steps of the focused
 * field. Each TextChanged, Validated and Leave of a field runs txtBx_ValueChanged, which forces
 * the text back into range and raises ValueChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ElviMex.MyControls
{
    public partial class NumericTimeBox : UserControl
    {
        private enum MoveArrow
        {
            None,
            Up,
            Down
        }

        private TimeSpan m_time;
        /// <summary>
        /// Written by txtBx_PreviewKeyDown and read by txtBx_KeyPress for the same keystroke.
        /// </summary>
        private bool m_bStopInput;
        private MoveArrow m_eKeyArrow;

        public event EventHandler ValueChanged;

        public NumericTimeBox()
        {
            InitializeComponent();
            m_time = new TimeSpan();
            m_eKeyArrow = MoveArrow.None;
        }

        #region Private Methods
        private string IncNumber(string strNum, int iMin, int iMax)
        {
            // Convert.ToInt32 throws on non-numeric text, and the caller's catch absorbs that.
            // Wraps at the top: with iMax 59, "59" becomes "00" and "07" becomes "08".
            int num = Convert.ToInt32(strNum);
            if (num < iMax)
            {
                num++;
            }
            else
            {
                num = iMin;
            }

            return string.Format("{0:00}", num);
        }
        private string DecNumber(string strNum, int iMin, int iMax)
        {
            int num = Convert.ToInt32(strNum);
            // Wraps at the bottom: with iMin 0 and iMax 23, "00" becomes "23"; the result is
            // zero-padded to two digits.
            if (num > iMin)
            {
                num--;
            }
            else
            {
                num = iMax;
            }

            return string.Format("{0:00}", num);
        }
        private void UpdateClockNumber(object sender, MoveArrow key)
        {
            try
            {
                TextBox txtBox = sender as TextBox;

                // Field limits are chosen by the designer Name, so renaming a text box changes
                // which branch is taken.
                String senderName = txtBox.Name;

                int iMax;
                bool bin = false;
                if (senderName == "txtBxHours")
                {
                    iMax = 23;
                }
                else if (senderName == "txtBxMin" || senderName == "txtBxSec")
                {
                    iMax = 59;
                }
                else
                {
                    iMax = 0;
                    bin = true;
                    // Reached only when the sender's Name matches none of the three fields; the
                    // text is then left unchanged.
                    MessageBox.Show("Le control [TimeBox] a planté." + "\n"
                        + "Vérifier le code au niveau de la méthode UpdateClockNumber()",
                            "Erreur interne au control", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (!bin)
                {
                    if (key == MoveArrow.Up)
                    {
                        txtBox.Text = IncNumber(txtBox.Text, 0, iMax);
                    }
                    if (key == MoveArrow.Down)
                    {
                        txtBox.Text = DecNumber(txtBox.Text, 0, iMax);
                    }
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }
        private void DispTime(TimeSpan time)
        {
            txtBxHours.Text = string.Format("{0:00}", time.Hours);
            txtBxMin.Text = string.Format("{0:00}", time.Minutes);
            txtBxSec.Text = string.Format("{0:00}", time.Seconds);
        }
        private TimeSpan GetTimeFromCtrl()
        {
            return new TimeSpan(Convert.ToInt32(txtBxHours.Text),
                                Convert.ToInt32(txtBxMin.Text),
                                Convert.ToInt32(txtBxSec.Text));
        }
        
        // gérer les touches arrières, haut, bas...
        private void txtBx_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Key values 96–105 are Keys.NumPad0 to NumPad9 and 48–57 are the top-row digits,
            // accepted here only with Shift held. A digit is blocked once the field holds two
            // characters, unless some text is selected and will be replaced.
            if (((e.KeyValue >= 96) && (e.KeyValue <= 105)) ||
                ((e.KeyValue >= 48) && (e.KeyValue <= 57) && e.Shift))
            {
                m_eKeyArrow = MoveArrow.None;
                if ((((sender as TextBox).Text.Length) >= 2) && ((sender as TextBox).SelectionLength == 0))
                {
                    m_bStopInput = true;
                }
                else
                {
                    m_bStopInput = false;
                }
            }
            else if ((e.KeyCode == Keys.Back) ||
                     (e.KeyCode == Keys.Delete))
            {
                // Deletion keys are always let through, so a full field can be shortened before a
                // new digit is typed.
                m_eKeyArrow = MoveArrow.None;
                m_bStopInput = false;
            }
            else
            {
                // Every other key, letters and signs included, has its character swallowed in
                // KeyPress; only Up and Down go on to change the field.
                m_bStopInput = true;
                if (e.KeyCode == Keys.Up)
                {
                    m_eKeyArrow = MoveArrow.Up;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    m_eKeyArrow = MoveArrow.Down;
                }
                else
                {
                    m_eKeyArrow = MoveArrow.None;
                }
            }

            if (m_eKeyArrow != MoveArrow.None)
            {
                UpdateClockNumber(sender, m_eKeyArrow);
            }
        }

        private void txtBx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_bStopInput)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Selecting all on click lets the next digit replace the whole field, since PreviewKeyDown
        /// allows input while a selection exists.
        /// </summary>
        private void txtBx_Click(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }
        private void txtBx_ValueChanged(object sender, EventArgs e)
        {
            int iValue;
            int iMax;
            TextBox currTxtBox = sender as TextBox;
            string strTxt = currTxtBox.Text;

            // Hours allow 0–23 and other fields 0–59; iMax is the exclusive bound, so 24 hours
            // clamps to 23 and 75 minutes to 59.
            if (currTxtBox.Name.Contains("Hour"))
            {
                iMax = 24;
            }
            else
            {
                iMax = 60;
            }

            // Reassigning Text re-enters this handler through TextChanged; for empty text the
            // inner call parses "00" and raises ValueChanged.
            if (strTxt.Length == 0)
            {
                currTxtBox.Text = "00";
                return;
            }

            if (Int32.TryParse(strTxt, out iValue))
            {
                if (iValue >= iMax)
                {
                    // This assignment re-enters the handler too, so a clamp raises ValueChanged
                    // once from the inner call and again below.
                    currTxtBox.Text = string.Format("{0:00}", iMax - 1);
                }
                if (iValue < 0)
                {
                    currTxtBox.Text = "00";
                }

                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            }
            else
            {
                // Non-integer text becomes "00" without raising ValueChanged in this call; the
                // re-entered call raises it.
                currTxtBox.Text = "00";
            }
        }

        #endregion

        #region Public Methods
        [System.ComponentModel.Description("Gets or sets current time")]
        public TimeSpan Value
        {
            get
            {
                // The fields are parsed on each read, so m_time only keeps the last value read or
                // written; non-numeric field text makes Convert.ToInt32 throw.
                m_time = GetTimeFromCtrl();
                return m_time;
            }
            set
            {
                m_time = value;
                // Days are dropped, so 1 day 2 hours displays as 02:00:00; each field whose text
                // changes raises ValueChanged.
                DispTime(m_time);
            }
        }

        [System.ComponentModel.Description("Enable or disable hours text box")]
        public bool EnableHours
        {
            get { return txtBxHours.Enabled; }
            set { txtBxHours.Enabled = value; }
        }

        [System.ComponentModel.Description("Enable or disable minutes text box")]
        public bool EnableMinutes
        {
            get { return txtBxMin.Enabled; }
            set { txtBxMin.Enabled = value; }
        }

        [System.ComponentModel.Description("Enable or disable secondes text box")]
        public bool EnableSecondes
        {
            get { return txtBxSec.Enabled; }
            set { txtBxSec.Enabled = value; }
        }

        [System.ComponentModel.Description("Gets or sets the table layout columns for the separator label (:)")]
        public float SeparatorLabelWidth
        {
            // Columns 1 and 3 hold the two ':' labels; the getter reads only column 1 and the
            // setter keeps both equal, in pixels while the columns stay Absolute.
            get { return tableLayoutPan.ColumnStyles[1].Width; }
            set
            {
                tableLayoutPan.ColumnStyles[1].Width = value;
                tableLayoutPan.ColumnStyles[3].Width = value;
            }
        }

        [System.ComponentModel.Description("Gets or sets the font used for all TextBoxes and Labels")]
        public Font NumBoxesFont
        {
            // Returns the hours box's font; the setter applies the value to the three text boxes
            // only.
            get { return txtBxHours.Font; }
            set
            {
                txtBxHours.Font = value;
                txtBxMin.Font = value;
                txtBxSec.Font = value;
            }
        }

        [System.ComponentModel.Description("Gets or sets the border style for the TextBoxes")]
        public BorderStyle NumBoxesBorderStyle
        {
            get { return txtBxHours.BorderStyle; }
            set
            {
                txtBxHours.BorderStyle = value;
                txtBxMin.BorderStyle = value;
                txtBxSec.BorderStyle = value;
            }
        }
        #endregion

    }
}
