using System;

namespace BradeVel.Drivers.TELRINIA {
	/// <summary>
	/// Connection mediation equipment TCPIP connection information
	/// </summary>
	public struct TELRINIA_TcpInfo {
		/// <summary>
		/// Connections (16 entries, of which usConCount are in use)
		/// </summary>
		public TELRINIA_ConnectInfoTcp[]	stConInfo;
		/// <summary>
		/// Number of connections (1 - 16)
		/// </summary>
		public ushort						usConCount;
		/// <summary>
		/// Are the connections limited to the defined equipment?
		/// </summary>
		public bool							bLimitConnection;
	}
}
