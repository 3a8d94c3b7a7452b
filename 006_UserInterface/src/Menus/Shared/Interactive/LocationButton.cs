/*
 * Tab audio button with a selected clip that tracks the activated state and an icon clip chosen
 * from home or away.
 */
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Control;
using System;
using UI = UserInterface;
using Ixtarex.Engine.UI.Flash.Display;

using Game;

namespace UserInterface.Menus.Shared.Interactive
{
    public partial class LocationButton : TabAudioButton, IFastAccess
    {
        public MovieClip icon;
        public MovieClip selected;

        public override string State
        { 
            set 
            {
                // Frame 0 for deactivated, frame 1 for activated; other states leave the frame
                // unchanged before the base setter runs.
                if (value == DEACTIVATED)
                {
                    selected.gotoAndStop(0);
                }
                else if(value == ACTIVATED)
                {
                    selected.gotoAndStop(1);
                }
                
                base.State = value;
                
            }
        }

        public void SetIcon(HomeOrAway location)
        {
            // Home shows frame 0; any other HomeOrAway value shows frame 1.
            switch(location)
            {
                case HomeOrAway.Home:
                    icon.gotoAndStop(0);
                    break;
                default:
                    icon.gotoAndStop(1);
                    break;
            }
        }
    }
}
