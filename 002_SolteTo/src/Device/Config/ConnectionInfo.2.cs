/*
 * Plain holder for the details recorded about the most recent device connection. Every property
 * reads and writes its backing field directly, with no validation, events or locking.
 */
using System;

namespace SolteTo.Device.Config
{
	public class ConnectionInfo
	{
		// Connection state
		private DateTime _lastConnection = DateTime.MinValue;
		/// <summary>
		/// Starts at DateTime.MinValue until a caller sets it.
		/// </summary>
		public DateTime LastConnection
		{
			get { return _lastConnection; }
			set { _lastConnection = value; }
		}

		// Ip address
		private string _address = null;
		/// <summary>
		/// Null until set; the string is stored as given, with no parsing.
		/// </summary>
		public string LastIpAddress
		{
			get { return _address; }
			set { _address = value; }
		}

		// Ip port
		private int _port;
		/// <summary>
		/// Defaults to 0 until set.
		/// </summary>
		public int LastPort
		{
			get { return _port; }
			set { _port = value; }
		}

		// Device MAC address - last connected device
		private string _macAddress = null;
		public string LastMacAddress
		{
			get { return _macAddress; }
			set { _macAddress = value; }
		}

		// User HW name
		private string _userHwName = null;
		public string LastUserHwName
		{
			get { return _userHwName; }
			set { _userHwName = value; }
		}

		// Last amp type
		private bool _is220Amp = false;
		public bool LastAmpIs220
		{
			get { return _is220Amp; }
			set { _is220Amp = value; }
		}

	}
}
