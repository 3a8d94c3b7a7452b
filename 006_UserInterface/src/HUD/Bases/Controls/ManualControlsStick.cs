/*
 * An analog-stick variant of the direction indicator, with a ghost child clip and an internal flag
 * for whether the stick is placed on the right side.
 */
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.HUD.Bases.Controls;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualControlsStick : ManualControlsDirectionBase
    {
        /// <summary>
        /// Internal and outside the base contract, so only code in this assembly can set it, and
        /// only through a concrete ManualControlsStick reference.
        /// </summary>
        internal bool isStickPositionedRight
        {
            set
            {
            }
        }
        /// <summary>
        /// Public and not assigned here, so it must be supplied by whoever builds the clip.
        /// </summary>
        public MovieClip ghost;
    
        public override bool isLeft
        {
            set
            {
            }
        }
        public override bool isRight
        {
            set
            {
            }
        }
        public override bool isUp
        {
            set
            {
            }
        }
        public override bool isDown
        {
            set
            {
            }
        }
        /// <summary>
        /// Overrides the same direction setter as both d-pad variants, so callers can treat all
        /// three alike through ManualControlsDirectionBase.
        /// </summary>
        public override ControlDirection Direction
        {
            set
            {
            }
        }
    }
}
