/*
 * Actor that holds its current server-side interaction state.
 */
namespace TORBELIX.sim.Interactables
{
    public interface IInteractingActor
    {
        Player.InteractionSync CurrentServerInteractingState { get; set; }
    }
}
