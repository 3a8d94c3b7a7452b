/*
 * Tracks one match connection: its id, type, status and hosting wishes. Each status is a single
 * bit, and IsActive masks the current status against the Active flag set. Apart from ConnectionId,
 * the properties can only be set.
 */
using Game;
using System;
using Object = System.Object;

namespace Game
{
	public class MatchConnection
	{
		//--------------------
		// Constants
		public enum MatchConnectionFlags 
		{
			/// <summary>
			/// Active is Stable | Unstable | Critical, that is 4 | 8 | 16 = 28.
			/// </summary>
			Active = (int)(MatchConnectionStatus.Stable | MatchConnectionStatus.Unstable | MatchConnectionStatus.Critical),  
			Inactive = (int)(MatchConnectionStatus.NotConnected | MatchConnectionStatus.Connecting | MatchConnectionStatus.FailedToConnect | MatchConnectionStatus.ConnectionLost | MatchConnectionStatus.Reconnecting | MatchConnectionStatus.Cancelled)	
		}
		
		public enum MatchConnectionStatus 
		{
			/// <summary>
			/// Zero sets no bit, so it adds nothing to Inactive and IsActive is false for it.
			/// </summary>
			NotConnected = 0,
			
			Connecting = 1 << 0,
			FailedToConnect = 1 << 1,
			
			Stable = 1 << 2,
			Unstable = 1 << 3,
			Critical = 1 << 4,
			ConnectionLost = 1 << 5,
			Reconnecting = 1 << 6,
			Cancelled = 1 << 7 
		}
		//--------------------
		// Private members
	    string m_connectionId;
		DB.MatchConnectionType m_connectionType = DB.MatchConnectionType.UNKNOWN;
	    MatchConnectionStatus m_status = MatchConnectionStatus.NotConnected;
	    bool m_isHost;
	    bool m_wouldLikeToHost;
		//--------------------
		
		public string ConnectionId { get {return m_connectionId;} protected set {m_connectionId = value;} }
		public DB.MatchConnectionType ConnectionType {set{ m_connectionType = value; }}
	    public MatchConnectionStatus ConnectionStatus { set { m_status = value; } }
	    public bool IsHost { set { m_isHost = value; } }
	    public bool WouldLikeToHost { set { m_wouldLikeToHost = value; } }

	    /// <summary>
	    /// Example: Unstable (8) &amp; 28 = 8, so active; ConnectionLost (32) &amp; 28 = 0, so not
	    /// active.
	    /// </summary>
	    public bool IsActive { get { return ((int)m_status & (int)MatchConnectionFlags.Active) != 0; } }

	    public MatchConnection (string connectionId)
		{
	        m_connectionId = connectionId;
	    }
	}
}
