/*
 * Background clip that can blink by itself. BackgroundFlashes calls StartFlashing and StopFlashing
 * on each instance, and PlayAnimation() plays the blink once. The timer field and the two bounds
 * are meant to space flashes between 1000 and 20000.
 */
using Ixtarex.Engine.LocIds;
using System;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.Math;
using SharedComponents;
using SharedComponents.UserInterface.Control;


namespace UserInterface.Menus.Main
{
    public partial class BackgroundFlash : MovieClip, IFastAccess
    {
        /// <summary>
        /// The lower bound is twenty times smaller than the upper one.
        /// </summary>
        const int MIN_SECONDS_BETWEEN_FLASHES = 1000;
        const int MAX_SECONDS_BETWEEN_FLASHES = 20000;

        Timer timer;
        public BackgroundFlash()
        {
        }

        public void StartFlashing()
        {
        }

        public void StopFlashing()
        {
        }

        public override void Dispose()
        {
        }

        public void PlayAnimation()
        {
            // The parameterless overload always plays BLINK_ANIMATION.
            PlayAnimation(BLINK_ANIMATION);
        }


        private void Timer_Tick(object sender, EventArgs e)
        {
        }
    }
}
