#if MODULE_ENGINE_PRESENT
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents;
#endif

namespace UserInterface.HUD.Bases.Controls
{
	public class ManualArrowButton : ManualControlsButton
	{
        private TargetType _target;

        public enum TargetType
        {
            ToHome = 0,
            ToBase1 = 1,
            ToBase2 = 2,
            ToBase3 = 3,
        }

        public void SetTarget(TargetType target)
        {
            _target = target;
            TransformAsOfTarget();
        }

	    protected override void DisplayPressed()
	    {
            if (this._target == TargetType.ToHome)
            {
                gotoAndStop("Pressed");
            }
            else
            {
                gotoAndStop("ArrowPressed");
            }
        }

	    protected override void DisplayReleased()
	    {
            if (this._target == TargetType.ToHome)
            {
                gotoAndStop("Main");
            }
            else
            {
                gotoAndStop("ArrowMain");
            }
        }

        private void TransformAsOfTarget()
        {
            switch (_target)
            {
                case TargetType.ToHome:
                    gotoAndStop("Main");
                    break;
                case TargetType.ToBase1:
                    gotoAndStop("ArrowMain");
                    rotation = -45;
                    FlippedVertical = true;
                    break;
                case TargetType.ToBase2:
                    gotoAndStop("ArrowMain");
                    rotation = 45;
                    FlippedVertical = false;
                    break;
                case TargetType.ToBase3:
                    gotoAndStop("ArrowMain");
                    rotation = -45;
                    FlippedVertical = false;
                    break;
                default: 
                    break;
            }
        }

        protected bool FlippedVertical { set { scaleX = value ? -1 : 1; } }
    }
}
