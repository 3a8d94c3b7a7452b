/*
 * Extends the comparison card with four pitch-type elements and a fatigue bar, each bound by a
 * MovieClipPath attribute to a path inside the card's clip. SetPitchData hands each pitch entry to
 * the element at the same index in the pitchTypes list and then turns off touch on all four
 * elements. SetFatigueData passes the user's fatigue to the bar, and ShowInfo switches info
 * display on or off for every element in the list.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;
using Jeeves.Avatar.Messages;
using Object = System.Object;

// ReSharper disable once CheckNamespace

namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteComparisonCardSubstituteBase : AthleteComparisonCardBase
    {
        [global::Aspects.MovieClipPathAttribute("tab.pitchTypes.pitchType.tab")]
        public PitchTypeElement pitchType1;

        [global::Aspects.MovieClipPathAttribute("tab.pitchTypes.pitchType.tab_b")]
        public PitchTypeElement pitchType2;

        [global::Aspects.MovieClipPathAttribute("tab.pitchTypes.pitchType.tab_c")]
        public PitchTypeElement pitchType3;

        [global::Aspects.MovieClipPathAttribute("tab.pitchTypes.pitchType.tab_d")]
        public PitchTypeElement pitchType4;

        [global::Aspects.MovieClipPathAttribute("tab.pitchTypes.fatigueBar.fatigueBar.fatigueBar")]
        public FatigueBar fatigueBar;
        
        /// <summary>
        /// SetPitchData and ShowInfo walk these elements by index, so the element at position i
        /// must match data.pitchTypes[i].
        /// </summary>
        private List<PitchTypeElement> pitchTypes;
        
        public void SetPitchData(PitchControlsData data)
        {
            // The loop is bounded by the data, not by the list, so the list needs at least as many
            // elements as data.pitchTypes has entries. With three entries, only the first three
            // elements receive a model.
            for (int i = 0; i < data.pitchTypes.Count; ++i)
            {
                PitchTypeElement currentTabPitch = pitchTypes[i];
                currentTabPitch.SetModelAttached(data.pitchTypes[i].pitchData, data.user, data.tribe);
            }
            // Touch is turned off on all four fields even when the data filled fewer of them.
            pitchType1.TouchDisabled = true;
            pitchType2.TouchDisabled = true;
            pitchType3.TouchDisabled = true;
            pitchType4.TouchDisabled = true;
        }

        public void SetFatigueData(PitchControlsData data)
        {
            fatigueBar.SetFatigue(data.userFatigue);
        }
        
        public void ShowInfo(bool active)
        {
            for (var i = 0; i < pitchTypes.Count; i++)
            {
                PitchTypeElement pitch = pitchTypes[i];
                pitch.ShowInfo(active);
            }
        }
    }
}
