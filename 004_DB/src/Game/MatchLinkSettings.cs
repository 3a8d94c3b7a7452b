/*
 * Holds per-link matchmaking settings. Each MatchLinkConfig carries an id, a player range, a
 * matchmaking mode and a connection type. The MatchLinkSettings component keeps a list of them
 * behind a write-only property.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using DB;
using Ixtarex.Aspects;
using Object = System.Object;

namespace Game
{
	[System.Serializable]
	public class MatchLinkConfig
	{
		string m_Id = string.Empty;
		/// <summary>
		/// Both bounds default to 2, so an unset config describes a two-player match.
		/// </summary>
		int m_MinPlayers = 2;
		int m_MaxPlayers = 2;
		MatchmakingMode m_MatchmakingMode = MatchmakingMode.MODE_QUICK;
		DB.MatchConnectionType m_connectionType = DB.MatchConnectionType.UNKNOWN;

		public string Id { set { m_Id = value; } }
		public int MinPlayers { set { m_MinPlayers = value; } }
		public int MaxPlayers { set { m_MaxPlayers = value; } }
		public MatchmakingMode MatchmakingMode { set { m_MatchmakingMode = value; } }
		public DB.MatchConnectionType ConnectionType { set { m_connectionType = value; } }
	}

	public class MatchLinkSettings : Component, IFastAccess
	{
		[FastAccess]
		List<MatchLinkConfig> matchLinks;
		public List<MatchLinkConfig> MatchLinks { set { matchLinks = value; } }
	}
}
