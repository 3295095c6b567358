using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ElviMex.Utils;
using BrireNex.Sprog;
using LibDccDomain;
using LibWPF.Controls;

namespace DccCenter.UI.Panels
{
    /// <summary>
    /// Base panel for the SPROG programmer (manual, test bench, sequencer): holds the device, opens
    /// and closes its port from the registry's port name, applies the address, reads the output
    /// current and answers the TCP commands. Derived classes set _lblOutputCurrent to show the
    /// current; while it stays null the reading is not displayed. They set _numBxAddress to show the
    /// address that InitSprogDeviceAddress applies.
    /// </summary>
    public class PanelSprogUserControl : UserControl, IPanel, INotifyPropertyChanged
    {
        #region Members
        /// <summary>
        /// Pause in milliseconds between two status reads on the polling thread.
        /// </summary>
        private const int TIME_SLEEP_OUTPUT_READING = 500;
        private const string LOG_TAB = "> ";

        protected IMainWindow _uiMainWindow;
        protected SprogDevice _sprog;

        protected TextBlock _lblOutputCurrent;  // must be define in derived class
        protected NumTextBox _numBxAddress;     // address box of the derived class

        protected Thread _threadReadingOutput;
        /// <summary>
        /// Written by the caller of StopReadingOutput and read by the polling loop on another thread.
        /// volatile makes the loop see the change.
        /// </summary>
        protected volatile bool _bStopReadingOutput;

        protected int _iLastAddressApplied;

        private bool _bIsNewSprogSerialPort;
        private List<OutputCurrentValueColor> _listOutputCurrentColors;
        #endregion

        #region Constructor
        /// <summary>
        /// The XAML compiler needs it: the test bench names its root element.
        /// </summary>
        public PanelSprogUserControl() : this(null)
        {
        }

        public PanelSprogUserControl(IMainWindow mainWindow)
        {
            _uiMainWindow = mainWindow;
            _bIsNewSprogSerialPort = false;
            _iLastAddressApplied = 0;
            _bStopReadingOutput = false;
            _listOutputCurrentColors = new List<OutputCurrentValueColor>();
            CurrentSprogSettings = new SprogMode();

            // device is always needed
            _sprog = new SprogDevice();
        }
        #endregion

        #region Protected/Privates
        /// <summary>
        /// Returns -1 when no locomotive ID can be derived from the main action list. Callers treat -1 as
        /// "no address".
        /// </summary>
        private int GetAddressFromMainCvList()
        {
            int iValue;
            List<DccAction> listActions = _uiMainWindow.GetCurrentDccActionList();
            DccTranslator tr = new DccTranslator();
            if (tr.InvertLocomotiveID(listActions, out iValue))
                return iValue;

            return -1;
        }

        /// <summary>
        /// Shows the value and takes the background of the highest threshold it reaches.
        /// </summary>
        private void SetUiOutputCurrent(string strValue)
        {
            if (_lblOutputCurrent == null)
                return;

            _lblOutputCurrent.Text = strValue;
            Brush background = Brushes.Transparent;
            double dValue;
            if (double.TryParse(strValue, out dValue))
            {
                foreach (OutputCurrentValueColor ocvc in _listOutputCurrentColors)
                {
                    if (dValue >= ocvc.Value)
                        background = new SolidColorBrush(ocvc.Color);
                }
            }
            _lblOutputCurrent.Background = background;
        }

        protected void StartReadingOutput()
        {
            // Reset first, so a flag left set by an earlier stop does not end the new loop at once.
            _bStopReadingOutput = false;
            _threadReadingOutput = new Thread(new ThreadStart(ReadingOutputThread));
            _threadReadingOutput.Name = "Sprog Status Reading";
            _threadReadingOutput.Priority = ThreadPriority.BelowNormal;
            _threadReadingOutput.Start();
        }

        protected void StopReadingOutput()
        {
            _bStopReadingOutput = true;

            // we wait 1 sec. maximum, then we kill the thread
            if ((_threadReadingOutput != null) && (!_threadReadingOutput.Join(1000)))
                _threadReadingOutput.Abort();
        }

