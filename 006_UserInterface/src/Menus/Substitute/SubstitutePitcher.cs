/*
 * Candidate pitcher card in the substitute menu. SetData hides the name and stars for an empty
 * slot; otherwise it shows them and chooses which average the stars display.
 */
using Ixtarex.Aspects;
using UnityComponent = UnityEngine.Component;

using UserInterface.Menus.Shared.Rooms;
using System.Runtime.CompilerServices;
using UnityEngine;
using UserInterface.HUD.Stats;
using UserInterface.Menus.Shared.HUD;
using UserInterface.Menus.TeamStats;
using Game;
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Substitute
{
	using UnityEngine;
	using TextLoader = SharedComponents.UserInterface.Loader.StringTextureLoader;

    public partial class SubstitutePitcher : MovieClip
    {
        public MovieClip cardTierBackground;
        public Textfield athleteName;

        public StatsStarsBase averageStars;

		
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(AthleteCardDetailsData data, Game.BBRPlayerProfileData playerProfile)
	    {
            // Null data marks an empty slot; the name and stars are hidden and the card tier
            // background is left as it is.
            if (data == null)
            {
                athleteName.gameObject.SetActive(false);
                averageStars.gameObject.SetActive(false);
                return;
            }
            else
            {
                athleteName.gameObject.SetActive(true);
                averageStars.gameObject.SetActive(true);
            }


            // The expected average is used only when the current pitcher is available and a
            // profile exists. From round index 1 onward it goes through
            // ApproximateCardAverageForRound, and at round 0 it is just cast to int. In every
            // other case the plain average is shown.
            if (data.isCurrentPitcherAvailable && playerProfile != null)
            {
                uint roundIndex = playerProfile.GetCurrentRoundIndex();
                if (roundIndex > 0)
					averageStars.SetData(ApproximateHUDData.ApproximateCardAverageForRound((uint)data.expectedAverage, roundIndex), Config.MAX_ATHLETE_AVERAGE, false);                    
                else
					averageStars.SetData(((int)data.expectedAverage), Config.MAX_ATHLETE_AVERAGE, false);
            }
            else
            {
				averageStars.SetData(((int)data.average), Config.MAX_ATHLETE_AVERAGE, false);                
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public SubstitutePitcher()
        {
        }
    }

}
