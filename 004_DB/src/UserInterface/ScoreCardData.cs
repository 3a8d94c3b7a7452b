/*
 * Holds the final score card: the match result and whether it was conceded. For each of home and
 * away it also holds the club id, username, score and avatar bitmap.
 */
using Ixtarex.Engine.UI.Flash.Display;
using DB;
using Game;

namespace UserInterface
{
	public struct ScoreCardData
	{
		public Result     matchResult;
		public bool       conceded;
		public Club.ID	  homeClubId;
		public string     homeUsername;
		public int        homeScore;
		public BitmapData homeAvatar;
		public Club.ID	  awayClubId;
		public int        awayScore;
		public string     awayUsername;
    	public BitmapData awayAvatar;
  	}
}
