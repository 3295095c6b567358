/*
 * Shows one CV as a WinForms user control. The header holds the full CV address, a name, a value
 * box limited to 0 to 255, and read and write buttons, and AddBitOption adds one row per bit
 * option below it. An option that uses exactly one bit gets a check box whose Tag holds the number
 * Utils.GetCvValueForFirstBitUsed returns for it. The check boxes and the value box keep each
 * other in step through their change handlers, and each handler detaches the other while it
 * writes. The buttons raise ClickRead and ClickWrite with the control's DccAction, and
 * SetCvValueFromSprogReading feeds a value back in by marshalling onto the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ElviMex.MyControls;
using LibDccDomain;
using DccCenter.Properties;

namespace DccCenter
{
    /// <summary>
    /// Carries the DccAction that the read and write buttons pass to ClickRead and ClickWrite
    /// handlers.
    /// </summary>
    public class JmriVariableControlEventArgs : EventArgs
    {
        public DccAction DccAction;

        public JmriVariableControlEventArgs(DccAction dccAction)
        {
            DccAction = dccAction;
        }
    }

    public class JmriVariableControl : UserControl
    {
        /// <summary>
        /// Chooses the background image that SetBackgroundImage shows; Normal and any other value
        /// fall back to the default image.
        /// </summary>
        public enum SearchResultAppearance
        {
            Normal,
            Match,
            MatchFocus
        }

        /// <summary>
        /// Layout of the bit rows in pixels: each row is 16 high with 4 between rows, so every
        /// AddBitOption call grows the control by 20, and check boxes sit 12 right of the value
        /// box's left edge.
        /// </summary>
        private const int UI_VERTICAL_BIT_PADDING = 4;
        private const int UI_BIT_LINE_HEIGHT = 16;
        private const int UI_CHECK_BOX_LEFT_MARGIN = 12;

        /// <summary>
        /// Typed delegate so Control.Invoke can call SetCvValue with its int argument.
        /// </summary>
        private delegate void UpdateCvValueHandler(int iCvValue);

        /// <summary>
        /// Texts of the bit option rows in the order they were added, exposed by LabelsBitOptions.
        /// </summary>
        private List<string> _listSubLabelBitOption;
        /// <summary>
        /// Single-bit check boxes, kept sorted by descending Tag by AddNewCheckBox; the value-box
        /// handler walks them in this order.
        /// </summary>
        private List<CheckBox> _listCheckBoxes;
        /// <summary>
        /// Row labels created at run time, kept so Dispose can release them.
        /// </summary>
        private List<Label> _listBitLabelToDispose;
        private DccAction _dccAction;
        private ToolTip _toolTip;
        /// <summary>
        /// Y of the next bit row; it starts just under the header and moves down 20 per row.
        /// </summary>
        private int _iCurrControlBuilderPositionY;
        private SearchResultAppearance _eSearchResult;

        private System.ComponentModel.IContainer components = null;
        private Label lblCvAddressFull;
        private Label lblName;
        private ButtonCylinder btnRead;
        private ButtonCylinder btnWrite;
        private NumericTextBox numBxCvValue;
        private Panel panHeader;

        public event JmriVariableControlHandler ClickRead;
        public event JmriVariableControlHandler ClickWrite;
       
        #region Constructor(s) / Destructor(s)
        // --------------------------------------------
        // Constructor(s) / Destructor(s)
        // --------------------------------------------
        public JmriVariableControl()
        {
            _listCheckBoxes = new List<CheckBox>();
            _listBitLabelToDispose = new List<Label>();
            _listSubLabelBitOption = new List<string>();
            InitializeComponent();
            _toolTip = new ToolTip();
            _toolTip.SetToolTip(btnRead, Resources.toolTipJmriVarCtrlReadBtn);
            _toolTip.SetToolTip(btnWrite, Resources.toolTipJmriVarCtrlWriteBtn);
            // With the designer sizes this is 4 + 20 + 4 = 28, the header's height, so the first
            // row starts right below it.
            _iCurrControlBuilderPositionY = lblName.Height + lblName.Location.Y + UI_VERTICAL_BIT_PADDING;
            panHeader.BackgroundImageLayout = ImageLayout.Stretch;
            panHeader.BackgroundImage = Resources.backgroundJmriVariableControl;
        }

        public JmriVariableControl(int iCV, int iPI, int iSI)
            : this()
        {
            // Builds the action from the three address parts with a value of 0 and shows its full
            // address in the header.
            _dccAction = new DccAction(iCV, iPI, iSI, 0);
            lblCvAddressFull.Text = _dccAction.CvAddressFull;
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the handler that AddNewCheckBox attaches with the first check box, then
            // releases the handlers and controls that AddBitOption created, before the base class
            // disposes.
            numBxCvValue.ValidValueChanged -= numBxCvValue_ValidValueChanged;

            for (var i = _listCheckBoxes.Count - 1; i >= 0; i--)
            {
                _listCheckBoxes[i].CheckedChanged -= chkBx_CheckedChanged;
                _listCheckBoxes[i].Dispose();
            }
            for (var i = _listBitLabelToDispose.Count - 1; i >= 0; i--)
            {
                _listBitLabelToDispose[i].Dispose();
            }
            _toolTip.Dispose();
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Public properties
        // ------------------------------------------
        // PUBLIC PROPERTIES
        // ------------------------------------------

        public string LabelMain
        {
            get
            {
                return lblName.Text;
            }
            set
            {
                lblName.Text = value;
                // On crée un tooltip pour le cas ou le texte dépasserait la largeur disponible de la zone de texte
                _toolTip.SetToolTip(lblName, value);
            }
        }
        /// <summary>
        /// Returns the list itself, not a copy, so changes a caller makes show up here.
        /// </summary>
        public List<string> LabelsBitOptions
        {
            get
            {
                return _listSubLabelBitOption;
            }
        }

        /// <summary>
        /// True only while the value box holds a value it accepts as valid.
        /// </summary>
        public bool Activated
        {
            get
            {
                return numBxCvValue.ValueValid;
            }
        }


        public SearchResultAppearance SearchAppearance
        {
            get
            {
                return _eSearchResult;
            }
            set
            {
                // The background changes at once; the header panel keeps its own image from the
                // constructor, so the change shows in the bit-row area below it.
                _eSearchResult = value;
                SetBackgroundImage(_eSearchResult);
            }
        }
       
        // Set CV as string of convention "xxx.yyy.zz" ex : "400.001.02" 
        // GET = returns CV value for verifying change 
        // SET = put on the screen
        public DccAction DccActionAttached
        {
            get
            {
                // Refreshes the action from the value box before handing it out, using 0 when the
                // box holds no value.
                _dccAction.CvValue = numBxCvValue.Value.GetValueOrDefault();
                return _dccAction;
            }
            set
            {
                // Copies the address and value into the existing action instead of keeping the
                // passed object, then shows both.
                _dccAction.CvAddressFull = value.CvAddressFull;
                _dccAction.CvValue = value.CvValue;
                lblCvAddressFull.Text = _dccAction.CvAddressFull;
                numBxCvValue.Text = value.CvValue.ToString();
            }
        }

        public bool EnableReadWriteControls
        {
            get
            {
                // Reports only the read button's visibility; the setter keeps both buttons the
                // same.
                return btnRead.Visible;
            }
            set
            {
                btnRead.Visible = value;
                btnWrite.Visible = value;
            }
        }
        #endregion

        #region Public methods
        // ------------------------------------------
        // PUBLIC METHODS
        // ------------------------------------------

        
        public void AddBitOption(JmriVariable jmriVarSameCV)
        {
            // Construire les systèmes à cases à cocher
            string sBuff = "";
            // Builds one '1' or '0' per BitUsed entry in its order and counts the set ones; for
            // example, entries false, true, false give "010" and a count of 1.
            int iNbreBitUsed = 0;
            foreach (bool b in jmriVarSameCV.BitUsed)
            {
                if (b == true)
                {
                    iNbreBitUsed++;
                    sBuff += "1";
                }
                else
                {
                    sBuff += "0";
                }
            }

            // Display binary value
            Label lblBitOption = new Label();
            lblBitOption.AutoSize = false;
            lblBitOption.TextAlign = ContentAlignment.MiddleCenter;
            lblBitOption.Text = sBuff;
            lblBitOption.Font = lblName.Font;
            // Same width as the address label and placed under it, 88 pixels with the designer
            // sizes.
            lblBitOption.Size = new Size(lblCvAddressFull.Size.Width, UI_BIT_LINE_HEIGHT);
            Controls.Add(lblBitOption);
            _listBitLabelToDispose.Add(lblBitOption);
            lblBitOption.Location = new Point(lblCvAddressFull.Location.X, _iCurrControlBuilderPositionY);

            // Label
            Label lblSubLabel = new Label();
            lblSubLabel.AutoSize = false;
            lblSubLabel.AutoEllipsis = true;
            lblSubLabel.TextAlign = ContentAlignment.MiddleLeft;
            lblSubLabel.Text = jmriVarSameCV.Label;
            lblSubLabel.Font = lblName.Font;
            // Fills the gap up to the value box: 417 - 5 - 88 = 324 pixels with the designer
            // sizes.
            lblSubLabel.Size = new Size(numBxCvValue.Location.X - lblBitOption.Location.X - lblBitOption.Width, UI_BIT_LINE_HEIGHT);

            // Create tooltip (in case the text length doesn't fit into the label)
            _toolTip.SetToolTip(lblSubLabel, jmriVarSameCV.Label);

            Controls.Add(lblSubLabel);
            _listBitLabelToDispose.Add(lblSubLabel);
            // One text is recorded per call, whether or not a check box is made.
            _listSubLabelBitOption.Add(jmriVarSameCV.Label);
            lblSubLabel.Location = new Point(lblName.Location.X, _iCurrControlBuilderPositionY);

            // CheckBox (only if there's only one bit to use)
            if (iNbreBitUsed == 1)
            {
                // Options that span several bits get a text row only and can be changed only
                // through the value box.
                CheckBox chkBx = new CheckBox();
                chkBx.Text = "";
                // The handlers use this Tag both as the amount to add or subtract and as the mask
                // tested against the value.
                chkBx.Tag = Utils.GetCvValueForFirstBitUsed(jmriVarSameCV.BitUsed);
                chkBx.CheckedChanged += new EventHandler(chkBx_CheckedChanged);
                this.Controls.Add(chkBx);
                chkBx.Location = new Point(numBxCvValue.Location.X + UI_CHECK_BOX_LEFT_MARGIN, _iCurrControlBuilderPositionY);
                AddNewCheckBox(chkBx);
            }
            // Each row moves the next one down 16 + 4 = 20 pixels and grows the control by the
            // same amount; with two rows, the rows sit at Y 28 and 48 and the control goes from 28
            // to 68 high.
            _iCurrControlBuilderPositionY += lblBitOption.Height + UI_VERTICAL_BIT_PADDING;

            // Resize height
            Height += lblBitOption.Height + UI_VERTICAL_BIT_PADDING;
        }

        #endregion

        #region Private methods
        //--------------------------
        // PRIVATE METHODS
        //--------------------------
        private void SetBackgroundImage(SearchResultAppearance eSearchResult)
        {
            if (eSearchResult == SearchResultAppearance.Match)
            {
                BackgroundImage = Resources.backgroundJmriVariableControlMatch;
            }
            else if (eSearchResult == SearchResultAppearance.MatchFocus)
            {
                BackgroundImage = Resources.backgroundJmriVariableControlMatchFocus;
            }
            else
            {
                BackgroundImage = Resources.backgroundJmriVariableControl;
            }
        }

        /// <summary>
        /// Reached only through the delegate in SetCvValueFromSprogReading, so it runs on the UI
        /// thread.
        /// </summary>
        private void SetCvValue(int iCvValue)
        {
            this.numBxCvValue.Text = iCvValue.ToString();
        }

        private void AddNewCheckBox(CheckBox chkBx)
        {
            // Si la liste des checkbox est vide
            if (_listCheckBoxes.Count == 0)
            {
                // The value-box handler is attached once, with the first check box, so a control
                // without single-bit options never reacts to value changes.
                this.numBxCvValue.ValidValueChanged += new EventHandler(numBxCvValue_ValidValueChanged);
                _listCheckBoxes.Add(chkBx);
            }
            // Sinon organiser
            else
            {
                int i = 0;
                bool bFullfilled = false;
                // Rechercher le point d'insertion
                while (bFullfilled == false && (i < _listCheckBoxes.Count))
                {
                    // Inserts before the first box with a smaller Tag, which keeps the order
                    // descending; with Tags 128 and 4 present, 16 stops at index 1 and gives 128,
                    // 16, 4, while a Tag equal to an existing one goes after it.
                    if ((int)chkBx.Tag > (int)_listCheckBoxes[i].Tag)
                    {
                        bFullfilled = true;
                    }
                    else
                    {
                        i++;
                    }
                }

                // Insérer
                if (bFullfilled == true)
                {
                    _listCheckBoxes.Insert(i, chkBx);
                }
                // Ajouter en fin
                else
                {
                    _listCheckBoxes.Add(chkBx);
                }
            }
        }
        #endregion

        #region Private events
        //-------------------------------------
        // PRIVATE EVENTS
        //-------------------------------------
        /// <summary>
        /// Quand on change la case, on change aussi la valeur dans le Textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void chkBx_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;

            // Détacher l'événement avant de changer la valeur du textbox pour ne pas provoquer une boucle d'événement
            this.numBxCvValue.ValidValueChanged -= numBxCvValue_ValidValueChanged;

            if (c.Checked == true)
            {
                // Adds or removes this box's Tag from the current value, treating an empty box as
                // 0; a value of 5 with a Tag of 16 becomes 21 when checked and goes back to 5 when
                // unchecked.
                numBxCvValue.Text = String.Format("{0}", numBxCvValue.Value.GetValueOrDefault(0) + (int)c.Tag);
            }
            else
            {
                numBxCvValue.Text = String.Format("{0}", numBxCvValue.Value.GetValueOrDefault(0) - (int)c.Tag);
            }

            // Rattacher l'événement après avoir changé la valeur du textbox
            this.numBxCvValue.ValidValueChanged += numBxCvValue_ValidValueChanged;
        }

        /// <summary>
        /// Quand on change la valeur dans le Textbox, on met à jours les cases à cocher
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void numBxCvValue_ValidValueChanged(object sender, EventArgs e)
        {
           
                // Reads the value the box reports as valid; the boxes are then matched from the
                // highest Tag down, because the list is sorted that way.
                int iValue = numBxCvValue.Value.Value;

                foreach (var item in _listCheckBoxes)
                {
                    // Detach event before setting value check or not to avoid multiple calls
                    item.CheckedChanged -= chkBx_CheckedChanged;

                    // Each box is checked when its own bit is set in the value. Example
                    // with weights 128, 4, 1 and value 133: 128 is checked (5 left), then 4 (1
                    // left), then 1 (0 left).
                    if ((iValue & (int)item.Tag) != 0)
                    {
                        item.Checked = true;
                        // Taking a matched Tag off the running value means later, smaller Tags are
                        // tested only against what remains.
                        iValue -= (int)item.Tag;
                    }
                    else
                    {
                        item.Checked = false;
                    }

                    // Re-attach event
                    item.CheckedChanged += chkBx_CheckedChanged;
                }
            
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // Passes the action as it stands, without first copying in the value box, unlike the
            // write button.
            if (ClickRead != null) ClickRead(this, new JmriVariableControlEventArgs(_dccAction));
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (ClickWrite != null)
            {
                // Nothing is raised when no handler is subscribed or the box holds no value;
                // otherwise the box value is stored into the action first.
                if (numBxCvValue.Value.HasValue)
                {
                    _dccAction.CvValue = numBxCvValue.Value.Value;
                    ClickWrite(this, new JmriVariableControlEventArgs(_dccAction));
                }
            }
        }

        #endregion

        #region Public methods
        public void SetCvValueFromSprogReading(int iCvValue)
        {
            // The action is updated at once on the calling thread; Control.Invoke then runs
            // SetCvValue on the UI thread and waits for it to finish.
            _dccAction.CvValue = iCvValue;
            UpdateCvValueHandler del = SetCvValue;
            this.Invoke(del, iCvValue);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The header panel is docked at the top and is 28 high, the same as the control's starting
        /// height. The buttons and value box are anchored right so they follow the width, while the
        /// name label stretches. The value box checks its input against 0 to 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCvAddressFull = new Label();
            this.lblName = new Label();
            this.btnRead = new ButtonCylinder();
            this.btnWrite = new ButtonCylinder();
            this.numBxCvValue = new NumericTextBox();
            this.panHeader = new Panel();
            this.panHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCvAddressFull
            // 
            this.lblCvAddressFull.BackColor = Color.Transparent;
            this.lblCvAddressFull.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCvAddressFull.ForeColor = SystemColors.ControlText;
            this.lblCvAddressFull.Location = new Point(5, 4);
            this.lblCvAddressFull.Margin = new Padding(5);
            this.lblCvAddressFull.Name = "lblCvAddressFull";
            this.lblCvAddressFull.Size = new Size(88, 20);
            this.lblCvAddressFull.TabIndex = 47;
            this.lblCvAddressFull.Text = "000.000.00";
            this.lblCvAddressFull.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.lblName.AutoEllipsis = true;
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Font = new Font("Verdana", 9F);
            this.lblName.ForeColor = SystemColors.ControlText;
            this.lblName.Location = new Point(94, 4);
            this.lblName.Margin = new Padding(5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(256, 20);
            this.lblName.TabIndex = 48;
            this.lblName.Text = "< Name >";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.btnRead.BackColor = Color.White;
            this.btnRead.ColorDown = Color.Black;
            this.btnRead.ColorMiddle = Color.White;
            this.btnRead.ColorUp = Color.Gray;
            this.btnRead.DisableOnPushed = true;
            this.btnRead.FlatStyle = FlatStyle.Popup;
            this.btnRead.Font = new Font("Verdana", 9F, FontStyle.Bold);
            this.btnRead.ForeColor = Color.Black;
            this.btnRead.HeightRatio = 25;
            this.btnRead.Image = Resources.imgUpload16;
            this.btnRead.Location = new Point(351, 1);
            this.btnRead.MouseDownColorDown = Color.Gray;
            this.btnRead.MouseDownColorMiddle = Color.White;
            this.btnRead.MouseDownColorUp = Color.DarkGray;
            this.btnRead.MouseDownForeColor = Color.Black;
            this.btnRead.MouseDownHeightRatio = 50;
            this.btnRead.MouseDownTransparentLvlDown = 75;
            this.btnRead.MouseDownTransparentLvlMiddle = 75;
            this.btnRead.MouseDownTransparentLvlUp = 75;
            this.btnRead.MouseOverColorDown = Color.Gray;
            this.btnRead.MouseOverColorMiddle = Color.White;
            this.btnRead.MouseOverColorUp = Color.Gainsboro;
            this.btnRead.MouseOverForeColor = Color.DarkGray;
            this.btnRead.MouseOverHeightRatio = 25;
            this.btnRead.MouseOverTransparentLvlDown = 75;
            this.btnRead.MouseOverTransparentLvlMiddle = 75;
            this.btnRead.MouseOverTransparentLvlUp = 75;
            this.btnRead.Name = "btnRead";
            this.btnRead.Pushed = false;
            this.btnRead.PushedColorDown = Color.Gray;
            this.btnRead.PushedColorMiddle = Color.White;
            this.btnRead.PushedColorUp = Color.DarkGray;
            this.btnRead.PushedForeColor = Color.Black;
            this.btnRead.PushedHeightRatio = 50;
            this.btnRead.PushedTransparentLvlDown = 75;
            this.btnRead.PushedTransparentLvlMiddle = 75;
            this.btnRead.PushedTransparentLvlUp = 75;
            this.btnRead.Size = new Size(29, 26);
            this.btnRead.TabIndex = 49;
            this.btnRead.TextAlign = ContentAlignment.MiddleRight;
            this.btnRead.TransparentLvlDown = 75;
            this.btnRead.TransparentLvlMiddle = 75;
            this.btnRead.TransparentLvlUp = 75;
            this.btnRead.UseVisualStyleBackColor = false;
            this.btnRead.Click += new EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.btnWrite.BackColor = Color.White;
            this.btnWrite.ColorDown = Color.Black;
            this.btnWrite.ColorMiddle = Color.White;
            this.btnWrite.ColorUp = Color.Gray;
            this.btnWrite.DisableOnPushed = true;
            this.btnWrite.FlatStyle = FlatStyle.Popup;
            this.btnWrite.Font = new Font("Verdana", 9F, FontStyle.Bold);
            this.btnWrite.ForeColor = Color.Black;
            this.btnWrite.HeightRatio = 25;
            this.btnWrite.Image = Resources.imgDownload16;
            this.btnWrite.Location = new Point(384, 1);
            this.btnWrite.MouseDownColorDown = Color.Gray;
            this.btnWrite.MouseDownColorMiddle = Color.White;
            this.btnWrite.MouseDownColorUp = Color.DarkGray;
            this.btnWrite.MouseDownForeColor = Color.Black;
            this.btnWrite.MouseDownHeightRatio = 50;
            this.btnWrite.MouseDownTransparentLvlDown = 75;
            this.btnWrite.MouseDownTransparentLvlMiddle = 75;
            this.btnWrite.MouseDownTransparentLvlUp = 75;
            this.btnWrite.MouseOverColorDown = Color.Gray;
            this.btnWrite.MouseOverColorMiddle = Color.White;
            this.btnWrite.MouseOverColorUp = Color.Gainsboro;
            this.btnWrite.MouseOverForeColor = Color.DarkGray;
            this.btnWrite.MouseOverHeightRatio = 25;
            this.btnWrite.MouseOverTransparentLvlDown = 75;
            this.btnWrite.MouseOverTransparentLvlMiddle = 75;
            this.btnWrite.MouseOverTransparentLvlUp = 75;
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Pushed = false;
            this.btnWrite.PushedColorDown = Color.Gray;
            this.btnWrite.PushedColorMiddle = Color.White;
            this.btnWrite.PushedColorUp = Color.DarkGray;
            this.btnWrite.PushedForeColor = Color.Black;
            this.btnWrite.PushedHeightRatio = 50;
            this.btnWrite.PushedTransparentLvlDown = 75;
            this.btnWrite.PushedTransparentLvlMiddle = 75;
            this.btnWrite.PushedTransparentLvlUp = 75;
            this.btnWrite.Size = new Size(29, 26);
            this.btnWrite.TabIndex = 50;
            this.btnWrite.TextAlign = ContentAlignment.MiddleRight;
            this.btnWrite.TransparentLvlDown = 75;
            this.btnWrite.TransparentLvlMiddle = 75;
            this.btnWrite.TransparentLvlUp = 75;
            this.btnWrite.UseVisualStyleBackColor = false;
            this.btnWrite.Click += new EventHandler(this.btnWrite_Click);
            // 
            // numBxCvValue
            // 
            this.numBxCvValue.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.numBxCvValue.BackColor = Color.Gainsboro;
            this.numBxCvValue.ErrorBackgroundColor = Color.FromArgb(224, 224, 224);
            this.numBxCvValue.Font = new Font("Verdana", 9F);
            this.numBxCvValue.Location = new Point(417, 3);
            this.numBxCvValue.MaximumValue = 255;
            this.numBxCvValue.MinimumValue = 0;
            this.numBxCvValue.Name = "numBxCvValue";
            this.numBxCvValue.Size = new Size(40, 22);
            this.numBxCvValue.TabIndex = 51;
            this.numBxCvValue.TextAlign = HorizontalAlignment.Center;
            this.numBxCvValue.UseMinMaxChecking = true;
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.lblCvAddressFull);
            this.panHeader.Controls.Add(this.numBxCvValue);
            this.panHeader.Controls.Add(this.btnWrite);
            this.panHeader.Controls.Add(this.lblName);
            this.panHeader.Controls.Add(this.btnRead);
            this.panHeader.Dock = DockStyle.Top;
            this.panHeader.Location = new Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new Size(460, 28);
            this.panHeader.TabIndex = 52;
            // 
            // JmriVariableControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.panHeader);
            this.Name = "JmriVariableControl";
            this.Size = new Size(460, 28);
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
