using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class LocationButton
    {
        public void SetUpClick(Action value0)
        {
        }

        public MovieClip ButtonImage { get; set; }

        public bool IsActive { get; set; }

        public string Tag { get; set; }

        public int Value { get; set; }
    }
}
