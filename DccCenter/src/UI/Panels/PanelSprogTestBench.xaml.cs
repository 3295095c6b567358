using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ElviMex.Utils;
using LibDccDomain;
using DccCenter.UI.Controls;

namespace DccCenter.UI.Panels
{
    /// <summary>
    /// Logique d'interaction pour PanelSprogTestBench.xaml
    /// </summary>
    public partial class PanelSprogTestBench : PanelSprogUserControl
    {
        private const int MIN_TIME_SPEED_SLIDER = 200;
        private RegEditDccCenter _regAccess;

        private int _iSpeedOrderForTimerTick;
        private DispatcherTimer _speedTimerSpacer;

        private bool _bIsTrackPowerON;

        private int _iLastAddressAccApplied;

        #region delegate definitions

        private delegate void DisplaySpeedUiHandler(int iValue);
        private delegate bool GetBoolHandler();

        private delegate void LogListViewAddErrMsgHandler(string strMsg, string strDetail);
        private delegate void LogListViewAddMsgHandler(string strMsg, LogMsgType eType);

        #endregion

        #region initialization and closing methods

        /// <summary>
        /// Object constructor
        /// </summary>
        /// <param name="mainWindow">Handled to the main window object of the application</param>
        public PanelSprogTestBench(IMainWindow mainWindow) :
            base(mainWindow)
        {
            // power default value
            _bIsTrackPowerON = false;
            // default value for accessory IDs
            _iLastAddressAccApplied = 1;

            // component initialization
            InitializeComponent();
            _lblOutputCurrent = lblOutputCurrentValue;
            _numBxAddress = numBxSprogAddress;

            // set the form data context
            this.DataContext = this;

            // set NumTextbox maximum values
            numBxSprogAddress.MaximumValue = DccTranslator.MAX_ID;
            // These ceilings limit what the boxes accept. The accessory address is used as typed,
            // with no further range check in this panel.
            numBxSprogAddressAccessory.MaximumValue = 511;
            

            // this control must habe a focus for keyboard events to work..
            this.Focusable = true;

            // resources
            _regAccess = new RegEditDccCenter();

            // get and set MaxLoc functions.
            int maxLocFunction = _regAccess.GetKeyValue<int>(RegKey.PanelSprogTestBenchMaxLocFunction);
            // The pad size is one more than the stored value, because function numbering starts at
            // 0. A stored value of 12 builds 13 buttons, F0..F12.
            dccFunctionPad.BuildFunctionPad((maxLocFunction + 1), App.Tr("lights"));

            // default = 8 functions for accessories..
            dccFunctionAccessoryPad.BuildFunctionPad(8);

            // timer management to prevent sending too much commands..
            // with the slider..
            _iSpeedOrderForTimerTick = 0;
            _speedTimerSpacer = new DispatcherTimer();
            _speedTimerSpacer.Interval = TimeSpan.FromMilliseconds(MIN_TIME_SPEED_SLIDER);
            _speedTimerSpacer.Tick += SpeedTimerSpacer_Tick;

            // set UI state value
            SetUiPowerTrack(false);
        }

        /// <summary>
        /// Reset Keyboard focus to this control (Not ideal).
        /// Because of managed keyboard event on the panel.
        /// </summary>
        private void ResetFocus()
        {
            // Focus is cleared and then given to the panel, which is Focusable, so a text box no
            // longer holds the focus that suppresses the shortcuts above.
            Keyboard.ClearFocus();
            Keyboard.Focus(this);
        }


        /// <summary>
        /// Postpone command if a timer is not finished..
        /// </summary>
        /// <param name="iSpeedStep"></param>
        private void SetSpeedWithTimeProtection(int iSpeedStep)
        {
            // Restarting the timer on every call is a debounce: only the last step stored here is
            // sent, once the slider has been still for MIN_TIME_SPEED_SLIDER ms. A burst of
            // ValueChanged events 50 ms apart sends a single command 200 ms after the last one.
            _iSpeedOrderForTimerTick = iSpeedStep;
            // Stop before Start resets the running interval, so each new order pushes the send
            // back by a full interval instead of firing on the old schedule.
            _speedTimerSpacer.Stop();

            _speedTimerSpacer.Start();
        }

