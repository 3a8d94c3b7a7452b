/*
 * Reports a touch on this object's collision box to the main menu bridge. Activation creates an
 * input hook that sends events to ProcessInput and looks up the level's MainBridgeComponent. A
 * touch that begins is turned into a world-space line through the main camera, and if that line
 * hits the box, the assigned HomeObject is dispatched and the event is reported as handled.
 * Deactivation or Dispose releases the hook.
 */
using Ixtarex;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Aspects;
using System;
using UserInterface;
using UserInterface.BridgeTypes;

namespace TORBELIX.MainMenu
{
    [Component("MainMenu/HomeObjectCollider")]
    public class HomeObjectColliderComponent : LegacyAxisBoxColliderComponent, IDisposable
    {
        private MainBridgeComponent _bridge;
        private InputHook _inputHook;
        public HomeObject HomeObject { get; set; }

        public override void OnActivate()
        {
            base.OnActivate();
            // The hook calls ProcessInput for incoming events. OnDeactivate and Dispose both
            // dispose it and null the field, so whichever runs second finds null and skips it.
            _inputHook = new InputHook(ProcessInput, 25, World);
            _bridge = World.LevelComponents.GetComponent<MainBridgeComponent>();
        }

        public override void OnDeactivate()
        {
            _bridge = null;

            if (_inputHook != null)
            {
                _inputHook.Dispose();
                _inputHook = null;
            }
            base.OnDeactivate();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only the managed path releases anything, so Dispose(false) does nothing.
        /// </summary>
        protected virtual void Dispose(bool includeManagedResources)
        {
            if (includeManagedResources)
            {
                //Releases managed resources
                if (_inputHook != null)
                {
                    _inputHook.Dispose();
                    _inputHook = null;
                }
            }
        }

        private bool ProcessInput(InputEvent e)
        {
            // Only a touch's beginning is tested; all other events pass through unhandled.
            if (e.type == InputEvtT.TOUCHPAD_EVT && e.eventType == InputEventType.Touchpad_Began)
            {
                TouchPadEvent touchEventHere = (TouchPadEvent)e;
                if (World.MainCamera != null)
                {
                    // The touch's pixel position and the screen render target's size let the
                    // camera build a 3D line through the touched point, which is then tested
                    // against this box.
                    Line3 externalLine = World.MainCamera.ScreenToWorld(new Vector2(touchEventHere.pointX, touchEventHere.pointY), new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height));
                    if (CollideWithLine(externalLine).Collided)
                    {
                        _bridge.DispatchHomeInteraction(HomeObject);
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
