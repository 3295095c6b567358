/*
 * An inline editor for one action line: one numeric box takes a CV and the other a value, and the
 * Enter and Escape keys drive the edit. The host calls InitializeUI to size the boxes and
 * SetDccActionLine to load the texts and a line index. It then waits for one of two events: on
 * ValidValuesValidated it reads GetDccAction and GetDccActionLine, and on MustBeClosed it drops
 * the edit. Enter in the CV box moves focus to the value box once the CV holds a value.
 */
using System;
using System.Windows.Forms;

using LibDccDomain;

namespace DccCenter
{
    public partial class DccActionListViewLineModifier : UserControl
    {
        #region MEMBERS
        /// <summary>
        /// Index given by SetDccActionLine, kept only so GetDccActionLine can hand it back with the
        /// edited action.
        /// </summary>
        private int _iDccActionAline;
        #endregion
        #region EVENTS DECLARATION
        public event EventHandler MustBeClosed;
        public event EventHandler ValidValuesValidated;
        #endregion
        #region CONSTRUCTOR
        public DccActionListViewLineModifier()
        {
            InitializeComponent();
            _iDccActionAline = 0;
        }
        #endregion
        #region EVENTS
        void DccActionListViewLineModifier_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.MustBeClosed != null)
                {
                    this.MustBeClosed.Invoke(this, e);
                }
            }
        }
        /// <summary>
        /// The designer wires both numeric boxes to this handler, so it checks which box has focus
        /// to tell them apart.
        /// </summary>
        void numBx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.numBxCV.Focused)
                {
                    if (this.numBxCV.Value != null)
                    {
                        this.numBxValue.Focus();
                    }
                }
                else if (this.numBxValue.Focused)
                {
                    if (this.numBxValue.Value != null)
                    {
                        // The value is filled but the CV is not, so focus goes back to the CV box
                        // instead of validating.
                        if (this.numBxCV.Value == null)
                        {
                            this.numBxCV.Focus();
                        }
                        else
                        {
                            // Raised only when both boxes hold values, so a handler calling
                            // GetDccAction at this point gets a non-null action.
                            if (this.ValidValuesValidated != null)
                            {
                                this.ValidValuesValidated.Invoke(this, e);
                            }
                        }
                    }
                }
            }
            // Forwarded so Escape typed inside either box also raises MustBeClosed.
            this.DccActionListViewLineModifier_KeyDown(sender, e);
        }
        #endregion
        #region PUBLIC METHODES
        public void InitializeUI(int iTotalWidth, int iPerCvWidth)
        {
            this.Width = iTotalWidth;
            this.numBxCV.Location = new System.Drawing.Point(3, 3);
            // iPerCvWidth is the CV box's percentage of the width left after three 3-pixel
            // margins. Example: total 200 and 40 give (191*40)/100 = 76, so the value box starts
            // at x 82 and is 200-76-9 = 115 wide.
            this.numBxCV.Width = ((iTotalWidth - 9) * iPerCvWidth) / 100;
            this.numBxValue.Location = new System.Drawing.Point(this.numBxCV.Width + 6, 3);
            this.numBxValue.Width = iTotalWidth - this.numBxCV.Width - 9;
            this.numBxCV.Focus();
        }
        public void SetDccActionLine(string strCV,string strValue, int iLineIndex)
        {
            this.numBxCV.Text = strCV;
            this.numBxValue.Text = strValue;
            this._iDccActionAline = iLineIndex;
        }
        /// <summary>
        /// Returns null unless both boxes hold values; the CV number and both index addresses are
        /// all read from the CV box.
        /// </summary>
        public DccAction GetDccAction()
        {
            if (this.numBxCV.Value != null)
            {
                if (this.numBxValue.Value != null)
                {
                    return new DccAction(this.numBxCV.CvValue.Value,this.numBxValue.Value.Value)
                    {
                        PiAddress = this.numBxCV.PrimaryIndexValue,
                        SiAddress = this.numBxCV.SecondaryIndexValue
                    };
                }
            }
            return null;
        }
        public int GetDccActionLine()
        {
            return this._iDccActionAline;
        }
        #endregion
    }
}
