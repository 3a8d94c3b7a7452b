/*
 * Fills one athlete card from AthleteCardDetailsData: the name and nickname, the stars, a two-part
 * stat counter and a tier background. It then shows either the pitcher or the batter icon. The
 * card fields change only when AthleteData is present, but the icon toggle runs either way.
 */
using System;
using System.Text;
using DB;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.Rooms;
using SharedComponents.UserInterface.Control;
using static UserInterface.Utils;
using UserInterface.HUD;

namespace UserInterface.HUD.Batting
{
	public partial class BattingAthleteStatsContainer : MovieClip
	{
		public HudAthleteInfoCounter counter;
		public StatsStarsSmallRight stars;
		public MovieClip tierBackground, tierPurpleBackground;
		public MovieClip pitcherIcon, batterIcon;
		public Textfield athleteName, nickname;
		public float maxWidth;

		public BattingAthleteStatsContainer()
		{
			SetAutoSizeAndLayout();
		}

		public virtual void SetData(AthleteCardDetailsData data, bool isPitcherStats, GameMode gameMode, Club.ID club)
		{
			if (data.AthleteData != null)
			{
				if (data.AthleteData.AthleteID == Athlete.ID.NZV1)
				{
					athleteName.htmlText = "PLAYER NAME";
				}

				nickname.htmlText = string.Format("\"{0}\"", data.AthleteData.Name);

				int starValue = data.Star;

				IPerkData perkData = data.AthletePerk;

				// Starting with right most star, activate stars depending on value
				for (int i = starValue; i > 0; i--)
				{
					// Star i goes to index 4 - i, so a value of 2 sets the stars at index 2 and 3,
					// counting from 0.
					stars.GetStar(4 - i).textfield.SetVar("value", StringTables.GetString(HUDIndex.MAIN, "UI_CARDS_STAR_OVR_TEXT", perkData.ID.ToString()));
				}

				if (isPitcherStats)
				{
					// Pitchers show Strike capped at 99 out of 99 (for example 120 shows as 99),
					// paired with Control; batters show Contact, uncapped, paired with Power.
					counter.SetData(Tuple.Create(data.AthleteData.Strike < 99 ? data.AthleteData.Strike : 99, 99), Tuple.Create(PitcherStatsType.Control, data.AthleteData.Control));
				}
				else
				{
					counter.SetData(Tuple.Create(data.AthleteData.Contact, 99), Tuple.Create(BatterStatsType.Power, data.AthleteData.Power));
				}

				// Other tiers show the regular background and clear Maxed.
				if (data.Tier == AthleteTier.Elite || data.Tier == AthleteTier.InSeason || data.Tier == AthleteTier.InMonth)
				{
					// Elite, InSeason and InMonth tiers get the purple background and mark the
					// counter Maxed.
					tierBackground.Visible = false;
					tierPurpleBackground.Visible = true;
					counter.Maxed = true;
				}
				else
				{
					tierBackground.Visible = true;
					tierPurpleBackground.Visible = false;
					counter.Maxed = false;
				}
			}

			if (isPitcherStats)
			{
				batterIcon.Visible = false;
				pitcherIcon.Visible = true;
			}
			else
			{
				batterIcon.Visible = true;
				pitcherIcon.Visible = false;
			}
		}
	}
}
