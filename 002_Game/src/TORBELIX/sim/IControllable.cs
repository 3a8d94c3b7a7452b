/*
 * Contract for a controllable character that the camera can focus on and whose visibility can be
 * set. It reports life, control and interaction state, raises Died, and accepts movement commands
 * by coordinates or by direction.
 */
using System.Collections.Generic;
using DBGame;
using TORBELIX.sim.CharacterRender;
using Ixtarex.Engine;

namespace TORBELIX.sim
{
    public interface IControllable : GameCameraComponent.ICameraFocus, ISettableVisiblity
    {
        event DeathDelegate Died;
        
        string ID { get; }
        
        bool IsAlive { get; }
        
        List<BodyPart> BodyParts { get; }
        
        /// <summary>
        /// Write-only: map bounds can be set but not read through this interface.
        /// </summary>
        Rect MapBounds { set; }
        
        bool Autoplay { get; }
        
        bool ControlEnabled { get; }
        
        float MovementSpeed { get; set; }

        bool IsInteractingLocal { get; }
        
        bool IsInteractingServer { get; }
        
        GameObject GameObject { get; }
        
        /// <summary>
        /// The local and server interaction setters share one signature; the icon defaults to
        /// "Chest", and the duration and level default to zero.
        /// </summary>
        void SetInteractionTypeLocal(InteractionType type, float duration = 0f, uint level = 0, string interactionIcon = "Chest", string interactionTitle = null, Vector3? optionalInteractionLookAtTarget = null);
        
        void SetInteractionTypeServer(InteractionType type, float duration = 0f, uint level = 0, string interactionIcon = "Chest", string interactionTitle = null, Vector3? optionalInteractionLookAtTarget = null);
        
        void StopInteraction();
        
        void SetControllableDesiredCoords(Vector3 value, float minAcceptableDistance);
        
        void SetControllableDesiredDirection(Vector3 value);
        
        bool HasMovementCommand();
    }
}
