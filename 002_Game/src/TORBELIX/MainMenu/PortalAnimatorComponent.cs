/*
 * Drives a portal's animator from the PortalAnimRequested event on the level's
 * MainBridgeComponent. Activation caches the animator's clip-name-to-index map, shows the closed
 * clip and subscribes, and deactivation unsubscribes. Open plays the opening clip. Close plays the
 * closing clip only while the opening clip is current, so a close request has no effect unless an
 * open came first.
 */
using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Collections;
using SharedComponents.Utilities.Animation;
using System.Collections.Generic;
using UserInterface;
using UserInterface.BridgeTypes;


namespace TORBELIX.MainMenu
{
    [Component("UI/Home/Portal")]
    public class PortalAnimatorComponent : Component, IFastAccess
    {
        private MainBridgeComponent _bridge;
        private Dictionary<string, int> _animatorClips;
        public EmbeddedAnimatorComponent Animator { get; set; }
        public string OpeningClip { get; set; } = "portal_opening";
        public string ClosingClip { get; set; } = "portal_closing";
        public string ClosedClip { get; set; } = "portal_closed_state";

        public override void OnActivate()
        {
            base.OnActivate();

            if(Animator != null)
            {
                // The map is cached only when an Animator exists. Otherwise it stays null, and
                // Open and Close return early because they check Animator before using it.
                _animatorClips = Animator?.CurrentClip_Values;
                // If the closed clip's name is missing, the animator keeps whatever clip it had.
                if (_animatorClips.ContainsKey(this.ClosedClip))
                {
                    Animator.CurrentClip = _animatorClips[this.ClosedClip];
                }
            }

            _bridge = World.LevelComponents.GetComponent<MainBridgeComponent>();

            if(_bridge != null)
            {
                _bridge.PortalAnimRequested += PortalAnim;
                    
            }
        }

        public override void OnDeactivate()
        {
            if(_bridge != null)
            {
                _bridge.PortalAnimRequested -= PortalAnim;
                _bridge = null;
            }

            base.OnDeactivate();
        }

        private void Open()
        {
            if(Animator != null)
            {
                if(_animatorClips.ContainsKey(this.OpeningClip))
                {
                    Animator.CurrentClip = _animatorClips[this.OpeningClip];
                    // Time scale is set to 1 on every open and close. Nothing else in this class
                    // changes it.
                    Animator.TimeScale = 1;
                }
            }
        }

        private void Close()
        {
            if(Animator != null)
            {
                if(_animatorClips.ContainsKey(this.ClosingClip))
                {
                    // Closing requires the opening clip to be current. For example, a second Close
                    // finds the closing clip current and does nothing, and so does a Close while
                    // the closed clip shows.
                    if(Animator.CurrentClip == _animatorClips[this.OpeningClip])
                    {
                        Animator.CurrentClip = _animatorClips[this.ClosingClip];
                        Animator.TimeScale = 1;
                    }
                }
            }
        }

        private void PortalAnim(PortalAnimation animation)
        {
            switch (animation)
            {
                case PortalAnimation.Open:
                    Open();
                    break;
                case PortalAnimation.Close:
                    Close();
                    break;
                // Idle and Hold are accepted but leave the animator unchanged.
                case PortalAnimation.Idle:
                    break;
                case PortalAnimation.Hold:
                    break;
                default:
                    break;
            }
        }
    }
}
