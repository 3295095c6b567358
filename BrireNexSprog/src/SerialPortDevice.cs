using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

namespace BrireNex
{
    /// <summary>
    /// Base of the devices driven through a serial port. Every method returns 0 on success or a
    /// negative error code, whose text GetErrMsgFor gives with the port name in place of <<COM>>.
    /// </summary>
    public class SerialPortDevice
    {
        #region [DECLARATIONS]

        #region ERR DEFINITIONS
        public const long ERR_COM_OPEN = -200;
        public const long ERR_COM_CLOSE = -201;
        public const long ERR_COM_WRITE = -202;
        public const long ERR_COM_READ = -203;
        public const long ERR_COM_READ_TIMEOUT = -204;
        #endregion

        private const string COM_TAG = "<<COM>>";

        protected SerialPort _serialPort;
        protected Dictionary<long, string> _dicErrMsg;

        /// <summary>
        /// Kept apart from _serialPort, which refuses a new name while open: the name given is
        /// applied at the next Init.
        /// </summary>
        private string _strPortName;
        #endregion

        #region ----- [METHODS.BUILT-IN] -----
        /// <summary>
        /// Constructeur
        /// </summary>
        public SerialPortDevice()
        {
            _serialPort = new SerialPort();
            _strPortName = "";
            _dicErrMsg = new Dictionary<long, string>();
            InitErrMsg();
        }
        #endregion

        #region ----- [METHODS.ERR] -----
        /// <summary>
        /// Initialise les messages d'indicent
        /// </summary>
        protected virtual void InitErrMsg()
        {
            _dicErrMsg.Add(ERR_COM_OPEN, "Impossible d'ouvrir le port <<COM>>");
            _dicErrMsg.Add(ERR_COM_CLOSE, "Impossible de fermer le port <<COM>>");
            _dicErrMsg.Add(ERR_COM_WRITE, "Erreur d'écriture sur le port <<COM>>");
            _dicErrMsg.Add(ERR_COM_READ, "Erreur de lecture sur le port <<COM>>");
            _dicErrMsg.Add(ERR_COM_READ_TIMEOUT, "Aucune réponse reçue sur le port <<COM>>");
        }

        /// <summary>
        /// Text of an error code, with the port name in place of <<COM>>
        /// </summary>
        public string GetErrMsgFor(long lErr)
        {
            string strMsg;
            if (!_dicErrMsg.TryGetValue(lErr, out strMsg)) { strMsg = String.Format("Erreur inconnue ({0}) sur le port <<COM>>", lErr); }
            return strMsg.Replace(COM_TAG, _strPortName);
        }

        /// <summary>
        /// Raise the error code as a DeviceException holding its text
        /// </summary>
        public void ThrowException(long lErr)
        {
            throw new DeviceException(GetErrMsgFor(lErr));
        }
        #endregion

        #region ----- [METHODS.COM-PORT] -----
        public string PortName { get { return _strPortName; } set { _strPortName = value; } }
        public bool IsSerialPortOpen { get { return _serialPort.IsOpen; } }

        /// <summary>
        /// Open the port with the settings given to _serialPort
        /// </summary>
        public virtual long Init()
        {
            try
            {
                _serialPort.PortName = _strPortName;
                _serialPort.Open();
                return 0;
            }
            catch (Exception) { return ERR_COM_OPEN; }
        }

        /// <summary>
        /// Close the port; a port already closed is left as is
        /// </summary>
        public virtual long Close()
        {
            try
            {
                if (_serialPort.IsOpen) { _serialPort.Close(); }
                return 0;
            }
            catch (Exception) { return ERR_COM_CLOSE; }
        }

        /// <summary>
        /// Send a string as it is
        /// </summary>
        protected long PortWrite(string strMsg)
        {
            try
            {
                _serialPort.Write(strMsg);
                return 0;
            }
            catch (Exception) { return ERR_COM_WRITE; }
        }

        /// <summary>
        /// Read what has been received so far
        /// </summary>
        protected long PortRead(out string strMsg)
        {
            try
            {
                strMsg = _serialPort.ReadExisting();
                return 0;
            }
            catch (Exception)
            {
                strMsg = "";
                return ERR_COM_READ;
            }
        }

        /// <summary>
        /// Wait up to iTimeOut ms for a message, then read it once the line has been quiet for
        /// 50 ms
        /// </summary>
        protected long PortRead(out string strMsg, int iTimeOut)
        {
            strMsg = "";
            Stopwatch chrnWait = Stopwatch.StartNew();
            try
            {
                while (_serialPort.BytesToRead == 0)
                {
                    if (chrnWait.ElapsedMilliseconds >= iTimeOut) { return ERR_COM_READ_TIMEOUT; }
                    Thread.Sleep(10);
                }
                int iBytesReceived;
                do
                {
                    iBytesReceived = _serialPort.BytesToRead;
                    Thread.Sleep(50);
                } while (_serialPort.BytesToRead != iBytesReceived);
            }
            catch (Exception) { return ERR_COM_READ; }
            return PortRead(out strMsg);
        }
        #endregion
    }

    /// <summary>
    /// Error code of a device raised as an exception; Message holds the code's text.
    /// </summary>
    public class DeviceException : Exception
    {
        public DeviceException(string strMsg) : base(strMsg) { }
    }
}
