/*
 * Abstract interactable volume whose zone test is circular: a player counts as inside when their
 * squared distance from this object is below Radius squared.
 */
using Game;
using Ixtarex.Engine;

namespace TORBELIX.sim.Interactables
{
    public abstract class CircularInteractableVolume : InteractableVolume
    {
        public float Radius { get; set; } = 1f;

        protected bool IsInZone(Player player)
        {
            return Vector3.DistanceSq(player.WorldPosition, GameObject.WorldPosition) < Radius * Radius;
        }
    }
}
