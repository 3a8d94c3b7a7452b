/*
 * Turns thumbstick input into movement and interaction orders for the ghost it is given.
 * Thumbstick callbacks only store or clear the stick value, and OnConstantUpdate turns that stored
 * value into a camera-relative ground direction each tick. On release, the screen point is mapped
 * to the world and offered to the ghost as an interaction first; only if that fails is it used as
 * a move target or a stop.
 */
using Game.Base;
using Game.Components;
using Game.Components.Sim;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Util;
using Sim = TORBELIX.sim;
using Ixtarex.Aspects;
using UserInterface;
using UserInterface.BridgeTypes;
using DBGame;

namespace TORBELIX.sim {
    [KeepInHeadlessMode (false)]
	public sealed class EndUserGhostController : EndUserController {
		[Range("Zero","One")]
		public float DeadZonePercent { get; set; } = 0f;
		
		public JoystickStateEnum JoystickState { get; set; }
        private GhostComponent ghost;
		private Vector2 currentJoystick = Vector2.Zero;
		
		
		#region Mono & Init
		public EndUserGhostController(GhostComponent ghost) {
			this.ghost = ghost;

		}
		

		protected override void OnCreate() {
			base.OnCreate();
		}
		#endregion
		

		public override void OnConstantUpdate() {
            if (ghost != null)
            {
				// While the ghost's control is disabled the stored stick is cleared, so the check
				// below skips steering.
				if (!ghost.ControlEnabled)
				{
					currentJoystick = Vector2.Zero;
				}
			}
			
			if (currentJoystick != Vector2.Zero && JoystickState != JoystickStateEnum.Suspended) {
				// Stick lengths below DeadZonePercent give a zero direction, so with the default
				// of 0 no input is ever filtered.
				if (currentJoystick.Length < DeadZonePercent) {
					ghost.SetControllableDesiredDirection(Vector3.Zero);
				} else {
					Vector3 playerPos = ghost.GameObject.WorldPosition;
					// Camera axes are flattened with WithY(0) and renormalised, so steering stays
					// on the ground plane whatever the camera pitch; a stick of (1,0) steers along
					// the camera's flattened right axis.
					Vector3 forward = Vector3.Normalize(World.MainCamera.FrontVector.WithY(0));
					Vector3 right = Vector3.Normalize(World.MainCamera.RightVector.WithY(0));

					// The direction is not normalised, so a half-pushed stick gives a half-length
					// direction.
					Vector3 direction = currentJoystick.X * right;
					direction += currentJoystick.Y * forward;
					ghost.SetControllableDesiredDirection(direction);
				}
			}
		}
        
		protected override void OnThumbstickMoved(Vector2 screenRatio) {
			currentJoystick = screenRatio;
		}
		protected override void OnThumbstickReleased(bool moved, Vector2 coordinates, bool tipShown) {
			var destination = ScreenRatioToWorldPosition (coordinates);
			bool interacted = ghost.InteractWithDesiredCoords(destination);
			if (!interacted) {
				// A tap that showed a tip becomes a move to the tapped point, while a drag stops
				// the steering it was driving.
				if (!moved && tipShown) {
					ghost.SetControllableDesiredCoords (destination);
				} else if (moved) {
					ghost.SetControllableDesiredDirection(Vector3.Zero);
				}
			}

			currentJoystick = Vector2.Zero;
		}
		protected override void OnThumbstickPressed(Vector2 screenRatio) {
            // Pressing the stick cancels an interaction that is running locally.
            if(ghost.IsInteractingLocal)
            {
				ghost.StopInteraction();
            }
		}
		
		protected override bool OnInputEvent (InputEvent inputEvent) {
			return false;
		}
		
		protected override void OnUseEquipment(GameAction action) {
		}

		protected override void OnAimAbilityRequested(GameAction action, Vector2 direction) {
		}
	}
}
