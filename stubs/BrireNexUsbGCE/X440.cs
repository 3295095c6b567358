// Stand-in for BrireNex.UsbGCE.X440, the driver of the USB relay board (4 relays) that switches the
// programming track. The board is not available here: this class opens the board by its port name and
// keeps, between Init and Close, the relay states it was set to.
using System;

namespace BrireNex.UsbGCE
{
	public class X440
	{
		public const int RELAY_COUNT = 4;

		private readonly bool[] _relayStates = new bool[RELAY_COUNT];
		private bool _isOpen;

		public string PortName { get; set; }

		/// <summary>
		/// Opens the board on PortName.
		/// </summary>
		public void Init()
		{
			if (string.IsNullOrEmpty(PortName))
				throw new InvalidOperationException("X440: no port name set");
			_isOpen = true;
		}

		/// <summary>
		/// Switches relay iRelay (0 to 3) on or off; the board must be open.
		/// </summary>
		public void SetState(int iRelay, bool bState)
		{
			if (!_isOpen)
				throw new InvalidOperationException($"X440: port {PortName} is not open");
			if (iRelay < 0 || iRelay >= RELAY_COUNT)
				throw new ArgumentOutOfRangeException(nameof(iRelay));
			_relayStates[iRelay] = bState;
		}

		public void Close()
		{
			_isOpen = false;
		}
	}
}
