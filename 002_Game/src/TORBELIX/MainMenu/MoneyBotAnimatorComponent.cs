/*
 * Plays named clips on an embedded animator when the level's MainBridgeComponent raises
 * MoneyBotAnimRequested. Activation caches the animator's clip-name-to-index map and subscribes to
 * the event, and deactivation kills pending tweens and unsubscribes. Each request stops this
 * component's tweens and then picks a clip. One-shot clips start a tween as long as the clip, and
 * its completion switches back to the looping idle clip. The _idle flag lets the jostle, startle
 * and spin clips start only while a looping clip is playing, while the other clips start whatever
 * is playing.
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
    [Component("MainMenu/MoneyBotAnimator")]
    public class MoneyBotAnimatorComponent : Component, IFastAccess
    {
        /// <summary>
        /// True while a looping clip (idle or scrutinise chest) plays. Jostle, startle and spin set
        /// it false, and SetIdle sets it true again. Chest drop, scrutinise character and the
        /// portal exits leave it unchanged.
        /// </summary>
        bool _idle = true;
        private MainBridgeComponent _bridge;
        /// <summary>
        /// Maps clip names to animator clip indices. It is taken from Animator.CurrentClip_Values
        /// at activation and is null when no Animator is assigned.
        /// </summary>
        private Dictionary<string, int> _animatorClips;
        public EmbeddedAnimatorComponent Animator { get; set; }
        /// <summary>
        /// These names are looked up in _animatorClips, and a name missing from the map makes the
        /// matching request do nothing.
        /// </summary>
        public string IdleClip { get; set; } = "moneybot_idle_01";
        public string JostleClip { get; set; } = "moneybot_jostle_01";
        public string Spin1Clip { get; set; } = "moneybot_spin_01";
        public string Spin2Clip { get; set; } = "moneybot_spin_02";
        public string ChestDropClip { get; set; } = "moneybot_reaction_chestdrop";
        public string ScrutiniseChestClip { get; set; } = "moneybot_scrutinise_chest";
        public string ScrutiniseCharacterClip { get; set; } = "moneybot_scrutinise_character";
        public string PortalExit1Clip { get; set; } = "moneybot_portal_exit_01";
        public string PortalExit2Clip { get; set; } = "moneybot_portal_exit_02";
        public string StartleClip { get; set; } = "moneybot_startle_01";

        public override void OnActivate()
        {
            base.OnActivate();

            _animatorClips = Animator?.CurrentClip_Values;
            _bridge = World.LevelComponents.GetComponent<MainBridgeComponent>();

            if (_bridge != null)
            {
                _bridge.MoneyBotAnimRequested += MoneyBotAnim;
            }
        }

        public override void OnDeactivate()
        {
            // Tweens created below target GameObject, so killing them here stops a pending SetIdle
            // from firing after deactivation.
            CinematicTween.KillTweensOf(GameObject);
            base.OnDeactivate();

            if (_bridge != null)
            {
                _bridge.MoneyBotAnimRequested -= MoneyBotAnim;
                _bridge = null;
            }
        }

        private void PlayIdleAnim()
        {
            if(Animator != null)
            {
                // The idle clip plays only if its name is in the map. Otherwise the current clip
                // and _idle stay as they were.
                if (_animatorClips.ContainsKey(this.IdleClip))
                {
                    Animator.CurrentClip = _animatorClips[this.IdleClip];
                    Animator.Loop = true;
                    _idle = true;
                }
            }
        }

        private void PlayJostleAnim()
        {
            if(Animator != null)
            {
                if (_animatorClips.ContainsKey(this.JostleClip))
                {
                    // The jostle starts only from a looping state. For example, a Jostle request
                    // during a spin (_idle false) changes nothing.
                    if (_idle)
                    {
                        Animator.CurrentClip = _animatorClips[this.JostleClip];
                        Animator.Loop = false;
                        _idle = false;

                        // The Args set only OnComplete, so the tween works as a timer whose
                        // duration is the current clip's length cast to uint. When it completes,
                        // SetIdle returns to the idle loop.
                        CinematicTween.To(GameObject, (uint)Animator.GetClipLength(Animator.CurrentClip), new CinematicTween.Args()
                        {
                            OnComplete = SetIdle
                        }, this);
                    }
                }
            }
        }

        private void PlayStartleAnim()
        {
            if(Animator != null)
            {
                if(_animatorClips.ContainsKey(this.StartleClip))
                {
                    if(_idle)
                    {
                        Animator.CurrentClip = _animatorClips[this.StartleClip];
                        Animator.Loop = false;
                        _idle = false;

                        CinematicTween.To(GameObject, (uint)Animator.GetClipLength(Animator.CurrentClip), new CinematicTween.Args()
                        {
                            OnComplete = SetIdle
                        }, this);
                    }
                }
            }
        }

        private void PlaySpin1Anim()
        {
            if (Animator != null)
            {
                if (_animatorClips.ContainsKey(this.Spin1Clip))
                {
                    if (_idle)
                    {
                        Animator.CurrentClip = _animatorClips[this.Spin1Clip];
                        Animator.Loop = false;
                        _idle = false;

                        CinematicTween.To(GameObject, (uint)Animator.GetClipLength(Animator.CurrentClip), new CinematicTween.Args()
                        {
                            OnComplete = SetIdle
                        }, this);
                    }
                }
            }
        }

        private void PlaySpin2Anim()
        {
            if (Animator != null)
            {
                if (_animatorClips.ContainsKey(this.Spin2Clip))
                {
                    if (_idle)
                    {
                        Animator.CurrentClip = _animatorClips[this.Spin2Clip];
                        Animator.Loop = false;
                        _idle = false;

                        CinematicTween.To(GameObject, (uint)Animator.GetClipLength(Animator.CurrentClip), new CinematicTween.Args()
                        {
                            OnComplete = SetIdle
                        }, this);
                    }
                }
            }
        }

        private void PlayChestDropAnim()
        {
            if(Animator != null)
            {
                if(_animatorClips.ContainsKey(this.ChestDropClip))
                {
                    // Chest drop starts even when _idle is false and does not change the flag, but
                    // it still returns to idle when its timer ends.
                    Animator.CurrentClip = _animatorClips[this.ChestDropClip];
                    Animator.Loop = false;

                    CinematicTween.To(GameObject, (uint)Animator.GetClipLength(Animator.CurrentClip), new CinematicTween.Args()
                    {
                        OnComplete = SetIdle
                    }, this);
                }
            }
        }
        private void PlayScrutiniseChestAnim()
        {
            if(Animator != null)
            {
                if(_animatorClips.ContainsKey(this.ScrutiniseChestClip))
                {
                    Animator.CurrentClip = _animatorClips[this.ScrutiniseChestClip];
                    // This clip loops and sets _idle, so jostle, startle and spin can interrupt it
                    // just as they interrupt the idle clip.
                    Animator.Loop = true;
                    _idle = true;
                }
            }
        }

        private void PlayPortalExitAnim1()
        {
            if(Animator != null)
            {
                if(_animatorClips.ContainsKey(this.PortalExit1Clip))
                {
                    // The portal exit clips play once, but no tween is started, so nothing here
                    // switches back to idle after them.
                    Animator.CurrentClip = _animatorClips[this.PortalExit1Clip];
                    Animator.Loop = false;
                }
            }
        }
        private void PlayPortalExitAnim2()
        {
            if(Animator != null)
            {
                if(_animatorClips.ContainsKey(this.PortalExit2Clip))
                {
                    Animator.CurrentClip = _animatorClips[this.PortalExit2Clip];
                    Animator.Loop = false;
                }
            }
        }

        private void PlayScrutiniseCharacterAnim()
        {
            if(Animator != null)
            {
                if(_animatorClips.ContainsKey(this.ScrutiniseCharacterClip))
                {
                    Animator.CurrentClip = _animatorClips[this.ScrutiniseCharacterClip];
                    Animator.Loop = false;

                    // Like chest drop, this clip ignores _idle and schedules a return to idle
                    // after its length.
                    CinematicTween.To(GameObject, (uint)Animator.GetClipLength(Animator.CurrentClip), new CinematicTween.Args()
                    {
                        OnComplete = SetIdle
                    }, this);
                }
            }
        }

        private void MoneyBotAnim(MoneyBotAnimation animation)
        {
            // This component is passed as the last argument to every CinematicTween.To here, and
            // its tweens are stopped before any clip changes. The stop happens even for requests
            // that then change nothing.
            CinematicTween.KillTweensOf(this);

            switch (animation)
            {
                case MoneyBotAnimation.Idle:
                    PlayIdleAnim();
                    break;
                case MoneyBotAnimation.ChestDrop:
                    PlayChestDropAnim();
                    break;
                case MoneyBotAnimation.Jostle:
                    PlayJostleAnim();
                    break;
                case MoneyBotAnimation.Startle:
                    PlayStartleAnim();
                    break;
                case MoneyBotAnimation.Spin1:
                    PlaySpin1Anim();
                    break;
                case MoneyBotAnimation.Spin2:
                    PlaySpin2Anim();
                    break;
                case MoneyBotAnimation.ScrutiniseCharacter:
                    PlayScrutiniseCharacterAnim();
                    break;
                case MoneyBotAnimation.ScrutiniseChest:
                    PlayScrutiniseChestAnim();
                    break;
                case MoneyBotAnimation.PortalExit1:
                    PlayPortalExitAnim1();
                    break;
                case MoneyBotAnimation.PortalExit2:
                    PlayPortalExitAnim2();
                    break;
                // Unrecognised values play nothing, but the tweens have already been killed above.
                default:
                    break;
            }
        }

        /// <summary>
        /// The signature matches CinematicTween's OnComplete callback. The tween and param are
        /// ignored.
        /// </summary>
        private void SetIdle(CinematicTween tween, object param)
        {
            PlayIdleAnim();
        }
    }
}
