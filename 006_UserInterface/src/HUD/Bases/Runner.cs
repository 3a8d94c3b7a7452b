using Game;
#if MODULE_ENGINE_PRESENT
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
#endif
using SharedComponents.UserInterface.Control;

namespace UserInterface.HUD.Bases
{
    public partial class Runner : SimpleButton, UserInterface.Core.Config.IAnimateElement
    {
        public MovieClip capIcon;
        public MovieClip capEdges;

        private bool? _lastEnabledState;
        public bool? LastEnabledState
        {
            set
            {
                _lastEnabledState = value;
                if (null != value)
                    Touchable = _lastEnabledState.Value;
            }
        }

        public int Index = 0;
        public int athleteID = -1;

        private const string BattingFrame = "batting";
        private const string PitchingFrame = "pitching";

        public void SetColors(object data)
        {

        }

        public void SetType(bool isAttacking)
        {
            if (isAttacking)
            {
                this.gotoAndStop(BattingFrame);
            }
            else
            {
                this.gotoAndStop(PitchingFrame);
            }
        }

        public void SetInteraction(RunnerAction interaction)
        {
            switch (interaction)
            {
                case RunnerAction.Advance:
                    this.gotoAndStop("advance");
                    break;

                case RunnerAction.Steal:
                    this.gotoAndStop("advance");
                    break;

                case RunnerAction.Retreat:
                    this.gotoAndStop("temp");
                    break;

                case RunnerAction.TagUp:
                    this.gotoAndStop("temp");
                    break;

                case RunnerAction.None:
                    this.gotoAndStop("static");
                    break;

                default:
                    this.gotoAndStop("static");
                    break;
            }
        }

        public void SetPosition(Ixtarex.Engine.Vector2 position)
        {
            this.x = position.x;
            this.y = position.y;
        }

        public void Reset(Ixtarex.Engine.Vector2 position)
        {
            this.gotoAndStop("static");
            this.visible = false;

            SetPosition(position);
        }
    }
}
