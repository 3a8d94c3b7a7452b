/*
 * CreateTimer takes a timer, a delay, another int and a tick handler and returns a Timer.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.HUD
{
    public class TimerUtils
    {
        public static Timer CreateTimer(Timer m_finalScoreTimer, int changeFinalScoreDelay, int value2, Action<object, EventArgs> finalScoreTimer_Tick)
        {
            return default;
        }
    }
}
