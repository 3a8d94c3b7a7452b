/*
 * Abstract base class for local input controllers that routes raw input and HUD thumbstick and
 * action events to abstract handlers, and provides a screen-to-world helper. OnCreate fetches the
 * game bridge and the physics collision handler. OnStart creates an input hook that feeds
 * OnInputEvent. OnActivate and OnDeactivate add and remove the same bridge subscriptions. OnStop
 * or Dispose, whichever runs first, disposes the hook and nulls it, so the other call does
 * nothing. OnDestroy drops the bridge, so a later activation subscribes nothing.
 */
using UserInterface;
using UserInterface.BridgeTypes;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Util;
using static Ixtarex.Engine.Vector2;
using static Ixtarex.Engine.Vector3;
using static Ixtarex.Engine.InputManager;
using SharedComponents.UserInterface;
using static Ixtarex.Engine.KeyboardEvent;
using Ixtarex.Engine.MouseTouchEvent;


namespace TORBELIX.sim
{
    [KeepInHeadlessMode(false)]
    public abstract class EndUserController : Component, System.IDisposable
    {
        public enum JoystickStateEnum
        {
            Active,
            Suspended,
        }
		
		Vector2 currentJoystick = Vector2.Zero;
        protected GameBridgeComponent bridge;
        protected ICollisionHandler CollisionProvider { get; private set; }
        protected InputHook InputHook { get; private set; }        
        public override void OnStart()
        {            
            InputHook = new InputHook(OnInputEvent, 30, World);
        }

        public override void OnStop()
        {
            if(InputHook != null)
            {
                InputHook.Dispose();
                InputHook = null;
            }
        }

        public void Dispose()
        {
            if (InputHook != null)
            {
                InputHook.Dispose();
                InputHook = null;
            }
        }

        public override void OnActivate()
        {
            base.OnActivate();
            // Without a bridge, the controller receives only raw input through the hook.
            if (bridge != null)
            {
                bridge.ThumbstickMoved += OnThumbstickMoved;
                bridge.ThumbstickReleased += OnThumbstickReleased;
                bridge.ThumbstickPressed += OnThumbstickPressed;
                bridge.GameActionRequested += OnUseEquipment;
                bridge.AimAbilityRequested += OnAimAbilityRequested;
            }
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            if (bridge != null)
            {
                bridge.ThumbstickMoved -= OnThumbstickMoved;
                bridge.ThumbstickReleased -= OnThumbstickReleased;
                bridge.ThumbstickPressed -= OnThumbstickPressed;
                bridge.GameActionRequested -= OnUseEquipment;
                bridge.AimAbilityRequested -= OnAimAbilityRequested;
            }

        }

        protected override void OnCreate()
        {
            base.OnCreate();
            bridge = this.GetBridge<GameBridgeComponent>();
            // The cast throws InvalidCastException if the physics object does not implement
            // ICollisionHandler.
            CollisionProvider = (ICollisionHandler)World.GetPhysics();             
        }        
        protected override void OnDestroy()
        {
            base.OnDestroy();
            bridge = null;
        }

        protected abstract void OnThumbstickPressed(Vector2 screenRatio);
        protected abstract void OnThumbstickMoved(Vector2 screenRatio);
        protected abstract void OnThumbstickReleased(bool moved, Vector2 coordinates, bool tipShown);
        protected abstract bool OnInputEvent(InputEvent inputEvent);
        protected abstract void OnUseEquipment(GameAction action);
        protected abstract void OnAimAbilityRequested(GameAction action, Vector2 direction);


        /// <summary>
        /// Casts the camera ray for a screen-ratio point and returns the closest hit on static or
        /// kinematic bodies. If nothing is hit, it returns where the ray crosses the upward-facing
        /// plane through the origin (Y = 0).
        /// </summary>
        protected Vector3 ScreenRatioToWorldPosition(Vector2 position)
        {
            var camLine = World.MainCamera.ScreenRatioToWorld(position);
            // The mask leaves out dynamic bodies, so moving physics objects never block the pick.
            CollisionResult result = CollisionProvider.CollideClosestWithLine(camLine, CollisionMask.StaticBody | CollisionMask.KinematicBody);
            if (result.Collided)
            {
                return result.CollisionPoint;
            }

            Vector3 target = Plane.FromPointNormal(Vector3.Zero, Vector3.Up).IntersectWithLine(camLine);
            return target;
        }
    }
}