        /// <summary>
        /// Update UI after changing power state.
        /// </summary>
        /// <param name="bPowerON"></param>
        private void SetUiPowerTrack(bool bPowerON)
        {
            if (bPowerON)
            {
                txtBlkInTrackPowerButton.Text = App.Tr("panelTestBenchPowerOff");
                gridInTrackPowerButton.Background = FindResource("brushAppMain") as
                    System.Windows.Media.SolidColorBrush;
            }
            else
            {
                txtBlkInTrackPowerButton.Text = App.Tr("panelTestBenchPowerOn");
                gridInTrackPowerButton.Background = System.Windows.Media.Brushes.Black;
            }
        }

        /// <summary>
        /// Reset display to default value.
        /// </summary>
        private void ResetSpeedUI()
        {
            // set ui slider speed to default value..
            // and avoid slider to send command when value is set..
            txtBlkCurrentSpeedPer.Text = "";
            txtBlkCurrentSpeedSteps.Text = "";

            // The handler is detached while the value is reset, so this reset never goes through
            // the debounce timer and never sends a speed command. The panel sends its own stop
            // (SetSpeed(0) in ClosePanel) where one is needed.
            sliderSpeed.ValueChanged -= SliderSpeed_ValueChanged;
            sliderSpeed.Value = 0;
            sliderSpeed.ValueChanged += SliderSpeed_ValueChanged;
        }

        /// <summary>
        /// Send the command TRACK POWER state.
        /// </summary>
        /// <param name="bPowerON">New value for Track power state</param>
        /// <returns>0L if ok else indicate the error</returns>
        private Int64 SetPowerTrack(bool bPowerON)
        {
            // The UI is updated to the requested state even when the command fails. On a non-zero
            // return, only the error message shows the failure.
            Int64 lRet = _sprog.SetTestBenchTrackPower(bPowerON);

            if (lRet == 0)
            {
                if (bPowerON)
                {
                    DisplayDccInterfaceMessage(App.Tr("sprogLogTestBenchPowerON"));
                }
                else
                {
                    DisplayDccInterfaceMessage(App.Tr("sprogLogTestBenchPowerOFF"));
                }
            }
            else
            {
                DisplayDccInterfaceError(App.Tr("sprogLogTestBenchPowerError"),
                    this.GetErrorMessage(lRet));
            }

            // update UI..
             this.SetUiPowerTrack(bPowerON);

            return lRet;
        }

        /// <summary>
        /// Send command for a loco function.
        /// </summary>
        /// <param name="iFctNumber">Function number to execute</param>
        /// <param name="bActivate">Activate or desactivate the function</param>
        /// <returns>0L if ok else indicate the error</returns>
        private Int64 SetFunction(int iFctNumber, bool bActivate)
        {
            // The loco address comes from SprogAddress, which ApplySprogAddress sets, and not from
            // the text box.
            Int64 lRet = _sprog.SetTestBenchFunction(this.SprogAddress, iFctNumber, bActivate);

            if (lRet != 0L)
            {
                DisplayDccInterfaceError(App.Tr("sprogLogTestBenchToggleFunctionError"),
                    this.GetErrorMessage(lRet));
            }

            return lRet;
        }

        /// <summary>
        /// Send command for an accessory function.
        /// </summary>
        /// <param name="iFctNumber">Function number to execute</param>
        /// <param name="bActivate">Activate or desactivate the function</param>
        private void SetFunctionAccessory(int iFctNumber, bool bActivate)
        {
            // The accessory commands use the last applied address, not the text currently in the
            // box. The address starts at 1 until OK is pressed.
            Int64 lRet = _sprog.SetTestBenchFunctionAccessory(_iLastAddressAccApplied, iFctNumber, bActivate);

            if (lRet != 0L)
            {
                DisplayDccInterfaceError(App.Tr("sprogLogTestBenchToggleFunctionAccError"),
                    this.GetErrorMessage(lRet));
            }
        }

