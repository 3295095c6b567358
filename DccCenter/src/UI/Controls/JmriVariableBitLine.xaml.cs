/*
 * Shows one JMRI variable as a line with its bit mask, its label and, only for single-bit
 * variables, a check box. Toggling the box raises CheckedChanged with the index of the variable's
 * bit.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Logique d'interaction pour JmriVariableBitLine.xaml
    /// </summary>
    public partial class JmriVariableBitLine : UserControl
    {
        public JmriVariableBitLine()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so that the named elements exist before FillUI
        /// writes to them.
        /// </summary>
        public JmriVariableBitLine(LibDccDomain.JmriVariable jmriVar) : this()
        {
            FillUI(jmriVar);
        }
        //---------------------
        //    INTERNE
        //---------------------
        private void FillUI(LibDccDomain.JmriVariable jmriVar)
        {
            // BIT MASQUE
            string strMask = "";
            // Builds the mask one character per entry of BitUsed, in order; for example, false,
            // false, true, false gives "0010" and a count of 1.
            int iBitUsedCount = 0;
            foreach (bool bBitUsed in jmriVar.BitUsed)
            {
                if (bBitUsed)
                {
                    iBitUsedCount++;
                    strMask += "1";
                }
                else
                {
                    strMask += "0";
                }
            }
            txtBlkBitMask.Text = strMask;

            // LABEL DE LA VARIABLE
            txtBlkBitTitle.Text = jmriVar.Label;

            // CHECKBOX
            if (iBitUsedCount == 1)
            {
                // With exactly one bit used, the box is shown and the bit's index stored;
                // otherwise the index keeps its previous value, which is 0 on a new line.
                CvValueFirstBitUsedIndex = LibDccDomain.Utils.GetFirstBitUsedIndex(jmriVar.BitUsed);
                chkBxValue.Visibility = Visibility.Visible;
            }
            else
            {
                chkBxValue.Visibility = Visibility.Collapsed;
            }
        }

        private void ChkBxValue_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Passes the bit index, not the checked state; read IsChecked to get that.
            CheckedChanged?.Invoke(this, CvValueFirstBitUsedIndex);
        }

        //---------------------
        //    PROPRIETE
        //---------------------
        public int CvValueFirstBitUsedIndex { get; set; }
        public bool? IsChecked { get { return chkBxValue.IsChecked; } set { chkBxValue.IsChecked= value; } }
        //---------------------
        //    EVENT
        //---------------------
        public event EventHandler<int> CheckedChanged;
    }
}