        /// <summary>
        /// Runs on the worker thread, so the label is only touched through BeginInvoke.
        /// </summary>
        private void ReadingOutputThread()
        {
            SprogStatus oSprogStatus;
            Action<string> dlgtDisplay = SetUiOutputCurrent;

            try
            {
                while (!_bStopReadingOutput)
                {
                    // A non-zero return is a failure. "Err." is shown and polling goes on.
                    if (_sprog.GetSprogStatus(out oSprogStatus) == 0)
                    {
                        // The shown value is ten times the raw reading, e.g. a reading of 12 is shown as
                        // "120".
                        Dispatcher.BeginInvoke(dlgtDisplay, string.Format("{0}", oSprogStatus.OutputReading * 10));
                    }
                    else
                    {
                        Dispatcher.BeginInvoke(dlgtDisplay, "Err.");
                    }

                    Thread.Sleep(TIME_SLEEP_OUTPUT_READING);
                }
            }
            catch (Exception)
            {
                Dispatcher.BeginInvoke(dlgtDisplay, "x_x");
            }
        }

        /// <summary>
        /// Writes a message in the main log.
        /// </summary>
        protected void DisplayDccInterfaceMessage(string msg, LogMsgType eType = LogMsgType.Normal)
        {
            _uiMainWindow.DisplayMainLogMessage(msg, eType);
        }

        /// <summary>
        /// Writes an error and its details in the main log; the newest line is shown on top, so the
        /// message stands above its details.
        /// </summary>
        protected void DisplayDccInterfaceError(string msg, string details)
        {
            if (details != null)
                _uiMainWindow.DisplayMainLogMessage(LOG_TAB + details, LogMsgType.Error);
            _uiMainWindow.DisplayMainLogMessage(msg, LogMsgType.Error);
        }

        protected string GetErrorMessage(long lRet)
        {
            return _sprog.GetErrMsgFor(lRet);
        }

        /// <summary>
        /// Speed steps of the SPROG mode; the registry's default mode is 28 steps.
        /// </summary>
        protected SpeedSteps ExtractSpeedStepsFromSprogMode(SprogMode sprogMode)
        {
            if (sprogMode._11_Sp128)
                return SpeedSteps.Steps128;
            if (sprogMode._09_Sp14)
                return SpeedSteps.Steps14;
            return SpeedSteps.Steps28;
        }

        /// <summary>
        /// Address order: main CV list, then the registry default. A registry value of -1 means the
        /// address stored in the device is read back. Returns false if that read or the set fails.
        /// </summary>
        protected bool InitSprogDeviceAddress()
        {
            int iAddress;

            // on essaye avec l'adresse courante du programme principal
            iAddress = GetAddressFromMainCvList();

            // adresse non récup => adresse en option ou last
            if (iAddress == -1)
            {
                RegEditDccCenter reDcc = new RegEditDccCenter();
                int iRegValue = reDcc.GetKeyValue<int>(RegKey.SprogDefaultAddress);
                if (iRegValue == -1)
                {
                    // we read last address
                    long lRet = _sprog.GetTestBenchAddress(out iAddress);
                    if (lRet != 0)
                    {
                        DisplayDccInterfaceError(App.Tr("sprogLogTestBenchGetAddressError"), _sprog.GetErrMsgFor(lRet));
                        return false;
                    }
                }
                else
                {
                    iAddress = iRegValue;
                }
            }

            // display
            if (_numBxAddress != null)
                _numBxAddress.Text = iAddress.ToString();

            // on position l'adress test bench with current loco address
            _iLastAddressApplied = iAddress;
            long lRet2 = _sprog.SetTestBenchAddress(iAddress);
            if (lRet2 == 0)
                DisplayDccInterfaceMessage(string.Format(App.Tr("sprogLogTestBenchSetTrainIdSuccess"), iAddress), LogMsgType.Success);
            else
                DisplayDccInterfaceError(App.Tr("sprogLogTestBenchSetAddressError"), _sprog.GetErrMsgFor(lRet2));
            return lRet2 == 0;
        }

        /// <summary>
        /// _iLastAddressApplied changes only when the device accepts the address.
        /// </summary>
        protected long ApplySprogAddress(int iAddress)
        {
            // on position l'adress test bench with current loco address
            long lRet = _sprog.SetTestBenchAddress(iAddress);
            if (lRet == 0)
            {
                _iLastAddressApplied = iAddress;
                DisplayDccInterfaceMessage(string.Format(App.Tr("sprogLogTestBenchSetTrainIdSuccess"), iAddress), LogMsgType.Success);
            }
            else
            {
                DisplayDccInterfaceError(App.Tr("sprogLogTestBenchSetTrainIdError"), _sprog.GetErrMsgFor(lRet));
            }
            return lRet;
        }

