/*
 * Shows a club's name and a star count against a target for the player's current career tier.
 * SetData starts from the stage progress values; for specific clubs it replaces them with the
 * stars won in one of the tier's club slots and a target from the tier's star requirements. It
 * then sets the star display and, when the target is reached, the overstar loop.
 */
using Ixtarex.Aspects;
using DB;
using Game;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Localization;
using UnityEngine;
using UnityEngineDebug = UnityEngine.Debug;
using UserInterface.Menus.Customization;
using UserInterface.Menus.Shared.Rooms;

namespace UserInterface.Menus.Career
{
	public partial class TeamSelectProgress : MovieClip, IFastAccess
	{
		public Textfield title;
		public StatsStarsBase stars;
		/// <summary>
		/// Mapping of club, tier slot and rank: CLUB_LAGOS_RAPTORS slot 1, rank 1; CLUB_BERLIN_FC
		/// slot 2, rank 0; CLUB_CHICAGO_STRIKERS slot 3, rank 2; CLUB_STRASBOURG_FC slot 3, rank 1;
		/// CLUB_TULSA_GENERALS slot 0, no rank; CLUB_OKLAHOMA_CITY_SURGE slot 5, rank 0;
		/// CLUB_BOSTON_WOLVES slot 6, rank 2; CLUB_DALLAS_DINOSAURS slot 4, rank 1.
		/// </summary>
		public void SetData(Database database, BBRPlayerProfileData playerProfile, TeamStageProgress currentProgress, Club.ID clubId)
		{
			Tier tier = playerProfile.Career.CurrentTier.tier;
			Stars stars = GPMain.Instance.Career.getStarsRequiredForTier(tier.getId());
			SetName(clubId.getLocId());
			// Defaults kept for CLUB_NONE, for clubs not listed, and for most listed clubs whose
			// slot is missing.
			int starCount = currentProgress.StarsToNextClaim;
			int maxStars = currentProgress.MaxStars;
			if (clubId != Constants.CLUB_NONE)
			{
				Star tierClubsStarsInfo = tier.getTierClubsStarsInfo(1);
				if (clubId == Constants.CLUB_LAGOS_RAPTORS)
				{
					if (tierClubsStarsInfo != null)
					{
						starCount = tierClubsStarsInfo.starsWon;
						maxStars = stars.getRequiredStarsForRank(1);
					}
				}
				else
				{
					tierClubsStarsInfo = tier.getTierClubsStarsInfo(2);
					if (clubId == Constants.CLUB_BERLIN_FC)
					{
						if (tierClubsStarsInfo != null)
						{
							starCount = tierClubsStarsInfo.starsWon;
							maxStars = stars.getRequiredStarsForRank(0);
						}
					}
					else
					{
						tierClubsStarsInfo = tier.getTierClubsStarsInfo(3);
						// For Chicago, and also for Tulsa below, the target is set even when the
						// slot is missing. The star count then stays at its default.
						if (clubId == Constants.CLUB_CHICAGO_STRIKERS)
						{
							if (tierClubsStarsInfo != null)
							{
								starCount = tierClubsStarsInfo.starsWon;
							}
							maxStars = stars.getRequiredStarsForRank(2);
						}
						else if ((playerProfile.UnlockedTiers.Count != 1 || !(playerProfile.UnlockedTiers[0] == DB.Career.TierUnlockedEnum.CUT.ToString())) && clubId == Constants.CLUB_STRASBOURG_FC)
						{
							if (tierClubsStarsInfo != null)
							{
								starCount = tierClubsStarsInfo.starsWon;
								maxStars = stars.getRequiredStarsForRank(1);
							}
						}
						else
						{
							tierClubsStarsInfo = tier.getTierClubsStarsInfo(0);
							if (clubId == Constants.CLUB_TULSA_GENERALS)
							{
								if (tierClubsStarsInfo != null)
								{
									starCount = tierClubsStarsInfo.starsWon;
								}
								maxStars = stars.getRequiredStarsForRank(null);
							}
							else
							{
								tierClubsStarsInfo = tier.getTierClubsStarsInfo(5);
								if (clubId == Constants.CLUB_OKLAHOMA_CITY_SURGE)
								{
									if (tierClubsStarsInfo != null)
									{
										starCount = tierClubsStarsInfo.starsWon;
										maxStars = stars.getRequiredStarsForRank(0);
									}
								}
								else
								{
									tierClubsStarsInfo = tier.getTierClubsStarsInfo(6);
									if (clubId == Constants.CLUB_BOSTON_WOLVES)
									{
										if (tierClubsStarsInfo != null)
										{
											starCount = tierClubsStarsInfo.starsWon;
											maxStars = stars.getRequiredStarsForRank(2);
										}
									}
									else
									{
										tierClubsStarsInfo = tier.getTierClubsStarsInfo(4);
										if (clubId == Constants.CLUB_DALLAS_DINOSAURS && tierClubsStarsInfo != null)
										{
											starCount = tierClubsStarsInfo.starsWon;
											maxStars = stars.getRequiredStarsForRank(1);
										}
									}
								}
							}
						}
					}
				}
			}
			// For example, starCount 7 with maxStars 6 sets the stars to 7 of 6 and then switches
			// them to the overstar loop.
			SetStars(starCount, maxStars);
			SetProgress(starCount, 0, maxStars);
		}

		public void SetName(LocId value)
		{
			if (value != LocId.NONE)
			{
				title.htmlText = LocManager.GetText(value);
			}
			else
			{
				title.htmlText = null;
			}
		}

		/// <summary>
		/// The display takes the maximum first, then the current count.
		/// </summary>
		public void SetStars(int current, int max)
		{
			stars.SetData(max, current);
		}

		public void SetProgress(int progress, int min, int max)
		{
			if (progress >= max)
			{
				stars.SetState("overstarLoop");
			}
		}
	}
}
