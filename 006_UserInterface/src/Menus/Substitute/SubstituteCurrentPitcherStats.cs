/*
 * Stats block for the pitcher currently in play in the substitute menu. SetData splits one
 * AthleteCardDetailsData into three passes: two attribute rows, four pitch-type slots, and the
 * fatigue bar. The fatigue bar reads the same pitch-controls data as the pitch slots. SetStat and
 * SetPitch each return a bool that is fed into the next call.
 */
using Ixtarex.Aspects;
using UnityComponent = UnityEngine.Component;
using UserInterface.Menus.Shared.Rooms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UserInterface.HUD.Stats;
using UserInterface.Menus.Shared.HUD;
using Game;
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.Math.Flash;
using Ixtarex.Engine.Model;

namespace UserInterface.Menus.Substitute
{
    using TextLoader = SharedComponents.UserInterface.Loader.StringTextureLoader;

    public partial class SubstituteCurrentPitcherStats : MovieClip
    {
        public PitchTypeSubCurrent pitchType1;
        public PitchTypeSubCurrent pitchType2;
        public PitchTypeSubCurrent pitchType3;
        public PitchTypeSubCurrent pitchType4;


        public SubsStat stat1;
        public SubsStat stat2;


        public FatigueBar fatigueBar;

        private List<PitchTypeSubCurrent> pitchTypes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SubstituteCurrentPitcherStats()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(AthleteCardDetailsData data)
        {
            SetStats(data.stats);
            SetPitches(data.pitches);
            SetFatigueData(data.pitches);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStats(List<AthleteAttributeData> stats)
        {
            // The flag starts false and each result feeds the next call, so stat1 must be set
            // before stat2, whose outcome can depend on it.
            bool nextIndex = false;
            nextIndex = SetStat(stats, stat1, nextIndex);
            nextIndex = SetStat(stats, stat2, nextIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPitches(PitchControlsData data)
        {
            bool nextIndex = false;
 			// Each slot gets a fixed number from 1 to 4 plus the flag from the previous slot, so
 			// reordering these calls changes what each slot receives.
 			nextIndex = SetPitch(data, pitchType1, 1, nextIndex);
 			nextIndex = SetPitch(data, pitchType2, 2, nextIndex);           
 			nextIndex = SetPitch(data, pitchType3, 3, nextIndex);           
 			nextIndex = SetPitch(data, pitchType4, 4, nextIndex);           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFatigueData(PitchControlsData data)
        {
            // fatigue and maxFatigue are read from the pitch-controls data, not from the athlete
            // card itself.
            fatigueBar.SetData(data.fatigue, data.maxFatigue);
        }
    }
}
