/*
 * Shows the low eight bits of an integer as eight check boxes, bit 7 at the left and bit 0 at the
 * right. Value reads the boxes into an int through a BitArray and sets them back from an int's
 * bits. ReadOnly enables or disables every box. Each box's CheckedChanged is forwarded as the
 * control's own event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

namespace LibDccUI
{
    public partial class BitArrayCheckBoxes : UserControl
    {
        private bool _bReadOnly;
        public BitArrayCheckBoxes()
        {
            this._bReadOnly = false;

            InitializeComponent();

            //attach events
            foreach (Control ctrl in this.Controls) {
                // Handlers are attached after InitializeComponent, because the boxes are only in
                // Controls from then on.
                if (ctrl is CheckBox) {
                    (ctrl as CheckBox).CheckedChanged += new System.EventHandler(this.CheckBoxes_CheckedChanged);
                }
            }
        }

        //main value funcitons--------------------------------------------------------

        public int Value {
            get {
                return this.GetValueFromUI();
            }
            set {
                // Each box whose state changes raises CheckedChanged, so setting 0 then 5 fires
                // the event twice.
                this.SetValueToUI(value);
            }
        }
        //main value funcitons--------------------------------------------------------

        [System.ComponentModel.Browsable(true)]
        public bool ReadOnly {
            get {
                return this._bReadOnly;
            }
            set {
                this._bReadOnly = value;
                EnableDisableCheckBoxes(!this._bReadOnly);
            }
        }

        public event EventHandler CheckedChanged;

        //*******************************************************************
        #region conversion functions
        private void CheckBoxes_CheckedChanged(object sender, EventArgs e) {
            // The control, not the clicked box, is passed as sender.
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }
        
        private void EnableDisableCheckBoxes(bool bEnable) {
            foreach (Control ctrl in this.Controls) {
                if (ctrl is CheckBox) {
                    (ctrl as CheckBox).Enabled = bEnable;
                }
            }
        }
        
        private int GetValueFromUI() {
            // Bit 0 goes first, so BitArray index i holds bit i. With boxes 0 and 2 checked, the
            // value is 5.
            BitArray bt = new BitArray(new bool[] { chkBxBit0.Checked, chkBxBit1.Checked, chkBxBit2.Checked, chkBxBit3.Checked, chkBxBit4.Checked, chkBxBit5.Checked, chkBxBit6.Checked, chkBxBit7.Checked });
            int[] retVal = new int[1];
            // The eight bits land in the low byte of the int and the rest stay zero, so the result
            // is 0 to 255.
            bt.CopyTo(retVal, 0);
            return retVal[0];
        }
        private void SetValueToUI(int iValue) {
            // Bits above 7 are dropped. 0x1A5 checks bits 0, 2, 5 and 7 and reads back as 165.
            BitArray bt = new BitArray(new int[] { iValue });
            this.chkBxBit0.Checked = bt[0];
            this.chkBxBit1.Checked = bt[1];
            this.chkBxBit2.Checked = bt[2];
            this.chkBxBit3.Checked = bt[3];
            this.chkBxBit4.Checked = bt[4];
            this.chkBxBit5.Checked = bt[5];
            this.chkBxBit6.Checked = bt[6];
            this.chkBxBit7.Checked = bt[7];
        }
        #endregion
        //*******************************************************************
    }
}
