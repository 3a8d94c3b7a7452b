/*
 * Turns the local player's touch and thumbstick input into commands on one Player. Thumbstick
 * moves are stored and converted each update into a camera-relative ground direction. A press
 * picks a target, and a release either walks to a tapped point or stops. Equipment and aim
 * requests are dispatched by action. The truce and ability indicator handlers are attached to the
 * UI bridge in OnActivate and must be detached in OnDeactivate, in matching pairs.
 */
using DBGame;
using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Util;
using System;
using UserInterface;
using UserInterface.BridgeTypes;

namespace TORBELIX.sim
{
    [KeepInHeadlessMode(false)]
    public sealed class EndUserPlayerController : EndUserController
    {
        [Range(0.0, 1.0)]
        public float DeadZonePercent { get; set; } = 0.0f;
        public JoystickStateEnum JoystickState { get; set; }
        private Player player = null;
        private Vector2 currentJoystick = Vector2.Zero;

        private EndUserPlayerController() { }
        public EndUserPlayerController(Player player)
        {
            this.player = player;
        }

        override public void OnActivate()
        {
            base.OnActivate();
            bridge.TruceChangeRequested += this.OnTruceButtonPressed;
            bridge.ShowAbilityIndicatorRequested += this.ShowAbilityIndicator;
            bridge.StartAimingAbilityRequested += this.ShowAbilityIndicator;
            bridge.HideAbilityIndicatorRequested += this.HideAbilityIndicator;
        }

        override public void OnDeactivate()
        {
            base.OnDeactivate();
            bridge.TruceChangeRequested -= this.OnTruceButtonPressed;
            bridge.ShowAbilityIndicatorRequested -= this.ShowAbilityIndicator;
            bridge.StartAimingAbilityRequested -= this.ShowAbilityIndicator;
            bridge.HideAbilityIndicatorRequested -= this.HideAbilityIndicator;
        }

        override public void OnUpdate()
        {
            // A zero stick sends nothing here; stopping is done by the release handler.
            if (currentJoystick != Vector2.Zero)
            {
                if (JoystickState != JoystickStateEnum.Suspended)
                {
                    if (currentJoystick.Length < DeadZonePercent)
                    {
                        player.SetControllableDesiredDirection(Vector3.Zero);
                    }
                    else
                    {
                        Vector3 pos = player.GameObject.WorldPosition;
                        // Camera axes are flattened onto the ground plane and renormalised, so
                        // camera tilt does not shorten them. A stick of (0.5, 1) gives half a unit
                        // along camera right plus one unit along camera front, without normalising
                        // the sum.
                        Vector3 camUp = Vector3.Normalize(World.MainCamera.FrontVector.WithY(0.0f));
                        Vector3 camRight = Vector3.Normalize(World.MainCamera.RightVector.WithY(0.0f));
                        Vector3 direction = currentJoystick.X * camRight;
                        direction += currentJoystick.Y * camUp;
                        player.SetControllableDesiredDirection(direction);
                    }
                }
            }
        }
        override protected void OnThumbstickMoved(Vector2 screenRatio)
        {
            currentJoystick = screenRatio;
        }

        override protected void OnThumbstickReleased(bool moved, Vector2 coordinates, bool tipShown)
        {
            // A tap that showed the tip sends the player to the touched world point, and a drag
            // stops the movement that OnUpdate set. A tap without the tip does nothing beyond the
            // reset.
            if (!moved & tipShown)
            {
                player.SetControllableDesiredCoords(ScreenRatioToWorldPosition(coordinates), 0.5f);
            }
            else if (moved)
            {
                player.SetControllableDesiredDirection(Vector3.Zero);
            }
            currentJoystick = Vector2.Zero;

        }

        override protected void OnThumbstickPressed(Vector2 screenRatio)
        {
            // Any local interaction is cancelled on every press, before targeting is handled.
            if (player.IsInteractingLocal)
            {
                player.StopInteraction();
            }

            // With manual targeting, a press clears the target. Otherwise a camera ray picks the
            // closest visible or non-visible collider, and only a building piece becomes the
            // target; any other hit or a miss leaves the current target unchanged.
            if (player.ManualTargeting)
            {
                player.SetTarget(null);
            }
            else
            {
                Line3 pickingLine = World.MainCamera.ScreenRatioToWorld(screenRatio);
                CollisionResult result = CollisionProvider.CollideClosestWithLine(pickingLine, CollisionMask.Visible | CollisionMask.NotVisible);
                if (result.Collided && result.Collider is ColliderComponent colliderComponent && colliderComponent.UserData is BuildingPieceComponent buildingPiece)
                {
                    player.SetTarget(buildingPiece);
                }
            }
        }

        override protected bool OnInputEvent(InputEvent inputEvent)
        {
            return false;
        }

        override protected void OnUseEquipment(GameAction action)
        {
            // Any other action is ignored.
            switch (action)
            {
                case GameAction.SpecialWeaponAbility:
                    player.UseWeaponAbility();
                    break;
                case GameAction.SpecialToolAbility:
                    player.UseToolAbility();
                    break;
                case GameAction.UseConsumeable:
                    player.UseConsumeable();
                    break;
                case GameAction.Jump:
                    player.StartJump();
                    break;
            }
        }

        override protected void OnAimAbilityRequested(GameAction action, Vector2 direction)
        {
            Vector3 camUp = Vector3.Normalize(World.MainCamera.FrontVector.WithY(0.0f));
            Vector3 camRight = Vector3.Normalize(World.MainCamera.RightVector.WithY(0.0f));
            // Inputs longer than one are clamped to unit length, so (3, 4) becomes (0.6, 0.8);
            // shorter inputs keep their magnitude.
            if (direction.Length > 1.0f)
            {
                direction.Normalize();
            }
            Vector3 worldDirection = direction.X * camRight;
            worldDirection += direction.Y * camUp;
            switch(action)
            {
                case GameAction.SpecialWeaponAbility:
                    // Only the world X and Z components are passed on, as an aim on the ground
                    // plane.
                    player.UpdateWeaponAimAbility(worldDirection.Sizzle.XZ);
                    break;
                case GameAction.SpecialToolAbility:
                    player.UpdateEquipmentAimAbility(worldDirection.Sizzle.XZ);
                    break;
                case GameAction.UseConsumeable:
                    player.UpdateConsumableAimAbility(worldDirection.Sizzle.XZ);
                    break;
            }
        }

        /// <summary>
        /// Forwards the UI truce toggle to the player and always returns true to the bridge.
        /// </summary>
        private bool OnTruceButtonPressed(bool value)
        {
            player.SetTruceActive(value);
            return true;
        }

        /// <summary>
        /// Handles both the show request and the start-aiming request; the null-conditional calls
        /// skip a controller that was built without a player.
        /// </summary>
        private void ShowAbilityIndicator(GameAction action)
        {
            switch (action)
            {
                case GameAction.SpecialWeaponAbility:
                    player?.ShowWeaponAimingAbility();
                    break;
                case GameAction.SpecialToolAbility:
                    player?.ShowToolAimingAbility();
                    break;
                case GameAction.UseConsumeable:
                    player?.ShowConsumableAimAbility();
                    break;
            }
        }

        /// <summary>
        /// A directional button let go: the aim indicator that its press or drag showed is hidden.
        /// </summary>
        private void HideAbilityIndicator(GameAction action)
        {
            // Hides every indicator whatever action arrived, and does nothing if the world has no
            // indicator manager.
            Game.Components.Sim.CharacterAimIndicatorManager.GetInstance(World)?.HideAllIndicators();
        }
    }
}
