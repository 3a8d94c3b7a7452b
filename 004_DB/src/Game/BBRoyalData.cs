/*
 * Holds one player's results and round state for a royal session: placing, score totals, hit and
 * streak records, ratings before and after with their delta, win count and round flags.
 * ResetRoyalData returns every field to the same values the initializers give and then calls
 * BBRoyal.SaveSessionData.
 */
using System;
using System.Runtime.CompilerServices;

namespace Game
{
	[Serializable]
	public class BBRoyalData
	{
		public int place = 0;
		public int totalScore = 0;
		public int bestLastRoundScore = 0;
		public int bestSingleHitLastRound = 0;
		public int swingsMade = 0;
		public int homeRunCount = 0;
		public int topHomeRunStreak = 0;
		public int totalTargetsHit = 0;
		public float longestBallDistance = 0f;
		public int prevRating = 0;
		public int afterRating = 0;
		public int ratingDelta = 0;
		public string playerAvatarPath = "";
		public int winCount = 0;
		public bool newRoundStart = true;
		public int superTargetsLeftForThisRound = 0;
		public bool connectionLost = false;

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public BBRoyalData()
		{
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ResetRoyalData()
		{
			place = 0;
			totalScore = 0;
			bestLastRoundScore = 0;
			bestSingleHitLastRound = 0;
			swingsMade = 0;
			homeRunCount = 0;
			topHomeRunStreak = 0;
			totalTargetsHit = 0;
			longestBallDistance = 0f;
			prevRating = 0;
			afterRating = 0;
			ratingDelta = 0;
			playerAvatarPath = "";
			winCount = 0;
			newRoundStart = true;
			superTargetsLeftForThisRound = 0;
			connectionLost = false;
			// Called only after every field is cleared, so the save call runs on the reset values.
			BBRoyal.SaveSessionData();
		}

		/// <summary>
		/// other must be non-null. The avatar path string is shared, but strings cannot change in
		/// place, so the copy stays independent.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public BBRoyalData(BBRoyalData other)
		{
			place = other.place;
			totalScore = other.totalScore;
			bestLastRoundScore = other.bestLastRoundScore;
			bestSingleHitLastRound = other.bestSingleHitLastRound;
			swingsMade = other.swingsMade;
			homeRunCount = other.homeRunCount;
			topHomeRunStreak = other.topHomeRunStreak;
			totalTargetsHit = other.totalTargetsHit;
			longestBallDistance = other.longestBallDistance;
			prevRating = other.prevRating;
			afterRating = other.afterRating;
			ratingDelta = other.ratingDelta;
			playerAvatarPath = other.playerAvatarPath;
			winCount = other.winCount;
			newRoundStart = other.newRoundStart;
			superTargetsLeftForThisRound = other.superTargetsLeftForThisRound;
			connectionLost = other.connectionLost;
		}
	}
}
