using System;

namespace BradeVel.Drivers.TELRINIA {
	/// <summary>
	/// One TCP connection of the connection mediation equipment (a row of the TCP grid)
	/// </summary>
	public struct TELRINIA_ConnectInfoTcp {
		/// <summary>
		/// Port number of the display for this connection (1024 - 65535)
		/// </summary>
		public ushort			usMyPortNo;
		/// <summary>
		/// Is the IP address used? (false = unused)
		/// </summary>
		public bool				bUseIpAddress;
		/// <summary>
		/// IP address of the equipment (kept while unused)
		/// </summary>
		public string			strIpAddress;
		/// <summary>
		/// Is the port number used? (false = unused)
		/// </summary>
		public bool				bUsePort;
		/// <summary>
		/// Port number of the equipment (0 - 65535, kept while unused)
		/// </summary>
		public ushort			usPortNo;
	}
}
