/*
 * Drives one main-menu chest's animations in response to events from a bridge component found
 * among the level components. On post-start it hides both visual variants and both coin effects,
 * reads the clip-name-to-id map from the standard animator, and subscribes to the chest-animation
 * and reward-type events. On stop it kills this object's tweens and unsubscribes. Each event
 * carries a slot index and is acted on only when it equals Index. A reward-type event picks which
 * animator, coin effect and visual variant later animation requests use.
 */
using UserInterface;
using Ixtarex.Engine;
using DBMeta;
using System.Collections.Generic;
using SharedComponents.Utilities.Animation;

namespace TORBELIX.MainMenu
{
    [Component("MainMenu/ChestAnimator", false), KeepInHeadlessMode(false)]
    public class ChestAnimatorComponent : Component
    {
        /// <summary>
        /// Set in OnPostStart and cleared in OnStop, so the unsubscription runs at most once.
        /// </summary>
        private MainBridgeComponent _bridge;
        /// <summary>
        /// Read once from Animator in OnPostStart and then used for whichever animator is current,
        /// including WinnerAnimator after a Silver reward.
        /// </summary>
        private Dictionary<string, int> _animatorClips;
        /// <summary>
        /// Starts as Animator; ProvideRewardChestType swaps it between Animator and WinnerAnimator.
        /// </summary>
        private EmbeddedAnimatorComponent _currentAnimator;
        /// <summary>
        /// Shown by AnimateOpening and hidden at the start of every matching ChestAnim.
        /// </summary>
        private GameObject _currentCoinAnimation;

        public EmbeddedAnimatorComponent Animator { get; set; }
        public EmbeddedAnimatorComponent WinnerAnimator { get; set; } 

        public GameObject CoinAnimation { get; set; }
        public GameObject WinnerCoinAnimation { get; set; }
        public GameObject Winner { get; set; }
        public GameObject Standard { get; set; }

        public string TopExitClip { get; set; } = "chest_exit_p00";
        public string BottomExitClip { get; set; } = "chest_exit_p01";
        public string EntryClip { get; set; } = "chest_drop_enter";
        public string DockingClip { get; set; } = "chest_docking_01";
        public string Sit1Clip { get; set; } = "chest_sit_01";
        public string Sit2Clip { get; set; } = "chest_sit_02";
        public string Sit3Clip { get; set; } = "chest_sit_03";
        public string OpeningClip { get; set; } = "chest_opening";
        public string NewClip { get; set; } = "chest_new";
        public string SelectedClip { get; set; } = "chest_select";

        /// <summary>
        /// Slot this chest answers for. It also selects the exit clip and speeds up sitting loops.
        /// </summary>
        public int Index { get; set; } = -1;
       
        public override void OnPostStart()
        {
            base.OnPostStart();
            _currentAnimator = Animator;
            _currentCoinAnimation = CoinAnimation;
            // All four objects start hidden; a reward-type event or an animation request
            // re-enables the right ones.
            Winner.Enabled = false;
            Standard.Enabled = false;
            WinnerCoinAnimation.Enabled = false;
            CoinAnimation.Enabled = false;
            // If Animator is null the map stays null.
            _animatorClips = _currentAnimator?.CurrentClip_Values;
            _bridge = World.LevelComponents.GetComponent<MainBridgeComponent>();
            if (_bridge != null)
            {
                _bridge.ChestAnimRequested += ChestAnim;
                _bridge.RewardChestTypeProvided += ProvideRewardChestType;
            }
        }

        public override void OnStop()
        {
            // Killing the tweens stops a pending HideObject callback from firing after the
            // component stops.
            CinematicTween.KillTweensOf(this.GameObject);
            if (_bridge != null)
            {
                _bridge.ChestAnimRequested -= ChestAnim;
                _bridge.RewardChestTypeProvided -= ProvideRewardChestType;
                _bridge = null;
            }
            base.OnStop();
        }
      
