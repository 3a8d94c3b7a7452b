/*
 * Declares an InvisibleScroll subclass that holds a public skewedGradient clip together with a
 * stored X and Y position for it, and that overrides the base resize step.
 */
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.Assets.Sounds;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Controls;
using UserInterface.Controls.SimplifiedScrolls;
using UserInterface.Menus.Shared;

namespace UserInterface.Menus.Strategy
{
    public class BenchScrollContainer : InvisibleScroll
    {
        public MovieClip skewedGradient = null;

        /// <summary>
        /// Kept as floats per instance, separate from the clip's own current position.
        /// </summary>
        private float skewedGradientInitialX;
        private float skewedGradientInitialY;

        public void Init()
        {
        }

        /// <summary>
        /// Overrides the InvisibleScroll version, so resizing goes through this class for any bench
        /// container.
        /// </summary>
        public override void UpdateOnResize()
        {
        }

        private void SlideGradientToScreenBottom()
        {
        }
    }
}
