/*
 * Moves the home menu scene to match the home state the main bridge requests. Each state change
 * tweens the Chests, Decorate, Spectate and Battle objects between the rest positions read at
 * start and offset positions, fades the Overlay sprites in or out with a progress timer, and
 * switches to a camera named after the state. A state requested before the component starts is
 * stored and applied in OnStart. Every frame, a change in screen size recomputes the main camera's
 * field of view. Tweens and timers are registered with this component as owner so that OnStop can
 * kill them.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using SharedComponents.Utilities.Animation;
using SharedComponents.UserInterface;
using System;
using System.Linq;
using System.Collections.Generic;
using UserInterface;
using UserInterface.Core;
using UserInterface.BridgeTypes;

namespace TORBELIX.MainMenu
{
    [Component("MainMenu/HomeSceneController", false)]
    [KeepInHeadlessMode(false)]
    public class HomeSceneControllerComponent : Component, IFastAccess
    {
        /// <summary>
        /// Gets or sets the CameraController
        /// </summary>
        public SharedComponents.Component.CameraControllerComponent CameraController { get; set; }

        /// <summary>
        /// Gets or sets the Chests
        /// </summary>
        public GameObject Chests { get; set; }
        /// <summary>
        /// Set in OnActivate and cleared in OnDeactivate, so it is only valid while the component
        /// is active.
        /// </summary>
        private MainBridgeComponent _bridge;
        /// <summary>
        /// Rest transforms read in OnStart. Every hidden or focus target is the rest Translation
        /// plus an offset, so targets never build on a position reached mid-tween.
        /// </summary>
        private Transform _chestsTransform;

        /// <summary>
        /// Gets or sets the Decorate
        /// </summary>
        public GameObject Decorate { get; set; }
        private Transform _decorateTransform;

        /// <summary>
        /// Gets or sets the Spectate
        /// </summary>
        public GameObject Spectate { get; set; }
        private Transform _spectateTransform;

        /// <summary>
        /// Gets or sets the Overlay
        /// </summary>
        public GameObject Overlay { get; set; }
        /// <summary>
        /// Sprite components found on Overlay, or null when Overlay is not set. The show and hide
        /// callbacks adjust their opacities together.
        /// </summary>
        private List<SpriteComponent> _overlaySprites;

        /// <summary>
        /// Gets or sets the Battle
        /// </summary>
        public GameObject Battle { get; set; }
        private Transform _battleTransform;
        /// <summary>
        /// Last screen size seen by OnUpdate. Both start at zero, so the first frame with a real
        /// size runs the field-of-view calculation.
        /// </summary>
        private int _screenWidth;

        private int _screenHeight;

        /// <summary>
        /// Gets or sets the BattleHideOffset
        /// </summary>
        public Vector3 BattleHideOffset { get; set; }

        /// <summary>
        /// Gets or sets the ChestsHideOffset
        /// </summary>
        public Vector3 ChestsHideOffset { get; set; }

        /// <summary>
        /// Gets or sets the DecorateHideOffset
        /// </summary>
        public Vector3 DecorateHideOffset { get; set; }

        /// <summary>
        /// Gets or sets the SpectateHideOffset
        /// </summary>
        public Vector3 SpectateHideOffset { get; set; }

        /// <summary>
        /// Gets or sets the SpectateFocusOffset
        /// </summary>
        public Vector3 SpectateFocusOffset { get; set; }

        /// <summary>
        /// Gets or sets the MinimumScreenRatio
        /// </summary>
        public float MinimumScreenRatio { get; set; } = 1.5f;
        /// <summary>
        /// Latest requested state. It is stored even before start so that OnStart can replay it.
        /// </summary>
        private HomeState _homeState;

        public override void OnStart()
        {
            base.OnStart();

            // Rest poses are read here, before any tween runs. If an object is unset, the previous
            // value is kept.
            _chestsTransform = Chests?.LocalTransform ?? _chestsTransform;
            _decorateTransform = Decorate?.LocalTransform ?? _decorateTransform;
            _spectateTransform = Spectate?.LocalTransform ?? _spectateTransform;
            _battleTransform = Battle?.LocalTransform ?? _battleTransform;
            _overlaySprites = Overlay?.AllComponents.OfType<SpriteComponent>().ToList();

            // The overlay starts fully transparent, so the first fade-in starts from zero.
            if (_overlaySprites != null)
            {
                foreach (var sprite in _overlaySprites)
                {
                    sprite.Opacity = 0.0f;
                }
            }

            // Applies the stored state now, because ChangeState only records the state while
            // Started is false.
            ChangeState(_homeState);

            World?.GetGlobalComponent<Game.GameTrackingComponent>()?.EnsureAggregateEventWasSent();
        }

        public override void OnStop()
        {
            base.OnStop();

            // Stops tweens and timers owned by this component, so none of them keep driving
            // objects or calling back after stop.
            CinematicTween.KillTweensOf(this);
            Ixtarex.Casper.Utility.ProgressTimer.KillTimersOf(this);
        }

        public override void OnActivate()
        {
            base.OnActivate();

            // The subscription is paired with the removal in OnDeactivate, so each activation adds
            // the handler exactly once.
            _bridge = World.LevelComponents.GetComponent<MainBridgeComponent>();
            _bridge.HomeStateChangeRequested += ChangeState;
        }

        public override void OnDeactivate()
        {
            _bridge.HomeStateChangeRequested -= ChangeState;
            _bridge = null;
            base.OnDeactivate();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            // Recomputes only when the resolution changes, not every frame.
            if(_screenWidth != RenderTarget.ScreenRenderTarget.Width ||
               _screenHeight != RenderTarget.ScreenRenderTarget.Height)
            {
                _screenWidth = RenderTarget.ScreenRenderTarget.Width;
                _screenHeight = RenderTarget.ScreenRenderTarget.Height;

                // The size is already recorded above, so if either camera is missing the
                // calculation waits for the next size change.
                if(World.MainCamera != null && CameraController?.CurrentCamera != null)
                {
                    // For a ratio above MinimumScreenRatio, the tangent of the half-angle is
                    // scaled by ratio / MinimumScreenRatio. For example, with a ratio of 2.0 and a
                    // minimum of 1.5 the factor is about 1.333, so a half-angle tangent of 0.5
                    // becomes about 0.667. At or below the minimum, the controller camera's FOV is
                    // used unchanged. The base is always the controller camera's FOV, so repeated
                    // resizes do not compound.
                    float ratio = (float)_screenWidth / (float)_screenHeight;
                    World.MainCamera.FOV = ratio > MinimumScreenRatio ? 2.0f * GameMath.Atan(GameMath.Tan(CameraController.CurrentCamera.FOV / 2.0f) * ratio / MinimumScreenRatio) : CameraController.CurrentCamera.FOV;
                }
            }
        }

        private void ChangeState(HomeState homeState)
        {
            // One duration is used for every object tween and the overlay timer in this call.
            uint time = Registry.TweenTime;

            // Stored before the Started check, so a request that arrives early is not lost.
            _homeState = homeState;

            if (!Started)
                return;

            // Chests sit at rest only in Default and move to the rest position plus
            // ChestsHideOffset in every other state.
            if (Chests != null)
            {
                switch (homeState)
                {
                    case HomeState.Battle:
                        CinematicTween.To(Chests, time, new CinematicTween.Args()
                        {
                            Position = _chestsTransform.Translation + ChestsHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.Post_Battle_Result:
                        CinematicTween.To(Chests, time, new CinematicTween.Args()
                        {
                            Position = _chestsTransform.Translation + ChestsHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.Post_Battle_Awards:
                        CinematicTween.To(Chests, time, new CinematicTween.Args()
                        {
                            Position = _chestsTransform.Translation + ChestsHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.Default:
                        CinematicTween.To(Chests, time, _chestsTransform, new CinematicTween.Args()
                        {
                            Position = _chestsTransform.Translation,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.OutOfMatches:
                        CinematicTween.To(Chests, time, new CinematicTween.Args()
                        {
                            Position = _chestsTransform.Translation + ChestsHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;
                }
            }

            // Decorate follows the same pattern: rest in Default, rest plus DecorateHideOffset in
            // every other state.
            if(Decorate != null)
            {
                switch (homeState)
                {
                    case HomeState.Battle:
                        CinematicTween.To(Decorate, time, new CinematicTween.Args()
                        {
                            Position = _decorateTransform.Translation + DecorateHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.Post_Battle_Result:
                        CinematicTween.To(Decorate, time, new CinematicTween.Args()
                        {
                            Position = _decorateTransform.Translation + DecorateHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.Post_Battle_Awards:
                        CinematicTween.To(Decorate, time, new CinematicTween.Args()
                        {
                            Position = _decorateTransform.Translation + DecorateHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.Default:
                        CinematicTween.To(Decorate, time, new CinematicTween.Args()
                        {
                            Position = _decorateTransform.Translation,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.OutOfMatches:
                        CinematicTween.To(Decorate, time, new CinematicTween.Args()
                        {
                            Position = _decorateTransform.Translation + DecorateHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;
                }
            }

            // Spectate is the only object with a third position. It sits at rest in Default, at
            // rest plus SpectateFocusOffset in Post_Battle_Result, and at rest plus
            // SpectateHideOffset in the other states.
            if(Spectate != null)
            {
                switch (homeState)
                {
                    case HomeState.Battle:
                        CinematicTween.To(Spectate, time, new CinematicTween.Args()
                        {
                            Position = _spectateTransform.Translation + SpectateHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.Post_Battle_Result:
                        CinematicTween.To(Spectate, time, new CinematicTween.Args()
                        {
                            Position = _spectateTransform.Translation + SpectateFocusOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.Post_Battle_Awards:
                        CinematicTween.To(Spectate, time, new CinematicTween.Args()
                        {
                            Position = _spectateTransform.Translation + SpectateHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.Default:
                        CinematicTween.To(Spectate, time, new CinematicTween.Args()
                        {
                            Position = _spectateTransform.Translation,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.OutOfMatches:
                        CinematicTween.To(Spectate, time, new CinematicTween.Args()
                        {
                            Position = _spectateTransform.Translation + SpectateHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;
                }
            }

            if(Overlay != null)
            {
                switch (homeState)
                {
                    case HomeState.Default:
                        // Any running show timer is killed first so that it cannot raise opacity
                        // during the fade-out. HideOverlay drives the fade, and DisableOverlay
                        // sits in the slot that is null when showing.
                        Ixtarex.Casper.Utility.ProgressTimer.KillTimersOf(this);
                        Ixtarex.Casper.Utility.ProgressTimer.Start(time, DisableOverlay, HideOverlay, this, null);
                        break;

                    case HomeState.Battle:
                    case HomeState.Post_Battle_Result:
                    case HomeState.Post_Battle_Awards:
                    case HomeState.OutOfMatches:
                        // The overlay is enabled before the fade-in, so the sprites can be seen
                        // while their opacity rises.
                        Overlay.Enabled = true;
                        // Cancels a pending hide, including its DisableOverlay callback, so it
                        // cannot turn the overlay off after this show.
                        Ixtarex.Casper.Utility.ProgressTimer.KillTimersOf(this);
                        Ixtarex.Casper.Utility.ProgressTimer.Start(time, null, ShowOverlay, this, null);
                        break;
                }
            }

            // Unlike the other objects, Battle stays at rest in both Default and Battle and only
            // hides after a battle or when out of matches.
            if(Battle != null)
            {
                switch (homeState)
                {
                    case HomeState.Default:
                    case HomeState.Battle:
                        CinematicTween.To(Battle, time, new CinematicTween.Args()
                        {
                            Position = _battleTransform.Translation,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;

                    case HomeState.Post_Battle_Result:
                    case HomeState.Post_Battle_Awards:
                    case HomeState.OutOfMatches:
                        CinematicTween.To(Battle, time, new CinematicTween.Args()
                        {
                            Position = _battleTransform.Translation + BattleHideOffset,
                            Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseInOut
                        }, this);
                        break;
                }
            }

            // The camera is found by a child name built from the state, "<Name()> Camera". If no
            // such child or CameraComponent exists, the current camera stays.
            var activeCamera = CameraController?.GameObject?.GetChildByName(homeState.Name() + " Camera")?.GetComponent<CameraComponent>();

            if (activeCamera != null)
            {
                // The camera blend uses a fixed 300 rather than Registry.TweenTime.
                CameraController?.SetCamera(activeCamera, 300, 0, Ixtarex.Casper.Animation.Easing.Quad.EaseInOut);
            }
        }

        /// <summary>
        /// Math.Max means opacity never falls during a fade-in, so a sprite left partly visible by
        /// an interrupted hide continues from its level. For example, at opacity 0.6 and progress
        /// 0.3 the sprite stays at 0.6, and at progress 0.8 it becomes 0.8.
        /// </summary>
        private void ShowOverlay(Ixtarex.Casper.Utility.ProgressTimer timer, object param)
        {
            if (_overlaySprites != null)
            {
                foreach (var sprite in _overlaySprites)
                {
                    sprite.Opacity = Math.Max(sprite.Opacity, timer.Progress);
                }
            }
        }

        /// <summary>
        /// Math.Min mirrors ShowOverlay, so opacity never rises during a fade-out. For example, at
        /// opacity 0.4 and progress 0.2 the sprite stays at 0.4 (1 - 0.2 = 0.8), and at progress
        /// 0.7 it drops to 0.3.
        /// </summary>
        private void HideOverlay(Ixtarex.Casper.Utility.ProgressTimer timer, object param)
        {
            if (_overlaySprites != null)
            {
                foreach (var sprite in _overlaySprites)
                {
                    sprite.Opacity = Math.Min(sprite.Opacity, 1.0f - timer.Progress);
                }
            }
        }

        private void DisableOverlay(Ixtarex.Casper.Utility.ProgressTimer timer, object param)
        {
            // Overlay is a settable property, so it is checked again when the timer calls back.
            if (Overlay != null)
            {
                Overlay.Enabled = false;
            }
        }
    }
}
