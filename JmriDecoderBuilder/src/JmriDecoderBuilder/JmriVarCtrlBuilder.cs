/*
 * Provides a one-row editor for a single JMRI variable: a numeric CV address, a free-text label,
 * optional minimum, maximum and default values, and eight toggle buttons that mark which bits of
 * the CV the variable uses. The constructors fill these fields from existing values. The string
 * "-1" leaves a value box blank, and a missing bit array leaves every button unpushed. Reading the
 * JmriVariable property runs the reverse path: it builds a fresh JmriVariable from the current UI
 * state, turns blank value boxes into -1 and folds the buttons into a reversed BitArray. Both
 * directions reverse the bit order in the same way, so a set bit loaded at index i is reported
 * again at index i. Clicking a bit button only flips its pushed state, and nothing is written
 * anywhere until the property is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElviMex.MyControls;
using LibDccDomain;
using LibDccUI;

namespace JmriDecoderBuilder
{
    /// <summary>
    /// Derives from UserControl, so the Dispose override below must still end with base.Dispose to
    /// release the child controls.
    /// </summary>
    public class JmriVarCtrlBuilder : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Decoder output number carried unchanged from the constructor into every JmriVariable
        /// built here. No control shows or edits it, and it stays -1 when only the parameterless
        /// constructor is used.
        /// </summary>
        int _decoderOutput;

        /// <summary>
        /// Some supporting data structures to make managing the check boxes easy.
        /// </summary>
        private Dictionary<int, ToggleButton> _dicBitIndexButton;
        /// <summary>
        /// One ToolTip serves all eight bit buttons; the constructor registers a "Bit [n]" text for
        /// each one.
        /// </summary>
        private ToolTip _toolTipCheckBoxes;

        /// <summary>
        /// Designer container; Dispose releases it only when disposing is true and it is non-null.
        /// </summary>
        private IContainer components;
        private TextBox txtBxLabel;
        private NumericTextBox numBxAddress;
        private NumericTextBox numBxValMin;
        private NumericTextBox numBxValMax;
        private NumericTextBox numBoxValDef;
        /// <summary>
        /// The digit in each button name matches its caption and its key in the bit dictionary, so
        /// btnBit05 is shown as "5" and stored under key 5.
        /// </summary>
        private ToggleButton btnBit07;
        private ToggleButton btnBit06;
        private ToggleButton btnBit05;
        private ToggleButton btnBit03;
        private ToggleButton btnBit04;
        private ToggleButton btnBit02;
        private ToggleButton btnBit01;
        private ToggleButton btnBit00;

        /// <summary>
        /// Construtctor to create a new JMRI variable.
        /// </summary>
        public JmriVarCtrlBuilder ()
        {
            // Must run first: the buttons are created here, and adding them to the dictionary
            // before this call would store null references.
            InitializeComponent();

            // Supporting data structures to make managed usability simpler.
            _dicBitIndexButton = new Dictionary<int, ToggleButton>();
            // Keys are bit numbers 0 to 7. The BitArray constructor looks buttons up by these
            // keys, so each key must stay paired with the button whose caption shows the same
            // digit.
            _dicBitIndexButton.Add (0, btnBit00);
            _dicBitIndexButton.Add (1, btnBit01);
            _dicBitIndexButton.Add (2, btnBit02);
            _dicBitIndexButton.Add (3, btnBit03);
            _dicBitIndexButton.Add (4, btnBit04);
            _dicBitIndexButton.Add (5, btnBit05);
            _dicBitIndexButton.Add (6, btnBit06);
            _dicBitIndexButton.Add (7, btnBit07);

            // Gives every button a hover text such as "Bit [3]" for key 3 and forces it unpushed,
            // so a new row starts with no bits selected.
            _toolTipCheckBoxes = new ToolTip();
            foreach (KeyValuePair<int, ToggleButton> pair in _dicBitIndexButton)
            {
                _toolTipCheckBoxes.SetToolTip (pair.Value, string.Format ("Bit [{0}]", pair.Key));
                pair.Value.Pushed = false;
            };

            // -1 marks that no decoder output was supplied; the other constructors overwrite it.
            _decoderOutput = -1;
        }

        /// <summary>
        /// Constructor when initialized from an existing <code>JmriVariable</code>
        /// </summary>
        /// <param name="cv">CV address</param>
        /// <param name="label">Label</param>
        /// <param name="valMin">Minimum value</param>
        /// <param name="valMax">Maximum value</param>
        /// <param name="valDef">Default value</param>
        /// <param name="decoderOutput">decoder output number</param>
        public JmriVarCtrlBuilder (int cv, string label, string valMin, 
            string valMax, string valDef, int decoderOutput)
            : this()
        {
            // Runs after the parameterless constructor, so the dictionary, the tooltips and the
            // unpushed buttons already exist when these fields are filled.
            this.numBxAddress.Text = cv.ToString();
            this.txtBxLabel.Text = label;
            // The string "-1" stands for an unset value and leaves the box empty.
            // BuildJmriVarFromUI turns an empty box back into -1, so the placeholder survives a
            // load and a rebuild. The test is an exact string match, so " -1" or "-01" would not
            // count as unset.
            if (valMin != "-1")
            {
                this.numBxValMin.Text = valMin;
            }
            if (valMax != "-1")
            {
                this.numBxValMax.Text = valMax;
            }
            if (valDef != "-1")
            {
                this.numBoxValDef.Text = valDef;
            }
            // Kept only in the field, since the row has no control for it.
            this._decoderOutput = decoderOutput;
        }

        /// <summary>
        /// Constructor using a <code>JmriVariable</code>
        /// </summary>
        /// <param name="cv">CV address</param>
        /// <param name="label">Label</param>
        /// <param name="valMin">Minimum value</param>
        /// <param name="valMax">Maximum value</param>
        /// <param name="valDef">Default value</param>
        /// <param name="decoderOutput">Decoder output number</param>
        /// <param name="bitUsed">Which bits are zero/one</param>
        public JmriVarCtrlBuilder (int cv, string label, string valMin, string valMax, string valDef, int decoderOutput, BitArray bitUsed)
            : this (cv, label, valMin, valMax, valDef, decoderOutput)
        {
            // bitUsed[i] drives the button for bit 7 - i, so bitUsed[0] pushes btnBit07 and
            // bitUsed[7] pushes btnBit00. CreateBitArray applies the same reversal, so the mapping
            // round-trips. The dictionary only has keys 0 to 7, so bitUsed must hold at most eight
            // entries. A shorter array, say of length 3, sets buttons 7, 6 and 5 and leaves bits 4
            // to 0 unpushed.
            for (int ixBit = 0; ixBit < bitUsed.Length; ixBit++)
            {
                // need to invert the array to make the bit display easier for the
                // user in the UI :-)
                _dicBitIndexButton[7 - ixBit].Pushed = bitUsed[ixBit];
            } 
        }

        #region Dispose

        /// <summary>
        /// Unregister the click handler for the push buttons.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // Detaches btnBit_Click from each direct child that is a ButtonCylinder. A new
            // EventHandler over the same method and instance equals the delegate added earlier, so
            // -= removes it. This loop runs whether or not disposing is true.
            foreach (Control aCtrl in Controls ) 
            {
                if (aCtrl is ButtonCylinder) 
                {
                    (aCtrl as ButtonCylinder ).Click -= new EventHandler (btnBit_Click );
                }
            }
            // components is released only on an explicit Dispose and not from a finalizer, where
            // other managed objects may already have been collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal also disposes the child controls, so it comes after the handlers
            // have been detached.
            base.Dispose (disposing);
        }

        #endregion

        #region Property get and set methods

        /// <summary>
        /// Returns whether or not a bit is used.
        /// </summary>
        /// <returns>False if one bit is selected, otherwise true</returns>
        private bool NoBitUsed ()
        {
            // True only when all eight buttons are unpushed. BuildJmriVarFromUI uses this to skip
            // setting BitUsed, so an empty selection leaves the JmriVariable's own BitUsed value
            // in place instead of an all-false array.
            return (!btnBit00.Pushed &&
                    !btnBit01.Pushed &&
                    !btnBit02.Pushed &&
                    !btnBit03.Pushed &&
                    !btnBit04.Pushed &&
                    !btnBit05.Pushed &&
                    !btnBit06.Pushed &&
                    !btnBit07.Pushed);
        }

         /// <summary>
        /// Creates a bit array out of all of the checkboxes.
        /// </summary>
        private BitArray CreateBitArray ()
        {
            // we need to invert the check boxes here to match the DCC standard :-(
            bool[] values = new bool[8] {btnBit07.Pushed, btnBit06.Pushed, btnBit05.Pushed, btnBit04.Pushed,
                                btnBit03.Pushed, btnBit02.Pushed, btnBit01.Pushed, btnBit00.Pushed};
            // BitArray(bool[]) keeps the array order, so index 0 holds btnBit07 and index 7 holds
            // btnBit00. For example, with only btnBit00 pushed the result is a length-8 array with
            // only index 7 set. This mirrors the reversal in the BitArray constructor.
            return new BitArray (values);
        }

        /// <summary>
        /// Build a JmriVariable out of the data the user has supplied us in the UI.
        /// </summary>
        private JmriVariable BuildJmriVarFromUI ()
        {
            // An invalid address yields no variable at all, so callers of the JmriVariable
            // property must expect null.
            if (numBxAddress.ValueValid == false)
                return null;

            // Value is nullable here, and its inner Value is reached only after the ValueValid
            // check above has passed.
            JmriVariable jmriVariable = new JmriVariable (numBxAddress.Value.Value);
            jmriVariable.Label = txtBxLabel.Text;
            if (NoBitUsed () != true)
                jmriVariable.BitUsed = CreateBitArray ();
            // An empty box becomes -1, the same placeholder the constructor treats as unset. For
            // example, minimum 3, maximum blank and default 1 give 3, -1 and 1.
            jmriVariable.MinimumValue = numBxValMin.Value.GetValueOrDefault (-1);
            jmriVariable.MaximumValue = numBxValMax.Value.GetValueOrDefault (-1);
            jmriVariable.DefaultValue = numBoxValDef.Value.GetValueOrDefault (-1);
            // Copies the stored output number, which is -1 when the row was created with the
            // parameterless constructor.
            jmriVariable.DecoderOutput = _decoderOutput;
            
            return jmriVariable;
        }

        /// <summary>
        /// Read only property returning the JMRI variable constructed.
        /// </summary>
        public JmriVariable JmriVariable
        {
            get
            {
                // Builds a new JmriVariable from the current UI state on every read, so two reads
                // give two separate objects.
                return (BuildJmriVarFromUI());
            }
        }

        /// <summary>
        /// Read only property returning the CV address.
        /// </summary>
        public int CvAddress
        {
            get
            {
                // Returns -1 when the box holds no value. Unlike the JmriVariable property, this
                // does not consult ValueValid.
                return (numBxAddress.Value.GetValueOrDefault (-1));
            }
        }

        #endregion

        #region Button event handler

        /// <summary>
        /// Event handler if a click occurs on the cylinder like buttons. It 
        /// checks and unchecks the bit array.
        /// </summary>
        private void btnBit_Click (object sender, EventArgs e)
        {
            (sender as ToggleButton).Pushed = !(sender as ToggleButton ).Pushed;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates and places every child control and wires all eight bit buttons to btnBit_Click.
        /// The constructors depend on it having run before they touch any field.
        /// </summary>
        private void InitializeComponent ()
        {
            this.txtBxLabel = new System.Windows.Forms.TextBox();
            this.numBoxValDef = new ElviMex.MyControls.NumericTextBox();
            this.numBxValMax = new ElviMex.MyControls.NumericTextBox();
            this.numBxValMin = new ElviMex.MyControls.NumericTextBox();
            this.numBxAddress = new ElviMex.MyControls.NumericTextBox();
            this.btnBit00 = new ToggleButton();
            this.btnBit01 = new ToggleButton();
            this.btnBit02 = new ToggleButton();
            this.btnBit04 = new ToggleButton();
            this.btnBit03 = new ToggleButton();
            this.btnBit05 = new ToggleButton();
            this.btnBit06 = new ToggleButton();
            this.btnBit07 = new ToggleButton();
            // SuspendLayout holds back layout passes while the properties below are set;
            // ResumeLayout(false) and PerformLayout at the end apply them once.
            this.SuspendLayout();
            // 
            // txtBxLabel
            // 
            this.txtBxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            // The label box is anchored left and right, so it takes any extra width when the row
            // is resized. The value boxes and bit buttons, anchored top-right, keep their distance
            // to the right edge.
            this.txtBxLabel.Location = new System.Drawing.Point(62, 3);
            this.txtBxLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.txtBxLabel.Name = "txtBxLabel";
            this.txtBxLabel.Size = new System.Drawing.Size(252, 23);
            this.txtBxLabel.TabIndex = 1;
            // 
            // numBoxValDef
            // 
            this.numBoxValDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numBoxValDef.BackColor = System.Drawing.Color.Gainsboro;
            this.numBoxValDef.ErrorBackgroundColor = System.Drawing.Color.Gainsboro;
            // The value boxes run right to left: default at x 572, maximum at 516 and minimum at
            // 460, each 50 pixels wide with a 6-pixel gap. Their tab order runs minimum 2, maximum
            // 3, default 4.
            this.numBoxValDef.Location = new System.Drawing.Point(572, 3);
            this.numBoxValDef.MaximumValue = 100;
            this.numBoxValDef.MinimumValue = 0;
            this.numBoxValDef.Name = "numBoxValDef";
            this.numBoxValDef.Size = new System.Drawing.Size(50, 23);
            this.numBoxValDef.TabIndex = 4;
            this.numBoxValDef.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBoxValDef.UseMinMaxChecking = false;
            // 
            // numBxValMax
            // 
            this.numBxValMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numBxValMax.BackColor = System.Drawing.Color.Gainsboro;
            this.numBxValMax.ErrorBackgroundColor = System.Drawing.Color.Gainsboro;
            this.numBxValMax.Location = new System.Drawing.Point(516, 3);
            this.numBxValMax.MaximumValue = 100;
            this.numBxValMax.MinimumValue = 0;
            this.numBxValMax.Name = "numBxValMax";
            this.numBxValMax.Size = new System.Drawing.Size(50, 23);
            this.numBxValMax.TabIndex = 3;
            this.numBxValMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxValMax.UseMinMaxChecking = false;
            // 
            // numBxValMin
            // 
            this.numBxValMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numBxValMin.BackColor = System.Drawing.Color.Gainsboro;
            this.numBxValMin.ErrorBackgroundColor = System.Drawing.Color.Gainsboro;
            this.numBxValMin.Location = new System.Drawing.Point(460, 3);
            this.numBxValMin.MaximumValue = 100;
            this.numBxValMin.MinimumValue = 0;
            this.numBxValMin.Name = "numBxValMin";
            this.numBxValMin.Size = new System.Drawing.Size(50, 23);
            this.numBxValMin.TabIndex = 2;
            this.numBxValMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxValMin.UseMinMaxChecking = false;
            // 
            // numBxAddress
            // 
            this.numBxAddress.BackColor = System.Drawing.Color.OrangeRed;
            // The address box keeps the default top-left anchor, so it stays at the left edge
            // beside the label when the row widens.
            this.numBxAddress.ErrorBackgroundColor = System.Drawing.Color.OrangeRed;
            this.numBxAddress.Location = new System.Drawing.Point(6, 3);
            this.numBxAddress.MaximumValue = 100;
            this.numBxAddress.MinimumValue = 0;
            this.numBxAddress.Name = "numBxAddress";
            this.numBxAddress.Size = new System.Drawing.Size(50, 23);
            this.numBxAddress.TabIndex = 0;
            this.numBxAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBxAddress.UseMinMaxChecking = false;
            // 
            // btnBit00
            // 
            this.btnBit00.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBit00.BackColor = System.Drawing.Color.LightGray;
            this.btnBit00.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBit00.Font = new System.Drawing.Font("Arial Black", 5.25F, System.Drawing.FontStyle.Bold);
            this.btnBit00.ForeColor = System.Drawing.Color.Black;
            // Bit buttons run right to left from btnBit00 at x 439 down to btnBit07 at x 320, 17
            // pixels apart (a 15-pixel width plus a 2-pixel gap). Bit 7 therefore appears
            // leftmost, like the high bit in a written binary number.
            this.btnBit00.Location = new System.Drawing.Point(439, 3);
            this.btnBit00.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnBit00.Name = "btnBit00";
            this.btnBit00.Pushed = false;
            this.btnBit00.PushedColor = System.Drawing.Color.Black;
            this.btnBit00.PushedNotColor = System.Drawing.Color.LightGray;
            this.btnBit00.Size = new System.Drawing.Size(15, 23);
            // Tab order runs address, label, minimum, maximum and default, and only then bit 7
            // (14) down to bit 0 (21). This holds even though the buttons sit between the label
            // and the minimum box.
            this.btnBit00.TabIndex = 21;
            this.btnBit00.Text = "0";
            this.btnBit00.UseVisualStyleBackColor = false;
            // All eight buttons share this handler, which flips Pushed on whichever button raised
            // the click. Dispose detaches it again.
            this.btnBit00.Click += new System.EventHandler(this.btnBit_Click);
            // 
            // btnBit01
            // 
            this.btnBit01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBit01.BackColor = System.Drawing.Color.LightGray;
            this.btnBit01.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBit01.Font = new System.Drawing.Font("Arial Black", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBit01.ForeColor = System.Drawing.Color.Black;
            this.btnBit01.Location = new System.Drawing.Point(422, 3);
            this.btnBit01.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnBit01.Name = "btnBit01";
            this.btnBit01.Pushed = false;
            this.btnBit01.PushedColor = System.Drawing.Color.Black;
            this.btnBit01.PushedNotColor = System.Drawing.Color.LightGray;
            this.btnBit01.Size = new System.Drawing.Size(15, 23);
            this.btnBit01.TabIndex = 20;
            this.btnBit01.Text = "1";
            this.btnBit01.UseVisualStyleBackColor = false;
            this.btnBit01.Click += new System.EventHandler(this.btnBit_Click);
            // 
            // btnBit02
            // 
            this.btnBit02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBit02.BackColor = System.Drawing.Color.LightGray;
            this.btnBit02.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBit02.Font = new System.Drawing.Font("Arial Black", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBit02.ForeColor = System.Drawing.Color.Black;
            this.btnBit02.Location = new System.Drawing.Point(405, 3);
            this.btnBit02.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnBit02.Name = "btnBit02";
            this.btnBit02.Pushed = false;
            this.btnBit02.PushedColor = System.Drawing.Color.Black;
            this.btnBit02.PushedNotColor = System.Drawing.Color.LightGray;
            this.btnBit02.Size = new System.Drawing.Size(15, 23);
            this.btnBit02.TabIndex = 19;
            this.btnBit02.Text = "2";
            this.btnBit02.UseVisualStyleBackColor = false;
            this.btnBit02.Click += new System.EventHandler(this.btnBit_Click);
            // 
            // btnBit04
            // 
            this.btnBit04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBit04.BackColor = System.Drawing.Color.LightGray;
            this.btnBit04.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBit04.Font = new System.Drawing.Font("Arial Black", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBit04.ForeColor = System.Drawing.Color.Black;
            this.btnBit04.Location = new System.Drawing.Point(371, 3);
            this.btnBit04.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnBit04.Name = "btnBit04";
            this.btnBit04.Pushed = false;
            this.btnBit04.PushedColor = System.Drawing.Color.Black;
            this.btnBit04.PushedNotColor = System.Drawing.Color.LightGray;
            this.btnBit04.Size = new System.Drawing.Size(15, 23);
            this.btnBit04.TabIndex = 18;
            this.btnBit04.Text = "4";
            this.btnBit04.UseVisualStyleBackColor = false;
            this.btnBit04.Click += new System.EventHandler(this.btnBit_Click);
            // 
            // btnBit03
            // 
            this.btnBit03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBit03.BackColor = System.Drawing.Color.LightGray;
            this.btnBit03.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBit03.Font = new System.Drawing.Font("Arial Black", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBit03.ForeColor = System.Drawing.Color.Black;
            this.btnBit03.Location = new System.Drawing.Point(388, 3);
            this.btnBit03.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnBit03.Name = "btnBit03";
            this.btnBit03.Pushed = false;
            this.btnBit03.PushedColor = System.Drawing.Color.Black;
            this.btnBit03.PushedNotColor = System.Drawing.Color.LightGray;
            this.btnBit03.Size = new System.Drawing.Size(15, 23);
            this.btnBit03.TabIndex = 17;
            this.btnBit03.Text = "3";
            this.btnBit03.UseVisualStyleBackColor = false;
            this.btnBit03.Click += new System.EventHandler(this.btnBit_Click);
            // 
            // btnBit05
            // 
            this.btnBit05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBit05.BackColor = System.Drawing.Color.LightGray;
            this.btnBit05.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBit05.Font = new System.Drawing.Font("Arial Black", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBit05.ForeColor = System.Drawing.Color.Black;
            this.btnBit05.Location = new System.Drawing.Point(354, 3);
            this.btnBit05.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnBit05.Name = "btnBit05";
            this.btnBit05.Pushed = false;
            this.btnBit05.PushedColor = System.Drawing.Color.Black;
            this.btnBit05.PushedNotColor = System.Drawing.Color.LightGray;
            this.btnBit05.Size = new System.Drawing.Size(15, 23);
            this.btnBit05.TabIndex = 16;
            this.btnBit05.Text = "5";
            this.btnBit05.UseVisualStyleBackColor = false;
            this.btnBit05.Click += new System.EventHandler(this.btnBit_Click);
            // 
            // btnBit06
            // 
            this.btnBit06.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBit06.BackColor = System.Drawing.Color.LightGray;
            this.btnBit06.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBit06.Font = new System.Drawing.Font("Arial Black", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBit06.ForeColor = System.Drawing.Color.Black;
            this.btnBit06.Location = new System.Drawing.Point(337, 3);
            this.btnBit06.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnBit06.Name = "btnBit06";
            this.btnBit06.Pushed = false;
            this.btnBit06.PushedColor = System.Drawing.Color.Black;
            this.btnBit06.PushedNotColor = System.Drawing.Color.LightGray;
            this.btnBit06.Size = new System.Drawing.Size(15, 23);
            this.btnBit06.TabIndex = 15;
            this.btnBit06.Text = "6";
            this.btnBit06.UseVisualStyleBackColor = false;
            this.btnBit06.Click += new System.EventHandler(this.btnBit_Click);
            // 
            // btnBit07
            // 
            this.btnBit07.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBit07.BackColor = System.Drawing.Color.LightGray;
            this.btnBit07.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBit07.Font = new System.Drawing.Font("Arial Black", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBit07.ForeColor = System.Drawing.Color.Black;
            this.btnBit07.Location = new System.Drawing.Point(320, 3);
            this.btnBit07.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnBit07.Name = "btnBit07";
            this.btnBit07.Pushed = false;
            this.btnBit07.PushedColor = System.Drawing.Color.Black;
            this.btnBit07.PushedNotColor = System.Drawing.Color.LightGray;
            this.btnBit07.Size = new System.Drawing.Size(15, 23);
            this.btnBit07.TabIndex = 14;
            this.btnBit07.Text = "7";
            this.btnBit07.UseVisualStyleBackColor = false;
            this.btnBit07.Click += new System.EventHandler(this.btnBit_Click);
            // 
            // JmriVarCtrlBuilder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            // Adding order only sets z-order, and none of these rectangles overlap (address 6 to
            // 56, label 62 to 314, bits 320 to 454, values 460 to 622), so it does not change what
            // is shown.
            this.Controls.Add(this.btnBit00);
            this.Controls.Add(this.btnBit01);
            this.Controls.Add(this.btnBit02);
            this.Controls.Add(this.btnBit04);
            this.Controls.Add(this.btnBit03);
            this.Controls.Add(this.btnBit05);
            this.Controls.Add(this.btnBit06);
            this.Controls.Add(this.btnBit07);
            this.Controls.Add(this.numBoxValDef);
            this.Controls.Add(this.numBxValMax);
            this.Controls.Add(this.numBxValMin);
            this.Controls.Add(this.numBxAddress);
            this.Controls.Add(this.txtBxLabel);
            this.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "JmriVarCtrlBuilder";
            // Fixed row of 628 by 29 pixels; the children listed above fill it from x 6 to x 622.
            this.Size = new System.Drawing.Size(628, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
