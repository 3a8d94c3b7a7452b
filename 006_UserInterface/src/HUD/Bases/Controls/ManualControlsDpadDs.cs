/*
 * A direction indicator built from four d-pad child clips, one for each direction. It implements
 * the write-only setters that ManualControlsDirectionBase declares, so callers drive it through
 * the base type.
 */
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.HUD.Bases.Controls;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualControlsDpadDs : ManualControlsDirectionBase
    {
    	/// <summary>
    	/// Public and never assigned in this class, so whoever builds or loads the clip must supply
    	/// these four references.
    	/// </summary>
    	public MovieClip  dpadLeft;
    	public MovieClip  dpadRight;
    	public MovieClip  dpadUp;
    	public MovieClip  dpadDown;
    
        /// <summary>
        /// Setter only: callers can push direction state into the indicator but can never read it
        /// back.
        /// </summary>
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
    
        public override ControlDirection Direction
        {
            set
            {
            }
        }
    }
}
