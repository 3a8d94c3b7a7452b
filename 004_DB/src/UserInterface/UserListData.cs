/*
 * One row in a user list: id, position, name, points, and games played, won and lost with a
 * percentage. It also has mvp, hr, rbi and era figures, plus flags for challenge, friend, online
 * and current user.
 */
using Ixtarex.Engine;
using DB;
using UserInterface;
using Game;

namespace UserInterface
{
	public struct UserListData
	{
		public int userId;
		public int position;
		public string username;
		public int points;
		public int gamesPlayed;
		public int gamesWon;
		public int gamesLost;
		public float percentage;
		public int mvp;
		public int hr;
		public int rbi;
		public float era;
		public bool canChallenge;
		public bool isFriend;
		public bool isOnline;
		public bool isCurrentUser;
	}
}