        /// <summary>
        /// Send command to set a new speed.
        /// </summary>
        /// <param name="iSpeedStep">New speed step</param>
        private void SetSpeed(int iSpeedStep)
        {
            Int64 lRet = _sprog.SetTestBenchSpeed(iSpeedStep);

            if (lRet != 0L)
            {
                DisplayDccInterfaceError(App.Tr("sprogLogTestBenchSetSpeedError"),
                    this.GetErrorMessage(lRet));
            }
        }


        /// <summary>
        /// Send command to set a emergency stop
        /// </summary>
        private void SetSpeedEmergencyStop()
        {
            Int64 lRet = _sprog.SetTestBenchSpeedEmergencyStop();

            if (lRet != 0L)
            {
                DisplayDccInterfaceError(App.Tr("sprogLogTestBenchSetSpeedError"),
                    this.GetErrorMessage(lRet));
            }
        }

        /// <summary>
        /// Performing further actions after sprog USB connection intialization.
        /// </summary>
        /// <param name="lRetInit">The result value from the sprog initalization</param>
        protected override void AfterInitSprogDevice(Int64 lRetInit)
        {
            base.AfterInitSprogDevice(lRetInit);

            // if connection is UP..
            if (lRetInit == 0L)
            {
                // need to reinit address..
                if (InitSprogDeviceAddress())
                {
                    // Power is switched on automatically only when both the connection and the
                    // address initialisation succeed. Otherwise the button shows the off state.
                    _bIsTrackPowerON = true;
                    SetPowerTrack(_bIsTrackPowerON);
                }
                else
                {
                    SetUiPowerTrack(false);
                }
            }

            // the reading process is cleaned by the USB GCE library in all cases,
            // so I need to start a new one..
            StartReadingOutput();
        }

        /// <summary>
        /// Perform action when panel is opened.
        /// </summary>
        public override void OpenPanel()
        {
            // A checked "send only ON" box turns MultiActivation off, so the two settings are
            // always kept inverse. The checkbox is loaded here and saved in ClosePanel.
            bool bAccOnlyON = _regAccess.GetKeyValue<bool>(RegKey.PanelSprogTestBenchAccessoryFunctionOnlyON);
            dccFunctionAccessoryPad.MultiActivation = !bAccOnlyON;
            // Setting IsChecked raises Checked or Unchecked when the value changes, which
            // reapplies MultiActivation and may reset the pad.
            chkBxSendOnlyON.IsChecked = bAccOnlyON;

            // set last address value..
            numBxSprogAddressAccessory.Text = _iLastAddressAccApplied.ToString();

            // manage keyboard events
            _uiMainWindow.MainPreviewKeyDown += UiMainWindow_MainPreviewKeyDown;

            // default behavior
            base.OpenPanel();
        }

        /// <summary>
        /// Perform action when panel is closed.
        /// </summary>
        public override void ClosePanel()
        {
            // Reading is stopped before the stop and power-off commands are sent, so no output is
            // processed while the panel shuts down.
            StopReadingOutput();

            ResetSpeedUI();
            _speedTimerSpacer.Stop();
            // Speed 0 is sent directly, not through the timer, because the timer tick could fire
            // after the panel has closed.
            SetSpeed(0);
            // The return value is ignored here. The panel closes even if power-off fails.
            _sprog.SetTestBenchTrackPower(false);

            // manage keyboard events
            _uiMainWindow.MainPreviewKeyDown -= UiMainWindow_MainPreviewKeyDown;

            // write last value typed..
            _regAccess.SetKeyValue(RegKey.PanelSprogTestBenchAccessoryFunctionOnlyON, chkBxSendOnlyON.IsChecked);

            // default behavior
            base.ClosePanel();
        }

