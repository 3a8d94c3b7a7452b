/*
 * Plays map open and close clips on one embedded animator in response to map-animation events from
 * the bridge component. On activation it reads the clip-name-to-id map, puts the animator on the
 * closed-state clip and subscribes. Deactivation unsubscribes, so requests that arrive while the
 * component is inactive are not handled. A request whose clip name is not in the map leaves the
 * animator unchanged.
 */
using Ixtarex.Engine;
using System.Collections.Generic;
using UserInterface;

namespace TORBELIX.MainMenu
{
    [Component("MainMenu/MapAnimator", false), KeepInHeadlessMode(false)]
    public class MapAnimatorComponent : Component
    {
        private MainBridgeComponent _bridge;
        private Dictionary<string, int> _animatorClips;

        public EmbeddedAnimatorComponent Animator { get; set; }

        public string OpeningClip { get; set; } = "map_opening";
        public string ClosingClip { get; set; } = "map_closing";
        public string ClosedClip { get; set; } = "map_closed_state";

        public override void OnActivate()
        {
            base.OnActivate();
            if (Animator != null)
            {
                // When Animator is null the map stays null; Open and Close check Animator first,
                // so they never reach the map in that case.
                _animatorClips = Animator?.CurrentClip_Values;
                if(_animatorClips.ContainsKey(ClosedClip))
                {
                    Animator.CurrentClip = _animatorClips[ClosedClip];
                }
                
            }
            _bridge = World.LevelComponents.GetComponent<MainBridgeComponent>();
            if (_bridge != null)
            {
                _bridge.MapAnimRequested += MapAnim;
            }
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            if (_bridge != null)
            {
                _bridge.MapAnimRequested -= MapAnim;
                // Clearing the reference keeps a repeated deactivation from unsubscribing twice.
                _bridge = null;
            }
        }

        private void Open()
        {
            if (Animator != null)
            {
                if (_animatorClips.ContainsKey(OpeningClip))
                {
                    Animator.CurrentClip = _animatorClips[OpeningClip];
                    Animator.TimeScale = 1.0f;
                }
            }
        }

        private void Close()
        {
            if (Animator != null)
            {
                if (_animatorClips.ContainsKey(ClosingClip))
                {
                    Animator.CurrentClip = _animatorClips[ClosingClip];
                    Animator.TimeScale = 1.0f;
                }
            }
        }

        /// <summary>
        /// MapAnimation values other than Open and Close do nothing.
        /// </summary>
        private void MapAnim(UserInterface.BridgeTypes.MapAnimation animation)
        {
            switch (animation)
            {
                case UserInterface.BridgeTypes.MapAnimation.Open:
                    Open();
                    break;
                case UserInterface.BridgeTypes.MapAnimation.Close:
                    Close();
                    break;
            }
        }
    }
}
