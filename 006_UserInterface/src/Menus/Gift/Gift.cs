/*
 * Base clip for one reward slot that owns a check box and can hold back its tick animation.
 * PlayCheckBoxAnimation picks the starting frame and records whether a tick should follow, and
 * PlayTickAnimation plays that tick later only if it was recorded.
 */
namespace UserInterface.Menus.Gift
{
    using System.Runtime.CompilerServices;
    using UserInterface.Shared.Gear;
    using BridgeTypes;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Filters;
    using Ixtarex.Aspects;
    using SharedComponents.UserInterface.Utils;

    [FastAccess]
    public class Gift : MovieClip
    {
        public CheckBox checkBox;
        /// <summary>
        /// Set only when the task is complete and animation was asked for; read by
        /// PlayTickAnimation.
        /// </summary>
        protected bool tickAnimation = false;


        public Gift()
        {
            checkBox.AddStops();
        }

        public void PlayCheckBoxAnimation(bool complete, bool animate)
        {
            // Cleared first so a tick left pending by an earlier call never replays.
            tickAnimation = false;

            // Complete with animate shows unchecked now and ticks later; complete without animate
            // jumps straight to "anim_end"; incomplete stays unchecked.
            if(complete)
            {
                if(animate)
                {
                    checkBox.GotoAndStop("unchecked");
                    tickAnimation = true;
                }
                else
                {
                    checkBox.GotoAndStop("anim_end");
                }
            }
            else
            {
                checkBox.GotoAndStop("unchecked");
            }
        }

        public void PlayTickAnimation()
        {
            if(tickAnimation)
            {
                checkBox.GotoAndPlay("anim_start");
            }
        }
    }
}
