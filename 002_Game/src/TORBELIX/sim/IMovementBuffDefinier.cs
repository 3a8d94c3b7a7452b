/*
 * Contract for a movement modifier with percentage and flat parts.
 */
namespace TORBELIX.sim
{
    public interface IMovementBuffDefinier
    {
        float MovementModifierPercent { get; set; }
        float MovementModifierFlat { get; set; }
    }
}
