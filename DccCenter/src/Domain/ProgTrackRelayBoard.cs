/*
 * Switches a bank of relays between two stored on/off patterns when the programming track is
 * turned on or off. Patterns come from the registry as named bool arrays kept in _relayProfils.
 * ActivateProgTrack records the requested mode and starts a worker thread. Under _relayBoardLock,
 * that thread opens the board, writes the "ON" or "OFF" pattern one relay at a time and closes the
 * board again. Errors from loading or switching are logged through ILogMainUI rather than thrown
 * to the caller.
 */
using BrireNex.Sprog;
using BrireNex.UsbGCE;
using ElviMex.Utils;
using System;
using System.Collections.Generic;
using System.Threading;

namespace DccCenter.Domain
{
    public class ProgTrackRelayBoard
    {
        /// <summary>
        /// Pause in milliseconds after each relay write, so a four-entry profile takes about 400 ms
        /// to apply.
        /// </summary>
        private const int RELAY_ACTIVATION_SLEEP = 100;

        private const string PROFIL_ON = "ON";
        private const string PROFIL_OFF = "OFF";

        private readonly ILogMainUI _logMainUI;
        private readonly RegEditDccCenter _regAccess;

        /// <summary>
        /// Maps a profile name to relay states, where array index i is relay i on the board; only
        /// the "ON" and "OFF" keys are ever read.
        /// </summary>
        private Dictionary<string, bool[]> _relayProfils;
        private X440 _relayBoard;
        private Thread _threadActivateRelays;
        /// <summary>
        /// Serializes Init, the profile writes and Close, so two worker threads never drive the
        /// board at the same time.
        /// </summary>
        private readonly object _relayBoardLock = new object();


        #region CONSTRUCTOR

        public ProgTrackRelayBoard(RegEditDccCenter regAcces, ILogMainUI logMainUI)
        {
            _regAccess = regAcces;
            _logMainUI = logMainUI;

            _relayProfils = new Dictionary<string, bool[]>();
            _relayBoard = new X440();
        }
        #endregion // CONSTRUCTOR


        #region PRIVATE_METHODS

        private void ApplyRelayProfil(string profil)
        {
            // A missing profile name throws KeyNotFoundException here, which the catch in
            // ActivateProgTrackThread turns into a log entry.
            bool[] listStates = _relayProfils[profil];
            for (int i = 0; i < listStates.Length; i++)
            {
                _relayBoard.SetState(i, listStates[i]);
                // Give time for the relay to switch on or off
                Thread.Sleep(RELAY_ACTIVATION_SLEEP);
            }
        }
        #endregion // PRIVATE_METHODS

        #region REGISTRY

        /// <summary>
        /// Load relay profils on prog track from registry
        /// </summary>
        public void LoadRelayProfilsFromRegistry()
        {
            try
            {
                string strRegVal = _regAccess.GetKeyValue<string>(RegKey.ProgTrackRelayBoardProfils);
                // The field is replaced only when both reading and parsing succeed; on failure the
                // previous profiles stay in use.
                _relayProfils = RegEditDccCenter.GetProgTrackRelayBoardProfilsFromRegString(strRegVal);
            }
            catch (Exception ex)
            {
                _logMainUI.AddLogError(new Exception(App.Tr("progTrackRelayBoardErrLoadingProfils"), ex));
            }
        }
        #endregion // REGISTRY

        #region ACTIVATION

        private void ActivateProgTrackThread(object objActivate)
        {
            lock (_relayBoardLock)
            {
                bool activate = IsTrackOnProgrammationMode;

                try
                {
                    // Init and Close bracket every switch, so the board is opened only while one
                    // profile is being written.
                    _relayBoard.Init();
                    ApplyRelayProfil(activate ? PROFIL_ON : PROFIL_OFF);
                    _relayBoard.Close();
                }
                catch (Exception ex)
                {
                    _logMainUI.AddLogError(new Exception(App.Tr("progTrackRelayBoardImpossibleToggle"), ex));
                }
            }
        }


        /// <summary>
        /// The mode flag is set before the relays switch and stays set even if switching fails.
        /// Each call starts a new thread; the threads take turns on the board and apply the latest mode.
        /// </summary>
        public void ActivateProgTrack(bool activate)
        {
            IsTrackOnProgrammationMode = activate;

            _threadActivateRelays = new Thread(ActivateProgTrackThread);
            _threadActivateRelays.Priority = ThreadPriority.Highest;
            _threadActivateRelays.Name = "Prog Track Relays Activation";
            _threadActivateRelays.Start(activate);
        }
        #endregion // ACTIVATION

        #region PROPERTIES

        public string PortName
        {
            set { _relayBoard.PortName = value; }
        }

        public bool IsRelayBoardActivated
        {
            get
            {
                // Read from the registry on every access, so a settings change is seen without
                // reloading this object.
                return _regAccess.GetKeyValue<bool>(RegKey.ProgTrackRelayBoardActivated);
            }
        }

        public bool IsTrackOnProgrammationMode { get; private set; }

        #endregion
    }
}
