/*
 * Callback raised with the target that was destroyed.
 */
namespace TORBELIX.sim
{
    public delegate void TargetDestroyedDelegate(ITarget target);
}
