/*
 * Builds a row of toggle buttons for numbered functions and keeps each button's on/off state in a
 * dictionary, reached by number through a second dictionary. A click first resets the pad when
 * MultiActivation is off, then toggles the clicked function and raises FunctionButtonClick with
 * its number and new state. BuildFunctionPad must run before toggling or ActivatedFunctionNumber
 * can find any button.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DccCenter.UI.Controls
{
    /// <summary>
    /// Logique d'interaction pour DccFunctionPad.xaml
    /// </summary>
    public partial class DccFunctionPad : UserControl
    {
        /// <summary>
        /// State by button; this value, not the button's own IsChecked, decides what a toggle flips
        /// to.
        /// </summary>
        private Dictionary<ToggleButton, bool> _dicFctBtnActivated;
        /// <summary>
        /// Maps function number to button; numbers must be unique, because Dictionary.Add throws on
        /// a duplicate.
        /// </summary>
        private Dictionary<int, ToggleButton> _dicFctIndexButton;
        //=======================================================
        //                   CONSTRUCTEUR
        //=======================================================
        public DccFunctionPad()
        {
            InitializeComponent();
            MultiActivation = true;
            _dicFctBtnActivated = new Dictionary<ToggleButton, bool>();
            _dicFctIndexButton = new Dictionary<int, ToggleButton>();
        }
        private void BuildAndAddNewFctBtn(string text, int fctNumber)
        {
            ToggleButton b = new ToggleButton();
            b.Content = text;
            // Tag carries the function number that the click handler casts back to int.
            b.Tag = fctNumber;
            b.Style = FindResource("toggleButtonBlackWhite") as Style;
            b.Margin = new Thickness(5.0);
            b.Click += BtnFunctionPad_Click;
            b.Focusable = false;
            b.HorizontalContentAlignment = HorizontalAlignment.Center;
            b.VerticalContentAlignment = VerticalAlignment.Center;
            b.HorizontalAlignment = HorizontalAlignment.Center;
            b.VerticalAlignment = VerticalAlignment.Center;

            wrapMain.Children.Add(b);

            _dicFctIndexButton.Add(fctNumber, b);
            _dicFctBtnActivated.Add(b, false);
        }

        private void BtnFunctionPad_Click(object sender, RoutedEventArgs e)
        {
            // In single-activation mode, clicking the already active button first clears it and
            // then toggles it back on, so the pad keeps that function active rather than none.
            if (!MultiActivation)
                ResetFunctionPad();

            ToggleFunctionAndRaiseEvent((int)(sender as ToggleButton).Tag);
        }

        //========================================
        //                 METHODE PUBLIQUE
        //========================================
        public void BuildFunctionPad(int functionsNumber)
        {
            // Numbers run from 0 to functionsNumber - 1, labelled F0, F1 and so on; a zero or
            // negative count adds nothing.
            for (int i = 0; i < functionsNumber; i++)
            {
                BuildAndAddNewFctBtn(string.Format("F{0}", i), i);
            }
        }

        public void BuildFunctionPad(int functionsNumber, string firstFunctionName)
        {
            // Function 0 takes the given label; the loop then starts at 1 so that number 0 is not
            // added twice.
            BuildAndAddNewFctBtn(firstFunctionName, 0);
            for (int i = 1; i < functionsNumber; i++)
            {
                BuildAndAddNewFctBtn(string.Format("F{0}", i), i);
            }
        }
        public void ResetFunctionPad()
        {
            // Every child of wrapMain is cast to ToggleButton, so the panel must hold only pad
            // buttons. No event is raised here.
            foreach (UIElement b in wrapMain.Children)
            {
                ToggleButton tBtn = b as ToggleButton;
                tBtn.IsChecked = false;
                _dicFctBtnActivated[tBtn] = false;
            }
        }

        public void ToggleFunctionAndRaiseEvent(int iFunctioNumber)
        {
            if (!_dicFctIndexButton.ContainsKey(iFunctioNumber))
                return;

            ToggleButton btn = _dicFctIndexButton[iFunctioNumber];
            // Flips the stored state and then writes it to IsChecked, overriding whatever the
            // click already set on the button.
            _dicFctBtnActivated[btn] = !_dicFctBtnActivated[btn];

            bool isChecked = _dicFctBtnActivated[btn];

            btn.IsChecked = isChecked;

            // The event sender is the button, not the pad.
            FunctionButtonClick?.Invoke(btn, new DccFunctionPadClickEventArgs(iFunctioNumber, isChecked));
        }

        //========================================
        //          PROPRIETE
        //========================================
        public int ActivatedFunctionNumber
        {
            get
            {
                foreach (UIElement b in wrapMain.Children)
                {
                    // Returns the first active function in panel order, or -1 when none is active.
                    if (_dicFctBtnActivated[b as ToggleButton])
                        return (int)(b as ToggleButton).Tag;
                }
                return -1;
            }
            set
            {
                // Unknown numbers are ignored; a known one is switched on without clearing the
                // others or raising the event.
                if (!_dicFctIndexButton.ContainsKey(value))
                    return;

                _dicFctIndexButton[value].IsChecked = true;
                _dicFctBtnActivated[_dicFctIndexButton[value]] = true;
            }
        }

        public bool MultiActivation { get; set; }

        //=======================================================
        //                   EVENEMENT
        //=======================================================
        public event EventHandler<DccFunctionPadClickEventArgs> FunctionButtonClick;
    }

    public class DccFunctionPadClickEventArgs : EventArgs
    {
        public bool Activate;
        public int FunctionNumber;

        public DccFunctionPadClickEventArgs(int number, bool activate)
        {
            Activate = activate;
            FunctionNumber = number;
        }
    }
}
