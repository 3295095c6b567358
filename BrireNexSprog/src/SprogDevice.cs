/*
 * Drives a SPROG DCC command station over a serial port. It sends short text commands, reads and
 * cleans the text replies, and turns them into numbers, mode flags, status readings or negative
 * error codes. The SprogDevice methods share one lock, a cached copy of the last mode read or
 * applied, a remembered travel direction and a table of function on/off states that persists
 * between calls. SprogMode and SprogStatus parse the hexadecimal replies, and SprogMode's
 * speed-step flags drive the speed offset and emergency-stop step. Init must succeed first,
 * because it configures the port and checks the identity reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using BrireNex;

namespace BrireNex.Sprog
{
    /// <summary>
    /// Every command method returns 0 on success or a negative code. The port, PortWrite, PortRead
    /// and the error dictionary come from SerialPortDevice, and this class adds the SPROG command
    /// set on top of them.
    /// </summary>
    public class SprogDevice : SerialPortDevice
    {
        #region [DECLARATIONS]

        #region ERR DEFINITIONS
        /// <summary>
        /// The -21x codes report transport problems. ERR_COM_QUERY covers any exception inside
        /// PortQuery, and ERR_WAIT_TIMEOUT means no byte arrived within the query timeout.
        /// </summary>
        public const long ERR_COM_QUERY = -210;
        public const long ERR_WAIT_TIMEOUT = -211;

        // Class methods errors
        public const long ERR_HD_INIT = -400;
        /// <summary>
        /// Codes -401 to -403 come from CheckErrorAck matching markers in a reply. Codes -404 to
        /// -406 mean a reply arrived but could not be parsed into the expected number.
        /// </summary>
        public const long ERR_HD_ANS_OVERLOAD_CURRENT = -401;
        public const long ERR_HD_ANS_ERROR = -402;
        public const long ERR_HD_ANS_NO_ACK = -403;
        public const long ERR_HD_GET_CV_INVALID_ANSWER = -404;
        public const long ERR_HD_GET_TEST_BENCH_ADDRESS_INVALID_ANSWER = -405;
        public const long ERR_HD_GET_TEST_BENCH_OUTPUT_CURRENT_LIMIT_INVALID_ANSWER = -406;
        #endregion

        /// <summary>
        /// Init accepts the device only if its cleaned identification reply contains this substring
        /// anywhere.
        /// </summary>
        public const string DEVICE_ID_CHECKING = "SPROG";

        /// <summary>
        /// Every public command method except SetTestBenchSpeedEmergencyStop takes this lock, so
        /// one command and its reply are not interleaved with another thread's traffic. The lock in
        /// C# is re-entrant, so ApplySpeedOffset may call GetMode while SetTestBenchSpeed already
        /// holds it.
        /// </summary>
        private object _lockSprogDevice;
        private Int32 _iWaitMsgTimeOut;
        private Int32 _iWaitCvAnswerTimeOut;
        private string _strDeviceIdentification;
        /// <summary>
        /// Holds one flag per locomotive function F0 to F28 (29 entries). SetTestBenchFunction
        /// resends a whole group from this array, so the other flags in the group keep their last
        /// values. The array is shared by all addresses.
        /// </summary>
        private bool[] _abFctStatus;
        /// <summary>
        /// Holds the last mode passed to SetMode or read by GetMode. While it is null, speed and
        /// emergency-stop commands must first query the device.
        /// </summary>
        private SprogMode _lastModeApplied; // Usefull to calculate speed offset
        /// <summary>
        /// Holds the direction of the last nonzero speed. A zero speed and an emergency stop reuse
        /// it, so stopping does not flip the direction prefix.
        /// </summary>
        private SpeedDirection _eCurrentSpeedDirection;
        #endregion

        #region ----- [METHODS.BUILT-IN] -----
        /// <summary>
        /// Constructeur
        /// </summary>
        public SprogDevice()
        {
            _lockSprogDevice = new object();

            // Both timeouts are in milliseconds and are compared against
            // Stopwatch.ElapsedMilliseconds. CV reads get the longer timeout because the decoder
            // must answer on the programming track.
            _iWaitCvAnswerTimeOut = 3000;
            _iWaitMsgTimeOut = 1000;
            _strDeviceIdentification = "";

            // The 29 entries are indexed directly by function number 0 to 28. All flags start off.
            _abFctStatus = new Boolean[29];
            _lastModeApplied = null;

            _eCurrentSpeedDirection = SpeedDirection.Forward;
        }
        #endregion

        #region ----- [METHODS.ERR] -----
        /// <summary>
        /// Initialise les messages d'indicent
        /// </summary>
        protected override void InitErrMsg()
        {
            // The base entries are added first. Dictionary.Add throws on a duplicate key, so these
            // codes must differ from any code the base registers.
            base.InitErrMsg();

            // Device errors
            _dicErrMsg.Add(ERR_COM_QUERY, "Erreur lors d'une interrogation sur le port <<COM>>");
            _dicErrMsg.Add(ERR_WAIT_TIMEOUT, "Le SPROG ne répond pas (<<COM>>)");

            // In method errors
            _dicErrMsg.Add(ERR_HD_INIT, "Erreur d'initialisation. L'appareil connecté n'a pas été reconnu.");
            _dicErrMsg.Add(ERR_HD_ANS_OVERLOAD_CURRENT, "Surcharge de courant !");
            _dicErrMsg.Add(ERR_HD_ANS_ERROR, "Erreur retourné par le Sprog !");
            _dicErrMsg.Add(ERR_HD_ANS_NO_ACK, "La locomotive ne répond pas");
            _dicErrMsg.Add(ERR_HD_GET_CV_INVALID_ANSWER, "Valeur de CV reçue mais non valide");
            _dicErrMsg.Add(ERR_HD_GET_TEST_BENCH_ADDRESS_INVALID_ANSWER, "Réception d'une adresse non valide");
            _dicErrMsg.Add(ERR_HD_GET_TEST_BENCH_OUTPUT_CURRENT_LIMIT_INVALID_ANSWER, "Réception d'une valeur de courant limite non valide");
        }

        /// <summary>
        /// Check if the SPROG return a reading Ack
        /// </summary>
        /// <param name="strAns"></param>
        /// <returns></returns>
        private long CheckErrorAck(string strAns)
        {
            // The markers are tested in this order, so a reply holding both "!O" and "!E" reports
            // the overload. Returns 0 when no marker is present.
            if (strAns.Contains("!O")) { return ERR_HD_ANS_OVERLOAD_CURRENT; }
            if (strAns.Contains("!E")) { return ERR_HD_ANS_ERROR; }
            if (strAns.Contains("No Ack")) { return ERR_HD_ANS_NO_ACK; }
            return 0;
        }
        #endregion

        #region ----- [METHODS.UTILS] -----
        /// <summary>
        /// Clean an standard answer message
        /// </summary>
        /// <param name="strAns"></param>
        /// <returns></returns>
        private string CleanAnswersMessage(string strAns)
        {
            // Both tokens are removed wherever they occur, not only at the ends. For example, "=
            // h2A\r\nP>" becomes "= h2A".
            strAns = strAns.Replace("\r\n", "");
            strAns = strAns.Replace("P>", "");
            return strAns;
        }

        /// <summary>
        /// Get the last mode that has been applied.
        /// </summary>
        /// <returns></returns>
        private long GetLastModeApplied(out SprogMode sprogMode)
        {
            // Uses the cached mode when one exists. Otherwise it asks the device through GetMode,
            // which also fills the cache for later calls.
            if(_lastModeApplied != null) { sprogMode = _lastModeApplied;  return 0; }
            else { return GetMode(out sprogMode); }
        }

        /// <summary>
        /// Calucate the speed value to apply, taking in account the
        /// possible speed offset
        /// </summary>
        /// <param name="iRawSpeed"></param>
        /// <returns></returns>
        private long ApplySpeedOffset(int iRawSpeed, out int iSpeed)
        {
            iSpeed = 0;
            // Adds an offset to the step magnitude while keeping its sign, which converts a raw
            // step into the value sent for the active speed-step mode.
            SprogMode mode;
            long errMode = GetLastModeApplied(out mode);
            if (errMode != 0) { return errMode; }

            // Offset positionning computation
            int iSpOffset = Convert.ToInt32(mode._09_Sp14)
                + Convert.ToInt32(mode._10_Sp28) * 3
                + Convert.ToInt32(mode._11_Sp128);

            // With only Sp28 set the offset is 3, so 10 becomes 13 and -10 becomes -13. With only
            // Sp14 or only Sp128 set the offset is 1. If several flags are set the offsets add up.
            // Zero stays 0 in every mode.
            if(iRawSpeed > 0) { iSpeed = iRawSpeed + iSpOffset; }
            else if (iRawSpeed < 0) { iSpeed = iRawSpeed - iSpOffset; }
            else { iSpeed = 0; }
            return 0;
        }

        /// <summary>
        /// Build an optput ouput command
        /// </summary>
        /// <param name="listBytes"></param>
        /// <returns></returns>
        private string BuildOutputCommand(List<Byte> listBytes)
        {
            // Produces "O " followed by each byte as two lowercase hex digits and a space, then a
            // carriage return. For example, bytes 0x03 and 0x91 give "O 03 91 \r".
            string strCmd = "O ";
            foreach (byte b in listBytes)
            {
                strCmd += String.Format("{0:x2} ", b);
            }
            strCmd += "\r";
            return strCmd;
        }

        /// <summary>
        /// Convert a BitArray to a List<byte>
        /// </summary>
        /// <param name="byte1"></param>
        /// <param name="byte2"></param>
        /// <returns></returns>
        private List<byte> ConvertToListBytes(BitArray byte1, BitArray byte2)
        {
            List<byte> listBytes = new List<byte>();
            byte[] byteValue1 = new byte[1];
            // BitArray.CopyTo packs index 0 into the least significant bit. Each 8-bit array
            // therefore becomes exactly one byte, with index 7 as the top bit.
            byte1.CopyTo(byteValue1, 0);
            listBytes.Add(byteValue1[0]);

            // A null second array means a one-byte instruction, as used for function groups up to
            // F12.
            if (byte2 != null)
            {
                byte[] byteValue2 = new byte[1];
                byte2.CopyTo(byteValue2, 0);
                listBytes.Add(byteValue2[0]);
            }

            return listBytes;
        }

        /// <summary>
        /// Create a BitArray from a byte value
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private BitArray CreateBitArrayFromByte(byte b)
        {
            // The bit at index 0 of the result is the least significant bit of b.
            return new BitArray(new byte[] { b });
        }
        #endregion


        #region ----- [METHODS.COM-PORT] -----
        /// <summary>
        /// Send a requesttion and capture the asnwer till a timeout
        /// </summary>
        /// <param name="strCmd"></param>
        /// <param name="strAns"></param>
        /// <returns></returns>
        private long PortQuery(string strCmd, out string strAns)
        {
            // Uses QueryTimeOut, the general timeout, as the wait limit.
            return PortQuery(strCmd, out strAns, _iWaitMsgTimeOut);
        }

        /// <summary>
        /// Send a requesttion and capture the asnwer till a timeout
        /// </summary>
        /// <param name="strCmd"></param>
        /// <param name="strAns"></param>
        /// <param name="iTimeOut"></param>
        /// <returns></returns>
        private long PortQuery(string strCmd, out string strAns, long iTimeOut)
        {
            try
            {
                #region VARIABLES
                Boolean bAnsReceived = false;
                Stopwatch chrnWaitCom = new Stopwatch();
                #endregion

                // Clears the out value first, so every early return leaves it as an empty string.
                strAns = "";

                // Flush port buffers
                _serialPort.DiscardInBuffer();

                // Send the command
                long err = PortWrite(strCmd);
                // Stale input was discarded before the write, so any bytes seen from here on
                // belong to this command's reply.
                if (err != 0) { return err; }

                // Wait respond
                chrnWaitCom.Start();
                // Polls every 10 ms until the first byte arrives or the timeout expires. Only the
                // arrival of the first byte is timed.
                do
                {
                    if (_serialPort.BytesToRead > 0) { bAnsReceived = true; }
                    else { Thread.Sleep(10); }
                } while ((!bAnsReceived) && (chrnWaitCom.ElapsedMilliseconds < iTimeOut));

                // Analysis command answer
                if (bAnsReceived)
                {
                    // Waits a fixed 300 ms after the first byte so the rest of a multi-line reply
                    // can arrive before one read collects it.
                    Thread.Sleep(300);
                    err = PortRead(out strAns);
                    if (err != 0) { return err; }
                    strAns = CleanAnswersMessage(strAns);
                    // A reply carrying an error marker returns that code, but strAns still holds
                    // the cleaned text.
                    return CheckErrorAck(strAns);
                }
                else
                {
                    // An answer that arrives after the timeout stays in the input buffer. It is
                    // discarded at the start of the next query.
                    return ERR_WAIT_TIMEOUT;
                }
            }
            catch (Exception)
            {
                strAns = "";
                // Any exception from the port, the write or the read is reported as ERR_COM_QUERY
                // with an empty answer.
                return ERR_COM_QUERY;
            }
        }
        #endregion


        #region ----- [METHODS.CLASS] -----
        #region ----- [METHODS.CLASS.DEVICE-STATES] -----
        /// <summary>
        /// The setters take effect on the next query. No range check is made, so 0 or a negative
        /// value gives a single poll before timing out.
        /// </summary>
        public Int32 QueryTimeOut { get { return _iWaitMsgTimeOut; } set { _iWaitMsgTimeOut = value; } }
        public Int32 ReadCvQueryTimeOut { get { return _iWaitCvAnswerTimeOut; } set { _iWaitCvAnswerTimeOut = value; } }
        public string DeviceIdentification { get { return _strDeviceIdentification; } }
        #endregion


        #region ----- [METHODS.CLASS.DEVICE-INTERFACES] -----
        /// <summary>
        /// SPROG device initialization
        /// </summary>
        /// <returns></returns>
        public override long Init()
        {
            // Fixes the line settings at 9600 baud, 8 data bits, no parity and one stop bit before
            // base.Init runs. The identification query is sent only after base.Init returns 0.
            _serialPort.BaudRate = 9600;
            _serialPort.StopBits = StopBits.One;
            _serialPort.Parity = Parity.None;
            _serialPort.DataBits = 8;
            _serialPort.ReadTimeout = 500;
            _serialPort.WriteTimeout = 500;

            long err = base.Init();
            if (err != 0) { return err; }

            // Get SPROG identification
            err = PortQuery("?\r", out _strDeviceIdentification);
            // "?" asks for the identification. The reply is stored directly in the field, so
            // DeviceIdentification reflects the last attempt even when the check below fails.
            if (err != 0) { return err; }
            // Removing the line breaks and "P>" here is harmless even though PortQuery already did
            // it.
            _strDeviceIdentification = CleanAnswersMessage(_strDeviceIdentification);

            // Check if the device connected is a SPROG
            if (!_strDeviceIdentification.Contains(DEVICE_ID_CHECKING)) { return ERR_HD_INIT; }

            return 0;
        }

        /// <summary>
        /// Close COM PORT of the SPROG
        /// </summary>
        /// <returns></returns>
        public override long Close()
        {
            return base.Close();
        }
        #endregion


        #region ----- [METHODS.CLASS.DEVICE-INSTRUCTIONS] -----
        /// <summary>
        /// Set SPROG mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public long SetMode(SprogMode mode)
        {
            // Sends "M" followed by the 16 mode bits as a decimal number. For example, bits 0 and
            // 10 set give "M 1025\r". Only a write is made, and no reply is awaited.
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                string strCmd;

                // Build command
                strCmd = String.Format("M {0}\r",
                    mode.CalculateDecValue());
                // Caches the mode so that later speed and emergency-stop calls use these
                // speed-step flags without querying the device.
                _lastModeApplied = mode;
                return PortWrite(strCmd);
            }
        }

        /// <summary>
        /// Get the SPROG mode
        /// </summary>
        /// <returns></returns>
        public long GetMode(out SprogMode mode)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                mode = null;

                // Get com answers
                string strCmd = "M\r";
                long err;
                string strResult;
                err = PortQuery(strCmd, out strResult);
                if (err != 0) { return err; }

                // Check command answers
                strResult =  strResult.Replace("M=h", "");
                // After "M=h" is removed the rest is parsed as hex. For example, "0402" sets bits
                // 1 and 10. If parsing fails, the mode keeps all bits clear.
                mode = new SprogMode(strResult);
                _lastModeApplied = mode;
                return 0;
            }
        }

        /// <summary>
        /// Set compatibility mode ZTC
        /// </summary>
        /// <param name="bActivate"></param>
        /// <returns></returns>
        public long SetCompatibilityModeZTC(bool bActivate)
        {
            // Sends "Z 1" to enable or "Z 0" to disable. Only a write is made.
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Create command
                return PortWrite(String.Format("Z {0}\r", Convert.ToInt32(bActivate)));
            }
        }

        /// <summary>
        /// Get compatibility mode ZTC
        /// </summary>
        /// <param name="bActivate"></param>
        /// <returns></returns>
        public long GetCompatibilityModeZTC(out bool bActivate)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                bActivate = false;

                // Send command
                long err;
                string strResult;
                // The reply is parsed as a decimal integer, and any nonzero value reads as active.
                err = PortQuery("Z\r", out strResult);
                if (err != 0) { return err; }

                // Check command answers
                bActivate = Convert.ToBoolean(Convert.ToInt32(strResult));
                return 0;
            }
        }

        /// <summary>
        /// Write a CV (program on the main)
        /// </summary>
        /// <param name="iAddress"></param>
        /// <param name="iValue"></param>
        /// <param name="bPagingMode"></param>
        /// <returns></returns>
        public long WriteCV(Int32 iAddress, Int32 iValue, Boolean bPagingMode)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Build a command
                string strCmd;
                // "V" selects paged mode and "C" selects direct mode. The address and value are
                // sent in decimal, so address 29 with value 6 in direct mode gives "C 29 6\r".
                if (bPagingMode) { strCmd = "V"; } else { strCmd = "C"; }
                strCmd += " {0} {1}\r";
                strCmd = String.Format(strCmd, iAddress, iValue);
                string strResult;
                // Uses the general query timeout rather than the CV timeout. Error markers in the
                // reply are reported through PortQuery's result.
                return PortQuery(strCmd, out strResult, _iWaitMsgTimeOut);
            }
        }

        /// <summary>
        /// Write a CV (program on the main)
        /// </summary>
        /// <param name="iAddress"></param>
        /// <param name="iValue"></param>
        /// <returns></returns>
        public long WriteCV(Int32 iAddress, Int32 iValue)
        {
            return WriteCV(iAddress, iValue, false);
        }

        /// <summary>
        /// Read a CV (program on the main)
        /// </summary>
        /// <param name="iAddress"></param>
        /// <param name="iValue"></param>
        /// <param name="bPagingMode"></param>
        /// <returns></returns>
        public long ReadCV(Int32 iAddress, out Int32 iValue, Boolean bPagingMode)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                iValue = 0;

                // Build a command
                string strCmd;
                // Sends the same letter as WriteCV but without a value, which makes the command a
                // read.
                if (bPagingMode) { strCmd = "V"; } else { strCmd = "C"; }
                strCmd += " {0}\r";
                strCmd = String.Format(strCmd, iAddress);
                string strResult;
                long err;
                // Uses ReadCvQueryTimeOut. A timeout is reported as ERR_HD_ANS_NO_ACK, because no
                // reply here means the decoder did not answer.
                err = PortQuery(strCmd, out strResult, _iWaitCvAnswerTimeOut);
                if (err == ERR_WAIT_TIMEOUT) { return ERR_HD_ANS_NO_ACK; }
                if (err != 0) { return err; }

                // Check command answers
                strResult = CleanAnswersMessage(strResult);
                // Strips "=" and every space, so "= h2A" becomes "h2A". A reply with only those
                // characters becomes empty.
                strResult = strResult.Replace("=", "");
                strResult = strResult.Replace(" ", "");

                // Sometime the SPROG respond by the CV value in a second anwser message.
                // Wait for receiving CV value incase of the 1st answer dosen't contain anything.
                if (strResult.Length == 0)
                {
                    // Reads a second reply when the first held only separators. PortRead is given
                    // the CV timeout in that case.
                    err = PortRead(out strResult, _iWaitCvAnswerTimeOut);
                    if (err != 0) { return err; }
                    strResult = CleanAnswersMessage(strResult);
                }

                // Manage device error ACK
                err = CheckErrorAck(strResult);
                // Matters mostly for a second reply, which still has its spaces, so "No Ack" can
                // match here. The first reply's markers were already checked inside PortQuery.
                if (err != 0) { return err; }

                strResult = strResult.Replace(" ", "");
                try
                {
                    strResult = strResult.TrimStart('h');
                    // Leading 'h' characters are trimmed, and the rest is parsed as hex, so "h2A"
                    // gives 42. Any parse failure returns ERR_HD_GET_CV_INVALID_ANSWER and leaves
                    // iValue at 0.
                    iValue = Int32.Parse(strResult, System.Globalization.NumberStyles.HexNumber);
                }
                catch (Exception)
                {
                    return ERR_HD_GET_CV_INVALID_ANSWER;
                }
                return 0;
            }
        }

        /// <summary>
        /// Read a CV (program on the main)
        /// </summary>
        /// <param name="iAddress"></param>
        /// <param name="iValue"></param>
        /// <returns></returns>
        public long ReadCV(Int32 iAddress, out Int32 iValue)
        {
            return ReadCV(iAddress, out iValue, false);
        }

        /// <summary>
        /// Read SPROG status
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public long GetSprogStatus(out SprogStatus status)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Send command
                long err;
                string strResult;
                status = null;
                // "S" requests the status. The cleaned reply goes straight to SprogStatus, which
                // leaves all readings at 0 when the reply does not split into four parts.
                err = PortQuery("S\r", out strResult);
                if (err != 0) { return err; }

                // Check command answers
                status = new SprogStatus(strResult);
                return 0;
            }
        }

        /// <summary>
        /// Switch the track power on to off
        /// </summary>
        /// <param name="bPowerON"></param>
        /// <returns></returns>
        public long SetTestBenchTrackPower(Boolean bPowerON)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Create a command
                string strCmd;
                // "+" turns track power on and "-" turns it off. Only a write is made, with no
                // reply check.
                if (bPowerON) { strCmd = "+"; } else { strCmd = "-"; }
                strCmd += "\r";

                return PortWrite(strCmd);
            }
        }

        /// <summary>
        /// Set SPC test bench train CAB address
        /// </summary>
        /// <param name="iTrainAddress"></param>
        /// <returns></returns>
        public long SetTestBenchAddress(Int32 iTrainAddress)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Create a command
                string strCmd = String.Format("A {0}\r", iTrainAddress);

                // Sends "A" with the address in decimal, for example "A 3\r". Only a write is
                // made.
                return PortWrite(strCmd);
            }
        }

        /// <summary>
        /// Get SPC test bench train CAB address
        /// </summary>
        /// <param name="iTrainAddress"></param>
        /// <returns></returns>
        public long GetTestBenchAddress(out Int32 iTrainAddress)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Send command
                iTrainAddress = -1;
                long err;
                string strResult;
                err = PortQuery("A\r", out strResult);
                if (err != 0) { return err; }

                // Check command answers
                strResult = strResult.Replace("= ", "");
                // After "= " is removed the rest is parsed as decimal, so "= 3" gives 3.
                // Int32.TryParse accepts surrounding whitespace. A failure sets the address to -1
                // and returns the invalid-address code.
                if (!Int32.TryParse(strResult, out iTrainAddress))
                {
                    iTrainAddress = -1;
                    return ERR_HD_GET_TEST_BENCH_ADDRESS_INVALID_ANSWER;
                }

                return 0;
            }
        }

        /// <summary>
        /// Set SPC test bench speed
        /// </summary>
        /// <param name="iSpeedStep"></param>
        /// <returns></returns>
        public long SetTestBenchSpeed(Int32 iSpeedStep)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Forward or Reverse direction
                string strCmd;
                // The sign of the step chooses the prefix, ">" for forward and "<" for reverse,
                // and the direction is remembered for later zero-speed and stop commands.
                if (iSpeedStep > 0)
                {
                    strCmd = "> ";
                    _eCurrentSpeedDirection = SpeedDirection.Forward;
                }
                else if(iSpeedStep < 0)
                {
                    strCmd = "< ";
                    _eCurrentSpeedDirection = SpeedDirection.Reverse;
                }
                else
                {
                    // A zero step keeps the previous direction, so a stop after reverse running
                    // sends "< 0".
                    if(_eCurrentSpeedDirection == SpeedDirection.Forward)
                    { strCmd = "> "; }
                    else { strCmd = "< "; }
                }

                // Calculate speed with speed offset
                long err;
                Int32 iProcessedSpeedStep;
                // May query the mode if none is cached. The nested GetMode call takes the same
                // lock again, which the re-entrant lock allows.
                err = ApplySpeedOffset(iSpeedStep, out iProcessedSpeedStep);
                if (err != 0) { return err; }

                // Create command
                strCmd += String.Format("{0}\r", Math.Abs(iProcessedSpeedStep));

                // The magnitude is sent because the prefix already carries the sign. With Sp28
                // set, -10 becomes "< 13\r".
                return PortWrite(strCmd);
            }
        }

        /// <summary>
        /// Set SPC test bench emergency stop
        /// </summary>
        /// <returns></returns>
        public long SetTestBenchSpeedEmergencyStop()
        {
            // Create command
            SprogMode mode;
            string strCmd;
            // Does not take the device lock. It reads the cached mode, or queries the device if
            // none is cached.
            long err = GetLastModeApplied(out mode);
            if (err != 0) { return err; }

            // Calculate speed min to create an emergency stop
            int iSpeedStepForEmergencyStop = 
                  (Convert.ToInt32(mode._10_Sp28) * 2) 
                + Convert.ToInt32(mode._11_Sp128);            

            // Sends the step in the current direction: 2 with Sp28 set, 1 with Sp128 set, and 0
            // with only Sp14 set. If both flags are set the two values add up.
            if (_eCurrentSpeedDirection == SpeedDirection.Forward)
            { strCmd = "> "; }
            else { strCmd = "< "; }
            strCmd += String.Format("{0}\r", iSpeedStepForEmergencyStop);

            return PortWrite(strCmd);

        }

        /// <summary>
        /// Set SPC test bench locomotive functions
        /// </summary>
        /// <returns></returns>
        public long SetTestBenchFunction(Int32 iAddress, int iFunction, bool bActivate)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Create command name
                List<Byte> listBytes = new List<Byte>();
                BitArray byteValue = new BitArray(8, false); ;
                BitArray byteValue2  = null;
                // Records the new state before the instruction is built. The group's other flags
                // come from earlier calls. iFunction must be 0 to 28 to index the array.
                _abFctStatus[iFunction] = bActivate;

                // Address
                if (iAddress < 100) { listBytes.Add((Byte)iAddress); }
                else
                {
                    // Addresses below 100 use one byte. Larger ones use two bytes, 192 plus the
                    // high byte, then the low byte. For example, 1234 gives 196 (0xC4) and 210
                    // (0xD2).
                    listBytes.Add((Byte)(192 + iAddress / 256));
                    listBytes.Add((Byte)(iAddress % 256));
                }

                // Functions
                if (iFunction < 5)
                {
                    // F0 to F4 use pattern 100 in bits 7 to 5, F0 in bit 4, and F4 to F1 in bits 3
                    // to 0. With F0 and F1 on, the byte is 0x91.
                    byteValue[7] = true;
                    byteValue[6] = false;
                    byteValue[5] = false;
                    byteValue[4] = _abFctStatus[0];
                    byteValue[3] = _abFctStatus[4];
                    byteValue[2] = _abFctStatus[3];
                    byteValue[1] = _abFctStatus[2];
                    byteValue[0] = _abFctStatus[1];
                }
                else if (iFunction >= 5 && iFunction < 9)
                {
                    // F5 to F8 use the 1011 prefix (base 0xB0), with F8 to F5 in bits 3 to 0.
                    byteValue[7] = true;
                    byteValue[6] = false;
                    byteValue[5] = true;
                    byteValue[4] = true;
                    byteValue[3] = _abFctStatus[8];
                    byteValue[2] = _abFctStatus[7];
                    byteValue[1] = _abFctStatus[6];
                    byteValue[0] = _abFctStatus[5];
                }
                else if(iFunction >= 9 && iFunction < 13)
                {
                    // F9 to F12 use the 1010 prefix (base 0xA0), with F12 to F9 in bits 3 to 0.
                    byteValue[7] = true;
                    byteValue[6] = false;
                    byteValue[5] = true;
                    byteValue[4] = false;
                    byteValue[3] = _abFctStatus[12];
                    byteValue[2] = _abFctStatus[11];
                    byteValue[1] = _abFctStatus[10];
                    byteValue[0] = _abFctStatus[9];
                }
                else if (iFunction >= 13 && iFunction < 21)
                {
                    // F13 to F20 need a fixed leading byte 0xDE plus a second byte that holds F20
                    // in bit 7 down to F13 in bit 0.
                    byteValue[7] = true;
                    byteValue[6] = true;
                    byteValue[5] = false;
                    byteValue[4] = true;
                    byteValue[3] = true;
                    byteValue[2] = true;
                    byteValue[1] = true;
                    byteValue[0] = false;

                    byteValue2 = new BitArray(8, false);
                    byteValue2[7] = _abFctStatus[20];
                    byteValue2[6] = _abFctStatus[19];
                    byteValue2[5] = _abFctStatus[18];
                    byteValue2[4] = _abFctStatus[17];
                    byteValue2[3] = _abFctStatus[16];
                    byteValue2[2] = _abFctStatus[15];
                    byteValue2[1] = _abFctStatus[14];
                    byteValue2[0] = _abFctStatus[13];
                }
                else if (iFunction >= 21 && iFunction < 29)
                {
                    byteValue[7] = true;
                    byteValue[6] = true;
                    byteValue[5] = false;
                    byteValue[4] = true;
                    byteValue[3] = true;
                    byteValue[2] = true;
                    byteValue[1] = true;
                    byteValue[0] = true;

                    // F21 to F28 use leading byte 0xDF, with F28 down to F21 in the second byte.
                    // Function numbers above 28 are not matched by any group.
                    byteValue2 = new BitArray(8, false);
                    byteValue2[7] = _abFctStatus[28];
                    byteValue2[6] = _abFctStatus[27];
                    byteValue2[5] = _abFctStatus[26];
                    byteValue2[4] = _abFctStatus[25];
                    byteValue2[3] = _abFctStatus[24];
                    byteValue2[2] = _abFctStatus[23];
                    byteValue2[1] = _abFctStatus[22];
                    byteValue2[0] = _abFctStatus[21];
                }

                // Create command name
                listBytes.AddRange(ConvertToListBytes(byteValue, byteValue2));

                // Send command
                return PortWrite(BuildOutputCommand(listBytes));
            }
        }

        /// <summary>
        /// Set SPC test bench accessory functions
        /// </summary>
        /// <returns></returns>
        public long SetTestBenchFunctionAccessory(Int32 iAddress, int iFunction, bool bActivate)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Set command name
                List<Byte> listBytes = new List<Byte>();
                BitArray byteValue1 = new BitArray(8, false);
                BitArray byteValue2 = new BitArray(8, false);

                // Create addresses bit array
                if (iAddress < 512) 
                {
                    // The first byte is 128 plus the address modulo 64. For address 100 that is
                    // 128 + 36 = 164 (0xA4). Addresses of 512 or more return -100 without sending
                    // anything.
                    byteValue1 = CreateBitArrayFromByte((Byte)((128) + (iAddress % 64)));
                    // Inverts the address divided by 64 and keeps three bits. For address 100, 100
                    // / 64 = 1, and ~1 & 7 = 6, so the bits are 110. These go into bits 6 to 4 of
                    // the second byte.
                    Byte bHiPart = (Byte)((~(Byte)(iAddress / 64)) & (Byte)(7));
                    BitArray bitHiPart = CreateBitArrayFromByte(bHiPart);
                    byteValue2[6] = bitHiPart[2];
                    byteValue2[5] = bitHiPart[1];
                    byteValue2[4] = bitHiPart[0];
                }
                else { return -100; }
                

                // Create second part
                byteValue2[7] = true;
                // Bit 7 of the second byte is fixed at 1 and bit 3 carries the on/off state.
                byteValue2[3] = bActivate;
                // Only the low three bits of iFunction are used, so functions 8 and 0 give the
                // same bits. Address 100 with function 2 switched on yields the second byte 1110
                // 1010 (0xEA).
                BitArray bitLoPart = CreateBitArrayFromByte((byte)iFunction);
                byteValue2[2] = bitLoPart[2];
                byteValue2[1] = bitLoPart[1];
                byteValue2[0] = bitLoPart[0];

                // Create command name
                listBytes.AddRange(ConvertToListBytes(byteValue1, byteValue2));

                // Send command
                return PortWrite(BuildOutputCommand(listBytes));
            }
        }

        /// <summary>
        /// Set test bench output current limit
        /// </summary>
        /// <param name="iCurrentLimit"></param>
        /// <returns></returns>
        public long SetTestBenchOutputCurrentLimit(Int32 iCurrentLimit)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Sends "I" with the limit in decimal. Only a write is made.
                return PortWrite(String.Format("I {0}\r", iCurrentLimit));
            }
        }

        /// <summary>
        /// Get test bench output current limit
        /// </summary>
        /// <param name="iCurrentLimit"></param>
        /// <returns></returns>
        public long GetTestBenchOutputCurrentLimit(out Int32 iCurrentLimit)
        {
            lock (_lockSprogDevice)
            {
                #region VARIABLES
                #endregion

                // Send command
                iCurrentLimit = -1;
                long err;
                string strResult;
                err = PortQuery("I\r", out strResult);
                if (err != 0) { return err; }

                // Check command answers
                strResult = strResult.Replace("= ", "");
                // Parsed the same way as the test-bench address. Failure sets the value to -1 and
                // returns the current-limit code.
                if (!Int32.TryParse(strResult, out iCurrentLimit))
                {
                    iCurrentLimit = -1;
                    return ERR_HD_GET_TEST_BENCH_OUTPUT_CURRENT_LIMIT_INVALID_ANSWER;
                }

                return 0;
            }
        }
        #endregion
        #endregion
    }


    #region ----- [CLASS.SPROG.MODE] -----
    /// <summary>
    /// Stores the 16 SPROG mode flags as bits, index 0 being the least significant bit of the mode
    /// value. Named properties cover bits 0, 3 to 6 and 8 to 12, and the remaining bits stay
    /// reachable only through the hex and decimal conversions.
    /// </summary>
    public class SprogMode
    {
        #region DECLARATIONS
        private const Int32 ARRAY_LENGTH = 16;

        /// <summary>
        /// Replaced as a whole by SetFromHexValue. The guards in GetParam and SetParam skip access
        /// if the array is ever shorter than 16 bits.
        /// </summary>
        private BitArray _bitArrayMode;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Constructor
        /// </summary>
        public SprogMode()
        {
            // BitArray(int) already starts all bits false, and SetAll repeats that explicitly.
            _bitArrayMode = new BitArray(ARRAY_LENGTH);
            _bitArrayMode.SetAll(false);
        }

        /// <summary>
        /// Constrcutor with SPROG Hex string value
        /// </summary>
        public SprogMode(string strHexValue) : this()
        {
            // Parses the hex text into the flags. Text that cannot be parsed leaves the mode with
            // all bits clear.
            SetFromHexValue(strHexValue);
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Get mode status for a specific parameter
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool GetParam(Int32 index)
        {
            // For a correctly sized array, an index of 16 or more still makes BitArray.Get throw.
            // The length guard only covers a short array.
            if(_bitArrayMode.Length < ARRAY_LENGTH) { return false; }
            return _bitArrayMode.Get(index);
        }

        /// <summary>
        /// Set mode status for a specific parameter
        /// </summary>
        /// <param name="index"></param>
        private void SetParam(Int32 index, bool status)
        {
            if(_bitArrayMode.Length < ARRAY_LENGTH) { return; }
            _bitArrayMode.Set(index, status);
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Calculate the SPROG mode value as an hexadecimal string
        /// </summary>
        /// <returns></returns>
        public string CalculateHexValue()
        {
            // Formats the same number as CalculateDecValue in lowercase hex, so 1025 becomes
            // "401".
            return CalculateDecValue().ToString("x");
        }

        /// <summary>
        /// Calculat teh SPROG mode value as an decimal string
        /// </summary>
        /// <returns></returns>
        public Int32 CalculateDecValue()
        {
            // The two bytes hold bits 0 to 7 and 8 to 15. ToInt16 reads them in machine byte
            // order, which on a little-endian machine maps bit n to 2 to the power n. Unlock plus
            // Sp28 gives 1 + 1024 = 1025.
            byte[] bytes = new byte[2];
            _bitArrayMode.CopyTo(bytes, 0);
            return BitConverter.ToInt16(bytes, 0);
        }

        /// <summary>
        /// Set SPROG value from an hexa
        /// </summary>
        /// <param name="strHexValue"></param>
        public void SetFromHexValue(string strHexValue)
        {
            try
            {
                // The 16-bit value is split back into bytes, so each bit index matches the same
                // bit of the parsed number. Any parse exception is swallowed and the previous bits
                // are kept.
                var bytes = BitConverter.GetBytes(Int16.Parse(strHexValue, System.Globalization.NumberStyles.HexNumber));
                _bitArrayMode = new BitArray(bytes);
            }
            catch { }
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Each property reads or writes one bit at the index in its name. For example, _00_Unlock
        /// maps to bit 0.
        /// </summary>
        public bool _00_Unlock
        {
            get { return GetParam(0); }
            set { SetParam(0, value); }
        }

        public bool _03_CalcError
        {
            get { return GetParam(3); }
            set { SetParam(3, value); }
        }

        public bool _04_RrMode
        {
            get { return GetParam(4); }
            set { SetParam(4, value); }
        }

        /// <summary>
        /// ZTC mode status
        /// </summary>
        public bool _05_ZtcMode
        {
            get { return GetParam(5); }
            set { SetParam(5, value); }
        }

        /// <summary>
        /// BlueLine mode status
        /// </summary>
        public bool _06_BlueLine
        {
            get { return GetParam(6); }
            set { SetParam(6, value); }
        }

        public bool _08_Direction
        {
            get { return GetParam(8); }
            set { SetParam(8, value); }
        }

        /// <summary>
        /// Bits 9 to 11 select the speed-step mode. SprogDevice derives the speed offset and the
        /// emergency-stop step from them.
        /// </summary>
        public bool _09_Sp14
        {
            get { return GetParam(9); }
            set { SetParam(9, value); }
        }

        public bool _10_Sp28
        {
            get { return GetParam(10); }
            set { SetParam(10, value); }
        }

        public bool _11_Sp128
        {
            get { return GetParam(11); }
            set { SetParam(11, value); }
        }

        /// <summary>
        /// 0 for short, 1 for long
        /// </summary>
        public bool _12_LongAddress
        {
            get { return GetParam(12); }
            set { SetParam(12, value); }
        }
        #endregion
    }
    #endregion

    #region ----- [CLASS.SPROG.STATUS] -----
    /// <summary>
    /// Holds three numbers parsed from a hex status reply. Every value stays 0 unless the reply
    /// splits into exactly four parts.
    /// </summary>
    public class SprogStatus
    {
        #region DECLARATIONS
        /// <summary>
        /// Raw readings as parsed. No unit conversion is applied.
        /// </summary>
        private int _AN0;
        private int _AN1;
        private int _AN2;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Construtor
        /// </summary>
        public SprogStatus(string strHexAnswer)
        {
            _AN0 = 0;
            _AN1 = 0;
            _AN2 = 0;

            // Parsing runs at construction, so a status object is fixed once created.
            SetFromHexAnswer(strHexAnswer);
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Converst Hexa string to deimal
        /// </summary>
        /// <param name="strHexValue"></param>
        /// <returns></returns>
        private int ConverHexToDecimal(string strHexValue)
        {
            return int.Parse(strHexValue, System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// Set SPROG status from an hexa answer
        /// </summary>
        /// <param name="strHexValues"></param>
        private void SetFromHexAnswer(string strHexValues)
        {
            // Null or empty text leaves all readings at 0.
            if (String.IsNullOrEmpty(strHexValues)) { return; }

            // Splitting on "h" drops empty parts. For example, "X h1A h2B h3C" yields "X ", "1A ",
            // "2B " and "3C".
            string[] strValues = strHexValues.Split(new string[] { "h" }, StringSplitOptions.RemoveEmptyEntries);
            // Any count other than four, including a reply with more hex fields, leaves all
            // readings at 0. The text before the first "h" is ignored.
            if (strValues.Length != 4) { return; }

            // Spaces are removed before parsing, so the example gives 26, 43 and 60. A part that
            // is not valid hex makes int.Parse throw, and the exception leaves the constructor.
            _AN0 = ConverHexToDecimal(strValues[1].Replace(" ", ""));
            _AN1 = ConverHexToDecimal(strValues[2].Replace(" ", ""));
            _AN2 = ConverHexToDecimal(strValues[3].Replace(" ", ""));
        }
        #endregion

        #region PROPERITES
        public int AN0 { get { return _AN0; } }
        /// <summary>
        /// Exposes the second parsed value under a descriptive name, while the first and third keep
        /// their raw names.
        /// </summary>
        public int OutputReading { get { return _AN1; } }
        public int AN2 { get { return _AN2; } }
        #endregion
    }
    #endregion

    /// <summary>
    /// SetTestBenchSpeed stores the direction here, and the zero-speed and emergency-stop commands
    /// read it back to pick the "&gt;" or "&lt;" prefix.
    /// </summary>
    enum SpeedDirection
    {
        Reverse = -1,
        Forward = 1,
    }
}
