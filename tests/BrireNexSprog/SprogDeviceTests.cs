using BrireNex;
using BrireNex.Sprog;
using Xunit;

namespace DccSuite.Tests.BrireNexSprog
{
    public class SprogDeviceTests : System.IDisposable
    {
        private readonly SprogStandIn _standIn = new SprogStandIn();
        private readonly SprogDevice _sprog;

        public SprogDeviceTests()
        {
            _sprog = new SprogDevice { PortName = _standIn.PortName };
        }

        public void Dispose()
        {
            _sprog.Close();
            _standIn.Dispose();
        }

        [Fact]
        public void InitOpensThePortAndIdentifiesTheSprog()
        {
            // A successful Init returns 0, leaves the port open and stores an identification reply
            // that contains DEVICE_ID_CHECKING.
            Assert.Equal(0, _sprog.Init());
            Assert.True(_sprog.IsSerialPortOpen);
            Assert.Contains(SprogDevice.DEVICE_ID_CHECKING, _sprog.DeviceIdentification);
        }

        /// <summary>
        /// Runs once per programming mode, so the write and read path with paging and the path
        /// without it must both round-trip 0x26 on CV 29.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ReadCvReturnsTheValueWritten(bool bPagingMode)
        {
            Assert.Equal(0, _sprog.Init());
            Assert.Equal(0, _sprog.WriteCV(29, 0x26, bPagingMode));
            Assert.Equal(0, _sprog.ReadCV(29, out int iValue, bPagingMode));
            Assert.Equal(0x26, iValue);
        }

        [Fact]
        public void GetModeReturnsTheModeSet()
        {
            Assert.Equal(0, _sprog.Init());
            // Only Sp28 and LongAddress are set, so reading the mode back must show those two
            // flags and leave Sp128 false.
            Assert.Equal(0, _sprog.SetMode(new SprogMode { _10_Sp28 = true, _12_LongAddress = true }));
            Assert.Equal(0, _sprog.GetMode(out SprogMode mode));
            Assert.True(mode._10_Sp28 && mode._12_LongAddress && !mode._11_Sp128);
        }

        [Fact]
        public void SpeedAndFunctionCommandsReachTheDeviceAsBuilt()
        {
            Assert.Equal(0, _sprog.Init());
            Assert.Equal(0, _sprog.SetMode(new SprogMode { _10_Sp28 = true }));
            // Traced through the expected commands: speed 10 becomes forward "> 13", speed -5
            // becomes reverse "< 8", and speed 0 stays in reverse as "< 0".
            Assert.Equal(0, _sprog.SetTestBenchSpeed(10));
            Assert.Equal(0, _sprog.SetTestBenchSpeed(-5));
            Assert.Equal(0, _sprog.SetTestBenchSpeed(0));
            // In the expected packets, address 3 is the single byte 03 and F0 on is 90. Address
            // 3000 (0x0BB8) becomes the two bytes cb b8, and F13 on is the pair de 01.
            Assert.Equal(0, _sprog.SetTestBenchFunction(3, 0, true));
            Assert.Equal(0, _sprog.SetTestBenchFunction(3000, 13, true));

            // Sp28 shifts every non-zero speed step by 3; speed 0 keeps the last direction.
            foreach (string strCmd in new[] { "?", "M 1024", "> 13", "< 8", "< 0", "O 03 90 ", "O cb b8 de 01 " })
            {
                Assert.Equal(strCmd, _standIn.NextCommand());
            }
        }

        [Fact]
        public void TestBenchSetsTheCabAddressSwitchesAnAccessoryAndTheTrackPower()
        {
            Assert.Equal(0, _sprog.Init());
            // Each call maps to one expected command in order. Setting the address sends "A 1234",
            // reading it sends a bare "A", power on and off send "+" and "-", and each status read
            // sends "S".
            Assert.Equal(0, _sprog.SetTestBenchAddress(1234));
            Assert.Equal(0, _sprog.GetTestBenchAddress(out int iAddress));
            Assert.Equal(0, _sprog.SetTestBenchFunctionAccessory(100, 3, true));
            Assert.Equal(0, _sprog.SetTestBenchTrackPower(true));
            Assert.Equal(0, _sprog.GetSprogStatus(out SprogStatus powerOn));
            Assert.Equal(0, _sprog.SetTestBenchTrackPower(false));
            Assert.Equal(0, _sprog.GetSprogStatus(out SprogStatus powerOff));

            Assert.Equal(1234, iAddress);
            // The stand-in's output current: 5 with the track powered and the loco stopped, none without power.
            Assert.Equal(new[] { 5, 0 }, new[] { powerOn.OutputReading, powerOff.OutputReading });
            // Accessory 100: 128 + 100 % 64, then the inverted high address bits (110), on, output 3.
            foreach (string strCmd in new[] { "?", "A 1234", "A", "O a4 eb ", "+", "S", "-", "S" })
            {
                Assert.Equal(strCmd, _standIn.NextCommand());
            }
        }

        [Theory]
        [InlineData(2000, SprogDevice.ERR_HD_ANS_ERROR)]
        [InlineData(900, SprogDevice.ERR_HD_ANS_NO_ACK)]
        public void ReadCvGivesTheDeviceErrorReply(int iAddress, long lExpected)
        {
            Assert.Equal(0, _sprog.Init());
            Assert.Equal(lExpected, _sprog.ReadCV(iAddress, out _));
        }

        [Fact]
        public void SilentDeviceTimesOutAndRaisesItsMessage()
        {
            _standIn.Silence();
            _sprog.QueryTimeOut = 200;
            _sprog.ReadCvQueryTimeOut = 200;

            long lErr = _sprog.Init();
            Assert.Equal(SprogDevice.ERR_WAIT_TIMEOUT, lErr);
            // A read on a silent device is expected to report a missing acknowledgement, not the
            // wait-timeout code that Init returns.
            Assert.Equal(SprogDevice.ERR_HD_ANS_NO_ACK, _sprog.ReadCV(1, out _));
            // ThrowException turns the Init code into a DeviceException whose message names the
            // port.
            DeviceException exc = Assert.Throws<DeviceException>(() => _sprog.ThrowException(lErr));
            Assert.Contains(_standIn.PortName, exc.Message);
        }

        [Fact]
        public void InitOnAMissingPortFails()
        {
            // This is a separate device whose port name does not exist, so Init fails while
            // opening the port. The field device is never initialised in this test.
            var sprog = new SprogDevice { PortName = _standIn.PortName + "-missing" };
            Assert.Equal(SerialPortDevice.ERR_COM_OPEN, sprog.Init());
        }
    }
}
