using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class MatchOptionsButton
    {
        /// <summary>A tap on the button calls the handler with the button.</summary>
        public void SetUpClick(Action<MatchOptionsButton> click)
        {
            SetInteraction(data => click(this), this);
        }

        public MovieClip ButtonImage { get; set; }

        public object Label { get; set; }

        public string Tag { get; set; }

        public int Target { get; set; }

        public int Value { get; set; }
    }
}
