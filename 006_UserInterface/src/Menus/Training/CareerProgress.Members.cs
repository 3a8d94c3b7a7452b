using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Training
{
    partial class CareerProgress
    {
        /// <summary>The bar's clip: its frames show the progress.</summary>
        public MovieClip trend;

        /// <summary>Plays the points' add animation.</summary>
        public void PlayAdd()
        {
            addAnimation.play();
        }

        /// <summary>Stops the bar's clips where they are.</summary>
        public void StopAnimation()
        {
            trend?.stop();
            addAnimation?.stop();
        }
    }
}
