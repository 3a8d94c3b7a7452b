/*
 * A filter tab button whose State setter also moves an inner tab clip to a frame chosen by whether
 * the state names the batter side or the pitcher side.
 */
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;

// ReSharper disable once CheckNamespace
namespace UserInterface.Menus.Shared.Rooms
{
    public partial class AthleteFiltersOption : TabAudioButton
    {
        public const string BATTER_FRAME = "batter";
        public const string PITCHER_FRAME = "pitcher";

        private readonly MovieClip _mainTabButton;
        
        public override string State
        {
            set
            {
                // Every branch first passes the value to the base. A batter state jumps the inner
                // clip to its last frame, a pitcher state to frame 0, and any other state leaves
                // the clip where it is.
                switch (value)
                {
                    case BATTER_FRAME:
                        base.State = value;
                        _mainTabButton.gotoAndStop(_mainTabButton.totalFrames);
                        break;
                    case PITCHER_FRAME:
                        base.State = value;
                        _mainTabButton.gotoAndStop(0);
                        break;
                    default:
                        base.State = value;
                        break;
                }
            }
        }
    }
}