        /// <summary>
        /// Answers the TCP client: success for 0, else the error text of the code.
        /// </summary>
        protected void BuildAndSendServerAnswer(long lRetSprog)
        {
            if (lRetSprog == 0)
                Singleton<TcpSmartServer>.Instance.SendAnswerSuccess();
            else
                Singleton<TcpSmartServer>.Instance.SendAnswerError(_sprog.GetErrMsgFor(lRetSprog));
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region OverridableMethod
        /// <summary>
        /// 0 means success. With bShowLogMsg false the result is returned without logging.
        /// </summary>
        protected virtual long InitSprogDevice(bool bShowLogMsg)
        {
            long lRet = _sprog.Init();
            if (!bShowLogMsg)
                return lRet;

            if (lRet != 0)
            {
                DisplayDccInterfaceError(App.Tr("sprogLogInitError"), _sprog.GetErrMsgFor(lRet));
                return lRet;
            }

            DisplayDccInterfaceMessage(App.Tr("sprogLogInit") + " OK !", LogMsgType.Success);
            return lRet;
        }

        protected virtual void AfterInitSprogDevice(long lRetInit)
        {
        }
        #endregion

        #region Public
        public virtual void OpenPanel()
        {
            Cursor = Cursors.Wait;

            // recupéré les préférences et affichage
            RegEditDccCenter reDcc = new RegEditDccCenter();
            // The port name is assigned before InitSprogDevice is called.
            _sprog.PortName = reDcc.GetKeyValue<string>(RegKey.SprogSerialPortName);
            // mode set by the settings window
            CurrentSprogSettings = new SprogMode(reDcc.GetKeyValue<string>(RegKey.SprogModeCurrent));

            // récup du seuil ampérage sur la sortie
            _listOutputCurrentColors = RegEditDccCenter.GetColorsFromRegString(
                           reDcc.GetKeyValue<string>(RegKey.SprogOutputCurrentColors));

            long lRet = InitSprogDevice(true);

            // Called even when init failed. Overrides must check lRet, where 0 means success.
            AfterInitSprogDevice(lRet);

            // The device was just initialised with the current port, so any pending port change is
            // cleared.
            _bIsNewSprogSerialPort = false;
            Cursor = Cursors.Arrow;
        }

        public virtual void ClosePanel()
        {
            CloseSprogSerialPort();
        }

        public virtual void CloseSprogSerialPort()
        {
            if (_sprog.IsSerialPortOpen)
                _sprog.Close();
        }

        /// <summary>
        /// Re-initialises only when the port is closed. Log messages are written only if the port changed
        /// since the last init.
        /// </summary>
        public virtual void OpenSprogSerialPort()
        {
            if (_sprog.IsSerialPortOpen)
                return;

            InitSprogDevice(_bIsNewSprogSerialPort);
            _bIsNewSprogSerialPort = false;
        }

        /// <summary>
        /// Nothing is reopened here. The new port is used at the next OpenSprogSerialPort on a closed
        /// port, or at the next OpenPanel.
        /// </summary>
        public void ChangeSprogSerialPort(string serialPort)
        {
            _sprog.PortName = serialPort;
            _bIsNewSprogSerialPort = true;
            DisplayDccInterfaceMessage(string.Format(App.Tr("sprogLogNewSerialPort"), serialPort));
        }

        /// <summary>
        /// Performs a command of the TCP client; the panels override it for the commands they handle
        /// and answer through BuildAndSendServerAnswer.
        /// </summary>
        public virtual void PerformTcpSmartCommandAndSendServerAnswer(SmartCommand cmd)
        {
        }

        public bool MustHaveDecoderLoaded
        {
            get { return false; }
        }

        /// <summary>
        /// Last address accepted by the device.
        /// </summary>
        public int SprogAddress
        {
            get { return _iLastAddressApplied; }
        }

        /// <summary>
        /// SPROG mode read from the registry when the panel opens.
        /// </summary>
        public SprogMode CurrentSprogSettings { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
