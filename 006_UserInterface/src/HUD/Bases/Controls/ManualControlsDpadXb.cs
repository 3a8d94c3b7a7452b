/*
 * A direction indicator built from four axis child clips, one for each direction. It implements
 * the same write-only setters as the d-pad variant, so either can stand behind
 * ManualControlsDirectionBase.
 */
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.HUD.Bases.Controls;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualControlsDpadXb : ManualControlsDirectionBase
    {
    	/// <summary>
    	/// Public and never assigned in this class, so the four axis clips must be supplied from
    	/// outside.
    	/// </summary>
    	public MovieClip  axisLeft;
    	public MovieClip  axisRight;
    	public MovieClip  axisUp;
    	public MovieClip  axisDown;
    
        /// <summary>
        /// Setter only, matching the base contract; state cannot be read back through it.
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