        /// <summary>
        /// Override the 'closeSprogSerialPort' action. The UI must be managed after the
        /// end of the open serial port process..
        /// </summary>
        public override void CloseSprogSerialPort()
        {
            // stop reading is the output port is always open..
            if (!_bStopReadingOutput)
            {
                StopReadingOutput();
            }

            base.CloseSprogSerialPort();
        }

        /// <summary>
        /// Manage UI for reading Output serial port (ON only)
        /// </summary>
        public override void OpenSprogSerialPort()
        {
            base.OpenSprogSerialPort();

            // Reading starts only after the base class has opened the port.
            StartReadingOutput();
        }

        /// <summary>
        /// Perform command send by a device connect on the server.
        /// </summary>
        /// <param name="cmd">Command to perfom</param>
        public override void PerformTcpSmartCommandAndSendServerAnswer(SmartCommand cmd)
        {
            // default behavior
            base.PerformTcpSmartCommandAndSendServerAnswer(cmd);

            // Any command other than the power toggle is answered with 0, meaning success.
            Int64 lRetSprog = 0L;

            if (cmd.Code == SmartCommandCode.SprogProgOnMainToggleTrackPower)
            {
                // cmd.Param must hold a boxed bool for this code. Any other type throws an
                // InvalidCastException before an answer is sent.
                lRetSprog = SetPowerTrack((bool)cmd.Param);
            }

            // feedback to the caller..
            BuildAndSendServerAnswer(lRetSprog);
        }

        #endregion

        #region UI events