        /// <summary>
        /// For a matching index, Silver selects the winner animator, winner coin effect and Winner
        /// object, and any other type selects the standard set. Standard is then set opposite to
        /// Winner, so only one variant is visible.
        /// </summary>
        private void ProvideRewardChestType(int index, BattlePlacementType type)
        {
            if(Index == index)
            {
                if(type == BattlePlacementType.Silver)
                {
                    _currentCoinAnimation = WinnerCoinAnimation;
                    _currentAnimator = WinnerAnimator;
                    Winner.Enabled = true;
                }
                else
                {
                    _currentCoinAnimation = CoinAnimation;
                    _currentAnimator = Animator;
                    Winner.Enabled = false;
                }
                Standard.Enabled = !Winner.Enabled;
            }
        }
       
        /// <summary>
        /// Plays the entry clip once and starts a tween on this GameObject lasting the clip's
        /// length, whose completion calls HideObject, so the chest disappears when delivery ends.
        /// </summary>
        private void AnimateChestDelivery()
        {
            if (_currentAnimator != null)
            {
                _currentAnimator.Loop = false;
                if (_animatorClips.ContainsKey(EntryClip))
                {
                    _currentAnimator.CurrentClip = _animatorClips[EntryClip];
                    _currentAnimator.TimeScale = 1.0f;
                    CinematicTween.To(GameObject, (uint) _currentAnimator.GetClipLength(_currentAnimator.CurrentClip), new CinematicTween.Args() { OnComplete = HideObject }, null);
                }
            }

        }

        /// <summary>
        /// Plays the opening clip once and shows the current coin effect; the next matching
        /// ChestAnim hides that effect again.
        /// </summary>
        private void AnimateOpening()
        {
            if (_currentAnimator != null)
            {
                _currentAnimator.Loop = false;
                if (_animatorClips.ContainsKey(OpeningClip))
                {
                    _currentAnimator.CurrentClip = _animatorClips[OpeningClip];
                    _currentAnimator.TimeScale = 1.0f;
                    if(_currentCoinAnimation!=null)
                    {
                        _currentCoinAnimation.Enabled = true;
                    }
                    
                }
            }

        }

        private void AnimateSelected()
        {
            if (_currentAnimator != null)
            {
                _currentAnimator.Loop = false;
                if (_animatorClips.ContainsKey(SelectedClip))
                {
                    _currentAnimator.CurrentClip = _animatorClips[SelectedClip];
                    _currentAnimator.TimeScale = 1.0f;

                }
            }

        }

        /// <summary>
        /// Loops the given clip at a speed that grows with Index: slot 0 runs at 1.0, slot 2 at 1.1
        /// and the unset slot -1 at 0.95.
        /// </summary>
        private void AnimateSitting(string sitting)
        {
            if (_currentAnimator != null)
            {                
                _currentAnimator.Loop = true;
                if (_animatorClips.ContainsKey(sitting))
                {
                    _currentAnimator.CurrentClip = _animatorClips[sitting];
                    _currentAnimator.TimeScale = 1.0f + (Index*0.05f);
                }
            }
        }

        /// <summary>
        /// Slots 0 and 2 use TopExitClip and every other Index uses BottomExitClip; like delivery,
        /// the chest is hidden once the clip's length has elapsed.
        /// </summary>
        private void AnimateLeaving()
        {
            GameObject.Enabled = true;
            if (_currentAnimator != null)
            {
                _currentAnimator.Loop = false;
                string leaveClip = BottomExitClip;
                if (Index == 0 || Index == 2)
                {
                    leaveClip = TopExitClip;
                }
                if (_animatorClips.ContainsKey(leaveClip))
                {
                    _currentAnimator.CurrentClip = _animatorClips[leaveClip];
                    _currentAnimator.TimeScale = 1.0f;
                    CinematicTween.To(GameObject, (uint) _currentAnimator.GetClipLength(_currentAnimator.CurrentClip), new CinematicTween.Args() { OnComplete = HideObject }, null);

                }
            }
        }

