using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class InningsSelectButton
    {
        /// <summary>A tap on the button calls the handler with the button.</summary>
        public void SetUpClick(Action<InningsSelectButton> click)
        {
            SetInteraction(data => click(this), this);
        }

        public MovieClip ButtonImage { get; set; }

        public string Tag { get; set; }

        public int Value { get; set; }
    }
}
