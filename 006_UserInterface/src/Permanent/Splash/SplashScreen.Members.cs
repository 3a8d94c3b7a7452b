/*
 * Gives the splash screen calls to block the screen, change or destroy its timer, fade a sprite
 * and start its transition. s_sprite_fade_progress takes a time in ms, start and end alpha as
 * floats, and a callback. One start_transition overload takes a TimerCallback and an int delay.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Permanent.Splash
{
    partial class SplashScreen
    {
        public void BlockScreen()
        {
        }

        public void ChangeTimerCallback(object value0, object value1, int value2)
        {
        }

        public void DestroyTimer()
        {
        }

        public void s_sprite_fade_progress(int value0, Sprite sprite, int ms, float startAlpha, float endAlpha, Action<object> callback)
        {
        }

        public void start_transition(object value0)
        {
        }

        public void start_transition(TimerCallback timerCallback, int sTART_DELAY_TIME)
        {
        }
    }
}