        private void HideObject(CinematicTween tween, object param)
        {
            GameObject.Enabled = false;
        }

        /// <summary>
        /// ChestAnim disables the object for DockingStart, and this enabling runs after it, so the
        /// chest ends up visible.
        /// </summary>
        private void AnimateNewChestDocking()
        {
            GameObject.Enabled = true;

            if (_currentAnimator != null)
            {    
                _currentAnimator.Loop = false;
                if (_animatorClips.ContainsKey(DockingClip))
                {
                    _currentAnimator.CurrentClip = _animatorClips[DockingClip];
                    _currentAnimator.TimeScale = 1.0f;
                }
            } 
        }

        /// <summary>
        /// Returns the entry or docking clip length from the current animator. Every other
        /// animation, a missing clip or a null animator gives 0.
        /// </summary>
        private uint GetClipLength(UserInterface.BridgeTypes.ChestAnimation animation)
        {
            if (_currentAnimator != null)
            {
                switch (animation)
                {
                    case UserInterface.BridgeTypes.ChestAnimation.DeliveryStart:
                        if (_animatorClips.ContainsKey(EntryClip))
                        {
                            return (uint)_currentAnimator.GetClipLength(_animatorClips[EntryClip]);
                        }
                        break;
                    case UserInterface.BridgeTypes.ChestAnimation.DockingStart:
                        if (_animatorClips.ContainsKey(DockingClip))
                        {
                            return (uint)_currentAnimator.GetClipLength(_animatorClips[DockingClip]);
                        }
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// For a matching index, hides the coin effect, sets visibility and starts the requested
        /// clip. The return value is computed even when the index does not match, so every chest
        /// answers with a length taken from its own animator.
        /// </summary>
        private uint ChestAnim(int index, UserInterface.BridgeTypes.ChestAnimation animation)
        {
            if (Index == index)
            {
                if (_currentCoinAnimation != null)
                {
                    _currentCoinAnimation.Enabled = false;
                }

                // Hidden for None and DockingStart and shown for all other values. For example,
                // Leaving gives true, while DockingStart gives false until AnimateNewChestDocking
                // re-enables the object.
                GameObject.Enabled = (animation != UserInterface.BridgeTypes.ChestAnimation.None && animation != UserInterface.BridgeTypes.ChestAnimation.DockingStart);

                switch (animation)
                {
                    case UserInterface.BridgeTypes.ChestAnimation.DeliveryStart:
                        AnimateChestDelivery();
                        break;
                    case UserInterface.BridgeTypes.ChestAnimation.DockingStart:
                        AnimateNewChestDocking();
                        break;
                    case UserInterface.BridgeTypes.ChestAnimation.SitOn1:
                        AnimateSitting(Sit1Clip);
                        break;
                    case UserInterface.BridgeTypes.ChestAnimation.Opening:
                        AnimateOpening();
                        break;
                    case UserInterface.BridgeTypes.ChestAnimation.SitOn3:
                        AnimateSitting(Sit3Clip);
                        break;
                    case UserInterface.BridgeTypes.ChestAnimation.SitOn2:
                        AnimateSitting(Sit2Clip);
                        break;
                    case UserInterface.BridgeTypes.ChestAnimation.Leaving:
                        AnimateLeaving();
                        break;
                    case UserInterface.BridgeTypes.ChestAnimation.New:
                        AnimateSitting(NewClip);
                        break;
                    case UserInterface.BridgeTypes.ChestAnimation.Selected:
                        AnimateSelected();
                        break;
                    case UserInterface.BridgeTypes.ChestAnimation.None:
                        GameObject.Enabled = false;
                        break;
                }              
            }          
            return GetClipLength(animation);
        }
    }
}