        /// <summary>
        /// Perform reaction when the user press a key in the UI.
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void numBxSprogTrainID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // A null event argument is passed because the click handler does not read it.
                btnApplySprogAddress_Click(sender, null);
                // The focus moves to the power button, away from the box, so the main window's
                // shortcuts work again right away.
                btnToggleTrackPower.Focus();
            }
        }

        /// <summary>
        /// Perform reaction when the user press a key in the UI.
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void numBxSprogAccessoryID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnApplySprogAddressAccessory_Click(sender, null);
                dccFunctionAccessoryPad.Focus();
            }
        }

        /// <summary>
        /// Manage preview keyboard event for shortcut.
        /// These events are managed by the main window.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event parameters</param>
        private void UiMainWindow_MainPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // manage input.. Not needed if one textbox is focused..
            if (numBxSprogAddress.IsFocused || numBxSprogAddressAccessory.IsFocused)
            {
                return;
            }

            switch (e.Key)
            {
                case Key.Return:
                    btnToggleTrackPower_Click(this, null);
                    break;

                case Key.Add:
                    btnSpeedIncrease_Click(this, null);
                    break;

                case Key.Subtract:
                    btnSpeedDecrease_Click(this, null);
                    break;

                case Key.Space:
                    btnSpeedStop_Click(this, null);
                    break;

                case Key.Home:
                    sliderSpeed.Value = sliderSpeed.Minimum;
                    break;

                case Key.End:
                    sliderSpeed.Value = sliderSpeed.Maximum;
                    break;

                case Key.Next:
                    sliderSpeed.Value = sliderSpeed.Maximum / 2;
                    break;

                case Key.Prior:
                    sliderSpeed.Value = sliderSpeed.Minimum / 2;
                    break;
            }

            // loco functions numpad
            if (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)
            {
                // ToggleFunctionAndRaiseEvent raises the pad's click event, which is the path
                // through which the command reaches SetFunction.
                dccFunctionPad.ToggleFunctionAndRaiseEvent(e.Key - Key.NumPad0);
            }
        }

        /// <summary>
        /// Calculate the next speed based on the current speed value
        /// received. Must be computed to increase or decrease by a step value.
        /// </summary>
        /// <param name="speedPercentage">Speed value in %</param>
        /// <param name="forward">If true caculate the next value upper,
        /// otherwise slower</param>
        /// <returns>Next speed value</returns>
        private double CalculateNextSpeedStep(double speedPercentage, bool forward)
        {
            // The step count depends on the current command station mode. The same percentage can
            // therefore map to different steps, depending on CurrentSprogSettings.
            SpeedSteps ssteps = this.ExtractSpeedStepsFromSprogMode(
                CurrentSprogSettings);

            // The percentage is converted to a step, moved by exactly one, and converted back.
            // Each +/- press then lands on a step boundary instead of moving the slider by a fixed
            // percentage.
            int iSpeedStepToApply = Utils.CalculateSpeedStep(speedPercentage, ssteps);

            if (forward)
            {
                iSpeedStepToApply++;
            }
            else
            {
                iSpeedStepToApply--;
            }

            // The returned percentage is assigned to the slider, which raises ValueChanged. The
            // step is recomputed there and sent through the debounce timer.
            return Utils.CalculateSpeedPercentage(iSpeedStepToApply, ssteps);
        }

        /// <summary>
        /// Manage the timer when slider is used..
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">EventArgs parameter</param>
        private void SpeedTimerSpacer_Tick(object sender, EventArgs e)
        {
            // Sends whatever step was stored last, then stops the timer so that one slider gesture
            // never causes repeated sends of the same step.
            SetSpeed(_iSpeedOrderForTimerTick);
            _speedTimerSpacer.Stop();
        }

        /// <summary>
        /// Calculate and display the wiched speed.
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void SliderSpeed_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            double dblSpeedPercentage = sliderSpeed.Value;

            SpeedSteps ssteps = this.ExtractSpeedStepsFromSprogMode(
                CurrentSprogSettings);

            // The displayed step and the sent step come from the same conversion, so the label
            // always matches the command that will be sent.
            int iSpeedStepToApply = Utils.CalculateSpeedStep(dblSpeedPercentage, ssteps);

            // display values in UI.
            txtBlkCurrentSpeedEmergency.Visibility = Visibility.Hidden;
            txtBlkCurrentSpeedPer.Visibility = Visibility.Visible;
            txtBlkCurrentSpeedSteps.Visibility = Visibility.Visible;

            // The percentage is truncated for display only. The step is computed from the
            // unrounded slider value.
            txtBlkCurrentSpeedPer.Text = string.Format("{0} %", (int)dblSpeedPercentage);
            txtBlkCurrentSpeedSteps.Text = string.Format("{0}", iSpeedStepToApply);

            SetSpeedWithTimeProtection(iSpeedStepToApply);
        }

        /// <summary>
        /// Reduce train speed value of a step
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void btnSpeedDecrease_Click(object sender, RoutedEventArgs e)
        {
            sliderSpeed.Value = CalculateNextSpeedStep(sliderSpeed.Value, false);
        }

        /// <summary>
        /// Increase train speed value of a step
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void btnSpeedIncrease_Click(object sender, RoutedEventArgs e)
        {            
            sliderSpeed.Value = this.CalculateNextSpeedStep(sliderSpeed.Value, true);
        }
        
        /// <summary>
        /// Stop the train motor and keep the train in motion.
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void btnSpeedStop_Click(object sender, RoutedEventArgs e)
        {
            sliderSpeed.Value = 0;
        }

        /// <summary>
        /// Emergency stop the train (reduce speed to 0 and stop the train).
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void btnSpeedEmergencyStop_Click(object sender, RoutedEventArgs e)
        {
            // set ui slider speed to default value..
            // and avoid slider to send command when value is set..
            sliderSpeed.ValueChanged -= SliderSpeed_ValueChanged;
            // The handler is reattached in the same order as in ResetSpeedUI. Any later slider
            // move sends normally and hides the STOP label again.
            sliderSpeed.Value = 0;
            sliderSpeed.ValueChanged += SliderSpeed_ValueChanged;

            // display values in UI.
            txtBlkCurrentSpeedEmergency.Visibility = Visibility.Visible;
            txtBlkCurrentSpeedPer.Visibility = Visibility.Hidden;
            txtBlkCurrentSpeedSteps.Visibility = Visibility.Hidden;

            // The emergency command is sent directly, without the timer, so it is never delayed.
            // Any pending debounced step is cancelled first, so it cannot fire afterwards.
            _speedTimerSpacer.Stop();
            SetSpeedEmergencyStop();

        }

        /// <summary>
        /// Check Loco address validity
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void btnApplySprogAddress_Click(object sender, RoutedEventArgs e)
        {
            // isValidAddress..
            if (numBxSprogAddress.Value.HasValue)
            {
                // INIT loco object..
                ApplySprogAddress(numBxSprogAddress.Value.Value);

                // reset focus to let use keyboard shortcuts..
                ResetFocus();
            }
        }

        /// <summary>
        /// Check Accessory loco address validity
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void btnApplySprogAddressAccessory_Click(object sender, RoutedEventArgs e)
        {
            // isValidAddress..
            if (numBxSprogAddressAccessory.Value.HasValue)
            {
                // memorize the address for accessories..
                _iLastAddressAccApplied = numBxSprogAddressAccessory.Value.Value;
                DisplayDccInterfaceMessage(string.Format(App.Tr("sprogLogTestBenchSetAccessoryIdSuccess"),
                    _iLastAddressAccApplied));

                // reset focus to let use keyboard shortcuts..
                ResetFocus();
            }
        }

        /// <summary>
        /// A CHECKBOX indicating if the Accessoery funcyion are toggled or not..
        /// One button for ON only..
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void ChkBxSendOnlyON_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // An indeterminate state counts as unchecked.
            bool bAccOnly = chkBxSendOnlyON.IsChecked.GetValueOrDefault(false);
            dccFunctionAccessoryPad.MultiActivation = !bAccOnly;

            if (bAccOnly)
            {
                // Switching to ON-only clears any toggled state on the pad, so no button stays
                // shown as active.
                dccFunctionAccessoryPad.ResetFunctionPad();
            }
        }

        /// <summary>
        /// Toggle track procon state.
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Event parameters</param>
        private void btnToggleTrackPower_Click(object sender, RoutedEventArgs e)
        {
            // The local flag is toggled before the command and is not rolled back if the command
            // fails.
            _bIsTrackPowerON = !_bIsTrackPowerON;
            SetPowerTrack(_bIsTrackPowerON);
        }

        /// <summary>
        /// Get function order from the dccfunctionpad to send command to the center.
        /// </summary>
        /// <param name="sender">Control raising the event</param>
        /// <param name="e">Event arguments</param>
        private void DccFunctionPad_FunctionButtonClick(object sender, DccFunctionPadClickEventArgs e)
        {
            this.SetFunction(e.FunctionNumber, e.Activate);
        }

        /// <summary>
        /// Get function order from the dccfunctionaccessorypad to send command to the center.
        /// </summary>
        /// <param name="sender">Control raising the event</param>
        /// <param name="e">Event arguments</param>
        private void DccFunctionAccessoryPad_FunctionButtonClick(object sender, DccFunctionPadClickEventArgs e)
        {
            this.SetFunctionAccessory(e.FunctionNumber, e.Activate);
        }

        /// <summary>
        /// Show help description
        /// </summary>
        /// <param name="sender">Control raising the event</param>
        /// <param name="e">Event arguments</param>
        private void BtnHelpSendOnlyON_Click(object sender, RoutedEventArgs e)
        {
            // message box for help
            _uiMainWindow.DisplayPopupMessage(PopupMessageType.Info,
                App.Tr("sprogSetChkAccessoryOnlyOnHelp"));
        }

        #endregion
    }
}
