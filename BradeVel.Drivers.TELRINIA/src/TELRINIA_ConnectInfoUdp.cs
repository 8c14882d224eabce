using System;

namespace BradeVel.Drivers.TELRINIA {
	/// <summary>
	/// One UDP connection of the connection mediation equipment (a row of the UDP grid)
	/// </summary>
	public struct TELRINIA_ConnectInfoUdp {
		/// <summary>
		/// IP address of the equipment (UDP has no unused IP)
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
