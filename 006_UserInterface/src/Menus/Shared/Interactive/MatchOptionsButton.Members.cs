using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class MatchOptionsButton
    {
        public void SetUpClick(Action value0)
        {
        }

        public MovieClip ButtonImage { get; set; }

        public bool IsActive { get; set; }

        public object Label { get; set; }

        public string Tag { get; set; }

        public int Target { get; set; }

        public int Value { get; set; }
    }
}
