using System;

namespace UserInterface.Menus.Main
{
    partial class CareerOptions
    {
        /// <summary>Plays the animation at the label, then hands the clip to onEnd.</summary>
        public void PlayAnimation(string label, Action<Ixtarex.Engine.UI.Flash.Display.MovieClip> onEnd)
        {
            Ixtarex.Engine.UI.Flash.Display.MovieClip clip = this as object as Ixtarex.Engine.UI.Flash.Display.MovieClip;
            clip?.GotoAndPlay(label);
            onEnd?.Invoke(clip);
        }

        public string HIDE_ANIMATION { get; set; } = "hide";
    }
}
