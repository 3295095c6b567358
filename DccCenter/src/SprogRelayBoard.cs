/*
 * Switches one relay of a serial-port relay board on or off and reports the result to a log
 * display. ActivateSPROG clears the log, initializes the port, sets the relay chosen by RelayIndex
 * and closes the port again, so each call is a complete open-set-close cycle. The port members and
 * ActivateSPROG do nothing, or return an empty name, while no device is held.
 */
using System;
using System.Windows.Forms;

using ElviMex;
using ElviMex.Utils;

using BrireNex;

namespace DccCenter
{
    /// <summary>
    /// This class controls the relay board depending on the SPROG controller options
    /// </summary>
    class SprogRelayBoard : IDisposable
    {
        SerialPortDevice _relayBoard;

        ILogDisplay _uiLogDisplay;

        /// <summary>
        /// Relay number handed to SetState; it starts at 0 and is not range-checked here.
        /// </summary>
        int _iRelayIndex;

        #region CTOR AND IDisposable Methods

        public SprogRelayBoard (ILogDisplay logDisplay)
        {
            _relayBoard = null;
            _iRelayIndex = 0;
            _uiLogDisplay = logDisplay;
        }

        public void Dispose()
        {
            if (_relayBoard == null)
                return;
            
            // Closes only an open port, so disposing after ActivateSPROG has already closed it
            // skips the Close call.
            if (_relayBoard.IsSerialPortOpen)
                _relayBoard.Close();
        }
        #endregion

        #region Public API

        public void SetRelayBoardType(String typeName)
        {
            _relayBoard = null;
        }

        public String PortName
        {
            get { return _relayBoard == null ? "" : _relayBoard.PortName; }
            // Without a device the assigned name is dropped, not kept for later.
            set { if (_relayBoard == null) return; _relayBoard.PortName = value; }
        }

        public int RelayIndex
        {
            get { return _iRelayIndex; }
            set { _iRelayIndex = value; }
        }

        /// <summary>
        /// Opens Port, activates the SPROG relay board, closes port
        /// </summary>
        public void ActivateSPROG (Boolean bActivate)
        {
            if (_relayBoard == null)
                return;

            _uiLogDisplay.LogReset ();

            long retval = _relayBoard.Init();
            // A non-zero Init result is turned into text by GetErrMsgFor, and the relay is left
            // untouched.
            if (retval != 0)
            {
                _uiLogDisplay.LogAddMsg(Properties.Resources.sprogLogRelayBoardError, LogMsgType.Error);
                _uiLogDisplay.LogAddMsg(_relayBoard.GetErrMsgFor(retval), LogMsgType.Error);
                return;
            }

            (_relayBoard as IRelayBoard).SetState(_iRelayIndex, bActivate);
            _relayBoard.Close();
            // Switching off adds no message, so the log stays empty after a successful off call.
            if (bActivate) _uiLogDisplay.LogAddMsg(Properties.Resources.sprogLogRelayBoardON, LogMsgType.Normal);
        }
        #endregion
    }
}
