namespace Common {

	/// <summary>
	/// A plain holder with no checks, so any field may stay null or zero.
	/// </summary>
	public class HostInfo {
		public string serverIP;
		public string serverName;
		public int multiplayerVersionNumber;
	}
}
