/*
 * Shows an 8-bit value as eight check boxes, with box N holding bit N. Value reads and writes the
 * boxes directly through BitArray conversions, so no separate field holds the number, and any box
 * change is passed on as CheckedChanged without arguments.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Logique d'interaction pour BitArrayControl.xaml
    /// </summary>
    public partial class BitArrayControl : UserControl
    {
        public BitArrayControl()
        {
            InitializeComponent();
            // Bindings in the control's markup resolve against this control's own properties.
            this.DataContext = this;
        }
        private void CheckBox_CheckedChanged(object sender, RoutedEventArgs e)
        {
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Packs the eight boxes into the low byte of an int, with box 0 as bit 0; for example,
        /// boxes 0 and 2 checked give 1 + 4 = 5. Bits above 7 are always zero.
        /// </summary>
        private int GetValueFromUI()
        {
            BitArray b = new BitArray(new bool[] { chkBxBit0.IsChecked.Value,
                                                   chkBxBit1.IsChecked.Value,
                                                   chkBxBit2.IsChecked.Value,
                                                   chkBxBit3.IsChecked.Value,
                                                   chkBxBit4.IsChecked.Value,
                                                   chkBxBit5.IsChecked.Value,
                                                   chkBxBit6.IsChecked.Value,
                                                   chkBxBit7.IsChecked.Value });

            int[] bArr = new int[1];
            b.CopyTo(bArr, 0);
            return bArr[0];
        }

        private void SetValueToUI(int iValue)
        {
            // The BitArray holds all 32 bits of iValue, but only bits 0 to 7 are shown, so 261
            // (binary 1 0000 0101) checks boxes 0 and 2 and drops bit 8.
            BitArray b = new BitArray(new int[] { iValue });
            chkBxBit0.IsChecked = b[0];
            chkBxBit1.IsChecked = b[1];
            chkBxBit2.IsChecked = b[2];
            chkBxBit3.IsChecked = b[3];
            chkBxBit4.IsChecked = b[4];
            chkBxBit5.IsChecked = b[5];
            chkBxBit6.IsChecked = b[6];
            chkBxBit7.IsChecked = b[7];
        }
        //========================================
        //                 PROPERTY
        //========================================
        public int Value
        {
            get { return GetValueFromUI(); }
            set { SetValueToUI(value); }
        }
        public bool ReadAndWrite { get; set; }

        //========================================
        //                 EVENEMENTS
        //========================================
        public event EventHandler CheckedChanged;
    }
}
