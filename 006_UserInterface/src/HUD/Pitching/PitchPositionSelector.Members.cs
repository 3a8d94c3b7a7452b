/*
 * Holds a _stage whose RemoveEventListener takes an event key and a touch handler, as for a
 * release.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.HUD.Pitching
{
    partial class PitchPositionSelector
    {
        public PitchPositionSelector.StageData _stage { get; set; }

        public class StageData
        {
            public void RemoveEventListener(object uP, Action<object, TouchEventArgs> onRelease)
            {
            }
        }
    }
}
