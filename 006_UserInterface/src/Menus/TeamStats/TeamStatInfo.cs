/*
 * One labelled star row on the team stats screen. A value arrives either as an average over a
 * maximum, mapped onto ten stars, or as an attribute record. For a record, the attribute type
 * decides how the raw value is reduced before it reaches the stars.
 */
using Ixtarex.Aspects;
using UserInterface.Menus.Shared.Rooms;
using System.Runtime.CompilerServices;
using UnityEngine;
using static UserInterface.Utils;
using Game;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.Math.Curvettes;
using UserInterface.Services;
using DB;
using Ixtarex.Engine.Math.Flash;
using Ixtarex.Engine.UI.Flash.Text;
using Stat = Game.AthleteAttributeType;

namespace UserInterface.Menus.TeamStats
{
	public partial class TeamStatInfo : MovieClip
	{
		public Textfield title;
		public StatsStarsBase stars;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TeamStatInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetName(string value)
        {
        	title.SetText(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAverageData(float average, int max)
        {
        	// The average is scaled to tenths and truncated: 7.5 out of 10 gives 7 of 10 stars,
        	// and 63 out of 100 gives 6.
        	var stars = (average / max) * 10f;
            SetStars((int)stars, 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStars(int current, int max)
        {
        	stars.SetData(current, max);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(AthleteAttributeData data)
		{
			title.SetText(data.nameLocID);
			
			uint maxValue = (uint)data.maxValue;
			int attribute = data.attribute;
			float value = data.value;
			
			SetData((Stat)attribute, value, (int)maxValue);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(Stat type, float currentStars, int maxStars)
		{
			// Strikeouts and earned run average pass through as whole numbers, while every other
			// attribute is integer-divided by 100 first, so 750 becomes 7. The star maximum is
			// maxStars times ten in both cases.
			switch (type)
			{
				case Stat.BattingStrikeouts:
				case Stat.PitchingEarnedRunAverage:
				{
					SetStars((int)currentStars, maxStars * 10);
					break;
				}

				default:
				{
					SetStars(((int)currentStars) / 100, maxStars * 10);
					break;
				}
			}
		}
	}
}
