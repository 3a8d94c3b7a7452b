/*
 * Holds the innings scoreboard: both club ids, and a list with one away/home score pair per
 * inning. It also holds away/home totals for runs, hits and errors.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using DB;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface;
using Game;

namespace UserInterface
{
	public struct InningsScoreboardData
	{
		public Club.ID             awayClubId;
		public Club.ID             homeClubId;
		public List<HomeAndAwayTeamValues> inningScores;
		public HomeAndAwayTeamValues totalRuns;
		public HomeAndAwayTeamValues totalHits;
		public HomeAndAwayTeamValues totalErrors;
	}
}
