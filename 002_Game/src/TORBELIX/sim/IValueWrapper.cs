/*
 * Type-specific helper to interpolate between two values and time a transition.
 */
namespace TORBELIX.sim
{
    public interface IValueWrapper<T>
    {
        T InterpolateBetween(T initial, T final, float percentComplete);

        float TimeForTransition(T initial, T final, float speed);
    }
}
