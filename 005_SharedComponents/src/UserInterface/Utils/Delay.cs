/*
 * Defines a minimum timer delay of 1000/30, about 33.33, and a private tick handler.
 */
using System;

namespace SharedComponents.UserInterface.Utils
{
    public class Delay
    {
        private const float MIN_TIMER_DELAY = 1000.0f / 30.0f;

        private static void Timer_Tick(object sender, System.EventArgs e)
        { 
        }
    }
}
