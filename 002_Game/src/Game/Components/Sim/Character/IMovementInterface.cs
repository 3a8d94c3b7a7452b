/*
 * Contract for steering a character by target point or direction and reading back its command,
 * velocity and speed.
 */
namespace Game.Components.Sim.Character
{
    
    public interface IMovementInterface
    {
        void SetLocalMovementTarget(Ixtarex.Engine.Vector3 worldTravelTaget, Ixtarex.Engine.GameObject movementSpace);
        void SetLocalMovementDirection(Ixtarex.Engine.Vector3 worldTravelTaget);

        /// <summary>
        /// Direction and magnitude are each held in one byte, which limits them to 0–255.
        /// </summary>
        byte ServerMovementDirection { get; set; }
        byte ServerMovementMagnitude { get; set; }
        Ixtarex.Engine.Vector3 GetMovementTarget();
        
        Ixtarex.Engine.Vector3 GetMovementDirection();
        
        bool HasActiveMovementCommand();
        
        Ixtarex.Engine.Vector3 GetTravelVelocity();
        
        void ClearMovementCommand();
        
        float MovementSpeed { get; set; }
    }
}
