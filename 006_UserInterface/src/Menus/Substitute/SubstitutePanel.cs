/*
 * One selectable tab in the substitute menu, showing a candidate pitcher. SetData fills the
 * embedded SubstitutePitcher card and the handedness clip. SetPitches and SetFatigueData fill the
 * pitch-type slots and the fatigue bar from pitch-controls data. The State setter keeps the
 * selection highlight in step with the tab state, and PerformAction turns the tab on and its swap
 * button off.
 */
using Ixtarex.Aspects;
using UnityComponent = UnityEngine.Component;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UserInterface.Menus.Shared.Rooms;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.HUD;
using static UserInterface.Utils;
using UserInterface.HUD.Stats;
using Ixtarex.Engine.Tweening;
using Game;
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Net.Media;

namespace UserInterface.Menus.Substitute
{
    public partial class SubstitutePanel : GenericTab
    {
        public PitchTypeStatSub pitchType1;
        public PitchTypeStatSub pitchType2;
        public PitchTypeStatSub pitchType3;
        public PitchTypeStatSub pitchType4;

        public SubsStat stat1;
        public SubsStat stat2;
        public SubsStat stat3;

        public FatigueBar fatigueBar;

        public SubstitutePitcher pitcher;

        public SwapButton btnSwap;
        public MovieClip background;
        public MovieClip selected;

        public MovieClip athleteHandedness;

        private List<PitchTypeStat> pitchTypes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SubstitutePanel()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PerformAction()
        {
            // Both happen together, so choosing this tab also switches its swap button off.
            state = ButtonState.On;
            btnSwap.IsButtonOn = false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLanguage()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(AthleteCardDetailsData data, Game.BBRPlayerProfileData playerProfile)
        {
            pitcher.SetData(data, playerProfile);
            // data must not be null here because handedness is read directly; the menu sends empty
            // slots to pitcher.SetData instead, which accepts null.
            athleteHandedness.SetState(StadiumUtils.GetHandednessFrame(data.handedness, Location.SubstituteMenu));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPitches(PitchControlsData data)
        {
            bool nextIndex = false;
            // Same pattern as the current-pitcher stats: each slot gets its number from 1 to 4 and
            // the flag returned by the previous call.
            nextIndex = SetPitch(data, pitchType1, 1, nextIndex);
            nextIndex = SetPitch(data, pitchType2, 2, nextIndex);           
            nextIndex = SetPitch(data, pitchType3, 3, nextIndex);           
            nextIndex = SetPitch(data, pitchType4, 4, nextIndex);           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFatigueData(PitchControlsData data)
        {
            fatigueBar.SetData(data.fatigue, data.maxFatigue);
        }
        
	    [MethodImpl(MethodImplOptions.NoInlining)]
        public void Disable()
        {
        }

        public override string State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The base state is stored first. The highlight then shows "over" only for that
                // exact value and falls back to frame "0" for every other state, including On.
                base.State = value;
                switch (value)
                {
            // ReSharper disable once Unity.PerformanceCriticalCodeInvocation
                    case "over":
                        selected.SetState("over");
                        break;
            // ReSharper disable once Unity.PerformanceCriticalCodeInvocation
                    default:
                        selected.SetState("0");
                        break;
                }
            }
        }

    }
}
