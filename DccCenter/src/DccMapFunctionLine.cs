/*
 * A row that maps a CV's value onto output checkboxes: a label followed by one checkbox per
 * output. Each enabled box carries a weight taken from a dictionary, and the CV value is the sum
 * of the checked weights. Set TextWidth and CheckBoxesWidth first, then call BuildControl once;
 * CvValue then converts between an integer and the checked boxes.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DccCenter
{
    public class DccMapFunctionLine : UserControl
    {
        private int _iCheckBoxWidth;
        private int _iCvAddress;
        private List<CheckBox> _listCheckBoxes;
        /// <summary>
        /// Weight of each enabled box; disabled boxes have no entry here.
        /// </summary>
        private Dictionary<CheckBox,int> _dicCheckBoxValue;
        private ToolTip _toolTipCheckBoxes;
        private ToolTip _toolTipText;
        private System.ComponentModel.IContainer components;
        private Label lblText;

        public DccMapFunctionLine()
        {                        
            _iCvAddress = 0;
            _iCheckBoxWidth = 30;
            
            _listCheckBoxes = new List<CheckBox>();
            _dicCheckBoxValue = new Dictionary<CheckBox, int>();

            _toolTipCheckBoxes = new ToolTip();
            _toolTipText = new ToolTip();
            
            this.InitializeComponent();
        }
        /// <summary>
        /// Outputs are numbered from 1; a number missing from dicOutputValue gives a disabled box
        /// with no weight. Each box is placed at the current Width, which then grows: a 55-pixel
        /// label and three 30-pixel boxes put the boxes at x 55, 85 and 115 and leave the width at
        /// 145.
        /// </summary>
        public void BuildControl(int iNumberOfOutput, Dictionary<int, int> dicOutputValue)
        {
            this.Width = this.lblText.Width;
            for (int a = 1; a <= iNumberOfOutput; a++)
            {
                CheckBox chkBx = new CheckBox();
                chkBx.Text = "";
                chkBx.Size = new System.Drawing.Size(_iCheckBoxWidth, this.Height);
                // Centres the box vertically against the label.
                chkBx.Location = new System.Drawing.Point(this.Width, (this.lblText.Height - chkBx.Height) / 2);
                chkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;

                if (!dicOutputValue.ContainsKey(a))
                {
                    chkBx.Enabled = false;
                }
                else
                {
                    chkBx.Enabled = true;
                    _toolTipCheckBoxes.SetToolTip(chkBx, dicOutputValue[a].ToString());
                    _dicCheckBoxValue.Add(chkBx, dicOutputValue[a]);
                }

                _listCheckBoxes.Add(chkBx);
                Controls.Add(chkBx);

                this.Width += chkBx.Width;
            }
        }
        /// <summary>
        /// Greedy, from the last box to the first: each enabled box whose weight still fits is
        /// checked and its weight is subtracted. Example: weights 1, 2, 4 and value 5 check the 4
        /// (leaving 1), clear the 2 and check the 1. Any remainder no box can take is dropped, and
        /// disabled boxes are left as they are.
        /// </summary>
        public void SetCvValue(int value)
        {
            CheckBox chkBx;
            int iValue;
            for (int a = _listCheckBoxes.Count - 1; a >= 0; a--)
            {
                chkBx = _listCheckBoxes[a];
                if(chkBx.Enabled)
                {
                    iValue = _dicCheckBoxValue[chkBx];
                    if (value >= iValue)
                    {
                        chkBx.Checked = true;
                        value -= iValue;
                    }
                    else
                    {
                        chkBx.Checked = false;
                    }
                }
            }
        }
        /// <summary>
        /// The reverse of SetCvValue; reading back returns the same number only when the value
        /// splits exactly into the available weights.
        /// </summary>
        public int GetCvValue()
        {
            int iValue = 0;
            foreach(CheckBox chkBx in _listCheckBoxes)
            { 
                if(chkBx.Checked)
                {
                    iValue += _dicCheckBoxValue[chkBx];
                }
            }
            return iValue;
        }
        /// <summary>
        /// The setter also refreshes the label's tooltip with the CV number.
        /// </summary>
        public int CvAddress 
        {
            get { return _iCvAddress; }
            set 
            { 
                _iCvAddress = value;
                _toolTipText.SetToolTip(lblText, "CV n°" + _iCvAddress.ToString()); 
            }
        }
        public int CvValue
        {
            get { return GetCvValue(); }
            set { SetCvValue(value); }
        }
        public string Text
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }
        public int TextWidth
        {
            get { return lblText.Width; }
            set { lblText.Width = value; }
        }
        /// <summary>
        /// Only boxes built by a later BuildControl call use this width.
        /// </summary>
        public int CheckBoxesWidth
        {
            get { return _iCheckBoxWidth; }
            set { _iCheckBoxWidth = value; }
        }

        #region WIN FORM DESIGNER GENERATED CODE
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(55, 42);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "-";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DccMapFunctionLine
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblText);
            this.Name = "DccMapFunctionLine";
            this.Size = new System.Drawing.Size(569, 42);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
