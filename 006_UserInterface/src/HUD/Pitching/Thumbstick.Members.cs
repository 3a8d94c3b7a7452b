using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.HUD.Pitching
{
    partial class Thumbstick
    {
        public Thumbstick.StageData _stage { get; set; }

        public class StageData
        {
            public void RemoveEventListener(object uP, Action<object, TouchEventArgs> onRelease)
            {
            }

            public float mouseX { get; set; }

            public float mouseY { get; set; }
        }
    }
}
