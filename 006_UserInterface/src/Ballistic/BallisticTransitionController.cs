/*
 * Exposes a settable static Instance, null until assigned, with a FirstBatStarted event that takes
 * Action handlers and a Disable method taking one flag.
 */
using System;

namespace UserInterface.Ballistic
{
    public class BallisticTransitionController
    {
        public event Action FirstBatStarted;

        public void Disable(bool value0)
        {
        }

        public static UserInterface.Ballistic.BallisticTransitionController Instance { get; set; }
    }
}
