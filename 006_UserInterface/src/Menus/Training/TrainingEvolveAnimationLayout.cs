/*
 * A MovieClip subclass holding one readonly background clip, plus a public resizeBg method that
 * takes a width and a height as floats.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus;

namespace UserInterface.Menus.Training
{
    public class TrainingEvolveAnimationLayout : MovieClip
    {
        private readonly MovieClip _background;

        public TrainingEvolveAnimationLayout()
        {

        }

        public void resizeBg(float w, float h)
        {
        }
    }
}
