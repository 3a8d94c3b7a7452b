/*
 * Abstract interactor base that only adds an Independent flag, false by default.
 */
namespace TORBELIX.sim.Interactables
{
    public abstract class SimpleSpawnerInteractor : Interactor
    {
        public bool Independent { get; set; } = false;
    }
}
