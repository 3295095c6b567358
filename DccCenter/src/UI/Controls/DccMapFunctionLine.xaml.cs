/*
 * Shows one CV as a row of check boxes, one per output, where each enabled box carries a weight
 * taken from the output table. Reading CvValue sums the weights of the checked boxes; writing it
 * checks boxes greedily from the last one back. Hovering over the text or a box raises an event
 * with a translated message naming the CV address or that box's weight.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Logique d'interaction pour DccMapFunctionLine.xaml
    /// </summary>
    public partial class DccMapFunctionLine : UserControl
    {
        private List<CheckBox> _listCheckBoxes;
        /// <summary>
        /// Holds weights for enabled boxes only; disabled boxes have no entry here.
        /// </summary>
        private Dictionary<CheckBox, int> _dicCheckBoxValue;

        public DccMapFunctionLine()
        {
            InitializeComponent();
            _listCheckBoxes = new List<CheckBox>();
            _dicCheckBoxValue = new Dictionary<CheckBox, int>();
            DataContext = this;
        }

        //---------------------
        //    INTERNE
        //---------------------
        private void SetCvValue(int value)
        {
            CheckBox chkCtrl;
            int iChkBxValue;
            // Walks from the last box to the first, checking each enabled box whose weight still
            // fits and subtracting that weight. With weights 1, 2, 4 and a value of 5: 4 fits (1
            // left), 2 does not, 1 fits, which reads back as 5. Disabled boxes keep their state,
            // and any remainder that fits no box is dropped.
            for (int i1 = _listCheckBoxes.Count - 1; i1 >= 0; i1--)
            {
                chkCtrl = _listCheckBoxes[i1];
                if (chkCtrl.IsEnabled)
                {
                    iChkBxValue = _dicCheckBoxValue[chkCtrl];
                    if (value >= iChkBxValue)
                    {
                        // Boxes whose weight fits are checked; the others are cleared.
                        chkCtrl.IsChecked = true;
                        value -= iChkBxValue;
                    }
                    else
                    {
                        chkCtrl.IsChecked = false;
                    }
                }
            }

        }

        private int GetCvValue()
        {
            int ret = 0;
            foreach (CheckBox chkCtrl in _listCheckBoxes)
            {
                if (chkCtrl.IsChecked == true)
                {
                    ret += _dicCheckBoxValue[chkCtrl];
                }
            }
            return ret;
        }

        private void LblText_MouseEnter(object sender, MouseEventArgs e)
        {
            MouseEnterOnText?.Invoke(this, string.Format(App.Tr("panelMapFuncCvNumber"), CvAddress));
        }

        private void ChkBx_MouseEnter(object sender, MouseEventArgs e)
        {
            string str = string.Format(App.Tr("panelMapFuncBitValue"), (sender as CheckBox).Tag);
            MouseEnterOnCheckBox?.Invoke(this, str);
        }
        //---------------------
        //    METHODE
        //---------------------
        public void BuildControl(int iNumberOfOutput, double checkBoxesWidth, Dictionary<int, int> dicOutputValue)
        {
            // The control's width starts as the label's width.
            Width = lblText.Width;
            // Each call appends boxes without removing earlier ones, so calling it twice adds a
            // second set.
            for (int i = 1; i <= iNumberOfOutput; i++)
            {
                CheckBox chkBx = new CheckBox();
                chkBx.Margin = new Thickness(4.0, 4.0, -4.0, 4.0);
                chkBx.Width = checkBoxesWidth;
                // Outputs are numbered from 1; those missing from dicOutputValue get a disabled
                // box with no weight, which still takes its place in the row.
                if (!dicOutputValue.ContainsKey(i))
                {
                    chkBx.IsEnabled = false;
                }
                else
                {
                    chkBx.IsEnabled = true;
                    chkBx.MouseEnter += ChkBx_MouseEnter;
                    // Tag holds the weight so that ChkBx_MouseEnter can put it in the message.
                    chkBx.Tag = dicOutputValue[i];
                    _dicCheckBoxValue.Add(chkBx, dicOutputValue[i]);
                }
                _listCheckBoxes.Add(chkBx);
                stackPanel.Children.Add(chkBx);
            }
        }

        public int CvValue { get { return GetCvValue(); } set { SetCvValue(value); } }

        public int CvAddress { get; set; }

        public string Text { get; set; }

        public double TextWidth { get; set; }
        //========================================
        //                 EVENEMENT
        //========================================
        public event EventHandler<string> MouseEnterOnText;
        public event EventHandler<string> MouseEnterOnCheckBox;
    }
}
