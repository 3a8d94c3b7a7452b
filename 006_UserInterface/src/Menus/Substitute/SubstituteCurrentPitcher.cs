using Ixtarex.Aspects;
using UnityComponent = UnityEngine.Component;

using UserInterface.Menus.Shared.Rooms;
using System.Runtime.CompilerServices;
using UnityEngine;
using UserInterface.HUD.Stats;
using UserInterface.Menus.Shared.HUD;
using Game;
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Substitute
{
    using TextLoader = SharedComponents.UserInterface.Loader.StringTextureLoader;

    public partial class SubstituteCurrentPitcher : MovieClip
    {
        public Textfield athleteName;
        public StatsStarsBigRight averageStars;
        public MovieClip athleteHandedness;

        /// <summary>
        /// Reads data with no null check, so it needs a non-null argument. The handedness frame is
        /// picked for the substitute menu location.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(AthleteCardDetailsData data)
	    {
            //this open/close section is the pitcher that is currently being used, so if only one pitcher can be used, we don't want to show him as being closed
            if (data.isCurrentPitcherAvailable) Open();
            else Close();

            athleteHandedness.SetState(StadiumUtils.GetHandednessFrame(data.handedness, Location.SubstituteMenu));

            // averageStars is optional on this clip, so the star animation is skipped when it is
            // not assigned. The scale is always Config.MAX_ATHLETE_AVERAGE.
            if (averageStars != null)
                averageStars.AnimateData(data.average, Config.MAX_ATHLETE_AVERAGE);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SubstituteCurrentPitcher()
        {
        }
    }
}
