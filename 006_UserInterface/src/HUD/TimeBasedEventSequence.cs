/*
 * Built from timed steps, each an action, value and float, then Start.
 */
using System;

namespace UserInterface.HUD
{
    public class TimeBasedEventSequence
    {
        public void AddTimedStep(Action<object> getDataForBatter, object value1, float value2)
        {
        }

        public void Start()
        {
        }
    }
}
