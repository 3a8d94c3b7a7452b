/*
 * A sound-playing training-perk button. It shows its highlight while highlighted or pressed, and
 * SetData switches its perk icon to one specific frame when its name text equals a fixed title.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Rooms
{
    public partial class PerkTypeTraining : GenericAudioButton, IFastAccess
    {
        /// <summary>
        /// Read once, when the type is first initialized, so a later language change leaves this
        /// string as it was.
        /// </summary>
        static String PITCHER_VELOCITY_AND_CONTROL_BOOSTER = DB.TextIds.GetText(DB.Group.cTrainingGroup, DB.Item.cTrainingItem, DB.Id.MP_ROOM_RS_PITCHING_BOOSTER_TITLE_JSONNIL);
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        public Textfield perkName;

        public PerkIcon perkIcon;
        public MovieClip plusIcon;
        public MovieClip newMark;
        public MovieClip highlight;
        public override string State
        {
            set 
            {
                base.State = value;
                // Every state change goes through UpdateSelectionFrameGraphics, after the base
                // setter has run.
                UpdateSelectionFrameGraphics();
            }
        }

        internal void UpdateSelectionFrameGraphics()
        {
            highlight.IsVisible = m_CurChildState == kChildState_Highlighted || m_CurChildState == kChildState_Pressed;
        }

        public void SetData()
        {
            // The match is an exact, case-sensitive string comparison. A match sets a frame worth
            // three stars; any other name leaves the icon's current frame and stars unchanged.
            if (perkName.text == PITCHER_VELOCITY_AND_CONTROL_BOOSTER)
                perkIcon.iconFrame = "SWITCH_PER_PITCHER_ERROR_BOOSTER";
        }

    }
}
