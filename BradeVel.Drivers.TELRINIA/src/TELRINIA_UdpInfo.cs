using System;

namespace BradeVel.Drivers.TELRINIA {
	/// <summary>
	/// Connection mediation equipment UDP connection information
	/// </summary>
	public struct TELRINIA_UdpInfo {
		/// <summary>
		/// Connections (32 entries, of which usConCount are in use)
		/// </summary>
		public TELRINIA_ConnectInfoUdp[]	stConInfo;
		/// <summary>
		/// Number of connections (1 - 32)
		/// </summary>
		public ushort						usConCount;
		/// <summary>
		/// Are the connections limited to the defined equipment?
		/// </summary>
		public bool							bLimitConnection;
	}
}
