/*
 * A yes/no option row: a label and two radio buttons, where Value is true when the "true" button
 * is checked. Every check change sets the changed button's font to bold or regular and is
 * forwarded as ValueChanged. SetValueWithoutRaisingEvent detaches only the forwarding handler, so
 * the fonts still follow. Setting Enabled through this type hides both buttons and shows a picture
 * box in their place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DccCenter
{
    public class DccBitOptionControl : UserControl
    {        
        private Image _imgNormalBackground;
        private PictureBox _picBxHide;
        private System.ComponentModel.IContainer components;
        private Label lblText;
        private RadioButton rdBtnFalse;
        private RadioButton rdBtnTrue;

        public event EventHandler ValueChanged;

        public DccBitOptionControl()
        {            
            InitializeComponent();

            // Runs before the forwarding handlers are attached, so this first set raises no
            // ValueChanged.
            this.Value = false;            
            _imgNormalBackground = this.BackgroundImage;
            rdBtnTrue.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rdBtnFalse.CheckedChanged += new EventHandler(radioButton_CheckedChanged);

            _picBxHide = new PictureBox();
            _picBxHide.BackgroundImage = DccCenter.Properties.Resources.backgroundLineWorkingLongLight;
            // Covers from 5 pixels left of the false button to the right edge: with the designer
            // width 450 and the button at x 194, that is 251 wide, starting at x 189.
            _picBxHide.Size = new Size(this.Width-rdBtnFalse.Location.X-5, this.Width);
            _picBxHide.Location = new Point(rdBtnFalse.Location.X-5 , 0);

            this.Controls.Add(_picBxHide);
        }

        #region Events
        /// <summary>
        /// Sender is the radio button that changed, not this control. One toggle changes both
        /// buttons, so listeners get two calls per change.
        /// </summary>
        void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged.Invoke(sender, e);
            }
        }
        /// <summary>
        /// Attached by the designer and never removed, so the bold style follows even silent sets.
        /// </summary>
        private void radioButton_CheckedChangedBase(object sender, EventArgs e)
        {
            RadioButton rdBtn = sender as RadioButton;
            if (rdBtn.Checked)
            {
                rdBtn.Font = new Font(rdBtn.Font,FontStyle.Bold);
            }
            else
            {
                rdBtn.Font = new Font(rdBtn.Font, FontStyle.Regular);
            }
        }
        #endregion
        private void SetControlEnable(bool bEnable)
        { 
            lblText.Enabled = bEnable;
            rdBtnTrue.Visible = bEnable;
            rdBtnFalse.Visible = bEnable;
            _picBxHide.Visible = !bEnable;
        }
        public void SetValueWithoutRaisingEvent(bool bValue)
        {
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method. Both handlers are added back after the set.
            rdBtnTrue.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            rdBtnFalse.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            this.Value = bValue;
            rdBtnTrue.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rdBtnFalse.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
        }

        #region Overridden Properties
        /// <summary>
        /// Hides the base property, so only calls made through this type swap the buttons for the
        /// cover; calls through a plain Control reference skip SetControlEnable.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                SetControlEnable(value);
            }
        }
        /// <summary>
        /// One Font goes to the label and both buttons. The bold handler later builds each button's
        /// style from that button's current font.
        /// </summary>
        public new Font Font
        {
            get { return lblText.Font; }
            set 
            { 
                lblText.Font = value;
                rdBtnTrue.Font = value;
                rdBtnFalse.Font = value;
            }
        }               
        #endregion
        #region Specific Properties
        [Category("Dcc")]
        public string TextForFalse
        {
            get { return rdBtnFalse.Text; }
            set { rdBtnFalse.Text = value; }
        }
        [Category("Dcc")]
        public string TextForTrue
        {
            get { return rdBtnTrue.Text; }
            set { rdBtnTrue.Text = value; }
        }
        [Category("Dcc")]
        public string TextMain
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }
        [Category("Dcc")]
        public bool Value
        {
            get { return rdBtnTrue.Checked; }
            set 
            {
                // Both buttons are set explicitly so their checked states always agree with value.
                rdBtnFalse.Checked = !value;
                rdBtnTrue.Checked = value; 
            }
        }
        #endregion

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
            this.rdBtnFalse = new System.Windows.Forms.RadioButton();
            this.rdBtnTrue = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new System.Drawing.Point(2, 2);
            this.lblText.Margin = new System.Windows.Forms.Padding(3);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(16, 23);
            this.lblText.TabIndex = 19;
            this.lblText.Text = "-";
            // 
            // rdBtnFalse
            // 
            this.rdBtnFalse.AutoSize = true;
            this.rdBtnFalse.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.rdBtnFalse.Location = new System.Drawing.Point(194, 0);
            this.rdBtnFalse.Name = "rdBtnFalse";
            this.rdBtnFalse.Size = new System.Drawing.Size(37, 27);
            this.rdBtnFalse.TabIndex = 20;
            this.rdBtnFalse.TabStop = true;
            this.rdBtnFalse.Text = "-";
            this.rdBtnFalse.UseVisualStyleBackColor = true;
            this.rdBtnFalse.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChangedBase);
            // 
            // rdBtnTrue
            // 
            this.rdBtnTrue.AutoSize = true;
            this.rdBtnTrue.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.rdBtnTrue.Location = new System.Drawing.Point(338, 0);
            this.rdBtnTrue.Name = "rdBtnTrue";
            this.rdBtnTrue.Size = new System.Drawing.Size(37, 27);
            this.rdBtnTrue.TabIndex = 21;
            this.rdBtnTrue.TabStop = true;
            this.rdBtnTrue.Text = "-";
            this.rdBtnTrue.UseVisualStyleBackColor = true;
            this.rdBtnTrue.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChangedBase);
            // 
            // DccBitOptionControl
            // 
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.rdBtnFalse);
            this.Controls.Add(this.rdBtnTrue);
            this.Name = "DccBitOptionControl";
            this.Size = new System.Drawing.Size(450, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
