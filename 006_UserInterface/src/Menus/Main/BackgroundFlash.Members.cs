/*
 * Jumps its MovieClip to a label; BLINK_ANIMATION starts as "blink", and an instance that is not a
 * MovieClip does nothing.
 */
namespace UserInterface.Menus.Main
{
    partial class BackgroundFlash
    {
        public string BLINK_ANIMATION { get; set; } = "blink";

        public void PlayAnimation(string label)
        {
            (this as object as Ixtarex.Engine.UI.Flash.Display.MovieClip)?.GotoAndPlay(label);
        }
    }
}
